/*
 * Builds SQL text for accounting reports, runs it through the shared GenerarListado helper and
 * returns the resulting DataSet. Each method assembles a SELECT over the journal movements,
 * account plan, company or VAT views. Filters are appended only for the arguments that carry a
 * value. The ledger extract then post-processes the returned rows to fill in a running balance per
 * account.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;

namespace VelvoRia.SQLOrathor.Listados.Contabilidad
{
	/// <summary>
	/// Summary description for Contabilidad.
	/// </summary>
	public class Contabilidad
	{
		/// <summary>
		/// Lists journal movements joined to their account description and company name, filtered
		/// by any mix of company, fiscal year and a date range.
		/// </summary>
		public static DataSet dsListadoDiario(string empresa, string ejercicio, DateTime fDesde, DateTime fHasta, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Single quotes are doubled so the values can sit inside SQL string literals; a null
			// argument is left as it is.
			if(empresa != null) empresa = empresa.Replace("'", "''");
			if(ejercicio != null) ejercicio = ejercicio.Replace("'", "''");

			string sql = "SELECT MOVIMIEN.AsiEmp Empresa, EMPRESAS.EmibDen Nombre, MOVIMIEN.AsiEje Ejercicio, MOVIMIEN.MovFAsi Fecha, MOVIMIEN.AsiNro Nro_Asi, MOVIMIEN.MovNro Nro_Mov, MOVIMIEN.MovDoc Documento, MOVIMIEN.MovCtaC Cuenta, PLANCTAS.CtaDes Descripcion, MOVIMIEN.MovCon Concepto, MOVIMIEN.MovDeb Debe, MOVIMIEN.MovHab Haber "+
						"FROM MOVIMIEN INNER JOIN PLANCTAS ON (MOVIMIEN.ASIEMP=PLANCTAS.EMIBCOD AND MOVIMIEN.ASIEJE=PLANCTAS.EJCOD AND MOVIMIEN.MOVCTAC=PLANCTAS.CTACOD) INNER JOIN EMPRESAS ON (MOVIMIEN.AsiEmp = EMPRESAS.EmibCod)";
			// WHERE is appended when at least one filter is present; IsNulo on the database object
			// decides whether each date counts as given.
			if(empresa!=string.Empty || ejercicio!=string.Empty || !objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) || !objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
				sql += "WHERE ";

			//Empresa y Ejercicio se informan
			if(empresa!=string.Empty && ejercicio!=string.Empty)
				sql += "MOVIMIEN.AsiEmp = '"+empresa+"' AND MOVIMIEN.AsiEje = '"+ejercicio+"'";
			//se informa empresa
			else if(empresa!=string.Empty && ejercicio==string.Empty)
				sql += "MOVIMIEN.AsiEmp = '"+empresa+"'";
			//se informa ejercicio
			else if(empresa==string.Empty && ejercicio!=string.Empty)
				sql += "MOVIMIEN.AsiEje = '"+ejercicio+"'";

			//no se informa ejercicio ni empresa
			if(empresa == string.Empty && ejercicio == string.Empty)
			{
				// With no company or year, the date condition opens the clause, so it has no
				// leading AND. Both dates give an inclusive BETWEEN, and a single date gives an
				// open-ended bound.
				if(!objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && !objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
					sql += "MOVIMIEN.MovFAsi BETWEEN "+objBBDD.SQL.TratarFecha2(fDesde)+" AND "+objBBDD.SQL.TratarFecha2(fHasta);
				else if(!objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
					sql += "MOVIMIEN.MovFAsi >= "+objBBDD.SQL.TratarFecha2(fDesde);
				else if(objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && !objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
					sql += "MOVIMIEN.MovFAsi <= "+objBBDD.SQL.TratarFecha2(fHasta);
			}
			else if(!objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && !objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
				sql += " AND MOVIMIEN.MovFAsi BETWEEN "+objBBDD.SQL.TratarFecha2(fDesde)+" AND "+objBBDD.SQL.TratarFecha2(fHasta);
			else if(!objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
				sql += " AND MOVIMIEN.MovFAsi >= "+objBBDD.SQL.TratarFecha2(fDesde);
			else if(objBBDD.IsNulo(fDesde, System.Type.GetType("System.DateTime")) && !objBBDD.IsNulo(fHasta, System.Type.GetType("System.DateTime")))
				sql += " AND MOVIMIEN.MovFAsi <= "+objBBDD.SQL.TratarFecha2(fHasta);

			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sql, objBBDD));

		}

		/// <summary>
		/// Summarises movements by company, year, month and account prefix, so several movements
		/// collapse into one summary line per month and account group.
		/// </summary>
		public static DataSet dsListadoDiarioRM(string empresa, string ejercicio, string nivel, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// An empty level defaults to 4, and so does any text that is not an integer. A value
			// like "06" is normalised to "6" before it is placed into the SQL.
			if(nivel.Equals(string.Empty))
				nivel = "4";

			// The level becomes the SUBSTR length, so with level 4 an account "4300001" is grouped
			// under "4300".
			int iNivel;
			nivel = int.TryParse(nivel, out iNivel) ? iNivel.ToString() : "4";
			if(empresa != null) empresa = empresa.Replace("'", "''");
			if(ejercicio != null) ejercicio = ejercicio.Replace("'", "''");

			// Debit and credit totals are grouped in two separate branches, one keeping rows with
			// nonzero debit and one keeping rows with nonzero credit. UNION then merges them and
			// drops identical rows. Mes is built as year, slash, month with no zero padding.
			string sql = "SELECT EMPRESA, EMPRESAS.EMIBDEN NOMBRE, EJERCICIO, MES, CUENTA, PLANCTAS.CTADES DESCRIPCION, " +
						 " 'Asiento de resumen ' || trim(MES) CONCEPTO, DEBE, HABER FROM " +
						 " ( SELECT MOVIMIEN.AsiEmp Empresa, MOVIMIEN.AsiEje Ejercicio, " +
						 " TO_CHAR(Extract(Year from MOVIMIEN.MovFAsi)) || '/' || " +
						 " TO_CHAR(Extract(Month from MOVIMIEN.MovFAsi)) Mes, " +
						 " SUBSTR(MOVIMIEN.MovCtaC, 1, " + nivel + ") Cuenta, " +
						 " Sum(MOVIMIEN.MovDeb) Debe, Sum(MOVIMIEN.MovHab) Haber " +
						 " FROM MOVIMIEN WHERE (MOVIMIEN.MovDeb <> 0 and MOVIMIEN.MovDeb is not null) " +
						 " GROUP BY MOVIMIEN.AsiEmp, MOVIMIEN.AsiEje, TO_CHAR(Extract(Year from MOVIMIEN.MovFAsi)) || '/' || " +
						 "  TO_CHAR(Extract(Month from MOVIMIEN.MovFAsi)), SUBSTR(MOVIMIEN.MovCtaC, 1, " + nivel + ") " +
						 " UNION  " +
						 " SELECT MOVIMIEN.AsiEmp Empresa, MOVIMIEN.AsiEje Ejercicio, " +
						 " TO_CHAR(Extract(Year from MOVIMIEN.MovFAsi)) || '/' || " +
						 " TO_CHAR(Extract(Month from MOVIMIEN.MovFAsi)) Mes, " +
						 " SUBSTR(MOVIMIEN.MovCtaC, 1, " + nivel + ") Cuenta, " +
						 " Sum(MOVIMIEN.MovDeb) Debe, Sum(MOVIMIEN.MovHab) Haber " +
						 " FROM MOVIMIEN WHERE (MOVIMIEN.MovHab <> 0 and MOVIMIEN.MovHab is not null) " +
						 " GROUP BY MOVIMIEN.AsiEmp, MOVIMIEN.AsiEje, TO_CHAR(Extract(Year from MOVIMIEN.MovFAsi)) || '/' || " +
						 "  TO_CHAR(Extract(Month from MOVIMIEN.MovFAsi)), SUBSTR(MOVIMIEN.MovCtaC, 1, " + nivel + ") " +
						 ") " + 
						 " LEFT JOIN PLANCTAS ON (TRIM(EMPRESA)=TRIM(PLANCTAS.EMIBCOD) AND TRIM(EJERCICIO)=(PLANCTAS.EJCOD) AND TRIM(CUENTA)=TRIM(PLANCTAS.CTACOD)) " +
						 " LEFT JOIN EMPRESAS ON (TRIM(EMPRESA) = TRIM(EMPRESAS.EmibCod)) ";

			// Company and year filters apply to the aliased columns of the outer query, after the
			// grouping.
			if(empresa != string.Empty || ejercicio != string.Empty)
				sql += "WHERE ";

			if(empresa != string.Empty && ejercicio != string.Empty)
				sql += "EMPRESA = '" + empresa + "' AND EJERCICIO = '" + ejercicio + "'";
			else if(empresa != string.Empty && ejercicio == string.Empty)
				sql += "EMPRESA = '" + empresa + "'";
			else if(empresa == string.Empty && ejercicio != string.Empty)
				sql += "EJERCICIO = '" + ejercicio + "'";

			// Ordering is appended last so it follows any WHERE clause.
			sql += " ORDER BY EMPRESA, EJERCICIO, MES, CUENTA, HABER";

			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sql, objBBDD));
		}

		/// <summary>
		/// Reads received invoices for one company whose accounting date falls in the inclusive
		/// range, with both ends formatted by TratarFecha2.
		/// </summary>
		public static DataSet dsListadoFacturasRecibidas(Zalvovex.BasesDatos.BBDD objBBDD, string sEmpresa, DateTime objDateTimeDesde, DateTime objDateTimeHasta)
		{
			string sSQL = "";

			sSQL = "SELECT * FROM vl_IVA_Facturas_Recibidas WHERE Cod_Empresa = "+ objBBDD.SQL.TratarCadena(sEmpresa)+ " and F_Conta >= "+objBBDD.SQL.TratarFecha2(objDateTimeDesde) +
					" and F_Conta <= "+objBBDD.SQL.TratarFecha2(objDateTimeHasta);
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD));
		}

		/// <summary>
		/// Same shape as the received-invoice query, but over the issued-invoices view.
		/// </summary>
		public static DataSet dsListadoFacturasEmitidas(Zalvovex.BasesDatos.BBDD objBBDD, string sEmpresa, DateTime objDateTimeDesde, DateTime objDateTimeHasta)
		{
			string sSQL = "";

			sSQL = "SELECT * FROM vl_IVA_Facturas_Emitidas WHERE Cod_Empresa = "+objBBDD.SQL.TratarCadena(sEmpresa) + " and F_Conta >= "+objBBDD.SQL.TratarFecha2(objDateTimeDesde) +
					" and F_Conta <= "+objBBDD.SQL.TratarFecha2(objDateTimeHasta);
			return(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD));
		}


		/// <summary>
		/// Produces a ledger extract for an account range. The first UNION branch gives one opening
		/// row per account, summing movements dated before the start date within the start date's
		/// calendar year. That row is dated the day before the start date, with year '00' and zero
		/// entry numbers. The second branch lists the movements inside the range.
		/// </summary>
		public static DataSet dsExtractoMovimien(Zalvovex.BasesDatos.BBDD objBBDD, string sEmpresa, string sCuentaDesde, string sCuentaHasta, DateTime objDateTimeDesde, DateTime objDateTimeHasta)
		{
			//ESQUEMA DE LA CONSULTA
			//Cuenta		Fecha				Ejercicio	Asiento					Movimiento	Concepto			Documento			Debe				Haber				Saldo		TIPO
			//MOVCTAC		MOVFASI				ASIEJE		ASINRO					MOVNRO		MOVCON				MOVDOC				MOVDEB				MOVHAB	
			//SALDO INIC	fecha desde - 1		'00'							    'SALDO INICIAL'

			string sSQL = "SELECT MovCtaC as Cuenta, " + objBBDD.SQL.TratarFecha2(objDateTimeDesde.AddDays(-1)) + " as Fecha, '00' as Ejercicio, 0 as Asiento, 0 as Movi, 'SALDO INICIAL' as Concepto, ' ' as Num, SUM(MovDeb) as Debe, SUM(MovHab) as Haber, 0 as saldo, ' ' as MovTip " +
				"FROM Movimien inner join PlanCtas on (Movimien.AsiEmp = PlanCtas.EmibCod and Movimien.AsiEje = PlanCtas.EjCod and Movimien.MovCtaC = PlanCtas.CtaCod) WHERE " + 
				objBBDD.SQL.TratarCadena("AsiEmp",sEmpresa) + " AND MovCtaC BETWEEN " + objBBDD.SQL.TratarCadena(sCuentaDesde) +
				" AND " + objBBDD.SQL.TratarCadena(sCuentaHasta) + " AND MovFAsi < " + objBBDD.SQL.TratarFecha2(objDateTimeDesde) +
				" AND TO_CHAR(MovFAsi, 'YYYY') = " + objDateTimeDesde.Year.ToString() + " GROUP BY MovCtaC" +
				" UNION ALL SELECT MovCtaC as Cuenta,  MovFAsi as Fecha, AsiEje as Ejercicio, AsiNro as Asiento, MovNro as Movi, MovCon as Concepto, MovDoc as Num, MovDeb as Debe, MovHab as Haber, 0 as Saldo, MovTip "+
				"FROM Movimien inner join PlanCtas on (Movimien.AsiEmp = PlanCtas.EmibCod and Movimien.AsiEje = PlanCtas.EjCod and Movimien.MovCtaC = PlanCtas.CtaCod) "+
				"WHERE " + objBBDD.SQL.TratarCadena("AsiEmp",sEmpresa) + " AND MovCtaC BETWEEN " + objBBDD.SQL.TratarCadena(sCuentaDesde) +
				" AND " + objBBDD.SQL.TratarCadena(sCuentaHasta) + " AND MovFAsi BETWEEN " + objBBDD.SQL.TratarFecha2(objDateTimeDesde) +
				" AND " + objBBDD.SQL.TratarFecha2(objDateTimeHasta) + "  ORDER BY Cuenta, Fecha";

			// The ORDER BY on account then date places each opening row ahead of its account's
			// movements, which the balance loop below depends on.
			DataSet dsDatos = VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GenerarListado(sSQL, objBBDD);

			//CALCULO EL SALDO
			string sCuenta = string.Empty;
			// Running balance as debit minus credit, accumulated within one account.
			decimal dSaldo = 0;
			// Example: an opening row with debit 100 and credit 40 gives a balance of 60. A
			// following movement with credit 25 gives 35. The first row of the next account starts
			// again from zero.
			foreach(DataRow objDataRow in dsDatos.Tables[0].Rows)
			{
				// A change of account code resets the balance, so the loop needs rows grouped by
				// account.
				if(sCuenta != objDataRow["Cuenta"].ToString())
					dSaldo = 0;

				// Debe and Haber are parsed from text, and a null in either counts as 0.
				dSaldo += (objDataRow["debe"] == DBNull.Value ? 0 : decimal.Parse(objDataRow["debe"].ToString())) - (objDataRow["haber"] == DBNull.Value ? 0 : decimal.Parse(objDataRow["haber"].ToString()));
				// The balance is written into the returned table in place, replacing the 0 the
				// query put there.
				objDataRow["saldo"] = dSaldo;

				// The code is remembered so the next row can tell whether a new account has
				// started.
				sCuenta = objDataRow["Cuenta"].ToString();

			}

			// If no rows come back, the table is returned empty with no balances set.
			return(dsDatos);
		}
	}
}
