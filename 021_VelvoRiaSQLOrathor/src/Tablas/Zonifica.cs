/*
 * Returns the ZonObrDes from Zonifica for the row whose ZonObrCod equals the given code, read
 * through ExecuteString.
 */
using System;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
    public class Zonifica
    {
        public static string Descripcion(string sCodigoZona, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            strSQL = "SELECT ZonObrDes FROM Zonifica WHERE" + objBBDD.SQL.TratarCadena("ZonObrCod", sCodigoZona);

            return objBBDD.ExecuteString(strSQL);
        }
    }
}
