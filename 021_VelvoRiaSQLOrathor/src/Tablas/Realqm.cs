/*
 * Moves or clears the invoice series (SerFacA) and number (NroFacA) on every REALQM row of a
 * company that points to a given invoice. Both methods build one UPDATE, run it on the BBDD object
 * passed in and return ExecuteNonQuery's result.
 */
using BrariTor;
using Zalvovex.BasesDatos;


namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Realqm.
	/// </summary>
	public class Realqm
	{

		#region Renumerar
		/// <summary>
		/// Renumeramos la tabla Realqm, cuando se ha renumerado una factura
		/// </summary>
		public static int Renumerar(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, 
									string sNuevaSerie, string sNuevoNum, BBDD objTransaccion)
		{
			string sQuery;
			// All rows matching the company, old series and old number get the new pair, so every
			// row linked to the invoice follows it together.
			sQuery = "UPDATE REALQM" +
					" SET SerFacA = " + objTransaccion.SQL.TratarCadena(sNuevaSerie) +
					", NroFacA = " + objTransaccion.SQL.TratarCadena(sNuevoNum) +
					" WHERE EmibCod = "	+ objTransaccion.SQL.TratarCadena(sCodigoEmpresa) +
					" and SerFaca = " + objTransaccion.SQL.TratarCadena(sSerieDoc) +
					" and NroFacA = " + objTransaccion.SQL.TratarCadena(sNumDoc);
				
			return objTransaccion.ExecuteNonQuery(sQuery);
		}
		#endregion

		#region Anular factura
		/// <summary>
		/// Anula la factura
		/// </summary>
		public static int Anular(string sCodigoEmpresa, string sSerieDoc, string sNumDoc, 
			BBDD objTransaccion)
		{
			string sQuery;
			// Sets the series to a single blank and the number to 0 on the matching rows,
			// detaching them from the cancelled invoice.
			sQuery = "UPDATE REALQM" +
					" SET SerFacA = ' ', NroFacA = 0 "  +
					" WHERE EmibCod = "	+ objTransaccion.SQL.TratarCadena(sCodigoEmpresa) +
					" and SerFaca = " + objTransaccion.SQL.TratarCadena(sSerieDoc) +
					" and NroFacA = " + objTransaccion.SQL.TratarCadena(sNumDoc);
				
			return objTransaccion.ExecuteNonQuery(sQuery);
		}
		#endregion

	}
}
