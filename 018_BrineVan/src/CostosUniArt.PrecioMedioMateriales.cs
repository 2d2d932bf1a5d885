/*
 * Computes an average material cost for one unit code (sUnitario) on one sObraIN over a date
 * range, by running six aggregate SQL queries and folding their results into a single row. The
 * three overloads of dtUnidadesPrecioMedioMAT have the same shape and differ only in how narrowly
 * they filter. The first filters by sObraIN alone, the second adds a chapter, and the third adds
 * the FCGLDes/GILDes/LIIDDCod/LIIODCod code. Each query yields a unit count column, NumArticulos,
 * and a price column, PrecioArticulo. All six results are loaded into one DataTable, whose rows
 * are then summed. Every string argument passes through SinComillas before being concatenated into
 * the SQL text.
 */
using System;
using System.Data ;
using System.Windows.Forms ;

using Zalvovex.BaseDatos;

namespace BrineVan
{
	public partial class CostosUniArt{
		
		/// <summary>
		/// Doubles each single quote so that a value placed between quotes in the concatenated SQL
		/// stays one literal; for example, O'Neil becomes O''Neil. A null input returns null, which
		/// concatenates as an empty string.
		/// </summary>
		private static string SinComillas(string sValor){
			return sValor == null ? null : sValor.Replace("'", "''");
		}
		
