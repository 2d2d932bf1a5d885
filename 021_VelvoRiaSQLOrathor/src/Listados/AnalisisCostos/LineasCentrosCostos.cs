/*
 * Builds the cost-line listings for a work over a date range in three families: labour hours,
 * machinery hours and materials. Each returns a new DataTable named ManoDeObra, Maquinaria or
 * Materiales. Every public method builds a SQL string by concatenation, passing text values
 * through TratarTexto and dates through objBBDD.SQL.TratarFecha, and fills the table with
 * objBBDD.CargarDataTable. Overloads narrow the same filter from work, to work plus chapter, to
 * work plus chapter plus breakdown code. The Basura variants instead keep lines whose chapter or
 * breakdown is not part of the work's production budget. Material methods load several SELECTs
 * into one table and then rewrite Concepto on transfer rows from the article catalogue.
 */
using System;
using System.Data;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.Listados.AnalisisCostos
{
    /// <summary>
    /// All members are static and the class holds no fields, so calls share nothing but the objBBDD
    /// passed in. Every query keeps only cost centre 'OB' and drops rows whose quantity or price is
    /// NULL. This means each computed Importe has both factors present. Date ranges use BETWEEN, so
    /// rows dated exactly on objDateTimeInicio or objDateTimeFin are included.
    /// </summary>
    public class LineasCentrosCostos
    {
        // Duplica las comillas simples para que el texto no rompa la sentencia SQL
        private static string TratarTexto(string sTextoIN)
        {
            // Each single quote becomes two, so a code such as O'B is embedded as 'O''B' inside
            // the literal. A null input returns null, and C# string concatenation turns that null
            // into nothing, so the comparison becomes against '' and matches only empty codes.
            return sTextoIN == null ? null : sTextoIN.Replace("'", "''");
        }

        /// <summary>
        /// Labour lines for a whole work. It joins work parts (ParTra) to workers (Trabajad) to
        /// build a display name, and keeps cost centre 'OB' lines inside the date range whose
        /// chapter does not start with '#'. The result has one row per part line with date, worker
        /// number, name, comment, hours, hourly price and Importe.
        /// </summary>
        public static DataTable dtLineasTrabajo(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // A fresh table on every call; the caller receives it and nothing in this class keeps
            // a reference to it.
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            if (objBBDD.IsAccess())
            {
                // Access joins strings with +, which is why this branch differs from the other one
                // only in the Nombre expression. Importe is hourly price times hours, so 8 hours
                // at 20 gives 160. The INNER JOIN leaves out any part line whose TraOrden has no
                // matching worker. TRIM on PCenCos lets a padded 'OB ' still match. NOT LIKE '#%'
                // drops lines whose chapter code starts with '#'.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // Same query for the non-Access engines, which concatenate with the SQL-standard
                // || operator. Any change to the filter must be made in both branches, or the two
                // engines will return different rows.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap NOT LIKE '#%' " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // Rows come straight from the query with no further processing, so the columns keep
            // the names and aliases of the SELECT list above.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // The name is set after loading so it overrides whatever name the load may have given
            // the table. All three labour methods and both labour Basura methods use the same
            // name.
            objDataTableSalida.TableName = "ManoDeObra";

            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload of the labour listing. PCap must equal sCapituloIN, and this equality
        /// replaces the '#' exclusion of the whole-work version. A chapter code starting with '#'
        /// passed here is therefore returned. An empty or null chapter matches only lines whose
        /// PCap is the empty string.
        /// </summary>
        public static DataTable dtLineasTrabajo(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            if (objBBDD.IsAccess())
            {
                // Identical to the whole-work Access query except that the NOT LIKE '#%' test is
                // replaced by PCap equal to the escaped chapter code.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // The || version of the same chapter query; keep it in step with the Access branch
                // above.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // Loads the chapter-filtered labour lines into the new table.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "ManoDeObra";

            return objDataTableSalida;
        }

        /// <summary>
        /// Breakdown overload: adds PDes equal to sDescompIN on top of the work and chapter
        /// filters. All three values go through TratarTexto, so quotes inside any of them are
        /// doubled.
        /// </summary>
        public static DataTable dtLineasTrabajo(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            if (objBBDD.IsAccess())
            {
                // Access form; the only change from the chapter query is the extra PDes condition.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND PDes ='" + TratarTexto(sDescompIN) + "'" +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // Non-Access form with the same PDes condition; the name is again built with ||.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND PDes ='" + TratarTexto(sDescompIN) + "'" +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // Loads the labour lines for one work, chapter and breakdown.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "ManoDeObra";

            return objDataTableSalida;
        }

        /// <summary>
        /// Machinery lines for a whole work from the machine parts table (PartesI1), joined to the
        /// asset table (Inmovili) for its description. There is no IsAccess branch because the
        /// SELECT list joins no strings; TRIM appears only in the WHERE clause. Importe is
        /// PIHorPrec times PIHoras, so 5 hours at 30 gives 150. Lines whose InmCod has no asset row
        /// are dropped by the INNER JOIN.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // New result table for the machinery rows.
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                   " FROM PartesI1" +
                   "  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                   " WHERE PIObra = '" + TratarTexto(sObraIN) + "'" +
                   " AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap NOT LIKE '#%'" +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // The result columns are PIfech, Inmcod, InmDes, PIComen, PIHorPrec, PIHoras and
            // Importe, which differ from the labour columns. Callers therefore cannot treat the
            // two tables alike.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Every machinery method, Basura ones included, names its table Maquinaria.
            objDataTableSalida.TableName = "Maquinaria";

            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload: PICap must equal sCapituloIN, replacing the NOT LIKE '#%' test used
        /// for the whole work.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                   " FROM PartesI1" +
                   "  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                   " WHERE PIObra = '" + TratarTexto(sObraIN) + "'" +
                   " AND TRIM(PartesI1.PICenCos) = 'OB' AND PICap = '" + TratarTexto(sCapituloIN) + "'" +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // Loads machinery lines for the given work and chapter.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "Maquinaria";

            return objDataTableSalida;
        }

        /// <summary>
        /// Breakdown overload: adds PIDes equal to sDescompIN to the work and chapter filters.
        /// Apart from how the conditions are split across strings, it matches the chapter version.
        /// </summary>
        public static DataTable dtLineasMaquinaria(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                   " FROM PartesI1" +
                   "  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                   " WHERE PIObra = '" + TratarTexto(sObraIN) + "' AND TRIM(PartesI1.PICenCos) = 'OB'" +
                   " AND PICap = '" + TratarTexto(sCapituloIN) + "'" +
                   " AND PIDes = '" + TratarTexto(sDescompIN) + "'" +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // Loads machinery lines for one work, chapter and breakdown.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "Maquinaria";

            return objDataTableSalida;
        }

        /// <summary>
        /// Material and other cost lines for a whole work. Six SELECTs with the same leading
        /// aliases are loaded in turn into one table: article invoice lines, global invoice lines,
        /// expenses, income, and incoming and outgoing transfers. If the work is not closed,
        /// pending production and opening and closing stock rows are added as well. Tipo tells the
        /// sources apart. Income, outgoing transfers and closing stock carry negated amounts so
        /// that summing Importe gives a net cost. Transfer rows then get their Concepto replaced
        /// from the article catalogue.
        /// </summary>
        public static DataTable dtLineasMaterial(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // All sources load into this one table, so its rows mix every Tipo.
            DataTable objDataTableSalida = new DataTable();
            // One SQL string per source; the last three are assigned and run only inside the
            // not-closed block.
            string sSQL, sSQLFra, sSQLGasto, sSQLIngreso, sSQLInter, sSQLInter1, sSQLProduccion, sSQLExisteIni, sSQLExisteFin;
            // Holds the company that IntArt.Empresa returns for a transfer, used only when every
            // other way of finding a company has failed.
            string sEmpresa;
            // End date of the production measurement that follows objDateTimeFin; it selects the
            // pending production and closing stock rows.
            DateTime oFinProduccion;
            // Date of the measurement before oFinProduccion; it selects the opening stock rows.
            DateTime oUltimaMedicion;

            // Material que pertenece a facturas o albaranes
            sSQL = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                   " FROM CosFaol " +
                   " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'";

            // Material que pertenece a facturas o albaranes globales
            sSQLFra = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe" +
                      " FROM CosFaol" +
                      " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" +
                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                      "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND FCGLCap NOT LIKE '#%'";

            // Material que pertenece a gastos de obra en cabecera
            sSQLGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe " +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" +
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'";

            // Material que pertenece a ingresos de obra en cabecera
            sSQLIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe " +
                          " FROM CosGiol" +
                          " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND GILCap NOT LIKE '#%'";

            // Material que pertenece a traslado destino
            sSQLInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIOObr AS ObraOrigen  " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + TratarTexto(sObraIN) + "'" +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIDCap NOT LIKE '#%'";

            // Material que pertenece a traslado origen
            sSQLInter1 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador, LIIDObr AS ObraDestino  " +
                         " FROM IntArt1" +
                         " WHERE LIIOObr = '" + TratarTexto(sObraIN) + "'" +
                         " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND LIIOCap NOT LIKE '#%'";

            // Article invoice lines load first. Importe subtracts the line discount as a
            // percentage: 10 units at 5 with FCGLDto 20 gives 50 − 50·5·... more simply 50 − 10 =
            // 40. Lines with a blank or null article code are left to the F.Global query instead,
            // so a CosFaol line lands in at most one of the two.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Global invoice lines have no article, so NumArt is fixed at 1 and both price and
            // Importe are the line's FCGLBasI. They still require FCGLUni and FCGLPrec to be
            // non-null even though neither value is shown.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLFra);
            // Expense rows (GILTip 'G') carry Proveedor 0 and a blank invoice number, with the
            // amount taken as is.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLGasto);
            // Income rows (GILTip 'I') come from the same CosGiol table with the amount multiplied
            // by −1. An income of 300 therefore shows as −300 and lowers the summed cost.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLIngreso);
            // Incoming transfers, where this work is the destination (LIIDObr), count positively:
            // 4 units at 12 give Importe 48. The row also carries LIOEFIm, LIIntEmp, the transfer
            // counter as Contador and ObraOrigen, which are what the description loop below relies
            // on.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter);
            // Outgoing transfers, where this work is the origin (LIIOObr), negate units and
            // Importe but keep the price positive. 4 units at 12 give NumArt −4 and Importe −48. A
            // transfer between two works thus adds cost to one and removes it from the other.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter1);

            // Si la obra no esta cerrada buscaremos las existencias y producciones pendientes
            if (!VelvoRia.SQLOrathor.Tablas.Obra.IsCerrada(sObraIN, objBBDD))
            {
                // Busco la fecha en la que están las existencias
                oFinProduccion = VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionSiguiente(sObraIN, objDateTimeFin, objBBDD);

                // Busco la fecha en la que están las existencias de la medición inicial
                oUltimaMedicion = new DateTime(oFinProduccion.Year, oFinProduccion.Month, oFinProduccion.Day);
                // The end-of-period measurement is found first. Its time of day is dropped by
                // rebuilding the DateTime from year, month and day, and that midnight date is used
                // to ask for the previous measurement. The opening stock therefore comes from the
                // measurement before the one that closes the period.
                oUltimaMedicion = VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionAnterior(sObraIN, oUltimaMedicion, objBBDD);

                // Producciones-materiales pendiente
                sSQLProduccion = "SELECT 'F.Pendientes' as Tipo, 0 as Proveedor, CosFech as Fecha, ' ' as Articulo, Cosdes as Concepto, ' ' as Factura, CosUnidade as NumArt, CosPrecio as PrecioArt, (CosUnidade * CosPrecio) as Importe " +
                                 " FROM CosPtes1 " +
                                 " WHERE CosObr ='" + TratarTexto(sObraIN) + "' AND CosFech = " + objBBDD.SQL.TratarFecha(oFinProduccion) +
                                 " AND CosUnidade IS NOT NULL AND CosPrecio IS NOT NULL";

                // Existencias iniciales
                sSQLExisteIni = "SELECT 'ExistenciasAnteriores' as Tipo, 0 as Proveedor, CosEFech as Fecha, CosEArtCod as Articulo, CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, CosEPrecio as PrecioArt, (CosEUnidad * CosEPrecio) as Importe " +
                                " FROM CosExis1 " +
                                " WHERE CosEObr = '" + TratarTexto(sObraIN) + "' AND CosEFech = " + objBBDD.SQL.TratarFecha(oUltimaMedicion) +
                                " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                // Existencias finales
                sSQLExisteFin = "SELECT 'ExistenciasActuales' as Tipo, 0 as Proveedor, CosEFech as Fecha, CosEArtCod as Articulo, CosEDescri as Concepto, ' ' as Factura, CosEUnidad as NumArt, (CosEPrecio * -1) as PrecioArt, (CosEUnidad * CosEPrecio * -1) as Importe " +
                                " FROM CosExis1 " +
                                " WHERE CosEObr = '" + TratarTexto(sObraIN) + "' AND CosEFech = " + objBBDD.SQL.TratarFecha(oFinProduccion) +
                                " AND CosEUnidad IS NOT NULL AND CosEPrecio IS NOT NULL";

                // Pending production rows are those recorded in CosPtes1 on exactly
                // oFinProduccion; Importe is CosUnidade times CosPrecio and is added as a positive
                // cost.
                objBBDD.CargarDataTable(objDataTableSalida, sSQLProduccion);
                // Opening stock at the earlier measurement counts positively, since that stock was
                // available to be consumed in the period.
                objBBDD.CargarDataTable(objDataTableSalida, sSQLExisteIni);
                // Closing stock at oFinProduccion is negated. With opening stock worth 100 and
                // closing stock worth 40, the two rows net to 60 of material used. A closed work
                // gets none of these three row types.
                objBBDD.CargarDataTable(objDataTableSalida, sSQLExisteFin);
            }   //if (!VelvoRia.SQLOrathor.Tablas.Obra.IsCerrada(sObraIN, objBBDD))

            // Recorro todos materiales de los traslados origen o destino
            foreach (DataRow objDataRowMaterial in objDataTableSalida.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Traslado destino
                if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFIm (Empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // This last fallback reads the Contador column that the transfer
                        // SELECT above returns.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // The branches above are tried in order: the work's own company, then
                        // LIOEFIm, then LIIntEmp, and finally the company found from Contador.
                        // sObraIN is the same for every row, so whatever the first test decides
                        // holds for the whole loop. When the company found here is blank after
                        // trimming, Concepto is set to a fixed text instead of looking up the
                        // article.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }

                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                else
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFim (Empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // Outgoing transfers fall back the same way, so the transfer's company is
                        // asked for only when the earlier checks find nothing.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // A blank company after trimming leaves the row with the fixed text rather
                        // than a catalogue description.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
            }

            // Set once every row, rewritten transfer descriptions included, is in place; all
            // material methods use the name Materiales.
            objDataTableSalida.TableName = "Materiales";

            // Rows keep the order of loading: invoices, global invoices, expenses, income,
            // incoming and outgoing transfers, then the pending and stock rows when present.
            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload of the materials listing. Every source is filtered by its own chapter
        /// column equal to sCapituloIN, with no '#' exclusion. It has no closed-work check, so
        /// pending production and stock rows never appear here.
        /// </summary>
        public static DataTable dtLineasMaterial(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL, sSQLFra, sSQLGasto, sSQLIngreso, sSQLInter, sSQLInter1;
            string sEmpresa;

            // Material que pertenece a facturas o albaranes
            sSQL = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                   " FROM CosFaol " +
                   " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a facturas o albaranes globales
            sSQLFra = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe" +
                      " FROM CosFaol" +
                      " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" +
                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                      " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a gastos de obra en cabecera
            sSQLGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe" +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" +
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a ingresos de obra en cabecera
            sSQLIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe" +
                          " FROM CosGiol" +
                          " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a traslado destino
            sSQLInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIDCap = '" + TratarTexto(sCapituloIN) + "'" +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Material que pertenece a traslado origen
            sSQLInter1 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                        " FROM IntArt1" +
                        " WHERE LIIOObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIOCap = '" + TratarTexto(sCapituloIN) + "'" +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Same loading order as the whole-work version: article invoice lines, whose Importe
            // has the discount taken off, come first.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Global invoice lines for the chapter, valued at FCGLBasI with NumArt 1.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLFra);
            // Expense rows for the chapter, counted positively.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLGasto);
            // Income rows for the chapter, negated so they reduce the total.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLIngreso);
            // In this overload the transfer SELECTs return LIODesG as Concepto, together with
            // LIOEFIm, LIIntEmp and Contador. The loop below overwrites Concepto whenever a
            // company can be found.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter);
            // Outgoing transfers for the chapter, with units and Importe negated as in the
            // whole-work listing.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter1);

            // Recorro todos materiales de los traslados origen o destino
            foreach (DataRow objDataRowMaterial in objDataTableSalida.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Traslado destino
                if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFIm (Empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // This fallback reads the Contador column that the transfer SELECTs
                        // return.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // Blank company after trimming means no catalogue lookup is made and the
                        // row gets the fixed text.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                else
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFim (Empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // The outgoing branch reaches this lookup only when the work code, LIOEFIm
                        // and LIIntEmp all fail the IsNulo tests.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // Same blank check as for incoming transfers, so both kinds end the same
                        // way when no company is known.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
            }

            // Named Materiales like the other material listings, so the result has the same name
            // whatever the filter.
            objDataTableSalida.TableName = "Materiales";

            return objDataTableSalida;
        }

        /// <summary>
        /// Breakdown overload of the materials listing. Besides work and chapter, each source must
        /// match sDescompIN in its own breakdown column: FCGLDes, GILDes, LIIDDCod or LIIODCod.
        /// Like the chapter version it adds no pending production or stock rows.
        /// </summary>
        public static DataTable dtLineasMaterial(string sObraIN, string sCapituloIN, string sDescompIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL, sSQLFra, sSQLGasto, sSQLIngreso, sSQLInter, sSQLInter1;
            string sEmpresa;

            // Material que pertenece a facturas o albaranes
            sSQL = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                   " FROM CosFaol " +
                   " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" + " AND FCGLDes = '" + TratarTexto(sDescompIN) + "'" +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a facturas o albaranes globales
            sSQLFra = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe" +
                      " FROM CosFaol" +
                      " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" + " AND FCGLDes = '" + TratarTexto(sDescompIN) + "'" +
                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                      " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a gastos de obra en cabecera
            sSQLGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe" +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" + " AND GILDes = '" + TratarTexto(sDescompIN) + "'" +
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a ingresos de obra en cabecera
            sSQLIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe" +
                          " FROM CosGiol" +
                          " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" + " AND GILDes = '" + TratarTexto(sDescompIN) + "'" +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a traslado destino
            sSQLInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIDCap = '" + TratarTexto(sCapituloIN) + "'" + " AND LIIDDCod = '" + TratarTexto(sDescompIN) + "'" +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Material que pertenece a traslado origen
            sSQLInter1 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  " +
                         " FROM IntArt1" +
                         " WHERE LIIOObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIOCap = '" + TratarTexto(sCapituloIN) + "'" +
                         " AND LIIODCod = '" + TratarTexto(sDescompIN) + "'" +
                         " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Discounted article invoice lines for the work, chapter and breakdown load first.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Global invoice lines with the same three filters.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLFra);
            // Expenses for the breakdown, counted positively.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLGasto);
            // Income for the breakdown, negated.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLIngreso);
            // Incoming transfers into this work's chapter and breakdown, counted positively.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter);
            // Outgoing transfers from this work's chapter and breakdown, negated. After this, the
            // loop rewrites Concepto on both transfer kinds.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter1);

            // Recorro todos materiales de los traslados origen o destino
            foreach (DataRow objDataRowMaterial in objDataTableSalida.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Traslado destino
                if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFIm (Empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // This fallback reads the Contador column that the transfer SELECTs
                        // return.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // A company that trims to empty ends in the fixed text instead of a
                        // catalogue lookup.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                else
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFim (Empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // Last fallback for outgoing transfers: the company tied to the transfer
                        // counter.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // Same blank test as the incoming branch.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
            }

            // The table is named after all rows are loaded and adjusted.
            objDataTableSalida.TableName = "Materiales";

            return objDataTableSalida;
        }

        /// <summary>
        /// Labour lines of the work that fall outside the production budget. It keeps 'OB' lines
        /// whose chapter is null or is not among the CAPITULO codes of this work for the budget
        /// ObraPres.PresuProduccion returns. The PCap IS NULL test is needed because NOT IN on a
        /// NULL value is unknown rather than true, and such lines would otherwise be dropped.
        /// </summary>
        public static DataTable dtLineasTrabajoBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // New table for the out-of-budget labour lines.
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            if (objBBDD.IsAccess())
            {
                // Access form; the budget code is read once while the string is built and embedded
                // as a literal in the subquery.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       "  AND TRIM(Partra.PCenCos) = 'OB' AND (PCap IS NULL OR PCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // Non-Access form with || for the name; the subquery and NULL handling are the
                // same as in the Access branch.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND (PCap IS NULL OR PCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // Loads labour lines not covered by any budget chapter in the date range.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "ManoDeObra";

            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload of the out-of-budget labour listing. The chapter must match exactly,
        /// and the breakdown PDes must be null or absent from the Descomp codes of this work,
        /// chapter and production budget. This yields labour booked to a real chapter but under a
        /// breakdown the budget does not hold.
        /// </summary>
        public static DataTable dtLineasTrabajoBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            if (objBBDD.IsAccess())
            {
                // Access form of the chapter and breakdown exclusion; the budget code is fetched
                // for this string only.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) + ' ' + TRIM(TraAp1) + ' ' + TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }
            else
            {
                // Non-Access form; keep the subquery identical to the Access one so both engines
                // return the same rows.
                sSQL = " SELECT Partra.Pfech, Partra.TraOrden, (TRIM(TraNom) || ' ' || TRIM(TraAp1) || ' ' || TRIM(TraAp2)) AS Nombre, Partra.Pcomen, Partra.PHoras, Partra.PHorPrec, (PHorPrec * PHoras) AS Importe " +
                       " FROM ParTra INNER JOIN Trabajad ON Partra.TraOrden = Trabajad.TraOrden" +
                       " WHERE PObra = '" + TratarTexto(sObraIN) + "'" +
                       " AND TRIM(Partra.PCenCos) = 'OB' AND PCap = '" + TratarTexto(sCapituloIN) + "'" +
                       " AND (PDes IS NULL OR PDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                       " AND PFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                       " AND PHoras IS NOT NULL AND PHorPrec IS NOT NULL";
            }

            // Loads the chapter's out-of-budget labour lines.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "ManoDeObra";

            return objDataTableSalida;
        }

        /// <summary>
        /// Machinery lines whose chapter is null or not among the work's production-budget
        /// chapters. This mirrors the labour version, with no dialect branch because the SELECT
        /// list joins no strings.
        /// </summary>
        public static DataTable dtLineasMaquinariaBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // New table for the out-of-budget machinery lines.
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                   " FROM PartesI1" +
                   "  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                   " WHERE PIObra = '" + TratarTexto(sObraIN) + "'" +
                   " AND TRIM(PartesI1.PICenCos) = 'OB' AND (PICap IS NULL OR PICap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // The PICap IS NULL test keeps lines that have no chapter, which NOT IN alone would
            // leave out.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "Maquinaria";

            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload: PICap must equal the chapter, and PIDes must be null or absent from
        /// that chapter's Descomp codes for the production budget.
        /// </summary>
        public static DataTable dtLineasMaquinariaBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL;

            // Los datos de la obra y centro de costes estan parametrizados
            sSQL = " SELECT PartesI1.PIfech, PartesI1.Inmcod, Inmovili.InmDes, PartesI1.PIComen, PIHorPrec, PIHoras, (PIHorPrec * PIHoras) AS Importe " +
                   " FROM PartesI1" +
                   "  INNER JOIN Inmovili ON PartesI1.InmCod = Inmovili.InmCod" +
                   " WHERE PIObra = '" + TratarTexto(sObraIN) + "'" +
                   " AND TRIM(PartesI1.PICenCos) = 'OB' " +
                   " AND PICap = '" + TratarTexto(sCapituloIN) + "'" +
                   " AND (PIDes IS NULL OR PIDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                   " AND PIFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND PIHoras IS NOT NULL AND PIHorPrec IS NOT NULL";

            // Loads the chapter's machinery lines that fall outside its budget breakdowns.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            objDataTableSalida.TableName = "Maquinaria";

            return objDataTableSalida;
        }

        /// <summary>
        /// Whole-work material listing limited to lines outside the production budget. Every source
        /// applies the same chapter NOT IN CAPITULO test with an IS NULL escape.
        /// ObraPres.PresuProduccion is called separately while building each of the six strings.
        /// There is no closed-work check, so pending production and stock rows are never added.
        /// </summary>
        public static DataTable dtLineasMaterialBasura(string sObraIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            // One table receives the six sources in the same order as the ordinary material
            // listing.
            DataTable objDataTableSalida = new DataTable();
            string sSQL, sSQLFra, sSQLGasto, sSQLIngreso, sSQLInter, sSQLInter1;
            string sEmpresa;

            // Material que pertenece a facturas o albaranes
            sSQL = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                   " FROM CosFaol " +
                   " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   "  AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLCap IS NULL OR FCGLCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Material que pertenece a facturas o albaranes globales
            sSQLFra = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe" +
                      " FROM CosFaol" +
                      " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" +
                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                      "  AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB' AND (FCGLCap IS NULL OR FCGLCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Material que pertenece a gastos de obra en cabecera
            sSQLGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe" +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" +
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Material que pertenece a ingresos de obra en cabecera
            sSQLIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe" +
                          " FROM CosGiol" +
                          " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL AND (GILCap IS NULL OR GILCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Material que pertenece a traslado destino
            sSQLInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIDDesC as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + TratarTexto(sObraIN) + "'" +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL AND (LIIDCap IS NULL OR LIIDCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Material que pertenece a traslado origen
            sSQLInter1 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIIODesC as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador  " +
                         " FROM IntArt1" +
                         " WHERE LIIOObr = '" + TratarTexto(sObraIN) + "'" +
                         " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL  AND (LIIOCap IS NULL OR LIIOCap NOT IN (SELECT CapCod FROM CAPITULO WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "'))";

            // Article invoice lines with no budget chapter come first; their Importe still has the
            // percentage discount applied.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Global invoice lines with no budget chapter, valued at FCGLBasI.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLFra);
            // Expenses with no budget chapter, positive.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLGasto);
            // Income with no budget chapter, negated.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLIngreso);
            // Incoming transfers charged to a chapter outside the budget, or to none, counted
            // positively.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter);
            // Outgoing transfers from such chapters, negated; their description rewrite follows in
            // the loop.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter1);

            // Recorro todos materiales de los traslados origen o destino
            foreach (DataRow objDataRowMaterial in objDataTableSalida.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Traslado destino
                if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFIm (Empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // This fallback reads the Contador column that the transfer SELECTs
                        // return.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // The fixed text is used when the company found from the counter is blank
                        // after trimming.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                else
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFim (Empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // Outgoing branch of the same fallback chain; reached only when every
                        // earlier check reports null.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // Blank company means the fixed text, as for incoming transfers.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
            }

            // Named Materiales so it has the same name as the in-budget material tables.
            objDataTableSalida.TableName = "Materiales";

            return objDataTableSalida;
        }

        /// <summary>
        /// Chapter overload of the out-of-budget materials. Each source must match the chapter, and
        /// its breakdown column must be null or absent from the Descomp codes for this work,
        /// chapter and production budget. Like the other material overloads that take a chapter, it
        /// adds no '#' filter and no pending production or stock rows.
        /// </summary>
        public static DataTable dtLineasMaterialBasura(string sObraIN, string sCapituloIN, DateTime objDateTimeInicio, DateTime objDateTimeFin, Zalvovex.BasesDatos.BBDD objBBDD)
        {
            DataTable objDataTableSalida = new DataTable();
            string sSQL, sSQLFra, sSQLGasto, sSQLIngreso, sSQLInter, sSQLInter1;
            string sEmpresa;

            // Material que pertenece a facturas o albaranes
            sSQL = " SELECT 'Factura' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, FCGLCodArt as Articulo, FCGLDesArt as Concepto, FCGNro as Factura, FCGLUni as NumArt, FCGLPrec as PrecioArt, ((FCGLUni * FCGLPrec) - ((FCGLUni * FCGLPrec * FCGLDto)/100)) as Importe " +
                   " FROM CosFaol " +
                   " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" +
                   " AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                   " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                   " AND FCGLCodArt <> ' ' AND FCGLCodArt IS NOT NULL AND  FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a facturas o albaranes globales
            sSQLFra = " SELECT 'F.Global' as Tipo, PrRCod as Proveedor, FCGFec as Fecha, ' ' as Articulo, FCGLConc as Concepto, FCGNro as Factura, 1 as NumArt, FCGLBasI as PrecioArt, FCGLBasI as Importe" +
                      " FROM CosFaol" +
                      " WHERE FCGLObr = '" + TratarTexto(sObraIN) + "'" + " AND FCGLCap = '" + TratarTexto(sCapituloIN) + "'" +
                      " AND (FCGLDes IS NULL OR FCGLDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                      " AND FCGFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                      " AND (FCGLCodArt = ' ' OR FCGLCodArt IS NULL) AND FCGLUni IS NOT NULL AND FCGLPrec IS NOT NULL AND FCGLCosto = 'OB'";

            // Material que pertenece a gastos de obra en cabecera
            sSQLGasto = " SELECT 'Gasto' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, GILImp as PrecioArt, GILImp as Importe" +
                        " FROM CosGiol" +
                        " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" +
                        " AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                        " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND GILTip = 'G' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a ingresos de obra en cabecera
            sSQLIngreso = " SELECT 'Ingreso' as Tipo, 0 as Proveedor, GILFech as Fecha, ' ' as Articulo, GILConce as Concepto, ' ' as Factura, 1 as NumArt, (GILImp * -1) as PrecioArt, (GILImp * -1) as Importe" +
                          " FROM CosGiol" +
                          " WHERE GILObr = '" + TratarTexto(sObraIN) + "'" + " AND GILCap = '" + TratarTexto(sCapituloIN) + "'" +
                          " AND (GilDes IS NULL OR GilDes NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                          " AND GILFech BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                          " AND GILTip = 'I' AND GILCosto = 'OB' AND GILImp IS NOT NULL";

            // Material que pertenece a traslado destino
            sSQLInter = " SELECT 'InterDestino' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, LIArtUni as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                        " FROM IntArt1" +
                        " WHERE LIIDObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIDCap = '" + TratarTexto(sCapituloIN) + "'" +
                        " AND (LIIDDCod IS NULL OR LIIDDCod NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                        " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                        " AND LIIDCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Material que pertenece a traslado origen
            sSQLInter1 = " SELECT 'InterOrigen' as Tipo, 0 as Proveedor, LIIntFec as Fecha, LiArtCod as Articulo, LIODesG as Concepto, ' ' as Factura, (LIArtUni * -1) as NumArt, LIArtPC as PrecioArt, (LIArtUni * LIArtPC * -1) as Importe, LIOEFIm, LIIntEmp, IntCod AS Contador " +
                         " FROM IntArt1" +
                         " WHERE LIIOObr = '" + TratarTexto(sObraIN) + "'" + " AND LIIOCap = '" + TratarTexto(sCapituloIN) + "'" +
                         " AND (LIIODCod IS NULL OR LIIODCod NOT IN (SELECT DISTINCT ParDesCod  FROM Descomp WHERE ObrCod ='" + TratarTexto(sObraIN) + "' AND CapCod = '" + TratarTexto(sCapituloIN) + "' AND TPreCod = '" + VelvoRia.SQLOrathor.Tablas.ObraPres.PresuProduccion(sObraIN, objBBDD) + "')) " +
                         " AND LIIntFec BETWEEN " + objBBDD.SQL.TratarFecha(objDateTimeInicio) + "AND" + objBBDD.SQL.TratarFecha(objDateTimeFin) +
                         " AND LIIOCost = 'OB' AND LIArtUni IS NOT NULL AND LIArtPC IS NOT NULL";

            // Discounted article invoice lines under breakdowns the budget does not hold come
            // first.
            objBBDD.CargarDataTable(objDataTableSalida, sSQL);
            // Global invoice lines under such breakdowns, with NumArt 1 and value FCGLBasI.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLFra);
            // Expenses under such breakdowns; note the SQL refers to the breakdown column as
            // GilDes, in the same mixed case as written.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLGasto);
            // Income under such breakdowns, negated.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLIngreso);
            // Incoming transfers into the chapter under a breakdown outside the budget, counted
            // positively.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter);
            // Outgoing transfers from the chapter under such breakdowns, negated; the loop then
            // rewrites their Concepto.
            objBBDD.CargarDataTable(objDataTableSalida, sSQLInter1);

            // Recorro todos materiales de los traslados origen o destino
            foreach (DataRow objDataRowMaterial in objDataTableSalida.Select("Tipo = 'InterDestino' OR Tipo = 'InterOrigen'"))
            {
                // Traslado destino
                if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFIm (Empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra destino) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // This fallback reads the Contador column that the transfer SELECTs
                        // return.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // A blank company after trimming gives the fixed text and no catalogue
                        // lookup.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
                else
                {
                    // Si no viene la obra destino miraremos la obra origen
                    if (!objBBDD.IsNulo(sObraIN, typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), VelvoRia.SQLOrathor.Tablas.Obra.Empresa(sObraIN, objBBDD), objBBDD);
                    // Si tengo LIOEFim (Empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIOEFIm"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIOEFIm"]), objBBDD);
                    // Si tengo LIIntEmp (Nombre de la empresa de la obra origen) lo utilizamos
                    else if (!objBBDD.IsNulo(objDataRowMaterial["LIIntEmp"], typeof(string)))
                        objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), Convert.ToString(objDataRowMaterial["LIIntEmp"]), objBBDD);
                    else
                    {
                        // Counter-based company lookup for outgoing transfers, used only when
                        // every earlier test fails.
                        sEmpresa = VelvoRia.SQLOrathor.Tablas.IntArt.Empresa(Convert.ToInt64(objDataRowMaterial["Contador"]), objBBDD);
                        // The same blank check ends the chain for outgoing rows.
                        if (!sEmpresa.Trim().Equals(""))
                            objDataRowMaterial["Concepto"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(Convert.ToString(objDataRowMaterial["Articulo"]), sEmpresa, objBBDD);
                        else
                            objDataRowMaterial["Concepto"] = "No existe descripción";
                    }
                }   //if (Convert.ToString(objDataRowMaterial["Tipo"]).Equals("InterDestino"))
            }

            // Named Materiales once all rows are loaded and their transfer descriptions set.
            objDataTableSalida.TableName = "Materiales";

            return objDataTableSalida;
        }
    }
}
