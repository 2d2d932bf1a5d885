/*
 * Creates the Numerador table of counters per company and code, then adds its primary key in a
 * second statement. Both steps share one catch that logs the message and rethrows.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Numerador
      {
            public static void Construir(BBDD objBBDD)
            {
                  try
                  {
                        // Lengths are in BYTE, so a multibyte character uses more than one of the
                        // 10 or 40 places; Num_Valor is NUMBER(7,0), whole values up to 9999999,
                        // and may be null.
                        string[] sql = { "CREATE TABLE Numerador " +
                                         "( Num_Empresa varchar2 (10 BYTE) NOT NULL " +
                                         ",Num_Codigo varchar2 (40 BYTE) NOT NULL " +
                                         ",Num_Valor NUMBER(7,0) NULL)" };

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                        // If CREATE TABLE fails the catch runs before this; if only this step
                        // fails, the table remains without a primary key and a rerun of Construir
                        // fails on the CREATE.
                        sql = new string[]{ "ALTER TABLE Numerador " +
                                            "ADD CONSTRAINT PK_Numerador PRIMARY KEY (Num_Empresa, " +
                                            " Num_Codigo)" };

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla Numerador: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }
            
      }
}
