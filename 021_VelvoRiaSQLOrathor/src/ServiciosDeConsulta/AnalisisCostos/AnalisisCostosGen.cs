/*
 * Builds three cost-deviation reports as ADO.NET DataSets: one row per obra, per capítulo of one
 * obra, or per descompuesto of one capítulo, each with child Lineas rows per cost centre. Each
 * public method first rebuilds its schema through the Crear* helpers, which also store the tables
 * in static fields that the row-building code then writes through. Dates come either from the
 * given range or from a named ejercicio, and planned values, real costs and sales are fetched for
 * a period range and an origin range. Each deviation is real minus planned, and each parent row
 * holds the sum of its lines.
 */
using System;

using System.Collections;

using System.Data;

using System.Data.SqlClient;



using VelvoRia.SQLOrathor.Tablas;

using VelvoRia.SQLOrathor.EstructuraLogica;

using Zalvovex.BasesDatos;



namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.AnalisisCostos
{
    /// <summary>
    /// Holds only static members, so its state lives in the static DataSet and DataTable fields
    /// below. Each public report method replaces the matching set at its start, fills it and
    /// returns it. The NewRow calls in the report methods go through the table fields, so the
    /// matching CrearDataSet* helper must run before any row is built.
    /// </summary>
    public class AnalisisCostosGen
    {
        // Definición de DataSet de Obras
        private static DataSet objDataSetObras;
        // Definición de DataTable de Obras
        private static DataTable objDataTableObras;
        // Definición de DataTable de Lineas
        private static DataTable objDataTableLineas;

        // Definición de DataSet de Capitulos
        private static DataSet objDataSetCapitulos;
        // Definición de DataTable de Capitulos
        private static DataTable objDataTableCapitulos;
        // Definición de DataTable de Lineas
        private static DataTable objDataTableLineasCap;

        // Definición de DataSet de Descompuestos
        private static DataSet objDataSetDescompuestos;
        // Definición de DataTable de Descompuestos
        private static DataTable objDataTableDescompuestos;
        // Definición de DataTable de LineasDes
        private static DataTable objDataTableLineasDes;

        /// <summary>
        /// Creates the empty Obras set with an Obras table and a Lineas table. The tables are
        /// stored in the static fields before the column helpers run, because CrearDataRelacionObr
        /// reads objDataTableObras and objDataTableLineas directly. Keep the order: tables, then
        /// columns, then relation.
        /// </summary>
        private static DataSet CrearDataSetObras()
        {
            // This local shadows the static objDataSetObras, so the static field only gets the new
            // set when dsDesviacionObras assigns the return value to it.
            DataSet objDataSetObras = new DataSet("Obras");
            objDataTableObras = new DataTable("Obras");
            objDataTableLineas = new DataTable("Lineas");
            objDataSetObras.Tables.Add(objDataTableObras);
            objDataSetObras.Tables.Add(objDataTableLineas);
            // Columns have to exist before the relation is added, since CrearDataRelacionObr looks
            // up the Obra column in both tables by name and a missing column would be passed on as
            // null.
            CrearTablaObra(ref objDataSetObras);
            CrearTablaLineasOb(ref objDataSetObras);
            CrearDataRelacionObr(ref objDataSetObras);
            return objDataSetObras;
        }

        /// <summary>
        /// Adds the obra-level columns. Unlike the capítulo and descompuesto tables, no decimal
        /// column here has a DefaultValue, so an amount that is never set stays DBNull;
        /// dsDesviacionObras assigns every amount and both sales values directly instead of adding
        /// to them.
        /// </summary>
        private static void CrearTablaObra(ref DataSet objDataSetObras)
        {
            // La tabla de Obras contendra:
            //   Obra
            //   Descripcion
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoValorVenta
            //   PeriodoDesviacion

            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenValorVenta
            //   OrigenDesviacion

            DataColumn objDataColumn;
            // Obra holds the obra code copied from ObrCod and is the parent side of the
            // drObraLineas relation.
            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", typeof(System.String));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            // The Periodo* dates hold the real-cost range of the selected period; the Origen*
            // dates further down hold the range from the origin start to the end of that period.
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            // PeriodoValorVenta lives only on the obra row; the Lineas table has no sales column,
            // so sales are never split by cost centre.
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            // Filled from the summed line deviations, which equals total real cost minus total
            // planned cost for the period.
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);

            // Origen* columns repeat the Periodo* set for the span that starts at the origin date,
            // so a report can compare the period with the running total to date.
            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
        }

        /// <summary>
        /// Adds the cost-centre line columns of the Obras set: one row per obra and cost centre,
        /// with the same dates and amounts as the obra row minus the two sales columns.
        /// </summary>
        private static void CrearTablaLineasOb(ref DataSet objDataSetObras)
        {
            // La tabla de Lineas contendra:
            //   Obra
            //   CentroCosto
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoDesviacion
            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenDesviacion

            DataColumn objDataColumn;

            // Obra is the child side of drObraLineas and is also what dsDesviacionObras compares
            // to find the lines of the obra being filled.
            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            // CentroCosto holds a text label such as Mano de Obra; dsDesviacionObras chooses which
            // cost queries to run by comparing this exact text, so the labels written and the
            // labels compared must stay identical.
            objDataColumn = new DataColumn("CentroCosto", typeof(System.String));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            // These dates are copied from the obra's own ranges, so every line of one obra shows
            // the same period and origin.
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);

            // Origin amounts for the line; OrigenDesviacion is OrigenCosteReal minus
            // OrigenCostePrevisto, computed per line before it is summed into the obra row.
            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Links each obra row to its line rows through the Obra column only.
        /// </summary>
        private static void CrearDataRelacionObr(ref DataSet objDataSetObras)
        {
            // The final false creates no unique or foreign-key constraints, which lets
            // dsDesviacionObras add the five line rows before their obra row and allows the same
            // obra code to appear more than once without an exception.
            objDataSetObras.Relations.Add(
            "drObraLineas",
            objDataTableObras.Columns["Obra"],
            objDataTableLineas.Columns["Obra"],
            false);
        }

        /// <summary>
        /// Creates the empty Capitulos set; unlike the obra version it assigns the static
        /// objDataSetCapitulos directly, so the field already holds the new set before
        /// dsDesviacionCapitulos stores the return value again.
        /// </summary>
        private static DataSet CrearDataSetCapitulos()
        {
            // Definición del DataSet
            objDataSetCapitulos = new DataSet("Capitulos");
            // The child table is also called Lineas; table names only need to be unique within one
            // DataSet, so this does not clash with the Lineas table of the Obras set.
            objDataTableCapitulos = new DataTable("Capitulos");
            objDataTableLineasCap = new DataTable("Lineas");
            objDataSetCapitulos.Tables.Add(objDataTableCapitulos);
            objDataSetCapitulos.Tables.Add(objDataTableLineasCap);

            // Same order as for obras: columns first, because CrearDataRelationCap looks up Obra
            // and Capitulo in both tables by name.
            CrearTablaCapitulo(ref objDataSetCapitulos);
            CrearTablaLineasCap(ref objDataSetCapitulos);
            CrearDataRelationCap(ref objDataSetCapitulos);

            return objDataSetCapitulos;

        }

        /// <summary>
        /// Adds the capítulo-level columns; a capítulo row is identified by Obra plus Capitulo, the
        /// two parent columns of drCapitulosLineas.
        /// </summary>
        private static void CrearTablaCapitulo(ref DataSet objDataSetCapitulos)
        {
            // La tabla de Capitulos contendra:
            //   Obra
            //   Capitulo
            //   Descripcion
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoValorVenta
            //   PeriodoDesviacion

            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenValorVenta
            //   OrigenDesviacion

            DataColumn objDataColumn;
            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            // Capitulo holds the code taken from the sorted list in dsDesviacionCapitulos, which
            // may be the literal Sin Capitulo.
            objDataColumn = new DataColumn("Capitulo", typeof(System.String));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", typeof(System.String));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            // DefaultValue 0 makes NewRow start this amount at 0 instead of DBNull.
            // dsDesviacionCapitulos adds each line with Convert.ToDecimal(objRowCapitulo[...])
            // plus the line value, and Convert.ToDecimal on DBNull throws, so removing a default
            // would break the first addition.
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            // Sales columns have no default because they are assigned once from
            // Capitulo.PeriodoVentas rather than accumulated line by line.
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(System.Decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            // Deviation also starts at 0; after the four lines are added it equals the chapter's
            // PeriodoCosteReal minus PeriodoCostePrevisto.
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);

            // Origin dates; in period mode OrigenDesde is 1/1/0001 and in ejercicio mode it is the
            // company's first date.
            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            // Same zero default as the period amounts, for the same accumulation in
            // dsDesviacionCapitulos.
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(System.Decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
        }

        /// <summary>
        /// Adds the cost-centre line columns of the Capitulos set; each line carries Obra and
        /// Capitulo so it can be matched to its capítulo row through drCapitulosLineas.
        /// </summary>
        private static void CrearTablaLineasCap(ref DataSet objDataSetCapitulos)
        {
            // La tabla de Lineas contendra:
            //   Obra
            //   Capitulo
            //   CentroCosto
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoDesviacion
            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenDesviacion

            DataColumn objDataColumn;

            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            // Capitulo is the second half of the composite key used by the relation; both halves
            // must match for a line to be a child of a capítulo.
            objDataColumn = new DataColumn("Capitulo", typeof(System.String));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            // CentroCosto takes one of four labels here (Mano de Obra, Maquinaria, Materiales,
            // Subcontratas); the capítulo report has no Gastos Generales line.
            objDataColumn = new DataColumn("CentroCosto", typeof(System.String));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            // Defaults mirror the parent table, although dsDesviacionCapitulos assigns each line
            // amount before it reads it back.
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);

            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);

            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            // Origin planned cost on a line is the full measured value at the closing measurement
            // date, not a difference.
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);

            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Builds the composite relation between capítulos and their lines. The parent and child
        /// arrays must list matching columns in the same order and with the same types, otherwise
        /// the DataRelation constructor throws.
        /// </summary>
        private static void CrearDataRelationCap(ref DataSet objDataSetCapitulos)
        {
            DataColumn[] keyColumnCap = new DataColumn[2];
            keyColumnCap[0] = objDataSetCapitulos.Tables["Capitulos"].Columns["Obra"];
            keyColumnCap[1] = objDataSetCapitulos.Tables["Capitulos"].Columns["Capitulo"];
            DataColumn[] childColumnCap = new DataColumn[2];
            childColumnCap[0] = objDataSetCapitulos.Tables["Lineas"].Columns["Obra"];
            childColumnCap[1] = objDataSetCapitulos.Tables["Lineas"].Columns["Capitulo"];
            // Passing false creates no constraints, so dsDesviacionCapitulos can add the four
            // lines before the capítulo row and repeated keys do not raise errors.
            DataRelation dataRelationCap = new DataRelation("drCapitulosLineas", keyColumnCap, childColumnCap, false);
            objDataSetCapitulos.Relations.Add(dataRelationCap);
        }

        /// <summary>
        /// Creates the empty Descompuestos set with the same pattern as the capítulo set, assigning
        /// the static fields and then adding columns and relation in that order.
        /// </summary>
        private static DataSet CrearDataSetDescompuestos()
        {
            // Definición del DataSet
            objDataSetDescompuestos = new DataSet("Descompuestos");
            // The table names Descompuestos and Lineas are the names dsDesviacionDescompuestos
            // uses when adding rows.
            objDataTableDescompuestos = new DataTable("Descompuestos");
            objDataTableLineasDes = new DataTable("Lineas");
            objDataSetDescompuestos.Tables.Add(objDataTableDescompuestos);
            objDataSetDescompuestos.Tables.Add(objDataTableLineasDes);

            CrearTablaDescompuesto(ref objDataSetDescompuestos);
            CrearTablaLineasDes(ref objDataSetDescompuestos);
            CrearDataRelationDes(ref objDataSetDescompuestos);
            
            return objDataSetDescompuestos;

        }

        /// <summary>
        /// Adds the descompuesto-level columns; a row is identified by Obra, Capitulo and
        /// Descompuesto, the three parent columns of drDescompuestosLineas.
        /// </summary>
        private static void CrearTablaDescompuesto(ref DataSet objDataSetDescompuestos)
        {
            // La tabla de Descompuestos contendra:
            //   Obra
            //   Capitulo
            //   Descompuesto
            //   Descripcion
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoValorVenta
            //   PeriodoDesviacion

            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenValorVenta
            //   OrigenDesviacion

            DataColumn objDataColumn;
            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            // Capitulo on these rows receives the name as passed to dsDesviacionDescompuestos, so
            // Sin Capitulo is stored as written and not as the single space used for queries.
            objDataColumn = new DataColumn("Capitulo", typeof(System.String));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descompuesto", typeof(System.String));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            // dsDesviacionDescompuestos writes this column through the name DeScripcion;
            // DataColumnCollection name lookup falls back to a case-insensitive match when there
            // is no exact one, so that write lands here.
            objDataColumn = new DataColumn("Descripcion", typeof(System.String));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            // Zero default so the descompuesto totals can be built by repeated Convert.ToDecimal
            // additions of the line amounts.
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            // No default: sales are assigned once from Descomp.PeriodoVentas.
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(System.Decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);

            // Origin dates, filled from the same ranges as every line of this descompuesto.
            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            // Origin planned and real amounts start at 0 and collect the four line values.
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(System.Decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
        }

        /// <summary>
        /// Adds the line columns of the Descompuestos set; each line repeats Obra, Capitulo and
        /// Descompuesto so it can be tied to its parent through all three.
        /// </summary>
        private static void CrearTablaLineasDes(ref DataSet objDataSetDescompuestos)
        

        {
            // La tabla de Lineas contendra:
            //   Obra
            //   Capitulo
            //   Descompuesto
            //   CentroCosto
            //   PeriodoDesde
            //   PeriodoHasta
            //   PeriodoCostePrevisto
            //   PeriodoCosteReal
            //   PeriodoDesviacion
            //   OrigenDesde
            //   OrigenHasta
            //   OrigenCostePrevisto
            //   OrigenCosteReal
            //   OrigenDesviacion

            DataColumn objDataColumn;

            objDataColumn = new DataColumn("Obra", typeof(System.String));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", typeof(System.String));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            // Descompuesto is the third key column; lines with the same obra and capítulo but a
            // different descompuesto belong to different parents.
            objDataColumn = new DataColumn("Descompuesto", typeof(System.String));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            // As in the capítulo report, only four cost-centre labels are written here.
            objDataColumn = new DataColumn("CentroCosto", typeof(System.String));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(System.Decimal));
            // Zero defaults, matching the parent table; each line amount is still assigned before
            // it is read back.
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);

            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);

            objDataColumn = new DataColumn("OrigenDesde", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(System.DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            // Origin planned cost is the measured value at the closing measurement date for this
            // descompuesto and cost type.
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(System.Decimal));
            objDataColumn.DefaultValue = 0;
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Builds the three-column relation between descompuestos and their lines; the arrays must
        /// keep the same column order and types on both sides for the DataRelation constructor to
        /// accept them.
        /// </summary>
        private static void CrearDataRelationDes(ref DataSet objDataSetDescompuestos)
        {
            DataColumn[] keyColumnDes = new DataColumn[3];
            keyColumnDes[0] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Obra"];
            keyColumnDes[1] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Capitulo"];
            keyColumnDes[2] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Descompuesto"];
            DataColumn[] childColumnDes = new DataColumn[3];
            childColumnDes[0] = objDataSetDescompuestos.Tables["Lineas"].Columns["Obra"];
            childColumnDes[1] = objDataSetDescompuestos.Tables["Lineas"].Columns["Capitulo"];
            childColumnDes[2] = objDataSetDescompuestos.Tables["Lineas"].Columns["Descompuesto"];
            // Created without constraints, which lets the lines be added before their parent row
            // and tolerates repeated keys.
            DataRelation dataRelationDes = new DataRelation("drDescompuestosLineas", keyColumnDes, childColumnDes, false);
            objDataSetDescompuestos.Relations.Add(dataRelationDes);
        }

        /// <summary>
        /// Builds the obra report for every row of objDataTableObrasIN, which must have an ObrCod
        /// column. iPeriodoOEjercicio 0 uses FDesde and FHasta with an origin starting at 1/1/0001;
        /// any other value ignores FDesde and FHasta and uses the start and end of ejercicio
        /// sEjercicio, with the origin starting at the company's first date. For each obra it adds
        /// five cost-centre lines, fills each through the per-centre Obra helpers and writes their
        /// sums on the obra row.
        /// </summary>
        public static DataSet dsDesviacionObras(
            long iPeriodoOEjercicio,
            string sEjercicio,
            System.DateTime FDesde,
            System.DateTime FHasta,
            DataTable objDataTableObrasIN,
            Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Running totals for the obra being built: lTotalObraPP, PR and PD sum the lines'
            // PeriodoCostePrevisto, PeriodoCosteReal and PeriodoDesviacion, and the O* totals sum
            // the matching Origen columns. They are reset after each obra row is written.
            decimal lTotalObraPP = 0;
            decimal lTotalObraPR = 0;
            decimal lTotalObraPD = 0;
            decimal lTotalObraOP = 0;
            decimal lTotalObraOR = 0;
            decimal lTotalObraOD = 0;

            // FHastaPeriodoAnterior takes FechaInicioPeriodoPrevisto of the start date and serves
            // as the lower bound for planned production and period sales.
            DateTime FHastaPeriodoAnterior;
            // PDesde and PHasta bound the real costs of the period; ODesde and OHasta bound the
            // origin real costs.
            DateTime PRAnterior_PDesde;
            DateTime PRAnterior_PHasta;

            DateTime PRAnterior_ODesde;
            DateTime PRAnterior_OHasta;

            // VDesde and VHasta are measurement dates from MedProdu.MedicionSiguiente; VHasta
            // closes planned production and sales of the period, VDesde is the date used for the
            // origin planned value.
            DateTime PRAnterior_VDesde;
            DateTime PRAnterior_VHasta;

            // Read once for all obras; it replaces year-1753 results below and, in ejercicio mode,
            // is the origin start date.
            DateTime PrimeraFechaEmpresa = Ejercicio.PrimeraFechaEmpresa(objBBDD);

            // Replaces the static set and table fields with fresh, empty ones; the NewRow calls
            // below depend on the table fields this sets.
            objDataSetObras = CrearDataSetObras();

            DataTable objDataTableObrasCopia = new DataTable();
            // The loop runs over a copy, which carries both schema and rows, so
            // objDataTableObrasIN itself is not enumerated while the report is built.
            objDataTableObrasCopia = objDataTableObrasIN.Copy();
            foreach (DataRow rowObra in objDataTableObrasCopia.Rows)
            {
                // Any value other than 0 selects ejercicio mode.
                if (iPeriodoOEjercicio == 0)
                {
                    // Period mode: the real-cost range runs from FechaInicioPeriodoReal of FDesde
                    // to FechaFinalPeriodoReal of FHasta, both resolved for this obra.
                    PRAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rowObra["ObrCod"]), FDesde, objBBDD);
                    FHastaPeriodoAnterior = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rowObra["ObrCod"]), FDesde, objBBDD);
                    PRAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rowObra["ObrCod"]), FHasta, objBBDD);
                    // The closing measurement date is the result of MedicionSiguiente for FHasta;
                    // planned production and period sales run up to it.
                    PRAnterior_VHasta = MedProdu.MedicionSiguiente(Convert.ToString(rowObra["ObrCod"]), FHasta, objBBDD);

                    // new DateTime(1, 1, 1) equals DateTime.MinValue, so in period mode the origin
                    // range has no practical lower limit.
                    PRAnterior_ODesde = new DateTime(1, 1, 1);
                    PRAnterior_OHasta = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rowObra["ObrCod"]), FHasta, objBBDD);
                    // VDesde is computed exactly like VHasta, so the origin planned value and
                    // origin sales use the same measurement date that closes the period.
                    PRAnterior_VDesde = MedProdu.MedicionSiguiente(Convert.ToString(rowObra["ObrCod"]), FHasta, objBBDD);
                }
                else
                {
                    // Ejercicio mode: the same helpers are called with the ejercicio's start and
                    // end dates in place of FDesde and FHasta, each lookup a separate call to
                    // Ejercicio with objBBDD.
                    PRAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                    FHastaPeriodoAnterior = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                    PRAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);
                    PRAnterior_VHasta = MedProdu.MedicionSiguiente(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);

                    // In ejercicio mode the origin starts at the company's first date instead of
                    // 1/1/0001.
                    PRAnterior_ODesde = PrimeraFechaEmpresa;
                    PRAnterior_OHasta = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);
                    PRAnterior_VDesde = MedProdu.MedicionSiguiente(Convert.ToString(rowObra["ObrCod"]), Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);
                }

                // A real-period start in year 1753 is replaced by the company's first date; only
                // this date and FHastaPeriodoAnterior get this check, the other dates are used as
                // returned.
                if (PRAnterior_PDesde.Year == 1753)
                {
                    PRAnterior_PDesde = PrimeraFechaEmpresa;
                }
                // Same replacement for the planned-production lower bound.
                if (FHastaPeriodoAnterior.Year == 1753)
                {
                    FHastaPeriodoAnterior = PrimeraFechaEmpresa;
                }


                // Five line rows are created and added for each obra before their values are
                // known; they are filled in the scan further down, and adding them before the obra
                // row works because drObraLineas has no constraints.
                DataRow objRowLineasMO = objDataTableLineas.NewRow();
                objRowLineasMO["Obra"] = rowObra["ObrCod"];
                // This label is matched by exact text in the scan below to pick the Mano de Obra
                // helpers.
                objRowLineasMO["CentroCosto"] = "Mano de Obra";
                objDataSetObras.Tables["Lineas"].Rows.Add(objRowLineasMO);

                DataRow objRowLineasMAQ = objDataTableLineas.NewRow();
                objRowLineasMAQ["Obra"] = rowObra["ObrCod"];
                objRowLineasMAQ["CentroCosto"] = "Maquinaria";
                objDataSetObras.Tables["Lineas"].Rows.Add(objRowLineasMAQ);

                DataRow objRowLineasMAT = objDataTableLineas.NewRow();
                objRowLineasMAT["Obra"] = rowObra["ObrCod"];
                objRowLineasMAT["CentroCosto"] = "Materiales";
                objDataSetObras.Tables["Lineas"].Rows.Add(objRowLineasMAT);

                DataRow objRowLineasSUB = objDataTableLineas.NewRow();
                objRowLineasSUB["Obra"] = rowObra["ObrCod"];
                objRowLineasSUB["CentroCosto"] = "Subcontratas";
                objDataSetObras.Tables["Lineas"].Rows.Add(objRowLineasSUB);

                DataRow objRowLineasGEN = objDataTableLineas.NewRow();
                objRowLineasGEN["Obra"] = rowObra["ObrCod"];
                // Gastos Generales is a fifth cost centre that only the obra report has; the
                // capítulo and descompuesto reports build four lines.
                objRowLineasGEN["CentroCosto"] = "Gastos Generales";
                objDataSetObras.Tables["Lineas"].Rows.Add(objRowLineasGEN);

                // The obra row is built here but only added to the table after its totals are set
                // at the end of this iteration.
                DataRow objRow = objDataTableObras.NewRow();
                objRow["Obra"] = rowObra["ObrCod"];
                // Description comes from Obra.Descripcion for the code read from the input row.
                objRow["Descripcion"] = Obra.Descripcion(Convert.ToString(rowObra["ObrCod"]), objBBDD);

                objRow["PeriodoDesde"] = PRAnterior_PDesde;
                objRow["PeriodoHasta"] = PRAnterior_PHasta;
                objRow["OrigenDesde"] = PRAnterior_ODesde;
                objRow["OrigenHasta"] = PRAnterior_OHasta;
                // Period sales run from FHastaPeriodoAnterior to VHasta, the same bounds as
                // planned production; origin sales run from ODesde to VDesde.
                objRow["PeriodoValorVenta"] = Obra.PeriodoVentas((string)rowObra["ObrCod"], FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                objRow["OrigenValorVenta"] = Obra.PeriodoVentas((string)rowObra["ObrCod"], PRAnterior_ODesde, PRAnterior_VDesde, objBBDD);

                // Scans every line in the table, including those of earlier obras; the branches
                // below only touch lines whose cost-centre label and obra match, so earlier obras'
                // lines keep their values.
                foreach (DataRow objrowLin in objDataTableLineas.Rows)
                {
                    // The obra test uses == on two object values, which compares references; both
                    // cells were assigned from the same rowObra["ObrCod"] value in this iteration,
                    // which is how this obra's own lines are recognised.
                    if (Convert.ToString(objrowLin["CentroCosto"]) == "Mano de Obra" && (objrowLin["Obra"] == objRow["Obra"]))
                    {
                        // Each line copies the obra's four range dates, so lines and obra row
                        // always show the same period and origin.
                        objrowLin["PeriodoDesde"] = PRAnterior_PDesde;
                        objrowLin["PeriodoHasta"] = PRAnterior_PHasta;
                        objrowLin["OrigenDesde"] = PRAnterior_ODesde;
                        objrowLin["OrigenHasta"] = PRAnterior_OHasta;
                        //  Costes previstos en el periodo
                        objrowLin["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMO(Convert.ToString(objrowLin["Obra"]), FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                        //  Costes reales para el periodo
                        objrowLin["PeriodoCosteReal"] = Obra.CostoRealMO(Convert.ToString(objrowLin["Obra"]), PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
                        //  Desviación de costes para el periodo (en el periodo)
                        objrowLin["PeriodoDesviacion"] = Convert.ToDecimal(objrowLin["PeriodoCosteReal"]) - Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        //  Coste previsto en el origen
                        objrowLin["OrigenCostePrevisto"] = Obra.ValorMedicionMO(Convert.ToString(objrowLin["Obra"]), PRAnterior_VDesde, objBBDD); ;
                        //  Costes reales para el origen vs sistema
                        objrowLin["OrigenCosteReal"] = Obra.CostoRealMO(Convert.ToString(objrowLin["Obra"]), PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
                        //  Desviación de costes para el origen vs sistema
                        objrowLin["OrigenDesviacion"] = Convert.ToDecimal(objrowLin["OrigenCosteReal"]) - Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);

                        // The six amounts of this line are added to the obra totals. Example: Mano
                        // de Obra planned 1,000 and real 1,200, Maquinaria planned 500 and real
                        // 400, give PP 1,500, PR 1,600 and PD 200 + (-100) = 100.
                        lTotalObraPP += Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        lTotalObraPR += Convert.ToDecimal(objrowLin["PeriodoCosteReal"]);
                        lTotalObraPD += Convert.ToDecimal(objrowLin["PeriodoDesviacion"]);

                        lTotalObraOP += Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);
                        lTotalObraOR += Convert.ToDecimal(objrowLin["OrigenCosteReal"]);
                        lTotalObraOD += Convert.ToDecimal(objrowLin["OrigenDesviacion"]);
                    }
                    else if (Convert.ToString(objrowLin["CentroCosto"]) == "Maquinaria" && (objrowLin["Obra"] == objRow["Obra"]))
                    {
                        // Maquinaria line: same dates and formulas as Mano de Obra, but every
                        // amount comes from the MAQ variants of the Obra helpers.
                        objrowLin["PeriodoDesde"] = PRAnterior_PDesde;
                        objrowLin["PeriodoHasta"] = PRAnterior_PHasta;
                        objrowLin["OrigenDesde"] = PRAnterior_ODesde;
                        objrowLin["OrigenHasta"] = PRAnterior_OHasta;
                        //  Costes previstos en el periodo
                        objrowLin["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMAQ(Convert.ToString(objrowLin["Obra"]), FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                        //  Costes reales para el periodo
                        objrowLin["PeriodoCosteReal"] = Obra.CostoRealMAQ(Convert.ToString(objrowLin["Obra"]), PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
                        //  Desviación de costes para el periodo (en el periodo)
                        objrowLin["PeriodoDesviacion"] = Convert.ToDecimal(objrowLin["PeriodoCosteReal"]) - Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        //  Coste previsto en el origen
                        objrowLin["OrigenCostePrevisto"] = Obra.ValorMedicionMAQ(Convert.ToString(objrowLin["Obra"]), PRAnterior_VDesde, objBBDD); ;
                        //  Costes reales para el origen vs sistema
                        objrowLin["OrigenCosteReal"] = Obra.CostoRealMAQ(Convert.ToString(objrowLin["Obra"]), PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
                        //  Desviación de costes para el origen vs sistema
                        objrowLin["OrigenDesviacion"] = Convert.ToDecimal(objrowLin["OrigenCosteReal"]) - Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);

                        // Adds the Maquinaria amounts; since the branches test different labels,
                        // each line is counted in exactly one branch.
                        lTotalObraPP += Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        lTotalObraPR += Convert.ToDecimal(objrowLin["PeriodoCosteReal"]);
                        lTotalObraPD += Convert.ToDecimal(objrowLin["PeriodoDesviacion"]);

                        lTotalObraOP += Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);
                        lTotalObraOR += Convert.ToDecimal(objrowLin["OrigenCosteReal"]);
                        lTotalObraOD += Convert.ToDecimal(objrowLin["OrigenDesviacion"]);
                    }
                    else if (Convert.ToString(objrowLin["CentroCosto"]) == "Materiales" && (objrowLin["Obra"] == objRow["Obra"]))
                    {
                        // Materiales line, filled through the MAT helpers with the same date
                        // bounds as the other centres.
                        objrowLin["PeriodoDesde"] = PRAnterior_PDesde;
                        objrowLin["PeriodoHasta"] = PRAnterior_PHasta;
                        objrowLin["OrigenDesde"] = PRAnterior_ODesde;
                        objrowLin["OrigenHasta"] = PRAnterior_OHasta;
                        //  Costes previstos en el periodo
                        objrowLin["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMAT(Convert.ToString(objrowLin["Obra"]), FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                        //  Costes reales para el periodo
                        objrowLin["PeriodoCosteReal"] = Obra.CostoRealMAT(Convert.ToString(objrowLin["Obra"]), PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
                        //  Desviación de costes para el periodo (en el periodo)
                        objrowLin["PeriodoDesviacion"] = Convert.ToDecimal(objrowLin["PeriodoCosteReal"]) - Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        //  Coste previsto en el origen
                        objrowLin["OrigenCostePrevisto"] = Obra.ValorMedicionMAT(Convert.ToString(objrowLin["Obra"]), PRAnterior_VDesde, objBBDD); ;
                        //  Costes reales para el origen vs sistema
                        objrowLin["OrigenCosteReal"] = Obra.CostoRealMAT(Convert.ToString(objrowLin["Obra"]), PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
                        //  Desviación de costes para el origen vs sistema
                        objrowLin["OrigenDesviacion"] = Convert.ToDecimal(objrowLin["OrigenCosteReal"]) - Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);

                        // Materiales amounts are added to the same running totals.
                        lTotalObraPP += Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        lTotalObraPR += Convert.ToDecimal(objrowLin["PeriodoCosteReal"]);
                        lTotalObraPD += Convert.ToDecimal(objrowLin["PeriodoDesviacion"]);

                        lTotalObraOP += Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);
                        lTotalObraOR += Convert.ToDecimal(objrowLin["OrigenCosteReal"]);
                        lTotalObraOD += Convert.ToDecimal(objrowLin["OrigenDesviacion"]);
                    }
                    else if (Convert.ToString(objrowLin["CentroCosto"]) == "Subcontratas" && (objrowLin["Obra"] == objRow["Obra"]))
                    {
                        // Subcontratas line, filled through the SUB helpers.
                        objrowLin["PeriodoDesde"] = PRAnterior_PDesde;
                        objrowLin["PeriodoHasta"] = PRAnterior_PHasta;
                        objrowLin["OrigenDesde"] = PRAnterior_ODesde;
                        objrowLin["OrigenHasta"] = PRAnterior_OHasta;
                        //  Costes previstos en el periodo
                        objrowLin["PeriodoCostePrevisto"] = Obra.PeriodoProduccionSUB(Convert.ToString(objrowLin["Obra"]), FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                        //  Costes reales para el periodo
                        objrowLin["PeriodoCosteReal"] = Obra.CostoRealSUB(Convert.ToString(objrowLin["Obra"]), PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
                        //  Desviación de costes para el periodo (en el periodo)
                        objrowLin["PeriodoDesviacion"] = Convert.ToDecimal(objrowLin["PeriodoCosteReal"]) - Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        //  Coste previsto en el origen
                        objrowLin["OrigenCostePrevisto"] = Obra.ValorMedicionSUB(Convert.ToString(objrowLin["Obra"]), PRAnterior_VDesde, objBBDD); ;
                        //  Costes reales para el origen vs sistema
                        objrowLin["OrigenCosteReal"] = Obra.CostoRealSUB(Convert.ToString(objrowLin["Obra"]), PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
                        //  Desviación de costes para el origen vs sistema
                        objrowLin["OrigenDesviacion"] = Convert.ToDecimal(objrowLin["OrigenCosteReal"]) - Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);

                        // Subcontratas amounts are added to the running totals.
                        lTotalObraPP += Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        lTotalObraPR += Convert.ToDecimal(objrowLin["PeriodoCosteReal"]);
                        lTotalObraPD += Convert.ToDecimal(objrowLin["PeriodoDesviacion"]);

                        lTotalObraOP += Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);
                        lTotalObraOR += Convert.ToDecimal(objrowLin["OrigenCosteReal"]);
                        lTotalObraOD += Convert.ToDecimal(objrowLin["OrigenDesviacion"]);
                    }
                    else if (Convert.ToString(objrowLin["CentroCosto"]) == "Gastos Generales" && (objrowLin["Obra"] == objRow["Obra"]))
                    {
                        // Gastos Generales line, filled through the GEN helpers; it takes part in
                        // the obra totals like the other four.
                        objrowLin["PeriodoDesde"] = PRAnterior_PDesde;
                        objrowLin["PeriodoHasta"] = PRAnterior_PHasta;
                        objrowLin["OrigenDesde"] = PRAnterior_ODesde;
                        objrowLin["OrigenHasta"] = PRAnterior_OHasta;
                        //  Costes previstos en el periodo
                        objrowLin["PeriodoCostePrevisto"] = Obra.PeriodoProduccionGEN(Convert.ToString(objrowLin["Obra"]), FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                        //  Costes reales para el periodo
                        objrowLin["PeriodoCosteReal"] = Obra.CostoRealGEN(Convert.ToString(objrowLin["Obra"]), PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
                        //  Desviación de costes para el periodo (en el periodo)
                        objrowLin["PeriodoDesviacion"] = Convert.ToDecimal(objrowLin["PeriodoCosteReal"]) - Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        //  Coste previsto en el origen
                        objrowLin["OrigenCostePrevisto"] = Obra.ValorMedicionGEN(Convert.ToString(objrowLin["Obra"]), PRAnterior_VDesde, objBBDD); ;
                        //  Costes reales para el origen vs sistema
                        objrowLin["OrigenCosteReal"] = Obra.CostoRealGEN(Convert.ToString(objrowLin["Obra"]), PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
                        //  Desviación de costes para el origen vs sistema
                        objrowLin["OrigenDesviacion"] = Convert.ToDecimal(objrowLin["OrigenCosteReal"]) - Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);

                        // After this branch the totals hold the sum of the five lines of this
                        // obra.
                        lTotalObraPP += Convert.ToDecimal(objrowLin["PeriodoCostePrevisto"]);
                        lTotalObraPR += Convert.ToDecimal(objrowLin["PeriodoCosteReal"]);
                        lTotalObraPD += Convert.ToDecimal(objrowLin["PeriodoDesviacion"]);

                        lTotalObraOP += Convert.ToDecimal(objrowLin["OrigenCostePrevisto"]);
                        lTotalObraOR += Convert.ToDecimal(objrowLin["OrigenCosteReal"]);
                        lTotalObraOD += Convert.ToDecimal(objrowLin["OrigenDesviacion"]);

                    }
                }
                // The obra row gets the summed line values; its deviation therefore equals total
                // real minus total planned for the period.
                objRow["PeriodoCostePrevisto"] = lTotalObraPP;
                objRow["PeriodoCosteReal"] = lTotalObraPR;
                objRow["PeriodoDesviacion"] = lTotalObraPD;

                // Origin totals are written the same way from the O* accumulators.
                objRow["OrigenCostePrevisto"] = lTotalObraOP;
                objRow["OrigenCosteReal"] = lTotalObraOR;
                objRow["OrigenDesviacion"] = lTotalObraOD;

                // Reset after writing, so the next obra starts from 0; moving this before the
                // assignments above would write zeros to the obra row.
                lTotalObraPD = 0;
                lTotalObraPR = 0;
                lTotalObraPP = 0;

                lTotalObraOD = 0;
                lTotalObraOR = 0;
                lTotalObraOP = 0;

                // Adding the obra row last means it already carries its final totals.
                objDataSetObras.Tables["Obras"].Rows.Add(objRow);
            }
            
            // Returns the static set; a later call replaces the field but not a set already
            // returned.
            return objDataSetObras;


        }

        /// <summary>
        /// Builds the capítulo report for one obra. Dates are chosen as in the obra report, except
        /// that the origin ends at the period's real end date. Rather than calling a helper per
        /// cost centre, it loads keyed tables of real costs and measured values once and looks up
        /// each (capítulo, Tipo) pair. bSoloCapCC true lists only capítulos found in period costs
        /// or end measurements; false lists all capítulos from CapitulosObraProd plus Sin Capitulo.
        /// </summary>
        public static DataSet dsDesviacionCapitulos(string obra, long iPeriodoOEjercicio, string sEjercicio, System.DateTime FDesde, System.DateTime FHasta, bool bSoloCapCC, BBDD objBBDD)
        
        {
            // PRAnterior_* hold the dates used in the rest of the method; the EAnterior_* set
            // below is filled only in ejercicio mode and then copied into them.
            DateTime FHastaPeriodoAnterior;
            DateTime PRAnterior_PDesde;
            DateTime PRAnterior_PHasta;

            DateTime PRAnterior_ODesde;
            DateTime PRAnterior_OHasta;

            DateTime PRAnterior_VHasta;

            // Ejercicio-mode values, kept apart until they are copied into the PRAnterior_*
            // variables.
            DateTime FHastaEjercicioAnterior;
            DateTime EAnterior_PDesde;
            DateTime EAnterior_PHasta;

            DateTime EAnterior_ODesde;
            DateTime EAnterior_OHasta;

            DateTime EAnterior_VHasta;

            // The company's first date, used as origin start in ejercicio mode and as a
            // replacement for year-1753 dates.
            DateTime PrimeraFechaEmpresa = Ejercicio.PrimeraFechaEmpresa(objBBDD);

            // Replaces the static Capitulos set and tables; the NewRow calls in the loop below use
            // the table fields it sets.
            objDataSetCapitulos = CrearDataSetCapitulos();

            // 0 selects the FDesde..FHasta period; any other value selects the ejercicio.
            if (iPeriodoOEjercicio == 0)
            {
                PRAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(obra, FDesde, objBBDD);
                FHastaPeriodoAnterior = FechasCostos.FechaInicioPeriodoPrevisto(obra, FDesde, objBBDD);
                PRAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(obra, FHasta, objBBDD);
                // The closing measurement date after FHasta; planned values are read at this date.
                PRAnterior_VHasta = MedProdu.MedicionSiguiente(obra, FHasta, objBBDD);

                // Period mode: the origin starts at 1/1/0001, which is DateTime.MinValue.
                PRAnterior_ODesde = new DateTime(1, 1, 1);
                // The origin ends where the period's real costs end, unlike the obra report, which
                // uses a separate call for it.
                PRAnterior_OHasta = PRAnterior_PHasta;
            }
            else
            {
                // Ejercicio mode: the same date helpers are called with the ejercicio's start and
                // end dates.
                EAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(obra, Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                FHastaEjercicioAnterior = FechasCostos.FechaInicioPeriodoPrevisto(obra, Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                EAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(obra, Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);
                EAnterior_VHasta = MedProdu.MedicionSiguiente(obra, Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);

                // The origin in ejercicio mode starts at the company's first date.
                EAnterior_ODesde = PrimeraFechaEmpresa;
                EAnterior_OHasta = EAnterior_PHasta;
                // Copies the ejercicio dates into the PRAnterior_* variables so both modes share
                // the code below.
                PRAnterior_PDesde = EAnterior_PDesde;
                FHastaPeriodoAnterior = FHastaEjercicioAnterior;
                PRAnterior_PHasta = EAnterior_PHasta;
                PRAnterior_VHasta = EAnterior_VHasta;

                PRAnterior_ODesde = EAnterior_ODesde;
                PRAnterior_OHasta = EAnterior_OHasta;
            }

            // A real-period start in year 1753 is replaced by the company's first date.
            if (PRAnterior_PDesde.Year == 1753)
            {
                PRAnterior_PDesde = PrimeraFechaEmpresa;
            }
            // Same replacement for the earlier measurement date.
            if (FHastaPeriodoAnterior.Year == 1753)
            {
                FHastaPeriodoAnterior = PrimeraFechaEmpresa;
            }


            DataTable objDataTableCostesReales;
            // Real costs of the period, one row per capítulo and Tipo with an Importe column. The
            // primary key is needed for Rows.Find below; duplicate (Capitulo, Tipo) pairs or null
            // values in these columns make the PrimaryKey assignment throw.
            objDataTableCostesReales = Capitulo.CostoReal(obra, PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
            DataColumn[] PKDataColumnCR = new DataColumn[2];
            PKDataColumnCR[0] = objDataTableCostesReales.Columns["Capitulo"];
            PKDataColumnCR[1] = objDataTableCostesReales.Columns["Tipo"];
            objDataTableCostesReales.PrimaryKey = PKDataColumnCR;

            DataTable objDataTableCostesRealesA;
            // Real costs from the origin start to the period end, keyed the same way.
            objDataTableCostesRealesA = Capitulo.CostoReal(obra, PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
            DataColumn[] PKDataColumnCRA = new DataColumn[2];
            PKDataColumnCRA[0] = objDataTableCostesRealesA.Columns["Capitulo"];
            PKDataColumnCRA[1] = objDataTableCostesRealesA.Columns["Tipo"];
            objDataTableCostesRealesA.PrimaryKey = PKDataColumnCRA;

            bool PeriodoActivoC = false;
            bool PeriodoActivoMP = false;
            // PeriodoActivoC tells whether a measurement exists at the earlier date,
            // PeriodoActivoMP whether one exists at the closing date; together they decide which
            // measured-value tables are loaded.
            PeriodoActivoC = MedProdu.Existe(obra, FHastaPeriodoAnterior, objBBDD);
            PeriodoActivoMP = MedProdu.Existe(obra, PRAnterior_VHasta, objBBDD);

            // Both start as empty tables without a primary key and stay that way in the cases
            // where nothing is loaded below.
            DataTable objDataTableValoresMedicion = new DataTable();
            DataTable objDataTableValoresMedicionA = new DataTable();

            // Both measurements exist: the closing and the earlier measured values are loaded and
            // keyed by Capitulo and Tipo.
            if ((PeriodoActivoC == true && PeriodoActivoMP == true))
            {
                // Measured values at the closing date give the origin planned cost and the upper
                // side of the period difference.
                objDataTableValoresMedicionA = Capitulo.ValorMedicion(obra, PRAnterior_VHasta, objBBDD);
                DataColumn[] PKDataColumnVAL = new DataColumn[2];
                PKDataColumnVAL[0] = objDataTableValoresMedicionA.Columns["Capitulo"];
                PKDataColumnVAL[1] = objDataTableValoresMedicionA.Columns["Tipo"];
                objDataTableValoresMedicionA.PrimaryKey = PKDataColumnVAL;

                // Measured values at the earlier date are subtracted from the closing ones to get
                // the period's planned cost.
                objDataTableValoresMedicion = Capitulo.ValorMedicion(obra, FHastaPeriodoAnterior, objBBDD);
                DataColumn[] PKDataColumnVAL1 = new DataColumn[2];
                PKDataColumnVAL1[0] = objDataTableValoresMedicion.Columns["Capitulo"];
                PKDataColumnVAL1[1] = objDataTableValoresMedicion.Columns["Tipo"];
                objDataTableValoresMedicion.PrimaryKey = PKDataColumnVAL1;

            }

            else if ((PeriodoActivoC == false))
            {
                // Only the closing measurement exists: the closing values load and the earlier
                // table is set to null. Every read of it is guarded by PeriodoActivoC == true
                // first, which short-circuits here. When PeriodoActivoC is true but
                // PeriodoActivoMP is false, both tables stay empty and all planned amounts come
                // out as 0.
                if (PeriodoActivoMP == true)
                {
                    objDataTableValoresMedicionA = Capitulo.ValorMedicion(obra, PRAnterior_VHasta, objBBDD);
                    DataColumn[] PKDataColumnVAL = new DataColumn[2];
                    PKDataColumnVAL[0] = objDataTableValoresMedicionA.Columns["Capitulo"];
                    PKDataColumnVAL[1] = objDataTableValoresMedicionA.Columns["Tipo"];
                    objDataTableValoresMedicionA.PrimaryKey = PKDataColumnVAL;

                    objDataTableValoresMedicion = null;
                }
            }

            // Collects the capítulo codes to report; it is sorted later so the loop can drop
            // repeats.
            System.Collections.ArrayList objArrayList = new ArrayList();
            // Only capítulos with data: codes found in period real costs or in the closing
            // measured values.
            if (bSoloCapCC)//Recorremos las líneas con datos
            {
                // Contains uses Equals, so equal codes coming from different rows are added once.
                foreach (DataRow objRow in objDataTableCostesReales.Rows)
                {
                    //Si no lo hemos añadido al array lo añadimos solo si lo han definido en costes
                    if (!objArrayList.Contains(objRow["Capitulo"]))
                        objArrayList.Add(objRow["Capitulo"]);
                }
                // If no measured values were loaded this is the empty default table and adds
                // nothing.
                foreach (DataRow objRow in objDataTableValoresMedicionA.Rows)
                {
                    //Si no lo hemos añadido al array lo añadimos solo si lo han definido en costes
                    if (!objArrayList.Contains(objRow["Capitulo"]))
                        objArrayList.Add(objRow["Capitulo"]);
                }

            }
            else
            {
                //Recuperamos todos los capitulos que tiene la obra en producción MED_DETALLE
                DataTable dtCaps = Capitulo.
                    CapitulosObraProd(obra, objBBDD);
                // Every capítulo of the obra from CapitulosObraProd is listed even when it has no
                // cost or measurement, giving zero rows for those.
                foreach (DataRow objRowCaps in dtCaps.Rows)//recuperamos los capitulos
                {
                    // No Contains check here; repeated codes are dropped by the loop after
                    // sorting.
                    objArrayList.Add(objRowCaps["CapCod"]);
                }
                //Los capitulos qeu p[uedan venir de costes pero no de producción, generalmente sin Capitulo
                objArrayList.Add("Sin Capitulo");
            }


            // Sorting with the default comparer puts equal codes next to each other, which the
            // duplicate check in the loop needs.
            objArrayList.Sort();

            // Holds the last code processed; starting it at INICIAL lets the first list entry
            // through.
            string sCapituloAnterior;
            sCapituloAnterior = "INICIAL";
            // Walks the sorted codes and builds one capítulo row and four line rows for each new
            // code.
            for (int i = 0; i < objArrayList.Count; i++)
            {
                string objCapitulo = objArrayList[i].ToString();
                // Skips a code equal to the previous one; after sorting, all repeats of a code
                // follow it directly.
                if (!objCapitulo.Equals(sCapituloAnterior))
                {
                    // Fresh rows for each capítulo; NewRow fills the zero defaults that the
                    // accumulation below relies on.
                    DataRow objRowCapitulo = objDataTableCapitulos.NewRow();
                    DataRow objRowLineasMO = objDataTableLineasCap.NewRow();
                    DataRow objRowLineasMAQ = objDataTableLineasCap.NewRow();
                    DataRow objRowLineasMAT = objDataTableLineasCap.NewRow();
                    DataRow objRowLineasSUB = objDataTableLineasCap.NewRow();

                    objRowCapitulo["Obra"] = obra;
                    objRowCapitulo["Capitulo"] = objCapitulo;
                    // Description from Capitulo.Descripcion for this obra and code.
                    objRowCapitulo["Descripcion"] = Capitulo.Descripcion(obra, objCapitulo, objBBDD);

                    objRowCapitulo["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowCapitulo["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowCapitulo["OrigenDesde"] = PRAnterior_ODesde;
                    objRowCapitulo["OrigenHasta"] = PRAnterior_OHasta;
                    // Period sales run from the earlier measurement date to the closing one;
                    // origin sales run from ODesde to OHasta, the real-cost dates, unlike the obra
                    // report, which ends origin sales at the measurement date.
                    objRowCapitulo["PeriodoValorVenta"] = Capitulo.PeriodoVentas(obra, objCapitulo, FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                    objRowCapitulo["OrigenValorVenta"] = Capitulo.PeriodoVentas(obra, objCapitulo, PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);

                    //  Linea de CC de Mano de Obra
                    objRowLineasMO["Obra"] = obra;
                    // Each line repeats obra and capítulo so drCapitulosLineas can match it to the
                    // capítulo row.
                    objRowLineasMO["Capitulo"] = objCapitulo;
                    objRowLineasMO["CentroCosto"] = "Mano de Obra";
                    objRowLineasMO["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMO["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMO["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMO["OrigenHasta"] = PRAnterior_OHasta;

                    //  Costes Previstos en el Periodo
                    object[] miKey;
                    // The lookup key must follow the primary key order (Capitulo, Tipo); MAO is
                    // the Tipo value used for the Mano de Obra line.
                    miKey = new object[2];
                    miKey[0] = objCapitulo;
                    miKey[1] = "MAO";

                    // Reused for each lookup in turn; a null after Find means the pair has no row
                    // and the amount stays 0.
                    DataRow objRowCosteReal = null;
                    DataRow objRowCosteRealAnterior = null;

                    decimal lValorMedicion; //Acumulamos lo medido
                    decimal lValorMedicionAnterior; //Acumulamos lo medido anteriormente
                    decimal lCosteReal; //Acumulamos las operaciones de costes en el periodo
                    decimal lOrigenCosteReal; //Acumulamos las operaciones de costes del Origen

                    // Every amount starts at 0, so a missing row in any table counts as zero cost
                    // or zero measured value.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // The row-count guard keeps Find off the default empty table, which has no
                    // primary key; Rows.Find on a table without one throws.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal = objDataTableValoresMedicionA.Rows.Find(miKey);
                        // Pair found: its Importe is the measured value at the closing date.
                        if (objRowCosteReal != null)
                        {
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // The earlier measured value is only looked up when that measurement
                            // exists and was loaded.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }
                    }

                    // Period planned cost is the closing measured value minus the earlier one.
                    // Example: 12,000 at the closing date and 8,000 at the earlier date give
                    // 4,000; with no earlier measurement the whole 12,000 counts for the period.
                    objRowLineasMO["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;


                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for the same (capítulo, MAO) pair.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // With a real cost of 4,500 against the 4,000 planned above, the period
                    // deviation is 500.
                    objRowLineasMO["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMO["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMO["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMO["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMO["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for the same pair, from the table covering origin start
                        // to period end.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Origin deviation is origin real cost minus the full closing measured value.
                    objRowLineasMO["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMO["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMO["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMO["OrigenCostePrevisto"]);

                    // Adds the line to the capítulo totals; this works only because the capítulo
                    // amount columns default to 0 rather than DBNull.
                    objRowCapitulo["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMO["PeriodoCostePrevisto"]);
                    objRowCapitulo["PeriodoCosteReal"] = Convert.ToDecimal(objRowCapitulo["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMO["PeriodoCosteReal"]);
                    objRowCapitulo["PeriodoDesviacion"] = Convert.ToDecimal(objRowCapitulo["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMO["PeriodoDesviacion"]);

                    objRowCapitulo["OrigenCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMO["OrigenCostePrevisto"]);
                    objRowCapitulo["OrigenCosteReal"] = Convert.ToDecimal(objRowCapitulo["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMO["OrigenCosteReal"]);
                    objRowCapitulo["OrigenDesviacion"] = Convert.ToDecimal(objRowCapitulo["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMO["OrigenDesviacion"]);

                    // Clears the lookup results before the next cost centre reuses these
                    // variables.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Maquinaria
                    objRowLineasMAQ["Obra"] = obra;
                    // Maquinaria line for the same capítulo, with the same dates as the Mano de
                    // Obra line.
                    objRowLineasMAQ["Capitulo"] = objCapitulo;
                    objRowLineasMAQ["CentroCosto"] = "Maquinaria";
                    objRowLineasMAQ["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMAQ["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMAQ["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMAQ["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey1;
                    // Key (capítulo, MAQ), in primary key order.
                    miKey1 = new object[2];
                    miKey1[0] = objCapitulo;
                    miKey1[1] = "MAQ";

                    // The shared accumulators must be reset, or values of the Mano de Obra line
                    // would carry into this one when a lookup finds nothing.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // Same guard against calling Find on an empty table without a primary key.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal = objDataTableValoresMedicionA.Rows.Find(miKey1);
                        if (objRowCosteReal != null)
                        {
                            // Closing measured value of the Maquinaria type for this capítulo.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value, read only when the earlier measurement was
                            // loaded.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey1);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }
                    }

                    // Period planned cost for Maquinaria, closing minus earlier measured value.
                    objRowLineasMAQ["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;
                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Maquinaria.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey1);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Deviation is real minus planned; a negative value means real cost below
                    // planned.
                    objRowLineasMAQ["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMAQ["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMAQ["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMAQ["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMAQ["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Maquinaria.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey1);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasMAQ["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMAQ["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMAQ["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMAQ["OrigenCostePrevisto"]);


                    // Adds the Maquinaria amounts on top of the Mano de Obra amounts already in
                    // the capítulo row.
                    objRowCapitulo["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoCostePrevisto"]);
                    objRowCapitulo["PeriodoCosteReal"] = Convert.ToDecimal(objRowCapitulo["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoCosteReal"]);
                    objRowCapitulo["PeriodoDesviacion"] = Convert.ToDecimal(objRowCapitulo["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoDesviacion"]);

                    objRowCapitulo["OrigenCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenCostePrevisto"]);
                    objRowCapitulo["OrigenCosteReal"] = Convert.ToDecimal(objRowCapitulo["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenCosteReal"]);
                    objRowCapitulo["OrigenDesviacion"] = Convert.ToDecimal(objRowCapitulo["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenDesviacion"]);

                    // Cleared before the Materiales lookups.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Materiales
                    objRowLineasMAT["Obra"] = obra;
                    // Materiales line for the same capítulo.
                    objRowLineasMAT["Capitulo"] = objCapitulo;
                    objRowLineasMAT["CentroCosto"] = "Materiales";
                    objRowLineasMAT["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMAT["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMAT["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMAT["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey2;
                    // Key (capítulo, MAT).
                    miKey2 = new object[2];
                    miKey2[0] = objCapitulo;
                    miKey2[1] = "MAT";

                    // Reset so the Materiales line starts from zero amounts.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;
                    // Guard against Find on an unkeyed empty table.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal = objDataTableValoresMedicionA.Rows.Find(miKey2);
                        if (objRowCosteReal != null)
                        {
                            // Closing measured value of the Materiales type.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value of the Materiales type.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey2);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }
                    // Period planned cost for Materiales.
                    objRowLineasMAT["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;

                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Materiales.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey2);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Period real cost stored, then deviation computed from the stored cells.
                    objRowLineasMAT["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMAT["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMAT["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMAT["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMAT["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Materiales.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey2);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasMAT["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMAT["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMAT["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMAT["OrigenCostePrevisto"]);


                    // Materiales amounts are added to the capítulo totals.
                    objRowCapitulo["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoCostePrevisto"]);
                    objRowCapitulo["PeriodoCosteReal"] = Convert.ToDecimal(objRowCapitulo["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoCosteReal"]);
                    objRowCapitulo["PeriodoDesviacion"] = Convert.ToDecimal(objRowCapitulo["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoDesviacion"]);

                    objRowCapitulo["OrigenCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAT["OrigenCostePrevisto"]);
                    objRowCapitulo["OrigenCosteReal"] = Convert.ToDecimal(objRowCapitulo["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMAT["OrigenCosteReal"]);
                    objRowCapitulo["OrigenDesviacion"] = Convert.ToDecimal(objRowCapitulo["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMAT["OrigenDesviacion"]);

                    // Cleared before the Subcontratas lookups.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Subcontratas
                    objRowLineasSUB["Obra"] = obra;
                    // Subcontratas line, the last of the four.
                    objRowLineasSUB["Capitulo"] = objCapitulo;
                    objRowLineasSUB["CentroCosto"] = "Subcontratas";
                    objRowLineasSUB["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasSUB["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasSUB["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasSUB["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey3;
                    // Key (capítulo, SUB).
                    miKey3 = new object[2];
                    miKey3[0] = objCapitulo;
                    miKey3[1] = "SUB";

                    // Reset so the Subcontratas line starts from zero amounts.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;
                    // Same empty-table guard.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal = objDataTableValoresMedicionA.Rows.Find(miKey3);
                        if (objRowCosteReal != null)
                        {
                            // Closing measured value of the Subcontratas type.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value of the Subcontratas type.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey3);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }
                    // Period planned cost for Subcontratas.
                    objRowLineasSUB["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;

                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Subcontratas.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey3);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Stored before computing the deviation from the cells.
                    objRowLineasSUB["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasSUB["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasSUB["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasSUB["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasSUB["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Subcontratas.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey3);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasSUB["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasSUB["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasSUB["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasSUB["OrigenCostePrevisto"]);

                    // After this addition the capítulo row holds the sum of all four lines.
                    objRowCapitulo["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoCostePrevisto"]);
                    objRowCapitulo["PeriodoCosteReal"] = Convert.ToDecimal(objRowCapitulo["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoCosteReal"]);
                    objRowCapitulo["PeriodoDesviacion"] = Convert.ToDecimal(objRowCapitulo["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoDesviacion"]);

                    objRowCapitulo["OrigenCostePrevisto"] = Convert.ToDecimal(objRowCapitulo["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasSUB["OrigenCostePrevisto"]);
                    objRowCapitulo["OrigenCosteReal"] = Convert.ToDecimal(objRowCapitulo["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasSUB["OrigenCosteReal"]);
                    objRowCapitulo["OrigenDesviacion"] = Convert.ToDecimal(objRowCapitulo["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasSUB["OrigenDesviacion"]);

                    // Lines are added before their capítulo row, which drCapitulosLineas allows
                    // because it was created without constraints.
                    objDataSetCapitulos.Tables["Lineas"].Rows.Add(objRowLineasMO);
                    objDataSetCapitulos.Tables["Lineas"].Rows.Add(objRowLineasMAQ);
                    objDataSetCapitulos.Tables["Lineas"].Rows.Add(objRowLineasMAT);
                    objDataSetCapitulos.Tables["Lineas"].Rows.Add(objRowLineasSUB);

                    // The capítulo row is added with its final totals.
                    objDataSetCapitulos.Tables["Capitulos"].Rows.Add(objRowCapitulo);

                    // Remembers this code so an adjacent repeat in the sorted list is skipped.
                    sCapituloAnterior = objCapitulo;
                }
            }

            // Returns the static set that this call filled.
            return objDataSetCapitulos;
        }

        /// <summary>
        /// Builds the descompuesto report for one capítulo of one obra. Dates follow the same rules
        /// as the capítulo report. Descompuestos are listed from the period real costs and the
        /// closing measured values, and for each one four cost-centre lines are filled by keyed
        /// lookups and summed into the descompuesto row.
        /// </summary>
        public static DataSet dsDesviacionDescompuestos(string obra, string capitulo, long iPeriodoOEjercicio, string sEjercicio, System.DateTime FDesde, System.DateTime FHasta, BBDD objBBDD)
        {
            DateTime FHastaPeriodoAnterior;
            DateTime PRAnterior_PDesde;
            DateTime PRAnterior_PHasta;

            DateTime PRAnterior_ODesde;
            DateTime PRAnterior_OHasta;

            DateTime PRAnterior_VHasta;

            // EAnterior_* are filled only in ejercicio mode and then copied into the PRAnterior_*
            // variables used below.
            DateTime FHastaEjercicioAnterior;
            DateTime EAnterior_PDesde;
            DateTime EAnterior_PHasta;

            DateTime EAnterior_ODesde;
            DateTime EAnterior_OHasta;

            DateTime EAnterior_VHasta;

            // The company's first date, used as origin start in ejercicio mode and as a
            // replacement for year-1753 dates.
            DateTime PrimeraFechaEmpresa = Ejercicio.PrimeraFechaEmpresa(objBBDD);

            // sCapitulo keeps the name as received for the output rows, while capitulo may be
            // changed for the queries.
            string sCapitulo = capitulo;
            if (capitulo.Equals("Sin Capitulo"))
            {
                // Sin Capitulo is sent to the Descomp queries as a single space; the output rows
                // still show Sin Capitulo.
                capitulo = " ";
            }

            // Replaces the static Descompuestos set and tables before any row is created.
            objDataSetDescompuestos = CrearDataSetDescompuestos();

            if (iPeriodoOEjercicio == 0)
            {

                // Period mode: real costs from FechaInicioPeriodoReal of FDesde to
                // FechaFinalPeriodoReal of FHasta.
                PRAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(obra, FDesde, objBBDD);
                FHastaPeriodoAnterior = FechasCostos.FechaInicioPeriodoPrevisto(obra, FDesde, objBBDD);
                PRAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(obra, FHasta, objBBDD);
                // The closing measurement date after FHasta.
                PRAnterior_VHasta = MedProdu.MedicionSiguiente(obra, FHasta, objBBDD);

                // Origin starts at DateTime.MinValue in period mode.
                PRAnterior_ODesde = new DateTime(1, 1, 1);
                // Origin ends at the period's real end date.
                PRAnterior_OHasta = PRAnterior_PHasta;

            }
            else
            {
                // Ejercicio mode uses the ejercicio's start and end dates with the same helpers.
                EAnterior_PDesde = FechasCostos.FechaInicioPeriodoReal(obra, Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                FHastaEjercicioAnterior = FechasCostos.FechaInicioPeriodoPrevisto(obra, Ejercicio.FechaInicio(sEjercicio, objBBDD), objBBDD);
                EAnterior_PHasta = FechasCostos.FechaFinalPeriodoReal(obra, Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);
                EAnterior_VHasta = MedProdu.MedicionSiguiente(obra, Ejercicio.FechaFinal(sEjercicio, objBBDD), objBBDD);

                // The origin starts at the company's first date in ejercicio mode.
                EAnterior_ODesde = PrimeraFechaEmpresa;
                EAnterior_OHasta = EAnterior_PHasta;

                // Copies the ejercicio dates into the variables that the rest of the method uses.
                PRAnterior_PDesde = EAnterior_PDesde;
                FHastaPeriodoAnterior = FHastaEjercicioAnterior;
                PRAnterior_PHasta = EAnterior_PHasta;
                PRAnterior_VHasta = EAnterior_VHasta;

                PRAnterior_ODesde = EAnterior_ODesde;
                PRAnterior_OHasta = EAnterior_OHasta;

            }
            // A real-period start in year 1753 is replaced by the company's first date.
            if (PRAnterior_PDesde.Year == 1753)
            {
                PRAnterior_PDesde = PrimeraFechaEmpresa;
            }
            // Same replacement for the earlier measurement date.
            if (FHastaPeriodoAnterior.Year == 1753)
            {
                FHastaPeriodoAnterior = PrimeraFechaEmpresa;
            }

            DataTable objDataTableCostesReales;
            // Period real costs for this capítulo, keyed by Descomp and Tipo so Rows.Find can look
            // up each pair; duplicate pairs or null values make the key assignment throw.
            objDataTableCostesReales = Descomp.CostoReal(obra, capitulo, PRAnterior_PDesde, PRAnterior_PHasta, objBBDD);
            DataColumn[] PKDataColumnCR = new DataColumn[2];
            PKDataColumnCR[0] = objDataTableCostesReales.Columns["Descomp"];
            PKDataColumnCR[1] = objDataTableCostesReales.Columns["Tipo"];
            objDataTableCostesReales.PrimaryKey = PKDataColumnCR;

            DataTable objDataTableCostesRealesA;
            // Origin real costs for this capítulo, keyed the same way.
            objDataTableCostesRealesA = Descomp.CostoReal(obra, capitulo, PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);
            DataColumn[] PKDataColumnCRA = new DataColumn[2];
            PKDataColumnCRA[0] = objDataTableCostesRealesA.Columns["Descomp"];
            PKDataColumnCRA[1] = objDataTableCostesRealesA.Columns["Tipo"];
            objDataTableCostesRealesA.PrimaryKey = PKDataColumnCRA;

            bool PeriodoActivoC = false;
            bool PeriodoActivoMP = false;
            // Which measurements exist decides which measured-value tables are loaded, with the
            // same three outcomes as in the capítulo report.
            PeriodoActivoC = MedProdu.Existe(obra, FHastaPeriodoAnterior, objBBDD);
            PeriodoActivoMP = MedProdu.Existe(obra, PRAnterior_VHasta, objBBDD);

            // Empty unkeyed defaults, used when nothing is loaded.
            DataTable objDataTableValoresMedicion = new DataTable();
            DataTable objDataTableValoresMedicionA = new DataTable();

            // Both measurements exist: closing and earlier measured values are loaded and keyed.
            if ((PeriodoActivoC == true && PeriodoActivoMP == true))
            {
                objDataTableValoresMedicionA = Descomp.ValorMedicion(obra, capitulo, PRAnterior_VHasta, objBBDD);
                DataColumn[] PKDataColumnVAL = new DataColumn[2];
                PKDataColumnVAL[0] = objDataTableValoresMedicionA.Columns["Descomp"];
                PKDataColumnVAL[1] = objDataTableValoresMedicionA.Columns["Tipo"];
                objDataTableValoresMedicionA.PrimaryKey = PKDataColumnVAL;

                // Earlier measured values, subtracted from the closing ones for the period's
                // planned cost.
                objDataTableValoresMedicion = Descomp.ValorMedicion(obra, capitulo, FHastaPeriodoAnterior, objBBDD);
                DataColumn[] PKDataColumnVAL1 = new DataColumn[2];
                PKDataColumnVAL1[0] = objDataTableValoresMedicion.Columns["Descomp"];
                PKDataColumnVAL1[1] = objDataTableValoresMedicion.Columns["Tipo"];
                objDataTableValoresMedicion.PrimaryKey = PKDataColumnVAL1;

            }

            else if ((PeriodoActivoC == false))
            {
                // Only the closing measurement exists: the earlier table becomes null, and every
                // read of it is behind PeriodoActivoC == true, which short-circuits.
                if (PeriodoActivoMP == true)
                {
                    objDataTableValoresMedicionA = Descomp.ValorMedicion(obra, capitulo, PRAnterior_VHasta, objBBDD);
                    DataColumn[] PKDataColumnVAL = new DataColumn[2];
                    PKDataColumnVAL[0] = objDataTableValoresMedicionA.Columns["Descomp"];
                    PKDataColumnVAL[1] = objDataTableValoresMedicionA.Columns["Tipo"];
                    objDataTableValoresMedicionA.PrimaryKey = PKDataColumnVAL;

                    objDataTableValoresMedicion = null;
                }
            }

            // Collects descompuesto codes; there is no option here to list descompuestos without
            // data.
            System.Collections.ArrayList objArrayList = new ArrayList();

            // Codes found in the period real costs; Contains compares with Equals, so each code is
            // added once.
            foreach (DataRow objRow in objDataTableCostesReales.Rows)
            {
                //Si no lo hemos añadido al array lo añadimos solo si lo han definido en costes
                if (!objArrayList.Contains(objRow["Descomp"]))
                    objArrayList.Add(objRow["Descomp"]);
            }
            // Codes from the closing measured values; the empty default table adds none.
            foreach (DataRow objRow in objDataTableValoresMedicionA.Rows)
            {
                //Si no lo hemos añadido al array lo añadimos solo si lo han definido en costes
                if (!objArrayList.Contains(objRow["Descomp"]))
                    objArrayList.Add(objRow["Descomp"]);
            }

            // Sorting with the default comparer puts equal codes next to each other for the
            // duplicate check.
            objArrayList.Sort();
            
            string sDescompuestoAnterior;
            // Starting value compared with the first code so that it is processed.
            sDescompuestoAnterior = "INICIAL";
                        
            
            
            DataRow objRowDescompuesto = objDataTableDescompuestos.NewRow();
            DataRow objRowLineasMO = objDataTableLineasDes.NewRow();
            DataRow objRowLineasMAQ = objDataTableLineasDes.NewRow();
            DataRow objRowLineasMAT = objDataTableLineasDes.NewRow();
            DataRow objRowLineasSUB = objDataTableLineasDes.NewRow();

            // One key array reused for the Mano de Obra lookups of every descompuesto; both slots
            // are overwritten before each Find.
            object[] miKey;
            miKey = new object[2];

            DataRow objRowCosteReal = null;
            // objRowCosteReal2 receives the measured-value lookups, objRowCosteReal the real-cost
            // lookups.
            DataRow objRowCosteReal2 = null;
            DataRow objRowCosteRealAnterior = null;

            decimal lValorMedicion; //Acumulamos lo medido
            decimal lValorMedicionAnterior; //Acumulamos lo medido anteriormente
            decimal lCosteReal; //Acumulamos las operaciones de costes en el periodo
            decimal lOrigenCosteReal; //Acumulamos las operaciones de costes del Origen


            // Walks the sorted codes and builds one descompuesto row with four lines for each new
            // code.
            for (int i = 0; i < objArrayList.Count; i++)
            {
                string objDescomp = objArrayList[i].ToString();
                // Skips a code equal to the previous one.
                if (!objDescomp.Equals(sDescompuestoAnterior))
                {

                    // Fresh rows for each descompuesto; NewRow gives the zero defaults needed for
                    // the additions below.
                    objRowDescompuesto = objDataTableDescompuestos.NewRow();
                    objRowLineasMO = objDataTableLineasDes.NewRow();
                    objRowLineasMAQ = objDataTableLineasDes.NewRow();
                    objRowLineasMAT = objDataTableLineasDes.NewRow();
                    objRowLineasSUB = objDataTableLineasDes.NewRow();

                    objRowDescompuesto["Obra"] = obra;
                    // Capitulo is written with the name as passed, so Sin Capitulo appears as
                    // such.
                    objRowDescompuesto["Capitulo"] = sCapitulo;
                    objRowDescompuesto["Descompuesto"] = objDescomp;
                    // DeScripcion resolves to the Descripcion column through the case-insensitive
                    // name lookup; the text comes from Pardesco.Descripcion for obra and
                    // descompuesto only.
                    objRowDescompuesto["DeScripcion"] = Pardesco.Descripcion(obra, objDescomp, objBBDD);

                    objRowDescompuesto["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowDescompuesto["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowDescompuesto["OrigenDesde"] = PRAnterior_ODesde;
                    objRowDescompuesto["OrigenHasta"] = PRAnterior_OHasta;
                    // Period sales run from the earlier measurement date to the closing one;
                    // origin sales run over the real-cost origin range. Both use the query form of
                    // capitulo.
                    objRowDescompuesto["PeriodoValorVenta"] = Descomp.PeriodoVentas(obra, capitulo, objDescomp, FHastaPeriodoAnterior, PRAnterior_VHasta, objBBDD);
                    objRowDescompuesto["OrigenValorVenta"] = Descomp.PeriodoVentas(obra, capitulo, objDescomp, PRAnterior_ODesde, PRAnterior_OHasta, objBBDD);

                    //  Linea de CC de Mano de Obra
                    objRowLineasMO["Obra"] = obra;
                    // Lines repeat obra, capítulo and descompuesto so the three-column relation
                    // can match them to the parent.
                    objRowLineasMO["Capitulo"] = sCapitulo;
                    objRowLineasMO["Descompuesto"] = objDescomp;
                    objRowLineasMO["CentroCosto"] = "Mano de Obra";
                    objRowLineasMO["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMO["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMO["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMO["OrigenHasta"] = PRAnterior_OHasta;

                    //  Costes Previstos en el Periodo
                    miKey[0] = objDescomp;
                    // Key (descompuesto, MAO), matching the primary key order (Descomp, Tipo).
                    miKey[1] = "MAO";


                    // Reset for each line; a pair missing from a table leaves its amount at 0.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // The row-count guard keeps Find off the empty default table, which has no
                    // primary key.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal2 = objDataTableValoresMedicionA.Rows.Find(miKey);
                        if (objRowCosteReal2 != null)
                        {
                            // Closing measured value of the Mano de Obra type for this
                            // descompuesto.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal2["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value, read only when the earlier measurement was
                            // loaded.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }

                    // Period planned cost is closing minus earlier measured value; example: 3,000
                    // and 2,200 give 800.
                    objRowLineasMO["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;


                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for the same pair.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }


                    // With a real cost of 950 against the 800 planned, the period deviation is
                    // 150.
                    objRowLineasMO["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMO["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMO["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMO["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMO["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for the pair.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasMO["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMO["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMO["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMO["OrigenCostePrevisto"]);

                    // Adds the line to the descompuesto totals, relying on the zero defaults of
                    // the parent table.
                    objRowDescompuesto["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMO["PeriodoCostePrevisto"]);
                    objRowDescompuesto["PeriodoCosteReal"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMO["PeriodoCosteReal"]);
                    objRowDescompuesto["PeriodoDesviacion"] = Convert.ToDecimal(objRowDescompuesto["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMO["PeriodoDesviacion"]);

                    objRowDescompuesto["OrigenCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMO["OrigenCostePrevisto"]);
                    objRowDescompuesto["OrigenCosteReal"] = Convert.ToDecimal(objRowDescompuesto["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMO["OrigenCosteReal"]);
                    objRowDescompuesto["OrigenDesviacion"] = Convert.ToDecimal(objRowDescompuesto["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMO["OrigenDesviacion"]);

                    // Cleared before the Maquinaria lookups reuse these variables.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Maquinaria
                    objRowLineasMAQ["Obra"] = obra;
                    // Maquinaria line for the same descompuesto.
                    objRowLineasMAQ["Capitulo"] = sCapitulo;
                    objRowLineasMAQ["Descompuesto"] = objDescomp;
                    objRowLineasMAQ["CentroCosto"] = "Maquinaria";
                    objRowLineasMAQ["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMAQ["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMAQ["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMAQ["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey1;
                    // Key (descompuesto, MAQ).
                    miKey1 = new object[2];
                    miKey1[0] = objDescomp;
                    miKey1[1] = "MAQ";

                    // Reset so no value from the Mano de Obra line carries over.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // Guard against Find on an unkeyed empty table.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal2 = objDataTableValoresMedicionA.Rows.Find(miKey1);
                        if (objRowCosteReal2 != null)
                        {
                            // Closing measured value of the Maquinaria type.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal2["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value of the Maquinaria type.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey1);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }

                    // Period planned cost for Maquinaria.
                    objRowLineasMAQ["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;
                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Maquinaria.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey1);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Stored first; the deviation is then computed from the stored cells.
                    objRowLineasMAQ["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMAQ["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMAQ["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMAQ["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMAQ["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Maquinaria.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey1);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasMAQ["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMAQ["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMAQ["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMAQ["OrigenCostePrevisto"]);


                    // Maquinaria amounts are added to the descompuesto totals.
                    objRowDescompuesto["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoCostePrevisto"]);
                    objRowDescompuesto["PeriodoCosteReal"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoCosteReal"]);
                    objRowDescompuesto["PeriodoDesviacion"] = Convert.ToDecimal(objRowDescompuesto["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMAQ["PeriodoDesviacion"]);

                    objRowDescompuesto["OrigenCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenCostePrevisto"]);
                    objRowDescompuesto["OrigenCosteReal"] = Convert.ToDecimal(objRowDescompuesto["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenCosteReal"]);
                    objRowDescompuesto["OrigenDesviacion"] = Convert.ToDecimal(objRowDescompuesto["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMAQ["OrigenDesviacion"]);

                    // Cleared before the Materiales lookups.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Materiales
                    objRowLineasMAT["Obra"] = obra;
                    // Materiales line for the same descompuesto.
                    objRowLineasMAT["Capitulo"] = sCapitulo;
                    objRowLineasMAT["Descompuesto"] = objDescomp;
                    objRowLineasMAT["CentroCosto"] = "Materiales";
                    objRowLineasMAT["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasMAT["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasMAT["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasMAT["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey2;
                    // Key (descompuesto, MAT).
                    miKey2 = new object[2];
                    miKey2[0] = objDescomp;
                    miKey2[1] = "MAT";

                    // Reset so the Materiales line starts from zero.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // Same empty-table guard.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal2 = objDataTableValoresMedicionA.Rows.Find(miKey2);
                        if (objRowCosteReal2 != null)
                        {
                            // Closing measured value of the Materiales type.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal2["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value of the Materiales type.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey2);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }
                    // Period planned cost for Materiales.
                    objRowLineasMAT["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;

                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Materiales.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey2);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Stored before computing the deviation.
                    objRowLineasMAT["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasMAT["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasMAT["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasMAT["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasMAT["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Materiales.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey2);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasMAT["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasMAT["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasMAT["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasMAT["OrigenCostePrevisto"]);


                    // Materiales amounts are added to the descompuesto totals.
                    objRowDescompuesto["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoCostePrevisto"]);
                    objRowDescompuesto["PeriodoCosteReal"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoCosteReal"]);
                    objRowDescompuesto["PeriodoDesviacion"] = Convert.ToDecimal(objRowDescompuesto["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasMAT["PeriodoDesviacion"]);

                    objRowDescompuesto["OrigenCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasMAT["OrigenCostePrevisto"]);
                    objRowDescompuesto["OrigenCosteReal"] = Convert.ToDecimal(objRowDescompuesto["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasMAT["OrigenCosteReal"]);
                    objRowDescompuesto["OrigenDesviacion"] = Convert.ToDecimal(objRowDescompuesto["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasMAT["OrigenDesviacion"]);

                    // Cleared before the Subcontratas lookups.
                    objRowCosteReal = null;
                    objRowCosteRealAnterior = null;

                    //  Linea de CC de Subcontratas
                    objRowLineasSUB["Obra"] = obra;
                    // Subcontratas line, the last of the four.
                    objRowLineasSUB["Capitulo"] = sCapitulo;
                    objRowLineasSUB["Descompuesto"] = objDescomp;
                    objRowLineasSUB["CentroCosto"] = "Subcontratas";
                    objRowLineasSUB["PeriodoDesde"] = PRAnterior_PDesde;
                    objRowLineasSUB["PeriodoHasta"] = PRAnterior_PHasta;
                    objRowLineasSUB["OrigenDesde"] = PRAnterior_ODesde;
                    objRowLineasSUB["OrigenHasta"] = PRAnterior_OHasta;
                    //  Costes Previstos en el Periodo
                    object[] miKey3;
                    // Key (descompuesto, SUB).
                    miKey3 = new object[2];
                    miKey3[0] = objDescomp;
                    miKey3[1] = "SUB";

                    // Reset so the Subcontratas line starts from zero.
                    lValorMedicion = 0;
                    lValorMedicionAnterior = 0;
                    lCosteReal = 0;
                    lOrigenCosteReal = 0;

                    // Same empty-table guard.
                    if (objDataTableValoresMedicionA.Rows.Count > 0)
                    {
                        //  Busqueda Valor de medicion para el Origen
                        objRowCosteReal2 = objDataTableValoresMedicionA.Rows.Find(miKey3);
                        if (objRowCosteReal2 != null)
                        {
                            // Closing measured value of the Subcontratas type.
                            lValorMedicion = Convert.ToDecimal(objRowCosteReal2["Importe"]);
                        }

                        //  Busqueda Valor de medicion para el Periodo
                        if (PeriodoActivoC == true && objDataTableValoresMedicion.Rows.Count > 0)
                        {
                            // Earlier measured value of the Subcontratas type.
                            objRowCosteRealAnterior = objDataTableValoresMedicion.Rows.Find(miKey3);
                            if (objRowCosteRealAnterior != null)
                            {
                                lValorMedicionAnterior = Convert.ToDecimal(objRowCosteRealAnterior["Importe"]);
                            }
                        }

                    }
                    // Period planned cost for Subcontratas.
                    objRowLineasSUB["PeriodoCostePrevisto"] = lValorMedicion - lValorMedicionAnterior;

                    //  Costes Reales para el periodo
                    if (objDataTableCostesReales.Rows.Count > 0)
                    {
                        // Period real cost for Subcontratas.
                        objRowCosteReal = objDataTableCostesReales.Rows.Find(miKey3);
                        if (objRowCosteReal != null)
                        {
                            lCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    // Stored before computing the deviation.
                    objRowLineasSUB["PeriodoCosteReal"] = lCosteReal;
                    //  Desviación de costes para el periodo (en el periodo)
                    objRowLineasSUB["PeriodoDesviacion"] = Convert.ToDecimal(objRowLineasSUB["PeriodoCosteReal"]) - Convert.ToDecimal(objRowLineasSUB["PeriodoCostePrevisto"]);

                    //  Coste previsto en el origen
                    objRowLineasSUB["OrigenCostePrevisto"] = lValorMedicion;

                    //  Costes reales para el origen vs sistema
                    if (objDataTableCostesRealesA.Rows.Count > 0)
                    {
                        // Origin real cost for Subcontratas.
                        objRowCosteReal = objDataTableCostesRealesA.Rows.Find(miKey3);
                        if (objRowCosteReal != null)
                        {
                            lOrigenCosteReal = Convert.ToDecimal(objRowCosteReal["Importe"]);
                        }
                    }

                    objRowLineasSUB["OrigenCosteReal"] = lOrigenCosteReal;
                    //  Desviación de costes para el origen vs sistema
                    objRowLineasSUB["OrigenDesviacion"] = Convert.ToDecimal(objRowLineasSUB["OrigenCosteReal"]) - Convert.ToDecimal(objRowLineasSUB["OrigenCostePrevisto"]);

                    // After this addition the descompuesto row holds the sum of its four lines.
                    objRowDescompuesto["PeriodoCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCostePrevisto"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoCostePrevisto"]);
                    objRowDescompuesto["PeriodoCosteReal"] = Convert.ToDecimal(objRowDescompuesto["PeriodoCosteReal"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoCosteReal"]);
                    objRowDescompuesto["PeriodoDesviacion"] = Convert.ToDecimal(objRowDescompuesto["PeriodoDesviacion"]) + Convert.ToDecimal(objRowLineasSUB["PeriodoDesviacion"]);

                    objRowDescompuesto["OrigenCostePrevisto"] = Convert.ToDecimal(objRowDescompuesto["OrigenCostePrevisto"]) + Convert.ToDecimal(objRowLineasSUB["OrigenCostePrevisto"]);
                    objRowDescompuesto["OrigenCosteReal"] = Convert.ToDecimal(objRowDescompuesto["OrigenCosteReal"]) + Convert.ToDecimal(objRowLineasSUB["OrigenCosteReal"]);
                    objRowDescompuesto["OrigenDesviacion"] = Convert.ToDecimal(objRowDescompuesto["OrigenDesviacion"]) + Convert.ToDecimal(objRowLineasSUB["OrigenDesviacion"]);

                    // Lines are added before their parent, which the constraint-free relation
                    // allows.
                    objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objRowLineasMO);
                    objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objRowLineasMAQ);
                    objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objRowLineasMAT);
                    objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objRowLineasSUB);

                    // The descompuesto row is added with its final totals.
                    objDataSetDescompuestos.Tables["Descompuestos"].Rows.Add(objRowDescompuesto);

                    // Remembers this code so an adjacent repeat in the sorted list is skipped.
                    sDescompuestoAnterior = objDescomp;
                }
            }

            // Returns the static set that this call filled.
            return objDataSetDescompuestos;
        }
    }
}
