/*
 * Creates RETIRPFSRI, percentages by code with a validity period, and lists those in force on a
 * given date. The key (CodRetSRI, IniRetSRI) lets one code hold several periods, each with its own
 * percentage, so the list can show a code more than once when periods overlap.
 */
using System;
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class RetIrpfSRI
      {
            public static void Construir(BBDD objBBDD)
            {
                  var objSql = objBBDD.SQL;

                  try
                  {
                        string[] sql = { "Create table RETIRPFSRI " +
                                         "( CodRetSRI Char(5) not null, " +
                                           "IniRetSRI Date not null, " +
                                           "DesRetSRI Char(255), " +
                                           "PorRetSRI Number(5,2), " +
                                           "FinRetSRI Date, " +
                                           "CONSTRAINT PK_RETIRPFSRI " +
                                             "PRIMARY KEY (CodRetSRI,IniRetSRI))"};

                        foreach (string strSql in sql)
                        {
                              objBBDD.ExecuteNonQuery(strSql);
                        }
                  }
                  catch (Exception ex)
                  {
                        string[] key = { "Error al crear la tabla RetIrpfSRI"};
                        Log.LogException(ex, key);
                        throw ex;
                  }
            }

            public static DataTable DatosComboIrpfSRI(DateTime objFechaDocumento, BBDD objBBDD)
            {
                  DataTable objTable = new DataTable();
                  string strSql;

                  // A row qualifies when IniRetSRI is on or before the document date and FinRetSRI
                  // is either on or after it or equal to the value NuloFecha returns, parsed as
                  // DD/MM/YYYY HH24:MI:SS; a null FinRetSRI matches neither branch since
                  // comparisons with NULL are never true. TEXTO joins code, percentage and start
                  // date with spaces, and CodRetSRI as Char(5) keeps its padding spaces.
                  strSql = "SELECT CODRETSRI || ' ' || PORRETSRI || ' ' || to_char(INIRETSRI, 'DD/MM/YYYY') AS TEXTO, CODRETSRI CODIGO," + 
                  "PORRETSRI VALOR FROM RETIRPFSRI WHERE (INIRETSRI <=" + objBBDD.SQL.TratarFecha(objFechaDocumento) +
                  " AND FINRETSRI >=" + objBBDD.SQL.TratarFecha(objFechaDocumento) + ") OR (INIRETSRI <=" + 
                  objBBDD.SQL.TratarFecha(objFechaDocumento) + 
                  " AND FINRETSRI=TO_DATE('" + objBBDD.SQL.NuloFecha() + "','DD/MM/YYYY HH24:MI:SS'))";

                  objBBDD.CargarDataTable(objTable, strSql);

                  return objTable;

            }

      }
}
