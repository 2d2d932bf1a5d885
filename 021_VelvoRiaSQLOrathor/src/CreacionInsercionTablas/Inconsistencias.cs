/*
 * Runs repair passes over an accounting and invoicing database through a shared BBDD object. It
 * deletes Cosfaoc invoice headers that have no CosFaol lines, and CosFaol lines that have neither
 * a header nor a Facalb1 match. It also fills missing accounting and invoice dates, clears client
 * and commercial delegations that point at nothing, realigns counters to the highest value in
 * their detail tables, rebuilds GrupSG1 and replaces NULL text columns with a single space.
 * ResolverInconsistencias calls most of these passes in a set order, and
 * ResolverNulosCambioContable calls the NULL-replacing sweeps table by table. Most passes open a
 * transaction, load candidate rows into a DataTable, build one statement per row with the
 * objBBDD.SQL helpers, add up the affected-row counts and commit; on an exception they log and
 * roll back instead of rethrowing. The class keeps no state, and the only ambient value read is
 * DatosUserGeneral.Empresa, which limits the delegation pass to one company.
 */
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;
using System;
using System.Data;

namespace VelvoRia.SQLOrathor.CreacionInsercionTablas
{
    /// <summary>
    /// Holds only static methods and no fields, so each call depends on the BBDD passed in, the
    /// database contents and, for the delegation pass, DatosUserGeneral.Empresa.
    /// </summary>
    public class Inconsistencias
    {
        /// <summary>
        /// Resuelve las inconsistencias conocidas de la base de datos.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ResolverInconsistencias(BBDD objBBDD)
        {
            
            // The passes run one after another on the same BBDD, each in its own transaction where
            // it opens one, so a pass that rolls back does not undo passes already committed. Most
            // passes catch and log their own exceptions, so one failure does not stop the next
            // pass. NulosProductos and CCostoNuloCosfaol have no handler, so an exception from
            // either leaves this method, and one from NulosProductos means CCostoNuloCosfaol is
            // not reached. The counts returned by the private passes are discarded here.
            EliminarCabeceraCosfaocQueNoTengaLineasEnCosFaol(objBBDD);
            EliminarLineasCosFaolQueNoEstanEnCosfaoc(objBBDD);
			// This pass comes before the invoice-date pass below because that pass copies FCGFecC
			// into an empty FCGFec. A header that gets FCGFecC here and still has an empty FCGFec
			// therefore receives that accounting date rather than the current time.
			ActualizarFechaContabilizacionEnCosfaocYcosFaol(objBBDD);
            ActualizarFechaFacturaEnCosfaocYcosFaol(objBBDD);
			// Clears delegation codes on GAVCab only for the company held in
			// DatosUserGeneral.Empresa; none of the other passes called here filter by company.
			AnularDelegacionesNoExistentesDeAlbaranes(objBBDD);
			// Touches only PediCab and PediLin, tables that no earlier pass in this sequence reads
			// or writes.
			ActualizarContadores(objBBDD);
            // Only the Empresas rows themselves are deleted; rows in other tables that carry the
            // same blank company code are left in place.
            EliminarEmpresasConCodigoEnBlanco(objBBDD);
			// Public, so it can also be called on its own with a BBDD; here it rebuilds GrupSG1
			// from the group codes in GrupSG.
			ActualizarGrupSG1(objBBDD);
			// Works only on DESCOMP.ParDesPla rows that are NULL; the count it returns is not used
			// here.
			NulosPlanificacionDescompuestos(objBBDD);
			// NulosProductos is public and returns nothing, so, unlike the private passes above,
			// nothing about its effect comes back to this method.
			NulosProductos(objBBDD);
			// Turns the text value '0' in COSFAOL.FCGLCosto into a single space, the same blank
			// value that other columns in this class receive.
			CCostoNuloCosfaol(objBBDD);
        }

        /// <summary>
        /// Duplica las comillas simples de un valor que se concatena en una sentencia SQL.
        /// </summary>
        /// <param name="strValor">Valor a escapar.</param>
        private static string EscaparCadena(string strValor)
        {
            // Only single quotes are doubled, which keeps the value inside the quoted literal that
            // callers write around it: ab'c becomes ab''c. Null stays null, and concatenating a
            // null string in C# inserts nothing, so the literal becomes ''.
            return strValor == null ? null : strValor.Replace("'", "''");
        }

        /// <summary>
        /// Elimina en la base de datos los registros de cabecera de CosFaol que no deberían estar ya que
        /// no disponen de lineas de detalle.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long EliminarCabeceraCosfaocQueNoTengaLineasEnCosFaol(BBDD objBBDD)
        {
            // The SQL variables start as empty strings so that the catch block can log them even
            // when the failure comes before a DELETE has been built.
            string strSQL = "";
            string strSQLEjecutar = "";
            long lngRegistrosEliminados = 0;
            // Filled by CargarDataTable with one row per header that has no lines; the aliases
            // Empresa, Proveedor, NumeroFactura and FechaFactura are the column names the loop
            // reads back.
            DataTable dtbCosFaoc = new DataTable();

            try
            {
                // Selects headers for which no CosFaol row matches all five key columns: company,
                // FCGAlbFac, supplier, invoice number and invoice date. A header whose lines
                // differ from it in any one of these, for example the date, counts as having no
                // lines and is deleted. The ' ' in the subquery is only a placeholder, since NOT
                // EXISTS tests for rows, not for values.
                strSQL = "SELECT EmIBCod AS Empresa, FCGAlbFac, PrRCod AS Proveedor, FCGNro AS NumeroFactura, FCGFec AS FechaFactura" +
                         " FROM Cosfaoc" +
                         " WHERE NOT EXISTS" +
                             " (SELECT ' '" +
                             " FROM CosFaol" +
                             " WHERE CosFaoc.EmIBCod = CosFaol.EmIBCod" +
                             " AND CosFaoc.FCGAlbFac = CosFaol.FCGAlbFac" +
                             " AND CosFaoc.PrRCod = CosFaol.PrRCod" +
                             " AND CosFaoc.FCGNro = CosFaol.FCGNro" +
                             " AND CosFaoc.FCGFec = CosFaol.FCGFec)";

                // The transaction is opened before the SELECT so that the rows are read and
                // deleted in one transaction; an exception in either step leads to the rollback in
                // the catch block.
                objBBDD.beginTransaction(); 
                objBBDD.CargarDataTable(dtbCosFaoc,strSQL);                
                
                foreach (DataRow drwCosFaoc in dtbCosFaoc.Rows)
                {
                    // The fragments from TratarCadena, TratarNumero and TratarFecha are joined
                    // with a bare AND and follow WHERE with no space, so the SQL is valid only if
                    // each fragment brings its own leading and trailing spaces.
                    strSQLEjecutar = "DELETE FROM Cosfaoc WHERE" +
                                          objBBDD.SQL.TratarCadena("Emibcod", drwCosFaoc["Empresa"]) + "AND" +
                                         objBBDD.SQL.TratarCadena("FCGAlbFac", drwCosFaoc["FCGAlbFac"]) + "AND" +
                                        objBBDD.SQL.TratarNumero("PrRCod", drwCosFaoc["Proveedor"]) + "AND" +
                                            objBBDD.SQL.TratarCadena("FCGNro", drwCosFaoc["NumeroFactura"]) + "AND" +
                                            objBBDD.SQL.TratarFecha("FCGFec", drwCosFaoc["FechaFactura"]);
                    // The total adds what each ExecuteNonQuery reports. If two headers share the
                    // same key and the call reports affected rows, the SELECT returns two rows,
                    // the first DELETE removes both and adds 2, and the second finds nothing and
                    // adds 0, so each header is counted once.
                    lngRegistrosEliminados = lngRegistrosEliminados  + objBBDD.ExecuteNonQuery( strSQLEjecutar);
                }
                // Commits only after every DELETE has run; a failing statement sends control to
                // the catch block, and this pass's deletions are rolled back together.
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                // Logs the SELECT and the last DELETE built, which is the statement that failed
                // when the exception came from ExecuteNonQuery.
                Log.LogException(e, new string[] { strSQL, strSQLEjecutar });
                try
                {
                    // The rollback has its own try so that a failure while rolling back is logged
                    // rather than thrown; this method does not rethrow, so ResolverInconsistencias
                    // carries on with the next pass.
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }
            // On the failure path the count still includes rows deleted before the exception, even
            // though those deletions belonged to the rolled-back transaction.
            return lngRegistrosEliminados;            
        }        
        
        
        /// <summary>
        /// Elimina en la base de datos las líneas de detalle de CosFaol que no tienen cabecera en CosFaoc.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long EliminarLineasCosFaolQueNoEstanEnCosfaoc(BBDD objBBDD)
        {
            string strSQL = "";
            string strSQLEjecutar = "";
            long lngRegistrosEliminados = 0;
            DataTable dtbCosFaol = new DataTable();

            try
            {
                // Picks lines with FcgLast 0 or NULL that have no Cosfaol header with the same
                // five key columns and no Facalb1 row for the same company, supplier, invoice
                // number and invoice date. Facalb1 is matched on FLNro and FLFec, and FCGAlbFac
                // plays no part in that match, so a line tied to a Facalb1 row is kept even
                // without a header. Lines with any other FcgLast value are not selected.
                strSQL = "SELECT emibcod AS Empresa, FCGAlbFac, PrRCod AS Proveedor, FCGNro AS NumeroFactura, FCGFec AS FechaFactura" +
                         " FROM Cosfaol" +
                         " WHERE (FcgLast = 0 OR FcgLast IS NULL)" +
                            " AND NOT EXISTS" +
                                 " (" +
                                 " SELECT ' '" +
                                 " FROM Cosfaoc" +
                                 " WHERE cosfaol.emibcod = Cosfaoc.emibcod" +
                                 " AND cosfaol.FCGAlbFac = Cosfaoc.FCGAlbFac" +
                                 " AND cosfaol.PrRCod = Cosfaoc.PrRCod" +
                                 " AND cosfaol.FCGNro = Cosfaoc.FCGNro" +
                                 " AND cosfaol.FCGFec = Cosfaoc.FCGFec)" +
                            " AND NOT EXISTS" +
                                 " (" +
                                 " SELECT ' '" +
                                 " FROM Facalb1" +
                                 " WHERE cosfaol.emibcod = Facalb1.emibcod" +
                                 " AND cosfaol.PrRCod = Facalb1.PrRCod" +
                                 " AND cosfaol.FCGNro = Facalb1.FLNro" +
                                 " AND cosfaol.FCGFec = Facalb1.FLFec)";


                // As in the header pass, the SELECT and the deletions share one transaction, so
                // the line set read is the one deleted.
                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbCosFaol, strSQL);               
                foreach (DataRow drwCosFaol in dtbCosFaol.Rows)
                {
                    // The delete repeats the five-column key and the FcgLast condition but not the
                    // Facalb1 condition. It removes every unflagged line with that key, and those
                    // are the lines that had no header.
                    strSQLEjecutar = "DELETE FROM Cosfaol WHERE" +
                                           objBBDD.SQL.TratarCadena("Emibcod", drwCosFaol["Empresa"]) + "AND" +
                                         objBBDD.SQL.TratarCadena("FCGAlbFac", drwCosFaol["FCGAlbFac"]) + "AND" +
                                         objBBDD.SQL.TratarNumero("PrRCod", drwCosFaol["Proveedor"]) + "AND" +
                                         objBBDD.SQL.TratarCadena("FCGNro", drwCosFaol["NumeroFactura"]) + "AND" +
                                         objBBDD.SQL.TratarFecha("FCGFec", drwCosFaol["FechaFactura"]) + " AND (FcgLast = 0 OR FcgLast IS NULL)";
                    // Rows from the SELECT that repeat a key already deleted find nothing left and
                    // add 0, so the total counts each deleted line once.
                    lngRegistrosEliminados = lngRegistrosEliminados + objBBDD.ExecuteNonQuery( strSQLEjecutar);
                }
                objBBDD.commitTransaction();                
            }
            catch (Exception e)
            {
                // The log carries the selection and the last DELETE built, enough to rerun the
                // failing statements by hand.
                Log.LogException(e, new string[] { strSQL, strSQLEjecutar});
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }

            }

