/*
 * Reads level-2 rows of Gestru2, each identified by its parent GeCod1 and its own GeCod2. Unlike
 * GEstru1, no company filter is applied. Every query is built as text with the SQL helpers of the
 * object passed in and run on that same object.
 */
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for GEstru2.
	/// </summary>
	public class GEstru2
	{
		#region Métodos Estáticos

		#region Existe
		public static bool Existe(string sCodigoNivel2, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Matches on GeCod2 alone, so it returns true if the code exists under any level-1
			// parent.
			string sQuery = "SELECT COUNT(*) FROM Gestru2 WHERE" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
			{
				return true;
			}
			return false;
		}
		public static bool Existe(string sCodigoNivel1, string sCodigoNivel2, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sQuery = "SELECT COUNT(*) FROM Gestru2 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) + 
				"AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2);
            if (objBBDD.ExecuteInt64(sQuery) > 0)
			{
				return true;
			}
			return false;
		}

		#endregion


		#region LeerDeTabla

        public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            string sQuery = "SELECT GeDes2 FROM Gestru2 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) + 
                "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2);
            return objBBDD.ExecuteString(sQuery);
        }
        public static string CuentaContable(string sCodigoNivel1, string sCodigoNivel2, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // Reads GE2Cta. objTransaccion has the same BBDD type as the other methods take, and
            // the query runs on it.
            string sQuery = "SELECT GE2Cta FROM Gestru2 WHERE" + objTransaccion.SQL.TratarCadena("GeCod1", sCodigoNivel1) + 
                "AND" + objTransaccion.SQL.TratarCadena("GeCod2", sCodigoNivel2);
            return objTransaccion.ExecuteString(sQuery);
        }

		#endregion

		#endregion
	}
}
