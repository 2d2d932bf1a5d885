using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    /// <summary>
    /// Reads the Tarifas table, keyed by TARICOD.
    /// </summary>
    public class Tarifa
    {
        #region Existencias

        /// <summary>
        /// Indica si existe la tarifa
        /// </summary>
        /// <param name="sCodigoTarifa">Código de la tarifa</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>true si existe la tarifa</returns>
        public static bool ExisteTarifa(string sCodigoTarifa, BBDD objBBDD)
        {
            // The count is over the code column, so any result above 0 means the rate exists.
            string strSql = "SELECT COUNT(*) FROM Tarifas WHERE" + 
                objBBDD.SQL.TratarCadena("TARICOD", sCodigoTarifa);

            if (objBBDD.ExecuteInt64(strSql) > 0)
                return true;
            else
                return false;
        }

        #endregion

        #region Obtención de valores.

        /// <summary>
        /// Obtiene la descripción de la tarifa
        /// </summary>
        /// <param name="sCodigoTarifa">Código de la tarifa</param>
        /// <param name="objBBDD">Transacción</param>
        /// <returns>Descripción de la tarifa en cuestión</returns>
        public static string Descripcion(string sCodigoTarifa, BBDD objBBDD)
        {
            string strSql = "SELECT TariDes FROM Tarifas WHERE" + 
                objBBDD.SQL.TratarCadena("TariCod", sCodigoTarifa);
            // Returns the result of ExecuteString for a code with no row.
            return objBBDD.ExecuteString(strSql);
        }

        #endregion
    }
}
