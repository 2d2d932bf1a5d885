/*
 * Checks whether a billing series exists for the company in DatosUserGeneral.Empresa by selecting
 * it from EmSerGes.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class EmSerGes
	{     
		public static bool existeSerieFacturacion(string sSerieFacturacion,BBDD objBBDD)
		{
			string sSQL = "SELECT EmGSer FROM EmSerGes WHERE EmIBCod = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Empresa) + " AND EmGSer = " + objBBDD.SQL.TratarCadena(sSerieFacturacion);

			// Any non-empty value returned counts as found, and an empty string result means no
			// matching row.
			string sResultado = objBBDD.ExecuteString(sSQL);

			//Si no existe la serie de facturación
			if (sResultado.Equals(""))
				return false;

			return true;
		}
	}
}
