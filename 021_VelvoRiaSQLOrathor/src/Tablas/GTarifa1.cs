/*
 * Reads the sale price TarPvP from GTarifa1 for one company, tariff and article. It builds the
 * filter with the transaction's SQL helpers and runs it through ExecuteDecimal. One overload takes
 * the tariff code as a number, and the other cuts it from a delegation code.
 */
using Zalvovex.BasesDatos;//SP
namespace VelvoRia.SQLOrathor.Tablas
{
	public class GTarifa1
	{
		/// <summary>
		/// Devuelve el valor de la tarifa
		/// </summary>
		/// <param name="objTransaccion">Abierta e iniciada</param>
		public static decimal PrecioTarifa(string sCodigoEmpresa, string sCodigoDelegacion, string sCodigoArticulo, BBDD objTransaccion)
		{
			decimal decTarifaSel = new decimal(0);
			// Codes of four or fewer characters skip the query and return 0. Otherwise the text
			// from the sixth character on is used as the tariff code, so "ABCDE12" gives "12".
			if (sCodigoDelegacion.Length > 4)
			{
				string sCampos = "SELECT TarPvP FROM GTarifa1 WHERE" + objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) +
					"AND" + objTransaccion.SQL.TratarNumero("TarCod", sCodigoDelegacion.Substring(5))+ 
					"AND" + objTransaccion.SQL.TratarCadena("TarArt", sCodigoArticulo);
				decTarifaSel = objTransaccion.ExecuteDecimal(sCampos);
			}
			return decTarifaSel; 
		}
		/// <summary>
		/// Devuelve el valor de la tarifa
		/// </summary>
		public static decimal PrecioTarifa(string sCodigoEmpresa, long iCodigoTarifa, string sCodigoArticulo, BBDD objTransaccion)
		{
			string sCampos = "SELECT TarPvP FROM GTarifa1 WHERE" + objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) +
				"AND" + objTransaccion.SQL.TratarNumero("TarCod", iCodigoTarifa)+ 
				"AND" + objTransaccion.SQL.TratarCadena("TarArt", sCodigoArticulo);
			return objTransaccion.ExecuteDecimal(sCampos); 
		}
	}
}
