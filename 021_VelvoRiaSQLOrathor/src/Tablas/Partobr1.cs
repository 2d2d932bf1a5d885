/*
 * Alters the existing PARTOBR1 table in two steps: Construir adds a NUMERIC(17,2) column and a
 * date column, and Construir1 changes PTInt to NUMBER(10). Each logs and rethrows failures;
 * Construir fails on a second run because the columns then exist.
 */
using System;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Partobr1
      {
            public static void Construir(BBDD objBBDD)
            {
                  try
                  {
                        // Both ALTERs run in order; if the second fails, PTHorPrecT stays added.
                        // New columns are null on existing rows.
                        string[] sql = { "ALTER TABLE PARTOBR1 ADD PTHorPrecT NUMERIC(17,2)" ,
                                         "ALTER TABLE PARTOBR1 ADD PTLiquidad DATE"};

                        foreach (string str in sql)
                        {
                              objBBDD.ExecuteNonQuery(str);
                        }
                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al modificar la tabla PARTOBR1: " + ex.Message};
                        Log.LogException(ex, key);
                        throw ex;
                  }

            }


			  public static void Construir1(BBDD objBBDD)
			  {
                  var objSql = objBBDD.SQL;

                  try
                  {
                        // NUMBER(10) holds whole numbers of up to ten digits.
                        string[] sql = { "ALTER TABLE PARTOBR1 MODIFY PTInt NUMBER(10)" };

				        foreach (string str in sql)
				        {
					        objBBDD.ExecuteNonQuery(str);
				        }
			        }
			        catch (Exception ex)
			        {
				        string[] key = { "Error al modificar la tabla Partobr1" };
				        Log.LogException(ex, key);
				        throw ex;
			        }
		        }
      }


}
