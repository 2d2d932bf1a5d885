/*
 * Builds, for one work and chapter, a table of how much of one unit resource was used between two
 * measurement dates and what it cost. Each public overload looks up the work's production budget
 * code and escapes every text argument. It then runs two grouped queries, one reaching the unit
 * directly from a decomposition and one through an auxiliary item, and loads both into one
 * DataTable named "Unitarios". When the requested type is "MAT", a third query adds decompositions
 * flagged ParDesOPar = 1, priced by their own ParDesPc2. The second overload also narrows every
 * query to one decomposition code.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
	public partial class CostosUniArt
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// A'B becomes A''B. Null passes through as null, and C# string concatenation then inserts
		/// it into the SQL as an empty string.
		/// </summary>
		private static string EscaparTexto(string sValor)
		{
			return sValor == null ? null : sValor.Replace("'", "''");
		}

		/// <summary>
		/// Returns rows with CodUnitario, Capitulo, Descompuesto, Numero, Precio and Importe for
		/// unit sUnitario of type sTipo in chapter sCapituloIN of work sObraIN. Only measurements
		/// dated exactly objDesdePrevisto or objHastaPrevisto take part, and Numero is the net
		/// change between those two snapshots.
		/// </summary>
		public static DataTable dtDescomposicionUnitarios(string sUnitario, string sTipo, string sObraIN, string sCapituloIN, DateTime objDesdePrevisto, DateTime objHastaPrevisto, BBDD objBBDD)
		{
			#region Codigo

			DataTable dtLogico = new DataTable();

			// The budget code is looked up with the unescaped work code and escaped only
			// afterwards, so the lookup sees the value exactly as the caller passed it.
			string sTProducion = ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTProducion = EscaparTexto(sTProducion);
			sObraIN = EscaparTexto(sObraIN);
			sUnitario = EscaparTexto(sUnitario);
			sCapituloIN = EscaparTexto(sCapituloIN);
			sTipo = EscaparTexto(sTipo);
			// Keeps the escaped type before sTipo is rewritten below, because the "MAT" test near
			// the end must still see the original value.
			string sTipoIn = sTipo;
			string sWhereUniExcei = "";

			// For "MAT" the type literal is widened so the filter reads (ParUnit.ParUniTip = 'MAT'
			// OR ParUnit.ParUniTip = 'GGE'). The parentheses around it in the query keep that OR
			// from loosening the other AND conditions. Each of the three known types also adds its
			// own zero-subtotal condition; any other type adds none.
			if(sTipo=="MAT")
			{
				sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
				sWhereUniExcei = " and (DsSubtMT = 0 AND CsSubtMT = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			// This test and the next compare the possibly rewritten sTipo. They still work because
			// the widened "MAT" text can never equal "MAQ" or "MAO".
			if(sTipo =="MAQ")
			{
				sWhereUniExcei = " and (DsSubtMQ = 0 AND CsSubtMQ = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			if(sTipo =="MAO")
			{
				sWhereUniExcei = " and (DsSubtMO = 0 AND CsSubtMO = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			
			// Direct path: decomposition lines in ParDesc3 name the unit. DECODE signs each row by
			// date: the Hasta row counts MedMeter times ParDUniUni, and the Desde row counts the
			// same product negated, so SUM gives the increase. For example, 120 at Hasta and 100
			// at Desde with ParDUniUni 0.5 give 60 − 50 = 10, and Importe is 10 times Precio. If
			// both dates are equal, DECODE matches the Hasta branch first and the row counts as
			// positive. Rows with ParDesOPar = 1 are left out here.
			string strSelectDesUnit = 
				" SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
				" FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
				" DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2( objHastaPrevisto ) + 
				", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," + objBBDD.SQL.TratarFecha2( objDesdePrevisto ) +  
				", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
				" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
				" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
				" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
				" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
				" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " + 
				" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTProducion + "' AND ParDesOPar <> 1 " + sWhereUniExcei +
				" AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + ") " +
				" AND (ParUnit.ParUniTip = '" + sTipo + "')  AND ParDesc3.ParUniCod = '" + sUnitario + 
				"' AND MedProdu.MedCapCod ='" + sCapituloIN + "') " +
				" GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";


			// Indirect path: the decomposition uses an auxiliary item from ParDesc2, and that
			// item's breakdown in ParAuxi3 names the unit. The quantity is therefore MedMeter
			// times ParDAuxUni times ParAuxUniU, signed and summed as in the direct query.
			// Chapters whose code starts with '#' are skipped here, a filter the direct query does
			// not apply.
			string strSelectDesUnitario = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
						" FROM (" +
						" SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, " +
						" DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2( objHastaPrevisto ) +  
						", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," + objBBDD.SQL.TratarFecha2( objDesdePrevisto ) +  
						", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
						" FROM ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
						" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
						" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
						" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
						" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
						" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
						" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
						" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " + 						
						" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTProducion + "' AND ParDesOPar <> 1 " + sWhereUniExcei +
						" AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + 
						") " +
						" AND MedProdu.MedCapCod NOT LIKE '#%' " +
						" AND (ParUnit.ParUniTip = '" + sTipo + "') AND ParUnit.ParUniCod = '" + sUnitario + 
						"' AND MedProdu.MedCapCod ='" + sCapituloIN + "') " +
						" GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
		

			// Both queries return the same columns in the same order and are loaded into the same
			// dtLogico in turn, direct path first.
			objBBDD.CargarDataTable( dtLogico, strSelectDesUnit );
			objBBDD.CargarDataTable( dtLogico, strSelectDesUnitario );
			

			// Uses the saved type, because sTipo itself no longer equals "MAT" at this point.
			if(sTipoIn == "MAT")
			{
				// Decompositions flagged ParDesOPar = 1, which both queries above exclude, are
				// counted here as the unit itself when their code equals sUnitario, priced by
				// ParDesco.ParDesPc2. Unlike the queries above, rows from both dates come back as
				// they are, with no DECODE signing and no grouping.
				string strSelectUnita = " SELECT  ParDesco.pardescod as CodUnitario, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, MedProdu.MedMeter as Numero, ParDesco.ParDesPc2 as Precio, " +
					" (MedProdu.MedMeter*ParDesco.ParDesPc2) as Importe " +
					" FROM ((MedProdu  INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
					" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
					" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +  					
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND ParDesOPar = 1 AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) AND MedProdu.TPreCod = '" + sTProducion + 
					"' AND ParDesco.pardescod = '" + sUnitario +
					"' AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + ") "  + 
					" AND MedProdu.MedCapCod = '" + sCapituloIN + "'";
					
							
				objBBDD.CargarDataTable( dtLogico, strSelectUnita );
			}
			

			// The name "Unitarios" is set whatever the queries returned, so an empty result still
			// comes back as a named table.
			dtLogico.TableName = "Unitarios";
			return dtLogico;
			#endregion
		}
		/// <summary>
		/// Same steps as the overload above, but every query also requires MedProdu.MedDesCod =
		/// sDescompIN, which limits the result to one decomposition within the chapter. The two
		/// overloads repeat each query, so a change to one query usually belongs in both.
		/// </summary>
		public static DataTable dtDescomposicionUnitarios(string sUnitario, string sTipo, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDesdePrevisto, DateTime objHastaPrevisto, BBDD objBBDD)
		{
			#region Codigo

			DataTable dtLogico = new DataTable();

			// As above, the lookup gets the raw work code before escaping. sDescompIN is escaped
			// too, since it is quoted into all three queries.
			string sTProducion = ObraPres.PresuProduccion(sObraIN, objBBDD);
			sTProducion = EscaparTexto(sTProducion);
			sObraIN = EscaparTexto(sObraIN);
			sUnitario = EscaparTexto(sUnitario);
			sCapituloIN = EscaparTexto(sCapituloIN);
			sDescompIN = EscaparTexto(sDescompIN);
			sTipo = EscaparTexto(sTipo);
			string sTipoIn = sTipo;
			string sWhereUniExcei = "";

			// Same type handling as the first overload: "MAT" widens to include 'GGE', and each
			// known type adds its zero-subtotal condition.
			if(sTipo=="MAT")
			{
				sTipo = "MAT' OR ParUnit.ParUniTip = 'GGE";
				sWhereUniExcei = " and (DsSubtMT = 0 AND CsSubtMT = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			if(sTipo =="MAQ")
			{
				sWhereUniExcei = " and (DsSubtMQ = 0 AND CsSubtMQ = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			if(sTipo =="MAO")
			{
				sWhereUniExcei = " and (DsSubtMO = 0 AND CsSubtMO = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) ";
			}
			
			// Direct path with the extra decomposition filter; Numero is still the Hasta quantity
			// minus the Desde quantity for each group.
			string strSelectDesUnit = 
				" SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
				" FROM (SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParUnit.ParUniDes AS DesUnitario, " +
				" DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2( objHastaPrevisto ) + 
				", (MedProdu.MedMeter * ParDesc3.ParDUniUni )," + objBBDD.SQL.TratarFecha2( objDesdePrevisto ) +  
				", (MedProdu.MedMeter * ParDesc3.ParDUniUni * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
				" FROM ((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
				" INNER JOIN ParDesc3 ON MedProdu.ObrCod = ParDesc3.ObrCod AND MedProdu.TPreCod = ParDesc3.TPreCod AND MedProdu.MedDesCod = ParDesc3.ParDesCod) " +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParDesc3.ParUniCod = ParUnit.ParUniCod) " +
				" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
				" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
				" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " + 
				" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTProducion + "' AND ParDesOPar <> 1 " + sWhereUniExcei +
				" AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + ") " +
				" AND (ParUnit.ParUniTip = '" + sTipo + "')  AND ParDesc3.ParUniCod = '" + sUnitario + 
				"' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') " +
				" GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";


			// Auxiliary path with the extra decomposition filter and the same exclusion of
			// chapters starting with '#'.
			string strSelectDesUnitario = "SELECT CodUnitario, Capitulo, Descompuesto, SUM(Numero) AS Numero, Precio, (SUM(Numero) * Precio) AS Importe " +
				" FROM (" +
				" SELECT MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, ParUnit.ParUniCod AS CodUnitario, ParAuxil.ParAuxDes AS DesUnitario, " +
				" DECODE(MedProdu.MedFecha, " + objBBDD.SQL.TratarFecha2( objHastaPrevisto ) +  
				", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU )," + objBBDD.SQL.TratarFecha2( objDesdePrevisto ) +  
				", (MedProdu.MedMeter * ParDesc2.ParDAuxUni * ParAuxi3.ParAuxUniU * -1)) AS Numero, ParUnit.ParUniPc  AS Precio " +
				" FROM ((((((MedProdu INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
				" INNER JOIN ParDesc2 ON MedProdu.ObrCod = ParDesc2.ObrCod AND MedProdu.TPreCod = ParDesc2.TPreCod AND MedProdu.MedDesCod = ParDesc2.ParDesCod) " +
				" INNER JOIN ParAuxil ON MedProdu.ObrCod = ParAuxil.ObrCod AND MedProdu.TPreCod = ParAuxil.TPreCod AND ParDesc2.ParDAuxCod = ParAuxil.ParAuxCod) " +
				" INNER JOIN ParAuxi3 ON MedProdu.ObrCod = ParAuxi3.ObrCod AND MedProdu.TPreCod = ParAuxi3.TPreCod AND ParDesc2.ParDAuxCod = ParAuxi3.ParAuxCod) " +
				" INNER JOIN ParUnit ON MedProdu.ObrCod = ParUnit.ObrCod AND MedProdu.TPreCod = ParUnit.TPreCod AND ParAuxi3.ParUniCod = ParUnit.ParUniCod) " +
				" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
				" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
				" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " + 
				" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND MedProdu.TPreCod = '" + sTProducion + "' AND ParDesOPar <> 1 " + sWhereUniExcei +
				" AND  (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + 
				") " +
				" AND MedProdu.MedCapCod NOT LIKE '#%' " +
				" AND (ParUnit.ParUniTip = '" + sTipo + "') AND ParUnit.ParUniCod = '" + sUnitario + 
				"' AND MedProdu.MedCapCod ='" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "') " +
				" GROUP BY CodUnitario, Capitulo, Descompuesto, Precio ";
		

			objBBDD.CargarDataTable( dtLogico, strSelectDesUnit );
			objBBDD.CargarDataTable( dtLogico, strSelectDesUnitario );
			

			// Compared against the saved type, because sTipo was rewritten for "MAT".
			if(sTipoIn == "MAT")
			{
				// The ParDesOPar = 1 rows, again unsigned and ungrouped, restricted to sDescompIN
				// as well as the chapter.
				string strSelectUnita = " SELECT  ParDesco.pardescod as CodUnitario, MedProdu.MedCapCod AS Capitulo, MedProdu.MedDesCod AS Descompuesto, MedProdu.MedMeter as Numero, ParDesco.ParDesPc2 as Precio, " +
					" (MedProdu.MedMeter*ParDesco.ParDesPc2) as Importe " +
					" FROM ((MedProdu  INNER JOIN ParDesco ON MedProdu.ObrCod = ParDesco.ObrCod AND MedProdu.TPreCod = ParDesco.TPreCod AND MedProdu.MedDesCod = ParDesco.ParDesCod) " +
					" INNER JOIN Descomp ON MedProdu.ObrCod = Descomp.ObrCod AND MedProdu.TPreCod = Descomp.TPreCod AND MedProdu.MedCapCod = descomp.CapCod AND " +
					" MedProdu.MedDesCon = descomp.ParDesCon AND MedProdu.MedDesCod = descomp.ParDesCod) " +
					" INNER JOIN Capitulo ON MedProdu.ObrCod = Capitulo.ObrCod AND MedProdu.TPreCod = Capitulo.TPreCod AND MedProdu.MedCapCod = Capitulo.CapCod  " +  					
					" WHERE MedProdu.ObrCod = '" + sObraIN + "' AND ParDesOPar = 1 AND (DsSubtPA = 0 AND CsSubtPA = 0 AND DsSubtTot = 0 AND CsSubtTot = 0) AND MedProdu.TPreCod = '" + sTProducion + 
					"' AND ParDesco.pardescod = '" + sUnitario +
					"' AND (MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objDesdePrevisto ) + " OR MedProdu.MedFecha = " + objBBDD.SQL.TratarFecha( objHastaPrevisto ) + ") "  + 
					" AND MedProdu.MedCapCod = '" + sCapituloIN + "' AND MedProdu.MedDesCod ='" + sDescompIN + "'";
					
							
				objBBDD.CargarDataTable( dtLogico, strSelectUnita );
			}
			

			// Named the same as in the first overload, so callers get one table name from either
			// overload.
			dtLogico.TableName = "Unitarios";
			return dtLogico;
			#endregion
		}
	}
}
