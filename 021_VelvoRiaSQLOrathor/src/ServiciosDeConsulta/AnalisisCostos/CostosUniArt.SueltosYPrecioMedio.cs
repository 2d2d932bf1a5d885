/*
 * Builds SQL text for cost analysis and loads each result through the BBDD object into a
 * DataTable. ArticulosSueltos fills a table supplied by the caller with rows for items booked
 * against one obra, chapter and descomposición but with no unit code. It runs one query for MAO or
 * MAQ and six for MAT, and every query returns the same thirteen columns so all their rows can
 * share that table. dtUnidadesPrecioMedioMAO returns a new table with the total quantity and
 * weighted mean price of one unit, taken from seven sources joined in a single UNION ALL
 * statement. Each source is bounded by the same date range, rendered through
 * objBBDD.SQL.TratarFecha.
 */
namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    using System;
    using System.Data;
    using Zalvovex.BasesDatos; 

    /// <summary>
    /// Utilidades de consulta para Análisis de costos por Unidad y por Artículo.
    /// </summary>
    public partial class CostosUniArt
    {
        #region FUNCIONES LBMAESTRAS

        #region FUNCIONES TABLA TEMPORAL
        /// <summary>
        /// Funcion que carga en el datatable los artículos sin unidad de una descomposición
        /// </summary>
        /// <param name="objDataTableIN">Datatable de la tabla temporal final</param>
        /// <param name="sObraIN">Obra objetivo</param>
        /// <param name="sCapituloIN">Capitulo objetivo</param>
        /// <param name="sDescompIN">Descomposicion objetivo</param>
        /// <param name="sTipo">Tipo de coste (MAO, MAQ o MAT)</param>
        /// <param name="objDateTimeInicio">Fecha de inicio</param>
        /// <param name="objDateTimeFin">Fecha final</param>
        /// <param name="objBBDD">Base de datos</param>
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // The three filter values go through TextoSQL before being placed between single
            // quotes in every query below, so the same three strings serve all branches.
            string strObra = TextoSQL(sObraIN);
            string strCapitulo = TextoSQL(sCapituloIN);
            string strDescomp = TextoSQL(sDescompIN);

            // The type test is an exact, case-sensitive string comparison. Any value other than
            // MAO, MAQ or MAT runs no query and leaves objDataTableIN as it was. The table is
            // passed by ref but is never reassigned here.
            if (sTipo == "MAO")
            {
                // Groups work-part rows by worker, where the unit code is blank or null and
                // PCenCos trims to 'OB'. The unit-side columns are constants, so the three
                // deviation columns equal the article columns. Price is the hours-weighted
                // average: 2 h at 10 plus 3 h at 20 gives SUM(h*p)=80 and SUM(h)=5, so the price
                // is 16 and the amount is 5*16=80. HAVING SUM(PHoras) <> 0 drops groups that would
                // divide by zero. The description joins the three trimmed name fields with single
                // spaces.
                string strTempMAO = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, "
                                 + " SUM(Partra.PHoras) AS NumArticulos, "
                                 + " round(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras),2) AS PrecioArticulo, "
                                 + " round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2) AS ImporteArticulo, "
                                 + " SUM(Partra.PHoras) AS DesvConsumo, round((SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2)AS DesvPrecios, "
                                 + " round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2) AS Desviacion "
                                 + " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden "
                                 + " WHERE PObra = '" + strObra + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB' "
                                 + " AND PCap = '" + strCapitulo + "' AND PDes = '" + strDescomp + "' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL  "
                                 + " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " "
                                 + " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";

                // The MAO result set is loaded into the caller's table, and this is the only query
                // in this branch.
                objBBDD.CargarDataTable(objDataTableIN, strTempMAO);

            }
            else if (sTipo == "MAQ")
            {
                // Follows the same pattern as the MAO query, using equipment parts joined to
                // Inmovili and grouped by InmCod and description. The price is again
                // SUM(PIHoras*PIHorPrec)/SUM(PIHoras), and the HAVING clause rules out a zero
                // divisor. The date bounds are concatenated around "AND" with no padding spaces,
                // so they rely on whatever text TratarFecha returns.
                string strTempMAQ = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                + " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, "
                                + " SUM(PIHoras) AS NumArticulos,  "
                                + " round(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras),2) AS PrecioArticulo,  "
                                + " round(SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS ImporteArticulo,  "
                                + " SUM(PartesI1.PIHoras) AS DesvConsumo, round((SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS DesvPrecios,  "
                                + " round(SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS Desviacion  "
                                + " FROM PartesI1  "
                                + " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod  "
                                + " WHERE PIObra = '" + strObra + "' AND (PIUniCod = ' ' OR PIUniCod IS NULL) AND TRIM(PartesI1.PICenCos) = 'OB'  "
                                + " AND PICap = '" + strCapitulo + "' AND PIDes = '" + strDescomp + "' AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL "
                                + " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                + " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ";

                // The MAQ result is the only load in this branch, just as the MAO result is in its
                // own branch.
                objBBDD.CargarDataTable(objDataTableIN, strTempMAQ);
                
            }
            else if (sTipo == "MAT")
            {
                // The production budget code for the obra is escaped like the other inputs. Within
                // this branch it is used only by the two intermediate queries, which filter
                // LIIDTPre and LIIOTPre on it.
                string strCodigoPresu = TextoSQL(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD));

                // Groups invoice lines that carry an article code, net of the percentage discount
                // FCGLDto. For example, 10 units at 5 with a discount of 20 give 50 - 10 = 40, so
                // the price is 40/10 = 4. decode turns a zero unit sum into 1 as the divisor.
                // HAVING SUM(FCGLUni) <> 0 already removes those groups.
                string strTempMAT = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, "
                                 + " 0 AS ImporteUnitario, FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, "
                                 + " SUM(FCGLUni) AS NumArticulos, "
                                 + " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS PrecioArticulo, "
                                 + " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS ImporteArticulo, "
                                 + " SUM(FCGLUni) AS DesvConsumo,  "
                                 + " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS DesvPrecios,  "
                                 + " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2)AS Desviacion  "
                                 + " FROM CosFaol "
                                 + " WHERE FCGLObr = '" + strObra + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) "
                                 + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  "
                                 + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap = '" + strCapitulo + "' "
                                 + " AND FCGLDes = '" + strDescomp + "' GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ";

                // Picks invoice lines with a blank or null article code and a nonzero FCGLBasI.
                // There is no GROUP BY, so each matching line becomes its own row with quantity 1
                // and FCGLBasI as both price and amount, under the fixed code 'F.Global'.
                string strTempFGlo = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, "
                                 + " 1 AS NumArticulos, "
                                 + " FCGLBasI AS PrecioArticulo,"
                                 + " FCGLBasI AS ImporteArticulo, "
                                 + " 1 AS DesvConsumo,"
                                 + " FCGLBasI AS DesvPrecios ,"
                                 + " FCGLBasI AS Desviacion  "
                                 + " FROM CosFaol "
                                 + " WHERE FCGLObr = '" + strObra + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGLDes = '" + strDescomp + "'"
                                 + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL  "
                                 + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap = '" + strCapitulo + "'"
                                 + " AND FCGLBASI != 0";

                // Picks CosGiol lines of type 'G' with no unit code, one row per line. Quantity is
                // 1 and GILImp is used unchanged as price, amount and deviation.
                string strTempGastos = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, "
                                 + " 1 AS NumArticulos,"
                                 + " GILImp AS PrecioArticulo,"
                                 + " GILImp AS ImporteArticulo, "
                                 + " 1 AS DesvConsumo,"
                                 + " GILImp AS DesvPrecios ,"
                                 + " GILImp AS Desviacion "
                                 + " FROM CosGiol "
                                 + " WHERE GILObr = '" + strObra + "' AND (GILUCod = ' ' OR GILUCod IS NULL) "
                                 + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + strCapitulo + "' AND GILDes = '" + strDescomp + "'"
                                 + " AND GIlImp IS NOT NULL";

                // Uses the same filter as the expense query but for type 'I', and negates the
                // figures. A line with GILImp 50 yields price, amount and deviation of -50, with
                // DesvConsumo -1, so these rows reduce totals when summed with expenses.
                string strTempIngresos = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, "
                                 + " 1 AS NumArticulos,"
                                 + " (GILImp * (-1)) AS PrecioArticulo,"
                                 + " (GILImp * -1) AS ImporteArticulo, "
                                 + " -1 AS DesvConsumo,"
                                 + " (GILImp * -1) AS DesvPrecios ,"
                                 + " (GILImp * -1) AS Desviacion "
                                 + " FROM CosGiol "
                                 + " WHERE GILObr = '" + strObra + "' AND (GILUCod = ' ' OR GILUCod IS NULL) "
                                 + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap = '" + strCapitulo + "' AND GILDes = '" + strDescomp + "'"
                                 + " AND GIlImp IS NOT NULL";

                // Covers the destination side of intermediate transfers, matched on the LIID/LIDU
                // columns and the production budget code. Rows are grouped by article and
                // destination description. Price is SUM(units*cost)/SUM(units), with a decode
                // guard against a zero sum. Amount is SUM(units*cost) rounded to two decimals.
                string strTempInterDes = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, "
                                 + " SUM(LIArtUni) AS NumArticulos, "
                                 + " round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo, "
                                 + " round(SUM(LIArtUni * LIArtPC),2) AS ImporteArticulo, "
                                 + " SUM(LIArtUni) AS DesvConsumo,  "
                                 + " round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios,  "
                                 + " round(SUM(LIArtUni * LIArtPC),2) AS Desviacion "
                                 + " FROM IntArt1 "
                                 + " WHERE LIIDObr = '" + strObra + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) "
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL  "
                                 + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIIDCost = 'OB' "
                                 + " AND LIIDCap = '" + strCapitulo + "' "
                                 + " AND LIIDDcod = '" + strDescomp + "'"
                                 + " AND LIIDTPre = '" + strCodigoPresu + "'"
                                 + " GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0";

                // Mirrors the destination query on the origin columns, LIIO and LIOU, with every
                // money figure negated and DesvConsumo negated too. For 4 units at 3 the amount is
                // -12 and the price is -12/4 = -3. NumArticulos stays positive at 4, while
                // DesvConsumo becomes -4.
                string strTempInterOrigen = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                 + " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, "
                                 + " SUM(LIArtUni) AS NumArticulos, "
                                 + " round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo, "
                                 + " round(SUM(LIArtUni * LIArtPC * -1),2) AS ImporteArticulo, "
                                 + " round((SUM(LIArtUni) * -1),2) AS DesvConsumo,  "
                                 + " round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios,  "
                                 + " round(SUM(LIArtUni * LIArtPC * -1),2) AS Desviacion "
                                 + " FROM IntArt1 "
                                 + " WHERE LIIOObr = '" + strObra + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) "
                                 + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL  "
                                 + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                 + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                 + " AND LIIOCost = 'OB' "
                                 + " AND LIIOCap = '" + strCapitulo + "' "
                                 + " AND LIIODcod = '" + strDescomp + "'"
                                 + " AND LIIOTPre = '" + strCodigoPresu + "'"
                                 + " GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0";

                // The six MAT result sets are loaded one after another into the same table. They
                // go in this order: article invoices, global invoices, expenses, income,
                // destination intermediates, origin intermediates. Their shared column list and
                // aliases are what let them land in one table.
                objBBDD.CargarDataTable(objDataTableIN, strTempMAT);
                objBBDD.CargarDataTable(objDataTableIN, strTempFGlo);
                objBBDD.CargarDataTable(objDataTableIN, strTempGastos);
                objBBDD.CargarDataTable(objDataTableIN, strTempIngresos);
                objBBDD.CargarDataTable(objDataTableIN, strTempInterDes);
                objBBDD.CargarDataTable(objDataTableIN, strTempInterOrigen);

            }
        }
        #endregion

        #region UNIDADES PRECIO MEDIO
        /// <summary>
        /// Funcion que devuelve un datatable con un sumado de datos de las unidades
        /// </summary>
        /// <param name="sUnitario">Unitario objetivo</param>
        /// <param name="sObraIN">Obra objetivo</param>
        /// <param name="objDateTimeInicio">Fecha inicio</param>
        /// <param name="objDateTimeFin">Fecha final</param>
        /// <param name="objBBDD">Base de datos</param>
        /// <returns>Datatable de resultados</returns>
        public static DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // A fresh table is created on each call and handed to the caller. Nothing from an
            // earlier call is reused.
            DataTable dtCapituloCostos = new DataTable();
            // The budget code appears in nearly every subquery. It restricts the CAPITULO and
            // Descomp lookups and the ParUnit join, and in the parts source it restricts PPres
            // directly.
            string strCodigoPresu = TextoSQL(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD));
            string strObra = TextoSQL(sObraIN);
            string strUnitario = TextoSQL(sUnitario);

            // The outer SELECT adds up Numero and Precio across seven subqueries: work parts,
            // article invoices, global invoices, expenses, income, destination intermediates and
            // origin intermediates. Each subquery has no GROUP BY, so it yields at most one row,
            // and its HAVING drops that row when its sum is zero. Every source except work parts
            // joins ParUnit with ParUniTip = 'MAO'. Each source excludes chapters starting with
            // '#' and accepts only blank chapters and descomposiciones or those listed for this
            // obra and budget. Global invoices, expenses and income each count as a single unit.
            // For example, parts with 10 h costing 150 plus expenses of 50 give Numero 11 and
            // Precio 200, so the mean is round(200/11,2) = 18.18. Income and origin intermediates
            // enter negated. The outer HAVING SUM(Numero) <> 0 prevents division by zero, so the
            // table holds one row or none.
            string strTemp = " SELECT SUM(Numero) as NumArticulos, round(SUM(Precio)/SUM(Numero),2) as PrecioArticulo FROM( "

            //PARTESTRABAJO
                          + " (SELECT SUM(PHoras) AS Numero, round(SUM(PHoras * PHorPrec),2) AS Precio "
                          + " FROM ParTra "
                          + " WHERE PObra = '" + strObra + "' "
                          + " AND PPres = '" + strCodigoPresu + "' "
                          + " AND TRIM(Partra.PCenCos) = 'OB' "
                          + " AND PUniCod = '" + strUnitario + "' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL "
                          + " AND (PCap IS NULL OR PCap NOT LIKE '#%')  "
                          + " AND (PCap IS NULL OR PCap = ' ' OR PCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + strObra + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " HAVING SUM(PHoras) <> 0 ) "
          
            //FACTURAS LENGUAJE
                          + " UNION ALL "
                          + " (SELECT SUM(FCGLUni) AS Numero, round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS Precio "
                          + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
                          + " WHERE FCGLObr = '" + strObra + "' AND FCGLCosto = 'OB' AND ParUniCod = '" + strUnitario + "' "
                          + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') "
                          + " AND FCGLCodArt <> ' ' "
                          + " AND FCGLCodArt IS NOT NULL "
                          + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + strObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND ParUnit.ParUniTip = 'MAO' "
                          + " AND ParUnit.TPreCod = '" + strCodigoPresu + "' HAVING SUM(FCGLUni) <> 0 ) "

            //FACTURAS GLOBALES
                          + " UNION ALL "
                          + " (SELECT 1 AS Numero, round(SUM(FCGLBasI),2) AS Precio "
                          + " FROM CosFaol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosFaol.FCGLObr AND ParUnit.ParUniCod = CosFaol.FCGLCodUni) "
                          + " WHERE FCGLObr = '" + strObra + "' AND FCGLCosto = 'OB' AND ParUniCod = '" + strUnitario + "' "
                          + " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND (FCGLCap IS NULL OR FCGLCap NOT LIKE '#%') "
                          + " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) "

                          + " AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL "
                          + " AND (FCGLCap IS NULL OR FCGLCap = ' ' OR FCGLCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + strObra + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strCodigoPresu + "' HAVING SUM(FCGLBasI) <> 0 ) "

            //GASTOS
                          + " UNION ALL "
                          + " (SELECT 1 AS Numero, round(SUM(GILImp),2) AS Precio "
                          + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
                          + " WHERE GILObr = '" + strObra + "' AND GILTip = 'G' AND GILCosto = 'OB' AND GilUCod = '" + strUnitario + "' "
                          + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND GILImp IS NOT NULL "
                          + " AND (GILCap IS NULL OR GILCap NOT LIKE '#%') "
                          + " AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strCodigoPresu + "' "
                          + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + strObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strCodigoPresu + "')) "
                          + " HAVING SUM(GILImp) <> 0 ) "
               
             //INGRESOS
                          + " UNION ALL "
                          + " (SELECT 1 AS Numero, round(SUM(GILImp * -1),2) AS Precio "
                          + " FROM CosGiol INNER JOIN ParUnit ON (ParUnit.ObrCod = CosGiol.GilObr AND ParUnit.ParUniCod = CosGiol.GilUCod) "
                          + " WHERE GILObr = '" + strObra + "' AND GILTip = 'I' AND GILCosto = 'OB' AND GilUCod = '" + strUnitario + "' "
                          + " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT LIKE '#%') "
                          + " AND ParUnit.ParUniTip = 'MAO' "
                          + " AND (GILCap IS NULL OR GILCap = ' ' OR GILCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" + strObra + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND ParUnit.TPreCod = '" + strCodigoPresu + "' HAVING SUM(GILImp) <> 0 ) "              
                          
              //INTERMEDIOS DESTINO
                          + " UNION ALL "
                          + " (SELECT SUM(LIArtUni) AS Numero, round(SUM(LIArtPc * LIArtUni),2) AS Precio "
                          + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIDObr AND ParUnit.ParUniCod = Intart1.LIDUCod) "
                          + " WHERE LIIDObr = '" + strObra + "' AND LIIDTPre = '" + strCodigoPresu + "' AND LIIDCost = 'OB' AND LIDUCod = '" + strUnitario + "' "
                          + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIDCap IS NULL OR LIIDCap NOT LIKE '#%') "
                          + " AND (LIIDCap IS NULL OR LIIDCap = ' ' OR LIIDCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra 
                          + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='" 
                          + strObra + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" 
                          + strCodigoPresu + "')) AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strCodigoPresu + "' HAVING SUM(LIArtUni) <> 0 ) "
                        
              //INTERMEDIOS ORIGEN
                          + " UNION ALL "
                          + " (SELECT SUM(LIArtUni * -1) AS Numero, round(SUM(LIArtPc * LIArtUni * -1),2) AS Precio "
                          + " FROM Intart1 INNER JOIN ParUnit ON (ParUnit.ObrCod = Intart1.LIIOObr AND ParUnit.ParUniCod = Intart1.LIOUCod) "
                          + " WHERE LIIOObr = '" + strObra + "' AND LIIOTPre = '" + strCodigoPresu + "' AND LIIOCost = 'OB' AND LIOUCod = '" + strUnitario + "' "
                          + " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                          + " AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL AND (LIIOCap IS NULL OR LIIOCap NOT LIKE '#%') "
                          + " AND (LIIOCap IS NULL OR LIIOCap = ' ' OR LIIOCap in (Select distinct CapCod FROM CAPITULO WHERE Capitulo.ObrCod ='" + strObra
                          + "' AND Capitulo.TPreCod = '" + strCodigoPresu + "')) "
                          + " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE Descomp.ObrCod ='"
                          + strObra + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '"
                          + strCodigoPresu + "')) AND ParUnit.ParUniTip = 'MAO' AND ParUnit.TPreCod = '" + strCodigoPresu + "' HAVING SUM(LIArtUni) <> 0 ) "
                          + ") HAVING SUM(Numero) <> 0 ";

            // The single aggregated statement is run once and its result is loaded into the new
            // table. When every source is empty, or the quantities cancel to zero, the table comes
            // back with no rows.
            objBBDD.CargarDataTable(dtCapituloCostos, strTemp);
            // The table name is set only after loading, so callers always receive a table named
            // UnidadesPrecio whatever CargarDataTable does with the name.
            dtCapituloCostos.TableName = "UnidadesPrecio";
            return dtCapituloCostos;
        }
        #endregion
        #endregion
    }
}
