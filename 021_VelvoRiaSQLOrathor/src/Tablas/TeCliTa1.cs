/*
 * Reads a client-specific article price that is valid on a given date from TeCliTa1, using the
 * condition helpers of the BBDD passed in.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TeCliTa1
	{
		
		public static decimal Precio(long iCodigoCliente, string sCodigoEmpresa, string sCodigoArticulo, DateTime objDateTimeFechaOferta, BBDD objTransaccion)
		{
			string sSQL;
			decimal dPrecio;

			// BETWEEN includes both ends, so a price whose CltArtFIni or CltArtFFin equals the
			// offer date still applies.
			sSQL	=	"SELECT CltArtPVP FROM TeCliTa1 WHERE"
							+ objTransaccion.SQL.TratarNumero("CltCod",iCodigoCliente) + "AND"
							+ objTransaccion.SQL.TratarCadena("CltArtEm",sCodigoEmpresa) + "AND"
							+ objTransaccion.SQL.TratarCadena("CltArtCod",sCodigoArticulo) + "AND"
							+ objTransaccion.SQL.TratarFecha(objDateTimeFechaOferta) + " BETWEEN CltArtFIni AND CltArtFFin";
			dPrecio = objTransaccion.ExecuteDecimal(sSQL);
			return dPrecio;
		}

	}
}
