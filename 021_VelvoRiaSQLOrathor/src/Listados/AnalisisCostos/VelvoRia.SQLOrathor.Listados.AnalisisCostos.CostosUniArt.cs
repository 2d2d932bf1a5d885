/*
 * Builds rows for a cost-analysis listing of one obra from SQL queries over part, invoice,
 * indirect-cost and IntArt1 tables, each query limited to cost centre 'OB' and a date range.
 * CargarUnitariosExtra collects the distinct unit codes used by one chapter and breakdown. It
 * appends to the caller's table a row for each code not already there, taking the code's
 * description and price from Unitario or marking the code as missing. IsPrevisto is the duplicate
 * check for that loop. ArticulosSueltos loads, per type, aggregated lines that carry no unit code,
 * and every query has the same column list so all results share one table. String arguments pass
 * through EscaparComillas before being embedded in quoted SQL literals.
 */
namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using Zalvovex.BasesDatos;

    /// <summary>
    /// Articulados que tenemos que mirar que esten definidos en el unitario
    /// </summary>
	public partial class CostosUniArt
	{
        /// <summary>
        /// sTipo selects the sources: MAO reads ParTra, MAQ reads PartesI1, and MAT or GGE read
        /// CosFaol, CosGiol and IntArt1 twice. Any other value leaves the scratch table empty, so
        /// nothing is added. sTipo is trimmed, so ' MAQ ' matches, but a null sTipo throws before
        /// any query runs. objDataTable needs a CodUnitario column, which IsPrevisto reads, and at
        /// least four columns that are filled by position.
        /// </summary>
        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            string sCadena;
            string sUnitario;
            // A local scratch table keeps the raw distinct codes apart from objDataTable, so each
            // code can be checked before any row reaches the caller's table.
            DataTable objDataTableTemp = new DataTable();

            // Escaping is done once, before the switch, because all three values go inside
            // single-quoted literals in every query below.
            sObraIN = EscaparComillas(sObraIN);
            sCapituloIN = EscaparComillas(sCapituloIN);
            sDescompIN = EscaparComillas(sDescompIN);

            /// <summary>
            /// Buscamos los unitarios
            /// </summary>
            switch (sTipo.Trim())
            {
                // Codes that are a single space or NULL are excluded in SQL, so lines without a
                // unit never reach the loop; ArticulosSueltos selects exactly those lines instead.
                case "MAO":
                    /// <summary>
                    /// Mano de Obra 
                    /// </summary>
                    sCadena = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + sObraIN + "'" +
                                      " AND PUniCod <> ' ' AND PUniCod IS NOT NULL" +
                                      " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "'" +
                                      " AND PDes = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena);
                    break;
                // Same filters as MAO, applied to PartesI1 through its PI-prefixed columns.
                case "MAQ":
                    /// <summary>
                    /// Maquinaria
                    /// </summary>
                    sCadena = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + sObraIN + "'" +
                                      " AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL" +
                                      " AND TRIM(PICenCos) = 'OB' AND PICap = '" + sCapituloIN + "'" +
                                      " AND PIDes = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena);
                    break;
                case "MAT":
                // GGE shares the MAT queries, so both types look up codes in the same four
                // sources.
                case "GGE":
                    /// <summary>
                    /// Materiales 
                    /// </summary>
                    sCadena = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + sObraIN + "'" +
                                      " AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL" +
                                      " AND TRIM(FCGLCosto) = 'OB' AND FCGLCap = '" + sCapituloIN + "'" +
                                      " AND FCGLDes = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    // The CosGiol code is aliased FCGLCodUni so its column name matches the
                    // CosFaol query.
                    string sCadena2 = " SELECT DISTINCT GILUcod AS FCGLCodUni " +
                        " FROM CosGiol WHERE GILObr = '" + sObraIN + "'" +
                                      " AND GILUcod <> ' ' AND GILUcod IS NOT NULL" +
                                      " AND TRIM(GILCosto) = 'OB' AND GILCap = '" + sCapituloIN + "'" +
                                      " AND GILDes = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    // IntArt1 is queried twice, once on the LIID obra, cost, chapter and breakdown
                    // columns and once on the LIIO ones; both use the shared LIIntFec date.
                    string sCadena3 = " SELECT DISTINCT LIDUCod AS FCGLCodUni " +
                        " FROM IntArt1 WHERE LIIDObr = '" + sObraIN + "'" +
                                      " AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL" +
                                      " AND TRIM(LIIDCost) = 'OB' AND LIIDCap = '" + sCapituloIN + "'" +
                                      " AND LIIDDCod = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    string sCadena4 = " SELECT DISTINCT LIOUCod AS FCGLCodUni" +
                        " FROM IntArt1 WHERE LIIOObr = '" + sObraIN + "'" +
                                      " AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL" +
                                      " AND TRIM(LIIOCost) = 'OB' AND LIIOCap = '" + sCapituloIN + "'" +
                                      " AND LIIODCod = '" + sDescompIN + "'" +
                        //Filtramos por fecha
                                      " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                      "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin);
                    //Cargamos los datatable
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena);
                    // All four results go into one temporary table. The loop below only reads
                    // column 0, so each query must select the unit code as its only column, named
                    // FCGLCodUni.
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena2);
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena3);
                    objBBDD.CargarDataTable(objDataTableTemp, sCadena4);

                    break;
            }

            // Each new row is added to objDataTable before the next code is read. So a code
            // returned by two MAT queries, such as 'U01' from both CosFaol and CosGiol, is added
            // once, because on its second pass IsPrevisto finds the row just added. Codes already
            // in the table from earlier calls are skipped the same way.
            foreach (DataRow Datarow in objDataTableTemp.Rows)
            {
                // The null check is repeated here even though the SQL already filters NULL codes.
                if (Datarow[0] != DBNull.Value && Datarow[0] != null)
                {
                    sUnitario = Convert.ToString(Datarow[0]);
                    // IsPrevisto compares trimmed text, so 'U01 ' from the data matches an
                    // existing 'U01'.
                    if (!IsPrevisto(objDataTable, sUnitario))
                    {
                        DataRow NewDataRow;
                        NewDataRow = objDataTable.NewRow();
                        // Existe, Descripcion and Precio each take the code and the connection, so
                        // a known code costs three separate Unitario calls.
                        if (VelvoRia.SQLOrathor.Tablas.Unitario.Existe(sUnitario, objBBDD))
                        {
                            // Columns are written by position: 0 is the code, 1 the description, 2
                            // a zero count and 3 the unit price. Column 0 must be CodUnitario for
                            // IsPrevisto to see these rows on later iterations.
                            NewDataRow[0] = sUnitario;
                            NewDataRow[1] = VelvoRia.SQLOrathor.Tablas.Unitario.Descripcion(sUnitario, objBBDD);
                            NewDataRow[2] = 0;
                            NewDataRow[3] = VelvoRia.SQLOrathor.Tablas.Unitario.Precio(sUnitario, objBBDD);
                        }
                        else
                        {
                            // An unknown code still gets a row, with a fixed message and a zero
                            // count and price, so it appears in the listing. Here the raw cell
                            // value is copied, not the converted string.
                            NewDataRow[0] = Datarow[0];
                            NewDataRow[1] = "Unitario Erroneo. No existe en BD.";
                            NewDataRow[2] = 0;
                            NewDataRow[3] = 0;
                        }
                        objDataTable.Rows.Add(NewDataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the caller's table row by row on the CodUnitario column, ignoring DBNull cells,
        /// and stops with true at the first trimmed match. An empty table gives false. Each call
        /// walks the whole table again, so the cost grows with rows times codes.
        /// </summary>
        private static bool IsPrevisto(System.Data.DataTable objDataTable, string sUnitario)
        {
            bool bValor = false;
            foreach (DataRow Datarow in objDataTable.Rows)
            {
                if (Datarow["CodUnitario"] != DBNull.Value && Convert.ToString(Datarow["CodUnitario"]).Trim() == sUnitario.Trim())
                {
                    bValor = true;
                    break;
                }
            }
            return bValor;
        }

        /// <summary>
        /// Cargamos los articulos que no estan ligados a un unitario
        /// </summary>
        /// <param name="objDataTableIN">Datatable que contendra los resultados</param>
        /// <param name="sObraIN">Obra para countar</param>
        /// <param name="sTipo">Tipo de Articulo</param>
        /// <param name="objDateTimeInicio">Fecha Inicio</param>
        /// <param name="objDateTimeFin">Fecha fin</param>
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Unlike CargarUnitariosExtra, sTipo is not trimmed here and there is no GGE case, so
            // GGE, padded values or null load nothing. Every query selects the same thirteen
            // aliased columns in the same order. CodUnitario holds a literal source tag and the
            // unit fields are blank or zero, so results from different sources line up in
            // objDataTableIN.
            string sCadena;
            string sCadena2;
            string sCadena3;
            string sCadena4;
            string sCadena5;
            string sCadena6;

            sObraIN = EscaparComillas(sObraIN);

            switch (sTipo)
            {
                case "MAO":
                    /// Mano de Obra 
                    /// </summary>
                    if (objBBDD.IsAccess())
                    {
                        // The Access branch joins the worker name parts with +; the other branch
                        // differs only in using ||. Only ParTra lines with a blank or NULL unit
                        // code and a chapter not starting with '#' are counted. The price is the
                        // hour-weighted average: 2 h at 10 and 3 h at 20 give 80 / 5 = 16, and the
                        // amount is 5 * 16 = 80. The three Desv columns repeat the quantity, price
                        // and amount expressions. HAVING drops workers whose hours total zero.
                        sCadena = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                            " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                            objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") +
                            " AS PrecioArticulo, " +
                            objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") +
                            " AS ImporteArticulo, " +
                            " SUM(Partra.PHoras) AS DesvConsumo, " +
                            objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") +
                            " AS DesvPrecios, " +
                            objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") +
                            " AS Desviacion " +
                            " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
                            " AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%'" +
                            //Filtramos por fechas
                            " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                            " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                            " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                    }
                    else
                    {
                        // The same query with the || operator; the three name parts are trimmed
                        // and joined with single spaces.
                        sCadena = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                                objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") +
                                " AS PrecioArticulo, " +
                                objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") +
                                " AS ImporteArticulo, " +
                                " SUM(Partra.PHoras) AS DesvConsumo, " +
                                objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") +
                                " AS DesvPrecios, " +
                                objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") +
                                " AS Desviacion " +
                                " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden WHERE PObra = '" + sObraIN + "'" +
                                " AND (PUniCod = ' ' OR PUniCod IS NULL)  AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%'" +
                                //Filtramos por fechas
                                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                                " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                    }
                    objBBDD.CargarDataTable(objDataTableIN, sCadena);
                    break;
                case "MAQ":
                    /// <summary>
                    /// Maquinaria
                    /// </summary>
                    sCadena = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") +
                        " AS ImporteArticulo, " +
                        " SUM(PartesI1.PIHoras) AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) ") +
                        " AS DesvPrecios, " +
                        objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) ") +
                        " AS Desviacion " +
                        " FROM PartesI1 " +
                        " INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod WHERE PIObra = '" + sObraIN + "'" +
                        " AND (PIUniCod = ' ' OR PIUniCod IS NULL) AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap NOT LIKE '#%'" +
                        //Filtramos por fechas
                        " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ";
                    objBBDD.CargarDataTable(objDataTableIN, sCadena);
                    break;
                case "MAT":
                    /// <summary>
                    /// Materiales 
                    /// </summary>
                    sCadena = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") +
                        " AS ImporteArticulo, " +
                        " SUM(FCGLUni) AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)) ") +
                        " AS DesvPrecios, " +
                        objBBDD.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)) ") +
                        " AS Desviacion " +
                        " FROM CosFaol" +
                        " WHERE FCGLObr = '" + sObraIN + "'" +
                        " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                        " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL" +
                        " AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'" +
                        " GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ";

                    // Invoice lines with no article code are folded into one 'F.Global' row.
                    // SUM(1) counts the lines, and count * AVG(FCGLBasI) equals their sum when no
                    // base is NULL: bases of 100, 200 and 300 give 3 * 200 = 600. With no GROUP
                    // BY, the query returns one row even when no line matches, and its aggregates
                    // are then null.
                    sCadena2 = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, SUM(1) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("AVG(FCGLBasI)") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") +
                        " AS ImporteArticulo, " +
                        " SUM(1) AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("AVG(FCGLBasI) ") +
                        " AS DesvPrecios , " +
                        objBBDD.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI) ") +
                        " AS Desviacion " +
                        " FROM CosFaol" +
                        " WHERE FCGLObr = '" + sObraIN + "'" +
                        " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                        " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL)" +
                        " AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'";

                    // Same single-row count-and-average pattern over CosGiol lines of GILTip 'G'
                    // that have no unit code.
                    sCadena3 = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                       " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                       objBBDD.SQL.BugDecimal("AVG(GILImp)") +
                       " AS PrecioArticulo, " +
                       objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp)") +
                       " AS ImporteArticulo, " +
                       " SUM(1) AS DesvConsumo, " +
                       objBBDD.SQL.BugDecimal("AVG(GILImp) ") +
                       " AS DesvPrecios , " +
                       objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) ") +
                       " AS Desviacion " +
                       " FROM CosGiol" +
                       " WHERE GILObr = '" + sObraIN + "'" +
                       " AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                       " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                       "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%'";

                    // GILTip 'I' lines use the same pattern with price, amount, DesvConsumo and
                    // the other Desv values negated, so the row has the opposite sign to the Gasto
                    // row. Lines of 50 and 150 give price -100 and amount -200, while NumArticulos
                    // stays a positive count of 2.
                    sCadena4 = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("AVG(GILImp) * -1") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") +
                        " AS ImporteArticulo, " +
                        " (SUM(1) * -1) AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("AVG(GILImp) * -1 ") +
                        " AS DesvPrecios , " +
                        objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") +
                        " AS Desviacion " +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + sObraIN + "'" +
                        " AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                        //Filtramos por fechas
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%'";

                    // IntArt1 lines matched on the LIID obra, unit, cost and chapter columns,
                    // grouped by article and LIIDDesC. The price is the same weighted average as
                    // the invoice query, with no discount.
                    sCadena5 = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") +
                        " AS ImporteArticulo, " +
                        " SUM(LIArtUni) AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) ") +
                        " AS DesvPrecios, " +
                        objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) ") +
                        " AS Desviacion " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + sObraIN + "'" +
                        " AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                        //Filtramos por fechas
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIIDCap NOT LIKE '#%' GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0 ";

                    // Mirror of the previous query on the LIIO columns, with price, amount and the
                    // three Desv values negated while NumArticulos stays positive. For example, 10
                    // units at 3 give price -3, amount -30 and DesvConsumo -10.
                    sCadena6 = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                        objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") +
                        " AS PrecioArticulo, " +
                        objBBDD.SQL.BugDecimal("(SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)))") +
                        " AS ImporteArticulo, " +
                        objBBDD.SQL.BugDecimal("(SUM(LIArtUni) * -1)") +
                        " AS DesvConsumo, " +
                        objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") +
                        " AS DesvPrecios, " +
                        objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") +
                        " AS Desviacion " +
                        " FROM IntArt1" +
                        " WHERE LIIOObr = '" + sObraIN + "'" +
                        " AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
                        //Filtramos por fechas
                       " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIOCost = 'OB' AND LIIOCap NOT LIKE '#%' GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0 ";
                    // The six results go into objDataTableIN in this order: invoice articles, the
                    // F.Global row, the Gasto row, the Ingreso row, and then the two IntArt1
                    // queries.
                    objBBDD.CargarDataTable(objDataTableIN, sCadena);
                    objBBDD.CargarDataTable(objDataTableIN, sCadena2);
                    objBBDD.CargarDataTable(objDataTableIN, sCadena3);
                    objBBDD.CargarDataTable(objDataTableIN, sCadena4);
                    objBBDD.CargarDataTable(objDataTableIN, sCadena5);
                    objBBDD.CargarDataTable(objDataTableIN, sCadena6);
                    break;
            }
        }

    }
}
