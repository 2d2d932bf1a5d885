/*
 * Reads and writes Trabaja3, lines identified by worker (TraOrden) and line number (TraCodL1).
 * Secuencial gives the next line number, Existe tests a pair, Observacion and UpdateObservacion
 * read and write TraResult, and GetRenocimientosMedicos loads a worker's lines with supplier names
 * from RePro.
 */
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Trabaja3
      {
            public static bool Existe(long iCodigoTrabajador, long iCodL1, BBDD objBBDD)
            {

                  string sSql;

                  // Counts rows for the pair; any count above zero gives true.
                  sSql = "SELECT COUNT(*) FROM Trabaja3 WHERE"  + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador) + " AND " +
                                                                        objBBDD.SQL.TratarNumero("TraCodL1", iCodL1);

                  if (objBBDD.ExecuteInt64(sSql) > 0)
                        return true;
                  else
                        return false;
            }

            public static string Observacion(long iCodigoTrabajador, long iCodL1, BBDD objBBDD)
            {

                  string sSql; ;

                  sSql = "SELECT  TraResult FROM Trabaja3 WHERE" + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador) + " AND " +
                                                                        objBBDD.SQL.TratarNumero("TraCodL1", iCodL1);

                  return objBBDD.ExecuteString(sSql);
            }

            public static long Secuencial(long iCodigoTrabajador, BBDD objBBDD)
            {
					 string sSql = "SELECT DECODE(MAX(TraCodL1),NULL,0, MAX(TraCodL1)) + 1 AS TraCodL1 FROM Trabaja3 WHERE " + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador);

                  return objBBDD.ExecuteInt64(sSql);
            }

            public static void UpdateObservacion(long iCodigoTrabajador, long iCodigoLin, string sObservacion, BBDD objTransaccion)
            {
                  // One UPDATE on the BBDD passed as objTransaccion; its changed row count is not
                  // checked, so a missing pair changes nothing.
                  string[] sSqls = { "UPDATE Trabaja3 SET TRARESULT = " + objTransaccion.SQL.TratarCadena(sObservacion) +
                      " WHERE " + objTransaccion.SQL.TratarNumero("TraOrden", iCodigoTrabajador) + " AND " + objTransaccion.SQL.TratarNumero("TraCodL1", iCodigoLin)
                  };
                  foreach (string str in sSqls)
                  {
                        objTransaccion.ExecuteNonQuery(str);
                  }
            }

            public static DataTable GetRenocimientosMedicos(long iCodTrabajador, BBDD objBBDD)
            {
                  string sSql;

                  // The inner join drops lines whose TraPrrCod has no RePro row. ProveedorNombre
                  // is PrrEmpr, PrrApe1, a space, PrrApe2 and TRIM of a comma plus PrrNom: with
                  // PrrApe1 A, PrrApe2 B, PrrNom C and no PrrEmpr it reads 'A B,C', and with
                  // PrrNom null it still ends with the comma.
                  sSql = "select TraFecRec as FechaReconocimiento, TraPrrCod as ProveedorCodigo, Trim(RePro.PrrEmpr) || Trim(RePro.PrrApe1) || ' ' || Trim(RePro.PrrApe2) || TRIM(',' || RePro.PrrNom) as ProveedorNombre,  " 
                        + "TraFecPr as FechaProximaRevision, TraResult as Revision from Trabaja3 "
                        + "inner join RePro on (Trabaja3.TraPrrCod = RePro.PrrCod) where TraOrden = " + objBBDD.SQL.TratarNumero(iCodTrabajador);

                  DataTable objTable = new DataTable("RenocimientosMedicos");

                  objBBDD.CargarDataTable(objTable, sSql);

                  return objTable;
            }
      }
}
