/*
 * Looks up the account code AdCtaCod in Admon11 for a given level-one code and family code,
 * joining the two TratarCadena conditions with a bare AND.
 */
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Summary description for Admon11.
	/// </summary>
	public class Admon11
	{
		public static string Cuenta(string sCodigoNivel1, string sCodigoFamilia, BBDD objTransaccion)
		{
			string sSQL = "SELECT AdCtaCod FROM Admon11 WHERE" + objTransaccion.SQL.TratarCadena("AdCod1", sCodigoNivel1) + "AND"  + objTransaccion.SQL.TratarCadena("AdFamCod", sCodigoFamilia);
			
			return objTransaccion.ExecuteString(sSQL);
		}
	}
}
