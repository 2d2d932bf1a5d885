/*
 * Computes a rounded cost total for one obra code, one chapter and an inclusive date range, in two
 * variants. CostoRealMO restricts ParUnit rows to type 'MAO' and reads hours from ParTra, while
 * CostoRealMAQ restricts them to 'MAQ' and reads hours from PartesI1. Each method first looks up
 * the production budget code through ObraPres.PresuProduccion, then builds seven SUM queries by
 * concatenating strings over the parte table, CosFaol, CosGiol and Intart1. The queries run one
 * after another through objBBDD.ExecuteDecimal, and five results are added and two subtracted
 * before rounding. NumeroSQL is shared by both methods to write the budget code into the
 * ParUnit.TPreCod comparisons.
 */
using System;
using System.Data.SqlClient;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	public partial class Capitulo
	{

		/// <summary>
		/// Returns the trimmed value unquoted when it consists only of the characters '0' to '9',
		/// so it is compared as a number. Otherwise, including for null or blank input, it returns
		/// the untrimmed value passed through TextoSQL and wrapped in single quotes. For example, "
		/// 42 " yields 42, while "4A", "-5" and "4.5" are all quoted, because signs and decimal
		/// points fail the digit check.
		/// </summary>
		private static string NumeroSQL(string sValor)
		{
			// Null is treated as empty so the checks below cannot throw. The trimmed copy is used
			// only for testing and for the all-digit result.
			string sRecortado = sValor == null ? string.Empty : sValor.Trim();
			if (sRecortado.Length == 0)
				return "'" + TextoSQL(sValor) + "'";
			foreach (char c in sRecortado)
			{
				if (c < '0' || c > '9')
					return "'" + TextoSQL(sValor) + "'";
			}
			return sRecortado;
		}

		/// <summary>
		/// Labor-type total for the given obra and chapter: hours times hourly price from ParTra,
		/// plus invoice lines with and without an article, plus CosGiol 'G' amounts minus 'I'
		/// amounts, plus Intart1 amounts on the LIID side minus those on the LIIO side. With sums
		/// 1000, 400, 100, 300, 50, 200 and 80 in query order, the result is
		/// 1000+400+100+300-50+200-80 = 1870.
		/// </summary>
		public static decimal CostoRealMO(string sCodigoObra, string sCapituloIN,
                                            DateTime objDateTimeInicio, DateTime objDateTimeFin,
                                            BBDD objBBDD)
		{
			string sProdPre;
			string sFormParte;
			string sFactura;
			string sFacturaSinArticulo;
			string sGB;
			string sGBTipoI;
			string sIntArticulo;
			string sIntArticuloOrigen;
			System.Decimal decCosto;

            // Must run before sCodigoObra is reassigned below, so that the lookup receives the
            // code as passed in rather than the TextoSQL output.
            sProdPre = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			// Both parameters are overwritten once here and reused in every query below. sProdPre
			// instead goes through TextoSQL or NumeroSQL at each use, depending on whether it is
			// compared as quoted text or against TPreCod.
			sCodigoObra = TextoSQL(sCodigoObra);
			sCapituloIN = TextoSQL(sCapituloIN);

            sFormParte = "SELECT SUM(PHoras * PHorPrec)"; 
			sFormParte = sFormParte + " FROM ParTra ";
			sFormParte = sFormParte + " WHERE ";
			// The cost center is compared after TRIM here, whereas the other tables compare their
			// cost-center columns to 'OB' directly. PPres takes the budget code as quoted text,
			// unlike the TPreCod filters, which use NumeroSQL.
			sFormParte = sFormParte + "PObra = '" + sCodigoObra + "' AND TRIM(PCenCos) = 'OB' AND ";
			sFormParte = sFormParte + "PPres = '" + TextoSQL(sProdPre) + "' " + " ";
			sFormParte = sFormParte + " AND PCap = '" + sCapituloIN + "' ";
            sFormParte = sFormParte + " AND PHoras IS NOT NULL  AND PHorPrec IS NOT NULL " + " ";
            // BETWEEN includes both boundary dates as rendered by TratarFecha. The same range is
            // applied to the date column of every query in this method.
            sFormParte = sFormParte + " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";

			// Net amount per invoice line is units times price less the discount percentage. For
			// example, 10 units at 5 with FCGLDto 20 gives 50 - 10 = 40.
			sFactura = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))";
			sFactura = sFactura + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) ";
			sFactura = sFactura + " WHERE ";
			sFactura = sFactura + "FCGLObr = '" + sCodigoObra + "' AND FCGLCosto = 'OB'  AND FCGFec BETWEEN ";
            sFactura = sFactura + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			sFactura = sFactura + " AND FCGLCap =  '" + sCapituloIN + "' ";
            // Only lines with a non-blank, non-null article code are priced here; the next query
            // takes the complementary lines.
            sFactura = sFactura + " AND (FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";
			
			// Covers invoice lines whose article code is a single space or NULL, summing their
			// stored FCGLBasI instead of recomputing from units and price. Apart from the article
			// filter, its conditions match sFactura, so a line passing the shared filters is
			// counted in exactly one of the two queries.
			sFacturaSinArticulo = "SELECT SUM(FCGLBasI) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " WHERE ";
			sFacturaSinArticulo = sFacturaSinArticulo + "FCGLObr = '" + sCodigoObra + "' ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLCosto = 'OB'  AND FCGFec BETWEEN ";
            sFacturaSinArticulo = sFacturaSinArticulo + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLCap =  '" + sCapituloIN + "' ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL " + " ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND ParUnit.ParUniTip = 'MAO'";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			// Sums CosGiol rows of type 'G'. sGBTipoI repeats the same filters for type 'I', and
			// that sum is subtracted; for example, 300 of 'G' and 50 of 'I' net to 250.
			sGB = "SELECT SUM(GILImp) ";
			sGB = sGB + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) ";
			sGB = sGB + " WHERE ";
			sGB = sGB + "GILObr = '" + sCodigoObra + "' ";
			sGB = sGB + " AND GILTip = 'G' AND GILCosto = 'OB'  AND GILFech BETWEEN ";
            sGB = sGB + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sGB = sGB + " AND GILImp IS NOT NULL  AND GILCap =  '" + sCapituloIN + "' ";
			sGB = sGB + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

            sGBTipoI = "SELECT SUM(GILImp) ";
			sGBTipoI = sGBTipoI + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) ";
			sGBTipoI = sGBTipoI + " WHERE ";
			sGBTipoI = sGBTipoI + "GILObr = '" + sCodigoObra + "' ";
			sGBTipoI = sGBTipoI + " AND GILTip = 'I' AND GILCosto = 'OB'  AND GILFech BETWEEN ";
            sGBTipoI = sGBTipoI + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sGBTipoI = sGBTipoI + " AND GILImp IS NOT NULL  AND GILCap =  '" + sCapituloIN + "' ";
			sGBTipoI = sGBTipoI + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod =" + NumeroSQL(sProdPre) + " ";

			// Intart1 is queried twice. This query joins ParUnit through the LIID columns and its
			// sum is added, while sIntArticuloOrigen joins through the LIIO columns and its sum is
			// subtracted. Both filter on the same LIIntFec range.
			sIntArticulo = "SELECT SUM(LIArtPc * LIArtUni) ";
			sIntArticulo = sIntArticulo + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) ";
			sIntArticulo = sIntArticulo + " WHERE LIIDObr  = '" + sCodigoObra + "'  ";
			sIntArticulo = sIntArticulo + "  AND LIIDCost = 'OB' AND LIIDTPre = '" + TextoSQL(sProdPre) + "' ";
            sIntArticulo = sIntArticulo + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sIntArticulo = sIntArticulo + " AND LIArtPc IS NOT NULL  AND LIArtUni IS NOT NULL  AND LIIDCap =  '" + sCapituloIN + "' ";
			sIntArticulo = sIntArticulo + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			sIntArticuloOrigen = "SELECT SUM(LIArtPc * LIArtUni) ";
			sIntArticuloOrigen = sIntArticuloOrigen + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) ";
			sIntArticuloOrigen = sIntArticuloOrigen + " WHERE LIIOObr = '" + sCodigoObra + "' ";
			sIntArticuloOrigen = sIntArticuloOrigen + "  AND LIIOCost = 'OB' AND LIIOTPre = '" + TextoSQL(sProdPre) + "' ";
            sIntArticuloOrigen = sIntArticuloOrigen + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sIntArticuloOrigen = sIntArticuloOrigen + " AND LIArtPc IS NOT NULL  AND LIArtUni IS NOT NULL  AND LIIOCap =  '" + sCapituloIN + "' ";
			sIntArticuloOrigen = sIntArticuloOrigen + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			// Seven separate calls run in this fixed order. Additions and subtractions commute, so
			// the order decides only which query runs first, not the total.
			decCosto = objBBDD.ExecuteDecimal(sFormParte);
			decCosto = decCosto +  objBBDD.ExecuteDecimal(sFactura);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sFacturaSinArticulo);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sGB);
			decCosto = decCosto - objBBDD.ExecuteDecimal(sGBTipoI);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sIntArticulo);
			decCosto = decCosto - objBBDD.ExecuteDecimal(sIntArticuloOrigen);
			 
			// Math.Round with two decimals uses the default to-even midpoint rule, so 2.345
			// becomes 2.34 and 2.355 becomes 2.36.
			return Math.Round(decCosto,2);
			

		}



		/// <summary>
		/// Same seven-query structure and signs as CostoRealMO, with ParUnit restricted to 'MAQ'
		/// and hours taken from PartesI1 and its PI-prefixed columns instead of ParTra. The two
		/// methods differ only in these points, so a change to the shared logic has to be made in
		/// both to keep them parallel.
		/// </summary>
		public static decimal CostoRealMAQ(string sCodigoObra, string sCapituloIN,
                                            DateTime objDateTimeInicio, DateTime objDateTimeFin,
                                            BBDD objBBDD)
		{
			string sProdPre;
			string sFormParte;
			string sFactura;
			string sFacturaSinArticulo;
			string sGB;
			string sGBTipoI;
			string sIntArticulo;
			string sIntArticuloOrigen;
			System.Decimal decCosto;

            // As in CostoRealMO, the budget lookup comes before the reassignment of sCodigoObra.
            sProdPre = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

			sCodigoObra = TextoSQL(sCodigoObra);
			sCapituloIN = TextoSQL(sCapituloIN);
			
			// PIPres takes the budget code as quoted text and PICenCos is trimmed before
			// comparison, as in the ParTra query.
			sFormParte = "SELECT SUM(PIHoras * PIHorPrec) "; 
			sFormParte = sFormParte + " FROM PartesI1 ";
			sFormParte = sFormParte + " WHERE ";
			sFormParte = sFormParte + "PIObra = '" + sCodigoObra + "' ";
			sFormParte = sFormParte + " AND PICap = '" + sCapituloIN + "' ";
			sFormParte = sFormParte + " AND PIPres = '" + TextoSQL(sProdPre) + "' AND TRIM(PICenCos) = 'OB' ";
            sFormParte = sFormParte + " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			sFormParte = sFormParte + " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL ";
            
			sFactura = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))";
			sFactura = sFactura + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) ";
			sFactura = sFactura + " WHERE ";
			sFactura = sFactura + "FCGLObr = '" + sCodigoObra + "' AND FCGLCosto  = 'OB'  ";
			sFactura = sFactura + " AND FCGFec BETWEEN ";
            sFactura = sFactura + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			sFactura = sFactura + " AND FCGLCap =  '" + sCapituloIN + "' ";
            sFactura = sFactura + " AND (FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL) ";
			sFactura = sFactura + " AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL ";
			// Apart from 'MAQ' in place of 'MAO', this query and the following CosFaol, CosGiol
			// and Intart1 queries repeat the filters of CostoRealMO.
			sFactura = sFactura + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			sFacturaSinArticulo = "SELECT SUM(FCGLBasI) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " WHERE ";
			sFacturaSinArticulo = sFacturaSinArticulo + "FCGLObr = '" + sCodigoObra + "' ";
            sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLCosto  = 'OB'  AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLCap =  '" + sCapituloIN + "' ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND FCGLUni IS NOT NULL  AND FCGLPrec IS NOT NULL " + " ";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND ParUnit.ParUniTip = 'MAQ'";
			sFacturaSinArticulo = sFacturaSinArticulo + " AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			sGB = "SELECT SUM(GILImp) ";
			sGB = sGB + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) ";
			sGB = sGB + " WHERE ";
			sGB = sGB + "GILObr = '" + sCodigoObra + "' AND GilCap =  '" + sCapituloIN + "' ";
			sGB = sGB + " AND GILTip = 'G' AND GILCosto = 'OB'  AND GILFech BETWEEN ";
            sGB = sGB + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			sGB = sGB + " AND GILImp IS NOT NULL  AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			sGBTipoI = "SELECT SUM(GILImp) ";
			sGBTipoI = sGBTipoI + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) ";
			sGBTipoI = sGBTipoI + " WHERE ";
			sGBTipoI = sGBTipoI + "GILObr = '" + sCodigoObra + "' AND GilCap =  '" + sCapituloIN + "' ";
			sGBTipoI = sGBTipoI + " AND GILTip = 'I' AND GILCosto = 'OB'  AND GILFech BETWEEN ";
            sGBTipoI = sGBTipoI + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ";
			// This 'I' sum is the one subtracted when the results are combined.
			sGBTipoI = sGBTipoI + " AND GILImp IS NOT NULL  AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod =" + NumeroSQL(sProdPre) + " ";
			
			sIntArticulo = "SELECT SUM(LIArtPc * LIArtUni) ";
			sIntArticulo = sIntArticulo + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) ";
			sIntArticulo = sIntArticulo + " WHERE LIIDObr  = '" + sCodigoObra + "' ";
			sIntArticulo = sIntArticulo + "  AND LIIDCost  = 'OB' AND LIIDTPre = '" + TextoSQL(sProdPre) + "' ";
            sIntArticulo = sIntArticulo + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sIntArticulo = sIntArticulo + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL  ";
			sIntArticulo = sIntArticulo + " AND LIIDCap =  '" + sCapituloIN + "' ";
			sIntArticulo = sIntArticulo + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";

			sIntArticuloOrigen = "SELECT SUM(LIArtPc * LIArtUni) ";
			sIntArticuloOrigen = sIntArticuloOrigen + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) ";
			sIntArticuloOrigen = sIntArticuloOrigen + " WHERE LIIOObr = '" + sCodigoObra + "' ";
			sIntArticuloOrigen = sIntArticuloOrigen + "  AND LIIOCost = 'OB' AND LIIOTPre = '" + TextoSQL(sProdPre) + "' ";
            sIntArticuloOrigen = sIntArticuloOrigen + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " " + " ";
			sIntArticuloOrigen = sIntArticuloOrigen + " AND LIArtPc IS NOT NULL  AND LIArtUni IS NOT NULL ";
			sIntArticuloOrigen = sIntArticuloOrigen + " AND LIIOCap = '" + sCapituloIN + "' ";
			sIntArticuloOrigen = sIntArticuloOrigen + " AND ParUnit.ParUniTip = 'MAQ' AND ParUnit.TPreCod = " + NumeroSQL(sProdPre) + " ";


			// Same order and signs as CostoRealMO. Parte hours, both invoice sums, 'G' amounts and
			// LIID-side Intart1 amounts are added; 'I' amounts and LIIO-side Intart1 amounts are
			// subtracted.
			decCosto = objBBDD.ExecuteDecimal(sFormParte);
			decCosto = decCosto +  objBBDD.ExecuteDecimal(sFactura);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sFacturaSinArticulo);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sGB);
			decCosto = decCosto - objBBDD.ExecuteDecimal(sGBTipoI);
			decCosto = decCosto + objBBDD.ExecuteDecimal(sIntArticulo);
			decCosto = decCosto - objBBDD.ExecuteDecimal(sIntArticuloOrigen);
			
			// Rounded to two decimals with the same to-even midpoint rule as CostoRealMO.
			return Math.Round(decCosto,2);			

		}

    }
}
