/*
 * Builds, without running it, a query for PROMCOD and PrArDNI from EmPmPri; a non-empty sUser
 * limits it to codes linked to that user in USERSG2.
 */
using System;
using System.Data.SqlClient;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class EmPmPri
    {
        /// <summary>
        /// Select
        /// </summary>
        /// <param name="sUser">si se envia, será filtrado por usuario</param>
        /// <returns></returns>
        public static string Select(string sUser)
        {
            BBDD objBBDD = new BBDD();
            string sQuery = "SELECT PROMCOD, PrArDNI FROM EmPmPri ";
            // An empty sUser leaves the query unfiltered; a null one throws here.
            if (!sUser.Equals(String.Empty))
            {
                sQuery += "WHERE PROMCOD IN ( SELECT USPROMCOD FROM USERSG2 WHERE UserCod = '" + sUser.Replace("'", "''") + "' )";
            }
            return sQuery;
        }
    }
}
