/*
 * Reads Trabaja4, course lines per worker: Existe tests whether a worker has line TraCodL2,
 * counting rows and treating any count above zero as true, and GetCursoTrabajador loads a worker's
 * courses into a table named CursoTrabajador.
 */
using System.Data;

using Zalvovex.BasesDatos;
using BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
      public class Trabaja4
      {
            public static bool Existe(long iCodigoTrabajador, long iCodL2, BBDD objBBDD)
            {

                  string sSql;

                  sSql = "SELECT COUNT(*) FROM Trabaja4 WHERE"  + objBBDD.SQL.TratarNumero("TraOrden", iCodigoTrabajador) + " AND " +
                                                                        objBBDD.SQL.TratarNumero("TraCodL2", iCodL2);

                  if (objBBDD.ExecuteInt64(sSql) > 0)
                        return true;
                  else
                        return false;
            }

            public static DataTable GetCursoTrabajador(long iCodTrabajador, BBDD objBBDD)
            {
                  string sSql;

                  // The inner join with Cursos leaves out rows whose TraCurCod has no course; only
                  // TraCurCod gets a description, so CursoProxCodigo comes back as a bare code.
                  sSql = "select TraFecEn as CursoFecha, TraCurCod as CursoCodigo, CurDes as CursoDescripcion, TraFecPc as CursoProxFecha, " 
                        + "TraPCurCod as CursoProxCodigo, TraObserv as CursoObservaciones from Trabaja4 "
                        + "inner join Cursos on (Trabaja4.TraCurCod = Cursos.CurCod) where TraOrden = " + objBBDD.SQL.TratarNumero(iCodTrabajador);

                  DataTable objTable = new DataTable("CursoTrabajador");

                  objBBDD.CargarDataTable(objTable, sSql);

                  return objTable;
            }

      }
}
