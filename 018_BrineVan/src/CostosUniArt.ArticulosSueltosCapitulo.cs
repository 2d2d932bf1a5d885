/*
 * Loads into a caller's DataTable the cost lines of one work and chapter, within a date range,
 * that carry no unit code, chosen by type: labour hours, machine hours, or materials and other
 * charges. Each branch builds one or more SELECT strings with the same column shape and passes
 * each to BBDD.CargarDataTable with the same table. The unit columns are always constant
 * placeholders, and the article columns hold a code, description, quantity, weighted price, amount
 * and three deviation values. ComillasSql escapes the work and chapter codes before they are
 * spliced into the SQL text.
 */
using System;
using System.Data;
using Zalvovex.BaseDatos;

namespace BrineVan
{
    public partial class CostosUniArt
    {
        /// <summary>
        /// sTipo selects the source: "MAO" reads ParTra, "MAQ" reads PartesI1, "MAT" runs six
        /// queries over CosFaol, CosGiol and IntArt1; any other value loads nothing and leaves the
        /// table as it was. The table is filled through BBDD.CargarDataTable and is not reassigned
        /// here, even though it is passed by ref.
        /// </summary>
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sTipo,
                                     DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            string sSql;

            // Both codes are written between single quotes in every query, so quotes inside them
            // are doubled first. A null code stays null and concatenates as an empty string.
            sObraIN = ComillasSql(sObraIN);
            sCapituloIN = ComillasSql(sCapituloIN);

            if (sTipo == "MAO")
            {
                // The two labour queries differ in string concatenation: Access joins the worker's
                // name parts with +, the other engine with ||. Access also passes ImporteArticulo
                // through SQL.BugDecimal, while the other branch leaves that expression unwrapped.
                if (BBDD.IsAccess())
                {
                    // One row per worker. The price is the hour-weighted mean: hours 2 at 10 and 3
                    // at 20 give SUM(h*p)=80 and SUM(h)=5, so the price is 16 and the amount
                    // 5*16=80. HAVING drops workers whose hours sum to zero, which is the divisor.
                    sSql = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                          " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                          SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") +
                          " AS PrecioArticulo, " + SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") +
                          " AS ImporteArticulo, " +
                          " SUM(Partra.PHoras) AS DesvConsumo, " +
                          SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                          SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                          " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                          " WHERE PObra = '" + sObraIN + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" +
                          sCapituloIN +
                          "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin)+
                          " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }
                else
                {
                    // Same selection and grouping as the Access text: work, empty or null unit
                    // code, trimmed cost centre 'OB', chapter and date range.
                    sSql = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                            " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                            SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") +
                            " AS PrecioArticulo, (SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))) AS ImporteArticulo, " +
                            " SUM(Partra.PHoras) AS DesvConsumo, " +
                            SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                            SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                            " WHERE PObra = '" + sObraIN + "' AND (PUniCod = ' ' OR PUniCod IS NULL)  AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" +
                            sCapituloIN +
                            "' AND PFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + " AND " + SQL.TratarFecha(objDateTimeFin)+
                            " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }

                BBDD.CargarDataTable(objDataTableIN, sSql);
            }
            else if (sTipo == "MAQ")
            {
                // Machine hours are grouped per asset with the same weighted price as labour. The
                // amount stays positive, but DesvConsumo, DesvPrecios and Desviacion are
                // multiplied by -1, the opposite sign to the labour deviations.
                sSql = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                       SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") +
                       " AS PrecioArticulo, " + SQL.BugDecimal("SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS ImporteArticulo, " +
                       " (SUM(PartesI1.PIHoras) * -1) AS DesvConsumo, " +
                       SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1 ") + " AS DesvPrecios, " +
                       SQL.BugDecimal("SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1") + " AS Desviacion " +
                       " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                       " WHERE PIObra = '" + sObraIN + "' AND (PIUniCod = ' ' OR PIUniCod IS NULL) AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap = '" + sCapituloIN +
                       "' AND PIFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin)+
                       " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ";

                BBDD.CargarDataTable(objDataTableIN, sSql);
            }
            else if (sTipo == "MAT")
            {
                string sSqlArt;
                string sSqlFac;
                string sSqlGH;
                string sSqlGI;
                string sSqlID;
                string sSqlIO;

                // Invoice lines that have an article code, grouped per article. The price is net
                // of the line discount percentage: 10 units at 5 with FCGLDto 20 give
                // 50-(50*20/100)=40, so the price is 40/10=4.
                sSqlArt = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                          " FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
                          SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") +
                          " AS PrecioArticulo, " + SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS ImporteArticulo, " +
                          " SUM(FCGLUni) AS DesvConsumo, " +
                          SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS DesvPrecios, " +
                          SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS Desviacion " +
                          " FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGFec BETWEEN " +
                          SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) +
                          "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN +
                          "' GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ";

                // Invoice lines with no article code are collapsed into one 'F.Global' row. SUM(1)
                // counts the lines and AVG(FCGLBasI) averages their base, so count times average
                // is the total: bases 100, 200 and 300 give 3*200=600. The deviations carry -1.
                // With no GROUP BY, this query returns one row even when no line matches, and then
                // its SUM and AVG are null.
                sSqlFac = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                          " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, SUM(1) AS NumArticulos, " +
                          SQL.BugDecimal("AVG(FCGLBasI)") +
                          " AS PrecioArticulo, " + SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS ImporteArticulo, " +
                          " (SUM(1) * -1) AS DesvConsumo, " +
                          SQL.BugDecimal("AVG(FCGLBasI) * -1") + " AS DesvPrecios , " +
                          SQL.BugDecimal("SUM(1) * AVG(FCGLBasI) * -1") + " AS Desviacion " +
                          " FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGFec BETWEEN " +
                          SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) +
                          "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap = '" +
                          sCapituloIN + "'";

