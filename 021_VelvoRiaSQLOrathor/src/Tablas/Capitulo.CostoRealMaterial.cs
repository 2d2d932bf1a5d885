/*
 * Computes actual-cost figures for one chapter of a works code over an inclusive date range by
 * building SQL SUM queries as text and combining what objBBDD.ExecuteDecimal returns for each.
 * CostoRealMAT and CostoRealGEN first fetch a budget code through ObraPres.PresuProduccion, then
 * pass every quoted string input through EscaparComillas before splicing it into the SQL, while
 * dates go through TratarFecha. CostoRealMAT splits each source table into unit-code groups and
 * adds or subtracts each sum by a fixed sign. CostoRealSUB reads a single table, and CostoRealGEN
 * adds hours-times-price sums to unsplit versions of the material queries. ValorMedicionBasura
 * adds three sibling results for a single date.
 */
using System;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Vistas;
using System.Windows.Forms;
namespace VelvoRia.SQLOrathor.Tablas
{
    public partial class Capitulo
    {
        #region Costo Real

        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. a'b
        /// becomes a''b. Null passes through as null, which C# string concatenation later turns
        /// into an empty literal ''.
        /// </summary>
        private static string EscaparComillas(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the chapter's material cost for the date range, rounded to two decimals, by
        /// running eighteen SUM queries over CosFaol, CosGiol and INTART1. Each source is split by
        /// unit code into three groups: a blank or null code; a code joined to a ParUnit row of the
        /// same obra with ParUniTip 'MAT' and TPreCod equal to the budget code; and a non-blank
        /// code with no ParUnit row for that obra and budget. A code present in ParUnit for the
        /// budget with another ParUniTip falls in none of the groups and is never counted.
        /// </summary>
        public static decimal CostoRealMAT(string sCodigoObra, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Called with the raw obra code before escaping, so the lookup sees the original
            // value. Its result is escaped afterwards because it is also spliced into the SQL.
            string sPresupuestoActivo = ObraPres.PresuProduccion(sCodigoObra, objBBDD);
            sCodigoObra = EscaparComillas(sCodigoObra);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sPresupuestoActivo = EscaparComillas(sPresupuestoActivo);

            // Article-coded CosFaol lines with no unit code. Each line contributes quantity times
            // price less its percentage discount, e.g. FCGLUni 10, FCGLPrec 5, FCGLDto 20 gives 50
            // - (10*5*20)/100 = 40. Rows with null quantity or price are filtered out. A null
            // FCGLDto makes that row's term null in SQL, and SUM skips it.
            string sSQLMAT = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))  FROM CosFaol" +
                   " WHERE FCGLObr = '" + sCodigoObra + "'" +
                   " AND FCGLCap = '" + sCapituloIN + "'" +
                   " AND FCGLCosto = 'OB'" +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL" +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				   " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";

            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra
            string sSQLUniMAT = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol" +
                                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)" +
                                " WHERE  FCGLObr = '" + sCodigoObra + "'" +
                                " AND FCGLCap = '" + sCapituloIN + "'" +
                                " AND FCGLCosto = 'OB'" +
                                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL" +
                                " AND FCGLPrec IS NOT NULL" +
                                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupuestoActivo + "'";

