/*
 * Looks up expense configuration rows in EmConfG, keyed by company code EmIBCod plus expense code
 * CGasObr. Each method builds its WHERE clause with the connection's SQL.TratarCadena and runs one
 * scalar query. The Existe checks count rows and return true for any count above zero, so
 * duplicate rows still give true.
 */
using BrariTor;
using Zalvovex.BasesDatos ;
using GarlaVan ;


namespace VelvoRia.SQLOrathor.Tablas
{
	public class EmConfG
	{
		public static bool Existe ( string sCodigoEmpresa, string sCodigoGasto, BBDD objBBDD )
		{
		    string sSQL = "SELECT COUNT(*) FROM EmConfG WHERE" + objBBDD.SQL.TratarCadena("EmIBCod",sCodigoEmpresa) + "AND" + objBBDD.SQL.TratarCadena("CGasObr", sCodigoGasto);
		    if ( objBBDD.ExecuteInt64(sSQL)>0) 
				return  true;
            return false;
		}
		/// <summary>
		/// Ignores the company and reports whether any company configures this expense code.
		/// </summary>
		public static bool Existe ( string sCodigoGasto , BBDD objBBDD )
		{
		    string sSQL = "SELECT COUNT(*) FROM EmConfG WHERE" + objBBDD.SQL.TratarCadena("CGasObr", sCodigoGasto);
		    if ( objBBDD.ExecuteInt64(sSQL)>0) 
				return  true;
            return false;		
		}
		/// <summary>
		/// Description, account and account description read three separate columns of the same
		/// keyed row.
		/// </summary>
		public static string DescripcionGasto ( string sCodigoEmpresa , string sCodigoGasto , BBDD objTransaccion )
		{
		    string sSQL = "SELECT DGasObr FROM EmConfG" + " WHERE" + objTransaccion.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) + "AND" + objTransaccion.SQL.TratarCadena("CGasObr", sCodigoGasto);
		    return objTransaccion.ExecuteString(sSQL);		
		}
		public static string CuentaGasto ( string sCodigoEmpresa , string sCodigoGasto , BBDD objBBDD )
		{
		    string sSQL = "SELECT CtaGObr FROM EmConfG" + " WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) + "AND" + objBBDD.SQL.TratarCadena("CGasObr", sCodigoGasto);
		    return objBBDD.ExecuteString(sSQL);		
		}
		public static string DescripcionCuentaGasto ( string sCodigoEmpresa , string sCodigoGasto, BBDD objBBDD )
		{
			string sSQL = "SELECT CtaDObr FROM EmConfG" + " WHERE" + objBBDD.SQL.TratarCadena("EmIBCod", sCodigoEmpresa) + "AND" + objBBDD.SQL.TratarCadena("CGasObr", sCodigoGasto);
			return objBBDD.ExecuteString(sSQL);		        
		}
	}
}
