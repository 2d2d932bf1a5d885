/*
 * Computes actual cost totals for one work (obra), chapter and descomp code over a date range by
 * running aggregate SQL queries through a BBDD object and combining the scalar results.
 * CostoRealMAT reads invoice lines (CosFaol), expense lines (CosGiol) and transfer lines
 * (INTART1), and splits each source into three queries by how the line's unit code relates to
 * ParUnit under the work's production budget. CostoRealSUB reads a single SUBCOFAL total, and
 * CostoRealGEN adds labour hours to the same cost sources without the unit-code split. The three
 * cost methods pass their code arguments through EscaparComillas before placing them between
 * single quotes. The methods share no state, and each call sends its queries one after another on
 * the given connection object.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

using Zalvovex.BasesDatos;

// Table: Descomp

namespace VelvoRia.SQLOrathor.Tablas
{
	// Clase especializada:
	public partial class Descomp
	{

		/// <summary>
		/// Each of the three cost sources is queried three times with mutually exclusive unit-code
		/// filters: the code is blank or null; it joins a ParUnit row of type 'MAT' for the
		/// production budget; or it is non-blank and absent from ParUnit for that work and budget.
		/// A line whose unit code exists in ParUnit for that budget with a type other than 'MAT'
		/// matches none of the three and is left out. Every query also requires cost center 'OB'
		/// and a date between the two bounds.
		/// </summary>
		public static decimal CostoRealMAT(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			string sPresupProd = EscaparComillas(ObraPres.PresuProduccion(sObraIN, objBBDD));
			string sQuery;
			string sQuery2;
			string sQuery3;
			string sQuery4;
			string sQuery5;
			string sQuery6;
			string sQuery7;
			string sQuery8;
			string sQuery9;
			string sQuery10;
			string sQuery11;
			string sQuery12;
			string sQuery13;
			string sQuery14;
			string sQuery15;
			string sQuery16;
			string sQuery17;
			string sQuery18;
			decimal dCosteMat1;
			decimal dCosteMat2;
			decimal dCosteMat3;
			decimal dCosteMat4;
			decimal dCosteMat5;
			decimal dCosteMat6;
			decimal dCosteMat7;
			decimal dCosteMat8;
			decimal dCosteMat9;
			decimal dCosteMat10;
			decimal dCosteMat11;
			decimal dCosteMat12;
			decimal dCosteMat13;
			decimal dCosteMat14;
			decimal dCosteMat15;
			decimal dCosteMat16;
			decimal dCosteMat17;
			decimal dCosteMat18;
			decimal dCosteRealMAT;

			// The codes are reassigned in place, so every query built after this point embeds the
			// escaped values. TratarFecha output is concatenated without quotes, so it has to
			// produce a complete SQL date literal.
			sObraIN = EscaparComillas(sObraIN);
			sCapituloIN = EscaparComillas(sCapituloIN);
			sDescompIN = EscaparComillas(sDescompIN);

			// Lines with an article code are valued net of their percentage discount. Example:
			// FCGLUni 10, FCGLPrec 5, FCGLDto 20 gives 50 - (10*5*20)/100 = 40. A null FCGLDto
			// makes that row's expression null, and SUM skips null values.
			sQuery =  "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) "
					+ "FROM CosFaol "
					+ "WHERE  FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "' "
					+ " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL "
					+ " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
					+ " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

			// The join matches on both work and unit code, so only ParUnit rows belonging to the
			// same obra count. The ParUniTip and TPreCod filters keep only units of type 'MAT'
			// under the production budget.
			sQuery2 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) "
					+ "FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
					+ "WHERE  FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "'"
					+ " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL "
					+ " AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupProd + "'";

			// NOT IN uses a correlated subquery on the line's own work. That makes this query the
			// complement of the join above for non-blank unit codes, apart from ParUnit rows of
			// another type.
			sQuery3 = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))  "
					+ "FROM CosFaol "
					+ "WHERE  FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "'"
					+ " AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL "
					+ " AND FCGLPrec IS NOT NULL"
					+ " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL "
					+ " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresupProd + "')";

			// Lines without an article code contribute their FCGLBasI amount directly rather than
			// units times price. They still require non-null units and price and a non-zero
			// amount.
			sQuery4 = "SELECT SUM(FCGLBasI) "
					+ "FROM CosFaol "
					+ "WHERE  FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "' "
					+ " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL"
					+ " AND FCGLBasI != 0 AND FCGLCosto = 'OB' AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
					+ " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

			// This is the same ParUnit 'MAT' join as sQuery2, but applied to lines without an
			// article code and summed on FCGLBasI.
			sQuery5 = "SELECT SUM(FCGLBasI) "
					+ "FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
					+ "WHERE FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "'"
					+ " AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL"
					+ " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupProd + "'";

			// These are lines without an article code whose unit code is set but not registered in
			// ParUnit for this work and budget.
			sQuery6 = "SELECT SUM(FCGLBasI) "
					+ "FROM CosFaol  "
					+ "WHERE FCGLObr = '" + sObraIN + "'"
					+ " AND FCGLDes = '" + sDescompIN + "'"
					+ " AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL "
					+ " AND FCGLPrec IS NOT NULL"
					+ " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL "
					+ " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresupProd + "')";

			// Costes Indirectos
			sQuery7 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol "
					+ "WHERE  GILObr = '" + sObraIN + "'"
					+ " AND GILCap = '" + sCapituloIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp != 0 AND (GILUCod = ' ' OR GILUCod IS NULL)";
			  
			// These are type 'G' expense lines whose GilUCod joins a 'MAT' unit of the production
			// budget. This variant filters GILImp IS NOT NULL, while sQuery7 filters GILImp != 0.
			sQuery8 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
					+ "WHERE GILObr = '" + sObraIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp IS NOT NULL AND GILCap  = '" + sCapituloIN + "'"
					+ " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupProd + "'";
			 
			// These are type 'G' expense lines with a unit code that is set but missing from
			// ParUnit for this work and budget.
			sQuery9 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol  "
					+ "WHERE GILObr = '" + sObraIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp IS NOT NULL AND GILCap  = '" + sCapituloIN + "'"
					+ " AND GilUCod <> ' ' AND GilUCod IS NOT NULL "
					+ " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sPresupProd + "')";

			// Type 'I' lines are queried with the same three-way unit split as type 'G'. Their
			// totals (dCosteMat10 to 12) are subtracted in the final sum.
			sQuery10 = "SELECT SUM(GILImp) FROM CosGiol WHERE  GILObr = '" + sObraIN + "'"
					+ " AND GILCap = '" + sCapituloIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ " AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";
			   
			sQuery11 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
					+ " WHERE GILObr = '" + sObraIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ "AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'"
					+ " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod ='" + sPresupProd + "'";
			   
			sQuery12 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol  "
					+ "WHERE GILObr = '" + sObraIN + "'"
					+ " AND GilDes = '" + sDescompIN + "'"
					+ "AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'"
					+ " AND GilUCod <> ' ' AND GilUCod IS NOT NULL "
					+ " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr and ParUnit.TPreCod = '" + sPresupProd + "')";
			 

			// Compras de material fuera de obra.
			sQuery13 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM INTART1 "
					+ "WHERE LIIDObr = '" + sObraIN + "' "
					+ " AND LIIDCap = '" + sCapituloIN + "'"
					+ " AND LIIDDCod = '" + sDescompIN + "'"
					+ " AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIDUCod = ' ' OR LIDUCod IS NULL)";

			// These are transfer lines matched through the LIID* columns (work, chapter, descomp,
			// cost center and unit LIDUCod), split by unit the same way as the other sources. They
			// are added in the final sum.
			sQuery14 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) "
					+ "WHERE LIIDObr = '" + sObraIN + "'"
					+ " AND LIIDDCod = '" + sDescompIN + "'"
					+ " AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL"
					+ " AND LIIDCap = '" + sCapituloIN + "'"
					+ " AND ParUnit.ParUniTip = 'MAT'  AND ParUnit.TPreCod = '" + sPresupProd + "'";

			// These are LIID-side transfer lines whose LIDUCod is non-blank and not found in
			// ParUnit for the LIIDObr work and budget.
			sQuery15 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM Intart1  "
					+ "WHERE LIIDObr = '" + sObraIN + "'"
					+ " AND LIIDDCod = '" + sDescompIN + "'"
					+ " AND LIIDCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL"
					+ " AND LIIDCap = '" + sCapituloIN + "'"
					+ " AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL "
					+ " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr and ParUnit.TPreCod = '" + sPresupProd + "')";

			// Compras de material en obra.

			sQuery16 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM INTART1 "
					+ "WHERE LIIOObr = '" + sObraIN + "'"
					+ " AND LIIOCap = '" + sCapituloIN + "'"
					+ " AND LIIODCod = '" + sDescompIN + "'"
					+ " AND  LIIOCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIOUCod = ' ' OR LIOUCod IS NULL)";

			// This is the LIIO-side counterpart of sQuery14. It uses LIIOObr and LIOUCod for the
			// join and is subtracted in the final sum.
			sQuery17 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) "
					+ "WHERE LIIOObr = '" + sObraIN + "'"
					+ " AND LIIODCod = '" + sDescompIN + "'"
					+ " AND LIIOCost = 'OB'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'"
					+ " AND ParUnit.ParUniTip = 'MAT'  AND ParUnit.TPreCod ='" + sPresupProd + "'";

			// These are LIIO-side lines with an unregistered unit code. If a transfer row has both
			// its LIID and LIIO columns on this work, chapter and descomp and passes both unit
			// filters, it is added by 13-15 and subtracted by 16-18, so it nets to zero.
			sQuery18 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM Intart1  "
					+ "WHERE LIIOObr = '" + sObraIN + "'"
					+ " AND LIIODCod = '" + sDescompIN + "'"
					+ " AND LIIOCost = 'OB'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
					+ " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + ""
					+ " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'"
					+ " AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL "
					+ " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr and ParUnit.TPreCod = '" + sPresupProd + "')";

			// The eighteen queries run one after another on objBBDD. A SUM over no matching rows
			// returns SQL NULL, and how that becomes a decimal depends on ExecuteDecimal.
			dCosteMat1 = objBBDD.ExecuteDecimal(sQuery);
			dCosteMat2 = objBBDD.ExecuteDecimal(sQuery2);
			dCosteMat3 = objBBDD.ExecuteDecimal(sQuery3);
			dCosteMat4 = objBBDD.ExecuteDecimal(sQuery4);
			dCosteMat5 = objBBDD.ExecuteDecimal(sQuery5);
			dCosteMat6 = objBBDD.ExecuteDecimal(sQuery6);
			dCosteMat7 = objBBDD.ExecuteDecimal(sQuery7);
			dCosteMat8 = objBBDD.ExecuteDecimal(sQuery8);
			dCosteMat9 = objBBDD.ExecuteDecimal(sQuery9);
			dCosteMat10 = objBBDD.ExecuteDecimal(sQuery10);
			dCosteMat11 = objBBDD.ExecuteDecimal(sQuery11);
			dCosteMat12 = objBBDD.ExecuteDecimal(sQuery12);
			dCosteMat13 = objBBDD.ExecuteDecimal(sQuery13);
			dCosteMat14 = objBBDD.ExecuteDecimal(sQuery14);
			dCosteMat15 = objBBDD.ExecuteDecimal(sQuery15);
			dCosteMat16 = objBBDD.ExecuteDecimal(sQuery16);
			dCosteMat17 = objBBDD.ExecuteDecimal(sQuery17);
			dCosteMat18 = objBBDD.ExecuteDecimal(sQuery18);
			

			// The signs follow the query groups: invoice lines (1-6), type 'G' expenses (7-9) and
			// LIID transfers (13-15) add. Type 'I' expenses (10-12) and LIIO transfers (16-18)
			// subtract. Example: 100 from invoices, 20 of 'G', 5 of 'I', 30 LIID and 10 LIIO gives
			// 100+20-5+30-10 = 135.
			dCosteRealMAT = dCosteMat1 + dCosteMat2 + dCosteMat3 + dCosteMat4 + dCosteMat5
							+ dCosteMat6 + dCosteMat7 + dCosteMat8 + dCosteMat9 - dCosteMat10
							- dCosteMat11 - dCosteMat12 + dCosteMat13 + dCosteMat14 + dCosteMat15 
							- dCosteMat16 - dCosteMat17 - dCosteMat18;

			// decimal.Round with two places uses banker's rounding (MidpointRounding.ToEven), so
			// 12.345 becomes 12.34 and 12.355 becomes 12.36.
			return decimal.Round(dCosteRealMAT,2);
		}

		/// <summary>
		/// Returns the sum of FsGlBasi from SUBCOFAL for the escaped work, chapter and descomp
		/// within the date range, rounded to two decimals. Unlike the other queries in this file,
		/// it has no cost-center or unit-code filter.
		/// </summary>
		public static decimal CostoRealSUB(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			string sQuery;
			decimal dCosteSUB;

			sObraIN = EscaparComillas(sObraIN);
			sCapituloIN = EscaparComillas(sCapituloIN);
			sDescompIN = EscaparComillas(sDescompIN);

			sQuery = "SELECT SUM(FsGlBasi) FROM SUBCOFAL "
					+ "WHERE ObrCod = '" + sObraIN + "'"
					+ " AND FsCapCod = '" + sCapituloIN + "' "
					+ "AND FsParDesCod ='" + sDescompIN + "' ";

			sQuery = sQuery + "AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " " 
					+ "AND "+ objBBDD.SQL.TratarFecha(objDateTimeFin) + "";

			dCosteSUB = objBBDD.ExecuteDecimal(sQuery);

			// Rounding is the same banker's rounding to two decimals as in CostoRealMAT.
			return decimal.Round(dCosteSUB,2);
			
		}

		/// <summary>
		/// Labour from ParTra and PartesI1 (hours times hourly price) is added to CosFaol, CosGiol
		/// and INTART1 totals. These cost queries carry no unit-code filter, so they also include
		/// lines whose unit belongs to ParUnit with a type other than 'MAT'. The result is returned
		/// without rounding.
		/// </summary>
		public static decimal CostoRealGEN(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			// The accumulator starts at zero, and each partial total is added or subtracted in a
			// fixed order.
			decimal dCosteReal = 0;

			string sQuery;
			decimal dHorasOwn;
			string sQuery2;
			decimal dHorasSubcon;
			string sQuery3;
			decimal dCosteACT;
			string sQuery4;
			decimal dValorMatPrecioM;
			string sQuery5;
			decimal dValorMatPrecioConcep;
			string sQuery6;
			decimal dValorMatManual;
			string sQuery10;
			decimal dGastosGENRetenidos;
			string sQuery11;
			decimal dGastosIndiRetenidos;

			sObraIN = EscaparComillas(sObraIN);
			sCapituloIN = EscaparComillas(sCapituloIN);
			sDescompIN = EscaparComillas(sDescompIN);

			// Coste de personal o propio

			sQuery = "SELECT SUM(PHoras * PHorPrec) FROM ParTra "
					+ "WHERE PObra = '" + sObraIN + "' "
					+ "AND TRIM(PCenCos) = 'OB' "
					+ "AND PHoras IS NOT NULL "
					+ "AND PHorPrec IS NOT NULL "
					+ "AND PFech BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PCap = '" + sCapituloIN + "' AND PDes = '" + sDescompIN + "'";
			
			// Own labour cost is the sum of PHoras * PHorPrec for cost center 'OB'. PCenCos is
			// compared after SQL TRIM, so padded values still match.
			dHorasOwn = objBBDD.ExecuteDecimal (sQuery) ;
			dCosteReal =  dCosteReal + dHorasOwn;


			// Coste de personal Subcon o cuadrilla del parte de subcontrata interno

			sQuery2 = "SELECT SUM(PIHoras * PIHorPrec) "
					+ "FROM PartesI1 "
					+ "WHERE PIObra = '" + sObraIN + "' "
					+ "AND TRIM(PICenCos) = 'OB' "
					+ "AND PIHoras IS NOT NULL "
					+ "AND PIHorPrec IS NOT NULL "
					+ "AND PIFech BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "'";

			// Labour from PartesI1 uses the same pattern with the PI* columns.
			dHorasSubcon = objBBDD.ExecuteDecimal (sQuery2) ;
			dCosteReal =  dCosteReal + dHorasSubcon;

			// Coste de ACT

			sQuery3  = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) "
					+ "FROM CosFaol "
					+ "WHERE FCGLObr = '" + sObraIN + "' "
					+ "AND FCGLCosto = 'OB' "
					+ "AND FCGLUni IS NOT NULL "
					+ "AND FCGLPrec IS NOT NULL "
					+ "AND FCGFec BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin) 
					+ " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL "
					+ "AND FCGLDES = '" + sDescompIN + "'" ;

			// This is the net-of-discount value of lines with an article code, computed as in
			// sQuery of CostoRealMAT. It is not limited by unit code.
			dCosteACT = objBBDD.ExecuteDecimal (sQuery3) ;

			// Coste de Materiales PremiumCost

			sQuery4 = "SELECT SUM(FCGLBasI) "
					+ "FROM CosFaol "
					+ "WHERE FCGLObr = '" + sObraIN + "' "
					+ "AND FCGLCosto = 'OB' "
					+ " AND FCGFec BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin)
					+ " AND FCGLCap = '" + sCapituloIN + "'"
					+ " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)"
					+ " AND FCGLDES = '" + sDescompIN + "' "
					+ " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0";

			// This is FCGLBasI of lines without an article code, again with no unit-code filter.
			// Together with dCosteACT it covers both article cases.
			dValorMatPrecioM = objBBDD.ExecuteDecimal (sQuery4) ;

			// Coste de Gastos Generales o indirectos

			sQuery10 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol "
					+ "WHERE GILObr = '" + sObraIN + "' "
					+ "AND GILTip = 'G' AND GILCosto = 'OB' "
					+ "AND GILFech BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL "
					+ "AND GILCap = '" + sCapituloIN + "' "
					+ "AND GILDes = '" + sDescompIN + "'" ;

			// Type 'G' expense amounts enter the total with a plus sign.
			dGastosGENRetenidos = objBBDD.ExecuteDecimal (sQuery10) ;

			sQuery11 = "SELECT SUM(GILImp) "
					+ "FROM CosGiol "
					+ "WHERE GILObr = '" + sObraIN + "' "
					+ "AND GILTip = 'I' AND GILCosto = 'OB' "
					+ "AND GILFech BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL "
					+ "AND GILCap = '" + sCapituloIN + "' "
					+ "AND GILDes = '" + sDescompIN + "'" ;

			// Type 'I' expense amounts enter the total with a minus sign, mirroring sQuery10 to 12
			// in CostoRealMAT.
			dGastosIndiRetenidos = objBBDD.ExecuteDecimal (sQuery11) ;

			// Coste de Materiales manual

			sQuery5 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM INTART1 "
					+ "WHERE LIIDObr = '" + sObraIN + "' "
					+ "AND LIIDCost = 'OB' "
					+ " AND LIIntFec BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin)
					+ " AND LIArtPc IS NOT NULL"
					+ " AND LIIDCap = '" + sCapituloIN + "'"
					+ " AND LIIDDCod = '" + sDescompIN + "' AND LIArtUni IS NOT NULL";

			dValorMatPrecioConcep = objBBDD.ExecuteDecimal (sQuery5) ;

			// Coste de Materiales conceptos

			sQuery6 = "SELECT SUM(LIArtPc * LIArtUni) "
					+ "FROM INTART1 "
					+ "WHERE LIIOObr = '" + sObraIN + "'"
					+ " AND  LIIOCost = 'OB' "
					+ " AND LIIntFec BETWEEN "
					+ objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND "
					+ objBBDD.SQL.TratarFecha(objDateTimeFin)
					+ " AND LIArtPc IS NOT NULL"
					+ " AND LIIOCap = '" + sCapituloIN + "'"
					+ " AND LIIODCod = '" + sDescompIN + "' AND LIArtUni IS NOT NULL";

			dValorMatManual = objBBDD.ExecuteDecimal (sQuery6) ;

			// Example: labour 200 + 50, CosFaol 100 + 40, 'G' 20, 'I' 5, LIID 30 and LIIO 10 gives
			// 250 + 100 + 40 + 20 - 5 + 30 - 10 = 425.
			dCosteReal = dCosteReal + dCosteACT + dValorMatPrecioM + dGastosGENRetenidos - dGastosIndiRetenidos + dValorMatPrecioConcep - dValorMatManual;

			return dCosteReal;
			
		}

		/// <summary>
		/// Takes a measurement date instead of a date range and no descomp code. It passes its
		/// arguments unchanged to three sibling methods.
		/// </summary>
		public static decimal ValorMedicionBasura (string sObraIN, string sCapituloIN, DateTime objDateTimeMed, BBDD objBBDD)
		{

			// The result is the plain sum of the three returned values. No rounding is applied
			// here.
			return 		ValorMedicionBasuraMO(sObraIN, sCapituloIN, objDateTimeMed, objBBDD)
						+ ValorMedicionBasuraMAQ(sObraIN, sCapituloIN, objDateTimeMed, objBBDD)
						+ ValorMedicionBasuraMAT(sObraIN, sCapituloIN, objDateTimeMed, objBBDD);
		}
		

	}

}
