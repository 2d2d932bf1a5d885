using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>Clase para el mantenimiento de la tabla ObrCtaFa</summary>
	public class ObrCtaFa
	{
		/// <summary>Nos dice las cuenta contable de la obra</summary>
		/// <param name="sCodigoObra">Código de la obra</param>
		/// <param name="sCodigoFamilia">Código de la familia</param>
		/// <param name="objBBDD">Conexion a BBDD</param>
		public static string CuentaContable(string sCodigoObra, string sCodigoFamilia, 
			BBDD objBBDD)
		{
			string sSql;

			// The two-argument TratarCadena is used with no spaces around "AND", so spacing
			// depends on that helper. Returns the account of the first matching row.
			sSql = "SELECT ObrFamCtas FROM ObrCtaFa WHERE" 
				+ objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND" 
				+ objBBDD.SQL.TratarCadena("ObrFam", sCodigoFamilia);

			return objBBDD.ExecuteString (sSql);
		}
	
	}

}
