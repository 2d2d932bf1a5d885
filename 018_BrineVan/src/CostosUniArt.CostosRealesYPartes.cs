/*
 * Gathers cost rows for one obra from invoice lines, expense and income lines, article
 * interchanges and worker and machine time sheets, optionally narrowed to a chapter and a
 * breakdown code, and returns each result as a DataTable named CostoReal. Every query is built as
 * a string. Text values pass through Escapar, worker numbers through Numero and dates through
 * SQL.TratarFecha before being concatenated in. The dtCostosRealesMAT overloads load six queries
 * into one table and then rewrite the descriptions of interchange rows; every other method runs a
 * single query. Overloads of the same name differ only in the extra WHERE filters they add.
 */
namespace BrineVan
{
    using System;
    using System.Data;
    using System.Globalization;
    using Zalvovex.BaseDatos;
    using Zalvovex.FuncionesOrathor.Tablas;

    public partial class CostosUniArt
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Brien
        /// becomes O''Brien. Null comes back as null, and concatenating null into a C# string adds
        /// nothing, so that filter compares against ''.
        /// </summary>
        private static string Escapar(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Normalises a worker number before it is placed unquoted into SQL. NumberStyles.Integer
        /// accepts surrounding whitespace and a leading sign, so " 007" becomes "7" and "-3" stays
        /// "-3". Non-integer text throws FormatException, values outside the long range throw
        /// OverflowException and null throws ArgumentNullException, so in those cases no query is
        /// built.
        /// </summary>
        private static string Numero(string sValor)
        {
            return long.Parse(sValor, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #region Materiales MAT

        /// <summary>
        /// Collects rows with cost centre 'OB' dated between the two dates for one obra, chapter
        /// and unit code (sUnitario), drawn from six sources and tagged in the Tipo column. All six
        /// queries select the same twelve leading columns in the same order (Tipo, Proveedor,
        /// Fecha, Articulo, Concepto, Factura, NumArt, PrecioArt, Importe, FAR, Contador, Lineas),
        /// so their rows line up in one table; the two interchange queries add two more columns.
        /// </summary>
        public static DataTable dtCostosRealesMAT(string sObraIN, string sCapituloIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql, sSql2, sSql3, sSql4, sSql5, sSql6;

            // Selects invoice lines that carry an article code. Importe is units times price minus
            // the line discount percentage: 10 units at 5 with FCGLDto 20 gives 50 - (10*5*20)/100
            // = 40. The expression is wrapped by SQL.BugDecimal before being embedded.
            sSql = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                 + " FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, "
                 + SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                 + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                 + " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' "
                 + " AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' "
                 + " AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            // Uses the same CosFaol filters as the query above but takes the opposite article-code
            // test, so each matching invoice line falls into exactly one of the two. Lines whose
            // code is blank or NULL become 'F.Global' rows with one unit and FCGLBasI as both
            // price and amount.
            sSql2 = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, "
                  + " FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                  + " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' "
                  + " AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) "
                  + " AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            // Expense lines (GILTip 'G') from CosGiol keep their amount unchanged. Proveedor,
            // Articulo and Factura are constants so that the column list still matches the invoice
            // queries.
            sSql3 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, "
                  + " 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas "
                  + " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' "
                  + " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin)
                  + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            // Income lines (GILTip 'I') use the same columns as expenses but with the amount
            // negated, so a sum of Importe over the table nets income against costs; an income of
            // 200 appears as -200.
            sSql4 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, "
                  + " 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas "
                  + " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' "
                  + " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin)
                  + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            // Interchange lines where this obra, chapter and unit are the destination (LIID*
            // columns) get a positive amount of units times LIArtPC. LIOEFIm and LIIntEmp are
            // selected only so the loop below can resolve the article description.
            sSql5 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, "
                  + "LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, "
                  + "(LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp "
                  + " FROM IntArt1 WHERE LIIDObr = '" + Escapar(sObraIN) + "' AND LIIDCap = '" + Escapar(sCapituloIN) + "' "
                  + " AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIDUCod = '" + Escapar(sUnitario) + "'";

            // Reads the same IntArt1 lines from the origin side (LIIO* columns), with price and
            // amount negated so that material sent away lowers this obra's total; 4 units at 12.5
            // give -50.
            sSql6 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, "
                  + "' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, "
                  + "(LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp "
                  + " FROM IntArt1 WHERE LIIOObr = '" + Escapar(sObraIN) + "' AND LIIOCap = '" + Escapar(sCapituloIN) + "' "
                  + " AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIOUCod = '" + Escapar(sUnitario) + "'";

            // All six results go into the same DataTable in this order. The loop below reads
            // LIOEFIm and LIIntEmp, which only the last two queries select, so those columns must
            // be present in dt before it runs.
            BBDD.CargarDataTable(dt, sSql);
            BBDD.CargarDataTable(dt, sSql2);
            BBDD.CargarDataTable(dt, sSql3);
            BBDD.CargarDataTable(dt, sSql4);
            BBDD.CargarDataTable(dt, sSql5);
            BBDD.CargarDataTable(dt, sSql6);

            // Overwrites Concepto on interchange rows with the text from
            // GArticul.DescripcionArticulo for the row's article. It passes LIOEFIm when
            // BBDD.IsNulo says it is not null, and LIIntEmp otherwise, so the LIIDDesC or LIIODesC
            // value selected above does not survive for these rows.
            foreach (DataRow drShmd in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                if (!BBDD.IsNulo(drShmd["LIOEFIm"], typeof(string)))
                {
                    drShmd["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drShmd["Articulo"]), Convert.ToString(drShmd["LIOEFIm"]));
                }
                else
                {
                    drShmd["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drShmd["Articulo"]), Convert.ToString(drShmd["LIIntEmp"]));
                }
            }

            //Cambiar Nombre.
            dt.TableName = "CostoReal";

            return dt;
        }


        /// <summary>
        /// Performs the same six-source collection, description rewrite and table name as the
        /// overload above, narrowed further to one breakdown code. Each source matches sDescompIN
        /// against its own column: FCGLDes for both invoice queries, GILDes for expenses and
        /// income, LIIDDCod on the destination side and LIIODCod on the origin side.
        /// </summary>
        public static DataTable dtCostosRealesMAT(string sObraIN, string sCapituloIN, string sDescompIN, string sUnitario, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql, sSql2, sSql3, sSql4, sSql5, sSql6;

            // Adds the FCGLDes match to the invoice-line filters; the Importe formula is
            // unchanged, e.g. 3 units at 100 with 10 percent discount gives 270.
            sSql = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                 + " FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, "
                 + SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                 + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                 + " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGLDes = '" + Escapar(sDescompIN) + "' "
                 + " AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt <> ' ' "
                 + " AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            sSql2 = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, "
                  + " FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                  + " FROM CosFaol WHERE FCGLObr = '" + Escapar(sObraIN) + "' AND FCGLCap = '" + Escapar(sCapituloIN) + "' AND FCGLDes = '" + Escapar(sDescompIN) + "' "
                  + " AND FCGFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) "
                  + " AND FCGLCosto = 'OB' AND FCGLCodUni = '" + Escapar(sUnitario) + "'";

            sSql3 = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, "
                  + " 1 as NumArt, GILImp as PrecioArt, GILImp as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas "
                  + " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILDes = '" + Escapar(sDescompIN) + "' "
                  + " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin)
                  + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            sSql4 = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, "
                  + " 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe, ' ' as FAR, GICont as Contador, GILCont as Lineas "
                  + " FROM CosGiol WHERE GILObr = '" + Escapar(sObraIN) + "' AND GILCap = '" + Escapar(sCapituloIN) + "' AND GILDes = '" + Escapar(sDescompIN) + "' "
                  + " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin)
                  + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILUcod = '" + Escapar(sUnitario) + "'";

            sSql5 = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, "
                  + "LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, "
                  + "(LIArtUni * LIArtPC) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp "
                  + " FROM IntArt1 WHERE LIIDObr = '" + Escapar(sObraIN) + "' AND LIIDCap = '" + Escapar(sCapituloIN) + "' AND LIIDDCod = '" + Escapar(sDescompIN) + "' "
                  + " AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND LIIDCost = 'OB' AND LIDUCod = '" + Escapar(sUnitario) + "'";

            sSql6 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, "
                  + "' ' as Factura, LIArtUni as NumArt, (LIArtPC * -1) as PrecioArt, "
                  + "(LIArtUni * LIArtPC * -1) as Importe, ' ' as FAR, IntCod as Contador, 0 as Lineas, LIOEFIm, LIIntEmp "
                  + " FROM IntArt1 WHERE LIIOObr = '" + Escapar(sObraIN) + "' AND LIIOCap = '" + Escapar(sCapituloIN) + "' AND LIIODCod = '" + Escapar(sDescompIN) + "' "
                  + " AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) + " AND LIIOCost = 'OB' AND LIOUCod = '" + Escapar(sUnitario) + "'";

            BBDD.CargarDataTable(dt, sSql);
            BBDD.CargarDataTable(dt, sSql2);
            BBDD.CargarDataTable(dt, sSql3);
            BBDD.CargarDataTable(dt, sSql4);
            BBDD.CargarDataTable(dt, sSql5);
            BBDD.CargarDataTable(dt, sSql6);

            foreach (DataRow drShmd in dt.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                if (!BBDD.IsNulo(drShmd["LIOEFIm"], typeof(string)))
                {
                    drShmd["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drShmd["Articulo"]), Convert.ToString(drShmd["LIOEFIm"]));
                }
                else
                {
                    drShmd["Concepto"] = GArticul.DescripcionArticulo(Convert.ToString(drShmd["Articulo"]), Convert.ToString(drShmd["LIIntEmp"]));
                }
            }

            //Cambiar Nombre.
            dt.TableName = "CostoReal";

            return dt;
        }

        #endregion

        #region Mano de obra MAO

        /// <summary>
        /// Selects the ParTra time-sheet lines of one worker in an obra over a date range. It keeps
        /// only lines with no unit (PUniCod a single blank) and trimmed cost centre 'OB', and drops
        /// chapters whose code starts with '#'. The inner join with Trabajad also drops sheet lines
        /// whose worker has no Trabajad row.
        /// </summary>
        public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            // Chooses the SQL string-concatenation operator for the Nombre column: '||' by
            // default, or '+' when BBDD.IsAccess() reports an Access database.
            string signo = " || ";
            if (BBDD.IsAccess())
            {
                signo = " + ";
            }

            // Nombre joins the trimmed first name and both surnames with single spaces. Importe is
            // hourly price times hours, so 7.5 hours at 20 gives 150. The worker number goes
            // through Numero and is compared without quotes, so it must parse as an integer.
            string sSql = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + signo + " ' ' " + signo + " TRIM(TraAp1) " + signo + " ' ' " + signo + " TRIM(TraAp2)) AS Nombre, "
                            + "Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin "
                            + " FROM ParTra "
                            + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden"
                            + " WHERE PObra = '" + Escapar(sObraIN) + "'"
                            + " AND PUniCod = ' '"
                            + " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + ""
                            + " AND TRIM(Partra.PCenCos) = 'OB'"
                            + " AND PCap NOT LIKE '#%'"
                            + " AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }


        /// <summary>
        /// Runs the same query as the overload without a chapter, except that it keeps only rows
        /// whose PCap equals sCapituloIN exactly instead of excluding '#'-prefixed chapters.
        /// </summary>
        public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string signo = " || ";
            if (BBDD.IsAccess())
            {
                signo = " + ";
            }

            // Only the chapter line differs from the previous query; the name building, the
            // numeric worker filter and the blank-unit and 'OB' conditions are identical.
            string sSql = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + signo + " ' ' " + signo + " TRIM(TraAp1) " + signo + " ' ' " + signo + " TRIM(TraAp2)) AS Nombre, "
                            + "Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin "
                            + " FROM ParTra "
                            + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden "
                            + " WHERE PObra = '" + Escapar(sObraIN) + "'"
                            + " AND PUniCod = ' '"
                            + " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + ""
                            + " AND TRIM(Partra.PCenCos) = 'OB'"
                            + " AND PCap = '" + Escapar(sCapituloIN) + "' "
                            + " AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }


        /// <summary>
        /// Adds a PDes match on the breakdown code to the chapter filter of the previous overload;
        /// the concatenation operator is chosen the same way.
        /// </summary>
        public static DataTable dtPartesSueltosMAO(string sTraOrdenIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string signo = " || ";
            if (BBDD.IsAccess())
            {
                signo = " + ";
            }

            string sSql = "SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) " + signo + " ' ' " + signo + " TRIM(TraAp1) " + signo + " ' ' " + signo + " TRIM(TraAp2)) AS Nombre, "
                            + "Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe, PContLin "
                            + " FROM ParTra "
                            + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden "
                            + " WHERE PObra = '" + Escapar(sObraIN) + "'"
                            + " AND PUniCod = ' '"
                            + " AND Partra.TraOrden = " + Numero(sTraOrdenIN) + ""
                            + " AND TRIM(Partra.PCenCos) = 'OB'"
                            + " AND PCap = '" + Escapar(sCapituloIN) + "' "
                            + " AND PDes = '" + Escapar(sDescompIN) + "' "
                            + " AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }


        #endregion

        #region Maquinaria MAQ

        /// <summary>
        /// Selects PartesI1 time-sheet lines for one machine or asset code (compared as a quoted
        /// string) in an obra over a date range. It keeps lines with a blank unit and trimmed cost
        /// centre 'OB' and excludes '#'-prefixed chapters. The join with Inmovili supplies InmDes,
        /// and lines without a matching Inmovili row are dropped. No strings are concatenated in
        /// SQL here, so no operator choice is needed.
        /// </summary>
        public static DataTable dtPartesSueltosMAQ(string InmCodIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            // Importe is PIHorPrec times PIHoras; 4 hours at 35 gives 140.
            string sSql = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin "
                            + " FROM PartesI1 "
                            + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                            + " WHERE PIObra = '" + Escapar(sObraIN) + "' "
                            + "   AND PIUniCod = ' ' "
                            + "   AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'"
                            + " AND TRIM(PartesI1.PICenCos) = 'OB' "
                            + "   AND PICap NOT LIKE '#%' "
                            + "   AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Replaces the '#'-prefix exclusion with an exact match of PICap against sCapituloIN; all
        /// other conditions are the same as the overload above.
        /// </summary>
        public static DataTable dtPartesSueltosMAQ(string InmCodIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin "
                            + " FROM PartesI1 "
                            + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                            + " WHERE PIObra = '" + Escapar(sObraIN) + "' "
                            + "   AND PICap = '" + Escapar(sCapituloIN) + "' "
                            + "   AND PIUniCod = ' ' "
                            + "   AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'"
                            + " AND TRIM(PartesI1.PICenCos) = 'OB' "
                            + "   AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Adds a PIDes match on the breakdown code to the chapter filter of the previous overload.
        /// </summary>
        public static DataTable dtPartesSueltosMAQ(string InmCodIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe, PIConLin "
                            + " FROM PartesI1 "
                            + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                            + " WHERE PIObra = '" + Escapar(sObraIN) + "' "
                            + "   AND PICap = '" + Escapar(sCapituloIN) + "' "
                            + "   AND PIDes = '" + Escapar(sDescompIN) + "' "
                            + "   AND PIUniCod = ' ' "
                            + "   AND PartesI1.InmCod = '" + Escapar(InmCodIN) + "'"
                            + " AND TRIM(PartesI1.PICenCos) = 'OB' "
                            + "   AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + "";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }

        #endregion

        #region Facturas sueltas 

        /// <summary>
        /// Selects CosFaol invoice lines for one article code in an obra that are not assigned to
        /// any unit (FCGLCodUni a single blank), with cost centre 'OB' and a chapter not starting
        /// with '#'. Columns and the Importe formula match the 'Factura' query of
        /// dtCostosRealesMAT, so the rows have the same shape as that method's invoice rows but
        /// carry no interchange columns.
        /// </summary>
        public static DataTable dtFacturasSueltasMAT(string FCGLCodArtIN, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        +"FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, "
                        +SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                        +" as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                        +" FROM CosFaol "
                        +" WHERE FCGLObr = '" + Escapar(sObraIN) + "' "
                        +" AND FCGLCap NOT LIKE '#%'"
                        +" AND FCGLCodUni = ' ' AND FCGFec BETWEEN" + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  " 
                        + " AND FCGLCosto = 'OB' "; 

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Takes the same unit-less invoice lines for one article, but only those in chapter
        /// sCapituloIN, which replaces the '#' exclusion.
        /// </summary>
        public static DataTable dtFacturasSueltasMAT(string FCGLCodArtIN, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        + "FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, "
                        + SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                        + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                        + " FROM CosFaol "
                        + " WHERE FCGLObr = '" + Escapar(sObraIN) + "' "
                        + " AND FCGLCap = '" + Escapar(sCapituloIN) + "' "
                        + " AND FCGLCodUni = ' ' AND FCGFec BETWEEN" + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  "
                        + " AND FCGLCosto = 'OB' ";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }

        /// <summary>
        /// Narrows the chapter variant further with an FCGLDes match on the breakdown code; the
        /// Importe discount formula and the blank-unit and 'OB' conditions stay the same.
        /// </summary>
        public static DataTable dtFacturasSueltasMAT(string FCGLCodArtIN, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            DataTable dt = new DataTable();

            string sSql = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, "
                        + "FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, "
                        + SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                        + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                        + " FROM CosFaol "
                        + " WHERE FCGLObr = '" + Escapar(sObraIN) + "' "
                        + " AND FCGLCap = '" + Escapar(sCapituloIN) + "' "
                        + " AND FCGLDes = '" + Escapar(sDescompIN) + "' "
                        + " AND FCGLCodUni = ' ' AND FCGFec BETWEEN" + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin) + " AND FCGLCodArt = '" + Escapar(FCGLCodArtIN) + "'  "
                        + " AND FCGLCosto = 'OB' ";

            BBDD.CargarDataTable(dt, sSql);

            dt.TableName = "CostoReal";

            return dt;
        }


        #endregion
    }
}
