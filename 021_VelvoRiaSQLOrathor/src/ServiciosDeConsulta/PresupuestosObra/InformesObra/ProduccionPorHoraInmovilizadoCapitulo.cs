/*
 * Builds an equipment productivity report that splits the certified production of each budget
 * chapter among the fixed-asset equipment (inmovilizado) that logged hours on it, then sums the
 * results per site and per equipment. dsAnalisisIngresosPorHoraInmovilizado runs the whole
 * pipeline over four static DataTables. First it loads equipment–site pairs, then the chapter
 * hours for each pair, then each chapter's production share and its detail lines. Last, it rolls
 * the totals up to site and equipment level. The helper methods read chapter rows produced earlier
 * in that pipeline. FinalizarInforme packs the four tables into a DataSet and links them by
 * equipment, site and chapter keys.
 */
using System;
using System.Collections;
using System.Data;
using BrariTor;

namespace VelvoRia.SQLOrathor.ServiciosDeConsulta.PresupuestosObra.InformesObra
{
    public class ProduccionPorHoraInmovilizadoCapitulo
    {
        /// <summary>
        /// The four tables are shared static state: every call to the report replaces them, and
        /// FinalizarInforme reads whatever they hold at that moment. They form a hierarchy: Equipos
        /// (one row per equipment) → EquiposObras (equipment per site) → HorasMediciones (equipment
        /// per site per chapter) → HorasDesglosadas (individual hour entries).
        /// </summary>
        private static DataTable objDataTableEquipos;
        private static DataTable objDataTableEquiposObras;
        private static DataTable objDataTableHorasMediciones;
        private static DataTable objDataTableHorasDesglosadas;
        //Precisión de cinco decimales para mostrar valores
        private static int iPrecision = 5;

        /// <summary>
        /// Every member is static, so an instance carries no state and is not needed to run the
        /// report.
        /// </summary>
        public ProduccionPorHoraInmovilizadoCapitulo()
		{
		}