            //El de las unidades NO CONDIFICADAS en el presupuesto activo de produccion
            string sSQLUniNONMAT = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))" +
                            " FROM CosFaol" +
                                " WHERE  FCGLObr = '" + sCodigoObra + "'" +
                                " AND FCGLCap = '" + sCapituloIN + "'" +
                                " AND FCGLCosto = 'OB'" +
                                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL" +
                                " AND FCGLPrec IS NOT NULL" +
                                " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";



            // Lines without an article code are summed from FCGLBasI instead of quantity times
            // price. Quantity and price must still be non-null, and zero amounts are excluded.
            // These three FCGLBasI queries mirror the three article queries above with the same
            // unit-code split.
            string sSQLOTMAT = "SELECT SUM(FCGLBasI) FROM CosFaol WHERE" +
                  " FCGLObr = '" + sCodigoObra + "'" +
                  " AND FCGLCap = '" + sCapituloIN + "'" +
                  " AND FCGLCosto = 'OB'" +
                  " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                  " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0" +
                  " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
				  " AND (FCGLCodUni = ' ' or FCGLCodUni is null)";


            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra en las otras textuales
            string sSQLOTUniMAT = "SELECT SUM(FCGLBasI) FROM CosFaol" +
                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni)" +
                " WHERE FCGLObr = '" + sCodigoObra + "'" +
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND FCGLCosto = 'OB'" +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0" +
                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupuestoActivo + "'";


            //El de las unidades NO CONDIFICADAS en el presupuesto activo de produccion en las otras textuales
            string sSQLOTUniNONMAT = "SELECT SUM(FCGLBasI) FROM CosFaol" +
                            " WHERE FCGLObr = '" + sCodigoObra + "'" +
                                " AND FCGLCap = '" + sCapituloIN + "'" +
                                " AND FCGLCosto = 'OB'" +
                                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                                " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLBasI != 0" +
                                " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " +
                                " AND FCGLCodUni NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosFaol.FCGLObr and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";



            // CosGiol rows of type 'G' with no unit code. None of the CosFaol or CosGiol
            // blank-unit queries filter on the budget code; only the INTART1 ones do.
            string sSQLGI = "SELECT SUM(GILImp) FROM CosGiol WHERE " +
                              " GILObr = '" + sCodigoObra + "'" +
                              " AND GILCap = '" + sCapituloIN + "'" +
                              " AND GILTip = 'G'" +
                              " AND GILCosto = 'OB'" +
                              " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                              " AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";


            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra en los GI
            string sSQLGIUniMAT = "SELECT SUM(GILImp) FROM CosGiol" +
                                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)" +
                            " WHERE GILObr = '" + sCodigoObra + "'" +
                                " AND GILTip = 'G' AND GILCosto = 'OB'" +
                                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'" +
                                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod = '" + sPresupuestoActivo + "'";


            // Non-blank unit codes with no ParUnit row for this obra and budget, over type 'G'
            // rows. The result is read into decGIUniNONMAT.
            string sSQLGIUNIMAT = "SELECT SUM(GILImp) FROM CosGiol" +
                            " WHERE GILObr = '" + sCodigoObra + "'" +
                                " AND GILTip = 'G' AND GILCosto = 'OB'" +
                                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'" +
                                " AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                                " and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";


            // Type 'I' CosGiol rows use the same three unit-code groups as type 'G'. All three of
            // their sums are subtracted in the final total.
            string sSQLGICajMAT = "SELECT SUM(GILImp) FROM CosGiol WHERE" +
                              " GILObr = '" + sCodigoObra + "'" +
                              " AND GILCap = '" + sCapituloIN + "'" +
                              " AND GILTip = 'I'" +
                              " AND GILCosto = 'OB'" +
                              " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                              " AND GILImp IS NOT NULL AND (GILUCod = ' ' OR GILUCod IS NULL)";


            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra
            string sSQLGICajUniMAT = "SELECT SUM(GILImp) FROM CosGiol" +
                                " INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod)" +
                            " WHERE GILObr = '" + sCodigoObra + "'" +
                                " AND GILTip = 'I' AND GILCosto = 'OB'" +
                                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'" +
                                " AND ParUnit.ParUniTip = 'MAT' AND ParUnit.TPreCod ='" + sPresupuestoActivo + "'";


            // Unmatched-code group for type 'I' rows. It is read into decGICajUniNONMAT and
            // subtracted.
            string sSQLGICajUNIMAT = "SELECT SUM(GILImp) FROM CosGiol" +
                            " WHERE GILObr = '" + sCodigoObra + "'" +
                                " AND GILTip = 'I' AND GILCosto = 'OB'" +
                                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'" +
                                " AND GilUCod <> ' ' AND GilUCod IS NOT NULL " +
                                " AND GilUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = CosGiol.GilObr " +
                                " and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";







            //Material consumido o mejor dicho facturado por la obra. Sale por la puerta el material.

            string sSQLIntArt1 = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1" +
                                " WHERE LIIDObr = '" + sCodigoObra + "'" +
                                " AND LIIDCap = '" + sCapituloIN + "'" +
                                " AND LIIDTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIDCost = 'OB' " +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND (LIDUCod = ' ' OR LIDUCod IS NULL)";

            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra
            string sSQLIntArt1UniMAT = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1" +
                                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod)" +
                            " WHERE LIIDObr = '" + sCodigoObra + "'" +
                                " AND LIIDCost = 'OB'" +
                                " AND LIIDTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND LIIDCap = '" + sCapituloIN + "'" +
                                " AND ParUnit.ParUniTip = 'MAT'" +
                                " AND ParUnit.TPreCod = '" + sPresupuestoActivo + "'";

            // INTART1 rows matched through the LIID columns add to the total. Every INTART1 query,
            // including the blank-unit one, also requires the row's budget column to equal the
            // budget code, so rows tied to another budget are never counted.
            string sSQLIntArt1UniNONMAT = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1" +
                                " WHERE LIIDObr = '" + sCodigoObra + "'" +
                                " AND LIIDCost = 'OB'" +
                                " AND LIIDTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND LIIDCap = '" + sCapituloIN + "'" +
                                " AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL " +
                            " AND LIDUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIDObr " +
                                " and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";




            // The same INTART1 table is read a second time through the LIIO columns (obra, cost
            // centre, chapter, budget, unit code), and these sums are subtracted. A row whose LIID
            // and LIIO columns both point at this obra, chapter and budget, with both unit codes
            // in matching groups, adds and subtracts the same LIArtPc * LIArtUni and nets to zero.
            string sSQLIntArt1OT = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1" +
                                " WHERE LIIOObr = '" + sCodigoObra + "'" +
                                " AND  LIIOCost = 'OB'" +
                                " AND LIIOCap = '" + sCapituloIN + "'" +
                                " AND LIIOTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND (LIOUCod = ' ' OR LIOUCod IS NULL)";

            //El de las unidades asociadas pero siendo material y del presupuesto activo de produccion de la obra en OT
            string sSQLIntArt1OTUniMAT = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1" +
                                " INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod)" +
                            " WHERE LIIOObr = '" + sCodigoObra + "'" +
                                " AND LIIOCost = 'OB'" +
                                " AND LIIOTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND LIIOCap = '" + sCapituloIN + "'" +
                                " AND ParUnit.ParUniTip = 'MAT'" +
                                " AND ParUnit.TPreCod ='" + sPresupuestoActivo + "'";

            // Unmatched-code group on the LIIO side. It is read into dec_IAOTUniNONMAT and
            // subtracted.
            string sSQLIntArt1OTUniNONMAT = "SELECT SUM(LIArtPc * LIArtUni) FROM Intart1" +
                                " WHERE LIIOObr = '" + sCodigoObra + "'" +
                                " AND LIIOCost = 'OB'" +
                                " AND LIIOTPre = '" + sPresupuestoActivo + "'" +
                                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL" +
                                " AND LIIOCap = '" + sCapituloIN + "'" +
                                " AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL " +
                                " AND LIOUCod NOT IN (Select ParUniCod from ParUnit where ParUnit.ObrCod = Intart1.LIIOObr " +
                                " and ParUnit.TPreCod = '" + sPresupuestoActivo + "')";


            // Each call is an independent SUM, so their order does not change the result. There is
            // no try/catch, so an exception from any call propagates and no partial total is
            // returned.
            decimal decMAT = objBBDD.ExecuteDecimal(sSQLMAT);
            decimal decUniMAT = objBBDD.ExecuteDecimal(sSQLUniMAT);
            decimal decUniNONMAT = objBBDD.ExecuteDecimal(sSQLUniNONMAT);
            decimal decOTMAT = objBBDD.ExecuteDecimal(sSQLOTMAT);
            decimal decOTUniMAT = objBBDD.ExecuteDecimal(sSQLOTUniMAT);
            decimal decOTUniNONMAT = objBBDD.ExecuteDecimal(sSQLOTUniNONMAT);
            decimal decGI = objBBDD.ExecuteDecimal(sSQLGI);
            decimal decGIUniMAT = objBBDD.ExecuteDecimal(sSQLGIUniMAT);
            decimal decGIUniNONMAT = objBBDD.ExecuteDecimal(sSQLGIUNIMAT);
            decimal decGICaj = objBBDD.ExecuteDecimal(sSQLGICajMAT);
            decimal decGICajUniMAT = objBBDD.ExecuteDecimal(sSQLGICajUniMAT);
            decimal decGICajUniNONMAT = objBBDD.ExecuteDecimal(sSQLGICajUNIMAT);
            decimal dec_IA = objBBDD.ExecuteDecimal(sSQLIntArt1);

            decimal dec_IAUniMAT = objBBDD.ExecuteDecimal(sSQLIntArt1UniMAT);
            decimal dec_IAUniNONMAT = objBBDD.ExecuteDecimal(sSQLIntArt1UniNONMAT);
            decimal dec_IAOT = objBBDD.ExecuteDecimal(sSQLIntArt1OT);
            decimal dec_IAOTUniMAT = objBBDD.ExecuteDecimal(sSQLIntArt1OTUniMAT);
            decimal dec_IAOTUniNONMAT = objBBDD.ExecuteDecimal(sSQLIntArt1OTUniNONMAT);

            // Every CosFaol group and the type 'G' CosGiol groups are added, the type 'I' groups
            // are subtracted, the INTART1 LIID groups are added and the LIIO groups subtracted.
            // Example: decMAT 100, decGI 30, decGICaj 10, dec_IA 20, dec_IAOT 5 and the rest zero
            // give 100 + 30 - 10 + 20 - 5 = 135.
            decimal decMATTOTAL = decMAT + decUniMAT + decUniNONMAT + decOTMAT + decOTUniMAT + decOTUniNONMAT +
                    decGI + decGIUniMAT + decGIUniNONMAT - decGICaj - decGICajUniMAT -
                    decGICajUniNONMAT + dec_IA + dec_IAUniMAT + dec_IAUniNONMAT -
                    dec_IAOT - dec_IAOTUniMAT - dec_IAOTUniNONMAT;

            // decimal.Round to two places uses banker's rounding (MidpointRounding.ToEven), so
            // 12.345 becomes 12.34 and 12.355 becomes 12.36.
            decMATTOTAL = decimal.Round(decMATTOTAL, 2);
            return (decMATTOTAL);

        }

        /// <summary>
        /// Returns the chapter's SUBCOFAL total of FsGlBasi for the date range, rounded to two
        /// decimals like CostoRealMAT. It applies no cost-centre, budget or unit-code filter and
        /// makes no budget lookup, so only the obra and chapter codes are escaped.
        /// </summary>
        public static decimal CostoRealSUB(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);

            string sConsulta = "SELECT SUM(FsGlBasi) FROM SUBCOFAL " +
                " WHERE ObrCod = '" + sObraIN + "' AND FsCapCod = '" + sCapituloIN + "' " +
                " AND FsGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            decimal decExit = objBBDD.ExecuteDecimal(sConsulta);
            decExit = decimal.Round(decExit, 2);
            return decExit;

        }

        /// <summary>
        /// Builds a chapter total from eight SUM queries accumulated into decGEN. It first adds
        /// hours times hourly price from ParTra and PartesI1, then the CosFaol, CosGiol and INTART1
        /// sources of CostoRealMAT with no unit-code split, so every unit code is included whatever
        /// its ParUnit type. Unlike CostoRealMAT and CostoRealSUB, no rounding is applied to the
        /// returned value.
        /// </summary>
        public static decimal CostoRealGEN(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Budget lookup uses the unescaped obra code, as in CostoRealMAT. The budget code then
            // filters both hours tables and both INTART1 queries.
            string sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sPres = EscaparComillas(sPres);
            decimal decGEN = new decimal(0);

            // Cost-centre columns in the two hours queries are compared after TRIM, so 'OB' padded
            // with spaces still matches. The CosFaol, CosGiol and INTART1 queries below compare
            // their cost-centre columns without trimming.
            string sSQLM = "SELECT SUM(PHoras * PHorPrec) FROM ParTra " +
                " WHERE PObra = '" + sObraIN + "' AND TRIM(PCenCos) = 'OB' AND PPres = '" + sPres + "' " +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PCap = '" + sCapituloIN + "'";
            decimal decSQLM = objBBDD.ExecuteDecimal(sSQLM);
            decGEN += decSQLM;

            string sSQLPI = "SELECT SUM(PIHoras * PIHorPrec) FROM PartesI1 " +
                " WHERE PIObra = '" + sObraIN + "' AND TRIM(PICenCos) = 'OB' AND PIPres = '" + sPres + "' " +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL AND PICap = '" + sCapituloIN + "'";
            decimal decSQLPI = objBBDD.ExecuteDecimal(sSQLPI);
            decGEN += decSQLPI;

            // Article-coded CosFaol lines with the same discount formula as CostoRealMAT, but with
            // no unit-code condition.
            string sSQLFAOL = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol" +
                   " WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' " +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND FCGLCap = '" + sCapituloIN + "'" +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL";
            decimal decSQLFAOL = objBBDD.ExecuteDecimal(sSQLFAOL);


            // Non-article lines summed from FCGLBasI, with zero amounts excluded as in
            // CostoRealMAT.
            string sSQLOTFAOL = "SELECT SUM(FCGLBasI) FROM CosFaol " +
                "WHERE FCGLObr = '" + sObraIN + "' AND FCGLCosto = 'OB' " +
                " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND FCGLCap = '" + sCapituloIN + "'" +
                " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL " +
                " AND FCGLPrec IS NOT NULL AND FCGLBasI != 0";
            decimal decSQLOTFAOL = objBBDD.ExecuteDecimal(sSQLOTFAOL);

            // The type 'G' sum is added and the type 'I' sum below is subtracted, matching the
            // signs in CostoRealMAT.
            string sSQLGI = "SELECT SUM(GILImp) FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND GILTip = 'G' AND GILCosto = 'OB' " +
                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'";
            decimal decSQLGI = objBBDD.ExecuteDecimal(sSQLGI);

            string sSQLGICaj = "SELECT SUM(GILImp) FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND GILTip = 'I' AND GILCosto = 'OB' " +
                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND GILImp IS NOT NULL AND GILCap = '" + sCapituloIN + "'";
            decimal decSQLGICaj = objBBDD.ExecuteDecimal(sSQLGICaj);


            // Both INTART1 queries keep the budget-code filter, so only rows for the looked-up
            // budget count. The LIID sum is added and the LIIO sum subtracted.
            string sSQLIntArt1 = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
                "WHERE LIIDObr = '" + sObraIN + "' AND LIIDCost = 'OB' " +
                            "AND LIIDTPre = '" + sPres + "'" +
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIDCap = '" + sCapituloIN + "'";
            decimal decSQLIntArt1 = objBBDD.ExecuteDecimal(sSQLIntArt1);

            string sSQLIntArt1OT = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 " +
                "WHERE LIIOObr = '" + sObraIN + "' AND  LIIOCost = 'OB' " +
                            "AND LIIOTPre = '" + sPres + "'" +
                " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND LIIOCap = '" + sCapituloIN + "'";
            decimal decSQLIntArt1OT = objBBDD.ExecuteDecimal(sSQLIntArt1OT);

            // The six material-side sums are combined in one step and added to the hours sums
            // already in decGEN. Example: hours 200, FAOL 100, OTFAOL 0, GI 30, GICaj 10, IntArt1
            // 20, IntArt1OT 5 gives 200 + 100 + 0 + 30 - 10 + 20 - 5 = 335.
            decGEN += decSQLFAOL + decSQLOTFAOL + decSQLGI - decSQLGICaj + decSQLIntArt1 - decSQLIntArt1OT;



            return decGEN;

        }
		
		
		
        /// <summary>
        /// Adds the MO, MAQ and MAT variants of ValorMedicionBasura for the same obra and date,
        /// evaluated left to right. Unlike the methods above, it takes no chapter and a single date
        /// rather than a range.
        /// </summary>
        public static decimal ValorMedicionBasura(string sCodigoObra, DateTime objDateTimeMed, BBDD objBBDD)
        {
            return (ValorMedicionBasuraMO(sCodigoObra, objDateTimeMed, objBBDD)
                + ValorMedicionBasuraMAQ(sCodigoObra, objDateTimeMed, objBBDD)
                + ValorMedicionBasuraMAT(sCodigoObra, objDateTimeMed, objBBDD));
        }
        #endregion
    }
}
