/*
 * Checks whether ZonTri has a row with the given ZTCod by counting the matches.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class ZonTri
    {
        public static bool ExisteZonaTributaria(string sCodigoRetencion, BBDD objBBDD)
        {
            string strSQL = String.Empty;

            strSQL = "SELECT COUNT(*) FROM ZonTri WHERE" + objBBDD.SQL.TratarCadena("ZTCod", sCodigoRetencion);

            // Any count above zero, including duplicates, gives true, and zero gives false.
            if (objBBDD.ExecuteInt64(strSQL) > 0)
                return true;
            else
                return false;
        }
    }
}
