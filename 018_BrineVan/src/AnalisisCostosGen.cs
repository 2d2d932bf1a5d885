/*
 * Builds three in-memory cost reports that compare planned cost with real cost: one for a list of
 * obras, one for the chapters of one obra and one for the descompuestos of one chapter. Each
 * public dsDesviacion method first rebuilds an empty DataSet of header rows and line rows through
 * the private Crear methods, which also point the static table fields at the new tables. For every
 * source row it works out the date ranges for the period and for the origin, adds one line per
 * cost centre, fills those lines from the Obra, Capitulo or Descomp helpers, and sums them into a
 * header row. Each call replaces the static DataSets and tables left by the previous call.
 */
using System;



using System.Data;

using System.Data.SqlClient;

using Zalvovex.FuncionesOrathor.Tablas;

using Zalvovex.FuncionesOrathor.EstructuraLogica;

namespace BrineVan
{
    /// <summary>
    /// Every member is static: the three schema builders, the three report methods and the fields
    /// they share. The report methods read and write the static table fields, so the matching
    /// CrearDataSet call has to run before the loop that uses those fields.
    /// </summary>
    public class AnalisisCostosGen
    {
        /// <summary>
        /// DataSets last built for each report. Each report method reassigns its field at the start
        /// of the call and returns that same object.
        /// </summary>
        private static DataSet objDataSetObras;
        /// <summary>
        /// Set directly inside CrearDataSetCapitulos and assigned again from its return value by
        /// dsDesviacionCapitulos.
        /// </summary>
        private static DataSet objDataSetCapitulos;
        /// <summary>
        /// Set directly inside CrearDataSetDescompuestos and assigned again from its return value
        /// by dsDesviacionDescompuestos.
        /// </summary>
        private static DataSet objDataSetDescompuestos;
        /// <summary>
        /// Header table of the obras report, created by CrearDataSetObras. dsDesviacionObras builds
        /// its header rows with NewRow on this field.
        /// </summary>
        private static DataTable objDataTableObras;
        /// <summary>
        /// Line table of the obras report. It is the table named Lineas inside objDataSetObras, so
        /// this field and the Tables["Lineas"] lookups reach the same object.
        /// </summary>
        private static DataTable objDataTableLineas;
        /// <summary>
        /// Header table of the chapters report, created in CrearDataSetCapitulos.
        /// </summary>
        private static DataTable objDataTableCapitulos;
        /// <summary>
        /// Line table of the chapters report, also reachable as Tables["Lineas"] of
        /// objDataSetCapitulos. The inner loop of dsDesviacionCapitulos walks its rows.
        /// </summary>
        private static DataTable objDataTableLineasCap;
        /// <summary>
        /// Header table of the descompuestos report, created in CrearDataSetDescompuestos.
        /// </summary>
        private static DataTable objDataTableDescompuestos;
        /// <summary>
        /// Line table of the descompuestos report, also reachable as Tables["Lineas"] of
        /// objDataSetDescompuestos. The inner loop of dsDesviacionDescompuestos walks its rows.
        /// </summary>
        private static DataTable objDataTableLineasDes;
        


        /// <summary>
        /// Creates the Obras DataSet with an Obras header table and a Lineas table, defines their
        /// columns, then links the two. The tables are added to the set before the column builders
        /// run because those builders find them by name through Tables[...]. The relation comes
        /// last because it needs the Obra column on both sides.
        /// </summary>
        private static DataSet CrearDataSetObras()
        {
            // This local hides the static field of the same name, so the field only receives the
            // set when dsDesviacionObras assigns the return value. The two static table fields, by
            // contrast, are set directly on the next lines.
            DataSet objDataSetObras = new DataSet("Obras");
            objDataTableObras = new DataTable("Obras");
            objDataTableLineas = new DataTable("Lineas");
            objDataSetObras.Tables.Add(objDataTableObras);
            objDataSetObras.Tables.Add(objDataTableLineas);
            // Passed by ref, but the builders only add columns and never replace the set, so the
            // caller keeps the same object.
            CrearTablaObra(ref objDataSetObras);
            CrearTablaLineasOb(ref objDataSetObras);
            // Has to follow both column builders, because the relation reads the Obra columns
            // through the static table fields.
            CrearDataRelacionObr(ref objDataSetObras);
            return objDataSetObras;
        }

        /// <summary>
        /// Defines the obra header columns: the code and description, then a Periodo group and an
        /// Origen group. Each group holds from and to dates, planned cost, real cost, sales value
        /// and deviation. The report code addresses every column by name.
        /// </summary>
        private static void CrearTablaObra(ref DataSet objDataSetObras)
        {
            // Obra is the parent key of the drObraLineas relation.
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", typeof(string));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            // The ValorVenta columns exist in the header tables only. Line rows carry no sales
            // value, and the report methods fill this column once per header row.
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            // The Origen columns repeat the Periodo set for a range that starts at the origin date
            // chosen in the report method instead of at the period start.
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetObras.Tables["Obras"].Columns.Add(objDataColumn);
        }

        /// <summary>
        /// Defines the obra line columns: the Obra key that ties a line to its header, the
        /// CentroCosto label, and the same Periodo and Origen figures as the header, without the
        /// sales value columns.
        /// </summary>
        private static void CrearTablaLineasOb(ref DataSet objDataSetObras)
        {
            // Child side of drObraLineas. The inner loop of dsDesviacionObras also compares this
            // value with the header's Obra to pick the lines it fills.
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CentroCosto", typeof(string));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetObras.Tables["Lineas"].Columns.Add(objDataColumn);
        }

        /// <summary>
        /// Links each obra header to its lines through the Obra column, so GetChildRows on a header
        /// row returns the lines stored with the same code.
        /// </summary>
        private static void CrearDataRelacionObr(ref DataSet objDataSetObras)
        {
            // createConstraints is false, so no unique key is created on the header and no foreign
            // key on the lines. dsDesviacionObras depends on this: it adds the five lines of an
            // obra before the obra's header row, which an enforced foreign key would reject. A
            // repeated obra code in the input would also break a unique key.
            objDataSetObras.Relations.Add("drObraLineas", objDataTableObras.Columns["Obra"], objDataTableLineas.Columns["Obra"], false);
        }

        /// <summary>
        /// Builds the Capitulos DataSet in the same order as the obras one: tables first, so the
        /// column builders can find them by name, and the relation last. Unlike CrearDataSetObras,
        /// it writes the static set field directly, and dsDesviacionCapitulos assigns the same
        /// object to that field again.
        /// </summary>
        private static DataSet CrearDataSetCapitulos()
        {
            // Replaces any set left by an earlier call. Rows from that call stay in the old object
            // and do not appear in the new report.
            objDataSetCapitulos = new DataSet("Capitulos");
            objDataTableCapitulos = new DataTable("Capitulos");
            objDataTableLineasCap = new DataTable("Lineas");
            objDataSetCapitulos.Tables.Add(objDataTableCapitulos);
            objDataSetCapitulos.Tables.Add(objDataTableLineasCap);
            CrearTablaCapitulo(ref objDataSetCapitulos);
            CrearTablaLineasCap(ref objDataSetCapitulos);
            CrearDataRelationCap(ref objDataSetCapitulos);
            return objDataSetCapitulos;
        }




