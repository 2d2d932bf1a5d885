/*
 * Builds a cost table of unit items for one obra and its production budget, measuring how much
 * each unit's quantity changed between two measurement dates. The method first resolves the budget
 * code and turns the type filter into a WHERE fragment. It then runs two grouped subqueries: one
 * for units reached directly from a decomposition, and one for units reached through an auxiliary
 * item. Their per-unit totals are merged by unit code, CargarUnitariosExtra adds extra unit rows,
 * and the table is returned named Costos. Access gets a two-query merge because it has no FULL
 * OUTER JOIN, while the NVL/DECODE dialect merges in one query.
 */
using System;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
	public partial class CostosUniArt
	{

		#region Dt Unitarios

		/// <summary>
		/// Returns the columns CodUnitario, DesUnitario, NumUnitario and PrecioUnitario. Each
		/// measurement row on objDateTimeFin counts positive and each row on objDateTimeInicio
		/// counts negative, so NumUnitario is the quantity at the end minus the quantity at the
		/// start. Example: MedMeter 120 on the end date, 80 on the start date and ParDUniUni 2.5
		/// give 300 - 200 = 100. If both dates are equal, the end-date case matches first, so rows
		/// count once and positive.
		/// </summary>
		public static System.Data.DataTable dtUnitPrevistos(string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Receives rows from one or two CargarDataTable calls, depending on the database.
			System.Data.DataTable dtUnidades = new System.Data.DataTable ();
			System.Data.DataTable dtUnidadEXTRAS = new System.Data.DataTable ();
			string Sql;

			// Every subquery joins on this TPreCod. The budget code and the obra code both go
			// through EscaparComillas because they are spliced into quoted SQL literals.
			string TPre = EscaparComillas(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD));
			string sObraSql = EscaparComillas(sObraIN);

			// Keeps the caller's original type for CargarUnitariosExtra, because sTipo is about to
			// be rewritten into an SQL fragment.
			string TipoResul = sTipo;

			// For MAT, the value closes and reopens the quote, so the template (ParUnit.ParUniTip
			// = '...') becomes (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE'). The
			// parentheses written around it in the query stop the OR from loosening the other AND
			// conditions. Every other type is escaped and matched exactly.
			if (sTipo == "MAT") sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
			else sTipo = EscaparComillas(sTipo);

			// Access branch: it emulates a full outer join with two queries loaded into the same
			// table. The first is a LEFT JOIN; the second is a RIGHT JOIN that keeps only units
			// absent from the direct side.
			if (objBBDD.IsAccess())
			{
				// Tabla1 sums units reached directly (MedProdu to ParDesc3 to ParUnit, factor
				// ParDUniUni). Tabla2 sums units reached through auxiliaries (ParDesc2 to ParAuxi3
				// to ParUnit, factor ParDAuxUni times ParAuxUniU). Both keep only the two dates
				// and skip rows with ParDesOPar = 1 or a MedCapCod starting with '#'. The outer
				// select adds the two totals, treating a missing side as 0, and takes code,
				// description and price from Tabla1 when present. Example: direct 100 plus
				// auxiliary 40 for one unit gives 140.
				Sql = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario  " +
					"FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM (  SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((MedProdu " +
					"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod   " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
					"AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla1 LEFT JOIN  " +
					"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM (  SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((((MedProdu " +
					"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
					"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
					"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod  " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
					"AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 ON " +
					"Tabla1.CodUnitario = Tabla2.CodUnitario";

				// Loads the left-join result. Units found only through auxiliaries are not here
				// yet; they come from the next query, loaded by the shared call after the
				// branches.
				objBBDD.CargarDataTable(dtUnidades, Sql);

				// Uses the same subqueries, but the RIGHT JOIN with WHERE Tabla1.CodUnitario IS
				// NULL keeps only auxiliary-only units. This way no unit already loaded by the
				// left join is added a second time.
				Sql = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario  " +
					"FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM (  SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((MedProdu " +
					"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod   " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
					"AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario ) Tabla1 RIGHT JOIN  " +
					"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM (  SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"IIF(MedProdu.MedFecha =" + objBBDD.SQL.TratarFecha(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((((MedProdu " +
					"INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
					"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
					"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod  " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")" +
					"AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 ON " +
					"Tabla1.CodUnitario = Tabla2.CodUnitario  " +
					"WHERE Tabla1.CodUnitario IS NULL";
			}
			else
			{
				// This dialect does the merge in one FULL OUTER JOIN, so a unit from either side
				// appears once. DECODE maps the end date to a positive quantity and the start date
				// to a negative one. A MedFecha matching neither date would give NULL, but the
				// WHERE already limits rows to those two dates. TratarFecha2 formats the dates
				// inside DECODE, and TratarFecha formats those in the WHERE.
				Sql = "SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, (NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario  " +
					"FROM  " +
					"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM ( SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod   " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla1 FULL OUTER JOIN  " +
					"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  " +
					"FROM (  SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo,  " +
					"DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2(objDateTimeFin) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," + objBBDD.SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS PrecioUnitario  " +
					"FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod)  " +
					"INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod)  " +
					"INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod)  " +
					"INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod)  " +
					"INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod  " +
					"WHERE MedProdu.ObrCod = '" + sObraSql + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + TPre + "' " +
					"AND (ParUnit.ParUniTip = '" + sTipo + "') AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ")AND MedProdu.MedCapCod NOT LIKE '#%')  " +
					"GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2  " +
					"ON Tabla1.CodUnitario = Tabla2.CodUnitario";
			}

			// Shared by both branches. For Access it adds the right-join remainder to the rows
			// loaded earlier; otherwise it is the only load.
			objBBDD.CargarDataTable(dtUnidades, Sql);

			// Adds extra unit rows to the same table by ref. It uses the unrewritten type
			// TipoResul together with the same obra, dates and database.
			CargarUnitariosExtra(ref dtUnidades, sObraIN, TipoResul, objDateTimeInicio, objDateTimeFin, objBBDD);

			// Set after all loading, so the name applies whichever branch filled the table.
			dtUnidades.TableName = "Costos";

			return dtUnidades;
		}

		#endregion

	}
}
