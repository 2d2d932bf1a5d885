/*
 * Loads the AMORTIZA rows for one code, returning their date range, amount and INMCOML columns.
 * The code is trimmed and compared with the trimmed INMCOD, so padding on either side still
 * matches.
 */
#region Using

using System;
using System.Data;
using Zalvovex.BasesDatos;

#endregion

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Amortiza
    {
        public static DataTable dtAmortiza(string sCodigo, BBDD objBBDD)
        {
            string sQuery = "SELECT   InmCADFec, InmCAHFec,InmCAImp,INMCOML  FROM   AMORTIZA WHERE TRIM(INMCOD) = "
                          + objBBDD.SQL.TratarCadena(sCodigo.Trim());
                         

            DataTable dtAmortiza = new DataTable();
            objBBDD.CargarDataTable(dtAmortiza, sQuery);

            return dtAmortiza;
        }
    }
}