        /// <summary>
        /// Defines the chapter header columns: the Obra and Capitulo pair that keys the row, the
        /// description, and the Periodo and Origen figures including sales value.
        /// </summary>
        private static void CrearTablaCapitulo(ref DataSet objDataSetCapitulos)
        {
            // Obra and Capitulo together form the parent key of drCapitulosLineas.
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", typeof(string));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", typeof(string));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetCapitulos.Tables["Capitulos"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Defines the chapter line columns. Obra and Capitulo tie a line to its header, and
        /// CentroCosto names the cost centre of the line.
        /// </summary>
        private static void CrearTablaLineasCap(ref DataSet objDataSetCapitulos)
        {
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", typeof(string));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CentroCosto", typeof(string));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetCapitulos.Tables["Lineas"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Builds the two-column key arrays for the relation. The arrays are matched position by
        /// position, so Obra has to stay at index 0 and Capitulo at index 1 on both sides.
        /// </summary>
        private static void CrearDataRelationCap(ref DataSet objDataSetCapitulos)
        {
            DataColumn[] objDataColumn = new DataColumn[2];
            objDataColumn[0] = objDataSetCapitulos.Tables["Capitulos"].Columns["Obra"];
            objDataColumn[1] = objDataSetCapitulos.Tables["Capitulos"].Columns["Capitulo"];
            DataColumn[] objDataColumn1 = new DataColumn[2];
            objDataColumn1[0] = objDataSetCapitulos.Tables["Lineas"].Columns["Obra"];
            objDataColumn1[1] = objDataSetCapitulos.Tables["Lineas"].Columns["Capitulo"];
            // With createConstraints false the relation does not enforce keys, so lines can be
            // added before their chapter header row, as dsDesviacionCapitulos does.
            objDataSetCapitulos.Relations.Add(new DataRelation("drCapitulosLineas", objDataColumn, objDataColumn1, false));
        }

        /// <summary>
        /// Builds the Descompuestos DataSet: header and line tables, their columns, then the
        /// three-column relation. The static set and table fields are assigned along the way.
        /// </summary>
        private static DataSet CrearDataSetDescompuestos()
        {
            objDataSetDescompuestos = new DataSet("Descompuestos");
            objDataTableDescompuestos = new DataTable("Descompuestos");
            objDataTableLineasDes = new DataTable("Lineas");
            objDataSetDescompuestos.Tables.Add(objDataTableDescompuestos);
            objDataSetDescompuestos.Tables.Add(objDataTableLineasDes);
            // Both tables are already in the set, so the builders can find them through
            // Tables["Descompuestos"] and Tables["Lineas"].
            CrearTablaDescompuesto(ref objDataSetDescompuestos);
            CrearTablaLineasDes(ref objDataSetDescompuestos);
            CrearDataRelationDes(ref objDataSetDescompuestos);
            return objDataSetDescompuestos;

        }

        /// <summary>
        /// Defines the descompuesto header columns: Obra, Capitulo and Descompuesto as the key, the
        /// description, and the Periodo and Origen figures with sales value.
        /// </summary>
        private static void CrearTablaDescompuesto(ref DataSet objDataSetDescompuestos)
        {
            // First of the three key columns used by drDescompuestosLineas.
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", typeof(string));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descompuesto", typeof(string));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descripcion", typeof(string));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoValorVenta", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenValorVenta", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetDescompuestos.Tables["Descompuestos"].Columns.Add(objDataColumn);


        }

        /// <summary>
        /// Defines the descompuesto line columns. They carry the full three-part key so each cost
        /// centre line can be related to its header row.
        /// </summary>
        private static void CrearTablaLineasDes(ref DataSet objDataSetDescompuestos)
        {
            DataColumn objDataColumn = new DataColumn("Obra", typeof(string));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Capitulo", typeof(string));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("Descompuesto", typeof(string));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("CentroCosto", typeof(string));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesde", typeof(DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoHasta", typeof(DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCostePrevisto", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoCosteReal", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("PeriodoDesviacion", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesde", typeof(DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenHasta", typeof(DateTime));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCostePrevisto", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenCosteReal", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);
            objDataColumn = new DataColumn("OrigenDesviacion", typeof(decimal));
            objDataSetDescompuestos.Tables["Lineas"].Columns.Add(objDataColumn);

        }

        /// <summary>
        /// Pairs Obra, Capitulo and Descompuesto by position on both tables. Changing the order on
        /// only one side would relate the wrong columns.
        /// </summary>
        private static void CrearDataRelationDes(ref DataSet objDataSetDescompuestos)
        {
            DataColumn[] objDataColumn = new DataColumn[3];
            objDataColumn[0] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Obra"];
            objDataColumn[1] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Capitulo"];
            objDataColumn[2] = objDataSetDescompuestos.Tables["Descompuestos"].Columns["Descompuesto"];
            DataColumn[] objDataColumn1 = new DataColumn[3];
            objDataColumn1[0] = objDataSetDescompuestos.Tables["Lineas"].Columns["Obra"];
            objDataColumn1[1] = objDataSetDescompuestos.Tables["Lineas"].Columns["Capitulo"];
            objDataColumn1[2] = objDataSetDescompuestos.Tables["Lineas"].Columns["Descompuesto"];
            // As with the other relations, no constraints are created, so
            // dsDesviacionDescompuestos can add the four lines of a descompuesto before its header
            // row.
            objDataSetDescompuestos.Relations.Add(new DataRelation("drDescompuestosLineas", objDataColumn, objDataColumn1, false));
        }


        /// <summary>
        /// Builds the obra deviation report for each row of objDataTableObrasIN, which needs an
        /// ObrCod column holding strings. iPeriodoOEjercicio equal to 0 selects the range FDesde to
        /// FHasta. Any other value selects the bounds of exercise sEjercicio and ignores FDesde and
        /// FHasta. Each obra gets five lines and one header row whose cost figures are the sums of
        /// those lines. The returned set is the same object kept in the static field.
        /// </summary>
        public static DataSet dsDesviacionObras(long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta, DataTable objDataTableObrasIN)
        {
            // Running totals for the current obra: Periodo first, then Origen (the O prefix). The
            // inner loop adds each computed line, and the outer loop zeroes them after the header
            // has taken their values.
            decimal CosteTotal = 0;
            decimal CosteRealTotal = 0;
            decimal DesviacionTotal = 0;
            decimal OCosteTotal = 0;
            decimal OCosteRealTotal = 0;
            decimal ODesviacionTotal = 0;
            DateTime FechaAperturaGeneral;
            DateTime FechaInicio, FIniPrev, FFinReal, FFinMed, FIniPrevOrig, FFinRealOrig, FFinMedOrig;
            // Fetched once per call and reused for every obra. It serves as the origin start in
            // exercise mode and replaces start dates that fall in the year 1753.
            FechaAperturaGeneral = Ejercicio.PrimeraFechaEmpresa();
            // Has to run before the loop: it creates the tables that objDataTableLineas and
            // objDataTableObras point to, and the loop uses them both through those fields and
            // through Tables[...] lookups.
            objDataSetObras = CrearDataSetObras();
            DataTable dtObras = new DataTable();
            // The loop walks a copy of the input table, so the caller's rows are read but never
            // added to or changed here. An input table with no rows yields a set with empty Obras
            // and Lineas tables.
            dtObras = objDataTableObrasIN.Copy();
            foreach (DataRow rwDataRowObras in dtObras.Rows)
            {
                // Period mode: the real and planned start dates come from FDesde, and the real end
                // and next measurement come from FHasta. The origin range starts at new
                // DateTime(1, 1, 1), which equals DateTime.MinValue, and ends at the same real end
                // and next measurement as the period.
                if (iPeriodoOEjercicio == 0)
                {
                    FechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), FDesde);
                    FIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowObras["ObrCod"]), FDesde);
                    FFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), FHasta);
                    // FFinMed, from Medicion.MedicionSiguiente, is the end date used for planned
                    // cost and sales value, while FFinReal bounds the real cost, so the two ends
                    // of one line can differ.
                    FFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowObras["ObrCod"]), FHasta);
                    FIniPrevOrig = new DateTime(1, 1, 1);
                    FFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), FHasta);
                    FFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowObras["ObrCod"]), FHasta);
                }
                else
                {
                    // Exercise mode: the same helpers receive the start and end of sEjercicio from
                    // Ejercicio.FechaInicio and Ejercicio.FechaFinal. The origin range begins at
                    // the company's first date instead of DateTime.MinValue. These exercise
                    // lookups are repeated for each obra.
                    FechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    FIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    FFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    FFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    FIniPrevOrig = FechaAperturaGeneral;
                    FFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    FFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowObras["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                }
                // A start date returned in the year 1753 is replaced with FechaAperturaGeneral.
                // The end dates and the origin dates get no such replacement.
                if (FechaInicio.Year == 1753) FechaInicio = FechaAperturaGeneral;
                if (FIniPrev.Year == 1753) FIniPrev = FechaAperturaGeneral;
//Mano de Obra
                DataRow objDataRowMO = objDataTableLineas.NewRow();
                // Five line rows are created per obra, one per cost centre label, with only Obra
                // and CentroCosto set. Their dates and amounts stay DBNull until the inner loop
                // below fills them.
                objDataRowMO["Obra"] = rwDataRowObras["ObrCod"];
                objDataRowMO["CentroCosto"] = "Mano de Obra";
                // Lines are added to the table before the header row exists, so the inner loop can
                // reach them by walking objDataTableLineas.Rows.
                objDataSetObras.Tables["Lineas"].Rows.Add(objDataRowMO);
//Maquinaria
                DataRow objDataRowMAQ = objDataTableLineas.NewRow();
                objDataRowMAQ["Obra"] = rwDataRowObras["ObrCod"];
                objDataRowMAQ["CentroCosto"] = "Maquinaria";
                objDataSetObras.Tables["Lineas"].Rows.Add(objDataRowMAQ);
//Materiales
                DataRow objDataRowMAT = objDataTableLineas.NewRow();
                objDataRowMAT["Obra"] = rwDataRowObras["ObrCod"];
                objDataRowMAT["CentroCosto"] = "Materiales";
                objDataSetObras.Tables["Lineas"].Rows.Add(objDataRowMAT);
//Subcontratas
                DataRow objDataRowSUB = objDataTableLineas.NewRow();
                objDataRowSUB["Obra"] = rwDataRowObras["ObrCod"];
                objDataRowSUB["CentroCosto"] = "Subcontratas";
                objDataSetObras.Tables["Lineas"].Rows.Add(objDataRowSUB);
//Gastos Generales
                DataRow objDataRowGEN = objDataTableLineas.NewRow();
                objDataRowGEN["Obra"] = rwDataRowObras["ObrCod"];
                // Gastos Generales is the fifth line and exists only in this report. The chapter
                // and descompuesto reports create four lines each.
                objDataRowGEN["CentroCosto"] = "Gastos Generales";
                objDataSetObras.Tables["Lineas"].Rows.Add(objDataRowGEN);
//Fin Gastos Generales
//Añadido para obtener la obra una sola vez
                DataRow objDataRowObras = objDataTableObras.NewRow();
                // The header row is created now, but it is added to the Obras table only at the
                // end of this iteration, once its lines have been summed.
                objDataRowObras["Obra"] = rwDataRowObras["ObrCod"];
                // The description is looked up through Obra.Descripcion for the obra code instead
                // of being copied from the input row.
                objDataRowObras["Descripcion"] = Obra.Descripcion(Convert.ToString(rwDataRowObras["ObrCod"]));
                // The header's period range is the real range, FechaInicio to FFinReal. Planned
                // cost and sales value are computed from FIniPrev to FFinMed.
                objDataRowObras["PeriodoDesde"] = FechaInicio;
                objDataRowObras["PeriodoHasta"] = FFinReal;
                objDataRowObras["OrigenDesde"] = FIniPrevOrig;
                objDataRowObras["OrigenHasta"] = FFinRealOrig;
                // Period sales value runs from the planned start to the next measurement date. The
                // (string) cast requires ObrCod to hold a string, so a DBNull code throws
                // InvalidCastException here.
                objDataRowObras["PeriodoValorVenta"] = Obra.PeriodoVentas((string)rwDataRowObras["ObrCod"], FIniPrev, FFinMed);
                // Origin sales value runs from FIniPrevOrig to FFinMedOrig, the same end date used
                // for the origin planned cost.
                objDataRowObras["OrigenValorVenta"] = Obra.PeriodoVentas((string)rwDataRowObras["ObrCod"], FIniPrevOrig, FFinMedOrig);
//Final

                foreach (DataRow rwDataRowLineas in objDataTableLineas.Rows)
                {
                    // The loop visits every line in the table, including lines of obras handled
                    // earlier. The CentroCosto label picks the helper set, and the Obra comparison
                    // ties the update to the header row built in this iteration. Only the first
                    // matching branch runs for a line.
                    if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Mano de Obra" && (rwDataRowLineas["Obra"] == objDataRowObras["Obra"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = FechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = FFinReal;
                        rwDataRowLineas["OrigenDesde"] = FIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = FFinRealOrig;
                        // Planned period cost for MO covers FIniPrev to FFinMed, while the real
                        // cost on the next line covers FechaInicio to FFinReal. Each helper
                        // receives the obra code read back from the line row.
                        rwDataRowLineas["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMO(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrev, FFinMed);
                        rwDataRowLineas["PeriodoCosteReal"] = Obra.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), FechaInicio, FFinReal);

                        // Deviation is real minus planned, so a positive value means real cost
                        // above plan. For example, real 1200 and planned 1000 give 200, and real
                        // 800 with planned 1000 gives -200.
                        rwDataRowLineas["PeriodoDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);

                        // Origin planned cost is a single valuation at FFinMedOrig from
                        // Obra.ValorMedicionMO. Unlike the period figure, it takes no start date.
                        rwDataRowLineas["OrigenCostePrevisto"] =
                            Obra.ValorMedicionMO(Convert.ToString(rwDataRowLineas["Obra"]), FFinMedOrig);
                        // Origin real cost spans FIniPrevOrig to FFinRealOrig. In period mode it
                        // therefore starts at DateTime.MinValue, and in exercise mode at the
                        // company's first date.
                        rwDataRowLineas["OrigenCosteReal"] =
                            Obra.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrevOrig, FFinRealOrig);

                        rwDataRowLineas["OrigenDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        // Each computed line is added to the six running totals. For example, MO
                        // planned 100, Maquinaria 50, Materiales 30 and Gastos Generales 20 leave
                        // CosteTotal at 200 for the obra, and Subcontratas adds nothing.
                        CosteTotal = CosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        CosteRealTotal = CosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        DesviacionTotal = DesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        OCosteTotal = OCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        OCosteRealTotal = OCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ODesviacionTotal = ODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Maquinaria" && (rwDataRowLineas["Obra"] == objDataRowObras["Obra"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = FechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = FFinReal;
                        rwDataRowLineas["OrigenDesde"] = FIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = FFinRealOrig;
                        // Maquinaria follows the MO pattern with the MAQ helpers: planned over
                        // FIniPrev to FFinMed, real over FechaInicio to FFinReal, origin planned
                        // at FFinMedOrig and origin real from FIniPrevOrig to FFinRealOrig.
                        rwDataRowLineas["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMAQ(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrev, FFinMed);
                        rwDataRowLineas["PeriodoCosteReal"] = Obra.CostoRealMAQ(Convert.ToString(rwDataRowLineas["Obra"]), FechaInicio, FFinReal);
                        rwDataRowLineas["PeriodoDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);

                        rwDataRowLineas["OrigenCostePrevisto"] =
                            Obra.ValorMedicionMAQ(Convert.ToString(rwDataRowLineas["Obra"]), FFinMedOrig);
                        rwDataRowLineas["OrigenCosteReal"] =
                            Obra.CostoRealMAQ(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrevOrig, FFinRealOrig);
                        rwDataRowLineas["OrigenDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        // The sums read back the values just stored through Convert.ToDecimal, so
                        // the header figures match the line figures as stored in the table.
                        CosteTotal = CosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        CosteRealTotal = CosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        DesviacionTotal = DesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        OCosteTotal = OCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        OCosteRealTotal = OCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ODesviacionTotal = ODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Materiales" && (rwDataRowLineas["Obra"] == objDataRowObras["Obra"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = FechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = FFinReal;
                        rwDataRowLineas["OrigenDesde"] = FIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = FFinRealOrig;
                        // Materiales uses the MAT helpers with the same four date ranges as the
                        // two branches above.
                        rwDataRowLineas["PeriodoCostePrevisto"] = Obra.PeriodoProduccionMAT(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrev, FFinMed);
                        rwDataRowLineas["PeriodoCosteReal"] = Obra.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), FechaInicio, FFinReal);
                        rwDataRowLineas["PeriodoDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);

                        rwDataRowLineas["OrigenCostePrevisto"] =
                            Obra.ValorMedicionMAT(Convert.ToString(rwDataRowLineas["Obra"]), FFinMedOrig);
                        rwDataRowLineas["OrigenCosteReal"] =
                            Obra.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrevOrig, FFinRealOrig);
                        rwDataRowLineas["OrigenDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        CosteTotal = CosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        CosteRealTotal = CosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        DesviacionTotal = DesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        OCosteTotal = OCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        OCosteRealTotal = OCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ODesviacionTotal = ODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);

                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Subcontratas" && (rwDataRowLineas["Obra"] == objDataRowObras["Obra"]))
                    {
                        // Subcontratas gets the same dates, but every amount is set to 0 and
                        // nothing is added to the totals, so this line contributes nothing to the
                        // header.
                        rwDataRowLineas["PeriodoDesde"] = FechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = FFinReal;
                        rwDataRowLineas["OrigenDesde"] = FIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = FFinRealOrig;
                        rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                        rwDataRowLineas["PeriodoCosteReal"] = 0;
                        rwDataRowLineas["PeriodoDesviacion"] = 0;
                        rwDataRowLineas["OrigenCostePrevisto"] = 0;
                        rwDataRowLineas["OrigenCosteReal"] = 0;
                        rwDataRowLineas["OrigenDesviacion"] = 0;
                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Gastos Generales" && (rwDataRowLineas["Obra"] == objDataRowObras["Obra"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = FechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = FFinReal;
                        rwDataRowLineas["OrigenDesde"] = FIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = FFinRealOrig;
                        // Gastos Generales uses the GEN helpers with the same ranges. In this
                        // report it is the fourth line that feeds the totals.
                        rwDataRowLineas["PeriodoCostePrevisto"] = Obra.PeriodoProduccionGEN(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrev, FFinMed);
                        rwDataRowLineas["PeriodoCosteReal"] = Obra.CostoRealGEN(Convert.ToString(rwDataRowLineas["Obra"]), FechaInicio, FFinReal);
                        rwDataRowLineas["PeriodoDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);

                        rwDataRowLineas["OrigenCostePrevisto"] =
                            Obra.ValorMedicionGEN(Convert.ToString(rwDataRowLineas["Obra"]), FFinMedOrig);
                        rwDataRowLineas["OrigenCosteReal"] =
                            Obra.CostoRealGEN(Convert.ToString(rwDataRowLineas["Obra"]), FIniPrevOrig, FFinRealOrig);
                        rwDataRowLineas["OrigenDesviacion"] =
                            Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                            Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        CosteTotal = CosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        CosteRealTotal = CosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        DesviacionTotal = DesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        OCosteTotal = OCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        OCosteRealTotal = OCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ODesviacionTotal = ODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    ////Añadids para Agrupar desviaciones obras
                    objDataRowObras["PeriodoCostePrevisto"] = CosteTotal;
                    // The header figures are rewritten after every visited line, whether or not
                    // that line matched a branch. After the loop they hold the totals of this
                    // obra's lines, because the last write wins.
                    objDataRowObras["PeriodoCosteReal"] = CosteRealTotal;
                    objDataRowObras["PeriodoDesviacion"] = DesviacionTotal;
                    objDataRowObras["OrigenCostePrevisto"] = OCosteTotal;
                    objDataRowObras["OrigenCosteReal"] = OCosteRealTotal;
                    objDataRowObras["OrigenDesviacion"] = ODesviacionTotal;
                    //////Fin Agrupar

                }
                // Totals are zeroed only after the inner loop, so they never mix two obras.
                // Resetting them inside the loop would leave the header with the values of a
                // single line.
                DesviacionTotal = 0; CosteRealTotal = 0; CosteTotal = 0;
                ODesviacionTotal = 0; OCosteRealTotal = 0; OCosteTotal = 0;
                // Adding the header after its lines works because drObraLineas was created without
                // constraints.
                objDataSetObras.Tables["Obras"].Rows.Add(objDataRowObras);
            }
            // Returns the set also held in objDataSetObras. A later call to this method replaces
            // that field and its tables.
            return objDataSetObras;
        }



        /// <summary>
        /// Builds the chapter deviation report for one obra. Chapters come from
        /// Capitulo.CapitulosObraProd(obra), plus an appended Sin Capitulo row that is costed
        /// through the Basura helpers. Dates are worked out as in the obra report. Each chapter
        /// gets four lines (Mano de Obra, Maquinaria, Materiales, Subcontratas) whose sums fill its
        /// header row.
        /// </summary>
        public static DataSet dsDesviacionCapitulos(string obra, long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta)
        {
            // Running chapter totals with the s prefix: Periodo first, then Origen. They are reset
            // after each chapter.
            decimal sCosteTotal = 0;
            decimal sCosteRealTotal = 0;
            decimal sDesviacionTotal = 0;
            decimal sOCosteTotal = 0;
            decimal sOCosteRealTotal = 0;
            decimal sODesviacionTotal = 0;
            DateTime sFechaAperturaGeneral;
            DateTime sFechaInicio, sFIniPrev, sFFinReal, sFFinMed, sFIniPrevOrig, sFFinRealOrig, sFFinMedOrig;
            // Fetched once and reused as the origin start in exercise mode and as the replacement
            // for start dates in the year 1753.
            sFechaAperturaGeneral = Ejercicio.PrimeraFechaEmpresa();
            // Rebuilds the chapter tables and the static fields objDataTableCapitulos and
            // objDataTableLineasCap that the loop below relies on.
            objDataSetCapitulos = CrearDataSetCapitulos();
            DataTable dtCapitulos = new DataTable();
            // The table returned here must have ObrCod and CapCod columns, because the appended
            // row below sets exactly those two.
            dtCapitulos = Capitulo.CapitulosObraProd(obra);
            // The Sin Capitulo row is added to the returned table itself and is processed last.
            // The loop therefore always has at least one chapter, even when the query returns
            // none.
            DataRow objDataRowCC = dtCapitulos.NewRow();
            objDataRowCC["ObrCod"] = obra;
            objDataRowCC["CapCod"] = "Sin Capitulo";
            dtCapitulos.Rows.Add(objDataRowCC);

            foreach (DataRow rwDataRowCapitulos in dtCapitulos.Rows)
            {
                // Each chapter row works out its own dates from its ObrCod, using the same period
                // and exercise rules as dsDesviacionObras. The FechasCostos, Medicion and
                // Ejercicio helpers are called again for every chapter.
                if (iPeriodoOEjercicio == 0)
                {
                    sFechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FDesde);
                    sFIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FDesde);
                    sFFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FHasta);
                    sFFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FHasta);
                    // In period mode the origin range starts at DateTime.MinValue, as in the obra
                    // report.
                    sFIniPrevOrig = new DateTime(1, 1, 1);
                    sFFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FHasta);
                    sFFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowCapitulos["ObrCod"]), FHasta);
                }
                else
                {
                    sFechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    sFIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    sFFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    sFFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    // In exercise mode the origin range starts at the company's first date.
                    sFIniPrevOrig = sFechaAperturaGeneral;
                    sFFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    sFFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                }
                // Start dates in the year 1753 fall back to sFechaAperturaGeneral, as in the obra
                // report.
                if (sFechaInicio.Year == 1753) sFechaInicio = sFechaAperturaGeneral;
                if (sFIniPrev.Year == 1753) sFIniPrev = sFechaAperturaGeneral;
                //Mano de Obra
                DataRow objDataRowMO = objDataTableLineasCap.NewRow();
                // Four lines per chapter, each holding both ObrCod and CapCod. This report has no
                // Gastos Generales line.
                objDataRowMO["Obra"] = rwDataRowCapitulos["ObrCod"];
                objDataRowMO["Capitulo"] = rwDataRowCapitulos["CapCod"];
                objDataRowMO["CentroCosto"] = "Mano de Obra";
                objDataSetCapitulos.Tables["Lineas"].Rows.Add(objDataRowMO);
                //Maquinaria
                DataRow objDataRowMAQ = objDataTableLineasCap.NewRow();
                objDataRowMAQ["Obra"] = rwDataRowCapitulos["ObrCod"];
                objDataRowMAQ["Capitulo"] = rwDataRowCapitulos["CapCod"];
                objDataRowMAQ["CentroCosto"] = "Maquinaria";
                objDataSetCapitulos.Tables["Lineas"].Rows.Add(objDataRowMAQ);
                //Materiales
                DataRow objDataRowMAT = objDataTableLineasCap.NewRow();
                objDataRowMAT["Obra"] = rwDataRowCapitulos["ObrCod"];
                objDataRowMAT["Capitulo"] = rwDataRowCapitulos["CapCod"];
                objDataRowMAT["CentroCosto"] = "Materiales";
                objDataSetCapitulos.Tables["Lineas"].Rows.Add(objDataRowMAT);
                //Subcontratas
                DataRow objDataRowSUB = objDataTableLineasCap.NewRow();
                objDataRowSUB["Obra"] = rwDataRowCapitulos["ObrCod"];
                objDataRowSUB["Capitulo"] = rwDataRowCapitulos["CapCod"];
                objDataRowSUB["CentroCosto"] = "Subcontratas";
                objDataSetCapitulos.Tables["Lineas"].Rows.Add(objDataRowSUB);



                //Añadido para obtener la obra una sola vez
                DataRow objDataRowCapitulos = objDataTableCapitulos.NewRow();
                // The chapter header row is added to its table only after the inner loop, once its
                // totals are final.
                objDataRowCapitulos["Obra"] = rwDataRowCapitulos["ObrCod"];
                objDataRowCapitulos["Capitulo"] = rwDataRowCapitulos["CapCod"];
                // Capitulo.Descripcion is also called for the Sin Capitulo row, with that label
                // passed as the chapter code.
                objDataRowCapitulos["Descripcion"] = Capitulo.Descripcion(Convert.ToString(rwDataRowCapitulos["ObrCod"]), Convert.ToString(rwDataRowCapitulos["CapCod"]));
                objDataRowCapitulos["PeriodoDesde"] = sFechaInicio;
                objDataRowCapitulos["PeriodoHasta"] = sFFinReal;
                objDataRowCapitulos["OrigenDesde"] = sFIniPrevOrig;
                objDataRowCapitulos["OrigenHasta"] = sFFinRealOrig;
                // Period sales value runs from sFIniPrev to sFFinMed. The (string) casts require
                // both codes to be strings, which also holds for the appended row.
                objDataRowCapitulos["PeriodoValorVenta"] = Capitulo.PeriodoVentas((string)rwDataRowCapitulos["ObrCod"], (string)rwDataRowCapitulos["CapCod"], sFIniPrev, sFFinMed);
                // Origin sales value runs from sFIniPrevOrig to sFFinRealOrig.
                objDataRowCapitulos["OrigenValorVenta"] = Capitulo.PeriodoVentas((string)rwDataRowCapitulos["ObrCod"], (string)rwDataRowCapitulos["CapCod"], sFIniPrevOrig, sFFinRealOrig);
                //Final
                foreach (DataRow rwDataRowLineas in objDataTableLineasCap.Rows)
                {
                    // Lines are matched to the chapter by the Capitulo value alone, and the
                    // CentroCosto label picks the branch. The loop also visits the lines of
                    // earlier chapters.
                    if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Mano de Obra" && (rwDataRowLineas["Capitulo"] == objDataRowCapitulos["Capitulo"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = sFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = sFFinReal;
                        rwDataRowLineas["OrigenDesde"] = sFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = sFFinRealOrig;
                        // Real chapters go to the Capitulo helpers with the obra and chapter code.
                        // The Sin Capitulo line goes to the Basura helpers, which take only the
                        // obra code.
                        if (Convert.ToString(rwDataRowLineas["Capitulo"]) != "Sin Capitulo")
                        {
                            // Planned cost covers sFIniPrev to sFFinMed and real cost covers
                            // sFechaInicio to sFFinReal, the same split as in the obra report.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), rwDataRowLineas["Capitulo"].ToString(), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);

                            // Origin planned cost is a single valuation at sFFinMedOrig for the
                            // obra and chapter.
                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFFinMedOrig);

                            // Origin real cost spans sFIniPrevOrig to sFFinRealOrig.
                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), rwDataRowLineas["Capitulo"].ToString(), sFIniPrevOrig, sFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        else
                        {
                            // The Basura helpers receive the same four ranges as the chapter
                            // helpers, without a chapter code.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), sFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrevOrig, sFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);

                        }
                        // Both branches feed the totals, so the Sin Capitulo header sums its
                        // Basura figures the same way a real chapter sums its own.
                        sCosteTotal = sCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        sCosteRealTotal = sCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        sDesviacionTotal = sDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        sOCosteTotal = sOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        sOCosteRealTotal = sOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        sODesviacionTotal = sODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Maquinaria" && (rwDataRowLineas["Capitulo"] == objDataRowCapitulos["Capitulo"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = sFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = sFFinReal;
                        rwDataRowLineas["OrigenDesde"] = sFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = sFFinRealOrig;
                        if (Convert.ToString(rwDataRowLineas["Capitulo"]) != "Sin Capitulo")
                        {
                            // Maquinaria repeats the Mano de Obra shape with the MAQ helpers and
                            // the same ranges.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionMAQ(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealMAQ(Convert.ToString(rwDataRowLineas["Obra"]), rwDataRowLineas["Capitulo"].ToString(), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionMAQ(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFFinMedOrig);

                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealMAQ(Convert.ToString(rwDataRowLineas["Obra"]), rwDataRowLineas["Capitulo"].ToString(), sFIniPrevOrig, sFFinRealOrig);

                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);

                        }
                        else
                        {
                            // Sin Capitulo Maquinaria figures come from the Basura MAQ helpers,
                            // which are given only the obra code.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionBasuraMAQ(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealBasuraMAQ(Convert.ToString(rwDataRowLineas["Obra"]), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionBasuraMAQ(Convert.ToString(rwDataRowLineas["Obra"]), sFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealBasuraMAQ(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrevOrig, sFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);

                        }
                        sCosteTotal = sCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        sCosteRealTotal = sCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        sDesviacionTotal = sDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        sOCosteTotal = sOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        sOCosteRealTotal = sOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        sODesviacionTotal = sODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);

                    }
                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Materiales" && (rwDataRowLineas["Capitulo"] == objDataRowCapitulos["Capitulo"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = sFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = sFFinReal;
                        rwDataRowLineas["OrigenDesde"] = sFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = sFFinRealOrig;
                        if (Convert.ToString(rwDataRowLineas["Capitulo"]) != "Sin Capitulo")
                        {
                            // Materiales uses the MAT helpers for real chapters, with the same
                            // ranges as above.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), sFIniPrevOrig, sFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        else
                        {
                            // Sin Capitulo Materiales figures come from the Basura MAT helpers.
                            // Deviation is again real minus planned.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Capitulo.PeriodoProduccionBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrev, sFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Capitulo.CostoRealBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), sFechaInicio, sFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Capitulo.ValorMedicionBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), sFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Capitulo.CostoRealBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), sFIniPrevOrig, sFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        sCosteTotal = sCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        sCosteRealTotal = sCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        sDesviacionTotal = sDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        sOCosteTotal = sOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        sOCosteRealTotal = sOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        sODesviacionTotal = sODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }
                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Subcontratas" && (rwDataRowLineas["Capitulo"] == objDataRowCapitulos["Capitulo"]))
                    {
                        // Subcontratas lines get dates and zero amounts and are left out of the
                        // totals.
                        rwDataRowLineas["PeriodoDesde"] = sFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = sFFinReal;
                        rwDataRowLineas["OrigenDesde"] = sFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = sFFinRealOrig;
                        rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                        rwDataRowLineas["PeriodoCosteReal"] = 0;
                        rwDataRowLineas["PeriodoDesviacion"] = 0;
                        rwDataRowLineas["OrigenCostePrevisto"] = 0;
                        rwDataRowLineas["OrigenCosteReal"] = 0;
                        rwDataRowLineas["OrigenDesviacion"] = 0;


                    }
                    ////Añadids para Agrupar desviaciones capitulos
                    objDataRowCapitulos["PeriodoCostePrevisto"] = sCosteTotal;
                    // Header totals are rewritten after every visited line. After the loop they
                    // hold the sums for this chapter.
                    objDataRowCapitulos["PeriodoCosteReal"] = sCosteRealTotal;
                    objDataRowCapitulos["PeriodoDesviacion"] = sDesviacionTotal;
                    objDataRowCapitulos["OrigenCostePrevisto"] = sOCosteTotal;
                    objDataRowCapitulos["OrigenCosteReal"] = sOCosteRealTotal;
                    objDataRowCapitulos["OrigenDesviacion"] = sODesviacionTotal;
                    //////Fin Agrupar
                }
                // Reset before the next chapter so totals never carry over from one chapter to
                // another.
                sDesviacionTotal = 0; sCosteRealTotal = 0; sCosteTotal = 0;
                sODesviacionTotal = 0; sOCosteRealTotal = 0; sOCosteTotal = 0;
                // Adding the header after its lines works because drCapitulosLineas has no
                // constraints.
                objDataSetCapitulos.Tables["Capitulos"].Rows.Add(objDataRowCapitulos);
            }
            // Returns the chapter set, which also stays in objDataSetCapitulos until the next
            // call.
            return objDataSetCapitulos;
        }

        /// <summary>
        /// Builds the descompuesto deviation report for one chapter of one obra. Rows come from
        /// Descomp.DescompCapitulo(obra, capitulo) plus one appended Sin Descompuesto row. Dates
        /// are worked out as in the other reports. Each descompuesto gets four lines whose sums
        /// fill its header row, and the Sin Descompuesto lines carry no planned cost.
        /// </summary>
        public static DataSet dsDesviacionDescompuestos(string obra, string capitulo, long iPeriodoOEjercicio, string sEjercicio, DateTime FDesde, DateTime FHasta)
        {
            // Running totals for the current descompuesto, with the dd prefix: Periodo first, then
            // Origen.
            decimal ddCosteTotal = 0;
            decimal ddCosteRealTotal = 0;
            decimal ddDesviacionTotal = 0;
            decimal ddOCosteTotal = 0;
            decimal ddOCosteRealTotal = 0;
            decimal ddODesviacionTotal = 0;
            DateTime ddFechaAperturaGeneral;
            DateTime ddFechaInicio, ddFIniPrev, ddFFinReal, ddFFinMed, ddFIniPrevOrig, ddFFinRealOrig, ddFFinMedOrig;
            ddFechaAperturaGeneral = Ejercicio.PrimeraFechaEmpresa();
            // Creates the tables that objDataTableDescompuestos and objDataTableLineasDes point to
            // before the loop uses them.
            objDataSetDescompuestos = CrearDataSetDescompuestos();
            DataTable dtDescompuestos = new DataTable();
            // The returned table must offer ObrCod, CapCod and ParDesCod columns, because the
            // appended row fills only these three.
            dtDescompuestos = Descomp.DescompCapitulo(obra, capitulo);
            DataRow objDataRowCC = dtDescompuestos.NewRow();
            objDataRowCC["ObrCod"] = obra;
            objDataRowCC["CapCod"] = capitulo;
            // Sin Descompuesto is stored as the ParDesCod of the appended row. It is the label the
            // inner loop tests to choose the Basura helpers, and this row is processed last.
            objDataRowCC["ParDesCod"] = "Sin Descompuesto";
            dtDescompuestos.Rows.Add(objDataRowCC);
            
            foreach (DataRow rwDataRowDescompuestos in dtDescompuestos.Rows)
            {
                // Dates come from the row's ObrCod, with the same period and exercise rules as the
                // other two reports.
                if (iPeriodoOEjercicio == 0)
                {
                    ddFechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FDesde);
                    ddFIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FDesde);
                    ddFFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FHasta);
                    ddFFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FHasta);
                    // In period mode the origin range starts at DateTime.MinValue.
                    ddFIniPrevOrig = new DateTime(1, 1, 1);
                    ddFFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FHasta);
                    ddFFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), FHasta);
                }
                else
                {
                    ddFechaInicio = FechasCostos.FechaInicioPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    ddFIniPrev = FechasCostos.FechaInicioPeriodoPrevisto(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaInicio(sEjercicio));
                    ddFFinReal = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    ddFFinMed = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    // In exercise mode the origin range starts at the company's first date.
                    ddFIniPrevOrig = ddFechaAperturaGeneral;
                    ddFFinRealOrig = FechasCostos.FechaFinalPeriodoReal(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                    ddFFinMedOrig = Medicion.MedicionSiguiente(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Ejercicio.FechaFinal(sEjercicio));
                }
                // The same 1753 replacement for the two start dates as in the other reports.
                if (ddFechaInicio.Year == 1753) ddFechaInicio = ddFechaAperturaGeneral;
                if (ddFIniPrev.Year == 1753) ddFIniPrev = ddFechaAperturaGeneral;
                //Mano de Obra
                DataRow objDataRowMO = objDataTableLineasDes.NewRow();
                // Each line gets the full three-part key, but the inner loop matches on
                // Descompuesto alone.
                objDataRowMO["Obra"] = rwDataRowDescompuestos["ObrCod"];
                objDataRowMO["Capitulo"] = rwDataRowDescompuestos["CapCod"];
                objDataRowMO["Descompuesto"] = rwDataRowDescompuestos["ParDesCod"];
                objDataRowMO["CentroCosto"] = "Mano de Obra";
                objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objDataRowMO);
                //Maquinaria
                                DataRow objDataRowMAQ = objDataTableLineasDes.NewRow();
                objDataRowMAQ["Obra"] = rwDataRowDescompuestos["ObrCod"];
                objDataRowMAQ["Capitulo"] = rwDataRowDescompuestos["CapCod"];
                objDataRowMAQ["Descompuesto"] = rwDataRowDescompuestos["ParDesCod"];
                objDataRowMAQ["CentroCosto"] = "Maquinaria";
                objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objDataRowMAQ);
                //Materiales
                DataRow objDataRowMAT = objDataTableLineasDes.NewRow();
                objDataRowMAT["Obra"] = rwDataRowDescompuestos["ObrCod"];
                objDataRowMAT["Capitulo"] = rwDataRowDescompuestos["CapCod"];
                objDataRowMAT["Descompuesto"] = rwDataRowDescompuestos["ParDesCod"];
                objDataRowMAT["CentroCosto"] = "Materiales";
                objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objDataRowMAT);
                //Subcontratas
                DataRow objDataRowSUB = objDataTableLineasDes.NewRow();
                objDataRowSUB["Obra"] = rwDataRowDescompuestos["ObrCod"];
                objDataRowSUB["Capitulo"] = rwDataRowDescompuestos["CapCod"];
                objDataRowSUB["Descompuesto"] = rwDataRowDescompuestos["ParDesCod"];
                objDataRowSUB["CentroCosto"] = "Subcontratas";
                objDataSetDescompuestos.Tables["Lineas"].Rows.Add(objDataRowSUB);

                //Añadido para obtener la obra una sola vez
                DataRow objDataRowDescompuestos = objDataTableDescompuestos.NewRow();
                // Header row for the descompuesto. It is added to its table after the inner loop
                // has summed its lines.
                objDataRowDescompuestos["Obra"] = rwDataRowDescompuestos["ObrCod"];
                objDataRowDescompuestos["Capitulo"] = rwDataRowDescompuestos["CapCod"];
                objDataRowDescompuestos["Descompuesto"] = rwDataRowDescompuestos["ParDesCod"];
                // Descomp.Descripcion receives the obra code and the descompuesto code, not the
                // chapter code.
                objDataRowDescompuestos["DeScripcion"] = Descomp.Descripcion(Convert.ToString(rwDataRowDescompuestos["ObrCod"]), Convert.ToString(rwDataRowDescompuestos["ParDesCod"]));
                objDataRowDescompuestos["PeriodoDesde"] = ddFechaInicio;
                objDataRowDescompuestos["PeriodoHasta"] = ddFFinReal;
                objDataRowDescompuestos["OrigenDesde"] = ddFIniPrevOrig;
                objDataRowDescompuestos["OrigenHasta"] = ddFFinRealOrig;
                // Period sales value spans ddFIniPrev to ddFFinMed and takes all three codes. The
                // (string) casts throw InvalidCastException if any of the codes is DBNull.
                objDataRowDescompuestos["PeriodoValorVenta"] = Descomp.PeriodoVentas((string)rwDataRowDescompuestos["ObrCod"], (string)rwDataRowDescompuestos["CapCod"], (string)rwDataRowDescompuestos["ParDesCod"], ddFIniPrev, ddFFinMed);
                // Origin sales value spans ddFIniPrevOrig to ddFFinRealOrig.
                objDataRowDescompuestos["OrigenValorVenta"] = Descomp.PeriodoVentas((string)rwDataRowDescompuestos["ObrCod"], (string)rwDataRowDescompuestos["CapCod"], (string)rwDataRowDescompuestos["ParDesCod"], ddFIniPrevOrig, ddFFinRealOrig);
                //Final
                foreach (DataRow rwDataRowLineas in objDataTableLineasDes.Rows)
                {
                    // The CentroCosto label picks the branch, and the Descompuesto value ties the
                    // line to the current header row. The loop also visits the lines of earlier
                    // descompuestos.
                    if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Mano de Obra" && (rwDataRowLineas["Descompuesto"] == objDataRowDescompuestos["Descompuesto"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = ddFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = ddFFinReal;
                        rwDataRowLineas["OrigenDesde"] = ddFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = ddFFinRealOrig;
                        // Real descompuestos use the Descomp helpers with the obra, chapter and
                        // descompuesto codes.
                        if (Convert.ToString(rwDataRowLineas["Descompuesto"]) != "Sin Descompuesto")
                        {
                            // Planned cost covers ddFIniPrev to ddFFinMed, and real cost covers
                            // ddFechaInicio to ddFFinReal.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Descomp.PeriodoProduccionMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFIniPrev, ddFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            // Origin planned cost is a single valuation at ddFFinMedOrig.
                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Descomp.ValorMedicionMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Descomp.CostoRealMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        else
                        {
                            // For Sin Descompuesto the planned figure is fixed at 0, so its
                            // deviation equals its real cost. For example, a Basura real cost of
                            // 300 gives a deviation of 300.
                            rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            // Origin planned cost is 0 as well. Origin real cost comes from
                            // CostoRealBasuraMO over ddFIniPrevOrig to ddFFinRealOrig, with the
                            // obra and chapter code.
                            rwDataRowLineas["OrigenCostePrevisto"] = 0;
                            rwDataRowLineas["OrigenCosteReal"] = Descomp.CostoRealBasuraMO(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        // Both branches feed the totals, so the Sin Descompuesto header carries
                        // only real cost and deviation.
                        ddCosteTotal = ddCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        ddCosteRealTotal = ddCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        ddDesviacionTotal = ddDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        ddOCosteTotal = ddOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        ddOCosteRealTotal = ddOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ddODesviacionTotal = ddODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    else if (rwDataRowLineas["CentroCosto"].ToString() == "Maquinaria" && (rwDataRowLineas["Descompuesto"] == objDataRowDescompuestos["Descompuesto"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = ddFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = ddFFinReal;
                        rwDataRowLineas["OrigenDesde"] = ddFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = ddFFinRealOrig;
                        if (Convert.ToString(rwDataRowLineas["Descompuesto"]) != "Sin Descompuesto")
                        {
                            // Maquinaria applies the Mano de Obra pattern with the MAQ helpers and
                            // the same ranges.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Descomp.PeriodoProduccionMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), rwDataRowLineas["Descompuesto"].ToString(), ddFIniPrev, ddFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), rwDataRowLineas["Descompuesto"].ToString(), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Descomp.ValorMedicionMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), rwDataRowLineas["Descompuesto"].ToString(), ddFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Descomp.CostoRealMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), rwDataRowLineas["Descompuesto"].ToString(), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        else
                        {
                            // Sin Descompuesto Maquinaria: planned cost is 0, and real cost comes
                            // from CostoRealBasuraMAQ over the period range and the origin range.
                            rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealBasuraMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] = 0; 
                            rwDataRowLineas["OrigenCosteReal"] = Descomp.CostoRealBasuraMAQ(rwDataRowLineas["Obra"].ToString(), rwDataRowLineas["Capitulo"].ToString(), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        ddCosteTotal = ddCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        ddCosteRealTotal = ddCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        ddDesviacionTotal = ddDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        ddOCosteTotal = ddOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        ddOCosteRealTotal = ddOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ddODesviacionTotal = ddODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                    }

                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Materiales" && (rwDataRowLineas["Descompuesto"] == objDataRowDescompuestos["Descompuesto"]))
                    {
                        rwDataRowLineas["PeriodoDesde"] = ddFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = ddFFinReal;
                        rwDataRowLineas["OrigenDesde"] = ddFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = ddFFinRealOrig;
                        if (Convert.ToString(rwDataRowLineas["Descompuesto"]) != "Sin Descompuesto")
                        {
                            // Materiales uses the MAT helpers with the same ranges.
                            rwDataRowLineas["PeriodoCostePrevisto"] = Descomp.PeriodoProduccionMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFIniPrev, ddFFinMed);
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] =
                                Descomp.ValorMedicionMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFFinMedOrig);
                            rwDataRowLineas["OrigenCosteReal"] =
                                Descomp.CostoRealMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), Convert.ToString(rwDataRowLineas["Descompuesto"]), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        else
                        {
                            // Sin Descompuesto Materiales: planned cost is 0 and real cost comes
                            // from CostoRealBasuraMAT, so the deviation equals the real cost.
                            rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                            rwDataRowLineas["PeriodoCosteReal"] = Descomp.CostoRealBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), ddFechaInicio, ddFFinReal);
                            rwDataRowLineas["PeriodoDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);


                            rwDataRowLineas["OrigenCostePrevisto"] = 0;
                            rwDataRowLineas["OrigenCosteReal"] = Descomp.CostoRealBasuraMAT(Convert.ToString(rwDataRowLineas["Obra"]), Convert.ToString(rwDataRowLineas["Capitulo"]), ddFIniPrevOrig, ddFFinRealOrig);
                            rwDataRowLineas["OrigenDesviacion"] =
                                Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]) -
                                Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        }
                        ddCosteTotal = ddCosteTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCostePrevisto"]);
                        ddCosteRealTotal = ddCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoCosteReal"]);
                        ddDesviacionTotal = ddDesviacionTotal + Convert.ToDecimal(rwDataRowLineas["PeriodoDesviacion"]);
                        ddOCosteTotal = ddOCosteTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCostePrevisto"]);
                        ddOCosteRealTotal = ddOCosteRealTotal + Convert.ToDecimal(rwDataRowLineas["OrigenCosteReal"]);
                        ddODesviacionTotal = ddODesviacionTotal + Convert.ToDecimal(rwDataRowLineas["OrigenDesviacion"]);
                  

                    }
                    else if (Convert.ToString(rwDataRowLineas["CentroCosto"]) == "Subcontratas" && (rwDataRowLineas["Descompuesto"] == objDataRowDescompuestos["Descompuesto"]))
                    {
                        // Subcontratas lines carry dates and zero amounts and are never added to
                        // the totals.
                        rwDataRowLineas["PeriodoDesde"] = ddFechaInicio;
                        rwDataRowLineas["PeriodoHasta"] = ddFFinReal;
                        rwDataRowLineas["OrigenDesde"] = ddFIniPrevOrig;
                        rwDataRowLineas["OrigenHasta"] = ddFFinRealOrig;
                        rwDataRowLineas["PeriodoCostePrevisto"] = 0;
                        rwDataRowLineas["PeriodoCosteReal"] = 0;
                        rwDataRowLineas["PeriodoDesviacion"] = 0;
                        rwDataRowLineas["OrigenCostePrevisto"] = 0;
                        rwDataRowLineas["OrigenCosteReal"] = 0;
                        rwDataRowLineas["OrigenDesviacion"] = 0;


                    }
                    ////Añadids para Agrupar desviaciones Descompuestoss
                    objDataRowDescompuestos["PeriodoCostePrevisto"] = ddCosteTotal;
                    // Rewritten after every visited line. The values left after the loop are this
                    // descompuesto's totals.
                    objDataRowDescompuestos["PeriodoCosteReal"] = ddCosteRealTotal;
                    objDataRowDescompuestos["PeriodoDesviacion"] = ddDesviacionTotal;
                    objDataRowDescompuestos["OrigenCostePrevisto"] = ddOCosteTotal;
                    objDataRowDescompuestos["OrigenCosteReal"] = ddOCosteRealTotal;
                    objDataRowDescompuestos["OrigenDesviacion"] = ddODesviacionTotal;
                    //////Fin Agrupar
                }
                // Reset before the next descompuesto so its totals start from zero.
                ddDesviacionTotal = 0; ddCosteRealTotal = 0; ddCosteTotal = 0;
                ddODesviacionTotal = 0; ddOCosteRealTotal = 0; ddOCosteTotal = 0;
                // Added after its lines, which works because drDescompuestosLineas has no
                // constraints.
                objDataSetDescompuestos.Tables["Descompuestos"].Rows.Add(objDataRowDescompuestos);
            }
            // Returns the set, which also stays in objDataSetDescompuestos until the next call.
            return objDataSetDescompuestos;
        }


    }
}
