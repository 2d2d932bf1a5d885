/*
 * Runs SQL queries that collect, for one obra, its production budget and a date range, the cost
 * lines that carry no unit code. Every query returns the same columns, CodUnitario through
 * Desviacion, with the unit columns fixed at blank or zero, so all sources fit one DataTable. The
 * budget code comes from ObraPres.PresuProduccion and, like the obra code, goes through
 * EscaparComillas before being spliced into each query text. sTipo picks the source: "MAO" reads
 * ParTra with Trabajad, "MAQ" reads PartesI1 with Inmovili, and "MAT" runs six queries over
 * CosFaol, CosGiol and IntArt1. Each query is loaded into objDataTableIN with
 * objBBDD.CargarDataTable, and any other sTipo loads nothing.
 */
using System;
using System.Data;
using Zalvovex;
using Zalvovex.BasesDatos;
using VelvoRia;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
	/// <summary>
	/// Indica los costes directos reales de éxtos sueltos clasificados por su tipo: 'MAO','MAQ','MAT'
	/// </summary>
	public partial class CostosUniArt
	{
		/// <summary>
		/// objDataTableIN is passed by ref but never reassigned; only the same instance is handed
		/// to CargarDataTable. sTipo is compared case-sensitively with ==, so "mao" matches no
		/// branch and the table is left untouched.
		/// </summary>
		public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			string sSQL;

			// The budget is looked up with the raw obra code, before sObraIN itself is escaped on
			// the next line, so swapping the two lines would pass the escaped text to
			// PresuProduccion.
			string sPresuProduccion = EscaparComillas(ObraPres.PresuProduccion(sObraIN, objBBDD));
			sObraIN = EscaparComillas(sObraIN);

			// All queries share one filter pattern: cost centre 'OB', date inside the inclusive
			// BETWEEN range, chapter not starting with '#', no unit code set, and chapter and
			// decomposition either blank or null or listed in CAPITULO and Descomp for this obra
			// and budget, the decomposition checked only against the Descomp rows of the row's own
			// chapter.
			if (sTipo == "MAO")
			{
				// PrecioArticulo is the hours-weighted average rate per TraOrden: 3 hours at 10
				// plus 1 hour at 14 give (30 + 14) / 4 = 11, and ImporteArticulo 4 × 11 = 44.
				// Importe is rounded after multiplying by the unrounded average, so 3 hours
				// costing 10 in all give price 3.33 but importe 10.00. The Desv columns repeat
				// these values, and HAVING drops workers whose hours sum to 0.
				sSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
					"Partra.TraOrden AS CodArticulo, " +
					"(TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, " +
					"SUM(Partra.PHoras) AS NumArticulos, " +
					"round(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras),2)  AS PrecioArticulo, " +
					"round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2) AS ImporteArticulo, " +
					"SUM(Partra.PHoras) AS DesvConsumo, " +
					"round((SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2)  AS DesvPrecios, " +
					"round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2)  AS Desviacion " +
					"FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
					" WHERE PObra = '" + sObraIN + "' AND PPres = '" + sPresuProduccion +
					"' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL " +
					" AND (PUniCod = ' ' OR PUniCod IS NULL) " +
					" AND TRIM(Partra.PCenCos) = 'OB'" +
					" AND PCap NOT LIKE '#%' " +
					" AND (PCap IS NULL OR PCap = ' ' OR PCap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (PDES IS NULL OR PDES = ' ' OR PDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" +
					sPresuProduccion + "')) " +
					" AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 " +
					"HAVING SUM(Partra.PHoras) <> 0 ";

				objBBDD.CargarDataTable(objDataTableIN, sSQL);
			}
			else if (sTipo == "MAQ")
			{
				// Same computation grouped per PartesI1.Inmcod and InmDes: 2 hours at 30 plus 6 at
				// 20 give PrecioArticulo (60 + 120) / 8 = 22.5 and ImporteArticulo 180. Filters
				// mirror ParTra's on the PI-prefixed columns.
				sSQL = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
					"PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
					"round(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras),2) AS PrecioArticulo, " +
					"round(SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS ImporteArticulo, " +
					"SUM(PartesI1.PIHoras) AS DesvConsumo, " +
					"round((SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS DesvPrecios, " +
					"round(SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS Desviacion " +
					"FROM PartesI1 " +
					" INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
					" WHERE PIObra = '" + sObraIN +
					"' AND PIPres = '" + sPresuProduccion + "' " +
					" AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL " +
					" AND (PIUniCod = ' ' OR PIUniCod IS NULL) " +
					" AND TRIM(PartesI1.PICenCos) = 'OB'" +
					" AND PICap NOT LIKE '#%' " +
					" AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)  + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND (PICap IS NULL OR PICap = ' ' OR PICap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPresuProduccion + "')) " +
					"GROUP BY PartesI1.Inmcod, Inmovili.InmDes " +
					"HAVING SUM(PartesI1.PIHoras) <> 0 ";

				objBBDD.CargarDataTable(objDataTableIN, sSQL);
			}
			else if (sTipo == "MAT")
			{
				//Se agrupa por CodigoArticulo, Descripcionarticulo y tipo Factura
				sSQL = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
					"round(SUM((FCGLUni * FCGLPrec) " +
					" - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS PrecioArticulo, " +
					"round(SUM((FCGLUni * FCGLPrec) " +
					" - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS ImporteArticulo, " +
					"SUM(FCGLUni) AS DesvConsumo, " +
					" round(SUM((FCGLUni * FCGLPrec) " +
					" - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS DesvPrecios, " +
					" round(SUM((FCGLUni * FCGLPrec) " +
					" - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS Desviacion " +
					" FROM CosFaol WHERE FCGLObr = '" + sObraIN + "'" +
					" AND FCGLCosto = 'OB' " +
					" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND FCGLCap NOT LIKE '#%' " +
					" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLPrec IS NOT NULL " +
					" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" +
					sPresuProduccion + "')) " +
					" AND FCGLUni IS NOT NULL " +
					" AND (FCGLCodUni = ' ' or FCGLCodUni is null) "+
					" GROUP BY FCGLCodArt, FCGLDesArt ";

				// Article-coded CosFaol lines are grouped by FCGLCodArt and FCGLDesArt, with
				// FCGLDto taken as a percentage: 10 units at 5 with FCGLDto 20 give importe 50 −
				// 10 = 40 and price 40 / 10 = 4. decode makes a zero unit sum divide by 1, so such
				// a group shows its importe as its price; with no HAVING, those groups are still
				// loaded.
				objBBDD.CargarDataTable(objDataTableIN, sSQL);
			
				//Factura Global.
				sSQL = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, 1 AS NumArticulos,  " +
					"FCGLBasI AS PrecioArticulo, FCGLBasI AS ImporteArticulo, 1 AS DesvConsumo, FCGLBasI AS DesvPrecios " +
					", FCGLBasI AS Desviacion " +
					" FROM CosFaol WHERE FCGLObr = '" + sObraIN + "'" +
					" AND FCGLCosto = 'OB' " +
					" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND FCGLCap NOT LIKE '#%' " +
					" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
					" AND FCGLBasI != 0 " +			//Comprobación de Factura Global <> de  cero (no debería entrar en ningún caso).
					" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" +
					sPresuProduccion + "')) " +
					" AND (FCGLCodUni = ' ' or FCGLCodUni is null) "+
					" AND FCGLBASI != 0";

				// F.Global takes the CosFaol lines whose FCGLCodArt is blank or null, the ones the
				// previous query leaves out, ungrouped: each becomes its own row of quantity 1
				// with FCGLBasI as price, importe and deviation.
				objBBDD.CargarDataTable(objDataTableIN, sSQL);

				// Each CosGiol line with GILTip 'G' becomes its own ungrouped row of quantity 1,
				// using GILImp as price, importe, DesvPrecios and Desviacion.
				sSQL = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, " +
					"'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, 1 AS NumArticulos, " +
					"GILImp AS PrecioArticulo, GILImp AS ImporteArticulo, " +
					"1 AS DesvConsumo, GILImp AS DesvPrecios , GILImp AS Desviacion " +
					" FROM CosGiol WHERE GILObr = '" + sObraIN +
					"' AND GILCosto = 'OB'AND GILTip = 'G'" +
					" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND GILImp IS NOT NULL" +
					" AND (GILUCod = ' ' OR GILUCod IS NULL)" +
					" AND GILCap NOT LIKE '#%'" +
					" AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";

				objBBDD.CargarDataTable(objDataTableIN, sSQL);

				// Ingreso rows take GILTip 'I' lines and negate them: a GILImp of 250 loads as
				// −250 in price, importe and both money deviations, and DesvConsumo is −1 while
				// NumArticulos stays 1. Summing ImporteArticulo over the table therefore nets them
				// against Gasto rows.
				sSQL = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, 1 AS NumArticulos, (GILImp * (-1)) AS PrecioArticulo, (GILImp * -1) AS ImporteArticulo, " +
					"-1 AS DesvConsumo, (GILImp * -1) AS DesvPrecios , (GILImp * -1) AS Desviacion " +
					" FROM CosGiol WHERE GILObr = '" + sObraIN +
					"' AND GILCosto = 'OB' AND GILTip = 'I'" +
					" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND GILImp IS NOT NULL" +
					" AND (GILUCod = ' ' OR GILUCod IS NULL)" +
					" AND GILCap NOT LIKE '#%'" +
					" AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in " +
					"(Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in " +
					"(Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPresuProduccion + "'))";
					

				objBBDD.CargarDataTable(objDataTableIN, sSQL);
			//Recoge no sólo los materiales sino los artículos de interfase
			//anteriores a la gestión de albaranes
				sSQL = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos,  " +
					"round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo,  " +
					"round(SUM(LIArtUni * LIArtPC),2) AS ImporteArticulo,  " +
					"SUM(LIArtUni) AS DesvConsumo,  " +
					"round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios,  " +
					"round(SUM(LIArtUni * LIArtPC),2) AS Desviacion  " +
					"FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' AND LIIDTPre = '" + sPresuProduccion + "' " +
					"AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap NOT LIKE '#%' " +
					" AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
					" AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" + sPresuProduccion + "')) " +
					" AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap " +
					"AND Descomp.TPreCod = '" + sPresuProduccion + "')) GROUP BY LiArtCod, LIIDDesC";

				// InterDes groups IntArt1 by LiArtCod and LIIDDesC, filtering on the LIID-prefixed
				// columns: 4 units at 2.5 plus 6 at 3 give ImporteArticulo 28 and PrecioArticulo
				// 28 / 10 = 2.8, with decode again turning a zero divisor into 1.
				objBBDD.CargarDataTable(objDataTableIN, sSQL);

				// InterO reads IntArt1 through the LIIO-prefixed columns and negates the money:
				// the same units would give ImporteArticulo −28, PrecioArticulo −2.8 and
				// DesvConsumo −10, while NumArticulos stays 10. A line matching both column sets
				// for this obra enters once positive and once negative.
				sSQL = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
					" 0 AS ImporteUnitario, LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos,  " +
					"round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo,  " +
					"round(SUM(LIArtUni * LIArtPC * -1),2) AS ImporteArticulo,  " +
					"round((SUM(LIArtUni) * -1),2) AS DesvConsumo,  " +
					"round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios,  " +
					"round(SUM(LIArtUni * LIArtPC * -1),2) AS Desviacion  " +
					"FROM IntArt1 WHERE LIIOObr = '" + sObraIN + "' AND  LIIOCost = 'OB' AND LIIOTPre = '" + sPresuProduccion + "' " +
					"AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
					" AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap NOT LIKE '#%' " +
					" AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
					" AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraIN + "' AND Capitulo.TPreCod = '" +
					sPresuProduccion + "')) " +
					" AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap " +
					"AND Descomp.TPreCod = '" + sPresuProduccion + "')) GROUP BY LiArtCod, LIIODesC ";

				objBBDD.CargarDataTable(objDataTableIN, sSQL);
			}
		}
	}
}
