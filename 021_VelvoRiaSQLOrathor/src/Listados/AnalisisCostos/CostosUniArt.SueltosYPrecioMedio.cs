/*
 * Builds and runs the SQL behind a per-article cost analysis for a work (obra), chapter and
 * decomposition, using the connection object passed in for dialect helpers and for loading
 * results. ArticulosSueltos picks its source by type code: labour hours from ParTra, machine hours
 * from PartesI1, or six material and expense queries over CosFaol, CosGiol and IntArt1. Each of
 * these queries yields the same column list, so their rows can share one DataTable. The
 * dtUnidadesPrecioMedioMAO and dtUnidadesPrecioMedioMAQ overloads each return one row of total
 * hours and hour-weighted price for a unit code, filtered at three levels. Every text argument
 * spliced into SQL passes through EscaparSQL first, and nothing is kept between these static
 * calls.
 */
using System;
using System.Data;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    public partial class CostosUniArt
    {
        #region Métodos ESTATICOS

        /// <summary>
        /// Duplica las comillas simples de un valor que se incluye en una cadena SQL
        /// </summary>
        /// <param name="sValor">Valor a incluir</param>
        /// <returns>El valor preparado para ir entre comillas simples</returns>
        private static string EscaparSQL(string sValor)
        {
            // Doubling each single quote keeps the value inside its quoted SQL literal, so ab'c
            // becomes ab''c. A null argument yields null, which C# string concatenation inserts as
            // an empty string, so the query then compares against ''.
            return sValor == null ? null : sValor.Replace("'", "''");
        }

        /// <summary>
        /// Método estático que carga los DataTable comunes a todos los dstUnitarios
        /// </summary>
        /// <param name="objDataTableIN">DataTable a rellenar</param>
        /// <param name="sTipo">Tipo de unitario</param>
        /// <param name="sObraIN">Obra a consultar</param>
        /// <param name="objBBDD">Conexión a la BB.DD.</param>
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Only the exact, case-sensitive codes MAO, MAQ and MAT run queries; any other value,
            // null included, returns without touching objDataTableIN. Every branch emits the same
            // aliases in the same order, CodUnitario through Desviacion. The unit columns are
            // fixed to a label, a blank description and zeros, because the rows selected here
            // carry no unit code of their own.
            if (sTipo == "MAO")
            {
                #region Mano de Obra
                string strSQL;

                // The two labour queries differ only in how they join the worker's name parts: the
                // Access text uses +, and the other text uses the standard SQL || operator.
                if (objBBDD.IsAccess())
                {
                    // Selects labour entries with a blank or NULL unit code and cost centre OB
                    // after trimming, matching the work, chapter and decomposition, within the
                    // inclusive BETWEEN date range, grouped per worker. PrecioArticulo is the
                    // hour-weighted rate: 3 h at 10 plus 1 h at 20 gives 50 / 4 = 12.5, and
                    // ImporteArticulo is 4 * 12.5 = 50. The Desv columns repeat hours, price and
                    // amount. HAVING drops workers whose hours net to zero, the same sum used as
                    // divisor.
                    strSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                             " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                             " SUM(Partra.PHoras) AS DesvConsumo, " +
                             objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                             " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                             " WHERE PObra = '" + EscaparSQL(sObraIN) + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB'" +
                             " AND PCap = '" + EscaparSQL(sCapituloIN) + "' AND PDes = '" + EscaparSQL(sDescompIN) + "'" +
                             " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }
                else
                {
                    strSQL = " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                             " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                             " SUM(Partra.PHoras) AS DesvConsumo, " +
                             objBBDD.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS DesvPrecios, " +
                             objBBDD.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS Desviacion " +
                             " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                             " WHERE PObra = '" + EscaparSQL(sObraIN) + "' AND (PUniCod = ' ' OR PUniCod IS NULL) AND TRIM(Partra.PCenCos) = 'OB'" +
                             " AND PCap = '" + EscaparSQL(sCapituloIN) + "' AND PDes = '" + EscaparSQL(sDescompIN) + "'" +
                             " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 HAVING SUM(Partra.PHoras) <> 0 ";
                }

                // Whichever dialect's text was chosen above is loaded into the caller's table.
                objBBDD.CargarDataTable(objDataTableIN, strSQL);
                #endregion
            }
            else if (sTipo == "MAQ")
            {
                #region Maquinaria
                string strSQL;

                // Has the same shape as the labour query, over machine hours in PartesI1 joined to
                // Inmovili for the description and grouped per machine code. The price is again
                // hour-weighted, so 2 h at 30 plus 6 h at 10 gives 120 / 8 = 15 per hour and 120
                // in total. Unlike the labour branch, one text serves every database, since the
                // description is a single column and needs no concatenation.
                strSQL = " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                         objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") + " AS PrecioArticulo, " +
                         objBBDD.SQL.BugDecimal("SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS ImporteArticulo, " +
                         " SUM(PartesI1.PIHoras) AS DesvConsumo, " +
                         objBBDD.SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS DesvPrecios, " +
                         objBBDD.SQL.BugDecimal("SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS Desviacion " +
                         " FROM PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                         " WHERE PIObra = '" + EscaparSQL(sObraIN) + "' AND (PIUniCod = ' ' OR PIUniCod IS NULL) AND TRIM(PartesI1.PICenCos) = 'OB'" +
                         " AND PICap = '" + EscaparSQL(sCapituloIN) + "' AND PIDes = '" + EscaparSQL(sDescompIN) + "'" +
                         " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " GROUP BY PartesI1.Inmcod, Inmovili.InmDes HAVING SUM(PartesI1.PIHoras) <> 0 ";

                // Machinery rows reach the caller's table under the CodUnitario label ParInm.
                objBBDD.CargarDataTable(objDataTableIN, strSQL);
                #endregion
            }
            else if (sTipo == "MAT")
            {
                #region Materiales
                #region Factura
                string strSQLFactura;
                // Selects invoice lines that have an article code, no unit code and cost centre
                // OB, grouped per article code and description. Each line's net value is units *
                // price less the percentage discount FCGLDto. For example, 10 units at 5 with a
                // discount of 20 give 50 - 50*20/100 = 40; if that is the only line, the price per
                // unit is 40 / 10 = 4. Groups whose units sum to zero are left out.
                strSQLFactura = " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
                         objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") + " AS PrecioArticulo, " +
                         objBBDD.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS ImporteArticulo, " +
                         " SUM(FCGLUni) AS DesvConsumo, " +
                         objBBDD.SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS DesvPrecios, " +
                         objBBDD.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS Desviacion " +
                         " FROM CosFaol WHERE FCGLObr = '" + EscaparSQL(sObraIN) + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB'" +
                         " AND FCGLCap = '" + EscaparSQL(sCapituloIN) + "' AND FCGLDes = '" + EscaparSQL(sDescompIN) + "'" +
                         " GROUP BY FCGLCodArt, FCGLDesArt HAVING SUM(FCGLUni) <> 0 ";
                #endregion
                #region Factura Global
                string strSQLFacturaGlobal;
                // Invoice lines without an article code collapse into one F.Global row. SUM(1)
                // counts the lines and AVG(FCGLBasI) averages their base, so count * average
                // equals the sum of bases: bases of 100, 200 and 300 give a count of 3, an average
                // of 200 and an amount of 600. With no GROUP BY, an aggregate query still returns
                // one row when nothing matches; HAVING COUNT(*) > 0 suppresses that row.
                strSQLFacturaGlobal = " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, SUM(1) AS NumArticulos, " +
                         objBBDD.SQL.BugDecimal("AVG(FCGLBasI)") + " AS PrecioArticulo, " +
                         objBBDD.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS ImporteArticulo, " +
                         " SUM(1) AS DesvConsumo, " +
                         objBBDD.SQL.BugDecimal("AVG(FCGLBasI)") + " AS DesvPrecios , " +
                         objBBDD.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS Desviacion " +
                         " FROM CosFaol WHERE FCGLObr = '" + EscaparSQL(sObraIN) + "' AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                         " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB'" +
                         " AND FCGLCap = '" + EscaparSQL(sCapituloIN) + "' AND FCGLDes = '" + EscaparSQL(sDescompIN) + "'" +
                         " HAVING COUNT(*) > 0 ";
                #endregion
                #region Gasto
                string strSQLGasto;
                // Applies the same one-row count-and-average pattern as F.Global to CosGiol
                // entries of type G. The resulting amount equals the sum of GILImp over the
                // matching entries.
                strSQLGasto = " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                         " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                         objBBDD.SQL.BugDecimal("AVG(GILImp)") + " AS PrecioArticulo, " +
                         objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS ImporteArticulo, " +
                         " SUM(1) AS DesvConsumo, " +
                         objBBDD.SQL.BugDecimal("AVG(GILImp)") + " AS DesvPrecios , " +
                         objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS Desviacion " +
                         " FROM CosGiol WHERE GILObr = '" + EscaparSQL(sObraIN) + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                         " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND GILTip = 'G' AND GILCosto = 'OB'" +
                         " AND GILCap = '" + EscaparSQL(sCapituloIN) + "' AND GILDes = '" + EscaparSQL(sDescompIN) + "'" +
                         " HAVING COUNT(*) > 0 ";
                #endregion
                #region Ingreso
                string strSQLIngreso;
                strSQLIngreso = " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                                objBBDD.SQL.BugDecimal("AVG(GILImp) * -1") + " AS PrecioArticulo, " +
                                objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS ImporteArticulo, " +
                                " (SUM(1) * -1) AS DesvConsumo, " +
                                objBBDD.SQL.BugDecimal("AVG(GILImp) * -1") + " AS DesvPrecios , " +
                                objBBDD.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS Desviacion " +
                                " FROM CosGiol WHERE GILObr = '" + EscaparSQL(sObraIN) + "' AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                                " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                " AND GILTip = 'I' AND GILCosto = 'OB'" +
                                " AND GILCap = '" + EscaparSQL(sCapituloIN) + "' AND GILDes = '" + EscaparSQL(sDescompIN) + "'" +
                                " HAVING COUNT(*) > 0 ";
                #endregion
                #region Interior Descomposición
                string strSQLInteriorDesc;
                // Reads internal article movements in IntArt1 through the LIID columns for work,
                // unit code, cost centre, chapter and decomposition, grouped per article. The
                // price is the unit-weighted average of LIArtPC, computed the same way as the
                // labour rate.
                strSQLInteriorDesc = " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                     " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") + " AS PrecioArticulo, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                                     " SUM(LIArtUni) AS DesvConsumo, " +
                                     objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS DesvPrecios, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS Desviacion " +
                                     " FROM IntArt1 WHERE LIIDObr = '" + EscaparSQL(sObraIN) + "' AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                                     " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                     " AND LIIDCost = 'OB' AND LIIDCap = '" + EscaparSQL(sCapituloIN) + "' AND LIIDDcod = '" + EscaparSQL(sDescompIN) + "'" +
                                     " GROUP BY LiArtCod, LIIDDesC HAVING SUM(LIArtUni) <> 0 ";
                #endregion
                #region Interior Obra
                string strSQLInteriorObra;
                // Reads the same IntArt1 table through the LIIO columns instead. Price, amount and
                // the Desv price and amount are negated, while NumArticulos and DesvConsumo keep
                // the positive unit count: 4 units at 5 give 4 units, a price of -5 and an amount
                // of -20.
                strSQLInteriorObra = " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                                     " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") + " AS PrecioArticulo, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                                     " SUM(LIArtUni) AS DesvConsumo, " +
                                     objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS DesvPrecios, " +
                                     objBBDD.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS Desviacion " +
                                     " FROM IntArt1 WHERE LIIOObr = '" + EscaparSQL(sObraIN) + "' AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
                                     " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                                     " AND LIIOCost = 'OB' AND LIIOCap = '" + EscaparSQL(sCapituloIN) + "' AND LIIODcod = '" + EscaparSQL(sDescompIN) + "'" +
                                     " GROUP BY LiArtCod, LIIODesC HAVING SUM(LIArtUni) <> 0 ";
                #endregion
                // The six queries run in this fixed order, Factura first and InterO last, each
                // against the same table instance, which relies on their identical column aliases.
                objBBDD.CargarDataTable(objDataTableIN, strSQLFactura);
                objBBDD.CargarDataTable(objDataTableIN, strSQLFacturaGlobal);
                objBBDD.CargarDataTable(objDataTableIN, strSQLGasto);
                objBBDD.CargarDataTable(objDataTableIN, strSQLIngreso);
                objBBDD.CargarDataTable(objDataTableIN, strSQLInteriorDesc);
                objBBDD.CargarDataTable(objDataTableIN, strSQLInteriorObra);
                #endregion
            }
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // A new table is created on every call, so nothing is shared between calls or
            // overloads.
            DataTable objDataTable = new DataTable();

            string strSQL;
            // Totals the hours and the hour-weighted rate for one unit code across the whole work,
            // skipping every chapter whose code starts with #. With no GROUP BY, at most one row
            // comes back, and HAVING removes it when the hours net to zero, leaving the table
            // empty.
            strSQL = "SELECT SUM(PHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo" +
                " FROM ParTra WHERE PObra = '" + EscaparSQL(sObraIN) + "' AND PUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%'" +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PHoras) <> 0";
            objBBDD.CargarDataTable(objDataTable, strSQL);

            // All six overloads give their result this same table name.
            objDataTable.TableName = "UnidadesPrecio";

            // The table can be empty, so reading its first row needs a prior check of Rows.Count.
            return objDataTable;
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="sCapituloIN">Capítulo en el que realizamos la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string strSQL;
            // Narrows the query to one chapter by exact match. Unlike the work-wide overload, a
            // chapter starting with # is included when named directly; the columns and the
            // empty-on-zero rule are unchanged.
            strSQL = "SELECT SUM(PHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo" +
                " FROM ParTra WHERE PObra = '" + EscaparSQL(sObraIN) + "' AND PUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparSQL(sCapituloIN) + "'" +
                " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PHoras) <> 0";
            objBBDD.CargarDataTable(objDataTable, strSQL);

            objDataTable.TableName = "UnidadesPrecio";

            return objDataTable;
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="sCapituloIN">Capítulo en el que realizamos la consulta</param>
        /// <param name="sDescompIN">Descomposición en la que realizamos la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAO(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string strSQL;
            // Adds the decomposition to the chapter filter. Entries of 5 h at 12 and 5 h at 18 for
            // the unit give NumArticulos 10 and PrecioArticulo 150 / 10 = 15.
            strSQL = "SELECT SUM(PHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PHoras * PHorPrec)/SUM(PHoras)") + " AS PrecioArticulo" +
                " FROM ParTra WHERE PObra = '" + EscaparSQL(sObraIN) + "' AND PUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + EscaparSQL(sCapituloIN) + "'" +
                " AND PDes = '" + EscaparSQL(sDescompIN) + "' AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PHoras) <> 0 ";
            objBBDD.CargarDataTable(objDataTable, strSQL);

            objDataTable.TableName = "UnidadesPrecio";

            return objDataTable;
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string strSQL;
            // Machinery counterpart of the work-wide labour overload: it sums PartesI1 hours for
            // one unit code, excludes chapters starting with #, and returns one row or none.
            strSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo" +
                " FROM PartesI1  WHERE PIObra = '" + EscaparSQL(sObraIN) + "' AND PIUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(PICenCos) = 'OB' AND PICap NOT LIKE '#%'" +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PIHoras) <> 0 ";
            objBBDD.CargarDataTable(objDataTable, strSQL);

            objDataTable.TableName = "UnidadesPrecio";

            return objDataTable;
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="sCapituloIN">Capítulo en el que realizamos la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string strSQL;
            // Filters machine hours by exact chapter. The price is hour-weighted, so a single
            // entry of 8 h at 25 yields NumArticulos 8 and PrecioArticulo 25.
            strSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo" +
                " FROM PartesI1  WHERE PIObra = '" + EscaparSQL(sObraIN) + "' AND PIUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(PICenCos) = 'OB' AND PICap = '" + EscaparSQL(sCapituloIN) + "'" +
                " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PIHoras) <> 0 ";
            objBBDD.CargarDataTable(objDataTable, strSQL);

            objDataTable.TableName = "UnidadesPrecio";

            return objDataTable;
        }

        /// <summary>
        /// Recupera un DataTable que incluye las unidades y el precio medio
        /// </summary>
        /// <param name="sUnitario">Unitario que realizamos la consulta</param>
        /// <param name="sObraIN">Obra en la que la consulta</param>
        /// <param name="sCapituloIN">Capítulo en el que realizamos la consulta</param>
        /// <param name="sDescompIN">Descomposición en la que realizamos la consulta</param>
        /// <param name="objBBDD">Conexión a la base de datos</param>
        /// <returns>Un DataTable de la estructuran noramlizada para costos</returns>
        public static DataTable dtUnidadesPrecioMedioMAQ(string sUnitario, string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTable = new DataTable();

            string strSQL;
            // The narrowest machinery level: work, unit code, chapter and decomposition must all
            // match exactly, and only rows whose trimmed cost centre is OB count.
            strSQL = " SELECT SUM(PIHoras) AS NumArticulos, " +
                objBBDD.SQL.BugDecimal("SUM(PIHoras * PIHorPrec)/SUM(PIHoras)") + " AS PrecioArticulo" +
                " FROM PartesI1  WHERE PIObra = '" + EscaparSQL(sObraIN) + "' AND PIUniCod = '" + EscaparSQL(sUnitario) + "'" +
                " AND TRIM(PICenCos) = 'OB' AND PICap ='" + EscaparSQL(sCapituloIN) + "'" +
                " AND PIDes = '" + EscaparSQL(sDescompIN) + "' AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                " HAVING SUM(PIHoras) <> 0 ";
            // The table stays empty if no entry matched or the hours summed to zero.
            objBBDD.CargarDataTable(objDataTable, strSQL);

            objDataTable.TableName = "UnidadesPrecio";

            return objDataTable;
        }
        #endregion
    }
}
