/*
 * Computes, for one unit code within one work code and an inclusive date range, a total quantity
 * and an average amount per unit from the lines marked 'OB' in three tables. The three overloads
 * work the same way but filter more narrowly: by work only, then also by chapter, then also by a
 * chapter subdivision. Each overload builds six ungrouped aggregate SELECT statements by
 * concatenation and passes each one through objBBDD.CargarDataTable into one shared DataTable. It
 * then adds up whatever rows result into two decimal totals, clears the table and refills it with
 * one row holding the quantity total and the amount total divided by it. Only the overload without
 * a chapter also leaves out chapters whose code starts with '#'.
 */
using System;
using System.Data;
using System.Text;

using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    /// <summary>
    /// Summary description for CostosUniArt.
    /// </summary>
    public partial class CostosUniArt
    {

        /// <summary>
        /// Método que devuelve un datatable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta.
        /// </summary>
        /// <param name="sUnitario">Código de la unidad.</param>
        /// <param name="sObraIN">Código de la obra.</param>
        /// <param name="objDateTimeInicio">Fecha Inicio.</param>
        /// <param name="objDateTimeFin">Fecha Fin.</param>
        /// <param name="objBBDD">Conexión a la Base de datos.</param>
        /// <returns>DataTable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta.</returns>
        public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Receives the rows of all six queries. The loop below reads NumArticulos and
            // PrecioArticulo by name from every row, so each query uses exactly those two aliases.
            DataTable dtMateriales = new DataTable();
            // Capacity 10 is only a starting size; the builder grows as the query text is
            // appended.
            StringBuilder sbConsulta = new StringBuilder(10);

            // First query: CosFaol lines that carry an article code. Each line adds its quantity,
            // and its quantity times price less the percentage discount. For example, 4 units at
            // 25 with FCGLDto 10 give 100 - 10 = 90. With no GROUP BY, the query yields at most
            // one row.
            sbConsulta.Append("SELECT SUM(FCGLUni) AS NumArticulos, ");
            // The net-amount expression is passed as text to BugDecimal, and the text it returns
            // goes into the SELECT list just before the PrecioArticulo alias.
            sbConsulta.Append(objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))"));
            sbConsulta.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            // Every caller-supplied code goes through EscaparTexto before it is placed between the
            // single quotes that the surrounding fragments open and close.
            sbConsulta.Append(EscaparTexto(sObraIN));
            // BETWEEN includes both endpoints, so lines dated exactly on the start or end date
            // count. The boundary literals are whatever text TratarFecha returns for each date.
            sbConsulta.Append("' AND FCGFec BETWEEN ");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta.Append("AND");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            // A single-space code and a NULL code both count as "no article". The second query
            // takes exactly the opposite set, so each CosFaol line feeds at most one of the two.
            sbConsulta.Append(" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = '");
            sbConsulta.Append(EscaparTexto(sUnitario));
            // HAVING drops the single aggregate row when the quantity sum is zero. It also drops
            // it when the sum is NULL because nothing matched, since NULL <> 0 is not true. A
            // source with nothing to add therefore contributes no row at all.
            sbConsulta.Append("' AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' HAVING SUM(FCGLUni) <> 0");
            StringBuilder sbConsulta2 = new StringBuilder(10);

            // Second query: CosFaol lines without an article code. Here NumArticulos is the number
            // of lines from COUNT, not a quantity sum, and the amount is the plain sum of
            // FCGLBasI. For example, three such lines with bases 10, 20 and 30 add 3 to the
            // quantity and 60 to the amount.
            sbConsulta2.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta2.Append(objBBDD.SQL.BugDecimal("SUM(FCGLBasI)"));
            sbConsulta2.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            sbConsulta2.Append(EscaparTexto(sObraIN));
            sbConsulta2.Append("' AND FCGFec BETWEEN ");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta2.Append("AND");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            // The parentheses keep the OR inside the filter. Without them, AND binds tighter and
            // the IS NULL branch would match lines of any work, unit or date.
            sbConsulta2.Append(" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = '");
            sbConsulta2.Append(EscaparTexto(sUnitario));
            sbConsulta2.Append("' AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%' HAVING SUM(FCGLBasI) <> 0");
            StringBuilder sbConsulta3 = new StringBuilder(10);

            // Third query: CosGiol lines of type 'G'. They are counted by line, and their GILImp
            // is summed as a positive amount.
            sbConsulta3.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta3.Append(objBBDD.SQL.BugDecimal("SUM(GILImp)"));
            sbConsulta3.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta3.Append(EscaparTexto(sObraIN));
            sbConsulta3.Append("' AND GILFech BETWEEN ");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta3.Append("AND");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta3.Append(" AND GILUCod = '");
            sbConsulta3.Append(EscaparTexto(sUnitario));
            sbConsulta3.Append("' AND GILTip = 'G' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta4 = new StringBuilder(10);

            // Fourth query: the same CosGiol filter, but for type 'I'. Its GILImp sum is
            // multiplied by -1 so these amounts reduce the total, while the line count is still
            // added as positive.
            sbConsulta4.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta4.Append(objBBDD.SQL.BugDecimal("SUM(GILImp) * -1"));
            sbConsulta4.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta4.Append(EscaparTexto(sObraIN));
            sbConsulta4.Append("' AND GILFech BETWEEN ");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta4.Append("AND");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta4.Append(" AND GILUCod = '");
            sbConsulta4.Append(EscaparTexto(sUnitario));
            sbConsulta4.Append("' AND GILTip = 'I' AND GILCosto = 'OB' AND GILCap NOT LIKE '#%' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta5 = new StringBuilder(10);

            // Fifth query: IntArt1 lines matched through the LIID-prefixed work and cost columns
            // and the LIDUCod unit. It sums units, and units times LIArtPC.
            sbConsulta5.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbConsulta5.Append(objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)"));
            sbConsulta5.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIDObr = '");
            sbConsulta5.Append(EscaparTexto(sObraIN));
            sbConsulta5.Append("' AND LIIntFec BETWEEN ");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta5.Append("AND");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta5.Append(" AND LIDUCod = '");
            sbConsulta5.Append(EscaparTexto(sUnitario));
            sbConsulta5.Append("' AND LIIDCost = 'OB' AND LIIDCap NOT LIKE '#%' HAVING SUM(LIArtUni) <> 0");
            StringBuilder sbCon6 = new StringBuilder(10);

            // Sixth query: the same IntArt1 table, matched through the LIIO-prefixed columns and
            // LIOUCod instead. Units are summed positively as in the fifth query, but the amount
            // is negated. A line matching both filters therefore adds its units twice while its
            // two amounts cancel.
            sbCon6.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbCon6.Append(objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)) * (-1)"));
            sbCon6.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIOObr = '");
            sbCon6.Append(EscaparTexto(sObraIN));
            sbCon6.Append("' AND LIIntFec BETWEEN ");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbCon6.Append("AND");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbCon6.Append(" AND LIOUCod = '");
            sbCon6.Append(EscaparTexto(sUnitario));
            sbCon6.Append("' AND LIIOCost = 'OB' AND LIIOCap NOT LIKE '#%' HAVING SUM(LIArtUni) <> 0");

            // The six loads run one after another on the same table. The loop reads whatever rows
            // they leave there, at most one per query since each is an ungrouped aggregate.
            objBBDD.CargarDataTable(dtMateriales, sbConsulta.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta2.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta3.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta4.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta5.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbCon6.ToString());

            // Running totals across every loaded row, kept as decimal so the amounts add without
            // binary rounding.
            decimal dNumArtTotales = 0;
            decimal dPrecioTotales = 0;

            foreach (DataRow dr in dtMateriales.Rows)
            {
                object objNumArticulos, objPrecioArticulo;
                objNumArticulos = dr["NumArticulos"];
                objPrecioArticulo = dr["PrecioArticulo"];

                // A NULL aggregate arrives as DBNull.Value and is skipped here, because
                // Convert.ToDecimal throws when given DBNull.
                if (!objNumArticulos.Equals(System.DBNull.Value) && objNumArticulos != null)
                    dNumArtTotales += Convert.ToDecimal(objNumArticulos);
                if (!objPrecioArticulo.Equals(System.DBNull.Value) && objPrecioArticulo != null)
                    dPrecioTotales += Convert.ToDecimal(objPrecioArticulo);

            }

            // Clear removes the loaded rows but keeps the columns, so NewRow below has
            // NumArticulos and PrecioArticulo to fill.
            dtMateriales.Clear();
            DataRow drFila;
            drFila = dtMateriales.NewRow();
            drFila["NumArticulos"] = dNumArtTotales;
            // The amount is averaged per unit only when the quantity total is positive; for
            // example, totals of 13 and 260 give 20. A zero or negative quantity stores the raw
            // amount total instead, which also avoids dividing by zero.
            if (dNumArtTotales > 0)
                drFila["PrecioArticulo"] = dPrecioTotales / dNumArtTotales;
            else
                drFila["PrecioArticulo"] = dPrecioTotales;

            dtMateriales.Rows.Add(drFila);
            // The single result row is returned in a table named Materiales.
            dtMateriales.TableName = "Materiales";
            return dtMateriales;
        }


        /// <summary>
        /// Método que devuelve un datatable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta y a un capítulo concreto.
        /// </summary>
        /// <param name="sUnitario">Código de la unidad.</param>
        /// <param name="sObraIN">Código de la obra.</param>
        /// <param name="sCapituloIN">Código del capítulo</param>
        /// <param name="objDateTimeInicio">Fecha Inicio.</param>
        /// <param name="objDateTimeFin">Fecha Fin.</param>
        /// <param name="objBBDD">Conexión a la Base de datos.</param>
        /// <returns>DataTable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta y a un capítulo concreto.</returns>
        public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, String sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Same six-query scheme as the overload without a chapter. Here every query also
            // requires an exact chapter match, and none of them excludes chapters beginning with
            // '#'.
            DataTable dtMateriales = new DataTable();
            StringBuilder sbConsulta = new StringBuilder(10);

            sbConsulta.Append("SELECT SUM(FCGLUni) AS NumArticulos, ");
            sbConsulta.Append(objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))"));
            sbConsulta.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            sbConsulta.Append(EscaparTexto(sObraIN));
            // The chapter filter on CosFaol sits between the work and date conditions, inside the
            // same quoted-value pattern.
            sbConsulta.Append("' AND FCGLCap = '");
            sbConsulta.Append(EscaparTexto(sCapituloIN));
            sbConsulta.Append("' AND FCGFec BETWEEN ");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta.Append("AND");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta.Append(" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = '");
            sbConsulta.Append(EscaparTexto(sUnitario));
            // HAVING works as in the first overload: a zero or NULL quantity sum removes the row
            // entirely.
            sbConsulta.Append("' AND FCGLCosto = 'OB' HAVING SUM(FCGLUni) <> 0");
            StringBuilder sbConsulta2 = new StringBuilder(10);

            // COUNT(*) again makes each CosFaol line without an article code add 1 to the quantity
            // total, whatever its FCGLBasI.
            sbConsulta2.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta2.Append(objBBDD.SQL.BugDecimal("SUM(FCGLBasI)"));
            sbConsulta2.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            sbConsulta2.Append(EscaparTexto(sObraIN));
            sbConsulta2.Append("' AND FCGLCap = '");
            sbConsulta2.Append(EscaparTexto(sCapituloIN));
            sbConsulta2.Append("' AND FCGFec BETWEEN ");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta2.Append("AND");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta2.Append(" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = '");
            sbConsulta2.Append(EscaparTexto(sUnitario));
            sbConsulta2.Append("' AND FCGLCosto = 'OB' HAVING SUM(FCGLBasI) <> 0");
            StringBuilder sbConsulta3 = new StringBuilder(10);

            // GILCap applies the chapter filter to CosGiol for both the 'G' query and the negated
            // 'I' query.
            sbConsulta3.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta3.Append(objBBDD.SQL.BugDecimal("SUM(GILImp)"));
            sbConsulta3.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta3.Append(EscaparTexto(sObraIN));
            sbConsulta3.Append("' AND GILCap = '");
            sbConsulta3.Append(EscaparTexto(sCapituloIN));
            sbConsulta3.Append("' AND GILFech BETWEEN ");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta3.Append("AND");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta3.Append(" AND GILUCod = '");
            sbConsulta3.Append(EscaparTexto(sUnitario));
            sbConsulta3.Append("' AND GILTip = 'G' AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta4 = new StringBuilder(10);

            sbConsulta4.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta4.Append(objBBDD.SQL.BugDecimal("SUM(GILImp) * -1"));
            sbConsulta4.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta4.Append(EscaparTexto(sObraIN));
            sbConsulta4.Append("' AND GILCap = '");
            sbConsulta4.Append(EscaparTexto(sCapituloIN));
            sbConsulta4.Append("' AND GILFech BETWEEN ");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta4.Append("AND");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta4.Append(" AND GILUCod = '");
            sbConsulta4.Append(EscaparTexto(sUnitario));
            sbConsulta4.Append("' AND GILTip = 'I' AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta5 = new StringBuilder(10);

            sbConsulta5.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbConsulta5.Append(objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)"));
            sbConsulta5.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIDObr = '");
            sbConsulta5.Append(EscaparTexto(sObraIN));
            // The two IntArt1 queries filter the chapter through different columns: LIIDCap here
            // and LIIOCap in the sixth query, matching the work and unit columns each one uses.
            sbConsulta5.Append("' AND LIIDCap = '");
            sbConsulta5.Append(EscaparTexto(sCapituloIN));
            sbConsulta5.Append("' AND LIIntFec BETWEEN ");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta5.Append("AND");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta5.Append(" AND LIDUCod = '");
            sbConsulta5.Append(EscaparTexto(sUnitario));
            sbConsulta5.Append("' AND LIIDCost = 'OB' HAVING SUM(LIArtUni) <> 0");
            StringBuilder sbCon6 = new StringBuilder(10);

            sbCon6.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbCon6.Append(objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)) * (-1)"));
            sbCon6.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIOObr = '");
            sbCon6.Append(EscaparTexto(sObraIN));
            sbCon6.Append("' AND LIIOCap = '");
            sbCon6.Append(EscaparTexto(sCapituloIN));
            sbCon6.Append("' AND LIIntFec BETWEEN ");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbCon6.Append("AND");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbCon6.Append(" AND LIOUCod = '");
            sbCon6.Append(EscaparTexto(sUnitario));
            sbCon6.Append("' AND LIIOCost = 'OB' HAVING SUM(LIArtUni) <> 0");

            // The results are loaded into one table and added up below exactly as in the overload
            // without a chapter.
            objBBDD.CargarDataTable(dtMateriales, sbConsulta.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta2.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta3.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta4.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta5.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbCon6.ToString());

            decimal dNumArtTotales = 0;
            decimal dPrecioTotales = 0;

            foreach (DataRow dr in dtMateriales.Rows)
            {
                object objNumArticulos, objPrecioArticulo;
                objNumArticulos = dr["NumArticulos"];
                objPrecioArticulo = dr["PrecioArticulo"];

                // DBNull values are skipped rather than converted, so a NULL sum adds nothing
                // instead of throwing.
                if (!objNumArticulos.Equals(System.DBNull.Value) && objNumArticulos != null)
                    dNumArtTotales += Convert.ToDecimal(objNumArticulos);
                if (!objPrecioArticulo.Equals(System.DBNull.Value) && objPrecioArticulo != null)
                    dPrecioTotales += Convert.ToDecimal(objPrecioArticulo);

            }

            // Clearing keeps the schema built by the loads, so the result row can be created with
            // the same two columns.
            dtMateriales.Clear();
            DataRow drFila;
            drFila = dtMateriales.NewRow();
            drFila["NumArticulos"] = dNumArtTotales;
            // When no source returns a row, both totals stay 0, so the result row carries 0 and 0
            // through the else branch.
            if (dNumArtTotales > 0)
                drFila["PrecioArticulo"] = dPrecioTotales / dNumArtTotales;
            else
                drFila["PrecioArticulo"] = dPrecioTotales;

            dtMateriales.Rows.Add(drFila);
            // As in the other overloads, exactly one row is returned, in a table named Materiales.
            dtMateriales.TableName = "Materiales";
            return dtMateriales;
        }

        /// <summary>
        /// Método que devuelve un datatable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta, a un capítulo concreto y a una 
        /// subestructura de capítulo concreta.
        /// </summary>
        /// <param name="sUnitario">Código de la unidad.</param>
        /// <param name="sObraIN">Código de la obra.</param>
        /// <param name="sCapituloIN">Código del capítulo</param>
        /// <param name="sDescompIN">Código de la subestructura del capítulo.</param>
        /// <param name="objDateTimeInicio">Fecha Inicio.</param>
        /// <param name="objDateTimeFin">Fecha Fin.</param>
        /// <param name="objBBDD">Conexión a la Base de datos.</param>
        /// <returns>DataTable con el número de unidades y el precio medio de los
        /// materiales pertenecientes a una unidad concreta, a un capítulo concreto y a una
        /// subestructura de capítulo concreta.</returns>
        public static DataTable dtUnidadesPrecioMedioMAT(string sUnitario, string sObraIN, String sCapituloIN, String sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, BBDD objBBDD)
        {
            // Narrows the chapter overload further with a subdivision code. Each of the six
            // queries gets it through FCGLDes, GILDes, LIIDDCod or LIIODCod, depending on the
            // table and the column prefix it uses.
            DataTable dtMateriales = new DataTable();
            StringBuilder sbConsulta = new StringBuilder(10);

            sbConsulta.Append("SELECT SUM(FCGLUni) AS NumArticulos, ");
            sbConsulta.Append(objBBDD.SQL.BugDecimal("SUM((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100))"));
            sbConsulta.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            sbConsulta.Append(EscaparTexto(sObraIN));
            sbConsulta.Append("' AND FCGLCap = '");
            sbConsulta.Append(EscaparTexto(sCapituloIN));
            // Subdivision filter for both CosFaol queries, applied after the chapter filter.
            sbConsulta.Append("' AND FCGLDes = '");
            sbConsulta.Append(EscaparTexto(sDescompIN));
            sbConsulta.Append("' AND FCGFec BETWEEN ");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta.Append("AND");
            sbConsulta.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta.Append(" AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLCodUni = '");
            sbConsulta.Append(EscaparTexto(sUnitario));
            sbConsulta.Append("' AND FCGLCosto = 'OB' HAVING SUM(FCGLUni) <> 0");
            StringBuilder sbConsulta2 = new StringBuilder(10);

            sbConsulta2.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta2.Append(objBBDD.SQL.BugDecimal("SUM(FCGLBasI)"));
            sbConsulta2.Append(" AS PrecioArticulo FROM CosFaol WHERE FCGLObr = '");
            sbConsulta2.Append(EscaparTexto(sObraIN));
            sbConsulta2.Append("' AND FCGLCap = '");
            sbConsulta2.Append(EscaparTexto(sCapituloIN));
            sbConsulta2.Append("' AND FCGLDes = '");
            sbConsulta2.Append(EscaparTexto(sDescompIN));
            sbConsulta2.Append("' AND FCGFec BETWEEN ");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta2.Append("AND");
            sbConsulta2.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta2.Append(" AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLCodUni = '");
            sbConsulta2.Append(EscaparTexto(sUnitario));
            sbConsulta2.Append("' AND FCGLCosto = 'OB' HAVING SUM(FCGLBasI) <> 0");
            StringBuilder sbConsulta3 = new StringBuilder(10);

            sbConsulta3.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta3.Append(objBBDD.SQL.BugDecimal("SUM(GILImp)"));
            sbConsulta3.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta3.Append(EscaparTexto(sObraIN));
            sbConsulta3.Append("' AND GILCap = '");
            sbConsulta3.Append(EscaparTexto(sCapituloIN));
            // Subdivision filter for CosGiol. The 'G' and 'I' queries share it, so their amounts
            // still offset each other within one subdivision.
            sbConsulta3.Append("' AND GILDes = '");
            sbConsulta3.Append(EscaparTexto(sDescompIN));
            sbConsulta3.Append("' AND GILFech BETWEEN ");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta3.Append("AND");
            sbConsulta3.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta3.Append(" AND GILUCod = '");
            sbConsulta3.Append(EscaparTexto(sUnitario));
            sbConsulta3.Append("' AND GILTip = 'G' AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta4 = new StringBuilder(10);

            sbConsulta4.Append("SELECT COUNT(*) AS NumArticulos, ");
            sbConsulta4.Append(objBBDD.SQL.BugDecimal("SUM(GILImp) * -1"));
            sbConsulta4.Append(" AS PrecioArticulo FROM CosGiol WHERE GILObr = '");
            sbConsulta4.Append(EscaparTexto(sObraIN));
            sbConsulta4.Append("' AND GILCap = '");
            sbConsulta4.Append(EscaparTexto(sCapituloIN));
            sbConsulta4.Append("' AND GILDes = '");
            sbConsulta4.Append(EscaparTexto(sDescompIN));
            sbConsulta4.Append("' AND GILFech BETWEEN ");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta4.Append("AND");
            sbConsulta4.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta4.Append(" AND GILUCod = '");
            sbConsulta4.Append(EscaparTexto(sUnitario));
            sbConsulta4.Append("' AND GILTip = 'I' AND GILCosto = 'OB' HAVING SUM(GILImp) <> 0");
            StringBuilder sbConsulta5 = new StringBuilder(10);

            sbConsulta5.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbConsulta5.Append(objBBDD.SQL.BugDecimal("SUM(LIArtUni * LIArtPC)"));
            sbConsulta5.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIDObr = '");
            sbConsulta5.Append(EscaparTexto(sObraIN));
            sbConsulta5.Append("' AND LIIDCap = '");
            sbConsulta5.Append(EscaparTexto(sCapituloIN));
            // LIIDDCod carries the subdivision for the LIID-side IntArt1 match.
            sbConsulta5.Append("' AND LIIDDCod = '");
            sbConsulta5.Append(EscaparTexto(sDescompIN));
            sbConsulta5.Append("' AND LIIntFec BETWEEN ");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbConsulta5.Append("AND");
            sbConsulta5.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbConsulta5.Append(" AND LIDUCod = '");
            sbConsulta5.Append(EscaparTexto(sUnitario));
            sbConsulta5.Append("' AND LIIDCost = 'OB' HAVING SUM(LIArtUni) <> 0");
            StringBuilder sbCon6 = new StringBuilder(10);

            sbCon6.Append("SELECT SUM(LIArtUni) AS NumArticulos, ");
            sbCon6.Append(objBBDD.SQL.BugDecimal("(SUM(LIArtUni * LIArtPC)) * (-1)"));
            sbCon6.Append(" AS PrecioArticulo FROM IntArt1 WHERE LIIOObr = '");
            sbCon6.Append(EscaparTexto(sObraIN));
            sbCon6.Append("' AND LIIOCap = '");
            sbCon6.Append(EscaparTexto(sCapituloIN));
            // LIIODCod carries the subdivision for the LIIO-side match, alongside the negated
            // amount.
            sbCon6.Append("' AND LIIODCod = '");
            sbCon6.Append(EscaparTexto(sDescompIN));
            sbCon6.Append("' AND LIIntFec BETWEEN ");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeInicio));
            sbCon6.Append("AND");
            sbCon6.Append(objBBDD.SQL.TratarFecha(objDateTimeFin));
            sbCon6.Append(" AND LIOUCod = '");
            sbCon6.Append(EscaparTexto(sUnitario));
            // The trailing space after the HAVING clause does not change the statement.
            sbCon6.Append("' AND LIIOCost = 'OB' HAVING SUM(LIArtUni) <> 0 ");

            // The loads run in the same order as in the other overloads. Order does not affect the
            // totals, since the loop only adds the rows up.
            objBBDD.CargarDataTable(dtMateriales, sbConsulta.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta2.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta3.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta4.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbConsulta5.ToString());
            objBBDD.CargarDataTable(dtMateriales, sbCon6.ToString());

            decimal dNumArtTotales = 0;
            decimal dPrecioTotales = 0;

            // Each row contributes to the totals independently. A row with a quantity but a NULL
            // amount still raises the quantity total.
            foreach (DataRow dr in dtMateriales.Rows)
            {
                object objNumArticulos, objPrecioArticulo;
                objNumArticulos = dr["NumArticulos"];
                objPrecioArticulo = dr["PrecioArticulo"];

                if (!objNumArticulos.Equals(System.DBNull.Value) && objNumArticulos != null)
                    dNumArtTotales += Convert.ToDecimal(objNumArticulos);
                if (!objPrecioArticulo.Equals(System.DBNull.Value) && objPrecioArticulo != null)
                    dPrecioTotales += Convert.ToDecimal(objPrecioArticulo);

            }

            dtMateriales.Clear();
            DataRow drFila;
            drFila = dtMateriales.NewRow();
            drFila["NumArticulos"] = dNumArtTotales;
            // If only the negated 'I' query returns a row, say 2 lines totalling -50, the quantity
            // total is 2 and the stored average is -25.
            if (dNumArtTotales > 0)
                drFila["PrecioArticulo"] = dPrecioTotales / dNumArtTotales;
            else
                drFila["PrecioArticulo"] = dPrecioTotales;

            // The table now holds only this one computed row.
            dtMateriales.Rows.Add(drFila);
            dtMateriales.TableName = "Materiales";
            return dtMateriales;
        }

    }
}
