/*
 * Serves listings from the obras and empresas tables, each ordered by its first column, and from
 * vl_Total_Presupuesto_Obra. Presupuesto filters that view by a state label and by optional work,
 * budget and client codes. Every method builds SQL text and hands it to Comunes.GenerarListado.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.PresupuestosObra.InformesObra
{
	/// <summary>
	/// Summary description for Obras.
	/// </summary>
	public class InformesObra
	{
		public InformesObra()
		{
		}
		public static DataSet Obras(BBDD objBBDD)
		{
			string sSQL = "select * from obras order by 1 ";
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD);
		}
		public static DataSet Empresas(BBDD objBBDD)
		{
			string sSQL = "select * from empresas order by 1 ";
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD);
		}
		public static DataSet Presupuesto(String sCliente, String sEstado, String sObra, String sPresupuesto, BBDD objBBDD)
		{
			string sSQL = " SELECT ";
			sSQL +="*  from ";
			sSQL += " vl_Total_Presupuesto_Obra";
			// Each known sEstado label maps to checks on the F_ADJUDICACION, F_COMIENZO, F_FIN and
			// F_RECHAZO dates, built through objBBDD.SQL. Any other label falls through to WHERE
			// 1=1, which matches every row and lets each optional filter below always start with
			// AND.
			switch (sEstado)
			{
				case "Adjudicados Pendientes de Inicio":
					sSQL += " WHERE (" + objBBDD.SQL.NoNuloFecha("F_ADJUDICACION");
					sSQL += " AND " + objBBDD.SQL.NuloFecha("F_COMIENZO") + ") ";
					break;
				case "En Ejecución":
					sSQL += " WHERE " + objBBDD.SQL.NoNuloFecha("F_COMIENZO");
					sSQL += " AND (" + objBBDD.SQL.NuloFecha("F_FIN");
					sSQL += " OR (F_FIN  > " + objBBDD.SQL.TratarFecha(System.DateTime.Now) + ")) ";
					break;
				case "Finalizados":
					sSQL += " WHERE " + objBBDD.SQL.NoNuloFecha("F_FIN");
					break;
				case "No Adjudicados":
					sSQL += " WHERE " + objBBDD.SQL.NoNuloFecha("F_RECHAZO");
					break;
				case "Pendientes de Adjudicación": 
					sSQL += " WHERE (" + objBBDD.SQL.NuloFecha("F_ADJUDICACION");
					sSQL += " AND " + objBBDD.SQL.NuloFecha("F_RECHAZO") + ") ";
					break;
				default:
					sSQL += " WHERE 1=1 ";
					break;
			}
			if (!sObra.Trim().Equals(string.Empty))
			{
				sSQL += " AND CODIGO = " + objBBDD.SQL.TratarCadena(sObra);
			}
			if (!sPresupuesto.Trim().Equals(string.Empty))
			{
				sSQL += " AND PRESUPUESTO = " + objBBDD.SQL.TratarCadena(sPresupuesto);
			}
			// A blank client or a client of 0 adds no client filter. None of the string arguments
			// may be null, because each one is trimmed.
			if (!sCliente.Trim().Equals(string.Empty))
			{
				if (!sCliente.Trim().Equals("0"))
				{
					sSQL += " AND CLIENTE = " + objBBDD.SQL.TratarNumero(sCliente);
				}
			}
			return VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD);
		}
	}
}
