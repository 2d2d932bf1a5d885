using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de ReObs.
	/// </summary>
	public class ReObs
	{
		#region Observaciones
		/// <summary>
		/// Devuelve las Observaciones de la factura
		/// </summary>
		public static string Observaciones(string sCodigoEmpresa, long iNumReserva, BBDD objBBDD)
		{
		    // Returns only the first observation line, REOBLIN 1.
		    SQL sql = objBBDD.SQL;
			string sQuery;
			// The fragments are joined with no spaces added, so a space must come from what
			// TratarCadena and TratarNumero return.
			sQuery = "SELECT REOBTEX FROM ReObs WHERE" +
				sql.TratarCadena("EMIBCOD", sCodigoEmpresa) + "AND" +
				sql.TratarNumero("RENRO", iNumReserva) +
				"AND" + sql.TratarNumero("REOBLIN", 1);

			return objBBDD.ExecuteString(sQuery);
		}


		#endregion
	}
}
