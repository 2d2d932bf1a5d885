/*
 * Static access to GDelegac rows, addressed by company code EmIbCod and delegation code DelCod,
 * with every statement built as text through objBBDD.SQL. Existe, Nombre and DelegacionPorDefecto
 * take the company as an argument. CodigoPostal instead uses the current DatosUserGeneral.Empresa.
 * Construir1 changes the table's schema.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for GDELEGAC.
	/// </summary>
	public class GDelegac
	{
        #region Métodos Estáticos

        /// <param name="objBBDD"></param>
        public static void Construir1(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            Zalvovex.BasesDatos.SQL objSQL = objBBDD.SQL;
            try
            {
                // A single statement widens DELDIR to CHAR(80). Unlike GAVCab.Construir1, there is
                // no engine branch, so every engine receives this same text.
                string[] querys = {"ALTER TABLE GDELEGAC MODIFY DELDIR CHAR(80)"};
                foreach (string query in querys)
                {
                    objBBDD.ExecuteNonQuery(query);
                }
            }
            catch (System.Exception ex)
            {
                // The failure is logged with a fixed message and rethrown to the caller.
                BrariTor.Log.LogException(ex, "Error al modificar la Tabla GDELEGAC");
                throw ex;
            }
        }

        #region Existe

        public static bool Existe(string sCodigoEmpresa, long iCodigoDelegacion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT COUNT(*) FROM GDelegac WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", sCodigoEmpresa) +
                        "AND" + objBBDD.SQL.TratarNumero("DelCod", iCodigoDelegacion);
            // Returns true for any count above zero for the pair of company and delegation codes.
            if (objBBDD.ExecuteInt64(sQuery) > 0)
            {
                return true;
            }
            return false;
        }

        #endregion


        #region LeerDeTabla

        /// <summary>
        /// Returns DelCPC through ExecuteInt widened to long. GAVCab.isIVAoIGI passes this value to
        /// CPostale.Provincia.
        /// </summary>
        public static long CodigoPostal(long iCodigoDelegacion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT DelCPC FROM GDelegac WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", BrariTor.DatosUserGeneral.Empresa) +
                        "AND" + objBBDD.SQL.TratarNumero("DelCod", iCodigoDelegacion);
            return objBBDD.ExecuteInt(sQuery);
        }

        /// <summary>
        /// Devuelve el nombre de una delegación
        /// </summary>
        /// <param name="sCodigoEmpresa"></param>
        /// <param name="iCodigoDelegacion"></param>
        /// <param name="objBBDD"></param>
        /// <returns>Nombre de la delegación</returns>
        public static string Nombre(string sCodigoEmpresa, long iCodigoDelegacion, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT DelDes FROM GDelegac WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", sCodigoEmpresa) +
                    "AND" + objBBDD.SQL.TratarNumero("DelCod", iCodigoDelegacion);
            return objBBDD.ExecuteString(sQuery);
        }

        public static long DelegacionPorDefecto(string sCodigoEmpresa, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // The default delegation is the row of the given company whose DelTip equals "D".
            string sQuery = "SELECT DelCod FROM GDelegac WHERE" + objBBDD.SQL.TratarCadena("EmIbCod", sCodigoEmpresa) +
                        "AND" + objBBDD.SQL.TratarCadena("DelTip", "D");
            return objBBDD.ExecuteInt(sQuery);
        }

        #endregion

        #endregion

	}
}
