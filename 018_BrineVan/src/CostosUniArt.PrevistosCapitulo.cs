/*
 * Computes, for one work, chapter and unit type, the net quantity of each unit item measured
 * between two dates. It reads production measurements and expands them through direct
 * decompositions and through auxiliaries. The query text is built by string concatenation, with
 * inputs passed through EscaparComillasUnit, in one of two SQL dialects chosen by the database
 * kind. Quantities recorded at the end date count as positive and those at the start date as
 * negative, so each sum is the change over the period. Direct and auxiliary contributions are
 * merged per unit code; the table is then passed by reference to CargarUnitariosExtra before it is
 * named and returned.
 */
using System;
using System.Data;

namespace BrineVan
{
	public partial class CostosUniArt
	{
		/// <summary>
		/// Returns one row per unit code with CodUnitario, DesUnitario, NumUnitario and
		/// PrecioUnitario. Only measurement rows dated exactly objDateTimeInicio or objDateTimeFin
		/// take part; rows dated in between are not read. Example: a decomposition with ParDUniUni
		/// 2, measured 10 at the end date and 6 at the start date, gives 2*10 - 2*6 = 8.
		/// </summary>
		public static DataTable dtUnitPrevistos(string sObraIN,string sCapituloIN,string sTipo,DateTime objDateTimeInicio,DateTime objDateTimeFin)
		{
			// Filled by one CargarDataTable call in the non-Access branch and by two in the Access
			// branch.
			DataTable dtTablaEnc=new DataTable();
			string sSql;
			// The TPreCod filter uses the production budget code of the work. It is looked up from
			// the unescaped work code and then escaped like the other values.
			string sProd=EscaparComillasUnit(Zalvovex.FuncionesOrathor.Tablas.ObraPres.PresuProduccion(sObraIN));
			string sObra=EscaparComillasUnit(sObraIN);
			string sCapitulo=EscaparComillasUnit(sCapituloIN);
			// Keeps the caller's type as it was before escaping and before the MAT expansion
			// below, because CargarUnitariosExtra is given the raw inputs rather than the SQL
			// fragments.
			string sTipoAuxIN=sTipo;
			sTipo=EscaparComillasUnit(sTipo);
			// Splices a second comparison into the quoted literal, so the WHERE clause reads
			// (ParUnit.ParUniTip = 'MAT' OR ParUnit.ParUniTip = 'GGE'). This must come after the
			// escaping: escaping afterwards would double these quotes and turn the whole text into
			// one literal value.
			if(sTipo=="MAT") sTipo="MAT' OR ParUnit.ParUniTip = 'GGE";
			// Access has no FULL OUTER JOIN, so this branch builds one from two queries. A LEFT
			// JOIN returns every code found directly, and a RIGHT JOIN returns only the codes that
			// exist solely through auxiliaries.
			if(Zalvovex.BaseDatos.BBDD.IsAccess())
			{
				// Tabla1 sums the direct quantities (MedMeter * ParDUniUni) by unit code. Tabla2
				// sums the quantities that pass through an auxiliary (MedMeter * ParDAuxUni *
				// ParAuxUniU). IIF gives the end date a plus sign and any other date a minus sign;
				// the WHERE clause leaves the start date as the only other date. If both dates are
				// equal, every row counts as positive. A missing side counts as 0, and the other
				// fields come from Tabla1 first. Example: code X with 8 direct and 5 through an
				// auxiliary gives 13.
				sSql="SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, "+
					"IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, "+
					"(IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0,Tabla2.NumUnitario)) As NumUnitario, "+
					"IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario "+
					"FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( "+
					" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" IIF(MedProdu.MedFecha ="+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni "+
					"), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+ 
					" AS PrecioUnitario "+
					" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+ 
					" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "+ 
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod "+ 
					" "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+
					" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 LEFT JOIN "+
			
					" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( "+
					" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" IIF(MedProdu.MedFecha ="+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU "+
					"), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					" AS PrecioUnitario "+
					" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+
					" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "+
					" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "+
					" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "+
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+
					" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 "+
					" ON Tabla1.CodUnitario = Tabla2.CodUnitario";
				// Loads the codes found directly, with any auxiliary quantity for the same code
				// already added.
				Zalvovex.BaseDatos.BBDD.CargarDataTable(dtTablaEnc,sSql);

				// Uses the same two subqueries joined the other way. WHERE Tabla1.CodUnitario IS
				// NULL keeps only codes with no direct row, so none of them repeats a row from the
				// first load, and each NumUnitario is 0 plus the auxiliary sum.
				sSql="SELECT IIF(IsNull(Tabla1.CodUnitario), Tabla2.CodUnitario, Tabla1.CodUnitario) AS CodUnitario, "+
					"IIF(IsNull(Tabla1.DesUnitario), Tabla2.DesUnitario, Tabla1.DesUnitario) AS DesUnitario, "+
					"(IIF(IsNull(Tabla1.NumUnitario), 0, Tabla1.NumUnitario) + IIF(IsNull(Tabla2.NumUnitario), 0, Tabla2.NumUnitario)) As NumUnitario, "+
					"IIF(IsNull(Tabla1.PrecioUnitario), Tabla2.PrecioUnitario, Tabla1.PrecioUnitario) AS PrecioUnitario "+
					" FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( "+
					" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" IIF(MedProdu.MedFecha ="+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni "+
					"), (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+
					" AS PrecioUnitario "+
					" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+
					" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "+
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod "+
					" "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+
					" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 RIGHT JOIN "+

					" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( "+
					" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" IIF(MedProdu.MedFecha ="+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU "+
					"), (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					" AS PrecioUnitario "+
					" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+
					" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "+
					" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "+
					" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "+
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+
					" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 "+
					" ON Tabla1.CodUnitario = Tabla2.CodUnitario WHERE Tabla1.CodUnitario IS NULL";
			}
			else
			{
				
				// Performs the same calculation as a single query. NVL replaces IIF(IsNull), and
				// FULL OUTER JOIN returns codes from either side at once. DECODE maps the end date
				// to the positive product and the start date to the negative one. It checks the
				// end date first, so equal dates again count as positive.
				sSql="SELECT NVL(Tabla1.CodUnitario, Tabla2.CodUnitario) AS CodUnitario, "+
					"NVL(Tabla1.DesUnitario, Tabla2.DesUnitario) AS DesUnitario, "+
					"(NVL(Tabla1.NumUnitario, 0) + NVL(Tabla2.NumUnitario, 0)) As NumUnitario, "+
					"NVL(Tabla1.PrecioUnitario, Tabla2.PrecioUnitario) AS PrecioUnitario "+
					"FROM (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" DECODE(MedProdu.MedFecha, "+Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni "+
					"),"+Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeInicio)+", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc "+ 
					" AS PrecioUnitario "+
					" FROM ((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+ 
					" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) "+ 
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod "+ 
					" "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+

					" GROUP BY CodUnitario, DesUnitario, Tipo, PrecioUnitario) Tabla1 FULL OUTER JOIN "+
			
					" (SELECT CodUnitario, DesUnitario, SUM(Numero) AS NumUnitario, PrecioUnitario "+
					" FROM ( "+
					" SELECT MedProdu.MedDesCod AS Descomp, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, ParUnit.ParUniTip AS Tipo, "+
					" DECODE(MedProdu.MedFecha, "+Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeFin)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU "+
					"),"+Zalvovex.BaseDatos.SQL.TratarFecha2(objDateTimeInicio)+", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc "+
					" AS PrecioUnitario "+
					" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) "+
					" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) "+
					" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) "+
					" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) "+
					" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod "+
					" WHERE MedProdu.ObrCod = '"+sObra+"' AND ParDesOPar <> 1 "+
					"AND MedProdu.MedCapCod = '"+sCapitulo+"' AND MedProdu.TPreCod = '"+sProd+"' "+
					"AND (ParUnit.ParUniTip = '"+sTipo+"') AND (MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio)+
					" OR MedProdu.MedFecha = "+Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin)+")) "+
					" GROUP BY CodUnitario, DesUnitario, PrecioUnitario) Tabla2 "+
					" ON Tabla1.CodUnitario = Tabla2.CodUnitario";
			}
			// In the Access branch this runs the second (RIGHT JOIN) query into the same table as
			// the first. Otherwise it runs the single FULL OUTER JOIN query.
			Zalvovex.BaseDatos.BBDD.CargarDataTable(dtTablaEnc,sSql);


			// Passes the unescaped work, chapter and type, so MAT arrives as MAT rather than as
			// the spliced fragment, together with the same dates. dtTablaEnc goes by reference, so
			// the call may change or replace the table returned below.
			CargarUnitariosExtra(ref dtTablaEnc,sObraIN,sCapituloIN,sTipoAuxIN,objDateTimeInicio,objDateTimeFin);


			// The name is set last, so it applies to whatever table CargarUnitariosExtra leaves in
			// dtTablaEnc.
			dtTablaEnc.TableName="Costos";
			return dtTablaEnc;
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
		/// A'B becomes A''B. Null stays null, and concatenating null into the query string adds no
		/// text, so the comparison is made against an empty literal.
		/// </summary>
		private static string EscaparComillasUnit(string sValor)
		{
			return sValor==null ? null : sValor.Replace("'","''");
		}
	}
}
