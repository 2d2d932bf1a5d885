/*
 * Lists accounts of the user's company in the current fiscal year that are filtered on CtaTPro by
 * NuloNumerico, building database-specific SQL fragments through objBBDD.SQL and loading the rows
 * into a new DataSet.
 */
using System;
using System.Data;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.Listados.ModuloContabilidad.ProcesosDiarios.ConciliacionCuentas
{
	public class ConciliacionProveedores
	{
		public static DataSet CuentasSinTerceroAsociado(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			DataSet dsListado=new DataSet();
			string sSQL;
			// The fiscal year comes from today's date, so results change with the run date.
			string sEjercicio = Ejercicio.GetEjercicio(DateTime.Now, objBBDD);
			// The first four characters of CtaCod must match EmCPOri, and the subquery keeps only
			// codes whose length equals the highest-numbered level's EjNLon, for example
			// nine-character codes when that level has length nine.
			sSQL = "SELECT PlanCtas.CtaCod, PlanCtas.CtaDes " +
			"FROM (PlanCtas INNER JOIN EmpCart1 ON PlanCtas.EmIBCod = EmpCart1.EmIBCod AND" 
			+ objBBDD.SQL.SubString("PlanCtas.CtaCod", 1, 4) + "=" + objBBDD.SQL.SubString("EmpCart1.EmCPOri", 1, 4)
			+ ")INNER JOIN NivelCta ON PlanCtas.EmIBCod = NivelCta.EmIBCod AND PlanCtas.EjCod = NivelCta.EjCod AND" 
			+ objBBDD.SQL.Lenght("PlanCtas.CtaCod") + "= NivelCta.EjNLon " 
			+ "WHERE" 
			+ objBBDD.SQL.TratarCadena("PlanCtas.EmIBCod", DatosUserGeneral.Empresa) + "AND" 
			+ objBBDD.SQL.TratarCadena("PlanCtas.EjCod", sEjercicio) + "AND" 
			+ objBBDD.SQL.NuloNumerico("PlanCtas.CtaTPro") + 
			"AND NivelCta.EjNNro = (SELECT MAX(EjNNro) FROM NivelCta WHERE" 
			+ objBBDD.SQL.TratarCadena("NivelCta.EmIBCod", DatosUserGeneral.Empresa) + "AND" 
			+ objBBDD.SQL.TratarCadena("NivelCta.EjCod", sEjercicio) + ")";
			objBBDD.CargarDataSet(dsListado, sSQL);
			return dsListado;
		}
	}
}
