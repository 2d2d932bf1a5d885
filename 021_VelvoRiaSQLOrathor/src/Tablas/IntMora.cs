/*
 * Creates the INTMORA table: a NUMERIC(3) code as primary key (up to 999), a start date, an end
 * date and a NUMERIC(9,6) percentage with six decimals. A failure of the CREATE TABLE statement is
 * logged with a fixed message and then rethrown, so the caller still sees it.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class IntMora
      {
            public static void Construir(BBDD objBBDD)
            {
                  var objSql = objBBDD.SQL;

                  try
                  {
                        string[] sql = { "CREATE TABLE INTMORA ( "  +
                                            "IntMCod NUMERIC(3) NOT null, " +
                                            "IntMFDes DATE, " +
                                            "IntMFHas DATE, " +
                                            "IntMPor NUMERIC(9,6), " +
                                            "PRIMARY KEY(IntMCod))" };
                    
                        foreach (string strSql in sql)
                        {
                              // With one statement in the array the loop runs once; a second run
                              // of Construir fails because the table already exists.
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla INTMORA" };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
      }
}
