/*
 * Finds which tariff code a client has for a company on a given date, using the validity range
 * stored in TeCliTar.
 */
using System;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using GarlaVan;

namespace VelvoRia.SQLOrathor.Tablas
{
	public class TeCliTar
	{
		public static long Tarifa(long iCodigoCliente, string sCodigoEmpresa,	DateTime objDateTimeFechaTarifa, BBDD objTransaccion)
		{
			string sSQL;
			long iCodigoTarifa;

			// The date is the left side of BETWEEN, so the row matches when CltTarFIni <= date <=
			// CltTarFFin, both ends included.
			sSQL	=	"SELECT CltTarCod FROM TeCliTar WHERE"
							+ objTransaccion.SQL.TratarNumero("CltCod",iCodigoCliente) + "AND"
							+ objTransaccion.SQL.TratarCadena("CltTarEm",sCodigoEmpresa) + "AND"
							+ objTransaccion.SQL.TratarFecha(objDateTimeFechaTarifa) + " BETWEEN CltTarFIni AND CltTarFFin";
			iCodigoTarifa = objTransaccion.ExecuteInt64(sSQL);
			return iCodigoTarifa;
		}
	}
}
