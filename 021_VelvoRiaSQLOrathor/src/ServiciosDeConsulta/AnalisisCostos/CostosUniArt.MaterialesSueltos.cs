using System;
using System.Data;


using Zalvovex.BasesDatos;
using BrariTor;
using GarlaVan;
using Zalvovex.TiposDatos;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    #region << Costos Unitarios (CostosUniArt) >>
	/// <summary>
	/// Análisis de Precios: Costo de los Artículos
	/// </summary>
	public partial class CostosUniArt
    {
        #region << <PartesI1>  MAQ>> 
        /// <summary>
        /// Partes de Obra Sueltos - MAQUINARIA
        /// </summary>
        /// <param name="InmCodIN"></param>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="sDescompIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtPartesSueltosMAQ(String InmCodIN, String sObraIN
            , String sCapituloIN, String sDescompIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres to produccion
            String sPresup = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // The production budget fetched above is used as an exact PIPres match, next to exact
            // matches on work, chapter, Descomp and the InmCodIN machine code, so parts booked
            // under any other budget of the same work are left out.
            String cSQL;
            // Importe is computed in SQL as hourly price times hours, for example 20 × 8 = 160,
            // and Descuento is the constant 0. The INNER JOIN with Inmovili supplies InmDes and
            // drops any part whose InmCod has no Inmovili row. TRIM on PICenCos lets a padded
            // value such as 'OB ' still match.
            cSQL = "SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes"
                 + ", PartesI1.PIComen"
                 + ", PIHorPrec, PIHoras, 0 as Descuento"
                 + ", (PIHorPrec * PIHoras) AS Importe, PIConLin " 
                + " FROM PartesI1 "
                + "   INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                + " WHERE PIObra = '" + TextoSQL(sObraIN) + "'"
                + " AND PIPres = '" + TextoSQL(sPresup) + "'"
                + " AND PICap = '" + TextoSQL(sCapituloIN) + "' "
                + " AND PIDes = '" + TextoSQL(sDescompIN) + "' "
                + " AND PIUniCod = ' ' "
                + "  AND PartesI1.InmCod = '" + TextoSQL(InmCodIN) + "'"
                + " AND TRIM(PartesI1.PICenCos) = 'OB' "
                 + "  AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                     + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin);

            // The table starts empty; its columns come from the SELECT aliases, so callers reading
            // Importe or Descuento by name depend on those aliases staying as written.
            DataTable dt = new DataTable();
            // CargarDataTable runs cSQL on the connection held by objBBDD and fills dt with the
            // matching parts; no rows gives an empty table rather than null.
            objBBDD.CargarDataTable(dt, cSQL);
            // Every method in this file gives its result the same table name, CostoReal, whatever
            // source it reads.
            dt.TableName = "CostoReal";
            // This method has no supplier-name pass because its SELECT has no Proveedor or
            // Descripcion column.
            return dt;
        }
        #endregion

        #region << <CosFaol>  MAT >>

        /// <summary>
        /// Facturas de Obra - MATERIALES - Sueltos
        /// </summary>
        /// <param name="FCGLCodArtIN"></param>
        /// <param name="sObraIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtFacturasSueltasMAT(String FCGLCodArtIN, String sObraIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Whole-work invoice lines for one article: chapter must not start with '#' and must
            // be NULL, a single space or a CapCod of CAPITULO for this work and budget; Descomp
            // must be NULL, a single space or a ParDesCod of Descomp for this work, the row's own
            // chapter (correlated via Cosfaol.FCGLCap) and budget. Importe is units times price
            // minus the percentage discount, wrapped by objBBDD.SQL.BugDecimal: FCGLUni 10,
            // FCGLPrec 5, FCGLDto 20 gives 50 − (10×5×20)/100 = 40.
            String cSQL = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto"
                    + ", FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                    + objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                        + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND FCGLCodArt = '" + TextoSQL(FCGLCodArtIN) + "' "

                    + " AND FCGLCosto = 'OB' "
                    + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod "
                            + "FROM CAPITULO WHERE Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosfaol.FCGLCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";

            // Descripcion is selected as a one-space literal so the column exists and can be
            // overwritten row by row below.
            DataTable dt = new DataTable();
            // Loads every matching invoice line; with no match the loop below does nothing and an
            // empty CostoReal table is returned.
            objBBDD.CargarDataTable(dt, cSQL);
            // One RePro.NombreCompleto call is made per row, each with objBBDD, so a result of n
            // lines costs n further calls after the query.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Proveedor holds PrRCod; a NULL value arrives as DBNull.Value, which
                // Convert.ToInt64 rejects with an InvalidCastException, ending the method without
                // returning a table.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // The name is set after loading, so it does not depend on how CargarDataTable names
            // the table it fills.
            dt.TableName = "CostoReal";
            // The caller receives the table with every Descripcion already replaced by the
            // supplier name.
            return dt;
        }

        /// <summary>
        /// Facturas de Obra - MATERIALES - Sueltos
        /// </summary>
        /// <param name="FCGLCodArtIN"></param>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtFacturasSueltasMAT(String FCGLCodArtIN, String sObraIN, String sCapituloIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Chapter overload: an exact FCGLCap match replaces the '#' prefix test and the
            // CAPITULO subquery, so the budget sPres only matters through the Descomp subquery,
            // which still accepts NULL or single-space Descomp. Columns and the discounted Importe
            // formula are identical to the whole-work overload, so results from both can be
            // compared column by column.
            String cSQL = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto"
                    + ", FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                    + objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                    + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND FCGLCodArt = '" + TextoSQL(FCGLCodArtIN) + "' "
                    + " AND FCGLCosto = 'OB' "
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosfaol.FCGLCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";

            // Same column set as every invoice, expense, income and transfer query here, Tipo
            // through Lineas in the same order.
            DataTable dt = new DataTable();
            // Rows come back limited to the one chapter, the article FCGLCodArtIN and the date
            // range, both ends included.
            objBBDD.CargarDataTable(dt, cSQL);
            // Each row's supplier code is turned into a full name before the table leaves the
            // method.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Overwrites the one-space placeholder; the same InvalidCastException applies when
                // PrRCod is NULL.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Uses the same CostoReal name as the other overloads.
            dt.TableName = "CostoReal";
            // Returns one row per matching invoice line, with no grouping or totals.
            return dt;
        }

        /// <summary>
        /// Facturas de Obra - MATERIALES - Sueltos
        /// </summary>
        /// <param name="FCGLCodArtIN"></param>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="sDescompIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtFacturasSueltasMAT(String FCGLCodArtIN, String sObraIN, String sCapituloIN, String sDescompIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            // Narrowest overload: no production budget is fetched and no subquery is used; chapter
            // and Descomp must match exactly. Rows with a NULL or blank Descomp, accepted by the
            // wider overloads, are excluded here unless sDescompIN is itself a single space, in
            // which case blank rows match but NULL rows still do not.
            String cSQL = "SELECT 'Factura' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto"
                    + ", FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, FCGLDto as Descuento, "
                    + objBBDD.SQL.BugDecimal("(FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)")
                    + " as Importe, FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND FCGLDes = '" + TextoSQL(sDescompIN) + "' "
                    + " AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN" + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND FCGLCodArt = '" + TextoSQL(FCGLCodArtIN) + "' "
                    + " AND FCGLCosto = 'OB' "
                    + " ";

            // Result shape is the same as the two wider invoice overloads.
            DataTable dt = new DataTable();
            // Loads only lines for the exact chapter, Descomp and article within the dates.
            objBBDD.CargarDataTable(dt, cSQL);
            // Supplier names are filled in after loading, one call per row.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // PrRCod must convert to a 64-bit integer for this assignment to succeed.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Same table name as every other query in the class.
            dt.TableName = "CostoReal";
            // Returns the filled table to the caller.
            return dt;
        }
        #endregion

        #region << <CosFaol>  Global amort MAT >>

        /// <summary>
        /// Facturas GENERAL de Obra -  Sueltos todos los capitulos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtGlobalesSueltasMAT(String sObraIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Invoice lines without an article code (NULL or a single space) for the whole work,
            // with the same chapter and Descomp checks against budget sPres as the article query.
            // NumArt is fixed at 1, Descuento at 0 and both PrecioArt and Importe take FCGLBasI,
            // so a line with FCGLBasI 300 shows price 300, units 1 and amount 300. Articulo is a
            // single space and the concept comes from FCGLConc instead of FCGLDesArt.
            String cSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura"
                    + ", 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe"
                    + ", FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap NOT LIKE '#%' AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " // si Cod es VACIO

                    + " AND FCGLCosto = 'OB' "
                    + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod "
                            + "FROM CAPITULO WHERE Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosfaol.FCGLCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " ";

            // Same fourteen columns as the article invoice queries, with Tipo set to 'F.Global' so
            // rows can be told apart once tables are joined.
            DataTable dt = new DataTable();
            // Loads all article-less lines of the work in the date range across every chapter that
            // passes the budget checks.
            objBBDD.CargarDataTable(dt, cSQL);
            // Each row still carries a real PrRCod, so names are looked up as for article
            // invoices.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // A NULL PrRCod makes Convert.ToInt64 throw here as well.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Named CostoReal like the article invoice tables.
            dt.TableName = "CostoReal";
            // Returns the article-less invoice lines with supplier names filled in.
            return dt;
        }

        /// <summary>
        /// Facturas GENERAL de Obra -  Sueltos 1 capitulo
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtGlobalesSueltasMAT(String sObraIN, String sCapituloIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Chapter overload of the article-less query: the chapter is matched exactly and the
            // '#' test and CAPITULO subquery drop out, while Descomp is still checked against the
            // Descomp table for this work, the row's chapter and budget sPres.
            String cSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura"
                    + ", 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe"
                    + ", FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " // si Cod es VACIO
                    + " AND FCGLCosto = 'OB' "
                    + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosfaol.FCGLCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " ";

            // Same columns and fixed NumArt 1 and Descuento 0 as the whole-work overload.
            DataTable dt = new DataTable();
            // Loads the article-less lines of one chapter in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // Supplier names are resolved row by row after the query.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Replaces the placeholder with the name for PrRCod.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table name matches the other CostoReal results.
            dt.TableName = "CostoReal";
            // Returns the chapter-scoped article-less lines.
            return dt;
        }

        /// <summary>
        /// Facturas GENERAL de Obra -  Sueltos 1 Descomp (Unidad de Obra)
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="sDescompIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtGlobalesSueltasMAT(String sObraIN, String sCapituloIN, String sDescompIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            // Narrowest article-less overload: no budget lookup, exact chapter and Descomp, so
            // lines with NULL Descomp never appear and lines with blank Descomp appear only when
            // sDescompIN is a single space.
            String cSQL = "SELECT 'F.Global' as Tipo, PrRCod as Proveedor, ' ' as Descripcion"
                    + ", FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura"
                    + ", 1 as NumArt, FCGLBasI as PrecioArt, 0 as Descuento, FCGLBasI as Importe"
                    + ", FCGAlbFac as FAR, FCGLCon as Contador, 0 as Lineas "
                + " FROM CosFaol "
                + " WHERE FCGLObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND FCGLCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND FCGLDes = '" + TextoSQL(sDescompIN) + "' "
                    + " AND FCGLCodUni = ' ' "
                    + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) " // si Cod es VACIO
                    + " AND FCGLCosto = 'OB' "
                    + " ";

            // Same column layout as the other article-less queries.
            DataTable dt = new DataTable();
            // Loads the lines for one chapter and Descomp in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // One name lookup per returned line.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Converts PrRCod and stores the returned name in Descripcion.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Named CostoReal for consistency with the rest of the class.
            dt.TableName = "CostoReal";
            // Returns the Descomp-scoped article-less lines.
            return dt;
        }

        #endregion

        #region << <CosGiol>  Indirectos MAT >>

        /// <summary>
        /// Indirectos MATERIALES - Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIndirectosSueltosMAT(String sObraIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Expense rows of CosGiol, selected by GILTip 'G', with chapter and Descomp checked
            // against budget sPres as in the invoice queries, correlated via Cosgiol.GILCap.
            // Importe and PrecioArt are GILImp unchanged with NumArt 1, so GILImp 150 gives amount
            // 150. Proveedor is the constant 0, Factura and FAR are single spaces, Contador takes
            // GICont and Lineas carries GILCont instead of 0.
            String cSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, GILImp as PrecioArt, 0 as Descuento"
                    + ", GILImp as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap NOT LIKE '#%' AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'G' " // Gasto
                    + " AND GILCosto = 'OB' "
                    + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod "
                            + "FROM CAPITULO WHERE Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosgiol.GILCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";
            // Columns line up with the invoice tables, with Tipo 'Gasto'.
            DataTable dt = new DataTable();
            // Loads the expense rows of the whole work within the dates.
            objBBDD.CargarDataTable(dt, cSQL);
            // The name pass runs even though Proveedor is the constant 0 in every row, so
            // NombreCompleto is called with 0 once per row.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Descripcion receives whatever NombreCompleto returns for code 0.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Same CostoReal name as the other results.
            dt.TableName = "CostoReal";
            // Returns one row per expense line.
            return dt;
        }

        /// <summary>
        /// Indirectos MATERIALES - Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIndirectosSueltosMAT(String sObraIN, String sCapituloIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Chapter overload for expenses: exact GILCap match, no CAPITULO subquery, and the
            // Descomp check against budget sPres kept; the expense amount is again GILImp with
            // NumArt 1 and no discount.
            String cSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, GILImp as PrecioArt, 0 as Descuento"
                    + ", GILImp as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap = '" + TextoSQL(sCapituloIN) + "' AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'G' " // Gasto
                    + " AND GILCosto = 'OB' "
                    + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosgiol.GILCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";
            // Fresh table for the chapter-scoped expense rows.
            DataTable dt = new DataTable();
            // Loads the expenses of one chapter in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // Every row has Proveedor 0, so each call here passes 0.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Overwrites the one-space Descripcion with the result for 0.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table name stays CostoReal.
            dt.TableName = "CostoReal";
            // Returns the chapter-scoped expenses.
            return dt;
        }

        /// <summary>
        /// Indirectos MATERIALES - Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="sDescompIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIndirectosSueltosMAT(String sObraIN, String sCapituloIN, String sDescompIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            // Narrowest expense overload: no budget lookup and exact GILCap and GILDes matches, so
            // NULL Descomp rows are excluded.
            String cSQL = " SELECT 'Gasto' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, GILImp as PrecioArt, 0 as Descuento"
                    + ", GILImp as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND GILDes= '" + TextoSQL(sDescompIN) + "' "
                    + " AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'G' " // Gasto
                    + " AND GILCosto = 'OB' "
                    + " ";
            // Fresh table for the Descomp-scoped expense rows.
            DataTable dt = new DataTable();
            // Loads expenses of one chapter and Descomp in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // The per-row name loop is kept with the constant Proveedor 0.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Each call converts the literal 0 and stores the result.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Named CostoReal like every other result.
            dt.TableName = "CostoReal";
            // Returns the Descomp-scoped expenses.
            return dt;
        }

        #endregion

        #region << <CosGiol>  Ingresos MAT >>

        /// <summary>
        /// Ingresos MATERIALES- Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIngresosSueltosMAT(String sObraIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Income rows of CosGiol, selected by GILTip 'I', with the same chapter and Descomp
            // budget checks as the expense query. PrecioArt and Importe are GILImp multiplied by
            // −1, so an income of 150 appears as −150; adding these Importe values to cost rows
            // therefore lowers the total. Other columns match the expense query, Tipo being
            // 'Ingreso'.
            String cSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap NOT LIKE '#%' AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'I' " // Ingreso
                    + " AND GILCosto = 'OB' "
                    + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod "
                            + "FROM CAPITULO WHERE Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosgiol.GILCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";
            // Fresh table for the whole-work income rows.
            DataTable dt = new DataTable();
            // Loads income rows in the date range; a negative GILImp would turn positive after the
            // sign change.
            objBBDD.CargarDataTable(dt, cSQL);
            // Proveedor is the constant 0 here too, so each row triggers a call with 0.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Stores the name returned for code 0 in Descripcion.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table named CostoReal.
            dt.TableName = "CostoReal";
            // Returns the income rows with negated amounts.
            return dt;
        }

        /// <summary>
        /// Ingresos MATERIALES- Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIngresosSueltosMAT(String sObraIN, String sCapituloIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Chapter overload for incomes: exact GILCap match with the Descomp check against
            // budget sPres kept, and amounts still negated, so 80 becomes −80.
            String cSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'I' " // Ingreso
                    + " AND GILCosto = 'OB' "
                    + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Cosgiol.GILCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "'))"
                    + " ";
            // Fresh table for chapter-scoped incomes.
            DataTable dt = new DataTable();
            // Loads incomes for one chapter in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // One NombreCompleto call per row, always with 0.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Replaces the placeholder Descripcion.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table named CostoReal.
            dt.TableName = "CostoReal";
            // Returns chapter-scoped incomes.
            return dt;
        }

        /// <summary>
        /// Ingresos MATERIALES- Sueltos
        /// </summary>
        /// <param name="sObraIN"></param>
        /// <param name="sCapituloIN"></param>
        /// <param name="sDescompIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtIngresosSueltosMAT(String sObraIN, String sCapituloIN, String sDescompIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            // Narrowest income overload: no budget lookup, exact GILCap and GILDes matches,
            // amounts still negated.
            String cSQL = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura"
                    + ", 1 as NumArt, (GILImp * -1) as PrecioArt, 0 as Descuento, (GILImp * -1) as Importe"
                    + ", ' ' as FAR, GICont as Contador, GILCont as Lineas "
                + " FROM CosGiol "
                + " WHERE GILObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND GILCap = '" + TextoSQL(sCapituloIN) + "' "
                    + " AND GILDes= '" + TextoSQL(sDescompIN) + "' "
                    + " AND GILUCod = ' ' "
                    + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND GILTip = 'I' " // Ingreso
                    + " AND GILCosto = 'OB' "
                    + " ";
            // Fresh table for Descomp-scoped incomes.
            DataTable dt = new DataTable();
            // Loads incomes of one chapter and Descomp in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // The name loop runs with Proveedor 0 for every row.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Stores the result for code 0 in Descripcion.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table named CostoReal.
            dt.TableName = "CostoReal";
            // Returns Descomp-scoped incomes.
            return dt;
        }

        #endregion

        #region << <IntArt1>  Ingresos MAT >>

        /// <summary>
        /// Traspasos a Destino por Artículo - Sueltos
        /// </summary>
        /// <param name="LiArtCodIN"></param>
        /// <param name="sObraIN"></param>
        /// <param name="objDateTimeInicio"></param>
        /// <param name="objDateTimeFin"></param>
        /// <param name="objBBDD"></param>
        /// <returns></returns>
        public static DataTable dtInterDestinoSueltosMAT(String LiArtCodIN, String sObraIN
            , DateTime objDateTimeInicio, DateTime objDateTimeFin
            , BBDD objBBDD)
        {
            //Pres Producción
            String sPres = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Transfers to destination for one article across the whole work: besides the chapter
            // and Descomp subqueries on budget sPres (correlated via Intart1.LIIDCap), the row's
            // own budget LIIDTPre must equal sPres. Importe is units times cost price with no
            // discount, e.g. 4 × 12.5 = 50; Contador takes IntCod, Lineas is 0 and Proveedor is
            // the constant 0.
            String cSQL = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, ' ' as Descripcion"
                    + ", LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura"
                    + ", LIArtUni as NumArt, LIArtPC as PrecioArt, 0 as Descuento, (LIArtUni * LIArtPC) as Importe"
                    + ", ' ' as FAR, IntCod as Contador, 0 as Lineas "
                + " FROM IntArt1 "
                + " WHERE LIIDObr = '" + TextoSQL(sObraIN) + "'"
                    + " AND LIIDCap NOT LIKE '#%' AND LIDUCod = ' ' "
                    + " AND LIIDTPre = '" + TextoSQL(sPres) + "'"
                    + " AND LiArtCod = '" + TextoSQL(LiArtCodIN) + "' "
                    + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                    + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                    + " AND LIIDCost = 'OB' "
                    + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod "
                            + "FROM CAPITULO WHERE Capitulo.ObrCod ='" + TextoSQL(sObraIN) + "' AND Capitulo.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod "
                        + " in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + TextoSQL(sObraIN)
                        + "' AND Descomp.CapCod = Intart1.LIIDCap "
                        + " AND Descomp.TPreCod = '" + TextoSQL(sPres) + "')) "
                    + " ";
            // Fresh table for the transfer rows, with Tipo 'InterDestino'.
            DataTable dt = new DataTable();
            // Loads transfer lines of the article in the date range.
            objBBDD.CargarDataTable(dt, cSQL);
            // The name loop runs with the constant Proveedor 0, one call per row.
            foreach (DataRow oReg in dt.Rows)
            { //para cada registro obtiene el nombre del proveedor
                // Descripcion receives the result of NombreCompleto for 0.
                oReg["Descripcion"] = RePro.NombreCompleto(Convert.ToInt64(oReg["Proveedor"]), objBBDD);
            }
            // Table named CostoReal like every other result.
            dt.TableName = "CostoReal";
            // Returns one row per matching transfer line.
            return dt;
        }

        #endregion
    }
    #endregion
}