            // Returns 0 when no lines without a header are found, since the loop never runs.
            return lngRegistrosEliminados;
        }


        /// <summary>
        /// Actualiza si fuera diferente, las fechas de contabilización de CosFaol y CosFaoc.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long ActualizarFechaContabilizacionEnCosfaocYcosFaol(BBDD objBBDD)
        {
            long lngRegistrosActualizados =0;
            string strSQL = "";
            string strSQLCosFaoc = "";
            string strSQLCosFaol = "";
            DataTable dtbCosFaoSop = new DataTable();            

            try
            {
                // Joins each header to its CosFaol lines, then to Facalb1 on company, supplier,
                // invoice number and date, then to FacSop through Facalb1's FNro and FFec;
                // FacSop's FSFecAst is the date to apply. CosFaol is joined without FCGAlbFac, but
                // the WHERE keeps only headers with FCGAlbFac 'A'. A row qualifies when the line's
                // FCGLast passes the NoNuloNumerico test and either the line's FCGLFecC or the
                // header's FCGFecC passes the NuloFecha test. DISTINCT collapses the repeats that
                // several lines of one header create.
                strSQL = "SELECT DISTINCT CosFaoc.EmIBCod AS Empresa, CosFaoc.PrRCod AS Proveedor, CosFaoc.FCGNro AS NumeroFactura, CosFaoc.FCGFec AS FechaFactura, FacSop.FSFecAst AS FechaAsiento" +
                                " FROM ((CosFaoc" +
                                " INNER JOIN CosFaol ON CosFaoc.EmIBCod = CosFaol.EmIBCod" +
                                " AND CosFaoc.PrRCod = CosFaol.PrRCod" +
                                " AND CosFaoc.FCGNro = CosFaol.FCGNro" +
                                " AND CosFaoc.FCGFec = CosFaol.FCGFec)" +
                                " INNER JOIN Facalb1 ON CosFaoc.EmIBCod = Facalb1.EmIBCod" +
                                " AND CosFaoc.PrRCod = Facalb1.PrRCod" +
                                " AND CosFaoc.FCGNro = Facalb1.Flnro" +
                                " AND CosFaoc.FCGFec = Facalb1.FLFec)" +
                                " INNER JOIN FacSop ON Facalb1.EmIBCod = FacSop.EmIBCod" +
                                " AND Facalb1.PrRCod = FacSop.FSPro" +
                                " AND Facalb1.FFec = FacSop.FSFec" +
                                " AND Facalb1.FNro = FacSop.FSNro" +
                                " WHERE CosFaoc.FCGAlbFac = 'A'" +
                                " AND " + objBBDD.SQL.NoNuloNumerico("CosFaol.FCGLast") + 
                                "AND (" + objBBDD.SQL.NuloFecha("CosFaol.FCGLFecC") + 
                                "OR " + objBBDD.SQL.NuloFecha("CosFaoc.FCGFecC") + ")";

                // Opened before the SELECT so that the rows read and the updates made from them
                // belong to one transaction.
                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbCosFaoSop, strSQL);
                              
                // If one header links to FacSop rows with different FSFecAst values, DISTINCT
                // keeps one row per date and both updates run for each of them, so the date of the
                // last row processed is the one left in the table.
                foreach (DataRow drwCosFaoSop in dtbCosFaoSop.Rows)
                {
                    // Sets the header's FCGFecC to the posting date. FCGAlbFac 'A' is repeated in
                    // the WHERE because the four selected key columns do not include it, so
                    // headers with the same key and another FCGAlbFac are left unchanged.
                    strSQLCosFaoc = "UPDATE Cosfaoc SET FCGFecC = " + objBBDD.SQL.TratarFecha(drwCosFaoSop["FechaAsiento"]) + " WHERE FCGAlbFac = 'A' AND" +
                                objBBDD.SQL.TratarCadena("EmIBCod", drwCosFaoSop["Empresa"]) + "AND" +
                                objBBDD.SQL.TratarNumero("PrRCod", drwCosFaoSop["Proveedor"]) + "AND" +
                                objBBDD.SQL.TratarCadena("FCGNro", drwCosFaoSop["NumeroFactura"]) + "AND" +
                                objBBDD.SQL.TratarFecha("FCGFec", drwCosFaoSop["FechaFactura"]);
                    // Sets FCGLFecC on every CosFaol line with that key and FCGAlbFac 'A', not
                    // only on the lines that met the FCGLast and null-date tests. A header with
                    // three lines, only one of them missing the date, gets all three updated.
                    strSQLCosFaol = "UPDATE Cosfaol SET FCGLFecC = " + objBBDD.SQL.TratarFecha(drwCosFaoSop["FechaAsiento"]) + " WHERE FCGAlbFac = 'A' AND" +
                                   objBBDD.SQL.TratarCadena("EmIBCod", drwCosFaoSop["Empresa"]) + "AND" +
                                   objBBDD.SQL.TratarNumero("PrRCod", drwCosFaoSop["Proveedor"]) + "AND" +
                                   objBBDD.SQL.TratarCadena("FCGNro", drwCosFaoSop["NumeroFactura"]) + "AND" +
                                   objBBDD.SQL.TratarFecha("FCGFec", drwCosFaoSop["FechaFactura"]);
                    // Both statements add to one total: if ExecuteNonQuery reports affected rows,
                    // a header with three matching lines adds 1 for the header and 3 for the
                    // lines.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLCosFaoc);
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLCosFaol);
                }                
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                // Both UPDATE strings are built before either runs, so the logged pair belongs to
                // the same selected row, or both are empty if the failure came before the loop.
                Log.LogException(e, new string[] { strSQL, strSQLCosFaoc, strSQLCosFaol });
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }
            // The total counts headers and lines together and cannot tell them apart.
            return lngRegistrosActualizados;
        }


        /// <summary>
        /// Actualiza si fuera diferente, las fechas de facturas de CosFaol y CosFaoc.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long ActualizarFechaFacturaEnCosfaocYcosFaol(BBDD objBBDD)
        {
            string strSQL = "";
            string strSQLEjecutar = "";        
            long lngRegistrosActualizados = 0;
            DataTable dtbCosFaoc = new DataTable();            

            try
            {
                // Selects every header whose FCGFec passes the NuloFecha test and brings FCGFecC
                // along as the replacement date. FCGFec itself is not selected because the UPDATEs
                // below find the rows by the same null test instead of by date.
                strSQL = "SELECT emibcod AS Empresa, FCGAlbFac, PrRCod AS Proveedor, FCGNro AS NumeroFactura, FCGFecC AS FechaContabilizacion" +
                         " FROM Cosfaoc" +
                         " WHERE " + objBBDD.SQL.NuloFecha("FCGFec");
                
                objBBDD.beginTransaction();                
                objBBDD.CargarDataTable(dtbCosFaoc, strSQL);                
                foreach (DataRow drwCosFaoc in dtbCosFaoc.Rows)
                {
                    // The replacement date is worked out in the DataRow. A DBNull accounting date
                    // becomes DateTime.Now, read separately for each row, so headers updated in
                    // one run can differ by the time the loop takes. The DataRow change only feeds
                    // the SQL built below; the DataTable is not written back.
                    if (drwCosFaoc["FechaContabilizacion"] == System.DBNull.Value)
                        drwCosFaoc["FechaContabilizacion"] = DateTime.Now;
                    else
                    {
                        // A non-null accounting date is also treated as empty, and replaced by the
                        // current time, when it equals the value objBBDD.SQL.NuloFecha() returns;
                        // any other date is kept and copied into FCGFec. Convert.ToDateTime throws
                        // if the column holds something it cannot convert, and the catch block
                        // then rolls back the whole pass.
                        DateTime dtFchContabil = Convert.ToDateTime(drwCosFaoc["FechaContabilizacion"]);
                        if (dtFchContabil.Equals(objBBDD.SQL.NuloFecha()))
                            drwCosFaoc["FechaContabilizacion"] = DateTime.Now;
                    }
                    // The WHERE uses company, FCGAlbFac, supplier and invoice number plus the null
                    // test on FCGFec. Two headers with the same key and an empty date both receive
                    // the date of whichever row runs first, and the second UPDATE then matches
                    // nothing because FCGFec is no longer empty.
                    strSQLEjecutar = "UPDATE Cosfaoc SET FCGFec = " + objBBDD.SQL.TratarFecha(drwCosFaoc["FechaContabilizacion"]) + " WHERE " +
                                        objBBDD.SQL.TratarCadena("Emibcod", drwCosFaoc["Empresa"]) + "AND" +
                                        objBBDD.SQL.TratarCadena("FCGAlbFac", drwCosFaoc["FCGAlbFac"]) + "AND" +
                                        objBBDD.SQL.TratarNumero("PrRCod", drwCosFaoc["Proveedor"]) + "AND" +
                                        objBBDD.SQL.TratarCadena("FCGNro", drwCosFaoc["NumeroFactura"]) + "AND" +
                                        objBBDD.SQL.NuloFecha("FCGFec");

                    // The header update is added to the total before strSQLEjecutar is reused for
                    // the lines.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLEjecutar);

                    // Gives the matching CosFaol lines the same date, but only those whose own
                    // FCGFec also passes the null test; lines that already carry a date keep it,
                    // even when it differs from the header's new one.
                    strSQLEjecutar = "UPDATE Cosfaol SET FCGFec = " + objBBDD.SQL.TratarFecha(drwCosFaoc["FechaContabilizacion"]) + " WHERE " +
                                        objBBDD.SQL.TratarCadena("Emibcod", drwCosFaoc["Empresa"]) + "AND" +
                                        objBBDD.SQL.TratarCadena("FCGAlbFac", drwCosFaoc["FCGAlbFac"]) + "AND" +
                                        objBBDD.SQL.TratarNumero("PrRCod", drwCosFaoc["Proveedor"]) + "AND" +
                                        objBBDD.SQL.TratarCadena("FCGNro", drwCosFaoc["NumeroFactura"]) + "AND" +
                                        objBBDD.SQL.NuloFecha("FCGFec");

                   // Header and line updates feed one total, so a header with two undated lines
                   // adds 3.
                   lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLEjecutar);
                }                
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                // strSQLEjecutar holds only the last statement built, which may be the header or
                // the line UPDATE depending on where the failure occurred.
                Log.LogException(e, new string[] { strSQL, strSQLEjecutar});
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }

            return lngRegistrosActualizados;
        }

        /// <summary>
        /// Elimina la delegación de los albaranes si ha sido borrada la tabla donde estaba esa delegación.
        /// </summary>
        /// <param name="objBBDD">Clase BBDD a utilizar.</param>
        private static long AnularDelegacionesNoExistentesDeAlbaranes(BBDD objBBDD)
        {
            // One counter covers both the client and the commercial delegation clean-ups.
            long lngRegistrosActualizados = 0;
            try
            {                
                DataTable dtbGAVCab;
                string strSQL;
                string strSQLUpdate;

                //eliminamos delegaciones de cliente                
                dtbGAVCab = new DataTable();
                // Selects orders of the current company whose GAVDelE is not a single space and
                // whose number is missing from the set of orders that find a TeCliDir row for
                // their client (GAVCliC) and delegation (GAVDelE). A NULL GAVDelE fails the <> ' '
                // test and is not selected. The company value is passed through EscaparCadena
                // because it is written into the SQL as a quoted literal.
                strSQL = "SELECT GAVNro FROM GAVCab WHERE GAVEmp = '" +
                            EscaparCadena(DatosUserGeneral.Empresa) + "' AND GAVDelE <> ' ' AND GAVNro NOT IN" +
                            " (SELECT GAVNro FROM GAVCab INNER JOIN TeCliDir ON GAVCab.GAVCliC = TeCliDir.CltCod AND GAVCab.GAVDelE = TeCliDir.CltDiCod" +
                            " WHERE GAVEmp = '" + EscaparCadena(DatosUserGeneral.Empresa) + "')";

                // The transaction opens after the first SELECT is built and covers both clean-ups,
                // so the client and commercial changes commit or roll back together.
                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbGAVCab, strSQL);
                
                // The statement ends with GAVNro = and each row's number is appended as plain
                // text, which gives valid SQL for a numeric GAVNro: for order 1234 it ends with
                // GAVNro =1234. A cleared client delegation is stored as a single space.
                strSQLUpdate = "UPDATE GAVCab SET GAVDelE = ' ' WHERE GAVEmp = '" + EscaparCadena(DatosUserGeneral.Empresa) + "' AND GAVNro =";
                foreach( DataRow dtrGAVCab in dtbGAVCab.Rows)
                {
                    // Each update is limited by company as well as by number, so an order with the
                    // same number under another company is left alone.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLUpdate + Convert.ToString(dtrGAVCab["GAVNro"]));
                }
                

                //eliminamos delegaciones comerciales
                dtbGAVCab = new DataTable();
                // Same shape for the commercial delegation: orders with a non-zero GAVDelC that
                // has no GDelegac row with that DelCod. GDelegac is matched on the code only, not
                // on the company.
                strSQL = "SELECT GAVNro FROM GAVCab WHERE GAVEmp = '" +
                            EscaparCadena(DatosUserGeneral.Empresa) + "' AND GAVDelC <> 0 AND GAVNro NOT IN" +
                            " (SELECT GAVNro FROM GAVCab INNER JOIN GDelegac ON GAVCab.GAVDelC = GDelegac.DelCod" +
                            " WHERE GAVEmp = '" + EscaparCadena(DatosUserGeneral.Empresa) + "')";

                // A new DataTable is created before this load, so rows from the client query are
                // not mixed into the commercial one.
                objBBDD.CargarDataTable(dtbGAVCab, strSQL);
                
                // A cleared commercial delegation is stored as 0, while a cleared client
                // delegation is stored as a space.
                strSQLUpdate = "UPDATE GAVCab SET GAVDelC = 0 WHERE GAVEmp = '" + EscaparCadena(DatosUserGeneral.Empresa) + "' AND GAVNro =";
                foreach (DataRow dtrGAVCab2 in dtbGAVCab.Rows)
                {
                    // Adds to the same counter as the client clean-up, so an order cleared in both
                    // passes counts twice.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLUpdate + Convert.ToString(dtrGAVCab2["GAVNro"]));
                }

                // Committed once, after both loops have run.
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                // Only the exception is logged here: the SQL strings are declared inside the try
                // block and are out of scope in the catch.
                Log.LogException(e);
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }

            }
            return lngRegistrosActualizados;
        }


        /// <summary>
        /// Actualiza los contadores de las tablas donde el número recuperado es incorrecto... establece el máximo número.
        /// </summary>
        /// <param name="objBBDD">Classe de BBDD a utilizar.</param>
        private static long ActualizarContadores(BBDD objBBDD)
        {
            string strSQL = "";
            string strSQLUpdate ="";
            long lngRegistrosActualizados = 0;
            DataTable dtbPEDICAB = new DataTable();
            
            try
            {
                strSQL = "SELECT PediCab.PEEmp AS PEEmp, PediCab.PECont AS PECont, MAX(PediLin.PelCont) AS Maximo FROM PediCab" +
                         " INNER JOIN PediLin ON  PediCab.PEEmp = PediLin.PEEmp AND PediCab.PECont = PediLin.PECont" +
                         " GROUP BY PediCab.PEEmp, PediCab.PECont, PediCab.PeContL" +
                         " HAVING PediCab.PeContL <> MAX(PediLin.PelCont)";
                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbPEDICAB, strSQL);

                // Takes the SQL helper once for the whole loop; the other passes read objBBDD.SQL
                // on each use.
                SQL objSQL = objBBDD.SQL;    
                foreach (DataRow drwPEDICAB in dtbPEDICAB.Rows)
                {
                    // TratarNumeroNonQuery takes only the value, for the SET clause, while the
                    // WHERE parts use the overloads that take a column name as well.
                    strSQLUpdate = "UPDATE PediCab SET PeContL =" +
                                        objSQL.TratarNumeroNonQuery(drwPEDICAB["Maximo"]) +
                                    "WHERE" +
                                        objSQL.TratarCadena("PEEmp", drwPEDICAB["PEEmp"]) +
                                    "AND" +
                                        objSQL.TratarNumero("PECont", drwPEDICAB["PECont"]);
                    // The total is the sum of the rows the updates report for PediCab.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLUpdate);
                }
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                Log.LogException(e,new string[]{strSQL, strSQLUpdate});
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }

            }

            return lngRegistrosActualizados;
        }


        /// <summary>
        /// Elimina las empresas con el campo EMIBCOD false (nulo o '').
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long EliminarEmpresasConCodigoEnBlanco(BBDD objBBDD)
        {
            string strSQL = "";
            string strSQLDelete = "";
            long lngRegistrosActualizados = 0;
            DataTable dtbEMPRESAS = new DataTable();            

            try
            {
                // Selects every company whose EmIBCod passes the blank test that
                // objBBDD.SQL.NuloCaracter builds; the code is read back so that each DELETE can
                // name it.
                strSQL = "SELECT EmIBCod AS Empresa" +
                         " FROM Empresas" +
                         " WHERE " + objBBDD.SQL.NuloCaracter("EmIBCod");
                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbEMPRESAS, strSQL);                        
                foreach (DataRow drwEMPRESAS in dtbEMPRESAS.Rows)
                {
                    // Each DELETE matches the code read back through TratarCadena, so several
                    // companies sharing the same blank code are all removed by the first
                    // statement, and the rest report 0.
                    strSQLDelete = "DELETE FROM Empresas WHERE" +
                                        objBBDD.SQL.TratarCadena("Emibcod", drwEMPRESAS["Empresa"]);

                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery(strSQLDelete);
                }

                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { strSQL, strSQLDelete });
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }


            return lngRegistrosActualizados;
        }


        /// <summary>
        /// Actualiza el número de asiento del ejercicio para que coincida con el máximo en la base de datos Asientos.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        private static long ActualizarUltimoNumeroAsiento(BBDD objBBDD)
        {
            string strSQL="";
            string strSQLUpdate = "";
            long lngRegistrosActualizados = 0;
            DataTable dtbAsientos = new DataTable();

            try
            {
                // Finds the highest AsiNro for each company and year in Asientos. With entries 1
                // to 40 for one year, NumeroAsiento is 40 and that Ejercici row gets EjN_Asi 40,
                // whether its stored value was lower or higher. A year with no Asientos rows forms
                // no group and keeps its value.
                strSQL = "SELECT AsiEmp AS Empresa, AsiEje AS Ejercicio, MAX(AsiNro) AS NumeroAsiento" +
                         " FROM Asientos" +
                         " GROUP BY AsiEmp, AsiEje";

                objBBDD.beginTransaction();
                objBBDD.CargarDataTable(dtbAsientos,strSQL);

                foreach (DataRow drwAsiEntos in dtbAsientos.Rows)
                {
                    // The Ejercici row is found by EmIbCod and EjCod, matched to Asientos' AsiEmp
                    // and AsiEje; both are written as strings through TratarCadena.
                    strSQLUpdate = "UPDATE Ejercici SET EjN_Asi = " + objBBDD.SQL.TratarNumeroNonQuery(drwAsiEntos["NumeroAsiento"])  + " WHERE " +
                                       objBBDD.SQL.TratarCadena("EmIbCod", drwAsiEntos["Empresa"]) + "AND" +
                                       objBBDD.SQL.TratarCadena("EjCod", drwAsiEntos["Ejercicio"]);

                    // The statement runs for every group, even where EjN_Asi already holds the
                    // maximum, so the total is the number of matching Ejercici rows rather than
                    // the number actually changed.
                    lngRegistrosActualizados = lngRegistrosActualizados + objBBDD.ExecuteNonQuery( strSQLUpdate);
                }

                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                Log.LogException(e,new string[]{ strSQL,strSQLUpdate});
                try
                {
                    objBBDD.rollbackTransaction();
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                }
            }

            return lngRegistrosActualizados;
        }


        /// <summary>
        /// Devuelve un DataTable con todos los registros de FacSop que no coinciden con los códigos de identificación
        /// fiscal de los proveedores en la tabla de RePro.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>       
        public static DataTable FacSopDniInvalidos(BBDD objBBDD)
        {
            // The caller gets an empty DataTable, not null, when nothing qualifies.
            DataTable dtbResultado = new DataTable();
            // Pairs each FacSop row with the RePro rows of the same supplier code whose PrRDNI
            // differs from the invoice's FsNIF. A NULL on either side makes the <> test unknown,
            // so those rows are not reported. A supplier code with several differing RePro rows
            // yields one result row for each of them.
            string strSQL = "select fc.FSPro as Codigo_Proveedor, fc.FsNIF as DNI_Proveedor, " +
                            "fc.EmIBCod as Empresa, fc.FSOrden, fc.FSFec as Fecha, fc.FSEje as Ejercicio, fc.FSAsi as Asiento, fc.FSMov as Movimiento" +
                            " from FacSop fc inner join RePro rp on fc.FSPro = rp.PrRCod and fc.FSNif <> rp.PrRDNI ";
            // Runs outside any transaction and without a handler, so an error from the query
            // reaches the caller.
            objBBDD.CargarDataTable(dtbResultado, strSQL);
            return dtbResultado;
        }
        
        
        /// <summary>
        /// Quita la fecha de declaración de la declaración pasada como parámetro (mediante empresa, ejercicio, tipo de declaración y periodo).
        /// </summary>
        /// <param name="sEmpresa">Código de la empresa.</param>
        /// <param name="sEjercicio">Código del ejercicio.</param>
        /// <param name="sTipo">Código del tipo de declaración (IVA-IRPF).</param>
        /// <param name="sPeriodo">Periodo de la declaración.</param>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void anularFechaDeclaracion(string sEmpresa, string sEjercicio, string sTipo, string sPeriodo, BBDD objBBDD)
        {
            // Sets DeFec to whatever TratarFecha produces for null, on the DeIVAIRP rows chosen by
            // company, year, type and period. All four values are escaped and quoted, so they are
            // compared as text, and a null argument becomes the empty literal ''.
            string strSQL = "UPDATE DeIVAIRP SET DeFec = " + objBBDD.SQL.TratarFecha(null) + " WHERE DeEmp = '" + EscaparCadena(sEmpresa) + "' AND DeEje = '" + EscaparCadena(sEjercicio) + "' AND DeTip = '" + EscaparCadena(sTipo) + "'" +
                                              " AND DePer = '" + EscaparCadena(sPeriodo) + "'";
           // No transaction and no handler: the caller gets any exception, and the number of rows
           // changed is not returned.
           objBBDD.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Actualiza los registros de GrupSG1 necesarios.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar</param>
        public static void ActualizarGrupSG1(BBDD objBBDD)
        {
            string strSQL = "No ejecutado SQL";
            try
            {
                // The DELETE and the re-insert share one transaction, so if an insert fails the
                // rollback restores the rows the DELETE removed and GrupSG1 is not left empty.
                objBBDD.beginTransaction();
                // Removes all GrupSG1 rows, for every group, before the loop builds them again.
                strSQL = "DELETE FROM GrupSG1";
                objBBDD.ExecuteNonQuery(strSQL);
                // Each GrupCod in GrupSG drives one call, so a group that appears only in GrupSG1
                // is not recreated.
                strSQL = "SELECT GrupCod FROM GrupSG";
                DataTable dtbGrupSG = new DataTable();
                objBBDD.CargarDataTable(dtbGrupSG, strSQL);
                // InsertarOpcionesNuevoGrupo is passed the same BBDD that holds the open
                // transaction. Convert.ToString turns a DBNull GrupCod into an empty string.
                foreach (DataRow drwGrupSG in dtbGrupSG.Rows)
                    GrupSG1.InsertarOpcionesNuevoGrupo(Convert.ToString(drwGrupSG["GrupCod"]), objBBDD, false);
                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                // Rolls back before logging; the log gets a constant message rather than the SQL.
                objBBDD.rollbackTransaction();
                Log.LogException(e, new string[] { "No se finalizó el refresco de la tabla GrupSG1" });
            }
        }

        /// <summary>
        /// Actualiza el campo de Planificación de la tabla de Descompuestos. Con los nulos antiguos causaba problemas en el guardado.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar</param>
        private static long NulosPlanificacionDescompuestos(BBDD objBBDD)
        {
            long lngRegistrosActualizados = 0;
            try
            {
                // The single UPDATE runs in its own transaction.
                objBBDD.beginTransaction();

                // Rewrites every DESCOMP row whose ParDesPla IS NULL with the text
                // TratarNumeroNonQuery returns for null; that text is joined to WHERE with no
                // space of its own.
                string strSQL = "UPDATE DESCOMP SET ParDesPla =" + objBBDD.SQL.TratarNumeroNonQuery(null) + 
                                "WHERE ParDesPla IS NULL";
                // The count is assigned rather than added because there is only one statement.
                lngRegistrosActualizados = objBBDD.ExecuteNonQuery(strSQL);

                objBBDD.commitTransaction();
            }
            catch (Exception e)
            {
                objBBDD.rollbackTransaction();
                Log.LogException(e, new string[] { "No se finalizó la actualización de los nulos DESCOMP.PARDESPLA" });
            }
            // Returns 0 when the UPDATE itself throws, since the assignment never happens.
            return lngRegistrosActualizados;
        }

        /// <summary>
        /// Replaces NULL in Producto.ProdRes with the zero that TratarNumeroNonQuery formats; rows
        /// that already hold a value, zero or not, are untouched.
        /// </summary>
        public static void NulosProductos(BBDD objBBDD)
        {
            // A second run changes nothing, because the first leaves no NULL ProdRes behind.
            string strSQL = "UPDATE Producto SET ProdRes="+objBBDD.SQL.TratarNumeroNonQuery(0)+" WHERE ProdRes IS NULL";

            // No transaction or handler, so a failure here propagates out of
            // ResolverInconsistencias.
            objBBDD.ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// Only the exact text '0' is replaced; NULL and every other value in FCGLCosto are left as
        /// they are.
        /// </summary>
        public static void CCostoNuloCosfaol(BBDD objBBDD)
        {
            string strSQL = "UPDATE COSFAOL SET FCGLCosto = ' ' WHERE FCGLCosto = '0'";

            // Applies to every COSFAOL row, whatever its company or FcgLast.
            objBBDD.ExecuteNonQuery(strSQL);

        }


        /// <summary>
        /// Resolver los nulos de las tablas por las que se pasa el asistente de cambio contable.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar</param>
        public static void ResolverNulosCambioContable(BBDD objBBDD)
        {
            // Calls the table sweeps in a set order with no transaction and no handler, so the
            // first statement that throws stops the sequence and leaves the earlier tables already
            // updated. Each sweep only touches rows where a column IS NULL, so calling this again
            // after a failure changes nothing that already succeeded.
            ActualizoNulosEmpresasCambioContable(objBBDD);
            ActualizoNulosEjerciciCambioContable(objBBDD);
            ActualizoNulosEmpcartCambioContable(objBBDD);
            ActualizoNulosEmpcart1CambioContable(objBBDD);
            ActualizoNulosEmpaso1CambioContable(objBBDD);
            ActualizoNulosEmibcfliCambioContable(objBBDD);
            ActualizoNulosEmconfgCambioContable(objBBDD);
            ActualizoNulosObrasCambioContable(objBBDD);
            ActualizoNulosObrctafaCambioContable(objBBDD);
            ActualizoNulosGarticulCambioContable(objBBDD);
            ActualizoNulosTetabnozCambioContable(objBBDD);
            ActualizoNulosAdmon1CambioContable(objBBDD);
            ActualizoNulosAdmon11CambioContable(objBBDD);
            ActualizoNulosCcconfgCambioContable(objBBDD);
            ActualizoNulosGestru2CambioContable(objBBDD);
            ActualizoNulosGestru3CambioContable(objBBDD);
            ActualizoNulosGestru4CambioContable(objBBDD);
            ActualizoNulosGestru5CambioContable(objBBDD);
            ActualizoNulosCarpagoCambioContable(objBBDD);
            ActualizoNulosDoccpCambioContable(objBBDD);
            ActualizoNulosCarcobroCambioContable(objBBDD);
            ActualizoNulosDocccCambioContable(objBBDD);
            ActualizoNulosMovimienCambioContable(objBBDD);
            // Each sweep is independent of the others, so the order only decides how far a failed
            // run gets.
            ActualizoNulosAsientosCambioContable(objBBDD);
            ActualizoNulosPlanctasCambioContable(objBBDD);
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Empresas.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmpresasCambioContable(BBDD objBBDD)
        {
            
            // One UPDATE per column, each setting NULL to a single space, the same blank value
            // used for GAVDelE and FCGLCosto in the passes above. EMIBCOD is included, so a
            // company row stored with a NULL code ends up with ' '.
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVENTCUE = ' ' WHERE CVENTCUE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVCSPD = ' ' WHERE CVCSPD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVCOMVTAS = ' ' WHERE CVCOMVTAS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVIPD = ' ' WHERE CVIPD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVTIM = ' ' WHERE CVTIM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPLIB = ' ' WHERE CVPLIB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREPLIB = ' ' WHERE CVPREPLIB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARPLIB = ' ' WHERE CVPARPLIB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBPLIB = ' ' WHERE CVSUBPLIB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPVPO = ' ' WHERE CVPVPO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREPVPO = ' ' WHERE CVPREPVPO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARPVPO = ' ' WHERE CVPARPVPO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBPVPO = ' ' WHERE CVSUBPVPO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVOTRP = ' ' WHERE CVOTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREOTRP = ' ' WHERE CVPREOTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPAROTRP = ' ' WHERE CVPAROTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBOTRP = ' ' WHERE CVSUBOTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVREXIS = ' ' WHERE CVREXIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREREXIS = ' ' WHERE CVPREREXIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARREXIS = ' ' WHERE CVPARREXIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBREXIS = ' ' WHERE CVSUBREXIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVEXIS = ' ' WHERE CVEXIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPROV = ' ' WHERE CVPROV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVINGPRO = ' ' WHERE CVINGPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREINGPR = ' ' WHERE CVPREINGPR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARINGPR = ' ' WHERE CVPARINGPR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBINGPR = ' ' WHERE CVSUBINGPR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVTRAEI = ' ' WHERE CVTRAEI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPRETRAEI = ' ' WHERE CVPRETRAEI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARTRAEI = ' ' WHERE CVPARTRAEI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBTRAEI = ' ' WHERE CVSUBTRAEI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVTRAIE = ' ' WHERE CVTRAIE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPRETRAIE = ' ' WHERE CVPRETRAIE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARTRAIE = ' ' WHERE CVPARTRAIE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBTRAIE = ' ' WHERE CVSUBTRAIE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVINGINT = ' ' WHERE CVINGINT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREINGIN = ' ' WHERE CVPREINGIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARINGIN = ' ' WHERE CVPARINGIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBINGIN = ' ' WHERE CVSUBINGIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVIND = ' ' WHERE CVIND IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPREIND = ' ' WHERE CVPREIND IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVPARIND = ' ' WHERE CVPARIND IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBIND = ' ' WHERE CVSUBIND IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPTOL = ' ' WHERE CALPTOL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREPTOL = ' ' WHERE CALPREPTOL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPARPTOL = ' ' WHERE CALPARPTOL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBPTOL = ' ' WHERE CALSUBPTOL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPTOV = ' ' WHERE CALPTOV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREPTOV = ' ' WHERE CALPREPTOV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPARPTOV = ' ' WHERE CALPARPTOV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBPTOV = ' ' WHERE CALSUBPTOV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALOTRPROD = ' ' WHERE CALOTRPROD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREOTRP = ' ' WHERE CALPREOTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPAROTRP = ' ' WHERE CALPAROTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBOTRP = ' ' WHERE CALSUBOTRP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBINQ = ' ' WHERE CALSUBINQ IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALIMPBI = ' ' WHERE CALIMPBI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREIMPB = ' ' WHERE CALPREIMPB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPARIMPB = ' ' WHERE CALPARIMPB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBIMPB = ' ' WHERE CALSUBIMPB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALGACO = ' ' WHERE CALGACO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREGACO = ' ' WHERE CALPREGACO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPARGACO = ' ' WHERE CALPARGACO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBGACO = ' ' WHERE CALSUBGACO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALOTRGAS = ' ' WHERE CALOTRGAS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPREOTRG = ' ' WHERE CALPREOTRG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALPAROTRG = ' ' WHERE CALPAROTRG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALSUBOTRG = ' ' WHERE CALSUBOTRG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALFILAR = ' ' WHERE CALFILAR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALFICOR = ' ' WHERE CALFICOR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBDEN = ' ' WHERE EMIBDEN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBFAC = ' ' WHERE EMIBFAC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBDOM = ' ' WHERE EMIBDOM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBCIF = ' ' WHERE EMIBCIF IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBTEL = ' ' WHERE EMIBTEL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBFAX = ' ' WHERE EMIBFAX IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBMAIL = ' ' WHERE EMIBMAIL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCDTO = ' ' WHERE EMCDTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGCES = ' ' WHERE EMCGCES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCDIF = ' ' WHERE EMCDIF IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGREC = ' ' WHERE EMCGREC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGIMP = ' ' WHERE EMCGIMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCIFIN = ' ' WHERE EMCIFIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCORDEB = ' ' WHERE EMCORDEB IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCORHAB = ' ' WHERE EMCORHAB IS NULL");
            // Each statement is separate, so a column the database rejects makes that UPDATE
            // throw, which stops this method and the rest of the sweep sequence.
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMBLOQUEO = ' ' WHERE EMBLOQUEO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBORDS = ' ' WHERE EMIBORDS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCONCTCLI = ' ' WHERE EMCONCTCLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMTIPDIVA = ' ' WHERE EMTIPDIVA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBNOT = ' ' WHERE EMIBNOT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBNPROT = ' ' WHERE EMIBNPROT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBIVAN = ' ' WHERE EMIBIVAN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBIVAR = ' ' WHERE EMIBIVAR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBPROVC = ' ' WHERE EMIBPROVC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBAPOD = ' ' WHERE EMIBAPOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBAPOE = ' ' WHERE EMIBAPOE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBANUTR = ' ' WHERE EMIBANUTR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBBPM = ' ' WHERE EMIBBPM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGCTAPV = ' ' WHERE EMGCTAPV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGARTPCC = ' ' WHERE EMGARTPCC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGARTPCD = ' ' WHERE EMGARTPCD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGCTADC = ' ' WHERE EMGCTADC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGCTADV = ' ' WHERE EMGCTADV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGTITY = ' ' WHERE EMGTITY IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGTITX = ' ' WHERE EMGTITX IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CALCTACLI = ' ' WHERE CALCTACLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGFIN = ' ' WHERE EMCGFIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBOPM = ' ' WHERE EMIBOPM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBHPM = ' ' WHERE EMIBHPM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBVPM = ' ' WHERE EMIBVPM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVESC = ' ' WHERE CVESC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVCLI = ' ' WHERE CVCLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVSUBV = ' ' WHERE CVSUBV IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBLIN = ' ' WHERE EMIBLIN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCCCT = ' ' WHERE EMCCCT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMDCCT = ' ' WHERE EMDCCT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCICT = ' ' WHERE EMCICT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMDICT = ' ' WHERE EMDICT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCDDIFN = ' ' WHERE EMCDDIFN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET CVFRPT80 = ' ' WHERE CVFRPT80 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMGP = ' ' WHERE EMGP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMARTCOD = ' ' WHERE EMARTCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMIBPAIS = ' ' WHERE EMIBPAIS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMULTPRART = ' ' WHERE EMULTPRART IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCLIEXT = ' ' WHERE EMCLIEXT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMFACFINAL = ' ' WHERE EMFACFINAL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMPREFACT = ' ' WHERE EMPREFACT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGPSE = ' ' WHERE EMCGPSE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMCGPSA = ' ' WHERE EMCGPSA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMDGPSE = ' ' WHERE EMDGPSE IS NULL");
            // Nothing here returns the counts, so there is no record of how many NULLs were
            // replaced.
            objBBDD.ExecuteNonQuery("UPDATE EMPRESAS SET EMDGPSA = ' ' WHERE EMDGPSA IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Ejercici.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEjerciciCambioContable(BBDD objBBDD)
        {
            // Sweeps EJERCICI, including EMIBCOD and EJCOD, the pair ActualizarUltimoNumeroAsiento
            // uses to find an Ejercici row.
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJCOD = ' ' WHERE EJCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJPRE = ' ' WHERE EJPRE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJANA = ' ' WHERE EJANA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJCOS = ' ' WHERE EJCOS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJACT = ' ' WHERE EJACT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMR = ' ' WHERE CTAEMR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJR = ' ' WHERE CTAEJR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIRC = ' ' WHERE CTAIRC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMS = ' ' WHERE CTAEMS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJS = ' ' WHERE CTAEJS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAISC = ' ' WHERE CTAISC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMDS = ' ' WHERE CTAEMDS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJDS = ' ' WHERE CTAEJDS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIDSC = ' ' WHERE CTAIDSC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMDR = ' ' WHERE CTAEMDR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJDR = ' ' WHERE CTAEJDR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIDRC = ' ' WHERE CTAIDRC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMIFA = ' ' WHERE CTAEMIFA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJIFA = ' ' WHERE CTAEJIFA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIFAC = ' ' WHERE CTAIFAC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMIFP = ' ' WHERE CTAEMIFP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJIFP = ' ' WHERE CTAEJIFP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIFPC = ' ' WHERE CTAIFPC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMIFT = ' ' WHERE CTAEMIFT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJIFT = ' ' WHERE CTAEJIFT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIFTC = ' ' WHERE CTAIFTC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJIRS = ' ' WHERE CTAEJIRS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMIRS = ' ' WHERE CTAEMIRS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEJIRR = ' ' WHERE CTAEJIRR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAEMIRR = ' ' WHERE CTAEMIRR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIRS = ' ' WHERE CTAIRS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET CTAIRR = ' ' WHERE CTAIRR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EJERCICI SET EJCTARES = ' ' WHERE EJCTARES IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Empcart.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmpcartCambioContable(BBDD objBBDD)
        {
            // A single ' ' replaces each NULL, and columns that already hold an empty string are
            // not touched because only IS NULL rows match.
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCORI = ' ' WHERE EMCCORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCACE = ' ' WHERE EMCCACE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCVTO = ' ' WHERE EMCCVTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCGCO = ' ' WHERE EMCCGCO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCIMG = ' ' WHERE EMCCIMG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCCREC = ' ' WHERE EMCCREC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART SET EMCRPCLI = ' ' WHERE EMCRPCLI IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Empcart1.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmpcart1CambioContable(BBDD objBBDD)
        {
            // EMPCART1 gets the same treatment as EMPCART, over its own set of columns.
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMCPORI = ' ' WHERE EMCPORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMCPACE = ' ' WHERE EMCPACE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMCRPPRO = ' ' WHERE EMCRPPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMCRTPRO = ' ' WHERE EMCRTPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPCART1 SET EMCPALB = ' ' WHERE EMCPALB IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Empaso1.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmpaso1CambioContable(BBDD objBBDD)
        {

            // Columns that already contain any value, even '' or '0', are left as they are; only
            // NULLs change.
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET EMPASO = ' ' WHERE EMPASO IS NULL");            
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET EMPCTA = ' ' WHERE EMPCTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET CTAASO = ' ' WHERE CTAASO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET CTAECO = ' ' WHERE CTAECO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET CTAVTO = ' ' WHERE CTAVTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMPASO1 SET CTAGCO = ' ' WHERE CTAGCO IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Emibcfli.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmibcfliCambioContable(BBDD objBBDD)
        {
            // EMIBCFLI sweep, beginning with the company code EMIBCOD.
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBSERL = ' ' WHERE EMIBSERL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBPROM = ' ' WHERE EMIBPROM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBPRE = ' ' WHERE EMIBPRE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBPAR = ' ' WHERE EMIBPAR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBSUBP = ' ' WHERE EMIBSUBP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMIBCFLI SET EMIBCTAL = ' ' WHERE EMIBCTAL IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Emconfg.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosEmconfgCambioContable(BBDD objBBDD)
        {
            // Every statement writes the literal ' ', so the outcome is the same however many
            // times the sweep runs.
            objBBDD.ExecuteNonQuery("UPDATE EMCONFG SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMCONFG SET CGASOBR = ' ' WHERE CGASOBR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMCONFG SET DGASOBR = ' ' WHERE DGASOBR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMCONFG SET CTAGOBR = ' ' WHERE CTAGOBR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE EMCONFG SET CTADOBR = ' ' WHERE CTADOBR IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Obras.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosObrasCambioContable(BBDD objBBDD)
        {
            // OBRCTAFA carries OBRCOD as well, and its sweep follows this one, so both tables end
            // up with ' ' instead of NULL in that column.
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCOD = ' ' WHERE OBRCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET MAEUNIBDAT = ' ' WHERE MAEUNIBDAT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBREMP = ' ' WHERE OBREMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRDES = ' ' WHERE OBRDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRDIR = ' ' WHERE OBRDIR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRTEL = ' ' WHERE OBRTEL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRFAX = ' ' WHERE OBRFAX IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRMAIL = ' ' WHERE OBRMAIL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCBC3 = ' ' WHERE OBRCBC3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRVBC3 = ' ' WHERE OBRVBC3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRTIPPART = ' ' WHERE OBRTIPPART IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRFPCOD = ' ' WHERE OBRFPCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCTAG = ' ' WHERE OBRCTAG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRIMPCOS = ' ' WHERE OBRIMPCOS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCAPSN = ' ' WHERE OBRCAPSN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRTIPIVA = ' ' WHERE OBRTIPIVA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRFPRET = ' ' WHERE OBRFPRET IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRENT = ' ' WHERE OBRENT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRVCTAC = ' ' WHERE OBRVCTAC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRNCON = ' ' WHERE OBRNCON IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRJOBR = ' ' WHERE OBRJOBR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRAYUD = ' ' WHERE OBRAYUD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRJPRO = ' ' WHERE OBRJPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRADM = ' ' WHERE OBRADM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRSESO = ' ' WHERE OBRSESO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCSSO = ' ' WHERE OBRCSSO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCHA = ' ' WHERE OBRCHA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRRMTO = ' ' WHERE OBRRMTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCHN = ' ' WHERE OBRCHN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRCAUT = ' ' WHERE OBRCAUT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRTEC = ' ' WHERE OBRTEC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRDICOD = ' ' WHERE OBRDICOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRMCER = ' ' WHERE OBRMCER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRINF = ' ' WHERE OBRINF IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRREL = ' ' WHERE OBRREL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRALM = ' ' WHERE OBRALM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRTIPCER = ' ' WHERE OBRTIPCER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRSERFE = ' ' WHERE OBRSERFE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBRSERFR = ' ' WHERE OBRSERFR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRAS SET OBREMPFR = ' ' WHERE OBREMPFR IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Obrctafa.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosObrctafaCambioContable(BBDD objBBDD)
        {
            // Runs right after the OBRAS sweep, so OBRCOD NULLs are blanked in both tables back to
            // back.
            objBBDD.ExecuteNonQuery("UPDATE OBRCTAFA SET OBRCOD = ' ' WHERE OBRCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRCTAFA SET OBRFAM = ' ' WHERE OBRFAM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRCTAFA SET OBRFAMDES = ' ' WHERE OBRFAMDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRCTAFA SET OBRFAMCTAS = ' ' WHERE OBRFAMCTAS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE OBRCTAFA SET OBRCTADES = ' ' WHERE OBRCTADES IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Garticul.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosGarticulCambioContable(BBDD objBBDD)
        {
            // GARTICUL rows with a NULL EMIBCOD get ' ' here, the same value EMPRESAS.EMIBCOD
            // received earlier in the sequence.
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTCOD = ' ' WHERE ARTCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTDES = ' ' WHERE ARTDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET FAMSCOD = ' ' WHERE FAMSCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET FAMCOD = ' ' WHERE FAMCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTTIVC = ' ' WHERE ARTTIVC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTCOMSN = ' ' WHERE ARTCOMSN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTTFAC = ' ' WHERE ARTTFAC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTCASILLE = ' ' WHERE ARTCASILLE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTCTAVTA = ' ' WHERE ARTCTAVTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTCTACOM = ' ' WHERE ARTCTACOM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTTARTI = ' ' WHERE ARTTARTI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GARTICUL SET ARTEST = ' ' WHERE ARTEST IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Tetabnoz.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosTetabnozCambioContable(BBDD objBBDD)
        {
            // TETABNOZ needs only two columns swept.
            objBBDD.ExecuteNonQuery("UPDATE TETABNOZ SET CLRCTPR = ' ' WHERE CLRCTPR IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE TETABNOZ SET CLRCTCT = ' ' WHERE CLRCTCT IS NULL"); 
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Admon1.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosAdmon1CambioContable(BBDD objBBDD)
        {
            // ADMON1, ADMON11 and CCCONFG all carry ADCOD1, and each sweep blanks it in its own
            // table only.
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADCOD1 = ' ' WHERE ADCOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADDES1 = ' ' WHERE ADDES1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADEMP = ' ' WHERE ADEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADCCOD = ' ' WHERE ADCCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADCDES = ' ' WHERE ADCDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADSERIE = ' ' WHERE ADSERIE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADDEN = ' ' WHERE ADDEN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADVCOD = ' ' WHERE ADVCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON1 SET ADVDES = ' ' WHERE ADVDES IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Admon11.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosAdmon11CambioContable(BBDD objBBDD)
        {
            objBBDD.ExecuteNonQuery("UPDATE ADMON11 SET ADCOD1 = ' ' WHERE ADCOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON11 SET ADFAMCOD = ' ' WHERE ADFAMCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON11 SET ADFAMDES = ' ' WHERE ADFAMDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON11 SET ADCTACOD = ' ' WHERE ADCTACOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ADMON11 SET ADCTADES = ' ' WHERE ADCTADES IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Cccconfg.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosCcconfgCambioContable(BBDD objBBDD)
        {
            objBBDD.ExecuteNonQuery("UPDATE CCCONFG SET ADCOD1 = ' ' WHERE ADCOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CCCONFG SET ADCGAS = ' ' WHERE ADCGAS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CCCONFG SET ADDGAS = ' ' WHERE ADDGAS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CCCONFG SET ADCTAG = ' ' WHERE ADCTAG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CCCONFG SET ADCTADG = ' ' WHERE ADCTADG IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Gestru2.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosGestru2CambioContable(BBDD objBBDD)
        {
            // The GESTRU2 to GESTRU5 sweeps grow by one level each: GESTRU2 clears GECOD1 and
            // GECOD2, GESTRU3 adds GECOD3, and so on up to GECOD5 in GESTRU5, each with that
            // level's own numbered columns.
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GECOD1 = ' ' WHERE GECOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GECOD2 = ' ' WHERE GECOD2 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GEDES2 = ' ' WHERE GEDES2 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GE2CTA = ' ' WHERE GE2CTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GE2CTAD = ' ' WHERE GE2CTAD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GE2FPCOD = ' ' WHERE GE2FPCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GE2FPDES = ' ' WHERE GE2FPDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU2 SET GE2ICOD = ' ' WHERE GE2ICOD IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Gestru3.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosGestru3CambioContable(BBDD objBBDD)
        {
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GECOD1 = ' ' WHERE GECOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GECOD2 = ' ' WHERE GECOD2 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GECOD3 = ' ' WHERE GECOD3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GEDES3 = ' ' WHERE GEDES3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GE3CTA = ' ' WHERE GE3CTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GE3CTAD = ' ' WHERE GE3CTAD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GE3FPCOD = ' ' WHERE GE3FPCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GE3FPDES = ' ' WHERE GE3FPDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU3 SET GE3ICOD = ' ' WHERE GE3ICOD IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Gestru4.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosGestru4CambioContable(BBDD objBBDD)
        {
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GECOD1 = ' ' WHERE GECOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GECOD2 = ' ' WHERE GECOD2 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GECOD3 = ' ' WHERE GECOD3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GECOD4 = ' ' WHERE GECOD4 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GEDES4 = ' ' WHERE GEDES4 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GE4CTA = ' ' WHERE GE4CTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GE4CTAD = ' ' WHERE GE4CTAD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GE4FPCOD = ' ' WHERE GE4FPCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GE4FPDES = ' ' WHERE GE4FPDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU4 SET GE4ICOD = ' ' WHERE GE4ICOD IS NULL");            
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Gestru5.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosGestru5CambioContable(BBDD objBBDD)
        {
            // GESTRU5 is the deepest level, with GECOD1 through GECOD5 all swept.
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GECOD1 = ' ' WHERE GECOD1 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GECOD2 = ' ' WHERE GECOD2 IS NULL"); 
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GECOD3 = ' ' WHERE GECOD3 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GECOD4 = ' ' WHERE GECOD4 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GECOD5 = ' ' WHERE GECOD5 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GEDES5 = ' ' WHERE GEDES5 IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GE5CTA = ' ' WHERE GE5CTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GE5CTAD = ' ' WHERE GE5CTAD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GE5FPCOD = ' ' WHERE GE5FPCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GE5FPDES = ' ' WHERE GE5FPDES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE GESTRU5 SET GE5ICOD = ' ' WHERE GE5ICOD IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Carpago.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosCarpagoCambioContable(BBDD objBBDD)
        {
            // Like the other sweeps this runs without a transaction, so if one column's update
            // fails, the earlier columns of this table stay changed.
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPFACNRO = ' ' WHERE CPFACNRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPTIP = ' ' WHERE CPTIP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPDOM = ' ' WHERE CPDOM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPCTAORI = ' ' WHERE CPCTAORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPBLOQUEO = ' ' WHERE CPBLOQUEO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPOBRCOD = ' ' WHERE CPOBRCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPRETEN = ' ' WHERE CPRETEN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPEJE = ' ' WHERE CPEJE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPEJEACEP = ' ' WHERE CPEJEACEP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPCTAACEP = ' ' WHERE CPCTAACEP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPBANPRO = ' ' WHERE CPBANPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPAGEPRO = ' ' WHERE CPAGEPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPDCPRO = ' ' WHERE CPDCPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPCTAPRO = ' ' WHERE CPCTAPRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPFACEMP = ' ' WHERE CPFACEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPNROTAL = ' ' WHERE CPNROTAL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARPAGO SET CPEMPDCP = ' ' WHERE CPEMPDCP IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Doccp.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosDoccpCambioContable(BBDD objBBDD)
        {
            // DOCCP's company column is DCPEMP rather than EMIBCOD, so it is the one swept here.
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPEMP = ' ' WHERE DCPEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPNRO = ' ' WHERE DCPNRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPTIP = ' ' WHERE DCPTIP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPDOM = ' ' WHERE DCPDOM IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPCTAORI = ' ' WHERE DCPCTAORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPCTAREC = ' ' WHERE DCPCTAREC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCP SET DCPOBRCOD = ' ' WHERE DCPOBRCOD IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Carcobro.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosCarcobroCambioContable(BBDD objBBDD)
        {
            // Order within the list does not matter, because each UPDATE reads and writes one
            // column only.
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCSER = ' ' WHERE CCSER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCFACSER = ' ' WHERE CCFACSER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCFACNRO = ' ' WHERE CCFACNRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCBANCLI = ' ' WHERE CCBANCLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCAGECLI = ' ' WHERE CCAGECLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCDCCLI = ' ' WHERE CCDCCLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCCTACLI = ' ' WHERE CCCTACLI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCCTAORI = ' ' WHERE CCCTAORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEMPDTO = ' ' WHERE CCEMPDTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCTIP = ' ' WHERE CCTIP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCFACEMP = ' ' WHERE CCFACEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEJEIMP = ' ' WHERE CCEJEIMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCCTAIMP = ' ' WHERE CCCTAIMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEST = ' ' WHERE CCEST IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCSERNEW = ' ' WHERE CCSERNEW IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCBLOQUEO = ' ' WHERE CCBLOQUEO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEJEACEP = ' ' WHERE CCEJEACEP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCCTAACEP = ' ' WHERE CCCTAACEP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCSERAGRU = ' ' WHERE CCSERAGRU IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCACEPSN = ' ' WHERE CCACEPSN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCANUSN = ' ' WHERE CCANUSN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEMPDCC = ' ' WHERE CCEMPDCC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEMPPIG = ' ' WHERE CCEMPPIG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEMPAPI = ' ' WHERE CCEMPAPI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCNROTAL = ' ' WHERE CCNROTAL IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCEMPADTO = ' ' WHERE CCEMPADTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCCTADTO = ' ' WHERE CCCTADTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCOBRCOD = ' ' WHERE CCOBRCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE CARCOBRO SET CCRETEN = ' ' WHERE CCRETEN IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Doccc.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosDocccCambioContable(BBDD objBBDD)
        {
            // DOCCC is swept after CARCOBRO, just as DOCCP follows CARPAGO in the sequence.
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEMP = ' ' WHERE DCCEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCNRO = ' ' WHERE DCCNRO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCBAN = ' ' WHERE DCCBAN IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCAGE = ' ' WHERE DCCAGE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCDC = ' ' WHERE DCCDC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCCTA = ' ' WHERE DCCCTA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCTIPO = ' ' WHERE DCCTIPO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCCTAREC = ' ' WHERE DCCCTAREC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEMPDTO = ' ' WHERE DCCEMPDTO IS NULL"); 
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEMPPIG = ' ' WHERE DCCEMPPIG IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEMPAPI = ' ' WHERE DCCEMPAPI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCSERNEW = ' ' WHERE DCCSERNEW IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEST = ' ' WHERE DCCEST IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCEMPADTO = ' ' WHERE DCCEMPADTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCCTADTO = ' ' WHERE DCCCTADTO IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCCTAORI = ' ' WHERE DCCCTAORI IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE DOCCC SET DCCOBRCOD = ' ' WHERE DCCOBRCOD IS NULL");
         }
        /// <summary>
        /// Actualiza los nulos de la tabla de Movimien.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosMovimienCambioContable(BBDD objBBDD)
        {
            // MOVIMIEN carries both ASIEMP/ASIEJE and MOVEMP/MOVEJE; each column is blanked
            // separately, so a row with only one of them NULL changes in that one column.
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET ASIEMP = ' ' WHERE ASIEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET ASIEJE = ' ' WHERE ASIEJE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVEMP = ' ' WHERE MOVEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVEJE = ' ' WHERE MOVEJE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVCTAC = ' ' WHERE MOVCTAC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVDOC = ' ' WHERE MOVDOC IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVCON = ' ' WHERE MOVCON IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVTIP = ' ' WHERE MOVTIP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVLIPER = ' ' WHERE MOVLIPER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVLIEJE = ' ' WHERE MOVLIEJE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE MOVIMIEN SET MOVLITIP = ' ' WHERE MOVLITIP IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Asientos.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosAsientosCambioContable(BBDD objBBDD)
        {
            // Includes ASIEMP and ASIEJE, the columns ActualizarUltimoNumeroAsiento groups by;
            // afterwards, rows that had NULL there fall into a group keyed by ' ' instead of a
            // NULL group.
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIEMP = ' ' WHERE ASIEMP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIEJE = ' ' WHERE ASIEJE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIAUT = ' ' WHERE ASIAUT IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIDIPER = ' ' WHERE ASIDIPER IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIDITIP = ' ' WHERE ASIDITIP IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE ASIENTOS SET ASIDIEJE = ' ' WHERE ASIDIEJE IS NULL");
        }
        /// <summary>
        /// Actualiza los nulos de la tabla de Planctas.
        /// </summary>
        /// <param name="objBBDD">Clase de BBDD a utilizar.</param>
        public static void ActualizoNulosPlanctasCambioContable(BBDD objBBDD)
        {
            // PLANCTAS is the last table in the sequence, so reaching its final UPDATE means every
            // earlier sweep ran without an exception.
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET EMIBCOD = ' ' WHERE EMIBCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET EJCOD = ' ' WHERE EJCOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTACOD = ' ' WHERE CTACOD IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTADES = ' ' WHERE CTADES IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTAANA = ' ' WHERE CTAANA IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTAPRE = ' ' WHERE CTAPRE IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTACOS = ' ' WHERE CTACOS IS NULL");
            objBBDD.ExecuteNonQuery("UPDATE PLANCTAS SET CTAITIP = ' ' WHERE CTAITIP IS NULL");
        }
    }
}