		#region dtUnidadesPrecioMedioMAT
		/// <summary>
		/// Calcula la media para todos
		/// </summary>
		public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin){
			// Overload with no chapter filter. Nothing here adds columns, so the NumArticulos and
			// PrecioArticulo columns that the summing loop and the final row use must come from
			// the loads further down.
			DataTable dtUnidadesCostosMedios=new DataTable();
			
			string str1="";
			// Query 1 covers CosFaol lines that have an article code. NumArticulos totals FCGLUni.
			// PrecioArticulo is a unit-weighted net price: each line's FCGLUni*FCGLPrec, less its
			// FCGLDto percent, summed and divided by the total units. Example: 10 units at 5 with
			// 10 discount give 45, and 20 units at 2 with 0 discount give 40, so (45+40)/30 =
			// 2.8333.
			str1 += " SELECT SUM(FCGLUni) as NumArticulos, ";
			str1 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)");
			str1 += " as PrecioArticulo " ;
			// SQL BETWEEN includes both the start and the end value.
			str1 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			// This article-code test and the one in query 2 split CosFaol into disjoint sets:
			// lines with a code are counted here, and lines with a blank or null code are counted
			// there.
			str1 += "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'";
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str1 +=" AND FCGLCosto = 'OB' " ;
			
			
			// Lines whose FCGLCap starts with # are left out; every query of this overload adds
			// the same exclusion.
			str1+=" AND FCGLCap NOT LIKE '#%' ";
			// With no GROUP BY the query yields at most one row, and this clause keeps it only
			// when the summed units, the divisor of the price, are nonzero; otherwise the query
			// contributes no row.
			str1 += " HAVING SUM(FCGLUni) <> 0";
			
			
			string str2="";
			// Query 2 covers CosFaol lines without an article code: it counts them and averages
			// FCGLBasI. It has no HAVING, so it always returns one row; when nothing matches, the
			// count is 0 and the average is null, which the loop skips.
			str2 += " SELECT COUNT(*) AS NumArticulos, ";
			str2 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)");
			str2 +=" as PrecioArticulo " ;
			str2 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str2 += "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str2 +=" AND FCGLCosto = 'OB' " ;
			str2+=" AND FCGLCap NOT LIKE '#%' ";

			string str3="";
			// Query 3 covers CosGiol rows of type G: it counts them and averages GILImp, which
			// enters the total as a positive amount.
			str3 += " SELECT COUNT(*) AS NumArticulos, ";
			str3 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)");
			str3 +=" as PrecioArticulo " ;
			str3 +=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str3 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS Y QUE SEAN SIEMPRE DE PRIMAS (G), PERO NO DE DESCUENTOS
			str3+=" AND GILTip = 'G' AND GILCosto = 'OB' " ;
			str3+=" AND GILCap NOT LIKE '#%' ";
			
			
			string str4="";
			str4 += " SELECT COUNT(*) AS NumArticulos, ";
			str4 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1");
			str4 +=" as PrecioArticulo " ;
			str4 +=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str4 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str4+=" AND GILTip = 'I' AND GILCosto = 'OB' " ;
			str4+=" AND GILCap NOT LIKE '#%' ";
			
			string str5="";
			// Query 5 reads IntArt1 rows matched through the LIIDObr, LIIDCost, LIIDCap and
			// LIDUCod columns and gives a unit-weighted average of LIArtPC. Example: 4 units at 3
			// and 6 units at 8 give (12+48)/10 = 6.
			str5 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str5 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)");
			str5 +=" as PrecioArticulo " ;
			str5 +=" FROM IntArt1 WHERE LIIDObr = '" + SinComillas(sObraIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str5 += " AND LIDUCod = '" + SinComillas(sUnitario) +"'";
			str5+=" AND LIIDCost = 'OB'";
			str5+=" AND LIIDCap NOT LIKE '#%' ";
			str5 +=" HAVING SUM(LIArtUni) <> 0";

			string str6="";
			// Query 6 computes the same average through the LIIOObr, LIIOCost, LIIOCap and LIOUCod
			// columns, negated. NumArticulos still adds its units as a positive number.
			str6 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str6 += Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * (-1)");
			str6 +=" as PrecioArticulo " ;
			
			str6 +=" FROM IntArt1 WHERE LIIOObr = '" + SinComillas(sObraIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str6 += " AND LIOUCod = '" + SinComillas(sUnitario) +"'";
			str6+=" AND LIIOCost = 'OB'";
			str6+=" AND LIIOCap NOT LIKE '#%' ";
			str6 +=" HAVING SUM(LIArtUni) <> 0";

			// All six loads share one table, so their result rows build up in it in this order;
			// the loop after them only sums, so the order does not change the result.
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str1);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str2);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str3);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str4);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str5);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str6);
			
			// NumArticulos becomes the sum of the counts and units of all rows. PrecioArticulo
			// becomes the plain sum of each query's price, not an average of those prices.
			// Example: a query 1 price of 2.8333, a query 3 average of 10 and a query 4 average of
			// 4 (stored as -4) give 8.8333.
			decimal dNumTotal=new decimal(0);
			decimal dPrecioMedio=new decimal(0);
			object objtNumArticulos;
			object objtPrecioArticulo;
			foreach (DataRow objDataRow in dtUnidadesCostosMedios.Rows){
				objtNumArticulos = objDataRow["NumArticulos"];
				objtPrecioArticulo = objDataRow["PrecioArticulo"];
				
				// Null aggregates, such as AVG over no rows, arrive as DBNull and are skipped,
				// since Convert.ToDecimal cannot convert DBNull.
				if(!objtNumArticulos.Equals(DBNull.Value) && objtNumArticulos!=null) dNumTotal+=Convert.ToDecimal(objtNumArticulos);
				if(!objtPrecioArticulo.Equals(DBNull.Value) && objtPrecioArticulo!=null) dPrecioMedio+=Convert.ToDecimal(objtPrecioArticulo);
			}
			// Clear removes the loaded rows but keeps the columns, so the summary row below can
			// still be filled through NumArticulos and PrecioArticulo.
			dtUnidadesCostosMedios.Clear();
			
			DataRow rows;
			rows = dtUnidadesCostosMedios.NewRow();
			rows["NumArticulos"] = dNumTotal;
			rows["PrecioArticulo"] = dPrecioMedio;
			dtUnidadesCostosMedios.Rows.Add(rows);
			// The returned table holds exactly one row, named Materiales, even when no query
			// matched anything; in that case both values are 0.
			dtUnidadesCostosMedios.TableName="Materiales";
			return dtUnidadesCostosMedios;
		}
		#endregion dtUnidadesPrecioMedioMAT
		

		#region dtUnidadesPrecioMedioMAT CON CAPITULO
		/// <summary>
		/// Calcula la media del precio de un material de un capítulo,
		/// con una fecha de inicio y una fecha de final
		/// </summary>
		public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin){
			// Same steps as the overload without a chapter, with every query also restricted to
			// sCapituloIN through its FCGLCap, GILCap, LIIDCap or LIIOCap column. Unlike that
			// overload, no query here excludes chapters that begin with #.
			DataTable dtUnidadesCostosMedios=new DataTable();
			
			string str1="";
			str1 += " SELECT SUM(FCGLUni) as NumArticulos, ";
			str1 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)");
			str1 += " as PrecioArticulo " ;
			// The chapter condition sits before the date range in the WHERE clause and is joined
			// by AND like the other filters.
			str1 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGLCap = '" + SinComillas(sCapituloIN) + "'";
			str1 += " AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str1 += "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'";
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str1 +=" AND FCGLCosto = 'OB' " ;
			
			
			// As in the first overload, this row is dropped when the summed FCGLUni is zero;
			// queries 2 to 4 have no such clause and always return one row.
			str1 += " HAVING SUM(FCGLUni) <> 0";
			
			
			string str2="";
			str2 += " SELECT COUNT(*) AS NumArticulos, ";
			str2 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)");
			str2 +=" as PrecioArticulo " ;
			str2 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGLCap = '" + SinComillas(sCapituloIN) + "'";
			str2 += " AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str2 += "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'";
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str2 +=" AND FCGLCosto = 'OB' " ;
			
			string str3="";
			str3 += " SELECT COUNT(*) AS NumArticulos, ";
			str3 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)");
			str3 +=" as PrecioArticulo " ;
			// Queries 3 and 4 here filter CosGiol by GILCap and still split type G, which is
			// added, from type I, which is negated.
			str3 +=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILCap = '" + SinComillas(sCapituloIN) + "'" ;
			str3 += " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str3 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS Y QUE SEAN SIEMPRE DE PRIMAS (G), PERO NO DE DESCUENTOS
			str3+=" AND GILTip = 'G' AND GILCosto = 'OB' " ;
			
			
			string str4="";
			str4 += " SELECT COUNT(*) AS NumArticulos, ";
			str4 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1");
			str4 +=" as PrecioArticulo " ;
			str4 +=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILCap = '" + SinComillas(sCapituloIN) + "'" ;
			str4 += " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			
			str4 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str4+=" AND GILTip = 'I' AND GILCosto = 'OB' " ;
			
			string str5="";
			str5 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str5 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)");
			str5 +=" as PrecioArticulo " ;
			// Queries 5 and 6 apply the chapter through different columns, LIIDCap and LIIOCap,
			// each alongside its own cost and unit-code columns.
			str5 +=" FROM IntArt1 WHERE LIIDObr = '" + SinComillas(sObraIN) + "' AND LIIDCap = '" + SinComillas(sCapituloIN) + "'" ;
			str5 +=" AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str5 += " AND LIDUCod = '" + SinComillas(sUnitario) +"'";
			str5+=" AND LIIDCost = 'OB'";
			str5 +=" HAVING SUM(LIArtUni) <> 0";

			string str6="";
			str6 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str6 += Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * (-1)");
			str6 +=" as PrecioArticulo " ;
			
			str6 +=" FROM IntArt1 WHERE LIIOObr = '" + SinComillas(sObraIN) + "' AND LIIOCap = '" + SinComillas(sCapituloIN) + "'";
			str6 += " AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str6 += " AND LIOUCod = '" + SinComillas(sUnitario) +"'";
			str6+=" AND LIIOCost = 'OB'";
			str6 +=" HAVING SUM(LIArtUni) <> 0";

			// Same build-up-then-sum sequence as the first overload; the summary row replaces the
			// loaded rows.
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str1);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str2);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str3);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str4);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str5);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str6);
			
			decimal dNumTotal=new decimal(0);
			decimal dPrecioMedio=new decimal(0);
			object objtNumArticulos;
			object objtPrecioArticulo;
			// A query with no HAVING that matches nothing still adds 0 to the count and nothing to
			// the price, because its null average is skipped.
			foreach (DataRow objDataRow in dtUnidadesCostosMedios.Rows){
				objtNumArticulos = objDataRow["NumArticulos"];
				objtPrecioArticulo = objDataRow["PrecioArticulo"];
				
				if(!objtNumArticulos.Equals(DBNull.Value) && objtNumArticulos!=null) dNumTotal+=Convert.ToDecimal(objtNumArticulos);
				if(!objtPrecioArticulo.Equals(DBNull.Value) && objtPrecioArticulo!=null) dPrecioMedio+=Convert.ToDecimal(objtPrecioArticulo);
			}
			dtUnidadesCostosMedios.Clear();
			
			DataRow rows;
			rows = dtUnidadesCostosMedios.NewRow();
			rows["NumArticulos"] = dNumTotal;
			rows["PrecioArticulo"] = dPrecioMedio;
			dtUnidadesCostosMedios.Rows.Add(rows);
			dtUnidadesCostosMedios.TableName="Materiales";
			return dtUnidadesCostosMedios;
		}
		#endregion dtUnidadesPrecioMedioMAT
		

		#region dtUnidadesPrecioMedioMAT CON CAPITULO Y SUBCAPITULO
		/// <summary>
		/// Calcula la media del precio de un material de un capítulo,
		/// con una fecha de inicio y una fecha de final
		/// </summary>
		public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin){
			// Narrowest overload. It adds sDescompIN as a further equality filter, matched against
			// FCGLDes in CosFaol, GILDes in CosGiol, and LIIDDCod or LIIODCod in IntArt1, on top
			// of sObraIN, chapter, unit code and dates.
			DataTable dtUnidadesCostosMedios=new DataTable();
			
			string str1="";
			str1 += " SELECT SUM(FCGLUni) as NumArticulos, ";
			str1 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)");
			str1 += " as PrecioArticulo " ;
			// Query 1 uses the same discount-weighted formula as the other overloads, now over
			// lines that match both sCapituloIN and sDescompIN.
			str1 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGLCap = '" + SinComillas(sCapituloIN) + "' AND FCGLDes = '" + SinComillas(sDescompIN) + "' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str1 += "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'";
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str1 +=" AND FCGLCosto = 'OB' " ;
			
			
			str1 += " HAVING SUM(FCGLUni) <> 0";
			
			
			string str2="";
			str2 += " SELECT COUNT(*) AS NumArticulos, ";
			str2 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)");
			str2 +=" as PrecioArticulo " ;
			str2 +=" FROM CosFaol WHERE FCGLObr = '" + SinComillas(sObraIN) + "' AND FCGLCap = '" + SinComillas(sCapituloIN) + "' AND FCGLDes = '" + SinComillas(sDescompIN) + "' AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str2 += "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = " + "'" +  SinComillas(sUnitario) + "'";
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str2 +=" AND FCGLCosto = 'OB' " ;
			
			string str3="";
			str3 += " SELECT COUNT(*) AS NumArticulos, ";
			str3 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)");
			str3 +=" as PrecioArticulo " ;
			// The CosGiol queries compare sDescompIN with GILDes and keep the G-added, I-negated
			// split.
			str3 +=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILCap = '" + SinComillas(sCapituloIN) + "' AND GILDes = '" + SinComillas(sDescompIN) + "' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str3 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS Y QUE SEAN SIEMPRE DE PRIMAS (G), PERO NO DE DESCUENTOS
			str3+=" AND GILTip = 'G' AND GILCosto = 'OB' " ;
			
			
			string str4="";
			str4 += " SELECT COUNT(*) AS NumArticulos, ";
			str4 += Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1");
			str4 +=" as PrecioArticulo " ;
			str4+=" FROM CosGiol WHERE GILObr = '" + SinComillas(sObraIN) + "' AND GILCap = '" + SinComillas(sCapituloIN) + "' AND GILDes = '" + SinComillas(sDescompIN) + "' AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str4 += " AND GILUCod = " + "'" +  SinComillas(sUnitario) + "'"  ;
			
			//ESTO OBLIGA A QUE LOS COSTES SEAN DE OBRA Y NO REPERCUTIDOS O OTROS
			str4+=" AND GILTip = 'I' AND GILCosto = 'OB' " ;
			
			string str5="";
			str5 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str5 += Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)");
			str5 +=" as PrecioArticulo " ;
			// Query 5 matches sDescompIN on LIIDDCod and query 6 on LIIODCod, each paired with its
			// own chapter and unit-code columns.
			str5 +=" FROM IntArt1 WHERE LIIDObr = '" + SinComillas(sObraIN) + "' AND LIIDCap = '" + SinComillas(sCapituloIN) + "' AND LIIDDCod = '" + SinComillas(sDescompIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str5 += " AND LIDUCod = '" + SinComillas(sUnitario) +"'";
			str5+=" AND LIIDCost = 'OB'";
			str5 +=" HAVING SUM(LIArtUni) <> 0";

			string str6="";
			str6 += " SELECT SUM(LIArtUni) as NumArticulos, ";
			str6 += Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * (-1)");
			str6 +=" as PrecioArticulo " ;
			
			str6 +=" FROM IntArt1 WHERE LIIOObr = '" + SinComillas(sObraIN) + "' AND LIIOCap = '" + SinComillas(sCapituloIN) + "' AND LIIODCod = '" + SinComillas(sDescompIN) + "' AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
			str6 += " AND LIOUCod = '" + SinComillas(sUnitario) +"'";
			str6+=" AND LIIOCost = 'OB'";
			str6 +=" HAVING SUM(LIArtUni) <> 0";

			// Six loads into one table, in the same order as in the other overloads.
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str1);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str2);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str3);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str4);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str5);
			BBDD.CargarDataTable(dtUnidadesCostosMedios,str6);
			
			decimal dNumTotal=new decimal(0);
			decimal dPrecioMedio=new decimal(0);
			object objtNumArticulos;
			object objtPrecioArticulo;
			foreach (DataRow objDataRow in dtUnidadesCostosMedios.Rows){
				objtNumArticulos = objDataRow["NumArticulos"];
				objtPrecioArticulo = objDataRow["PrecioArticulo"];
				
				if(!objtNumArticulos.Equals(DBNull.Value) && objtNumArticulos!=null) dNumTotal+=Convert.ToDecimal(objtNumArticulos);
				if(!objtPrecioArticulo.Equals(DBNull.Value) && objtPrecioArticulo!=null) dPrecioMedio+=Convert.ToDecimal(objtPrecioArticulo);
			}
			// After the loop the loaded rows are discarded; only the one summary row built below
			// is returned.
			dtUnidadesCostosMedios.Clear();
			
			DataRow rows;
			rows = dtUnidadesCostosMedios.NewRow();
			rows["NumArticulos"] = dNumTotal;
			rows["PrecioArticulo"] = dPrecioMedio;
			dtUnidadesCostosMedios.Rows.Add(rows);
			// All three overloads return the same one-row Materiales table, so callers can read
			// NumArticulos and PrecioArticulo the same way whichever filter level they use.
			dtUnidadesCostosMedios.TableName="Materiales";
			return dtUnidadesCostosMedios;
		}
		#endregion dtUnidadesPrecioMedioMAT
		

	}
}