                // Indirect entries of type 'G' form one 'Gasto' row, counted and averaged like the
                // global invoice row, with all values positive. This query also returns a single
                // row when nothing matches.
                sSqlGH = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                         SQL.BugDecimal("AVG(GILImp)") +
                         " AS PrecioArticulo, " + SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS ImporteArticulo, " +
                         " SUM(1) AS DesvConsumo, " +
                         SQL.BugDecimal("AVG(GILImp)") + " AS DesvPrecios , " +
                         SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS Desviacion " +
                         " FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                         " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" +
                         SQL.TratarFecha(objDateTimeFin) +
                         " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "'";

                // Type 'I' entries form one 'Ingreso' row whose price, amount and deviations are
                // all negated. This is unlike the 'G' row, which keeps every value positive.
                sSqlGI = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                         SQL.BugDecimal("AVG(GILImp) * -1") +
                         " AS PrecioArticulo, " + SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS ImporteArticulo, " +
                         " (SUM(1) * -1) AS DesvConsumo, " +
                         SQL.BugDecimal("(AVG(GILImp) * -1)") + " AS DesvPrecios , " +
                         SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS Desviacion " +
                         " FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                         " AND GILFech BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" +
                         SQL.TratarFecha(objDateTimeFin) +
                         " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "'";

                // Internal transfer lines grouped per article on the destination-side columns
                // (LIIDObr, LIDUCod, LIIDCost, LIIDCap), priced by the unit-weighted mean of
                // LIArtPC.
                sSqlID = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                         SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") +
                         " AS PrecioArticulo, " + SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                         " SUM(LIArtUni) AS DesvConsumo, " +
                         SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS DesvPrecios, " +
                         SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS Desviacion " +
                         " FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                         " AND LIIntFec BETWEEN " + SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIDCost = 'OB' AND LIIDCap = '" + sCapituloIN + "' GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0 ";

                // The same IntArt1 lines are matched on the origin-side columns (LIIOObr, LIOUCod,
                // LIIOCost, LIIOCap). Price, amount and deviations are negated, so a transfer
                // within this work and chapter shows up once with each sign.
                sSqlIO = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                         SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") +
                         " AS PrecioArticulo, " + SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni))") +
                         " AS ImporteArticulo, " +
                         " (SUM(LIArtUni) * -1) AS DesvConsumo, " +
                         SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS DesvPrecios, " +
                         SQL.BugDecimal("(SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))) * -1") + " AS Desviacion " +
                         " FROM IntArt1 WHERE LIIOObr = '" + sObraIN + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL)  AND LIIntFec BETWEEN " +
                         SQL.TratarFecha(objDateTimeInicio) + "AND" + SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIOCost = 'OB' AND LIIOCap = '" + sCapituloIN + "' GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0 ";

                // The six result sets go into the same table in this fixed order: articles, global
                // invoice, 'G', 'I', destination and origin.
                BBDD.CargarDataTable(objDataTableIN, sSqlArt);
                BBDD.CargarDataTable(objDataTableIN, sSqlFac);
                BBDD.CargarDataTable(objDataTableIN, sSqlGH);
                BBDD.CargarDataTable(objDataTableIN, sSqlGI);
                BBDD.CargarDataTable(objDataTableIN, sSqlID);
                BBDD.CargarDataTable(objDataTableIN, sSqlIO);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Brien
        /// becomes O''Brien. Null is returned as null.
        /// </summary>
        private static string ComillasSql(string sValor)
        {
            return sValor == null ? null : sValor.Replace("'", "''");
        }
    }
}
