/*
 * Lookups on GRepres by the pair of company code EmIbCod and numeric RepCCod. Both methods build
 * the same condition, passing the text through TratarCadena and the number through TratarNumero.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class GRepres
    {
        #region Campos

        public static bool Existe(string sCodigoEmpresa, long iCodigoRepresentante, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sSQL = "SELECT COUNT(*) FROM GRepres WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", sCodigoEmpresa) + "AND" + objBBDD.SQL.TratarNumero("RepCCod", iCodigoRepresentante);
            if (objBBDD.ExecuteInt64(sSQL) > 0L)
                return true;
            return false;
        }

        /// <summary>
        /// Uses the same filter as Existe; the value returned for a missing representative is left
        /// to ExecuteString.
        /// </summary>
        public static string Nombre(string sCodigoEmpresa, long iCodigoRepresentante, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL sql = objBBDD.SQL;
            string sSQL = "SELECT RepNom FROM GRepres WHERE" + sql.TratarCadena("EmIbCod", sCodigoEmpresa) + "AND" + sql.TratarNumero("RepCCod", iCodigoRepresentante);
            return objBBDD.ExecuteString(sSQL);
        }
        #endregion

    }
}
