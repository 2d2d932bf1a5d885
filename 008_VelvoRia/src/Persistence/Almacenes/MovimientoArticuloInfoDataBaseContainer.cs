/*
 * Builds one MySQL-dialect query that lists the stock movements of one article in one warehouse
 * between two dates, then loads each result row as a MovimientoArticuloInfoDataBase entry. Up to
 * four sources are joined with UNION ALL inside a derived table: purchase invoices and delivery
 * notes, incoming transfers, outgoing transfers, and inventory differences. Each source is
 * projected onto the same fourteen columns. tipoMovimiento and tipoTransaccion choose which
 * sources are included, tipoAlmacen decides how codAlmacen and codEmpresa filter each one, and the
 * outer query sorts the combined list by Fecha and Numero before an optional page is read.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Config;


namespace VelvoRia.Persistence.Almacenes
{
    public class MovimientoArticuloInfoDataBaseContainer : GenericDataBaseContainer
    {
        public MovimientoArticuloInfoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
       

        public void readByFiltersPagination(long idArticulo, String tipoAlmacen, String codAlmacen, String codEmpresa, DateTime fechaDesde, DateTime fechaHasta, String tipoMovimiento, String tipoTransaccion, int begin, int end)
        {
            // The collation suffix is empty unless the configured repository type is exactly
            // "MySQL". In that case it is appended after the text columns that are concatenated
            // into descriptions.
            String MysqlCollate = String.Empty;
            if (Configuration.SqlRepositoryType == "MySQL")
                MysqlCollate = " collate utf8_unicode_ci";

            // This outer select names the fourteen columns that every branch below must supply, in
            // this order, because UNION ALL matches columns by position.
            String sql = "SELECT Fecha, TipoTransaccion, Numero, Entrada, Salida, ProveedorOrigen, ProveedorOrigenDescr, Destino, DestinoDescr, ImporteMonedaBase, MonedaBase, ImporteMonedaOrigen, MonedaOrigen, Empresa FROM (";

            // Movimientos de entrada:
            if (tipoMovimiento != "tipo_movimiento_salida")
            {
                // Consultamos las facturas y los albaranes de entrada
                if (tipoTransaccion == "TODOS" || tipoTransaccion == "FAC" || tipoTransaccion == "REM")
                {
                    // Invoice and delivery-note lines are inbound only. Entrada holds the line
                    // units and Salida is 0. An FCGALBFAC value of F is labelled FAC and any other
                    // value is labelled REM. The supplier description is the company name, or the
                    // surnames and first name joined by spaces when the supplier has no company
                    // name.
                    sql += "SELECT COSFAOL.FCGFEC Fecha, IF(COSFAOL.FCGALBFAC='F','FAC','REM') TipoTransaccion, COSFAOL.FCGNRO Numero, COSFAOL.FCGLUNI Entrada, 0 Salida, COSFAOL.PRRCOD ProveedorOrigen, IF(REPRO.PRREMPR is Null, CONCAT_WS(' ', REPRO.PRRAPE1" + MysqlCollate + ", REPRO.PRRAPE2" + MysqlCollate + ", REPRO.PRRNOM" + MysqlCollate + "), REPRO.PRREMPR" + MysqlCollate + ") ProveedorOrigenDescr, '' Destino, '' DestinoDescr, COSFAOL.FCGLBASI ImporteMonedaBase, EMPRESAS.EMMONCOD MonedaBase, COSFAOL.FCGLBASIO ImporteMonedaOrigen, COSFAOC.FCGMONCOD MonedaOrigen, COSFAOL.EMIBCOD Empresa FROM COSFAOL INNER JOIN COSFAOC ON (COSFAOL.EMIBCOD = COSFAOC.EMIBCOD AND COSFAOL.FCGALBFAC = COSFAOC.FCGALBFAC AND COSFAOL.PRRCOD = COSFAOC.PRRCOD AND COSFAOL.FCGNRO = COSFAOC.FCGNRO AND COSFAOL.FCGFEC = COSFAOC.FCGFEC) INNER JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN EMPRESAS ON (COSFAOL.EMIBCOD = EMPRESAS.EMIBCOD) WHERE ";
                    if (tipoTransaccion == "FAC")
                        sql += "COSFAOL.FCGALBFAC='F' AND ";
                    else if (tipoTransaccion == "REM")
                        sql += "COSFAOL.FCGALBFAC='A' AND ";

                    // A tipoAlmacen other than EMP, DEL or PRO adds no warehouse condition to this
                    // branch.
                    switch (tipoAlmacen)
                    {
                        // For a company warehouse, codAlmacen holds the company code. The line
                        // must have no delegation, cost type or project warehouse.
                        case "EMP": sql += "COSFAOL.EMIBCOD = '" + Converter.fixString(codAlmacen) + "' AND COSFAOC.FCGDELEMP is Null AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null AND ";
                            break;
                        // For a delegation warehouse, codEmpresa gives the company and codAlmacen
                        // gives the delegation.
                        case "DEL": sql += "COSFAOL.EMIBCOD = '" + Converter.fixString(codEmpresa) + "' AND COSFAOC.FCGDELEMP = '" + Converter.fixString(codAlmacen) + "' AND COSFAOL.FCGLCOSTO is Null AND COSFAOL.FCGLOBALM is Null AND "; 
                            break;
                        // For a project warehouse, only lines with cost type OB and project
                        // warehouse codAlmacen are taken, and FCGLOBR must be null. No company
                        // condition is added.
                        case "PRO": sql += "COSFAOL.FCGLCOSTO = 'OB' AND COSFAOL.FCGLOBALM = '" + Converter.fixString(codAlmacen) + "' AND COSFAOL.FCGLOBR is null AND ";
                            break;
                    }
                    // Both date bounds are inclusive and use the date-only representation. The
                    // FCGCOSTO condition on the header applies regardless of warehouse type.
                    sql += "COSFAOC.FCGCOSTO = 'AO' AND COSFAOL.IDARTICULO = " + idArticulo + " AND COSFAOL.FCGFEC >= " + DateUtil.getDateRepresentation(fechaDesde) + " AND COSFAOL.FCGFEC <= " + DateUtil.getDateRepresentation(fechaHasta) + " COLLATE utf8_bin ";
                }


                if (tipoTransaccion == "TODOS")
                    sql += "UNION ALL ";


                // Consultamos los traspasos de entrada
                if (tipoTransaccion == "TODOS" || tipoTransaccion == "TRA")
                {
                    // Incoming transfers use the destination side to match the warehouse and the
                    // origin side to describe where the goods came from. The origin resolves to
                    // the company code when only a company is set, to the delegation code when a
                    // company and delegation are set, and to the project code when a project has
                    // no assignment type. Otherwise a fixed placeholder text is used. EMPRESAS,
                    // GDELEGAC and OBRAS are joined twice with suffixes 1 and 2, so origin and
                    // destination can be resolved in the same row. Amounts are the quantity times
                    // the destination prices.
                    sql += "SELECT FECHA Fecha, 'TRA' TipoTransaccion, "
                        + "IDTRASPASO Numero, "
                        + "CANTIDAD Entrada, 0 SALIDA, "

                // Proveedor origen
                        + "IF("
                            + "not ALMACENEMPRESAORIGEN is null and ALMACENDELEGACIONORIGEN is null, "
                                + "EMPRESAS1.EMPCODM, "
                            + "IF("
                                + "not ALMACENEMPRESAORIGEN is null and not ALMACENDELEGACIONORIGEN is null, "
                                    + "GDELEGAC1.DELCOD, "
                                + "IF("
                                    + "not ALMACENPROYECTOORIGEN is null and TIPOASIGNACIONORIGEN is null, "
                                        + "OBRAS1.OBRCODM, "
                                        + "'ProveedorOrigen_Ent_Tra'"
                                + ")"
                            + ")"
                        + ") ProveedorOrigen, "

                // Descr. Proveedor origen
                        + "IF("
                            + "not ALMACENEMPRESAORIGEN is null and ALMACENDELEGACIONORIGEN is null, "
                                + "CONCAT_WS('', EMPRESAS1.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS1.EMPCODM,']'), "
                            + "IF("
                                + "not ALMACENEMPRESAORIGEN is null and not ALMACENDELEGACIONORIGEN is null, "
                                    + "CONCAT_WS('', EMPRESAS1.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS1.EMPCODM,'] | ', GDELEGAC1.DELDES" + MysqlCollate + ",' [',GDELEGAC1.DELCOD,']'), "
                                + "IF("
                                    + "not ALMACENPROYECTOORIGEN is null and TIPOASIGNACIONORIGEN is null, "
                                        + "CONCAT_WS('', OBRAS1.OBRDES" + MysqlCollate + ",' [',OBRAS1.OBRCODM,']'), "
                                        + "'ProveedorOrigenDescr_Ent_Tra'"
                                + ")"
                            + ")"
                        + ") ProveedorOrigenDescr, "

                // Destino
                        + "IF("
                            + "not ALMACENEMPRESADESTINO is null and ALMACENDELEGACIONDESTINO is null, "
                                + "EMPRESAS2.EMPCODM, "
                            + "IF("
                                + "not ALMACENEMPRESADESTINO is null and not ALMACENDELEGACIONDESTINO is null, "
                                    + "GDELEGAC2.DELCOD, "
                                + "IF("
                                    + "not ALMACENPROYECTODESTINO is null and TIPOASIGNACIONDESTINO is null, "
                                        + "OBRAS2.OBRCODM, "
                                        + "'Destino_Ent_Tra'"
                                + ")"
                            + ")"
                        + ") Destino, "

                // Descr. Destino
                        + "IF("
                            + "not ALMACENEMPRESADESTINO is null and ALMACENDELEGACIONDESTINO is null, "
                                + "CONCAT_WS('', EMPRESAS2.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS2.EMPCODM,']'), "
                            + "IF("
                                + "not ALMACENEMPRESADESTINO is null and not ALMACENDELEGACIONDESTINO is null, "
                                    + "CONCAT_WS('', EMPRESAS2.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS2.EMPCODM,'] | ', GDELEGAC2.DELDES" + MysqlCollate + ",' [',GDELEGAC2.DELCOD,']'), "
                                + "IF("
                                    + "not ALMACENPROYECTODESTINO is null and TIPOASIGNACIONDESTINO is null, "
                                        + "CONCAT_WS('', OBRAS2.OBRDES" + MysqlCollate + ",' [',OBRAS2.OBRCODM,']'), "
                                        + "'ProveedorOrigenDescr_Ent_Tra'"
                                + ")"
                            + ")"
                        + ") DestinoDescr, "

                // Importes
                        + "CANTIDAD * PRECIODESTINOMB ImporteMonedaBase, "
                        + "MONEDADESTINOMB MonedaBase, "
                        + "CANTIDAD * PRECIODESTINOMO ImporteMonedaOrigen, "
                        + "MONEDADESTINOMO MonedaOrigen, "
                        + "'' Empresa "

                        + "FROM TRASPASOSMATERIALES "
                        + "LEFT JOIN EMPRESAS as EMPRESAS1 ON (ALMACENEMPRESAORIGEN = EMPRESAS1.EMIBCOD) "
                        + "LEFT JOIN GDELEGAC as GDELEGAC1 ON (ALMACENEMPRESAORIGEN = GDELEGAC1.EMIBCOD and ALMACENDELEGACIONORIGEN = GDELEGAC1.DELCOD) "
                        + "LEFT JOIN OBRAS as OBRAS1 ON (ALMACENPROYECTOORIGEN = OBRAS1.OBRCOD) "
                        + "LEFT JOIN EMPRESAS as EMPRESAS2 ON (ALMACENEMPRESADESTINO = EMPRESAS2.EMIBCOD) "
                        + "LEFT JOIN GDELEGAC as GDELEGAC2 ON (ALMACENEMPRESADESTINO = GDELEGAC2.EMIBCOD and ALMACENDELEGACIONDESTINO = GDELEGAC2.DELCOD) "
                        + "LEFT JOIN OBRAS as OBRAS2 ON (ALMACENPROYECTODESTINO = OBRAS2.OBRCOD) "
                        + "WHERE ";
                    // The warehouse is matched on the destination columns. The other location
                    // columns must be null so that a transfer into a delegation does not also
                    // count as a transfer into its company warehouse.
                    switch (tipoAlmacen)
                    {
                        case "EMP": sql += "ALMACENEMPRESADESTINO = '" + Converter.fixString(codAlmacen) + "' AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO is NULL AND TIPOASIGNACIONDESTINO is NULL AND ";
                            break;
                        // As in the invoice branch, DEL takes the company from codEmpresa and the
                        // delegation from codAlmacen.
                        case "DEL": sql += "ALMACENEMPRESADESTINO = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONDESTINO = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTODESTINO is NULL AND TIPOASIGNACIONDESTINO is NULL AND ";
                            break;
                        case "PRO": sql += "ALMACENEMPRESADESTINO is NULL AND ALMACENDELEGACIONDESTINO is NULL AND ALMACENPROYECTODESTINO = '" + Converter.fixString(codAlmacen) + "' AND TIPOASIGNACIONDESTINO is NULL AND ";
                            break;
                    }
                    // Same inclusive date range and article filter as the invoice branch.
                    sql += "IDARTICULO = " + idArticulo + " AND FECHA >= " + DateUtil.getDateRepresentation(fechaDesde) + " AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta) + " COLLATE utf8_bin ";
                }
            }

            
            // The incoming and outgoing transfer branches are both present only when both movement
            // directions are requested and transfers are included. For example,
            // "tipo_movimiento_todos" with TRA gives incoming transfers, UNION ALL, then outgoing
            // transfers.
            if (tipoMovimiento == "tipo_movimiento_todos")
            {
                if (tipoTransaccion == "TODOS" || tipoTransaccion == "TRA")
                    sql += "UNION ALL ";
            }


            // Movimientos de salida:
            if (tipoMovimiento != "tipo_movimiento_entrada")
            {
                // Consultamos los traspasos de salida
                if (tipoTransaccion == "TODOS" || tipoTransaccion == "TRA")
                {
                    // Outgoing transfers match the warehouse on the origin side and report the
                    // quantity as a negative Salida, for example 4 units give Salida -4 and
                    // Entrada 0. Their amounts are negative too and use the origin prices. The
                    // destination can be a company, a delegation or a project. It can also be a
                    // budget line when the assignment type is OB and a project code is set, in
                    // which case Destino joins the codes with pipes and the description joins them
                    // with spaces. It can also be a worker when the assignment type is GP. Any
                    // other case yields the text ERROR. OBRAS is joined on either the destination
                    // project warehouse or the destination project code. OBRAPRES is joined only
                    // on rows with OBRTPRECOS = 'S'.
                    sql += "SELECT FECHA Fecha, 'TRA' TipoTransaccion, "
                        + "IDTRASPASO Numero, 0 Entrada, CANTIDAD * -1 SALIDA, "

                // Proveedor origen
                        + "'' ProveedorOrigen, " 

                // Descr. Proveedor origen
                        + " '' ProveedorOrigenDescr, " 

                // Destino
                        + "IF("
                            + "not ALMACENEMPRESADESTINO is null and ALMACENDELEGACIONDESTINO is null, "
                                + "EMPRESAS.EMPCODM, "
                            + "IF("
                                + "not ALMACENEMPRESADESTINO is null and not ALMACENDELEGACIONDESTINO is null, "
                                    + "GDELEGAC.DELCOD, "
                                + "IF("
                                    + "not ALMACENPROYECTODESTINO is null and TIPOASIGNACIONDESTINO is null, "
                                        + "OBRAS.OBRCODM, "
                                        + "IF("
                                            // Añade el nº de presupuesto.
                                            + "not PROYECTOCODIGODESTINO is null and TIPOASIGNACIONDESTINO ='OB', "
                                                + "CONCAT_WS('', OBRAS.OBRCODM, '|', OBRAPRES.TPRECOD, '|', PROYECTOCAPITULODESTINO, '|', PROYECTOUNIDADOBRADESTINO, '|', PROYECTOCONTRATODESTINO, '|', PROYECTOUNITARIODESTINO), "
                                            // Añade el código alfa del trabajador.
                                            + "IF("
                                                + "not TRABAJADORDESTINO is null and TIPOASIGNACIONDESTINO = 'GP', "
                                                    + "TRABAJAD.TRAORDENM, "
                                                    + "'ERROR'"
                                            + ")"
                                        + ")"
                                + ")"
                            + ")"
                        + ") Destino, "

                // Descr. Destino
                        + "IF("
                            + "not ALMACENEMPRESADESTINO is null and ALMACENDELEGACIONDESTINO is null, "
                                + "CONCAT_WS('', EMPRESAS.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS.EMPCODM,']'), "
                            + "IF("
                                + "not ALMACENEMPRESADESTINO is null and not ALMACENDELEGACIONDESTINO is null, "
                                    + "CONCAT_WS('', EMPRESAS.EMIBDEN" + MysqlCollate + ",' [',EMPRESAS.EMPCODM,'] | ', GDELEGAC.DELDES" + MysqlCollate + ",' [',GDELEGAC.DELCOD,']'), "
                                + "IF("
                                    + "not ALMACENPROYECTODESTINO is null and TIPOASIGNACIONDESTINO is null, "
                                        + "CONCAT_WS('', OBRAS.OBRDES" + MysqlCollate + ",' [',OBRAS.OBRCODM,']'), "
                                        + "IF("
                                            // Añade el nº de presupuesto.
                                            + "not PROYECTOCODIGODESTINO is null and TIPOASIGNACIONDESTINO ='OB', "
                                                + "CONCAT_WS('', OBRAS.OBRCODM, ' ', OBRAPRES.TPRECOD, ' ', PROYECTOCAPITULODESTINO, ' ', PROYECTOUNIDADOBRADESTINO, ' ', PROYECTOCONTRATODESTINO, ' ', PROYECTOUNITARIODESTINO), "
                                            // Añade el código alfa del trabajador.
                                            + "IF("
                                                + "not TRABAJADORDESTINO is null and TIPOASIGNACIONDESTINO = 'GP', "
                                                    + "CONCAT_WS('', TRABAJAD.TRAAP1" + MysqlCollate + ", ' ', TRABAJAD.TRAAP2" + MysqlCollate + ", ' ', TRABAJAD.TRANOM" + MysqlCollate + ", ' [', TRABAJAD.TRAORDENM, ']'), "
                                                    + "'ERROR'"
                                            + ")"
                                        + ")"
                                + ")"
                            + ")"
                        + ") DestinoDescr, "

                // Importes
                        + "CANTIDAD * PRECIOORIGENMB * -1 ImporteMonedaBase, "
                        + "MONEDAORIGENMB MonedaBase, "
                        + "CANTIDAD * PRECIOORIGENMO * -1 ImporteMonedaOrigen, "
                        + "MONEDAORIGENMO MonedaOrigen, "
                        + "'' Empresa "

                        + "FROM TRASPASOSMATERIALES "
                        + "LEFT JOIN EMPRESAS ON (ALMACENEMPRESADESTINO = EMPRESAS.EMIBCOD) "
                        + "LEFT JOIN GDELEGAC ON (ALMACENEMPRESADESTINO = GDELEGAC.EMIBCOD and ALMACENDELEGACIONDESTINO = GDELEGAC.DELCOD) "
                        + "LEFT JOIN OBRAS ON (ALMACENPROYECTODESTINO = OBRAS.OBRCOD OR PROYECTOCODIGODESTINO = OBRAS.OBRCOD) "
                        + "LEFT JOIN OBRAPRES ON (OBRAPRES.OBRCOD = OBRAS.OBRCOD and OBRAPRES.OBRTPRECOS = 'S') "
                        + "LEFT JOIN TRABAJAD ON (TRABAJAD.TRAORDEN = TRABAJADORDESTINO)"
                        + "WHERE ";
                    // The warehouse is matched on the origin columns. Any tipoAlmacen other than
                    // EMP, DEL or PRO adds no warehouse condition here.
                    switch (tipoAlmacen)
                    {
                        case "EMP": sql += "ALMACENEMPRESAORIGEN = '" + Converter.fixString(codAlmacen) + "' AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN is NULL AND TIPOASIGNACIONORIGEN is NULL AND ";
                            break;
                        case "DEL": sql += "ALMACENEMPRESAORIGEN = '" + Converter.fixString(codEmpresa) + "' AND ALMACENDELEGACIONORIGEN = '" + Converter.fixString(codAlmacen) + "' AND ALMACENPROYECTOORIGEN is NULL AND TIPOASIGNACIONORIGEN is NULL AND ";
                            break;
                        // For a project origin, only the company and delegation columns must be
                        // null, next to the project code. No assignment-type condition is added in
                        // this case.
                        case "PRO": sql += "ALMACENEMPRESAORIGEN is NULL AND ALMACENDELEGACIONORIGEN is NULL AND ALMACENPROYECTOORIGEN = '" + Converter.fixString(codAlmacen) + "' AND ";
                            break;
                    }
                    // Same inclusive date range and article filter as the other branches.
                    sql += "IDARTICULO = " + idArticulo + " AND FECHA >= " + DateUtil.getDateRepresentation(fechaDesde) + " AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta) + " COLLATE utf8_bin ";
                }
            }

            if (tipoTransaccion == "TODOS")
                sql += "UNION ALL ";

            
            // Consultamos los inventarios
            if (tipoTransaccion == "TODOS" || tipoTransaccion == "INV")
            {
                // Inventory counts appear only where the counted stock differs from the calculated
                // stock. The difference goes to Entrada when it is positive and to Salida as a
                // negative number when it is not. For example, real 12 and calculated 10 give
                // Entrada 2 and Salida 0, while real 7 and calculated 10 give Entrada 0 and Salida
                // -3. VALOR fills both amount columns and the company currency fills both currency
                // columns. Unlike the other branches, tipoAlmacen and codAlmacen are compared
                // directly with the stored TIPOALMACEN and IDALMACEN.
                sql += "SELECT FECHA Fecha, "
                    + "'INV' TipoTransaccion, "
                    + "IDINVENTARIO Numero, "
                    + "IF (STOCKREAL >= STOCKCALCULADO, STOCKREAL - STOCKCALCULADO, 0) Entrada, "
                    + "IF (STOCKREAL < STOCKCALCULADO, STOCKREAL - STOCKCALCULADO, 0) Salida, "
                    + "'' ProveedorOrigen, "
                    + "'' ProveedorOrigenDescr, "
                    + "'' Destino, "
                    + "'' DestinoDescr, "
                    + "VALOR ImporteMonedaBase, "
                    + "EMPRESAS.EMMONCOD MonedaBase, "
                    + "VALOR ImporteMonedaOrigen, "
                    + "EMPRESAS.EMMONCOD MonedaOrigen, "
                    + "'' Empresa "
                    + "FROM INVENTARIOSARTICULOS "
                    + "LEFT JOIN EMPRESAS ON (INVENTARIOSARTICULOS.EMIBCOD = EMPRESAS.EMIBCOD) "
                    + "WHERE INVENTARIOSARTICULOS.EMIBCOD = '" + Converter.fixString(codEmpresa) + "' AND TIPOALMACEN = '" + Converter.fixString(tipoAlmacen) + "' AND IDALMACEN = '" + Converter.fixString(codAlmacen) + "' AND IDARTICULO = " + idArticulo + " AND FECHA >= " + DateUtil.getDateRepresentation(fechaDesde) + " AND FECHA <= " + DateUtil.getDateRepresentation(fechaHasta) + " COLLATE utf8_bin " +
                    "AND STOCKREAL <> STOCKCALCULADO";
            }


            // When the filters enable no source, for example "tipo_movimiento_salida" with FAC,
            // nothing is appended after the opening parenthesis. The method then returns without
            // querying and leaves the container as it was.
            if (sql.EndsWith("FROM ("))
                return;

            // Ordenamos por fecha
            sql += ") LISTA_MOVIMIENTOS ORDER BY Fecha, Numero";

            // A page is read only when begin is zero or more and less than end. Values such as -1
            // and 20, or 10 and 10, read every row.
            if (-1 < begin && begin < end)
                this.readPagination(sql, begin, end, false);
            else
                this.read(sql, false);
        }


        /// <summary>
        /// Each result row becomes a MovimientoArticuloInfoDataBase entry that shares this
        /// container's dataBaseAccess and is added in the order the query returned it.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                MovimientoArticuloInfoDataBase entry = new MovimientoArticuloInfoDataBase(this.dataBaseAccess);
                entry.load(reader);
                this.Add(entry);
            }
        }
    }
}
