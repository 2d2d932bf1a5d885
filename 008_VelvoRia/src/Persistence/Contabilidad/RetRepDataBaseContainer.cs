/*
 * Reads and clears rows of the retrep table, building one RetRepDataBase item per result row and
 * adding each to this container through the inherited Add. Plain reads build a SQL string and pass
 * it to the inherited read. The report reads join FACREP to RETREP, run their query through
 * dataBaseAccess themselves and hand the reader to a matching load method. Each load variant calls
 * a different loader on the item, so the columns a query selects and the loader chosen for it must
 * agree. Text arguments go through Converter.fixString before being quoted into SQL, and dates
 * through DateUtil.getDateRepresentation.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Contabilidad {

    public class RetRepDataBaseContainer : GenericDataBaseContainer {
        
        public RetRepDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) {}

        /// <summary>
        /// Reads every retrep row, with no filter and no row limit.
        /// </summary>
        public override void read() {
            var query = $"select * from retrep";

            read(query);
        }

        /// <summary>
        /// Searches retrep by a text prefix across many columns, optionally capped to a number of
        /// rows.
        /// </summary>
        public void readByDesc(string searchText, int rows) {
            var query = $"select * from retrep";

            // An empty searchText skips the WHERE clause, so all rows are read. A null searchText
            // throws when Length is read.
            if (searchText.Length > 0) {
                // Each column gets a prefix match (the text followed by %), and the conditions are
                // joined with OR. A row therefore matches when any of these 21 columns starts with
                // the text; for example, "12" matches an RRNRO of "1234".
                query = query + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRNRO like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRSER like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRTIP like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRNOM like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRNIF like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRSUSTRIB like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRDEVIVA like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRTIPOCL like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCODTC like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCVESTNRO like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCVPENRO like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCVSEC like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRIVAPRES like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRRETPRES like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCONCRETIR like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RREJERIVA like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RREJERIRPF like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRRENTAEST like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRCOMPMODEST like '" + Converter.fixString(searchText) + "%'";
                query = query + " or RRINFORMARSRI like '" + Converter.fixString(searchText) + "%'";
            }
            // Zero or a negative value leaves the query unlimited. The limit is applied by
            // DBFormatter only after the WHERE clause is complete.
            if (rows > 0) {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        /// <summary>
        /// Handles queries that return full retrep rows. Each row becomes a new item sharing this
        /// container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                var item = new RetRepDataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        /// <summary>
        /// Both loaders read the same current row: item.load takes the retrep columns, and
        /// item.loadVentas takes the extra FACREP columns selected in readVentasByFilter.
        /// </summary>
        internal void loadVentas(NotNullDataReader reader) {
            while (reader.Read()) {
                var item = new RetRepDataBase(dataBaseAccess);
                item.load(reader);
                item.loadVentas(reader);
                Add(item);
            }
        }

        /// <summary>
        /// Grouped rows carry only the aggregate aliases from readClientesGrouped, so item.load is
        /// not called here.
        /// </summary>
        internal void loadClientesGroup (NotNullDataReader reader) {
            while (reader.Read()) {
                var item = new RetRepDataBase(dataBaseAccess);
                item.loadClientesGroup (reader);
                Add(item);
            }
        }
        
        /// <summary>
        /// Rows from readClientesAirGrouped hold only RRCONCRETIR and its aggregates, so only the
        /// matching group loader runs.
        /// </summary>
        internal void loadClientesAirGroup (NotNullDataReader reader) {
            while (reader.Read()) {
                var item = new RetRepDataBase(dataBaseAccess);
                item.loadClientesAirGroup (reader);
                Add(item);
            }
        }

        /// <summary>
        /// Removes all rows from retrep through the inherited truncate.
        /// </summary>
        public override void truncate() {
            var query = $"truncate table retrep";

            truncate(query);
        }

        /// <summary>
        /// Lists one company's invoices whose FRFECAST lies in the inclusive date range, each with
        /// its matching RETREP row if one exists. FACREP.EMIBCOD is aliased FREMIBCOD so it stays
        /// distinct from the EMIBCOD inside RETREP.*.
        /// </summary>
        public void readVentasByFilter(string sCodEmpresa, System.DateTime fechaIni, System.DateTime fechaFin, bool bSoloSRI, int rows) {
            //Leo desde FACREP LEFT JOIN RETREP filtrando por RETREP.RRINFORMARSRI que 
            //debe estar en N o S. Las que tengan X son
            //ventas que no se informan al SRI.

            var query = "SELECT FACREP.EMIBCOD AS FREMIBCOD,FRNRO,FRSER,FRFEC,RETREP.*,FACREP.FREJE,FACREP.FRASI,FACREP.FRMOV,FACREP.FRFECAST FROM FACREP LEFT JOIN RETREP " +
                           " ON (FACREP.EMIBCOD = RETREP.EMIBCOD" +
                           " AND FACREP.FRNRO = RETREP.RRNRO " +
                           " AND FACREP.FRSER = RETREP.RRSER " +
                           " AND FACREP.FRFEC = RETREP.RRFEC)" +
                           "WHERE FACREP.EMIBCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodEmpresa) + "' AND FACREP.FRFECAST BETWEEN " +
                           DateUtil.getDateRepresentation(fechaIni) + " AND " + DateUtil.getDateRepresentation(fechaFin) + " AND";

            // The base query ends in AND, so one of these two conditions must always be appended.
            // With bSoloSRI, the comparison with 'S' drops invoices that have no RETREP match,
            // because their RRINFORMARSRI is NULL. Otherwise, the IS NULL branch keeps those
            // invoices, so the LEFT JOIN still returns them.
            if (bSoloSRI) {
                query += " RETREP.RRINFORMARSRI = 'S'";
            } else {
                query += " (RETREP.RRINFORMARSRI <> 'X' OR RETREP.RRINFORMARSRI IS NULL)";
            }

            if (rows > 0) {
                query = DBFormatter.selectTopRows(query, rows);
            }

            // Declared outside the try so the finally block can close it. It stays null if
            // executeQuery throws, and Close is then skipped.
            NotNullDataReader reader = null;

            try {
                reader = dataBaseAccess.executeQuery(query);
                // The joined rows are read with loadVentas instead of the inherited read path.
                this.loadVentas(reader); 
            } catch (System.Data.SqlClient.SqlException ex) {
                // Every failure is rethrown as a PersistenceException that names the class and
                // method and keeps the original exception as its inner exception. SqlException and
                // DataException are caught first but wrapped the same way as any other exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<readVentasByFilter> : " + ex.Message, ex);
            } catch (System.Data.DataException ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readVentasByFilter>  : " + ex.Message, ex);
            } catch (System.Exception ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readVentasByFilter> : " + ex.Message, ex);
            } finally {
                if (reader != null) {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Totals retention data per RRTIPOCL and RRNIF pair over the date range, with CUENTA
        /// counting the rows in each group. Only rows with RRINFORMARSRI = 'S' are included, which
        /// also drops invoices that have no RETREP match. The two CRET columns take MAX, while the
        /// other figures take SUM.
        /// </summary>
        public void readClientesGrouped(string sCodEmpresa, System.DateTime fechaIni, System.DateTime fechaFin, bool bSoloSRI, int rows ) {
            var query = "SELECT" +
                        "  RETREP.RRTIPOCL,  RETREP.RRNIF,  COUNT(*) AS CUENTA,  SUM(RETREP.RRBICERO) AS BICERO,  SUM(RETREP.RRBIGIVA) AS BIGIVA," +
                        "  SUM(RETREP.RRMONTOIVA) AS MONTOIVA,  SUM(RETREP.RRMONIVABC) AS MONIVABC,  MAX(RETREP.RRCRETIVABC) AS CRETIVABC," +
                        "  SUM(RETREP.RRMRETIVABC) AS MRETIVABC,  SUM(RETREP.RRMONIVASER) AS MONIVASER,  MAX(RETREP.RRCRETIVASER) AS CRETIVASER,  " +
                        "SUM(RETREP.RRMRETIVASER) AS MRETIVASER FROM  FACREP LEFT JOIN RETREP ON " +
                        "   (FACREP.EMIBCOD = RETREP.EMIBCOD AND " +
                        "    FACREP.FRNRO = RETREP.RRNRO AND " +
                        "    FACREP.FRSER = RETREP.RRSER AND " +
                        "    FACREP.FRFEC = RETREP.RRFEC )" +
                        " WHERE FACREP.EMIBCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodEmpresa) + "' AND FACREP.FRFECAST BETWEEN " +
                        DateUtil.getDateRepresentation(fechaIni) + " AND " + DateUtil.getDateRepresentation(fechaFin) +
                        " AND RETREP.RRINFORMARSRI = 'S'" +
                        " GROUP BY RETREP.RRTIPOCL, RETREP.RRNIF";

            NotNullDataReader reader = null;

            try {
                reader = dataBaseAccess.executeQuery(query);
                // loadClientesGroup matches the aggregate aliases selected above.
                this.loadClientesGroup(reader);
            } 
            catch (System.Data.SqlClient.SqlException ex){
                // Failures are wrapped the same way as in readVentasByFilter.
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesGrouped> : " + ex.Message, ex);
            }
            catch (System.Data.DataException ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesGrouped>  : " + ex.Message, ex);
            }
            catch (System.Exception ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesGrouped> : " + ex.Message, ex);
            }
            finally {
                // The reader is closed whether loading succeeds or fails.
                if (reader != null) {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Breaks down one client, identified by a tipoCl and nif pair like those returned by
        /// readClientesGrouped, into one row per RRCONCRETIR. Each row sums RRRENTABI and
        /// RRRENTAMON and takes the highest RRRENTAPOR in its group. The same company, date range
        /// and RRINFORMARSRI = 'S' filter apply.
        /// </summary>
        public void readClientesAirGrouped(string sCodEmpresa, string tipoCl, string nif, System.DateTime fechaIni, System.DateTime fechaFin) {
            var query = "SELECT" +
                        "  RETREP.RRCONCRETIR,  SUM(RETREP.RRRENTABI) AS RENTABI,  MAX(RETREP.RRRENTAPOR) AS RENTAPOR," +
                        "  SUM(RETREP.RRRENTAMON) AS RENTAMON FROM  FACREP LEFT JOIN RETREP ON " +
                        "   (FACREP.EMIBCOD = RETREP.EMIBCOD AND " +
                        "    FACREP.FRNRO = RETREP.RRNRO AND " +
                        "    FACREP.FRSER = RETREP.RRSER AND " +
                        "    FACREP.FRFEC = RETREP.RRFEC ) WHERE" +
                        "  FACREP.EMIBCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(sCodEmpresa) + "' AND" +
                        "  FACREP.FRFECAST BETWEEN " +
                        DateUtil.getDateRepresentation(fechaIni) + " AND  " + DateUtil.getDateRepresentation(fechaFin) +
                        " AND" +
                        "  RETREP.RRINFORMARSRI = 'S' AND" +
                        "  RETREP.RRTIPOCL = '" + VelvoRia.Persistence.Util.Converter.fixString(tipoCl) + "' AND" +
                        "  RETREP.RRNIF = '" + VelvoRia.Persistence.Util.Converter.fixString(nif) + "' " +
                        "GROUP BY RETREP.RRCONCRETIR";

            NotNullDataReader reader = null;

            try{
                reader = dataBaseAccess.executeQuery(query);
                // loadClientesAirGroup expects exactly the RRCONCRETIR column and the three
                // aggregate aliases selected above.
                this.loadClientesAirGroup(reader);
            }
            catch (System.Data.SqlClient.SqlException ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesAirGrouped> : " + ex.Message, ex);
            }
            catch (System.Data.DataException ex) {
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesAirGrouped>  : " + ex.Message, ex);
            }
            catch (System.Exception ex) {
                // Any other exception is also wrapped, so callers only need to handle
                // PersistenceException.
                throw new PersistenceException("Error in class " + GetType().Name + "<readClientesAirGrouped> : " + ex.Message, ex);
            }
            finally {
                // reader is still null here when executeQuery itself failed.
                if (reader != null) {
                    reader.Close();
                }
            }
        }
    }
}
