/*
 * Read-only lookups against the Gestru5 table, where a row is addressed by the five code columns
 * GeCod1 through GeCod5. Each method builds one SQL string from conditions produced by the
 * caller's BBDD SQL helper. It runs that string through the same BBDD object and returns the
 * scalar result, so nothing is kept between calls.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class GEstru5
	{
		#region Comprobaciones

		/// <summary>
		/// Matches on GeCod5 alone, so it returns true when any row carries that fifth-level code,
		/// whatever its four higher codes are; only a count of 0 gives false.
		/// </summary>
		public static bool Existe(string sCodigoNivel5, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL = "SELECT COUNT(*) FROM Gestru5 WHERE" + objBBDD.SQL.TratarCadena("GeCod5", sCodigoNivel5);
			if (objBBDD.ExecuteInt64(sSQL) > 0L)
				return true;
			return false;
		}

		/// <summary>
		/// All five codes must match together, so a fifth-level code that exists under a different
		/// GeCod1–GeCod4 chain still yields false.
		/// </summary>
		public static bool Existe(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, string sCodigoNivel5, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL = "SELECT COUNT(*) FROM Gestru5 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3) + "AND" + objBBDD.SQL.TratarCadena("GeCod4", sCodigoNivel4) + "AND" + objBBDD.SQL.TratarCadena("GeCod5", sCodigoNivel5);
			if (objBBDD.ExecuteInt64(sSQL) > 0L)
				return true;
			return false;
		}

		#endregion
		#region Campos

		/// <summary>
		/// Returns GeDes5 for the row whose five codes all match; the value returned when no row
		/// matches is decided by ExecuteString.
		/// </summary>
		public static string Descripcion(string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4, string sCodigoNivel5, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSQL = "SELECT GeDes5 FROM Gestru5 WHERE" + objBBDD.SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" + objBBDD.SQL.TratarCadena("GeCod2", sCodigoNivel2) + "AND" + objBBDD.SQL.TratarCadena("GeCod3", sCodigoNivel3) + "AND" + objBBDD.SQL.TratarCadena("GeCod4", sCodigoNivel4)+ "AND" + objBBDD.SQL.TratarCadena("GeCod5", sCodigoNivel5);
			return objBBDD.ExecuteString(sSQL);
		}

        /// <summary>
        /// Uses the same five-code filter as Descripcion but reads GE5Cta instead; although the
        /// BBDD parameter is named objTransaccion, the method only reads.
        /// </summary>
        public static string CuentaContable( string sCodigoNivel1, string sCodigoNivel2, string sCodigoNivel3, string sCodigoNivel4,
               string sCodigoNivel5, Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            // This reads GE5Cta from Gestru5, filtering on all five level
            // codes.
            string sSQL = "SELECT GE5Cta FROM Gestru5 WHERE" + objTransaccion.SQL.TratarCadena("GeCod1", sCodigoNivel1) + "AND" + objTransaccion.SQL.TratarCadena("GeCod2", sCodigoNivel2)
            + "AND" + objTransaccion.SQL.TratarCadena("GeCod3", sCodigoNivel3) + "AND" + objTransaccion.SQL.TratarCadena("GeCod4", sCodigoNivel4)
 + "AND" + objTransaccion.SQL.TratarCadena("GeCod5", sCodigoNivel5);
            return objTransaccion.ExecuteString(sSQL);
        }

		#endregion
	}
}
