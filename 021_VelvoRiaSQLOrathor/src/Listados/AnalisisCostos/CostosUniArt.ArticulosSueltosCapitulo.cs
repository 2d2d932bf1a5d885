/*
 * Builds and runs SQL queries that gather the cost entries of one obra and chapter whose unit code
 * is blank or null, keeping only rows whose cost-centre column equals 'OB' and whose date lies in
 * the given range. The value of sTipo picks the source: worker-hour entries in ParTra,
 * machine-hour entries in PartesI1, or, for "MAT", six queries over CosFaol, CosGiol and IntArt1.
 * Every query yields the same thirteen columns in the same order, with the five unit columns set
 * to constants, and each result goes to the caller's DataTable through CargarDataTable. Prices are
 * derived in SQL as weighted averages, and several queries multiply by -1 to flip the sign of
 * chosen columns.
 */
using System;
using System.Data;
using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// Runs one query for "MAO" or "MAQ" and six for "MAT", all passed the same DataTable; any
        /// other sTipo runs nothing and leaves the table as it came. Both dates bound the range
        /// inclusively through BETWEEN, each rendered by objBBDD.SQL.TratarFecha.
        /// </summary>
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Variables Generales 
            string sSQL;

            // Obra and chapter codes are spliced into quoted SQL literals in every query below, so
            // both go through EscaparTexto once here; sTipo is only compared in C# and never
            // enters the SQL.
            sObraIN = EscaparTexto(sObraIN);
            sCapituloIN = EscaparTexto(sCapituloIN);

            // Worker hours need a per-engine query because the name columns are joined into one
            // description, and string concatenation is written differently on each engine.
            if (sTipo == "MAO")
            {
                // The Access form joins names with +, the other form with ||; beyond that, the two
                // strings differ only in that the non-Access ImporteArticulo is not wrapped in
                // BugDecimal.
                if (objBBDD.IsAccess())
                {
                    // Groups hours per worker code, with the three name parts added to GROUP BY
                    // because they appear in the SELECT. PrecioArticulo is an hours-weighted
                    // average price: entries of 2 h at 10 and 3 h at 20 give SUM(h*p) = 80 and
                    // SUM(h) = 5, so the price is 16 and ImporteArticulo is 5 * 16 = 80. The three
                    // deviation columns repeat hours, price and amount with a positive sign.
                    sSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                +  " Partra.TraOrden AS CodArticulo, "
                                + " (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, "
                                + " SUM(Partra.PHoras) AS NumArticulos, "
                                + objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, "
                                + objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * "
                                + "(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, "

                                + " SUM(Partra.PHoras) AS DesvConsumo, "
                                + objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, "
                                + objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * "
                                + "(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion "

                                + " FROM ParTra "
                                + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden "
                                + " WHERE PObra = '" + sObraIN + "'"
                                + " AND (PUniCod = ' ' OR PUniCod IS NULL) "
                                + " AND TRIM(Partra.PCenCos) = 'OB' "
                                + " AND PCap = '" + sCapituloIN + "'"
                                + " AND PFech BETWEEN "
                                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                + " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 "
                                + " HAVING SUM(Partra.PHoras) <> 0 ";
                }
                else
                {
                    // POSTGRES : He añadido un paretesis en el concat.
                    sSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                                + " Partra.TraOrden AS CodArticulo, "
                                + " (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, "
                                + " SUM(Partra.PHoras) AS NumArticulos, "
                                + objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, "
                                + "(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))) AS ImporteArticulo, "

                                + " SUM(Partra.PHoras) AS DesvConsumo, "
                                + objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, "
                                + objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * "
                                + "(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion "

                                + " FROM ParTra "
                                + " INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden "
                                + " WHERE PObra = '" + sObraIN + "'"
                                + " AND (PUniCod = ' ' OR PUniCod IS NULL) "
                                + " AND TRIM(Partra.PCenCos) = 'OB' "
                                + " AND PCap = '" + sCapituloIN + "'"
                                + " AND PFech BETWEEN "
                                + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                                + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin)
                                + " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 "
                                + " HAVING SUM(Partra.PHoras) <> 0 ";
                }

                // HAVING SUM(PHoras) <> 0 drops every group whose hour total is zero, which are
                // exactly the groups where the price division would have a zero divisor.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);
            }
            else if (sTipo == "MAQ")
            {
                // Machine hours need no concatenation, so one query serves every engine. Rows are
                // grouped by machine code and description; price and amount follow the same
                // weighted average as for workers, but DesvConsumo, DesvPrecios and Desviacion are
                // multiplied by -1 while ImporteArticulo stays positive. Example: 4 h at 30 gives
                // price 30, amount 120, DesvConsumo -4 and Desviacion -120.
                sSQL = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " PartesI1.Inmcod AS CodArticulo, "
                            + " Inmovili.InmDes AS DesArticulo, "
                            + " SUM(PIHoras) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(PIHoras) * "
                            + "(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS ImporteArticulo, "

                            + " (SUM(PartesI1.PIHoras) * -1) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1 ") + " AS DesvPrecios, "
                            + objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras) * "
                            + "(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1") + " AS Desviacion "

                            + " FROM PartesI1 "
                            + " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod "
                            + " WHERE PIObra = '" + sObraIN + "'"
                            + " AND (PIUniCod = ' ' OR PIUniCod IS NULL) "
                            + " AND TRIM(PartesI1.PICenCos) = 'OB' "
                            + " AND PICap = '" + sCapituloIN + "'"
                            + " AND PIFech BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + " GROUP BY PartesI1.Inmcod, Inmovili.InmDes "
                            + " HAVING SUM(PartesI1.PIHoras) <> 0 ";

                // As for workers, groups with a zero hour total are removed by HAVING before this
                // load.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);
            }
            else if (sTipo == "MAT")
            {
                // Invoice lines with an article code are grouped by code and description, and each
                // line's net value is units times price less the percentage discount. Example: 10
                // units at 5 with FCGLDto 20 give 50 - (50*20/100) = 40, so PrecioArticulo is 40 /
                // 10 = 4 and ImporteArticulo is 10 * 4 = 40. Lines whose article code is blank or
                // null are left out here and handled by the next query.
                sSQL = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " FCGLCodArt AS CodArticulo, "
                            + " FCGLDesArt AS DesArticulo, "
                            + " SUM(FCGLUni) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(FCGLUni) * "
                            + "(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS ImporteArticulo, "

                            + " SUM(FCGLUni) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS DesvPrecios, "
                            + objBBDD.SQL.BugDecimal("SUM(FCGLUni) * "
                            + "(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS Desviacion "

                            + " FROM CosFaol "
                            + " WHERE FCGLObr = '" + sObraIN + "' "
                            + " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) "			   // CUADRO UNITARIO
                            + " AND FCGFec BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + "  AND FCGLCodArt <> ' '"
                            + "  AND FCGLCodArt IS NOT NULL"
                            + " AND FCGLCosto = 'OB' "
                            + " AND FCGLCap = '" + sCapituloIN + "'"
                            + " GROUP BY FCGLCodArt, FCGLDesArt "
                            + " HAVING SUM(FCGLUni) <> 0 ";

                // All deviation columns of this query keep a positive sign, matching the amount.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);

                // Takes the CosFaol lines with a blank or null article code and, having no GROUP
                // BY, folds them into a single row. SUM(1) counts the lines and AVG(FCGLBasI)
                // times that count gives their total base: 3 lines of 100, 200 and 300 give count
                // 3, average 200 and ImporteArticulo 600. The deviation columns carry the same
                // values times -1. When no line matches, standard SQL still returns one row, with
                // the count and average NULL.
                sSQL = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " 'F.Global' AS CodArticulo, "
                            + " 'Factura Global' AS DesArticulo, "
                            + " SUM(1) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("AVG(FCGLBasI)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(1) * "
                            + "AVG(FCGLBasI)") + " AS ImporteArticulo, "

                            + " (SUM(1) * -1) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("AVG(FCGLBasI) * -1") + " AS DesvPrecios , "
                            + objBBDD.SQL.BugDecimal("SUM(1) * "
                            + "AVG(FCGLBasI) * -1") + " AS Desviacion "

                            + " FROM CosFaol "
                            + " WHERE FCGLObr = '" + sObraIN + "'"
                            + " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) "			 // CUADRO UNITARIO 
                            + " AND FCGFec BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) "
                            + " AND FCGLCosto = 'OB' "
                            + " AND FCGLCap = '" + sCapituloIN + "'";

                // This row is loaded with a positive amount even though its deviation columns are
                // negative.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);

                // Sums the CosGiol lines with GILTip 'G' into one row by the same
                // count-times-average pattern: two lines of 40 and 60 give count 2, average 50 and
                // ImporteArticulo 100. All deviation columns stay positive, and with no matching
                // lines the single row carries NULL aggregates.
                sSQL = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " 'Gasto' AS CodArticulo, "
                            + " 'Gasto Indirecto' AS DesArticulo, "
                            + " SUM(1) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("AVG(GILImp)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(1) * "
                            + "AVG(GILImp)") + " AS ImporteArticulo, "

                            + " SUM(1) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("AVG(GILImp)") + " AS DesvPrecios , "
                            + objBBDD.SQL.BugDecimal("SUM(1) * "
                            + "AVG(GILImp)") + " AS Desviacion "

                            + " FROM CosGiol "
                            + " WHERE GILObr = '" + sObraIN + "'"
                            + " AND (GILUCod = ' ' OR GILUCod IS NULL) "		   // CUADRO UNITARIO
                            + " AND GILFech BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + " AND GILTip = 'G' "
                            + " AND GILCosto = 'OB' "
                            + " AND GILCap = '" + sCapituloIN + "'";

                // Lines with GILTip 'I' are taken by the next query with the opposite sign.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);

                // Same pattern as the previous query but over GILTip 'I', with price, amount and
                // every deviation column multiplied by -1. Example: two lines of 50 give
                // NumArticulos 2, PrecioArticulo -50, ImporteArticulo -100, DesvConsumo -2 and
                // Desviacion -100.
                sSQL = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " 'Ingreso' AS CodArticulo, "
                            + " 'Ingreso Indirecto' AS DesArticulo, "
                            + " SUM(1) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("AVG(GILImp) * -1") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(1) * "
                            + "AVG(GILImp) * -1") + " AS ImporteArticulo, "

                            + " (SUM(1) * -1) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("(AVG(GILImp) * -1)") + " AS DesvPrecios , "
                            + objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS Desviacion "

                            + " FROM CosGiol "
                            + " WHERE GILObr = '" + sObraIN + "'"
                            + " AND (GILUCod = ' ' OR GILUCod IS NULL) "     // CUADRO UNITARIO
                            + " AND GILFech BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + " AND GILTip = 'I' "
                            + " AND GILCosto = 'OB' "
                            + " AND GILCap = '" + sCapituloIN + "'";

                // After this load the table holds the invoice rows and the three single-row
                // aggregates; the last two queries add the IntArt1 rows.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);

                // Interiores (Destino)
                sSQL = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " LiArtCod AS CodArticulo, "
                            + " LIIDDesC AS DesArticulo, "
                            + " SUM(LIArtUni) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(LIArtUni) * "
                            + "(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS ImporteArticulo, "

                            + " SUM(LIArtUni) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS DesvPrecios, "
                            + objBBDD.SQL.BugDecimal("SUM(LIArtUni) * "
                            + "(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS Desviacion "

                            + " FROM IntArt1 "
                            + " WHERE LIIDObr = '" + sObraIN + "'"
                            + " AND (LIDUCod = ' ' OR LIDUCod IS NULL) "
                            + " AND LIIntFec BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + " AND LIIDCost = 'OB' "
                            + " AND LIIDCap = '" + sCapituloIN + "'"
                            + " GROUP BY LiArtCod, LIIDDesC "
                            + " HAVING SUM(LIArtUni) <> 0 ";

                // The destination side matches obra, unit code, cost centre and chapter on the
                // LIID/LIDU columns and keeps every sign positive, with price weighted by LIArtUni
                // as above. HAVING again drops article groups whose unit total is zero.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);

                // Interiores (Origen)
                sSQL = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, "
                            + " LiArtCod AS CodArticulo, "
                            + " LIIODesC AS DesArticulo, "
                            + " SUM(LIArtUni) AS NumArticulos, "
                            + objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") + " AS PrecioArticulo, "
                            + objBBDD.SQL.BugDecimal("SUM(LIArtUni) * "
                            + "(SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni))") + " AS ImporteArticulo, "

                            + " (SUM(LIArtUni) * -1) AS DesvConsumo, "
                            + objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS DesvPrecios, "
                            + objBBDD.SQL.BugDecimal("(SUM(LIArtUni) * "
                            + "(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))) * -1") + " AS Desviacion "

                            + " FROM IntArt1 "
                            + " WHERE LIIOObr = '" + sObraIN + "'"
                            + " AND (LIOUCod = ' ' OR LIOUCod IS NULL) "
                            + " AND LIIntFec BETWEEN "
                            + objBBDD.SQL.TratarFecha(objDateTimeInicio)
                            + "AND"
                            + objBBDD.SQL.TratarFecha(objDateTimeFin)
                            + " AND LIIOCost = 'OB' "
                            + " AND LIIOCap = '" + sCapituloIN + "'"
                            + " GROUP BY LiArtCod, LIIODesC "
                            + " HAVING SUM(LIArtUni) <> 0 ";

                // The origin side matches the same IntArt1 table on the LIIO/LIOU columns instead.
                // The -1 sits inside the price sum, so PrecioArticulo and ImporteArticulo come out
                // negative while NumArticulos stays positive: 5 units at 8 give price -8, amount
                // -40, DesvConsumo -5, DesvPrecios -8 and Desviacion -40. A row whose origin and
                // destination both match this obra and chapter is therefore loaded once positive
                // and once negative.
                objBBDD.CargarDataTable(objDataTableIN, sSQL);
            }



        }
    }
}
