/*
 * Builds cost-analysis rows for one work code and chapter over a date range, taking only source
 * records whose unit code is blank or null, and loads them into a caller-supplied DataTable.
 * ArticulosSueltos first looks up a budget code through ObraPres.PresuProduccion, then escapes the
 * text inputs with EscaparComillas before splicing them into SQL literals. The type code picks the
 * sources: "MAO" reads ParTra joined to Trabajad, "MAQ" reads PartesI1 joined to Inmovili, and
 * "MAT" runs five queries over CosFaol, CosGiol and IntArt1. Every query returns the same column
 * aliases, so rows from any source share one shape.
 */
using System;
using System.Data;
using Zalvovex;
using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

using VelvoRia.SQLRenrerix;

namespace VelvoRia.SQLRenrerix.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Holds only static members and keeps no state, so every call depends solely on its arguments
    /// and the database behind objBBDD.
    /// </summary>
    public class CostosUniArt
    {
        #region Articulos sueltos
        
        /// <summary>
        /// Any sTipo other than "MAO", "MAQ" or "MAT", including null, matches no branch, so no
        /// query runs and the table is left as passed in. In every query the five *Unitario columns
        /// are constants and CodUnitario holds a literal naming the source. Rows must have cost
        /// centre 'OB', a date BETWEEN the two bounds (inclusive), and a breakdown code that is
        /// null, a single space, or listed in Descomp for this work, the row's chapter and the
        /// budget code.
        /// </summary>
        public static void ArticulosSueltos (ref DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // The lookup receives the work code before it is escaped below, so it sees the raw
            // value rather than one with doubled quotes.
            string sPPTcod = ObraPres.PresuProduccion(sObraIN, objBBDD);

            // Escaping must happen after the lookup and before any SQL text is built, because
            // every query embeds these three values inside single-quoted literals.
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sPPTcod = EscaparComillas(sPPTcod);

            //Componemos la SQL en funcion del tipo de articulo que vamos a cargar
            if (sTipo == "MAO")
            {
                // Groups labour parts by worker, with the description built from the trimmed name
                // and two surnames. The price is an hour-weighted average: 2 h at 10 plus 3 h at
                // 20 gives SUM(PHoras) = 5 and SUM(PHoras*PHorPrec) = 80, so PrecioArticulo =
                // 16.00 and ImporteArticulo = round(5 * 16, 2) = 80.00. The Desv* columns repeat
                // the same three values with positive sign. HAVING drops workers whose hours sum
                // to zero.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                        " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, " +
                                        " SUM(Partra.PHoras) AS NumArticulos, round(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras),2) " + 
                                        " AS PrecioArticulo, round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2) AS ImporteArticulo, " +
                                        " SUM(Partra.PHoras) AS DesvConsumo, round(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras),2) " +
                                        " AS DesvPrecios, round(SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)),2) " +
                                        " AS Desviacion " +
                                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                                        " WHERE PObra = '" + sObraIN + "' AND PCap = '" + sCapituloIN + "' AND PPres = '" + sPPTcod + "' " + 
                                        " AND (PUniCod = ' ' OR PUniCod IS NULL) " +
                                        " AND TRIM(Partra.PCenCos) = 'OB' AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        " AND (PDES IS NULL OR PDES = ' ' OR PDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Partra.PCap AND Descomp.TPreCod = '" + sPPTcod + "')) " +
                                        " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ");
            }
            else if (sTipo == "MAQ")
            {
                // Same weighted-average scheme as the labour query, grouped by asset code and
                // description, but the three Desv* columns carry the values multiplied by -1. With
                // the figures above, DesvConsumo = -5, DesvPrecios = -16.00 and Desviacion =
                // -80.00.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                        " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                                        " round(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras),2) AS PrecioArticulo, " + 
                                        " round(SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)),2) AS ImporteArticulo, " +
                                        " (SUM(PartesI1.PIHoras) * -1) AS DesvConsumo, round((SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1,2) AS DesvPrecios, " +
                                        " round(SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) * -1,2) AS Desviacion " +
                                        " FROM PartesI1 " +
                                        " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                                        " WHERE PIObra = '" + sObraIN + "' AND PICap = '" + sCapituloIN + "' AND PIPRES = '" + sPPTcod + "' " + 
                                        " AND (PIUniCod = ' ' OR PIUniCod IS NULL) " +
                                        " AND TRIM(PartesI1.PICenCos) = 'OB' AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        " AND (PIDES IS NULL OR PIDES = ' ' OR PIDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = PartesI1.PICap AND Descomp.TPreCod = '" + sPPTcod + "')) " +
                                        " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ");
            }
            else if (sTipo == "MAT")
            {
                // Invoice lines with an article code, grouped by code and description. Each line's
                // amount is units times price less the percentage discount: 10 units at 5 with
                // FCGLDto 20 gives 50 - 10 = 40, so ImporteArticulo = 40.00 and PrecioArticulo =
                // 40 / 10 = 4.00. decode swaps a zero unit total for 1 as the divisor, although
                // HAVING removes such groups anyway. Unlike the labour and asset queries, this one
                // does not filter on the budget code, except inside the Descomp subquery.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " + 
                                        " 0 AS ImporteUnitario, FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " + 
                                        " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS PrecioArticulo, " + 
                                        " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS ImporteArticulo, " + 
                                        " SUM(FCGLUni) AS DesvConsumo, " + 
                                        " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/decode(SUM(FCGLUni),0,1,SUM(FCGLUni)),2) AS DesvPrecios, " + 
                                        " round(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)),2) AS Desviacion " + 
                                        " FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGLPrec IS NOT NULL " + 
                                        " AND FCGLUni IS NOT NULL AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                        "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' " +
                                        " AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPTcod + "')) " +
                                        " GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ");

                // Invoice lines without an article code are not grouped. Each one becomes its own
                // row with the fixed code 'F.Global', quantity 1 and its FCGLBasI value as both
                // price and amount. Lines whose base is zero are excluded. This and the next three
                // queries write into the same objDataTableIN with the same aliases, so their rows
                // line up with the article rows above.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
                                        " 0 AS ImporteUnitario, 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, 1 AS NumArticulos, FCGLBasI AS PrecioArticulo, FCGLBasI AS ImporteArticulo, " +
                                        " 1 AS DesvConsumo, FCGLBasI AS DesvPrecios , FCGLBasI AS Desviacion " + 
                                        " FROM CosFaol WHERE FCGLObr = '" + sObraIN + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL " + 
                                        " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                        "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB' AND FCGLCap = '" + sCapituloIN + "' " +
                                        " AND FCGLBASI != 0 AND (FCGLDES IS NULL OR FCGLDES = ' ' OR FCGLDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosfaol.FCGLCap AND Descomp.TPreCod = '" + sPPTcod + "'))");

                // Indirect entries from CosGiol of type 'G' each give one row, with quantity 1 and
                // GILImp as price, amount and deviation. No grouping is done, so two matching
                // entries yield two 'Gasto' rows.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
                                        " 0 AS ImporteUnitario, " + 
                                        " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, 1 AS NumArticulos, GILImp AS PrecioArticulo, GILImp AS ImporteArticulo, " +
                                        " 1 AS DesvConsumo, GILImp AS DesvPrecios , GILImp AS Desviacion " +
                                        " FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND (GILUCod = ' ' OR GILUCod IS NULL)  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + 
                                        objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' AND GIlImp IS NOT NULL " +
                                        " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPTcod + "'))");

                // Mirrors the previous query for type 'I' entries, but negates everything. An
                // entry with GILImp 300 yields PrecioArticulo, ImporteArticulo, DesvPrecios and
                // Desviacion of -300, and DesvConsumo of -1, so these rows offset cost totals.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
                                        " 0 AS ImporteUnitario, " + 
                                        " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, 1 AS NumArticulos, (GILImp * (-1)) AS PrecioArticulo, (GILImp * -1) AS ImporteArticulo, " +
                                        " -1 AS DesvConsumo, (GILImp * -1) AS DesvPrecios , (GILImp * -1) AS Desviacion " +
                                        " FROM CosGiol WHERE GILObr = '" + sObraIN + "' AND (GILUCod = ' ' OR GILUCod IS NULL)  AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + 
                                        objBBDD.SQL.TratarFecha(objDateTimeFin) + " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap = '" + sCapituloIN + "' AND GIlImp IS NOT NULL " +
                                        " AND (GILDES IS NULL OR GILDES = ' ' OR GILDES in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Cosgiol.GILCap AND Descomp.TPreCod = '" + sPPTcod + "'))");

                // IntArt1 rows matched on the destination-side columns (LIID*, LIDUCod) give
                // positive values. They are grouped by article code and destination description,
                // with amount SUM(units*unit cost) and price that amount divided by the unit
                // total, where decode replaces a zero total with 1. For example, 4 units at 2.5
                // give ImporteArticulo 10.00 and PrecioArticulo 2.50.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
                                        " 0 AS ImporteUnitario, LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                                        " round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo, " + 
                                        " round(SUM(LIArtUni * LIArtPC),2) AS ImporteArticulo, " + 
                                        " SUM(LIArtUni) AS DesvConsumo, " + 
                                        " round(SUM(LIArtUni * LIArtPC)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios, " +
                                        " round(SUM(LIArtUni * LIArtPC),2) AS Desviacion " +
                                        " FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
                                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                        " AND LIIDCost = 'OB' AND LIIDCap = '" + sCapituloIN + "' AND LIIDTPre = '" + sPPTcod + "' " +
                                        " AND (LIIDDCod IS NULL OR LIIDDCod = ' ' OR LIIDDCod in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIDCap AND Descomp.TPreCod = '" + sPPTcod + "')) " +
                                        " GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0");

                // Reads the same IntArt1 table through its origin-side columns (LIIO*, LIOUCod)
                // and negates the amounts. With 4 units at 2.5 this gives ImporteArticulo -10.00
                // and DesvConsumo -4. NumArticulos stays positive, and PrecioArticulo is negative
                // because the negated sum is divided by the positive unit total. A row whose
                // origin and destination both match the work and chapter can show up in both this
                // query and the previous one.
                objBBDD.CargarDataTable(objDataTableIN, " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, " +
                                        " 0 AS ImporteUnitario, LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                                        " round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS PrecioArticulo, " + 
                                        " round(SUM(LIArtUni * LIArtPC * -1),2) ImporteArticulo, " + 
                                        " round(SUM(LIArtUni * -1),2) DesvConsumo, " + 
                                        " round(SUM(LIArtUni * LIArtPC * -1)/decode(SUM(LIArtUni),0,1,SUM(LIArtUni)),2) AS DesvPrecios, " +
                                        " round(SUM(LIArtUni * LIArtPC * -1),2) AS Desviacion " +
                                        " FROM IntArt1 WHERE LIIOObr = '" + sObraIN + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) AND LIArtPc IS NOT NULL AND LIArtUni IS NOT NULL " +
                                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) + 
                                        " AND LIIOCost = 'OB' AND LIIOCap = '" + sCapituloIN + "' AND LIIOTPre = '" + sPPTcod + "' " +
                                        " AND (LIIODCod IS NULL OR LIIODCod = ' ' OR LIIODCod in (Select distinct ParDesCod FROM Descomp WHERE " +
                                            " Descomp.ObrCod ='" + sObraIN + "' AND Descomp.CapCod = Intart1.LIIOCap AND Descomp.TPreCod = '" + sPPTcod + "')) " +
                                        " GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0");
            }
        }

        /// <summary>
        /// Prepares a value for placement between single quotes in SQL text.
        /// </summary>
        private static string EscaparComillas(string sValor)
        {
            // Doubling each quote makes it a literal quote character in SQL, so O'Neil becomes
            // O''Neil. Null is returned unchanged, and when concatenated into the query text it
            // contributes an empty string.
            return sValor == null ? null : sValor.Replace("'", "''");
        }
        #endregion
    }
}
