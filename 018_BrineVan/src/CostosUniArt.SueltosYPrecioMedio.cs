/*
 * Builds SQL text by string concatenation and loads cost figures for one site code (sObraIN)
 * within a date range through Zalvovex.BaseDatos.BBDD.CargarDataTable. ArticulosSueltos takes
 * records with a blank or null unit code and, depending on sTipo, aggregates them from several
 * source tables into rows that share one column layout, with each row's source written as a
 * literal in CodUnitario. The dtUnidadesPrecioMedio overloads instead select records booked to one
 * given unit code and return their total quantity and weighted average price in a new table named
 * UnidadesPrecio. Every text argument goes through EscaparTexto before it is placed between
 * quotes, and every date is rendered by TratarFecha.
 */
namespace BrineVan
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so a'b
        /// becomes a''b. A null stays null, and C# concatenation treats null as an empty string, so
        /// a null argument ends up as the empty literal '' in the query.
        /// </summary>
        private static string EscaparTexto(string sTexto)
        {
            return sTexto == null ? null : sTexto.Replace("'", "''");
        }

        /// <summary>
        /// Adds rows for records in one chapter (sCapituloIN) and one decomposition code
        /// (sDescompIN) that carry no unit code, meaning a single space or NULL. sTipo is compared
        /// case-sensitively with MAO, MAQ and MAT. Any other value runs no query and leaves the
        /// table untouched. Every query fills objDataTableIN with the same column list. The
        /// unit-level columns are constants (' ' and 0), and the Desv columns repeat the quantity,
        /// the price and the amount.
        /// </summary>
        public static void ArticulosSueltos(ref System.Data.DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            // One row per TraOrden. PrecioArticulo is the weighted average
            // SUM(PHoras*PHorPrec)/SUM(PHoras), and ImporteArticulo multiplies it back by
            // SUM(PHoras). For example, 3 at 10 and 1 at 14 give 44/4 = 11 and 4*11 = 44. HAVING
            // drops groups whose quantity sums to zero, and that sum is the divisor.
            if (sTipo == "MAO")
            {
                string sSQL;
                // This branch is needed only because DesArticulo joins three trimmed name parts.
                // The Access syntax uses + to join strings and the other branch uses ||. Apart
                // from that, the two statements must stay identical, so any change has to be made
                // in both.
                if (Zalvovex.BaseDatos.BBDD.IsAccess())
                {
                    sSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                 " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                                 " SUM(Partra.PHoras) AS DesvConsumo, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                             " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                             " WHERE PObra = '" + EscaparTexto(sObraIN) + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparTexto(sCapituloIN) + "' AND PDes = '" + EscaparTexto(sDescompIN) + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " AND " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }
                else
                {
                    // Same query as the Access branch except that || joins the name parts.
                    sSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                  " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                                 " SUM(Partra.PHoras) AS DesvConsumo, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                                  Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                             " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                             " WHERE PObra = '" + EscaparTexto(sObraIN) + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparTexto(sCapituloIN) + "' AND PDes = '" + EscaparTexto(sDescompIN) + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " AND " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);
            }
            else if (sTipo == "MAQ")
            {
                // Same weighted-average pattern over PartesI1 joined to Inmovili, with one row per
                // InmCod and InmDes. The statement has no string concatenation in SQL, so it needs
                // no database-specific variant.
                string sSQL = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                              " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") + " AS PrecioArticulo, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS ImporteArticulo, " +
                             " SUM(PartesI1.PIHoras) AS DesvConsumo, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS DesvPrecios, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS Desviacion " +
                             " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                             " WHERE PIObra = '" + EscaparTexto(sObraIN) + "' AND (PIUniCod = ' ' OR PIUniCod IS NULL) AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap = '" + EscaparTexto(sCapituloIN) + "' AND PIDes = '" + EscaparTexto(sDescompIN) + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                             " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);
            }
            else if (sTipo == "MAT")
            {
                // Invoice lines in CosFaol that have an article code, with one row per FCGLCodArt
                // and FCGLDesArt. The price is taken net of the percentage discount FCGLDto. For
                // example, 10 units at 5 with FCGLDto 20 give 50 - 10 = 40, so the price is 40/10
                // = 4 and the amount is 10*4 = 40. HAVING drops groups whose units sum to zero.
                string sSQL = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                              " FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") + " AS PrecioArticulo, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS ImporteArticulo, " +
                             " SUM(FCGLUni) AS DesvConsumo, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS DesvPrecios, " +
                              Zalvovex.BaseDatos.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS Desviacion " +
                             " FROM CosFaol WHERE FCGLObr = '" + EscaparTexto(sObraIN) + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                             "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap = '" + EscaparTexto(sCapituloIN) + "' AND FCGLDes = '" + EscaparTexto(sDescompIN) + "' GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ";

                // Five more loads follow into the same table, all with this column layout. Their
                // order sets the order in which the queries run.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);

                // Global invoice lines have no article code, so they collapse into one row. SUM(1)
                // counts the lines and AVG gives the mean base amount, so count * average equals
                // the total. Three lines of 100, 200 and 300 give 3 * 200 = 600. There is no GROUP
                // BY, and HAVING drops the aggregate row of a period with no lines.
                sSQL = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, SUM(1) AS NumArticulos, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)") + " AS PrecioArticulo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS ImporteArticulo, " +
                      " SUM(1) AS DesvConsumo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)") + " AS DesvPrecios , " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS Desviacion " +
                      " FROM CosFaol WHERE FCGLObr = '" + EscaparTexto(sObraIN) + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                      "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap = '" + EscaparTexto(sCapituloIN) + "' AND FCGLDes = '" + EscaparTexto(sDescompIN) + "' HAVING COUNT(*) > 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);

                // Indirect lines in CosGiol with GILTip 'G' form one row in the same way as the
                // global invoice row. The count of lines times the mean GILImp equals the total.
                // As with that row, there is no GROUP BY, and HAVING COUNT(*) > 0 drops the row
                // when no line matches.
                sSQL = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)") + " AS PrecioArticulo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS ImporteArticulo, " +
                      " SUM(1) AS DesvConsumo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)") + " AS DesvPrecios , " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS Desviacion " +
                      " FROM CosGiol WHERE GILObr = '" + EscaparTexto(sObraIN) + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                      " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                      " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + EscaparTexto(sCapituloIN) + "' AND GILDes = '" + EscaparTexto(sDescompIN) + "' HAVING COUNT(*) > 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);

                // Lines with GILTip 'I' give the same count-times-average row but with the
                // opposite sign on the price, the amount and DesvConsumo. NumArticulos stays
                // positive. For example, lines of 50 and 70 give NumArticulos 2, price -60, amount
                // -120 and DesvConsumo -2.
                sSQL = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1") + " AS PrecioArticulo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS ImporteArticulo, " +
                      " (SUM(1) * -1) AS DesvConsumo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1") + " AS DesvPrecios , " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS Desviacion " +
                      " FROM CosGiol WHERE GILObr = '" + EscaparTexto(sObraIN) + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                      " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                      " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap = '" + EscaparTexto(sCapituloIN) + "' AND GILDes = '" + EscaparTexto(sDescompIN) + "' HAVING COUNT(*) > 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);

                // IntArt1 records are filtered on the LIID* columns for the site, cost centre,
                // chapter and decomposition, and on LIDUCod being blank or null. They are grouped
                // per article code and description, and the price is the weighted average of
                // LIArtPC over LIArtUni.
                sSQL = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") + " AS PrecioArticulo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                      " SUM(LIArtUni) AS DesvConsumo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS DesvPrecios, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS Desviacion " +
                      " FROM IntArt1 WHERE LIIDObr = '" + EscaparTexto(sObraIN) + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                      " AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                      " AND LIIDCost = 'OB' AND LIIDCap = '" + EscaparTexto(sCapituloIN) + "' AND LIIDDcod = '" + EscaparTexto(sDescompIN) + "' GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);

                // The same IntArt1 records are filtered on the LIIO* columns and LIOUCod. The
                // price and the amount are negated while the unit counts stay positive.
                // PrecioArticulo negates inside the sum and DesvPrecios negates after dividing,
                // and both give the same value. For example, 4 units at 2.5 give price -2.5 and
                // amount -10.
                sSQL = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") + " AS PrecioArticulo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                      " SUM(LIArtUni) AS DesvConsumo, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS DesvPrecios, " +
                       Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS Desviacion " +
                      " FROM IntArt1 WHERE LIIOObr = '" + EscaparTexto(sObraIN) + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
                      " AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + "" +
                      " AND LIIOCost = 'OB' AND LIIOCap = '" + EscaparTexto(sCapituloIN) + "' AND LIIODcod = '" + EscaparTexto(sDescompIN) + "' GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0 ";

                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sSQL);
            }
        }

        /// <summary>
        /// The widest scope covers every chapter of the site except chapters whose code starts with
        /// '#'. It returns a new table with at most one row holding total PHoras and the weighted
        /// average price for the unit code sUnitario.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            // Without GROUP BY, the query yields one aggregate row. When no record matches, SUM is
            // NULL, and NULL <> 0 is not true, so HAVING removes the row. Zero total hours are
            // removed the same way, which keeps the divisor non-zero. Callers therefore get either
            // one row or an empty table.
            string sSQL = " SELECT SUM(PHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo FROM ParTra " +
                          " WHERE PObra = '" + EscaparTexto(sObraIN) + "' AND PUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            // The table is named UnidadesPrecio whichever overload built it, so consumers that
            // look the table up by name treat all six results alike.
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }

        /// <summary>
        /// Narrows the previous overload to one chapter by exact match on PCap. The '#' exclusion
        /// is not applied, so a chapter code starting with '#' is still matched when it is passed
        /// in.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, string sCapituloIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sSQL = " SELECT SUM(PHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo FROM ParTra " +
                          " WHERE PObra = '" + EscaparTexto(sObraIN) + "' AND PUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparTexto(sCapituloIN) + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }

        /// <summary>
        /// Narrows further to one decomposition code in PDes within the given chapter. Otherwise
        /// the query, the HAVING behaviour and the shape of the result match the other MAO
        /// overloads.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sSQL = " SELECT SUM(PHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo FROM ParTra " +
                          " WHERE PObra = '" + EscaparTexto(sObraIN) + "' AND PUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(Partra.PCenCos) = 'OB' AND PCap ='" + EscaparTexto(sCapituloIN) +
                          "' AND PDes = '" + EscaparTexto(sDescompIN) + "' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }

        /// <summary>
        /// The PartesI1 counterpart of the first MAO overload. It covers all chapters except those
        /// starting with '#', weighting PIHorPrec by PIHoras for the unit code sUnitario. It
        /// returns one row, or none when the hours sum to zero or nothing matches.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo FROM PartesI1 " +
                          " WHERE PIObra = '" + EscaparTexto(sObraIN) + "' AND PIUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(PICenCos) = 'OB' AND PICap NOT LIKE '#%' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PIHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }

        /// <summary>
        /// Limits the PartesI1 totals to one chapter by exact match on PICap, without the '#'
        /// exclusion.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, string sCapituloIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo FROM PartesI1 " +
                          " WHERE PIObra = '" + EscaparTexto(sObraIN) + "' AND PIUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(PICenCos) = 'OB' AND PICap = '" + EscaparTexto(sCapituloIN) + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PIHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }

        /// <summary>
        /// Limits the PartesI1 totals to one chapter and one decomposition code (PIDes). The result
        /// has the same single-row-or-empty shape as the other overloads.
        /// </summary>
        public static System.Data.DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, System.DateTime objDateTimeInicio, System.DateTime objDateTimeFin)
        {
            System.Data.DataTable objDataTable = new System.Data.DataTable();
            string sSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                          Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo FROM PartesI1 " +
                          " WHERE PIObra = '" + EscaparTexto(sObraIN) + "' AND PIUniCod = '" + EscaparTexto(sUnitario) + "' AND TRIM(PICenCos) = 'OB' AND PICap ='" + EscaparTexto(sCapituloIN) +
                          "' AND PIDes = '" + EscaparTexto(sDescompIN) + "' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) + " HAVING SUM(PIHoras) <> 0 ";

            Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTable, sSQL);
            objDataTable.TableName = "UnidadesPrecio";
            return (objDataTable);
        }
    }
}
