/*
 * Builds a materials cost listing for one site over a date range by running eighteen SQL queries
 * and appending all of their rows to a single DataTable. The sources are invoice lines, global
 * invoices, expense and income entries, and inter-site transfers seen from both the destination
 * and the origin side. Each source is split three ways by unit code: no unit code, a unit that is
 * a 'MAT' unit of the site's production budget, or a unit code absent from that budget. Every
 * query keeps only cost type 'OB' rows dated in the range whose chapter and decomposition are not
 * found in the budget. After loading, the supplier description is recomputed for every row, and
 * transfer rows get their concept from an article lookup that tries a chain of company codes.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
namespace VelvoRia.SQLOrathor
{
	namespace ServiciosDeConsulta.AnalisisCostos
	{
		public partial class LineasCentrosCostos
		{
			/// <summary>
			/// Takes the site code, an inclusive date range (each query uses BETWEEN) and the
			/// connection used both for the queries and for every later lookup. Rows share the
			/// aliases Tipo, Proveedor, Descripcion, Fecha, Articulo, Concepto, Factura, NumArt,
			/// PrecioArt, Descuento and Importe. Income rows and origin-side transfer rows carry
			/// negative amounts, so summing Importe nets them against costs.
			/// </summary>
			public static DataTable dtLineasMaterialBasura(string sObraIN,
									DateTime objDateTimeInicio,
									DateTime objDateTimeFin,
									Zalvovex.BasesDatos.BBDD objBBDD)
			{
				//Variables
				DataTable dtTabla = new DataTable();
				// The production budget code is fetched before any SQL text is built, because
				// every CAPITULO, Descomp and ParUnit subquery and the transfer budget columns
				// compare against it.
				string sTPreCod = Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD);
				// Doubles each apostrophe so the value can sit inside a quoted SQL literal without
				// closing it early, for example A'1 becomes A''1. A null result stays null instead
				// of throwing on Replace.
				sTPreCod = sTPreCod == null ? null : sTPreCod.Replace("'", "''");
				// Only this escaped copy is spliced into SQL. The raw sObraIN is kept for the
				// later lookup calls, which take it as a value and not as text.
				string sObraSQL = sObraIN == null ? null : sObraIN.Replace("'", "''");
				// Queries come in triples per source: 1–3 invoice lines, 4–6 global invoices, 7–9
				// expenses, 10–12 income, 13, 14 and sConsultaPrincipal destination transfers, and
				// 15–17 origin transfers. In each triple the first query takes rows with no unit
				// code, the second joins ParUnit for 'MAT' units, and the third takes unit codes
				// not in ParUnit.
				string sConsulta1, sConsulta2, sConsulta3, sConsulta4, sConsulta5, sConsulta6, sConsulta7;
				string sConsulta8, sConsulta9, sConsulta10, sConsulta11, sConsulta12, sConsulta13, sConsulta14;
				string sConsulta15, sConsulta16, sConsulta17;
				// Despite its name, this holds the third destination-transfer query and is loaded
				// in the same place as the other third variants.
				string sConsultaPrincipal;
				// Receives the company code from Tablas.IntArt.Empresa, which is the last fallback
				// when describing a transfer article.
				string sConcepto;

				//Seleccionamos las facturas y los albaranes
				sConsulta1 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, " +
							" Repro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, " +
							" FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
							" FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" WHERE FCGLObr = '" + sObraSQL + "' " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							"  AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
							" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND FCGLCosto = 'OB' " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// The closing piece ties Descomp.CapCod to the row's own chapter. The rule shared
				// by all queries works like this: a row whose chapter is one of the budget's
				// chapters is dropped whatever its decomposition holds. Otherwise, the row is also
				// dropped when its decomposition is listed in Descomp under that chapter for this
				// site and budget. Importe here subtracts a percentage discount: 10 units at 5
				// with Dto 20 give 50 - (10*5*20/100) = 40.
				sConsulta1 = sConsulta1 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos las facturas y los albaranes
				sConsulta2 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, " +
							" RePro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro  as Factura, " +
							" FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
							" FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE FCGLObr = '" + sObraSQL + "' AND FCGLCosto = 'OB' " +
							" AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND " +
							" FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Same invoice-line selection, but it keeps only lines whose unit code joins a
				// ParUnit row of this site and budget with ParUniTip 'MAT'. The inner join drops
				// lines whose unit has no such row.
				sConsulta2 = sConsulta2 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos las facturas y los albaranes
				sConsulta3 = " SELECT Decode(FCGALBFAC,'F','Factura','A','Albarán') as Tipo, " +
							" RePro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, " +
							" FCGLUni as NumArt, FCGLPrec as PrecioArt, " +
							" FCGLDto as Descuento, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" WHERE FCGLObr = '" + sObraSQL + "' " +
							" AND FCGLCosto = 'OB' " +
							" AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND " +
							" FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and " +
							" ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// The third case keeps unit codes that are absent from ParUnit for this site and
				// budget, of any type. A line whose unit exists in the budget with a type other
				// than 'MAT' matches neither this query nor the previous one, so it does not
				// appear in the result.
				sConsulta3 = sConsulta3 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos las facturas generales
				sConsulta4 = " SELECT 'F.Global' as Tipo, " +
							" RePro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, " +
							" 1 as NumArt, FCGLBasI as PrecioArt, " +
							" 0 as Descuento, FCGLBasI as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" WHERE FCGLObr = '" + sObraSQL + "' " +
							" AND (FCGLCodUni = ' ' or FCGLCodUni is null) " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							"   AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
							" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND FCGLCosto = 'OB' " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Global invoice lines are the ones with no article code. They are reported as one
				// unit whose price and amount are both FCGLBasI, with no discount: a base of 250
				// shows as 1 × 250 = 250. FCGLUni and FCGLPrec must still be non-null even though
				// they are not selected.
				sConsulta4 = sConsulta4 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos las facturas generales
				sConsulta5 = " SELECT 'F.Global' as Tipo, " +
							" RePro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, " +
							" 1 as NumArt, FCGLBasI as PrecioArt, " +
							" 0 as Descuento, FCGLBasI as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE FCGLObr = '" + sObraSQL + "' " +
							" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " +
							" AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Global invoice lines whose unit code joins a 'MAT' ParUnit row of the site's
				// budget. The amount is again taken straight from FCGLBasI.
				sConsulta5 = sConsulta5 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos las facturas generales
				sConsulta6 = " SELECT 'F.Global' as Tipo, " +
							" RePro.PrRCod as Proveedor, " +
							" decode(trim(prrempr), '', trim(prrnom) || ' ' || trim(prrape1) || ' ' || trim(prrape2), prrempr) as Descripcion, " +
							" FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, " +
							" 1 as NumArt, FCGLBasI as PrecioArt, " +
							" 0 as Descuento, FCGLBasI as Importe " +
							" FROM CosFaol " +
							" INNER JOIN RePro ON (CosFaol.PrrCod = RePro.PrrCod) " +
							" WHERE FCGLObr = '" + sObraSQL + "' " +
							" AND FCGLCosto = 'OB' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
							" AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " +
							" AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = " +
							" CosFaol.FCGLObr and ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (FCGLCap IS NULL OR FCGLCap = ' ' OR " +
							" FCGLCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Global invoice lines with a unit code that has no ParUnit row at all for this
				// site and budget.
				sConsulta6 = sConsulta6 + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los gastos
				sConsulta7 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto,  ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
							" 0 as Descuento, GILImp as Importe " +
							" FROM CosGiol " +
							" WHERE GILObr = '" + sObraSQL + "' " +
							" AND (GILUCod = ' ' OR GILUCod IS NULL) AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Expense entries are CosGiol rows with GILTip 'G' and no unit code. They have no
				// supplier or invoice, so Proveedor is the literal 0 and Factura is blank. The
				// amount is GILImp as a single unit. Chapter and decomposition are checked through
				// the GIL columns, with Descomp correlated on Cosgiol.GILCap.
				sConsulta7 = sConsulta7 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los gastos
				sConsulta8 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto,  ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
							" 0 as Descuento, GILImp as Importe " +
							" FROM CosGiol " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Expense entries whose GilUCod joins a 'MAT' ParUnit row of the budget.
				sConsulta8 = sConsulta8 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los gastos
				sConsulta9 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, " +
							" 0 as Descuento, GILImp as Importe " +
							" FROM CosGiol " +
							" WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND GilUCod <> ' ' AND GilUCod IS NOT NULL AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
							" and ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Expense entries whose unit code is not among the ParUnit codes of the site's
				// budget.
				sConsulta9 = sConsulta9 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los ingresos
				sConsulta10 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +
							" 0 as Descuento, (GILImp * -1) as Importe " +
							" FROM CosGiol " +
							" WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND (GILUCod = ' ' OR GILUCod IS NULL) " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Income entries are CosGiol rows with GILTip 'I'. Their amount is negated so that
				// they reduce the cost total: GILImp 100 appears as PrecioArt -100 and Importe
				// -100.
				sConsulta10 = sConsulta10 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los ingresos
				sConsulta11 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +
							" 0 as Descuento, (GILImp * -1) as Importe " +
							" FROM CosGiol " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE GILObr = '" + sObraSQL + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Income entries whose unit joins a 'MAT' ParUnit row, negated the same way.
				sConsulta11 = sConsulta11 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los ingresos
				sConsulta12 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion, GILFech as Fecha, " +
							" ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, " +
							" 0 as Descuento, (GILImp * -1) as Importe " +
							" FROM CosGiol " +
							" WHERE GILObr = '" + sObraSQL + "' " +
							" AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL " +
							" AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
							" AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
							" and ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (GILCap IS NULL OR GILCap = ' ' OR " +
							" GILCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (GILDES IS NULL OR GILDES = ' ' OR GILDES NOT IN " +
							" (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Income entries whose unit code is absent from the budget's ParUnit rows, also
				// negated.
				sConsulta12 = sConsulta12 + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraDestino
				sConsulta13 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" WHERE LIIDObr = '" + sObraSQL + "' " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDTPre = '" + sTPreCod + "'" +
							" AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
							" AND (LIIDCap IS NULL OR LIIDCap = ' ' OR " +
							" LIIDCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR " +
							" LIIDDCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// These are transfers where this site is the destination, matched on LIIDObr. The
				// amount is units times cost price with no discount; 4 units at 2.5 give 10. These
				// queries also return LIOEFIm, LIIntEmp and Contador, which the description lookup below
				// reads for transfer rows.
				sConsulta13 = sConsulta13 + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraDestino
				sConsulta14 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIDTPre " +
							" AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL " +
							" AND (LIIDCap IS NULL OR LIIDCap = ' ' OR " +
							" LIIDCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR " +
							" LIIDDCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// The join requires the ParUnit budget to equal both the row's LIIDTPre and the
				// site's budget code. The concept comes from LIODesG, unlike the first destination
				// query, which uses LIIDDesC.
				sConsulta14 = sConsulta14 + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraDestino
				sConsultaPrincipal = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" WHERE LIIDObr = '" + sObraSQL + "' AND LIIDCost = 'OB' " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL AND " +
							" LIIDTPre = '" + sTPreCod + "' AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = " +
							" Intart1.LIIDObr and ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (LIIDCap IS NULL OR LIIDCap = ' ' OR " +
							" LIIDCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR " +
							" LIIDDCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// The third destination variant takes unit codes with no ParUnit row for the
				// destination site and budget. Like the first one, it filters LIIDTPre directly.
				sConsultaPrincipal = sConsultaPrincipal + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraOrigen
				sConsulta15 = " SELECT  'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCost = 'OB' " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOTPre = '" + sTPreCod + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
							" AND (LIIOCap IS NULL OR LIIOCap = ' ' OR " +
							" LIIOCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIODCod IS NULL OR LIIODCod = ' ' OR " +
							" LIIODCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// Origin-side transfers match this site through LIIOObr, LIIOCost and LIIOTPre,
				// and check the chapter and decomposition through the LIIO columns. Units and
				// amount are negated because material leaves the site: 4 units at 2.5 give NumArt
				// -4 and Importe -10, while PrecioArt stays positive.
				sConsulta15 = sConsulta15 + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraOrigen
				sConsulta16 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod " +
							" AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = Intart1.LIIOTPre " +
							" AND ParUnit.TPreCod = '" + sTPreCod + "') " +
							" WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCost = 'OB' AND " +
							" LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL " +
							" AND (LIIOCap IS NULL OR LIIOCap = ' ' OR " +
							" LIIOCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIODCod IS NULL OR LIIODCod = ' ' OR " +
							" LIIODCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// This is the origin variant for 'MAT' items. Like the WHERE clause, the join reads
				// the origin columns LIIOObr and LIOUCod.
				sConsulta16 = sConsulta16 + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				//Seleccionamos los InterObraOrigen
				sConsulta17 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, ' ' as Descripcion, LIIntFec as Fecha, " +
							" LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, " +
							" 0 as Descuento, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
							" FROM IntArt1 " +
							" WHERE LIIOObr = '" + sObraSQL + "' AND LIIOCost = 'OB' " +
							" AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL " +
							" AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
							" AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL AND LIIOTPre = '" + sTPreCod + "' " +
							" AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
							" and ParUnit.TPreCod = '" + sTPreCod + "') " +
							" AND (LIIOCap IS NULL OR LIIOCap = ' ' OR " +
							" LIIOCap NOT IN (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + sObraSQL + "' AND Capitulo.TPreCod = '" + sTPreCod + "')) " +
							" AND (LIIODCod IS NULL OR LIIODCod = ' ' OR " +
							" LIIODCod NOT IN (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + sObraSQL;
				// The third origin variant takes origin unit codes with no ParUnit row for the
				// origin site and budget, negated like the other origin queries.
				sConsulta17 = sConsulta17 + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sTPreCod + "'))";

				// Loads run in three passes. The first pass takes the no-unit query of each
				// source, in the order invoices, global invoices, expenses, income, destination
				// transfers, origin transfers.
				objBBDD.CargarDataTable(dtTabla, sConsulta1);
				objBBDD.CargarDataTable(dtTabla, sConsulta4);
				objBBDD.CargarDataTable(dtTabla, sConsulta7);
				objBBDD.CargarDataTable(dtTabla, sConsulta10);
				// Rows from the transfer queries carry the extra LIOEFIm, LIIntEmp and Contador columns; the
				// other sources do not select them.
				objBBDD.CargarDataTable(dtTabla, sConsulta13);
				objBBDD.CargarDataTable(dtTabla, sConsulta15);
				// The second pass starts here: the 'MAT' unit variants, in the same source order.
				objBBDD.CargarDataTable(dtTabla, sConsulta2);
				objBBDD.CargarDataTable(dtTabla, sConsulta5);
				objBBDD.CargarDataTable(dtTabla, sConsulta8);
				objBBDD.CargarDataTable(dtTabla, sConsulta11);
				objBBDD.CargarDataTable(dtTabla, sConsulta14);
				objBBDD.CargarDataTable(dtTabla, sConsulta16);
				// The third pass covers unit codes missing from the budget's ParUnit rows, again
				// in source order.
				objBBDD.CargarDataTable(dtTabla, sConsulta3);
				objBBDD.CargarDataTable(dtTabla, sConsulta6);
				objBBDD.CargarDataTable(dtTabla, sConsulta9);
				objBBDD.CargarDataTable(dtTabla, sConsulta12);
				objBBDD.CargarDataTable(dtTabla, sConsultaPrincipal);
				// This is the final load. The loop that follows overwrites Descripcion on every
				// row with Tablas.RePro.NombreCompleto, using Proveedor converted to Int64, so the
				// name built by decode in SQL is replaced. Expense, income and transfer rows pass
				// Proveedor 0.
				objBBDD.CargarDataTable(dtTabla, sConsulta17);

				//Ponemos el nombre del proveedor
				foreach (DataRow drFila in dtTabla.Rows)
					drFila["Descripcion"] = Tablas.RePro.NombreCompleto(Convert.ToInt64(drFila["Proveedor"]), objBBDD);

				//Recuperamos los de interobra
				foreach (DataRow drFila in dtTabla.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
				{
					//Seleccionamos la invormación
					if (Convert.ToString(drFila["Tipo"]).Equals("InterDestino"))
					{
						// dtTabla.Select returns an array of rows, so rewriting Concepto while
						// looping is fine. The article description is resolved against the first
						// company code available: the site's company from Tablas.Obra.Empresa,
						// then LIOEFIm, then LIIntEmp, then the company stored for the transfer.
						// The first test looks at sObraIN, not at the row, so when it passes,
						// every transfer row uses the site's company.
						if (!objBBDD.IsNulo(sObraIN, typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
						else if (!objBBDD.IsNulo(drFila["LIOEFIm"], typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Convert.ToString(drFila["LIOEFIm"]), objBBDD);
						else if (!objBBDD.IsNulo(drFila["LIIntEmp"], typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Convert.ToString(drFila["LIIntEmp"]), objBBDD);
						else
						{
							// Contador is the transfer's IntCod selected by the transfer queries.
							// It is converted to Int64 for the lookup.
							sConcepto = Tablas.IntArt.Empresa(Convert.ToInt64(drFila["Contador"]), objBBDD);
							// A company code that is blank after trimming gives the fixed text "No
							// existe descripción" instead of an article description.
							if (!sConcepto.Trim().Equals(""))
								drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									sConcepto, objBBDD);
							else
								drFila["Concepto"] = "No existe descripción";
						}
					}
					else
					{
						// Origin transfers run exactly the same fallback chain as destination
						// ones, so the Tipo branch does not change which company is chosen.
						if (!objBBDD.IsNulo(sObraIN, typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
						else if (!objBBDD.IsNulo(drFila["LIOEFIm"], typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Convert.ToString(drFila["LIOEFIm"]), objBBDD);
						else if (!objBBDD.IsNulo(drFila["LIIntEmp"], typeof(string)))
							drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									Convert.ToString(drFila["LIIntEmp"]), objBBDD);
						else
						{
							// This is the last fallback on the origin side: the company recorded
							// against the transfer's IntCod.
							sConcepto = Tablas.IntArt.Empresa(Convert.ToInt64(drFila["Contador"]), objBBDD);
							// As on the destination side, an all-blank company code leaves the
							// fixed "No existe descripción" text.
							if (!sConcepto.Trim().Equals(""))
								drFila["Concepto"] = Tablas.GArticul.DescripcionArticulo(Convert.ToString(drFila["Articulo"]),
									sConcepto, objBBDD);
							else
								drFila["Concepto"] = "No existe descripción";
						}
					}
				}

				// The table is named only after all eighteen loads and both description passes
				// have finished.
				dtTabla.TableName = "Materiales";
				// The caller gets a single table that mixes costs (positive) with income and
				// outgoing transfers (negative).
				return dtTabla;
			}
		}
	}
}
