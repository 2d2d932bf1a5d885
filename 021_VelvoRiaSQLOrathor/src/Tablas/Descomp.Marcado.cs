/*
 * Reads figures for one descompuesto of an obra's production budget from the Descomp table and
 * related cost tables. Each method builds SQL text and runs it through the BBDD object it
 * receives. Each method asks ObraPres.PresuProduccion for the production budget code and uses it
 * as a filter key, so every lookup is limited to that budget. Most methods read one column of the
 * Descomp row keyed by obra, budget, capítulo and descompuesto. CostoRealBasuraMAT instead
 * combines six cost queries over a date range into one rounded figure, and the DataTable methods
 * load joined listings. The methods keep no state of their own and can be called in any order.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;
using Zalvovex.TiposDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    #region Descomp
    /// <summary>
    /// Gestiona la tabla Descomp
    /// </summary>
    public partial class Descomp
    {
        #region Constantes
        /// <summary>
        /// Returns the real cost for the obra and capítulo between the two dates, counting only
        /// cost rows marked 'OB' whose descompuesto is not one of the ParDesCod values already in
        /// Descomp for the same obra, capítulo and production budget. Six scalar sums are added and
        /// subtracted, and the result is rounded to two decimals. Both date bounds are inclusive
        /// because every query uses BETWEEN.
        /// </summary>
        public static decimal CostoRealBasuraMAT(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            #region Comentario Codigo
            /* El costo real para MAT = FCGLUni * FCGLPrec de CosFaol 
             * + LIArtPc * LIArtUni de Intart1 acabado en PC - LIArtPc * LIArtUni de Intart1 acabado en PO + GilImp de cosgiol
             * y que esten en las condiciones
            1.- FCGLObr 
            2.- FCGLCap
            3.- LiiDObr
            4.- LiiDCap
            5.- LiiOObr
            6.- LiiOCap
             y esten en el presupuesto de produccion.*/
            #endregion

            string sSQLSELECT = "";
            string sSQLSELECTINC = "";
            string sSQLSELECT_FILGG = "";
            string sSQLSELECTIPP = "";
            string sSQLSELECTIPC = "";
            // The budget code is looked up with the raw obra code, before the escaping below
            // changes it. The result is then escaped too, because it is embedded in the same
            // literals.
            string sPresProduc = ObraPres.PresuProduccion(sObraIN, objBBDD);
            // Assigned only once all six sums are known; it holds the unrounded total.
            decimal decCosteRealBasura;

            // Unlike the later methods, which use TratarCadena, these queries concatenate the
            // values between single quotes directly. Each value therefore passes through
            // EscaparComillas first, and the escaped strings are the ones used in every query
            // below.
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sPresProduc = EscaparComillas(sPresProduc);

            // Sums the net amount of CosFaol lines that have an article code. For each line it
            // takes units times price minus the discount percentage on that product. Example:
            // FCGLUni 10, FCGLPrec 5 and FCGLDto 20 give 50 minus 10, which is 40. The explicit
            // FCGLDes IS NULL keeps lines with no descompuesto, which NOT IN alone would drop
            // because a comparison with NULL is unknown.
            sSQLSELECT = "SELECT SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) FROM CosFaol WHERE" +
                " FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND" +
                " (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod" +
                " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN +
                "' AND TPreCod = '" + sPresProduc + "')) AND FCGLCodArt <> ' ' AND" +
                " FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGFec BETWEEN " +
                objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // Sums the same CosFaol lines as sSQLSELECT, except that here the article code is
            // blank or NULL, and it takes FCGLBasI instead of computing units times price. The two
            // article-code conditions split CosFaol rows into two groups that do not overlap, so
            // no line is counted twice. FCGLUni and FCGLPrec must still be non-null even though
            // they are not used in the sum.
            sSQLSELECTINC = "SELECT SUM(FCGLBasI) FROM CosFaol WHERE" +
                " FCGLObr = '" + sObraIN + "' AND FCGLCap = '" + sCapituloIN + "' AND" +
                " (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod" +
                " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN +
                "' AND TPreCod = '" + sPresProduc + "')) AND (FCGLCodArt = ' ' OR" +
                " FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGFec BETWEEN " +
                objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // Sums GILImp of CosGiol rows of type 'G' with the same obra, capítulo, descompuesto
            // exclusion, 'OB' cost mark and date range, using GILFech as the date. This sum is
            // added to the total.
            sSQLSELECT_FILGG = "SELECT SUM(GILImp) FROM CosGiol WHERE" +
                " GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND" +
                " (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod" +
                " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN +
                "' AND TPreCod = '" + sPresProduc + "'))" +
                " AND GILTip = 'G' AND GILCosto = 'OB' AND GILFech BETWEEN " +
                objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // Appended after the main text, so it joins the WHERE clause as one more AND condition
            // after the date range.
            sSQLSELECT_FILGG += " AND GILImp IS NOT NULL"; 
            

            // Same filter as sSQLSELECT_FILGG but on imputations, GILTip 'I'. Its result is
            // subtracted in the final formula.
            sSQLSELECTIPP = "SELECT SUM(GILImp) FROM CosGiol WHERE" +
                " GILObr = '" + sObraIN + "' AND GILCap = '" + sCapituloIN + "' AND" +
                " (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod" +
                " FROM Descomp WHERE ObrCod ='" + sObraIN + "' AND CapCod = '" + sCapituloIN +
                "' AND TPreCod = '" + sPresProduc + "'))" +
                " AND GILTip = 'I' AND GILCosto = 'OB' AND GILFech BETWEEN " +
                objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // With this condition, NULL imports are skipped in the 'I' sum just as in the 'G' sum
            // above.
            sSQLSELECTIPP += " AND GILImp IS NOT NULL";

            // Sums LIArtPc times LIArtUni in INTART1, selecting rows by the LIID* obra, capítulo,
            // descompuesto and cost columns. This sum is added to the total.
            sSQLSELECTIPC = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 WHERE" +
                                " LIIDObr = '" + sObraIN + "' AND LIIDCap = '" + sCapituloIN + "' AND (LIIDDCod IS NULL OR LIIDDCod NOT IN" +
                                " (SELECT DISTINCT ParDesCod FROM Descomp WHERE ObrCod ='" + sObraIN +
                                "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresProduc + "')) AND LIIDCost = 'OB' AND LIIntFec BETWEEN " +
                                objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            // NULL price or units are skipped here, so the product is only formed over rows where
            // both are present.
            sSQLSELECTIPC += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL";

            // Same product and table as sSQLSELECTIPC, but selected by the LIIO* columns. Its sum
            // is subtracted from the total. Both queries filter on the same date column, LIIntFec.
            string sSQLSELECTIPO = "SELECT SUM(LIArtPc * LIArtUni) FROM INTART1 WHERE" +
                                      " LIIOObr = '" + sObraIN + "' AND LIIOCap = '" + sCapituloIN + "' AND (LIIODCod IS NULL OR LIIODCod NOT IN" +
                                      " (SELECT DISTINCT ParDesCod FROM Descomp WHERE ObrCod ='" + sObraIN +
                                      "' AND CapCod = '" + sCapituloIN + "' AND TPreCod = '" + sPresProduc + "')) AND  LIIOCost = 'OB' AND LIIntFec BETWEEN " +
                                      objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);
            sSQLSELECTIPO += " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL";

            // Each query runs separately against the database; none depends on another's result,
            // so their order here does not change the total. The variable names do not describe
            // the queries. For example, this one holds the FCGLBasI sum from sSQLSELECTINC, and
            // the next holds the net units-times-price sum from sSQLSELECT.
            decimal decGILImpDestinoDescompuestoMenosAcopios = objBBDD.ExecuteDecimal(sSQLSELECTINC);
            decimal decFCGMasFaolImpMasCosGIol = objBBDD.ExecuteDecimal(sSQLSELECT);
            decimal decCosGiol = objBBDD.ExecuteDecimal(sSQLSELECT_FILGG);
            decimal decIPP = objBBDD.ExecuteDecimal(sSQLSELECTIPP);
            decimal decIPO = objBBDD.ExecuteDecimal(sSQLSELECTIPO);
            decimal decIPC = objBBDD.ExecuteDecimal(sSQLSELECTIPC);
            // Worked example: CosFaol with article 40, CosFaol without article 15, CosGiol 'G' 30,
            // LIIO* 8, LIID* 12 and CosGiol 'I' 5 give 40 + 15 + 30 − 8 + 12 − 5, which is 84.
            decCosteRealBasura = decFCGMasFaolImpMasCosGIol + decGILImpDestinoDescompuestoMenosAcopios + decCosGiol - decIPO + decIPC - decIPP;
            // Math.Round on a decimal with no mode rounds halves to the even neighbour. For
            // example, 2.345 becomes 2.34 and 2.355 becomes 2.36.
            return Math.Round(decCosteRealBasura,2);
        }

        #endregion

        #region Métodos de Objeto de Negocio

        /// <summary>
        /// Reads DSUniCon from the Descomp row keyed by obra, production budget, capítulo and
        /// descompuesto. Every single-column getter below follows this pattern and differs only in
        /// the column read and the Execute call used.
        /// </summary>
        public static decimal UnidadesContratadas(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades ya contratadas del descompuesto indicado.
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            // The WHERE keyword and the bare "AND" literals have no surrounding spaces, so the
            // query relies on each TratarCadena fragment bringing its own spacing. PresuProduccion
            // is called inside the expression, so each call of this method costs one extra
            // database query before the SELECT.
            sSQLSelect = "SELECT DSUniCon" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            // The query returns the single DSUniCon value. How ExecuteDecimal handles no matching
            // row or a NULL column is up to BBDD.
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Same key and pattern as UnidadesContratadas, but reads DSUniPenEj.
        /// </summary>
        public static decimal UnidadesPendientesEjecucion(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades pendientes de ejecución del descompuesto indicado.
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            // The four conditions pin the row to one descompuesto within one capítulo of the
            // obra's production budget; rows of other budgets for the same obra are never read.
            sSQLSelect = "SELECT DSUniPenEj" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Same four-key lookup, reading DSPrePPro.
        /// </summary>
        public static decimal PrecioPrevistoProyecto(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve el precio previsto de proyecto del descompuesto indicado.
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSPrePPro" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Same four-key lookup, reading DSPv3.
        /// </summary>
        public static decimal PrecioVenta(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve el precio de venta del descompuesto indicado.
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSPv3" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }


        /// <summary>
        /// Reads DSSUniMaq for the four-key row. The UnidadesMarcado* methods read the DSSUni*
        /// columns of that row, one column per method.
        /// </summary>
        public static decimal UnidadesMarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //'sCodigoObra: código de la obra.
            //'sCodigoCapitulo: código del capítulo.
            //'sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //'Esta función devuelve las unidades  de la maquinaria
            //'-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSUniMaq" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSUniPA for the four-key row.
        /// </summary>
        public static decimal UnidadesMarcadoPartidas(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades  de las partidas
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSUniPA" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSUniMO for the four-key row.
        /// </summary>
        public static decimal UnidadesMarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades  de la mano de obra
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSUniMO" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSUniMT for the four-key row.
        /// </summary>
        public static decimal UnidadesMarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades  del material
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSUniMT" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSUniTot for the four-key row. The value comes from its own column and is not
        /// computed here from the other DSSUni* columns.
        /// </summary>
        public static decimal UnidadesMarcadoTotales(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve las unidades  totales
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSUniTot" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSImpMaq for the four-key row. The ImporteMarcado* methods read the DSSImp*
        /// columns, one per method, each returned as a decimal.
        /// </summary>
        public static decimal ImporteMarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve el importe  de la maquinaria
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSImpMaq" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSImpPA for the four-key row.
        /// </summary>
        public static decimal ImporteMarcadoPartidas(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve el importe  de las partidas
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSImpPA" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSImpMT for the four-key row.
        /// </summary>
        public static decimal ImporteMarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //'sCodigoObra: código de la obra.
            //'sCodigoCapitulo: código del capítulo.
            //'sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //'Esta función devuelve el importe  del material
            //'-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSImpMT" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSImpMO for the four-key row.
        /// </summary>
        public static decimal ImporteMarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //'sCodigoObra: código de la obra.
            //'sCodigoCapitulo: código del capítulo.
            //'sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //'Esta función devuelve el importe  de la mano de obra
            //'-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSImpMO" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Reads DSSImpTot from its own column; it is not computed here as a sum of the other
        /// DSSImp* values.
        /// </summary>
        public static decimal ImporteMarcadoTotal(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve el importe  total
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT DSSImpTot" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteDecimal(sSQLSelect);
        }

        /// <summary>
        /// Visualiza las unidades de mano de obra marcadas por subcontratas
        /// </summary>
        /// sCodigoObra [IN]: Codigo de obra
        /// sCodigoCapitulo [IN]: codigo de capitulo
        /// sCodigoDescompuesto [IN]: codigo del descompuesto
        public static long MarcadoManoObra(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            // Keeps a local reference to objBBDD.SQL so the four TratarCadena calls share one
            // fragment builder. The query uses the same four keys as the decimal getters.
            SQL objSQLTemp = objBBDD.SQL;
            string sSQLSelect = "SELECT DSSubtMO" +
                         " FROM Descomp" +
                         " WHERE"
                         + objSQLTemp.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objSQLTemp.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objSQLTemp.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objSQLTemp.TratarCadena("ParDesCod", sCodigoDescompuesto);
            // DSSubtMO is read with ExecuteInt64, so callers get a long, not a decimal as the
            // Unidades* methods return.
            return objBBDD.ExecuteInt64(sSQLSelect);
        }

        /// <summary>
        /// Visualiza las unidades de material marcadas por subcontratas
        /// </summary>
        /// sCodigoObra [IN]: Codigo de obra
        /// sCodigoCapitulo [IN]: codigo de capitulo
        /// sCodigoDescompuesto [IN]: codigo del descompuesto
        public static long MarcadoMaterial(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            // Same pattern as MarcadoManoObra, reading DSSubtMT.
            SQL objSQLTemp = objBBDD.SQL;
            string sSQLSelect = "SELECT DSSubtMT" +
                         " FROM Descomp" +
                         " WHERE"
                         + objSQLTemp.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objSQLTemp.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objSQLTemp.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objSQLTemp.TratarCadena("ParDesCod", sCodigoDescompuesto);
            // Returned as a long through ExecuteInt64, like the other Marcado* methods.
            return objBBDD.ExecuteInt64(sSQLSelect);
        }

        /// <summary>
        /// Visualiza las unidades de maquinaria marcadas por subcontratas
        /// </summary>
        /// sCodigoObra [IN]: Codigo de obra
        /// sCodigoCapitulo [IN]: codigo de capitulo
        /// sCodigoDescompuesto [IN]: codigo del descompuesto
        public static long MarcadoMaquinaria(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            // Same pattern, reading DSSubtMQ.
            SQL objSQLTemp = objBBDD.SQL;
            string sSQLSelect = "SELECT DSSubtMQ" +
                         " FROM Descomp" +
                         " WHERE"
                         + objSQLTemp.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objSQLTemp.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objSQLTemp.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objSQLTemp.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteInt64(sSQLSelect);
        }

        /// <summary>
        /// Visualiza las unidades de partidas marcadas por subcontratas
        /// </summary>
        /// sCodigoObra [IN]: Codigo de obra
        /// sCodigoCapitulo [IN]: codigo de capitulo
        /// sCodigoDescompuesto [IN]: codigo del descompuesto
        public static long MarcadoPartida(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            // Same pattern, reading DSSubtPA.
            SQL objSQLTemp = objBBDD.SQL;
            string sSQLSelect = "SELECT DSSubtPA" +
                         " FROM Descomp" +
                         " WHERE"
                         + objSQLTemp.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objSQLTemp.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objSQLTemp.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objSQLTemp.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteInt64(sSQLSelect);
        }

        /// <summary>
        /// Visualiza las unidades totales marcadas por subcontratas
        /// </summary>
        /// sCodigoObra [IN]: Codigo de obra
        /// sCodigoCapitulo [IN]: codigo de capitulo
        /// sCodigoDescompuesto [IN]: codigo del descompuesto
        public static long MarcadoTotal(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            // Same pattern, reading DSSubtTot from its own column, not adding up the other DSSubt*
            // values.
            SQL objSQLTemp = objBBDD.SQL;
            string sSQLSelect = "SELECT DSSubtTot" +
                         " FROM Descomp" +
                         " WHERE"
                         + objSQLTemp.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objSQLTemp.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objSQLTemp.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objSQLTemp.TratarCadena("ParDesCod", sCodigoDescompuesto);
            return objBBDD.ExecuteInt64(sSQLSelect);
        }

        /// <summary>
        /// Same four-key lookup, reading Descripc.
        /// </summary>
        public static string DescripcionLarga(string sCodigoObra, string sCodigoCapitulo, string sCodigoDescompuesto, BBDD objBBDD)
        {
            #region "params"
            //---------------------- PARAMETROS DE ENTRADA ----------------------
            //sCodigoObra: código de la obra.
            //sCodigoCapitulo: código del capítulo.
            //sCodigoDescompuesto: código del descompuesto.
            //---------------------- PARAMETROS DE SALIDA -----------------------
            //Esta función devuelve la descripción larga del descompuesto indicado.
            //-------------------------------------------------------------------
            #endregion

            string sSQLSelect;
            sSQLSelect = "SELECT Descripc" +
                         " FROM Descomp" +
                         " WHERE"
                         + objBBDD.SQL.TratarCadena("ObrCod", sCodigoObra) + "AND"
                         + objBBDD.SQL.TratarCadena("TPreCod", ObraPres.PresuProduccion(sCodigoObra, objBBDD)) + "AND"
                         + objBBDD.SQL.TratarCadena("CapCod", sCodigoCapitulo) + "AND"
                         + objBBDD.SQL.TratarCadena("ParDesCod", sCodigoDescompuesto);
            // Returned as a string through ExecuteString, unlike the numeric getters above.
            return objBBDD.ExecuteString(sSQLSelect);
        }
        #endregion

        /// <summary>
        /// Loads the authorised subcontract requests of the obra for one provider into a DataTable.
        /// Each row is joined to its descompuesto data in the production budget. It keeps rows that
        /// have no subcontract and rows whose subcontract is in the requested state.
        /// </summary>
        public static DataTable DescompSubcontrata(string sCodigoObra, long iProveedor, VelvoRia.LogicaNegocio.Enumerados.EstadoSubcontrata eEstadoSubcontrata, BBDD objBBDD)
        {
            string sSQLSELECT = null;
            // Fetched once, before the query text, and used only for the ParDesco join condition.
            string sPresuProduccion = ObraPres.PresuProduccion(sCodigoObra, objBBDD);

            // The table is named "Descompuestos"; its columns come from the SELECT aliases once
            // CargarDataTable fills it.
            DataTable dtbDescompoRetorn = new DataTable("Descompuestos");

            // The inner query TablaTemp takes the obra's G12ProSu rows where Autoriza equals the
            // integer form of true. It left-joins G12SubPr on all five keys, so SubcoCod is NULL
            // when there is no match. ParDesco is inner-joined for the production budget, so
            // requests without a budget descompuesto are dropped. The outer WHERE keeps rows with
            // no G12Subco match, or whose Estado equals the enum member's name from ToString. NVL
            // turns missing import, units and discount into 0. DescPresupuestado is import times
            // discount over 100; for example, 1000 with 15 gives 150. DISTINCT removes repeated
            // rows. There is no space before ORDER BY, so the PrRCod fragment must end with its
            // own spacing.
            sSQLSELECT = "SELECT DISTINCT"
                        + @" NVL(TablaTemp.Importe,0) AS ImpPresupuestado, TablaTemp.ParDesCod AS CodDescompuesto,ParDesco.ParDesDes AS DescDescompuesto,"
                        + @" NVL(TablaTemp.Unidades,0) AS UnidPresupuestadas, ParDesco.ParDesTipU AS TipoUnidad, ParDesco.FamDesCod AS FamCodFamiliaDescomp,"
                        + @"ParDesco.FamSDesCod AS CodSubfamiliaDescomp, TablaTemp.TipoSubc AS TipoSubc,"
                        + @" (NVL(TablaTemp.Importe,0) * (NVL(TablaTemp.Descuento,0)/100)) AS DescPresupuestado"
                        + @" FROM (SELECT G12ProSu.ObrCod AS ObrCod, G12ProSu.PrRCod AS PrRCod, G12ProSu.CapCod AS CapCod, G12ProSu.ParDesCod AS ParDesCod, G12ProSu.TipoSubc AS TipoSubc,"
                        + @"G12ProSu.FePetici AS FePetici, G12ProSu.Importe AS Importe,G12ProSu.Unidades AS Unidades,G12ProSu.Descuento AS Descuento,"
                        + @" G12Subpr.SubcoCod AS SubcoCod,G12ProSu.Autoriza AS Autoriza"
                        + @" FROM G12ProSu LEFT JOIN G12SubPr ON G12ProSu.ObrCod=G12SubPr.ObrCod AND G12ProSu.PrRCod=G12SubPr.PrRCod"
                        + @" AND G12ProSu.CapCod=G12SubPr.CapCod AND G12ProSu.ParDesCod=G12SubPr.ParDesCod"
                        + @" AND G12ProSu.TipoSubc=G12SubPr.TipoSubc "
                        + @" WHERE " + objBBDD.SQL.TratarCadena("G12ProSu.ObrCod", sCodigoObra)
                        + @" AND " + objBBDD.SQL.TratarNumero("G12ProSu.Autoriza", GEnumerados.ToInt(GEnumerados.Booleano.True)) + ") TablaTemp"
                        + " INNER JOIN ParDesco ON ParDesco.ObrCod = TablaTemp.ObrCod "
                        + @" AND " + objBBDD.SQL.TratarCadena("ParDesco.TPreCod", sPresuProduccion) + @" AND ParDesco.ParDesCod = TablaTemp.ParDesCod"
                        + @" LEFT JOIN G12Subco ON TablaTemp.SubcoCod=G12Subco.SubcoCod"
                        + @" WHERE (" + objBBDD.SQL.NuloNumerico("G12Subco.SubcoCod")
                        + @" OR " + objBBDD.SQL.TratarCadena("G12Subco.Estado", eEstadoSubcontrata.ToString()) + ")"
                        + @" AND " + objBBDD.SQL.TratarNumero("TablaTemp.PrRCod", iProveedor)
                        + @"ORDER BY CodDescompuesto, TipoSubc";
            // CargarDataTable fills the table created above, and the same instance is returned.
            objBBDD.CargarDataTable(dtbDescompoRetorn, sSQLSELECT);
            return dtbDescompoRetorn;
        }

        /// <summary>
        /// Lists every Descomp row of the obra's production budget with its capítulo description
        /// and its ParDesco description and unit type.
        /// </summary>
        public static DataTable DescompCapitulo(string sCodigoObra, BBDD objBBDD)
        {
            // A local alias for the SQL fragment builder, used by both WHERE conditions below.
            SQL ssql=objBBDD.SQL;
            DataTable dtbDescompoRetorn = new DataTable();

            // Both joins are inner, so a Descomp row without a matching Capitulo row or ParDesco
            // row in the same budget is left out. There is no ORDER BY, so rows come back in
            // whatever order the database returns them.
            string sSQLSELECT = "SELECT DESCOMP.CAPCOD, CAPITULO.CAPDES, DESCOMP.PARDESCOD, PARDESCO.PARDESDES,"
                + "DESCOMP.PARDESCON, PARDESCO.PARDESTIPU, DESCOMP.PARDESUNI"
                + " FROM DESCOMP"
                + " INNER JOIN CAPITULO ON (DESCOMP.OBRCOD = CAPITULO.OBRCOD AND"
                + " DESCOMP.TPRECOD = CAPITULO.TPRECOD AND DESCOMP.CAPCOD = CAPITULO.CAPCOD)"
                + " INNER JOIN PARDESCO ON (DESCOMP.OBRCOD = PARDESCO.OBRCOD AND DESCOMP.TPRECOD = PARDESCO.TPRECOD AND DESCOMP.PARDESCOD = PARDESCO.PARDESCOD)"
                + " WHERE" +
                ssql.TratarCadena("DESCOMP.OBRCOD", sCodigoObra) + "AND" +
                ssql.TratarCadena("DESCOMP.TPRECOD", ObraPres.PresuProduccion(sCodigoObra, objBBDD));

            // Fills the unnamed DataTable with the joined columns and returns it.
            objBBDD.CargarDataTable(dtbDescompoRetorn, sSQLSELECT);
            return dtbDescompoRetorn;
        }

        /// <summary>
        /// Reads COSTO from the view VL_COSTO_DESCOMPUESTOS for the obra, its production budget and
        /// the descompuesto. This method takes no capítulo parameter, and the query does not filter
        /// by capítulo.
        /// </summary>
        public static decimal DescompCapituloCosto(string sCodigoObra,string sDescompuesto, BBDD objBBDD)
        {
            SQL objSQLTemp = objBBDD.SQL;
            // The view's key columns are OBRA, PRESUPUESTO and DESCOMPUESTO, which differ from the
            // Descomp column names used elsewhere in this class.
            string sSQLSELECT = "SELECT COSTO FROM VL_COSTO_DESCOMPUESTOS "
                + " WHERE" + objSQLTemp.TratarCadena("OBRA", sCodigoObra)+"AND" +
                objSQLTemp.TratarCadena("PRESUPUESTO", ObraPres.PresuProduccion(sCodigoObra, objBBDD))+"AND" +
                objSQLTemp.TratarCadena("DESCOMPUESTO", sDescompuesto); 

            // Returns the single COSTO value through ExecuteDecimal. If several rows match these
            // three keys, which one is used depends on ExecuteDecimal.
            return objBBDD.ExecuteDecimal(sSQLSELECT);
        }
    }
    #endregion
}
