/*
 * Reads the Zonas table in three ways: whether a code exists, the ZonDen of a code, and every code
 * with its ZonDen loaded into a DataTable.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class Zonas
    {

        public static bool Existe(string sCodigoZona, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            // Counting rather than fetching a row means a code stored more than once still returns
            // true.
            strSQL = "SELECT COUNT(*) FROM Zonas WHERE" + objBBDD.SQL.TratarCadena("ZonCod", sCodigoZona);

            if (objBBDD.ExecuteInt64(strSQL) > 0)
                return true;
            else
                return false;
        }


        public static string Denominacion(string sCodigoZona, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            strSQL = "SELECT ZonDen FROM Zonas WHERE" + objBBDD.SQL.TratarCadena("ZonCod", sCodigoZona);

            return objBBDD.ExecuteString(strSQL);
        }


        public static DataTable dtZonas(BBDD objBBDD)
        {
            // A new table is made on each call and filled by CargarDataTable with the columns
            // ZONCOD and ZONDEN, sorted by ZONDEN.
            DataTable dtZonas = new DataTable();

            string strSQL = "SELECT ZONCOD, ZONDEN FROM Zonas ORDER BY ZONDEN";

            objBBDD.CargarDataTable(dtZonas, strSQL);

            return dtZonas;
        }
    }
}
