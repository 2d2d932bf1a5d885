/*
 * Builds, for one work and chapter, a table of unit items with the net quantity used between two
 * dates. Each measured quantity is multiplied through two routes, direct decomposition units and
 * auxiliary units, and each result counts positive on the end date and negative on the start date.
 * The two routes are summed per unit code. On Access this combination comes from two loads into
 * the same table; on other engines one FULL OUTER JOIN query does it. CargarUnitariosExtra then
 * receives the same table, which is returned named Costos.
 */
using System;
using Zalvovex.BasesDatos;
using System.Data;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
	/// <summary>
	/// Descripción breve de CostosUniArt.
	/// </summary>
	public partial class CostosUniArt
	{
		/// <summary>
		/// Returns CodUnitario, DesUnitario, NumUnitario and PrecioUnitario columns. Both dates are
		/// matched exactly against MedProdu.MedFecha, so quantities recorded on any other date take
		/// no part. objBBDD is used for the budget type, date formatting and loading, so it cannot
		/// be null.
		/// </summary>
		public static DataTable dtUnitPrevistos(string sObraIN ,string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin,BBDD objBBDD)
		{
			// The same instance receives every SQL load below and is then passed by ref to
			// CargarUnitariosExtra, so all rows end up in one table.
			DataTable dtUnitarios = new DataTable();
			string sConsulta;
			// The budget type is looked up from the raw work code. It is the value matched against
			// TPreCod in every subquery, so measurements under other budget types are excluded.
			string sTipoPresu = VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
			// Holds the caller's unaltered type, because sTipo is rewritten below into SQL text
			// and CargarUnitariosExtra is given the plain value.
			string sTipoAlt = sTipo;
			// Single quotes are doubled so the code stays inside its quoted SQL literal. A null
			// input stays null and concatenates as an empty string.
			string sObra = sObraIN == null ? null : sObraIN.Replace("'", "''");
			string sCapitulo = sCapituloIN == null ? null : sCapituloIN.Replace("'", "''");
			// For "MAT" the text is built to close and reopen the quoted literal. Inside
			// "(ParUnit.ParUniTip = '...')" it therefore becomes (ParUnit.ParUniTip = 'MAT' OR
			// ParUnit.ParUniTip = 'GGE'). The surrounding parentheses keep that OR from escaping
			// the other AND conditions.
			if (sTipo == "MAT" )
				sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
			else if (sTipo != null)
				sTipo = sTipo.Replace("'", "''");
			// Access uses IIF/IsNull instead of NVL/DECODE. It also builds the outer combination
			// from a LEFT JOIN load plus a RIGHT JOIN load restricted to codes missing on the
			// left.
			if(objBBDD.IsAccess())
			{
				// Tabla1 reaches unit items directly through ParDesc3, with amount = MedMeter ×
				// ParDUniUni. Tabla2 goes through auxiliaries via ParDesc2 and ParAuxi3, with
				// amount = MedMeter × ParDAuxUni × ParAuxUniU. Rows dated at the end date count
				// positive and all others (the start date) count negative. For example, MedMeter
				// 10 at the end and 4 at the start with ParDUniUni 2 gives 20 − 8 = 12. When both
				// dates are equal, every row takes the positive branch.
				sConsulta = @"SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario  FROM " +
					@"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM (" +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@"IIF(MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " + 
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu + 
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 LEFT JOIN " + 
					@" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM (" +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@"IIF(MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
					@" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
					@" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " + 
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu +
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 " +
					@" ON Tabla1.CodUnitario = Tabla2.CodUnitario";
				// The LEFT JOIN keeps every code found through direct units. It adds the auxiliary
				// amount where the same code also appears in Tabla2, treating a missing side as 0.
				// Codes reachable only through auxiliaries are absent from this first load.
				objBBDD.CargarDataTable(dtUnitarios, sConsulta);
				// The same two subqueries are joined the other way, and WHERE Tabla1.CodUnitario
				// IS NULL keeps only the codes found solely through auxiliaries. Their NumUnitario
				// is just the Tabla2 sum, and description and price come from Tabla2. Codes
				// already loaded above are not repeated.
				sConsulta = @"SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, (IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario  FROM " +
					@"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM (" +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@"IIF(MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " + 
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu + 
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 RIGHT JOIN " + 
					@" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM (" +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@"IIF(MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
					@" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
					@" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " + 
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu +
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 " +
					@" ON Tabla1.CodUnitario = Tabla2.CodUnitario WHERE Tabla1.CodUnitario IS NULL";
			}
			else
				sConsulta = @"SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, (NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario  FROM " +
					@"(SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM ( " +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@" DECODE(MedProdu.MedFecha, "+objBBDD.SQL.TratarFecha2(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni ), "+ objBBDD.SQL.TratarFecha2(objDateTimeInicio)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod  " + 
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu + 
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 FULL OUTER JOIN " + 
					@" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario  FROM ( " +
					@"SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
					@" DECODE(MedProdu.MedFecha, "+objBBDD.SQL.TratarFecha2(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), "+ objBBDD.SQL.TratarFecha2(objDateTimeInicio)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					@" AS PrecioUnitario " +
					@" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					@" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
					@" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
					@" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " + 
					@" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod " +
					@" WHERE MedProdu.ObrCod = '" + sObra + "' AND ParDesOPar <> 1 AND MedProdu.MedCapCod = '" + sCapitulo + "' AND MedProdu.TPreCod = '"+ sTipoPresu +
					@"' AND (ParUnit.ParUniTip = '" + sTipo+ "') AND (MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeInicio)+" OR " +
					"MedProdu.MedFecha = "+objBBDD.SQL.TratarFecha(objDateTimeFin)+"))" +
					@" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 " +
					@" ON Tabla1.CodUnitario = Tabla2.CodUnitario";
			// On Access this loads the auxiliary-only rows after the first load. On other engines
			// it is the only load: one FULL OUTER JOIN with NVL takes code, description and price
			// from whichever side exists and adds both sums. There, DECODE maps end-date rows to
			// positive and start-date rows to negative amounts, checking the end date first, so
			// equal dates behave as in the IIF form.
			objBBDD.CargarDataTable(dtUnitarios, sConsulta);
			// This runs after the SQL rows are in place and receives the original work, chapter
			// and type values rather than the escaped or rewritten ones.
			CargarUnitariosExtra(ref dtUnitarios, sObraIN, sCapituloIN, sTipoAlt, objDateTimeInicio, objDateTimeFin, objBBDD);
			// The name is set only after all loads, so the returned table is always called Costos.
			dtUnitarios.TableName = "Costos";
			return dtUnitarios;
		}

	}
}
