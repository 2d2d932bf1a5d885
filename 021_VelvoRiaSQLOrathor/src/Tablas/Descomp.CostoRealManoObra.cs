/*
 * Both methods compute a rounded cost total for one work, chapter and decomposition code over an
 * inclusive date range; they differ only in the hours table they read and the ParUnit unit type
 * they filter on ('MAO' or 'MAQ'). Each method first asks ObraPres.PresuProduccion for the
 * production budget code, then escapes the three text keys and builds seven SUM queries. It runs
 * the queries one after another on the same BBDD, adding five results and subtracting two, and
 * returns the result rounded to two decimals.
 */
using System;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public partial class Descomp
	{
		#region CalculaCostoReal

		/// <summary>
		/// Totals the costs tied to ParUnit entries of type 'MAO' within the work's production
		/// budget. Hours come from ParTra; invoice, CosGiol and Intart1 amounts only count when
		/// their unit code joins to such a ParUnit row.
		/// </summary>
		public static decimal CostoRealMO(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			// The budget lookup receives sObraIN as passed in, so it must run before the escaping
			// below replaces the variable. The returned code is appended to every query except the
			// hours query, without quotes.
			string sPresupuestoProduccion = ObraPres.PresuProduccion(sObraIN, objBBDD);

			// All three keys are embedded inside single-quoted SQL literals, so they are escaped
			// once here and reused by all seven queries.
			sObraIN = EscaparTextoSQL(sObraIN);
			sCapituloIN = EscaparTextoSQL(sCapituloIN);
			sDescompIN = EscaparTextoSQL(sDescompIN);

			// Sums hours times hourly price. TRIM lets a padded cost centre such as 'OB  ' still
			// match, and rows missing either factor are excluded.
			string sSQLHoras = "SELECT SUM(PHoras * PHorPrec) FROM ParTra WHERE PObra = '" + sObraIN + "' AND TRIM(PCenCos) = 'OB' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
			sSQLHoras += " AND PCap = '" + sCapituloIN + "' AND PDes = '" + sDescompIN + "'";
			// BETWEEN includes both ends, and TratarFecha produces the date literal form the
			// connected engine expects.
			sSQLHoras += " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

			// Net value of invoice lines that carry an article code: units times price minus the
			// discount percentage. For example, 10 units at 25 with FCGLDto 8 gives 250 -
			// 250*8/100 = 230.
			string sSQLCosFaPrim = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB'  AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL  AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAO'  AND ParUnit.TPreCod = " + sPresupuestoProduccion;
			// Invoice lines whose article code is blank or null use their base amount instead. The
			// opposite article-code conditions here and in the previous query keep any line from
			// being counted by both.
			string sSQLCosFaSec = "SELECT SUM(FCGLBasI) FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGLBasI != 0 AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			// Rows with GILTip 'G' are added to the total, while the matching 'I' rows in the next
			// query are subtracted.
			string sSQLCosGiolG = "SELECT SUM(GILImp) FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + sPresupuestoProduccion;
			string sSQLCosGiolT = "SELECT SUM(GILImp) FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB'  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			// Intart1 rows are matched through two column sets. Rows matched through the D columns
			// add to the total, and rows matched through the O columns subtract. A row matching on
			// both sides, with both unit codes in the budget, nets to zero.
			string sSQLLIntArtD = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB'  AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + sPresupuestoProduccion;
			string sSQLLIntArtO = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB' AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			// Order of terms does not change the sum. For example, hours 100 + invoices 230 + 50 +
			// G 40 - I 10 + D 30 - O 20 = 420.
			decimal decCosteReal = objBBDD.ExecuteDecimal(sSQLHoras);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosFaPrim);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosFaSec);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosGiolG);
			decCosteReal -= objBBDD.ExecuteDecimal(sSQLCosGiolT);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLLIntArtD);
			decCosteReal -= objBBDD.ExecuteDecimal(sSQLLIntArtO);

			// decimal.Round with two places uses banker's rounding, so 2.345 becomes 2.34 and
			// 2.355 becomes 2.36.
			return decimal.Round(decCosteReal, 2);
		}
		/// <summary>
		/// Same steps and sign pattern as CostoRealMO, but hours come from PartesI1 and every
		/// joined query keeps only ParUnit rows of type 'MAQ'.
		/// </summary>
		public static decimal CostoRealMAQ(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
		{
			string sPresupuestoProduccion = ObraPres.PresuProduccion(sObraIN, objBBDD);

			sObraIN = EscaparTextoSQL(sObraIN);
			sCapituloIN = EscaparTextoSQL(sCapituloIN);
			sDescompIN = EscaparTextoSQL(sDescompIN);

			// Like the ParTra query, this query has no ParUnit join, so hours count regardless of
			// budget or unit type.
			string sSQLHoras = "SELECT SUM(PIHoras * PIHorPrec) FROM PartesI1 " +
								  " WHERE PIObra = '" + sObraIN + "' AND PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' AND TRIM(PICenCos) = 'OB' " +
								  "AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
								  " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

			// The budget code follows "=" with no space; the SQL still parses because the code is
			// a separate token.
			string sSQLCosFaPrim = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGFec " +
								   "BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL " +
								   "AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod =" + sPresupuestoProduccion;
			string sSQLCosFaSec = "SELECT SUM(FCGLBasI) FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) WHERE FCGLObr = '" + sObraIN + "' AND FCGLDes = '" + sDescompIN + "' AND FCGLCosto = 'OB' AND FCGLBasI != 0 " +
								  "AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND FCGLCap = '" + sCapituloIN + "' AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL " +
								  "AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			string sSQLCosGiolG = "SELECT SUM(GILImp) FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
								  " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + sPresupuestoProduccion;
			string sSQLCosGiolT = "SELECT SUM(GILImp) FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) WHERE GILObr = '" + sObraIN + "' AND GilDes = '" + sDescompIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
								  " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			string sSQLLIntArtD = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) WHERE LIIDObr = '" + sObraIN + "' AND LIIDDCod = '" + sDescompIN + "' AND LIIDCost = 'OB' " +
								   " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "' AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + sPresupuestoProduccion;
			string sSQLLIntArtO = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) WHERE LIIOObr = '" + sObraIN + "' AND LIIODCod = '" + sDescompIN + "' AND LIIOCost = 'OB' " +
								   "AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'  AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + sPresupuestoProduccion;

			// The two sums that come from rows with GILTip 'I' and from the Intart1 O columns are
			// subtracted, and the rest are added, exactly as in CostoRealMO.
			decimal decCosteReal = objBBDD.ExecuteDecimal(sSQLHoras);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosFaPrim);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosFaSec);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLCosGiolG);
			decCosteReal -= objBBDD.ExecuteDecimal(sSQLCosGiolT);
			decCosteReal += objBBDD.ExecuteDecimal(sSQLLIntArtD);
			decCosteReal -= objBBDD.ExecuteDecimal(sSQLLIntArtO);

			// The result is rounded to two decimals here, with the same banker's rounding as in
			// CostoRealMO.
			return decimal.Round(decCosteReal, 2);
		}
		#endregion
	}
}