        /// <summary>
        /// Creates fresh, empty tables with the columns the queries fill and the computed columns
        /// the report writes later. New instances are needed on each run: a DataTable can belong to
        /// only one DataSet, and FinalizarInforme adds these tables to a new DataSet every time.
        /// </summary>
        private static void InicializarDataTables()
        {
            objDataTableEquipos = new DataTable("Equipos");
            objDataTableEquipos.Columns.Add("Inmovilizado", typeof(string));
            objDataTableEquipos.Columns.Add("Familia", typeof(string));
            objDataTableEquipos.Columns.Add("Descripcion", typeof(string));
            objDataTableEquipos.Columns.Add("TotalHoras", typeof(decimal));
            objDataTableEquipos.Columns.Add("TotalProduccion", typeof(decimal));
            objDataTableEquipos.Columns.Add("ProdHora", typeof(decimal));
            // Inmovilizado, Familia, Obra and Descripcion come from the first query. TotalHoras,
            // TotalProduccion and ProdHora are computed from HorasMediciones, and the three dates
            // are set per row from the certificate lookup.
            objDataTableEquiposObras= new DataTable("EquiposObras");
            objDataTableEquiposObras.Columns.Add("Inmovilizado", typeof(string));
            objDataTableEquiposObras.Columns.Add("Familia", typeof(string));
            objDataTableEquiposObras.Columns.Add("Obra", typeof(string));
            objDataTableEquiposObras.Columns.Add("Descripcion", typeof(string));
            objDataTableEquiposObras.Columns.Add("TotalHoras", typeof(decimal));
            objDataTableEquiposObras.Columns.Add("TotalProduccion", typeof(decimal));
            objDataTableEquiposObras.Columns.Add("ProdHora", typeof(decimal));
            objDataTableEquiposObras.Columns.Add("FechaInicio", System.Type.GetType("System.DateTime"));
            objDataTableEquiposObras.Columns.Add("FechaFin", System.Type.GetType("System.DateTime"));
            objDataTableEquiposObras.Columns.Add("FechaInicioPartes", System.Type.GetType("System.DateTime"));
            // The chapter query fills the key columns, Horas, FechaInicio and FechaFin.
            // FechaInicioPartes is not selected, so it arrives empty and is copied from the
            // equipment–site row. Produccion and ProdHora are written in the second pass.
            objDataTableHorasMediciones= new DataTable("HorasMediciones");
            objDataTableHorasMediciones.Columns.Add("Inmovilizado", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Familia", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Obra", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Capitulo", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Descripcion", typeof(string));
            objDataTableHorasMediciones.Columns.Add("Horas", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("Medicion", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("PrecioVenta", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("Produccion", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("ProdHora", typeof(decimal));
            objDataTableHorasMediciones.Columns.Add("FechaInicio", System.Type.GetType("System.DateTime"));
            objDataTableHorasMediciones.Columns.Add("FechaFin", System.Type.GetType("System.DateTime"));
            objDataTableHorasMediciones.Columns.Add("FechaInicioPartes", System.Type.GetType("System.DateTime"));
            // Holds one row per hour entry (parte) for each chapter row, ordered by line code. It
            // is the leaf level of the relations built in FinalizarInforme.
            objDataTableHorasDesglosadas = new DataTable("HorasDesglosadas");
            objDataTableHorasDesglosadas.Columns.Add("Inmovilizado", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Familia", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Obra", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("Descompuesto", typeof(string));
            objDataTableHorasDesglosadas.Columns.Add("CodLin", typeof(int));
            objDataTableHorasDesglosadas.Columns.Add("Fecha", System.Type.GetType("System.DateTime"));
            objDataTableHorasDesglosadas.Columns.Add("Horas", typeof(decimal));
        }

        /// <summary>
        /// Función que devuelve un DataSet con los datos del cálculo del informe
        /// </summary>
        /// <param name="objArrayListFamilias">Array de familias de inmovilizado</param>
        /// <param name="objDateTimeInicio">Fecha del Certificado Origen</param>
        /// <param name="objDateTimeFin">Fecha del Certificado destino</param>
        /// <param name="objBBDD">Conexión a la Base de Datos</param>
        /// <returns>Devuelve un DataSet con las tablas del proceso del análisis de ingresos por hora</returns>
        public static DataSet dsAnalisisIngresosPorHoraInmovilizado(ArrayList objArrayListFamilias, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Reinitialising first means even the early return below hands back a DataSet with the
            // four empty tables and no relations, and never tables left from a previous run.
            InicializarDataTables();
            // An empty family list, or either date equal to the fixed sentinel date in the check,
            // returns the empty report without querying. This also guarantees that every family
            // filter built below has at least one term, so the Substring trims only the trailing
            // "OR ".
            if (objArrayListFamilias.Count == 0 || objDateTimeInicio.CompareTo(new System.DateTime(1753, 1, 1)) == 0 || objDateTimeFin.CompareTo(new System.DateTime(1753, 1, 1)) == 0)
            {
                return FinalizarInforme();
            }
            try
            {
                string strSQL, strFamilia;
                // Lists each distinct equipment–site pair of the chosen families that has hour
                // entries in the requested range. Only entries whose site, budget and chapter
                // match a CAPITULO row are counted, because of the inner join.
                strSQL = "SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, " + "INMOVILI.INFAMIMOCO AS Familia" + ",PARTESI1.PIOBRA AS Obra" + ",OBRAS.ObrDes AS Descripcion" + " FROM ((PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD) INNER JOIN OBRAS ON PartesI1.PIObra = OBRAS.ObrCod" + " WHERE (";
                foreach (object objFamilia in objArrayListFamilias)
                {
                    strFamilia = Convert.ToString(objFamilia);
                    // Each family adds an equality term followed by " OR ". For families A and B
                    // the text ends "= <A> OR  INMOVILI.InFamImoCo = <B> OR ", with each value
                    // first passed through TratarCadena.
                    strSQL = strSQL + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                }
                // Cutting three characters removes the final "OR " and leaves a space before the
                // closing parenthesis added next. The same pattern is repeated for the other three
                // queries.
                strSQL = strSQL.Substring(0, strSQL.Length - 3);
                // BETWEEN includes both bounds, so entries on the start date and on the end date
                // are both counted.
                strSQL = strSQL + ") AND " + " PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ORDER BY PartesI1.PIObra";
                objBBDD.CargarDataTable(objDataTableEquiposObras, strSQL);
                foreach (DataRow objDataRowEquipoObra in objDataTableEquiposObras.Rows)
                {
                    DateTime objDateTimeFechaInicio;
                    DateTime objDateTimeFechaFin;
                    // The site's measurement window is taken from MedicionCertiAnterior, applied
                    // once to the report start and once to the report end. Each site can therefore
                    // get its own FechaInicio and FechaFin, which differ from the requested dates.
                    objDateTimeFechaInicio = VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowEquipoObra["Obra"]), objDateTimeInicio, objBBDD);
                    objDataRowEquipoObra["FechaInicio"] = objDateTimeFechaInicio;
                    objDateTimeFechaFin = VelvoRia.SQLOrathor.EstructuraLogica.Medicion.MedicionCertiAnterior(Convert.ToString(objDataRowEquipoObra["Obra"]), objDateTimeFin, objBBDD);
                    objDataRowEquipoObra["FechaFin"] = objDateTimeFechaFin;
                    // Compares calendar days only, as "dd/MM/yy" text, so time of day is ignored.
                    // Because Obra.FechaInicio is queried again for every row, each equipment–site
                    // pair costs one more lookup.
                    if (objDateTimeFechaInicio.ToString("dd/MM/yy") == VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(Convert.ToString(objDataRowEquipoObra["Obra"]), objBBDD).ToString("dd/MM/yy"))
                    {
                        // When the window starts at the site's own start date, hour entries from
                        // that first day are included.
                        objDataRowEquipoObra["FechaInicioPartes"] = objDateTimeFechaInicio;
                    }
                    else
                    {
                        // Otherwise hour entries are counted from the day after the start
                        // certificate. For a certificate dated the 10th, entries from the 11th
                        // through FechaFin are used.
                        objDataRowEquipoObra["FechaInicioPartes"] = objDateTimeFechaInicio.AddDays(1);
                    }
                    // The window dates are embedded as literals in the SELECT list, so each loaded
                    // chapter row carries its own FechaInicio and FechaFin. The production and
                    // detail steps later read those values back from the row.
                    strSQL = "SELECT PARTESI1.INMCOD AS Inmovilizado, INMOVILI.INFAMIMOCO AS Familia, PARTESI1.PIOBRA AS Obra,PARTESI1.PICAP AS Capitulo,CAPITULO.CAPDES AS Descripcion,SUM(PARTESI1.PIHORAS) AS Horas, " + objBBDD.SQL.TratarFecha(objDataRowEquipoObra["FechaInicio"]) + " AS FechaInicio," + objBBDD.SQL.TratarFecha(objDataRowEquipoObra["FechaFin"]) + " AS FechaFin" + " FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD" + " WHERE (";
                    foreach (object objFamilia in objArrayListFamilias)
                    {
                        strFamilia = Convert.ToString(objFamilia);
                        strSQL = strSQL + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                    }
                    strSQL = strSQL.Substring(0, strSQL.Length - 3);
                    // Limits the hours to this one equipment and site and to the
                    // FechaInicioPartes–FechaFin window. Grouping gives one row per chapter with
                    // the summed hours.
                    strSQL = strSQL + ") AND INMOVILI.InmCod = " + objBBDD.SQL.TratarCadena(objDataRowEquipoObra["Inmovilizado"]) + " AND PARTESI1.PIOBRA = " + objBBDD.SQL.TratarCadena(objDataRowEquipoObra["Obra"]) + " AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowEquipoObra["FechaInicioPartes"]) + " AND " + objBBDD.SQL.TratarFecha(objDataRowEquipoObra["FechaFin"]) + " GROUP BY PARTESI1.INMCOD, INMOVILI.INFAMIMOCO, PARTESI1.PIOBRA, PARTESI1.PICAP, CAPITULO.CAPDES ORDER BY PartesI1.PICap";
                    // Loads into the shared HorasMediciones table on every pass of the loop. The
                    // second pass below walks all rows of that table.
                    objBBDD.CargarDataTable(objDataTableHorasMediciones, strSQL);
                    foreach (DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
                    {
                        // FechaInicioPartes is set only on the chapter rows just loaded for this
                        // equipment and site, to the same start the hours were summed from. The
                        // detail query further down filters on this value.
                        if (objDataRowHorasMediciones["FechaInicioPartes"] == DBNull.Value)
                            objDataRowHorasMediciones["FechaInicioPartes"] = objDataRowEquipoObra["FechaInicioPartes"];
                    }
                }
                // Runs only after every equipment–site pair has been processed, so each chapter
                // row already has FechaInicioPartes set. Both CalcularTotalHorasCapitulo and the
                // detail query depend on that value.
                foreach (DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
                {
                    decimal decProduccion;
                    decimal decTotalHorasCapitulo;
                    decimal decProduccionHoraCapitulo;
                    // The chapter's money production over the site window, from the certified
                    // measurement increase of its decomposed items. It is the same for every
                    // equipment on the chapter.
                    decProduccion = CalcularProduccionTotalCapitulo(objDataRowHorasMediciones, objBBDD);
                    // Hours of all equipment on this chapter over the same window. It is the
                    // denominator that splits production by hours.
                    decTotalHorasCapitulo = CalcularTotalHorasCapitulo(objDataRowHorasMediciones, objBBDD);
                    if (decTotalHorasCapitulo == 0)
                    {
                        decProduccionHoraCapitulo = 0;
                    }
                    else
                    {
                        // The equipment receives production in proportion to its hours. With Horas
                        // 10, chapter total 40 and production 2000, the share is 10 × 2000 / 40 =
                        // 500. A chapter with zero total hours gets 0 instead of dividing by zero.
                        decProduccionHoraCapitulo = Convert.ToDecimal(objDataRowHorasMediciones["Horas"]) * decProduccion / decTotalHorasCapitulo;
                    }
                    // Produccion holds this equipment's share of production, not a per-hour
                    // figure.
                    objDataRowHorasMediciones["Produccion"] = Decimal.Round(decProduccionHoraCapitulo, iPrecision);
                    decimal decProdHora = 0;
                    // ProdHora divides the already rounded Produccion by Horas. With the example
                    // above, 500 / 10 = 50. Zero hours leaves it at 0.
                    if (Convert.ToDecimal(objDataRowHorasMediciones["Horas"]) != 0)
                        decProdHora = Convert.ToDecimal(objDataRowHorasMediciones["Produccion"]) / Convert.ToDecimal(objDataRowHorasMediciones["Horas"]);
                    objDataRowHorasMediciones["ProdHora"] = Decimal.Round(decProdHora, iPrecision);
                    // Fetches the individual hour entries behind this chapter row, for the
                    // drill-down level of the report.
                    strSQL = "SELECT PartesI1.InmCod AS Inmovilizado," + "Inmovili.InFamIMoCo AS Familia," + "PartesI1.PIObra AS Obra, " + "PartesI1.PICap AS Capitulo, " + "PartesI1.PIConLin AS CodLin, " + "PartesI1.PIFech AS Fecha, " + "PartesI1.PIHoras AS Horas" + " FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD" + " WHERE (";
                    foreach (object objFamilia in objArrayListFamilias)
                    {
                        strFamilia = Convert.ToString(objFamilia);
                        strSQL = strSQL + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                    }
                    strSQL = strSQL.Substring(0, strSQL.Length - 3);
                    // Uses the same equipment, site, chapter and FechaInicioPartes–FechaFin window
                    // as the summed hours. The detail lines therefore cover exactly the entries
                    // behind Horas.
                    strSQL = strSQL + ") AND INMOVILI.InmCod = " + objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Inmovilizado"]) + " AND PARTESI1.PIObra = " + objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Obra"]) + " AND PARTESI1.PICap = " + objBBDD.SQL.TratarCadena(objDataRowHorasMediciones["Capitulo"]) + " AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowHorasMediciones["FechaInicioPartes"]) + " AND " + objBBDD.SQL.TratarFecha(objDataRowHorasMediciones["FechaFin"]) + " ORDER BY PARTESI1.PIConLin";
                    objBBDD.CargarDataTable(objDataTableHorasDesglosadas, strSQL);
                }
                //Cálculo de valores totales - Tabla EquiposObras
                string strInmovilizado;
                string strObra;
                decimal decHoras;
                decimal decProduccionHora;
                // Rolls chapter rows up to each equipment–site pair. It scans all of
                // HorasMediciones for every pair, so the cost grows with the product of the two
                // row counts.
                foreach (DataRow objDataRowEquipoObra in objDataTableEquiposObras.Rows)
                {
                    decHoras = Convert.ToDecimal(0.0);
                    decProduccionHora = Convert.ToDecimal(0.0);
                    strInmovilizado = Convert.ToString(objDataRowEquipoObra["Inmovilizado"]);
                    strObra = Convert.ToString(objDataRowEquipoObra["Obra"]);
                    foreach (DataRow objDataRowHorasMediciones in objDataTableHorasMediciones.Rows)
                    {
                        // Compares keys as strings after Convert.ToString, so a DBNull key
                        // converts to an empty string.
                        if (strInmovilizado == Convert.ToString(objDataRowHorasMediciones["Inmovilizado"]) && strObra == Convert.ToString(objDataRowHorasMediciones["Obra"]))
                        {
                            decHoras = decHoras + Convert.ToDecimal(objDataRowHorasMediciones["Horas"]);
                            decProduccionHora = decProduccionHora + Convert.ToDecimal(objDataRowHorasMediciones["Produccion"]);
                        }
                    }
                    objDataRowEquipoObra["TotalHoras"] = Decimal.Round(decHoras, iPrecision);
                    objDataRowEquipoObra["TotalProduccion"] = Decimal.Round(decProduccionHora, iPrecision);
                    // A pair whose chapters have no hours gets ProdHora 0 rather than a division
                    // by zero. Its TotalProduccion is still stored.
                    if (decHoras == 0)
                    {
                        objDataRowEquipoObra["ProdHora"] = 0;
                    }
                    else
                    {
                        // The result is a weighted average, not a mean of the chapter ratios.
                        // Chapters with 10 h/500 and 30 h/300 give 800 / 40 = 20.
                        objDataRowEquipoObra["ProdHora"] = Decimal.Round(decProduccionHora / decHoras, iPrecision);
                    }
                }
                //Cálculo de valores totales - Tabla Equipos
                strSQL = "SELECT DISTINCT PartesI1.InmCod AS Inmovilizado, " + "INMOVILI.INFAMIMOCO AS Familia," + "INMOVILI.InFamImoDe AS Descripcion" + " FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.INMCOD = INMOVILI.INMCOD" + " WHERE (";
                foreach (object objFamilia in objArrayListFamilias)
                {
                    strFamilia = Convert.ToString(objFamilia);
                    strSQL = strSQL + " INMOVILI.InFamImoCo = " + objBBDD.SQL.TratarCadena(strFamilia) + " OR ";
                }
                strSQL = strSQL.Substring(0, strSQL.Length - 3);
                strSQL = strSQL + ") AND " + " PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + " AND " + objBBDD.SQL.TratarFecha(objDateTimeFin) + " ORDER BY PartesI1.INMCOD";
                objBBDD.CargarDataTable(objDataTableEquipos, strSQL);
                // Rolls the equipment–site totals up to each equipment across all its sites.
                foreach (DataRow objDataRowEquipo in objDataTableEquipos.Rows)
                {
                    strInmovilizado = Convert.ToString(objDataRowEquipo["Inmovilizado"]);
                    decHoras = Convert.ToDecimal(0.0);
                    decProduccionHora = Convert.ToDecimal(0.0);
                    foreach (DataRow objDataRowEquipoObra in objDataTableEquiposObras.Rows)
                    {
                        if (strInmovilizado == Convert.ToString(objDataRowEquipoObra["Inmovilizado"]))
                        {
                            decHoras = decHoras + Convert.ToDecimal(objDataRowEquipoObra["TotalHoras"]);
                            decProduccionHora = decProduccionHora + Convert.ToDecimal(objDataRowEquipoObra["TotalProduccion"]);
                        }
                        // The totals are written on every pass of the inner loop, so the last pass
                        // leaves the full sums. When EquiposObras has no rows, the loop body never
                        // runs and these columns stay empty.
                        objDataRowEquipo["TotalHoras"] = Decimal.Round(decHoras, iPrecision);
                        objDataRowEquipo["TotalProduccion"] = Decimal.Round(decProduccionHora, iPrecision);
                        if (decHoras == 0)
                        {
                            objDataRowEquipo["ProdHora"] = 0;
                        }
                        else
                        {
                            objDataRowEquipo["ProdHora"] = Decimal.Round(decProduccionHora / decHoras, iPrecision);
                        }
                    }
                }

                return FinalizarInforme();
            }
            catch (Exception objException)
            {
                // Logs the message and rethrows the same exception object, so the caller still
                // receives the failure.
                Log.LogFormateado("Error en el proceso de creación del informe. Excepción producida:", objException.Message);
                throw objException;
            }
        }

        /// <summary>
        /// Función que calcula la producción total del capítulo a partir de sus descompuestos
        /// </summary>
        /// <param name="objDataRowCapitulo">Row del capítulo a calcular</param>
        /// <param name="objBBDD">Conexión a la Base de Datos</param>
        /// <returns>Devuelve la producción total del capítulo</returns>
        private static decimal CalcularProduccionTotalCapitulo(DataRow objDataRowCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Computes a chapter's production as the sum, over its decomposed items, of the
            // measurement increase between the FechaInicio and FechaFin certificates times the
            // item's sale price (ParDesPv2). Both dates are read from the chapter row, so the row
            // must come from the chapter-hours query.
            decimal decMedicionCapitulo;
            decimal decRestoTodosCertificados;
            decimal decTotalTodosCertificados;
            decimal decPrecioVenta;
            decimal decRetorno;
            string strSQL;

            strSQL = "SELECT SUM(PartesI1.PIHoras) FROM PartesI1 " + " WHERE PartesI1.PIObra = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) + " AND PartesI1.PICap = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Capitulo"]) + " AND PartesI1.PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]) + " AND " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
            objBBDD.ExecuteDecimal(strSQL);

            // Accumulates the production across items. A chapter with no decomposed items returns
            // 0.
            decRetorno = 0;

            // Selects the chapter's decomposed items with their price, matching DESCOMP and
            // PARDESCO on site, budget type and item code. The WHERE clause filters only on site
            // and chapter.
            strSQL = "SELECT DESCOMP.ParDesCod AS Descompuesto," +
                    "PARDESCO.ParDesPv2 AS PrecioVenta" +
                    " FROM DESCOMP INNER JOIN PARDESCO " +
                     " ON DESCOMP.ObrCod=PARDESCO.ObrCod AND DESCOMP.TPreCod=PARDESCO.TPreCod AND DESCOMP.ParDesCod=PARDESCO.ParDesCod" +
                      " WHERE DESCOMP.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
                       " AND DESCOMP.CapCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Capitulo"]);
            DataTable objDataTableDescom = new DataTable();
            objBBDD.CargarDataTable(objDataTableDescom, strSQL);
            foreach (DataRow objDataRowDescompuesto in objDataTableDescom.Rows)
            {
                // When the window starts at the site's start date, there is no earlier certificate
                // to subtract, so the starting measurement is 0. The check does not depend on the
                // item, yet it is repeated for each one.
                if (VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD).ToString("dd/MM/yy") == Convert.ToDateTime(objDataRowCapitulo["FechaInicio"]).ToString("dd/MM/yy"))
                {
                    decMedicionCapitulo = 0;
                }
                else
                {
                    // Reads the item's measurement on the certificate dated FechaInicio, in the
                    // budget returned by ObraPres.PresuCertifica for the site.
                    strSQL = "SELECT MEDCERTI.MedCerMed" +
                            " FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedCerDesC=PARDESCO.ParDesCod" +
                            " WHERE MEDCERTI.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
                            " AND MEDCERTI.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
                            " AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowDescompuesto["Descompuesto"]) +
                            " AND CABCERTI.MedCerFech = " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]);
                    decMedicionCapitulo = objBBDD.ExecuteDecimal(strSQL);
                }
                // Reads the item's measurement on the certificate dated FechaFin, in the same
                // certifying budget.
                strSQL = "SELECT MEDCERTI.MedCerMed" +
                       " FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod" +
                        " WHERE MEDCERTI.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
                        " AND MEDCERTI.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
                        " AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowDescompuesto["Descompuesto"]) +
                        " AND CABCERTI.MedCerFech = " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
                decTotalTodosCertificados = objBBDD.ExecuteDecimal(strSQL);
                // The increase is taken between the two certificates. Measurements of 100 then 160
                // at price 12.5 add (160 − 100) × 12.5 = 750 to the result. A lower end
                // measurement makes a negative contribution.
                decRestoTodosCertificados = decTotalTodosCertificados - decMedicionCapitulo;
                decPrecioVenta = Convert.ToDecimal(objDataRowDescompuesto["PrecioVenta"]);
                decRetorno = decRetorno + decRestoTodosCertificados * decPrecioVenta;
            }
            return decRetorno;
        }

        /// <summary>
        /// Función que devuelve el total de horas del capítulo entre las dos fechas
        /// </summary>
        /// <param name="objDataRowCapitulo">Row del capítulo a calcular</param>
        /// <param name="objBBDD">Conexión a la Base de Datos</param>
        /// <returns>Devuelve el total de horas del capítulo</returns>
        private static decimal CalcularTotalHorasCapitulo(DataRow objDataRowCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Sums the hours of every equipment, with no family filter, on this chapter of the
            // certifying budget between FechaInicioPartes and FechaFin. Only entries whose
            // equipment exists in INMOVILI are counted, because of the join.
            string strSQL;
            strSQL = "SELECT SUM (PartesI1.PIHoras) AS Horas" +
            " FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
            " AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.InmCod=INMOVILI.InmCod" +
            " WHERE CAPITULO.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
            " AND CAPITULO.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
            " AND CAPITULO.CapCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Capitulo"]) +
            " AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaInicioPartes"]) + " AND " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
            return objBBDD.ExecuteDecimal(strSQL);
        }

        /// <summary>
        /// Función que obtiene la medición del capítulo entre las dos fechas
        /// </summary>
        /// <param name="objDataRowCapitulo">Capítulo a buscar la medición</param>
        /// <param name="objBBDD">Conexión a la Base de Datos</param>
        /// <returns>Devuelva la medición del capítulo entre las dos fechas</returns>
        private static decimal ObtenerMedicionCapitulo(DataRow objDataRowCapitulo, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Computes the chapter's measurement increase (end certificate minus start
            // certificate, summed over its items, without prices). It then scales the increase by
            // the row's Horas over the chapter's total hours.
            decimal decMedicionCapitulo;
            decimal decRestoTodosCertificados;
            decimal decTotalTodosCertificados;
            decimal decRetorno;
            string strSQL;
            DataTable objDataTableDescom = new DataTable();

            // Item codes only: the quantity result is unpriced, so no PARDESCO join is needed
            // here.
            strSQL = "SELECT ParDesCod AS Descompuesto FROM DESCOMP WHERE ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) + " AND CapCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Capitulo"]);
            objBBDD.CargarDataTable(objDataTableDescom, strSQL);
            decRetorno = 0;
            foreach (DataRow objDataRowDescompuesto in objDataTableDescom.Rows)
            {
                // Same start rule as in the production calculation: a window starting at the
                // site's start date subtracts nothing.
                if (VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD).ToString("dd/MM/yy") == Convert.ToDateTime(objDataRowCapitulo["FechaInicio"]).ToString("dd/MM/yy"))
                {
                    decMedicionCapitulo = 0;
                }
                else
                {
                    strSQL = "SELECT MEDCERTI.MedCerMed" +
                            " FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod" +
                            " WHERE MEDCERTI.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
                            " AND MEDCERTI.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
                            " AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowDescompuesto["Descompuesto"]) +
                            " AND CABCERTI.MedCerFech = " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]);
                    decMedicionCapitulo = objBBDD.ExecuteDecimal(strSQL);
                }
                strSQL = "SELECT MEDCERTI.MedCerMed" +
                        " FROM (CABCERTI INNER JOIN MEDCERTI ON CABCERTI.ObrCod=MEDCERTI.ObrCod AND CABCERTI.TPreCod=MEDCERTI.TPreCod AND CABCERTI.MedCerCod=MEDCERTI.MedCerCod) INNER JOIN PARDESCO ON MEDCERTI.ObrCod=PARDESCO.ObrCod AND MEDCERTI.TPreCod=PARDESCO.TPreCod AND MEDCERTI.MedcerDesC=PARDESCO.ParDesCod" +
                        " WHERE MEDCERTI.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
                        " AND MEDCERTI.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
                        " AND MEDCERTI.MedCerDesC = " + objBBDD.SQL.TratarCadena(objDataRowDescompuesto["Descompuesto"]) +
                        " AND CABCERTI.MedCerFech = " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
                decTotalTodosCertificados = objBBDD.ExecuteDecimal(strSQL);
                decRestoTodosCertificados = decTotalTodosCertificados - decMedicionCapitulo;
                // Adds raw quantity differences. Items measured in different units are summed
                // together as plain numbers.
                decRetorno = decRetorno + decRestoTodosCertificados;
            }

            //Proceso para sacar total
            strSQL = "SELECT SUM (PartesI1.PIHoras) AS Horas FROM (PARTESI1 INNER JOIN CAPITULO ON PARTESI1.PIOBRA = CAPITULO.OBRCOD AND PARTESI1.PIPRES = CAPITULO.TPRECOD " +
            " AND PARTESI1.PICAP = CAPITULO.CAPCOD) INNER JOIN INMOVILI ON PARTESI1.InmCod=INMOVILI.InmCod WHERE CAPITULO.ObrCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Obra"]) +
            " AND CAPITULO.TPRECod = " + objBBDD.SQL.TratarCadena(VelvoRia.SQLOrathor.Tablas.ObraPres.PresuCertifica(Convert.ToString(objDataRowCapitulo["Obra"]), objBBDD)) +
            " AND CAPITULO.CapCod = " + objBBDD.SQL.TratarCadena(objDataRowCapitulo["Capitulo"]) +
            " AND PARTESI1.PIFECH BETWEEN " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaInicio"]) + " AND " + objBBDD.SQL.TratarFecha(objDataRowCapitulo["FechaFin"]);
            // This total uses FechaInicio as its lower bound, not FechaInicioPartes, so it can
            // include one more day of hour entries than CalcularTotalHorasCapitulo.
            decTotalTodosCertificados = objBBDD.ExecuteDecimal(strSQL);
            if (decTotalTodosCertificados == 0)
            {
                return 0;
            }
            else
            {
                // With an increase of 60, Horas 10 and a chapter total of 40, the result is 60 ×
                // 10 / 40 = 15. Zero total hours returns 0.
                return decRetorno * Convert.ToDecimal(objDataRowCapitulo["Horas"]) / decTotalTodosCertificados;
            }
        }


        /// <summary>
        /// Termina la generación de un informe
        /// </summary>
        /// <returns>DataSet con las tablas del informe y sus relaciones</returns>
        private static DataSet FinalizarInforme()
        {
            // Wraps the current static tables in a new DataSet. It must follow
            // InicializarDataTables in the same run, because adding a table that already belongs
            // to another DataSet throws.
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add(objDataTableEquipos);
            objDataSet.Tables.Add(objDataTableEquiposObras);
            objDataSet.Tables.Add(objDataTableHorasMediciones);
            objDataSet.Tables.Add(objDataTableHorasDesglosadas);
            try
            {
                // Each relation is added only when its parent table has rows. Adding a relation
                // also adds constraints: the parent key values must be unique and each child key
                // must match a parent, otherwise the Add throws.
                if (objDataSet.Tables["Equipos"].Rows.Count > 0)
                {
                    objDataSet.Relations.Add("Nivel1ConNivel2", objDataSet.Tables["Equipos"].Columns["Inmovilizado"], objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"]);
                }
                // The second level links on the pair (Inmovilizado, Obra), so chapter rows attach
                // to their equipment–site row.
                DataColumn[] objDataColumnEquipoObra = new DataColumn[2];
                objDataColumnEquipoObra[0] = objDataSet.Tables["EquiposObras"].Columns["Inmovilizado"];
                objDataColumnEquipoObra[1] = objDataSet.Tables["EquiposObras"].Columns["Obra"];
                DataColumn[] objDataColumnHorasMediciones = new DataColumn[2];
                objDataColumnHorasMediciones[0] = objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
                objDataColumnHorasMediciones[1] = objDataSet.Tables["HorasMediciones"].Columns["Obra"];
                if (objDataSet.Tables["EquiposObras"].Rows.Count > 0)
                {
                    objDataSet.Relations.Add("Nivel2ConNivel3", objDataColumnEquipoObra, objDataColumnHorasMediciones);
                }
                // The third level adds Capitulo to the key, so detail entries attach to their
                // exact chapter row.
                objDataColumnHorasMediciones = new DataColumn[3];
                objDataColumnHorasMediciones[0] = objDataSet.Tables["HorasMediciones"].Columns["Inmovilizado"];
                objDataColumnHorasMediciones[1] = objDataSet.Tables["HorasMediciones"].Columns["Obra"];
                objDataColumnHorasMediciones[2] = objDataSet.Tables["HorasMediciones"].Columns["Capitulo"];
                DataColumn[] objDataColumnHorasDesglosadas = new DataColumn[3];
                objDataColumnHorasDesglosadas[0] = objDataSet.Tables["HorasDesglosadas"].Columns["Inmovilizado"];
                objDataColumnHorasDesglosadas[1] = objDataSet.Tables["HorasDesglosadas"].Columns["Obra"];
                objDataColumnHorasDesglosadas[2] = objDataSet.Tables["HorasDesglosadas"].Columns["Capitulo"];
                if (objDataSet.Tables["HorasMediciones"].Rows.Count > 0)
                {
                    objDataSet.Relations.Add("Nivel3ConNivel4", objDataColumnHorasMediciones, objDataColumnHorasDesglosadas);
                }
                return objDataSet;
            }
            catch (Exception objException)
            {
                // Any failure while linking is logged with a hint about empty tables and then
                // rethrown to the caller.
                Log.LogFormateado("Error en la relación de DataTables. ¿Tablas vacías?", "Excepción producida:", objException.Message);
                throw objException;
            }
        }

        /// <summary>
        /// Función que devuelve un DataTable con las familias de inmovilizado existentes
        /// </summary>
        /// <param name="objBBDD">Conexión a la Base de Datos</param>
        /// <returns>Familias de inmovilizado</returns>
        public static DataTable dtDevolverFamilias(Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // Returns the family codes that callers can pass as the family list of the report,
            // ordered by code.
            DataTable objDataTableFamilias = new DataTable("Familias");
            // The WHERE condition comes from NoNuloCaracter applied to FamImoCod.
            string strSQL = "SELECT FamImoCod AS Familia FROM FamImo WHERE " + objBBDD.SQL.NoNuloCaracter("FamImoCod") + " ORDER BY FamImoCod";
            objBBDD.CargarDataTable(objDataTableFamilias, strSQL);
            return objDataTableFamilias;
        }
    }
}
