/*
 * Creates and extends NET07TRABAJADORARCHIVOS, which stores numbered BLOB files for each TRAORDEN
 * of TRABAJAD, and builds the queries that read them. Construir must run first; Construir1 and
 * Construir2 add columns with ALTER TABLE, so each succeeds only once on a database.
 * SelectGetFicherosAdjuntos only returns SQL text, while GetPrimerFicheroImagen runs the same
 * SELECT for the image type and returns the loaded DataTable.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;
using static VelvoRia.LogicaNegocio.Enumerados;


namespace VelvoRia.SQLOrathor.Tablas
{
      public class Net07TrabajadorArchivos
      {
            public static void Construir(BBDD objBBDD)
            {
                  // The foreign key needs TRABAJAD to exist with TRAORDEN as a key, and each row
                  // must name an existing TRAORDEN; files of one worker are told apart by
                  // TRAARCHNRO.
                  try
                  {
                        //tabla net07trabajadorarchivos
                        string[] sql = {  "Create Table NET07TRABAJADORARCHIVOS ( " +
                                          " TRAORDEN  NUMBER(5) NOT NULL, TRAARCHNRO   NUMBER(10) NOT NULL, " +
                                          "TRAARCHTIP      CHAR(50), " +
                                          "TRAARCHNOM CHAR(100), " +
                                          "TRAARCHDES    CHAR(100), " +
                                          "TRAARCHIVO    BLOB, " +
                                          "CONSTRAINT PK_NET07TRABAJADORARC PRIMARY KEY (TRAORDEN,TRAARCHNRO), " +
                                          "CONSTRAINT FK_NET07TRABAJADORARC_TRABAJAD FOREIGN KEY (TRAORDEN) REFERENCES TRABAJAD (TRAORDEN))"};
                  

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }

                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla NET07TRABAJADORARCHIVOS: " + ex.Message };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }

            public static void Construir1(BBDD objBBDD)
            {
                  var objSql = objBBDD.SQL;

                  // Existing rows get a null SIZE_KB; nothing here fills it.
                  string sSql = "ALTER TABLE NET07TRABAJADORARCHIVOS ADD SIZE_KB NUMBER(9,0)";

                  try
                  {
                        string[] sql = { sSql };

                        foreach (string str in sql)
                        {
                              objBBDD.ExecuteNonQuery(str);
                        }
                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al modificar la tabla NET07TRABAJADORARCHIVOS" };
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }


			  public static void Construir2(BBDD objBBDD)
			  {
				  var objSql = objBBDD.SQL;

				  string sSql = "ALTER TABLE NET07TRABAJADORARCHIVOS ADD IDTIPOARCHIVO NUMBER(5,0)";
				  string sSql1 = "ALTER TABLE NET07TRABAJADORARCHIVOS ADD FECHAVENCIMIENTO Date";
				  string sSql2 = "ALTER TABLE NET07TRABAJADORARCHIVOS ADD PORDEFECTO CHAR(1)";

				  try
				  {
					  // The three ALTERs run in order and stop at the first failure: if the second
					  // fails, IDTIPOARCHIVO stays added and PORDEFECTO is not tried, so a rerun
					  // then fails on the first statement.
					  string[] sql = { sSql, sSql1, sSql2 };

					  foreach (string str in sql)
					  {
						  objBBDD.ExecuteNonQuery(str);
					  }
				  }
				  catch (Exception ex)
				  {
					  string[] key = { "Error al modificar la tabla NET07TRABAJADORARCHIVOS" };
					  Log.LogException(ex, key);
					  throw ex;
				  }
			  }

            public static string SelectGetFicherosAdjuntos(string sCodTrabajador, TipoFichero eTipoFichero, BBDD objBBDD)
            {
                  // The type enters the condition as the enum member's name from ToString, so
                  // TipoFichero.Imagen gives the text Imagen; through the aliases, readers see
                  // Fichero for the BLOB and TipoFichero, NombreFichero and Descripcion for the
                  // text columns.
                  string sSql = "SELECT TraArchNro, TraOrden, TraArchTip as TipoFichero, TraArchNom as NombreFichero, TraArchivo as Fichero, TraArchDes as Descripcion FROM "
                        + "Net07TrabajadorArchivos WHERE " + objBBDD.SQL.TratarCadena("TraOrden", sCodTrabajador) + "AND"
                        + objBBDD.SQL.TratarCadena("TraArchTip", eTipoFichero.ToString());

                  return sSql;
            }
            public static DataTable GetPrimerFicheroImagen(string sCodTrabajador, BBDD objBBDD)
            {
                  DataTable ObjTable = new DataTable();

                  // No ORDER BY or row limit is applied, so the table holds every image row of the
                  // worker in the order the database returns them.
                  string sSql = "SELECT TraArchNro, TraOrden, TraArchTip as TipoFichero, TraArchNom as NombreFichero, TraArchivo as Fichero, TraArchDes as Descripcion FROM "
                        + "Net07TrabajadorArchivos WHERE " + objBBDD.SQL.TratarCadena("TraOrden", sCodTrabajador) + "AND"
                        + objBBDD.SQL.TratarCadena("TraArchTip", TipoFichero.Imagen);

                  objBBDD.CargarDataTable(ObjTable, sSql);

                  return ObjTable;
            }
      }
}
