/*
 * Reads the BasesDat table by code (MaeUniBDat): an existence check, the description (MaeUniBDDe)
 * for a code, and a code from the table with no filter.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class BasesDat
    {
        public static bool Existe(string sCodigo, BBDD objBBDD)
        {
            string cSql;

            cSql = "SELECT COUNT(*) FROM BasesDat WHERE" + objBBDD.SQL.TratarCadena("MaeUniBDat", sCodigo);

            if (objBBDD.ExecuteInt64(cSql) > 0)
            {
                return true;
            }
            return false;
        }

        public static string Descripcion(string sCodigo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string cSql;

            cSql = "SELECT MaeUniBDDe FROM BasesDat WHERE" + objBBDD.SQL.TratarCadena("MaeUniBDat", sCodigo);

            return objBBDD.ExecuteString(cSql);
        }

        /// <summary>
        /// The query has no WHERE or ORDER BY. The code returned is whichever row ExecuteString
        /// takes from the result, not a defined first one.
        /// </summary>
        public static string PrimerCodigo(BBDD objBBDD)
        {
            string cSql = "SELECT MaeUniBDat FROM BasesDat";
            return objBBDD.ExecuteString(cSql);
        }
    }
}
