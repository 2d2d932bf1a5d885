/*
 * Builds a table of unit cost items for a work, with the net quantity that production measurements
 * add between two dates, and returns it named "Costos". Each measurement is expanded into unit
 * items by two paths: directly through the item breakdown, and indirectly through auxiliary items
 * that break down further into units. The quantities from both paths are summed per unit code. The
 * start-date measurement is subtracted from the end-date one. Access and the other database engine
 * get different SQL for the same result, and a final step appends unit items that these queries do
 * not produce.
 */
using System;
using System.Data;

using Zalvovex.BaseDatos;
using WelriTor;
using Zalvovex.FuncionesOrathor;
using Zalvovex.FuncionesOrathor.Tablas;

namespace BrineVan
{
    public partial class CostosUniArt
    {
        /// <summary>
		/// Carga en un datatable la lista de unitarios de precios del mes que se quieren ver.
		/// </summary>
		/// <param name="sObraIN">Código de obra.</param>
		/// <param name="sTipo">Código de tipo.</param>
		/// <param name="objDateTimeInicio">Día de inicio de la previsión.</param>
		/// <param name="objDateTimeFin">Día de finalización de la previsión.</param>
        /// <returns>Datatable con los unitarios del mes.</returns>		
		public static DataTable dtUnitPrevistos(String sObraIN, String sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
		{
            // Collects every row of the result: both Access loads and the helper that receives it
            // by ref all add to this same instance.
            DataTable dtUnitarios = new DataTable();
			DataTable dtUnitariosExtra = new DataTable();			
			string sSQLUnit;
			
			// Budget type code of the work, from ObraPres.PresuProduccion. Every subquery matches
			// it against MedProdu.TPreCod, and the joins carry TPreCod through, so only
			// measurements and breakdowns of that budget type are read.
			string sTPreOrigenObra = ObraPres.PresuProduccion(sObraIN);
			// Keeps the caller's type before the escaping and the MAT rewrite below, because the
			// extra-units step further down is passed this value, not the altered SQL fragment.
			string sOriginal = sTipo;
			// Null becomes an empty string, and each apostrophe is doubled so the value stays
			// inside its quoted SQL literal; for example O'B is written as 'O''B'.
			string sObraSQL = (sObraIN ?? "").Replace("'", "''");
			// The rewritten value is inserted between the quotes in "(ParUnit.ParUniTip = '...')",
			// which gives (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE'); the
			// surrounding parentheses keep the OR from escaping the other WHERE conditions.
			sTipo = (sTipo ?? "").Replace("'", "''");
			
			// Tipo MAT realmente es MAT o GGE
			if (sTipo ==  "MAT") sTipo= "MAT' OR ParUnit.ParUniTip = 'GGE";

            // Access has no FULL OUTER JOIN, so that branch gets the union of both paths from two
            // queries. The other branch uses NVL, DECODE and a single FULL OUTER JOIN.
            if (BBDD.IsAccess())
			{	
				// Tabla1 sums direct units as MedMeter times ParDUniUni, and Tabla2 sums auxiliary
				// units as MedMeter times ParDAuxUni times ParAuxUniU. Rows dated at the end are
				// positive and rows dated at the start are negative. With MedMeter 120 at the end,
				// 80 at the start and ParDUniUni 2.5, NumUnitario is 300 - 200 = 100. The LEFT
				// JOIN keeps every code found through the direct path and adds any auxiliary
				// quantity for the same code, treating a missing side as 0.
				sSQLUnit = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, " +					
						"IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, " +
						"(IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, " +
						"IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +
						" FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" IIF(MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeFin) + ", " +
                        "(MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc " +
                        " AS PrecioUnitario " +
						" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
						" WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
                        " AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario " +
						" ) Tabla1 LEFT JOIN " +
						" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" IIF(MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeFin) + ", " +
                        "(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  " +
						" AS PrecioUnitario " +
						" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
						" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
						" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
						"WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
						" AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario" +
						") Tabla2 ON Tabla1.CodUnitario = Tabla2.CodUnitario";

				// Loads the first half of the Access result: every code from the direct path.
				BBDD.CargarDataTable(dtUnitarios, sSQLUnit);
				
			
				// Same subqueries as above, but the RIGHT JOIN filtered on Tabla1.CodUnitario IS
				// NULL returns only codes reached solely through auxiliaries. Their fields come
				// from Tabla2 and their quantity is 0 plus Tabla2's. Added to the LEFT JOIN rows,
				// this covers each code once.
				sSQLUnit = "SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, " +					
						"IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, " +
						"(IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, " +
						"IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario " +
						" FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" IIF(MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeFin) + ", " +
                        "(MedProdu.MedMeter * ParDesc3.ParDUniUni ), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc " +
                        " AS PrecioUnitario " +
						" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
						" WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
                        " AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario " +
						" ) Tabla1 RIGHT JOIN " +
						" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" IIF(MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeFin) + ", " +
                        "(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU ), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  " +
						" AS PrecioUnitario " +
						" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
						" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
						" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
						"WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
						" AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario" +
						") Tabla2 ON Tabla1.CodUnitario = Tabla2.CodUnitario " + 
						" WHERE Tabla1.CodUnitario IS NULL";
			}
			else
			{	
				// DECODE gives the positive product for end-date rows and the negated product for
				// start-date rows. If both dates are equal, the first branch matches and every row
				// counts positive, as with IIF in the Access queries. NVL picks whichever side of
				// the FULL OUTER JOIN exists, so a code found through one path only keeps its
				// fields, and the missing quantity counts as 0.
				sSQLUnit = "SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, " +					
						"NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, " +
						"(NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, " +
						"NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario " +
						" FROM " +
						" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" DECODE(MedProdu.MedFecha, " + SQL.TratarFecha2(objDateTimeFin) + ", " +
						"(MedProdu.MedMeter * ParDesc3.ParDUniUni )," + SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc " +
						" AS PrecioUnitario " +
						" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod " +
						" WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
                        " AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario" +
						") Tabla1 FULL OUTER JOIN " +
						" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario " +
						" FROM (" +
						" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, " +
						" DECODE(MedProdu.MedFecha, " + SQL.TratarFecha2(objDateTimeFin) + ", " +
						"(MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," + SQL.TratarFecha2(objDateTimeInicio) + ", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  " +
						" AS PrecioUnitario " +
						" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
						" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
						" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
						"WHERE MedProdu.ObrCod = '" + sObraSQL + "' AND ParDesOPar <> 1 AND MedProdu.TPreCod = '" + sTPreOrigenObra + "'" +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') " +
                        " AND (MedProdu.MedFecha = " + SQL.TratarFecha(objDateTimeInicio) + " OR MedProdu.MedFecha = " +
						SQL.TratarFecha(objDateTimeFin) + ")" +
                        "AND MedProdu.MedCapCod NOT LIKE '#%'" +
						" ) " +
						" GROUP BY CodUnitario, DesUnitario, PrecioUnitario" +
						") Tabla2 " +
						" ON Tabla1.CodUnitario = Tabla2.CodUnitario";
			}

			// In the Access branch, this second load adds the auxiliary-only rows to those loaded
			// earlier. In the other branch it is the only load. CargarUnitariosExtra then receives
			// the table by ref with the original work code and type to append the remaining unit
			// items.
			BBDD.CargarDataTable(dtUnitarios, sSQLUnit);
			
			// Anyadimos el resto de unitarios no calculados en las anteriores consultas			
			CargarUnitariosExtra(ref dtUnitarios ,sObraIN, sOriginal, objDateTimeInicio, objDateTimeFin);	

			// Sets the name the returned table carries.
			dtUnitarios.TableName = "Costos";
			
			// The caller receives the same table that both loads and the extra step filled.
			return dtUnitarios;			
		}
	}
}
