/*
 * Pulls cost records from the database for one sObraIN, split by cost type ("MAO", "MAQ", "MAT",
 * and "GGE" in the first method), and adds the results to a DataTable passed in by the caller.
 * CargarUnitariosExtra finds the distinct unit codes booked against one chapter and breakdown code
 * in a date range. It appends each code the table does not already hold, using IsPrevisto for the
 * check and the Unitario lookups for description and price. ArticulosSueltos does the reverse: it
 * takes lines with no unit code, groups them by article and loads quantity, weighted price, amount
 * and deviation columns straight into the caller's table. Both methods build SQL text by
 * concatenation and keep only cost centre 'OB'. They share no state other than the tables passed
 * in.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FuncionesOrathor = Zalvovex.FuncionesOrathor;

namespace BrineVan
{
    /// <summary>
    /// Descripción breve de CostosSueltos.
    /// </summary>
    public partial class CostosUniArt
    {
        //========================================================================================================
        // CostosUnitarios     
        //========================================================================================================
        public static void CargarUnitariosExtra(ref DataTable objDataTable, string sObraIN, string sCapituloIN, string sDescompIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            //Cabeceras		
            string sSQL; string sUnitario;
            // Scratch table for the raw query results. Only its first column is read later, so
            // each query below returns its code as its first column.
            DataTable objDataTableTemp = new DataTable();
            // Single quotes are doubled so a value such as O'Neil stays inside its SQL literal
            // instead of ending it. A null argument stays null, and C# concatenation then writes
            // it as an empty string.
            sObraIN = (sObraIN == null) ? null : sObraIN.Replace("'", "''");
            // Same quote doubling for the chapter code, which the queries compare with PCap,
            // PICap, FCGLCap, GILCap, LIIDCap or LIIOCap.
            sCapituloIN = (sCapituloIN == null) ? null : sCapituloIN.Replace("'", "''");
            // Same quote doubling for the breakdown code, which the queries compare with PDes,
            // PIDes, FCGLDes, GILDes, LIIDDCod or LIIODCod.
            sDescompIN = (sDescompIN == null) ? null : sDescompIN.Replace("'", "''");
            // sTipo must not be null, because Trim is called on it. Any value other than MAO, MAQ,
            // MAT or GGE runs no query, leaves the scratch table empty and adds nothing.
            if (sTipo.Trim() == "MAO")
            {
                //--------------------------
                // SELECT de Mano de Obra
                //--------------------------			
                sSQL = " SELECT DISTINCT PUniCod FROM ParTra WHERE PObra = '" + sObraIN +
                    "' AND PUniCod <> ' ' AND PUniCod IS NOT NULL " +
                    "AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + sCapituloIN + "' AND PDes = '" + sDescompIN + "' " +
                    "AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                // Labour: distinct non-blank PUniCod values from ParTra for this chapter and
                // breakdown. BETWEEN includes both the start and the end date.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sSQL);
            }
            else if (sTipo.Trim() == "MAQ")
            {
                //-----------------------
                // SELECT de Inmovilizado
                //-----------------------					
                sSQL = " SELECT DISTINCT PIUniCod FROM PartesI1 WHERE PIObra = '" + sObraIN +
                    "' AND PIUniCod <> ' ' AND PIUniCod IS NOT NULL " +
                    "AND TRIM(PICenCos) = 'OB' AND PICap = '" + sCapituloIN + "' AND PIDes = '" + sDescompIN + "' " +
                    "AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                // Machinery: the same filter applied to PartesI1, using the PI-prefixed columns.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sSQL);
            }
            else if ((sTipo.Trim() == "MAT") || (sTipo.Trim() == "GGE"))
            {
                //------------------------
                // SELECT del Material
                //------------------------
                //1.- Facturas de material
                string sMatSQL = " SELECT DISTINCT FCGLCodUni FROM CosFaol WHERE FCGLObr = '" + sObraIN +
                   "' AND FCGLCodUni <> ' ' AND FCGLCodUni IS NOT NULL " + //Que tenga codigo de unitario
                   "AND TRIM(FCGLCosto) = 'OB' AND FCGLCap = '" + sCapituloIN + "' AND FCGLDes = '" + sDescompIN + "' " +
                   "AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                //2.- Gastos
                string sGasSQL = " SELECT DISTINCT GILUcod AS FCGLCodUni FROM CosGiol WHERE GILObr = '" + sObraIN +
                    "' AND GILUcod <> ' ' AND GILUcod IS NOT NULL " + //Que tenga codigo de unitario
                    "AND TRIM(GILCosto) = 'OB' AND GILCap = '" + sCapituloIN + "' AND GILDes = '" + sDescompIN + "' " +
                    "AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);

                //3.- Material que no ha visto coste		
                string sIntODSQL = " SELECT DISTINCT LIDUCod AS FCGLCodUni FROM IntArt1 WHERE LIIDObr = '" + sObraIN +
                    "' AND LIDUCod <> ' ' AND LIDUCod IS NOT NULL " + //Que tenga codigo de unitario
                    "AND TRIM(LIIDCost) = 'OB' AND LIIDCap = '" + sCapituloIN + "' AND LIIDDCod = '" + sDescompIN + "' " +
                    "AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);
                //4.- Material que no ha visto ingreso					
                string sIntOSQL = " SELECT DISTINCT LIOUCod AS FCGLCodUni FROM IntArt1 WHERE LIIOObr = '" + sObraIN +
                    "' AND LIOUCod <> ' ' AND LIOUCod IS NOT NULL " + //Que tenga codigo de unitario
                    "AND TRIM(LIIOCost) = 'OB' AND LIIOCap = '" + sCapituloIN + "' AND LIIODCod = '" + sDescompIN + "' " +
                    "AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin);

                // Ejecutamos los 4 selects
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sMatSQL);
                // Gastos lines, with GILUcod renamed to FCGLCodUni so it fills the same column as
                // the invoice query's results.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sGasSQL);
                // Incoming interchange lines (LIID columns), with LIDUCod renamed to FCGLCodUni in
                // the same way.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sIntODSQL);
                // Outgoing interchange lines (LIIO columns), with LIOUCod renamed. All four
                // sources are distinct on their own, but the same code can still come from more
                // than one of them; the loop below removes those repeats.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableTemp, sIntOSQL);
            }

            // Recorrido del select de la obra, y añadir a objDataTable que no estén 
            foreach (DataRow objDataRow in objDataTableTemp.Rows)
            {
                //Obtener el codigo del unitario no revisado
                if ((objDataRow[0] != System.DBNull.Value) && (objDataRow[0] != null))
                {
                    // Convert.ToString keeps the code exactly as stored, spaces included. Only
                    // IsPrevisto trims it when comparing.
                    sUnitario = Convert.ToString(objDataRow[0]);
                    // Rows added in this loop count as present for the next rows. Example: U01
                    // returned by both the invoice and the gastos query is added once; the second
                    // time, IsPrevisto finds the row the first pass added.
                    if (!IsPrevisto(objDataTable, sUnitario))
                    {
                        // NewRow takes the schema of the caller's table. The writes below go by
                        // position, so that table needs at least four columns, plus the column
                        // named CodUnitario that IsPrevisto reads.
                        DataRow objDataRowNew = objDataTable.NewRow();
                        // Codes found in the unit master get their catalogue description and
                        // price. Unknown codes are still listed, but flagged as erroneous.
                        if (FuncionesOrathor.Tablas.Unitario.Existe(sUnitario))
                        {
                            // The trimmed-free string form of the code goes into the first column.
                            objDataRowNew[0] = sUnitario;
                            // Description comes from the unit master.
                            objDataRowNew[1] = FuncionesOrathor.Tablas.Unitario.Descripcion(sUnitario);
                            // The third column starts at zero for every added unit, known or not.
                            objDataRowNew[2] = 0;
                            // Price comes from the unit master. For an unknown code it is 0, set
                            // in the else branch.
                            objDataRowNew[3] = FuncionesOrathor.Tablas.Unitario.Precio(sUnitario);
                        }
                        else
                        {
                            // Copies the raw database value rather than sUnitario, so the stored
                            // type is whatever the query returned.
                            objDataRowNew[0] = objDataRow[0];
                            // This fixed text marks the row in the output so an unknown code can
                            // be spotted.
                            objDataRowNew[1] = "Unitario Erroneo. No existe en BD.";
                            // Zero, as for a known unit.
                            objDataRowNew[2] = 0;
                            // No catalogue price exists for an unknown code, so the price is 0.
                            objDataRowNew[3] = 0;
                        }
                        // Adding the row here, inside the loop, is what lets the next IsPrevisto
                        // call see it and skip a duplicate.
                        objDataTable.Rows.Add(objDataRowNew);
                    }
                }
            }
        }
        //---------------------------------------------------------------
        private static bool IsPrevisto(DataTable objDataTable, string sUnitario)
        {
            // False is the result for an empty table or when no row matches.
            bool bPrevisto = false;
            // Linear scan of the whole table on every call. The caller runs it once per fetched
            // code, so the cost grows with rows times codes.
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Rows with a DBNull code are skipped. Both sides are trimmed, so "U01 " and "U01"
                // count as the same unit. The table must have a column named CodUnitario, or the
                // indexer throws.
                if ((objDataRow["CodUnitario"] != System.DBNull.Value) &&
                    (Convert.ToString(objDataRow["CodUnitario"]).Trim() == sUnitario.Trim()))
                {
                    // One match is enough to treat the unit as already present.
                    bPrevisto = true;
                    // Stops at the first match; later rows are not examined.
                    break;
                }
            }
            // The result is used only to decide whether CargarUnitariosExtra adds a row.
            return bPrevisto;
        }        
        //========================================================================================================
        // CostosSueltos    
        //========================================================================================================
        //
        // Obtención de los Articulos Sueltos de cada obra.
        // objDataTableIN, sObraIN, sTipo, objDateTimeInicio, objDateTimeFin
        public static void ArticulosSueltos(ref DataTable objDataTableIN, string sObraIN, string sTipo, DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            // sDesvSQL serves the labour branch. sDesvSQLA serves machinery and the first material
            // query. B to F are used only for material.
            string sDesvSQL; string sDesvSQLA; string sDesvSQLB; string sDesvSQLC; string sDesvSQLD; string sDesvSQLE; string sDesvSQLF;
            // Only the sObraIN value is placed inside a quoted literal here, so it is the only
            // argument whose quotes are doubled.
            sObraIN = (sObraIN == null) ? null : sObraIN.Replace("'", "''");
            // sTipo is compared without Trim here, unlike in CargarUnitariosExtra, so " MAO"
            // matches no branch. Any value other than MAO, MAQ or MAT loads nothing.
            if (sTipo == "MAO")
            {
                //---------------------------------------------------------				
                //SELECT de Desv. de Mano de Obre, no se trae con unitario
                //---------------------------------------------------------
                if (Zalvovex.BaseDatos.BBDD.IsAccess())
                {
                    // Access dialect: + joins the trimmed worker name parts. Each source line must
                    // have a blank or null PUniCod, the opposite of CargarUnitariosExtra, and
                    // chapters starting with '#' are left out. The price is an hours-weighted
                    // average: 2 h at 10 and 3 h at 20 give (20+60)/5 = 16, and the amount is 5 ×
                    // 16 = 80. HAVING SUM(PHoras) <> 0 keeps the divisor from being zero.
                    sDesvSQL =
                        " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                        " SUM(Partra.PHoras) AS DesvConsumo, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") + " AS DesvPrecios, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") + " AS Desviacion " +
                        " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                        "WHERE PObra = '" + sObraIN + "'" +
                             " AND (PUniCod = ' ' OR PUniCod IS NULL)" +
                             " AND TRIM(Partra.PCenCos) = 'OB'" +
                             " AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                   Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 " + "HAVING SUM(Partra.PHoras) <> 0 ";
                }
                else
                {
                    // The same labour query for engines that join text with ||. IsAccess selects
                    // which text is sent. Both versions return the same thirteen aliased columns,
                    // with 'ParTra' in CodUnitario to mark the source and zeros in the unit
                    // columns.
                    sDesvSQL =
                        " SELECT 'ParTra' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                        " Partra.TraOrden AS CodArticulo, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS DesArticulo, SUM(Partra.PHoras) AS NumArticulos, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)") + " AS PrecioArticulo, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras))") + " AS ImporteArticulo, " +
                        " SUM(Partra.PHoras) AS DesvConsumo, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") + " AS DesvPrecios, " +
                        Zalvovex.BaseDatos.SQL.BugDecimal("SUM(Partra.PHoras) * (SUM(Partra.PHoras * Partra.PHorPrec)/SUM(Partra.PHoras)) ") + " AS Desviacion " +
                        " FROM" +
                        " ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden " +
                        "WHERE PObra = '" + sObraIN + "'" +
                             " AND (PUniCod = ' ' OR PUniCod IS NULL) " +
                             " AND TRIM(Partra.PCenCos) = 'OB'" +
                             " AND PCap NOT LIKE '#%' AND PFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) + " AND " +
                                   Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                             " GROUP BY Partra.TraOrden, Trabajad.TraNom, Trabajad.TraAp1, Trabajad.TraAp2 " + "HAVING SUM(Partra.PHoras) <> 0 ";
                }
                // Results go straight into the caller's table, with no scratch table or duplicate
                // check. The caller's columns therefore have to accept the aliases CodUnitario
                // through Desviacion.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQL);
            }
            else if (sTipo == "MAQ")
            {
                //---------------------------------------------------------				
                //SELECT de Desv. de Maquinaria
                //---------------------------------------------------------
                sDesvSQLA =
                    " SELECT 'ParInm' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " PartesI1.Inmcod AS CodArticulo, Inmovili.InmDes AS DesArticulo, SUM(PIHoras) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras))") + " AS ImporteArticulo, " +
                    " SUM(PartesI1.PIHoras) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) ") + " AS DesvPrecios, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(PartesI1.PIHoras) * (SUM(PartesI1.PIHoras * PartesI1.PIHorPrec)/SUM(PartesI1.PIHoras)) ") + " AS Desviacion " +
                    " FROM" +
                    " PartesI1  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod " +
                    "WHERE PIObra = '" + sObraIN + "'" +
                    " AND (PIUniCod = ' ' OR PIUniCod IS NULL)" +
                     " AND TRIM(PartesI1.PICenCos) = 'OB'" +
                    " AND PICap NOT LIKE '#%' AND PIFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                        " GROUP BY PartesI1.Inmcod, Inmovili.InmDes " +
                        "HAVING SUM(PartesI1.PIHoras) <> 0 ";

                // Machinery lines with no unit code, grouped by InmCod and InmDes and labelled
                // 'ParInm'. The price is the same hours-weighted average as for labour, and HAVING
                // keeps the divisor non-zero.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLA);
            }
            else if (sTipo == "MAT")
            {
                //---------------------------------------------------------				
                //SELECT de Desv. de Material - Facturas
                //---------------------------------------------------------
                sDesvSQLA =
                    " SELECT 'Factura' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " FCGLCodArt AS CodArticulo, FCGLDesArt AS DesArticulo, SUM(FCGLUni) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni))") + " AS ImporteArticulo, " +
                    " SUM(FCGLUni) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("(SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)) ") + " AS DesvPrecios, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(FCGLUni) * (SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))/SUM(FCGLUni)) ") + " AS Desviacion " +
                " FROM CosFaol " +
                    "WHERE FCGLObr = '" + sObraIN + "'" +
                    " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                    " AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'" +
                    " GROUP BY FCGLCodArt, FCGLDesArt " +
                    "HAVING SUM(FCGLUni) <> 0 ";

                // Invoice lines with neither a unit code nor an article code are gathered into one
                // 'F.Global' row. SUM(1) counts the lines and AVG(FCGLBasI) averages their base
                // amount, so count × average gives the total. Example: bases 100, 200 and 300 give
                // 3, 200 and 600. With no GROUP BY, standard SQL returns one row even when nothing
                // matches, with null values. In the article query above, the discount is taken off
                // per line: 4 units at 10 with FCGLDto 25 give 40 − 10 = 30, so the price is 30/4
                // = 7.5. The gastos query below builds the same kind of single row from GILTip
                // 'G'. The ingreso query multiplies by -1 so credits ('I') lower the totals, and
                // the two interchange queries group by article.
                sDesvSQLB =
                    " SELECT 'F.Global' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " 'F.Global' AS CodArticulo, 'Factura Global' AS DesArticulo, SUM(1) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI)") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI)") + " AS ImporteArticulo, " +
                    " SUM(1) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(FCGLBasI) ") + " AS DesvPrecios , " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(FCGLBasI) ") + " AS Desviacion " +
                     " FROM CosFaol " +
                    "WHERE FCGLObr = '" + sObraIN + "'" +
                    " AND (FCGLCodUni = ' ' OR FCGLCodUni IS NULL)" +
                    " AND FCGFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCosto = 'OB'" +
                    " AND FCGLCap NOT LIKE '#%'";
                //---------------------------------------------------------				
                //SELECT de Desv. de Material - Gastos
                //---------------------------------------------------------
                sDesvSQLC =
                    " SELECT 'Gasto' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " 'Gasto' AS CodArticulo, 'Gasto Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp)") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp)") + " AS ImporteArticulo, " +
                    " SUM(1) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) ") + " AS DesvPrecios , " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp) ") + " AS Desviacion " +
                    " FROM CosGiol " +
                    "WHERE GILObr = '" + sObraIN + "'" +
                    " AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                     " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                      "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'G' AND GILCosto = 'OB'" +
                    " AND GILCap NOT LIKE '#%'";

                //---------------------------------------------------------				
                //SELECT de Desv. de Material - Abonos de gastos
                //---------------------------------------------------------				
                sDesvSQLD =
                    " SELECT 'Ingreso' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " 'Ingreso' AS CodArticulo, 'Ingreso Indirecto' AS DesArticulo, SUM(1) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS ImporteArticulo, " +
                    " (SUM(1) * -1) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("AVG(GILImp) * -1 ") + " AS DesvPrecios , " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(1) * AVG(GILImp) * -1") + " AS Desviacion " +
                    " FROM CosGiol " +
                    "WHERE GILObr = '" + sObraIN + "'" +
                    " AND (GILUCod = ' ' OR GILUCod IS NULL) " +
                   " AND GILFech BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                    "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    " AND GILTip = 'I' AND GILCosto = 'OB'" +
                    " AND GILCap NOT LIKE '#%'";

                //------------------------------------------------------------------				
                //SELECT de Desv. de Material - Intercambios de obra a obra
                //------------------------------------------------------------------				
                sDesvSQLE =
                    " SELECT 'InterDes' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " LiArtCod AS CodArticulo, LIIDDesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)") + " AS PrecioArticulo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni))") + " AS ImporteArticulo, " +
                    " SUM(LIArtUni) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) ") + " AS DesvPrecios, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) ") + " AS Desviacion " +
                    " FROM IntArt1 " +
                    "WHERE LIIDObr = '" + sObraIN + "'" +
                    " AND (LIDUCod = ' ' OR LIDUCod IS NULL) " +
                    " AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIDCost = 'OB'" +
                    " AND LIIDCap NOT LIKE '#%' " +
                    "GROUP BY LiArtCod, LIIDDesC " +
                    "HAVING SUM(LIArtUni) <> 0 ";
                //------------------------------------------------------------------				
                //SELECT de Desv. de Material - Intercambios de obra a obra
                //------------------------------------------------------------------				
                sDesvSQLF =
                    " SELECT 'InterO' AS CodUnitario, ' ' AS DesUnitario, 0 AS NumUnitario, 0 AS PrecioUnitario, 0 AS ImporteUnitario, " +
                    " LiArtCod AS CodArticulo, LIIODesC AS DesArticulo, SUM(LIArtUni) AS NumArticulos, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni)") + " AS PrecioArticulo, (SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC * -1)/SUM(LIArtUni))) AS ImporteArticulo, " +
                    " (SUM(LIArtUni) * -1) AS DesvConsumo, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS DesvPrecios, " +
                    Zalvovex.BaseDatos.SQL.BugDecimal("SUM(LIArtUni) * (SUM(LIArtUni * LIArtPC)/SUM(LIArtUni)) * -1") + " AS Desviacion " +
                    " FROM IntArt1 " +
                    "WHERE LIIOObr = '" + sObraIN + "'" +
                    " AND (LIOUCod = ' ' OR LIOUCod IS NULL) " +
                    " AND LIIntFec BETWEEN " + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeInicio) +
                        "AND" + Zalvovex.BaseDatos.SQL.TratarFecha(objDateTimeFin) +
                    " AND LIIOCost = 'OB'" +
                    " AND LIIOCap NOT LIKE '#%'" +
                    " GROUP BY LiArtCod, LIIODesC " +
                    "HAVING SUM(LIArtUni) <> 0 ";

                // Invoice lines that carry an article code, grouped by article, labelled
                // 'Factura'.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLA);
                // The single 'F.Global' row for invoice lines with no article code.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLB);
                // The single 'Gasto' row, built from GILTip 'G'.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLC);
                // The single 'Ingreso' row from GILTip 'I', with its quantity and amounts negated.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLD);
                // Interchange lines in which this sObraIN is LIIDObr, grouped by article, labelled
                // 'InterDes'.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLE);
                // Interchange lines in which this sObraIN is LIIOObr, labelled 'InterO'. Their
                // deviation columns are negated, so material counted as 'InterDes' on one side
                // goes out with the opposite sign here. The six loads run in this fixed order,
                // each with the same column aliases.
                Zalvovex.BaseDatos.BBDD.CargarDataTable(objDataTableIN, sDesvSQLF);
            }
        }
    }
}
