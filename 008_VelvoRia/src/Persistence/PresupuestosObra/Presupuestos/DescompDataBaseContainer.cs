/*
 * Reads, deletes and bulk-updates rows of the descomp table, which are filtered by work (ObrCod),
 * budget (TPreCod) and chapter (CapCod) codes. Most read methods build a SQL string and pass it to
 * the inherited read or readPagination. These call back into load, so that every result row
 * becomes a DescompDataBase added to this container. getDescompuestosCapitulo and
 * getUnidadesCostoDesc instead open their own reader on a join with pardesco and return plain
 * string arrays, leaving the container untouched. Every caller value goes through
 * Converter.fixString and is placed between quotes in the SQL text.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Container of DescompDataBase elements, filled by the inherited read family through load.
    /// </summary>
    public class DescompDataBaseContainer : GenericDataBaseContainer
    {
        public DescompDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads the whole descomp table with no filter and no ordering.
        /// </summary>
        public override void read()
        {
            string query = "select * from descomp";

            read(query);
        }

        /// <summary>
        /// Prefix search across ten columns joined with OR, so a row matches when any of them
        /// starts with searchText; with "A1", a row whose CapCod is "A12" matches. An empty
        /// searchText leaves the query unfiltered, and a null one throws at the Length check.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from descomp";

            if (searchText.Length > 0)
            {
                query = query + " where ObrCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or TpreCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or CapCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or PardesCod like '" + Converter.fixString(searchText) + "%'";
                query = query + " or ParPar like '" + Converter.fixString(searchText) + "%'";
                query = query + " or ParZon like '" + Converter.fixString(searchText) + "%'";
                query = query + " or ParSubt like '" + Converter.fixString(searchText) + "%'";
                query = query + " or ParUd like '" + Converter.fixString(searchText) + "%'";
                query = query + " or ParPc like '" + Converter.fixString(searchText) + "%'";
                query = query + " or DsAcep like '" + Converter.fixString(searchText) + "%'";
            }

            // A rows value of zero or less leaves the result unlimited; otherwise
            // DBFormatter.selectTopRows rewrites the query with that row count.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        /// <summary>
        /// Loads the rows of one chapter of one budget of a work in no stated order;
        /// readDescompuestosDeCapitulo applies the same filter sorted by PDLNUM.
        /// </summary>
        public void readDescompuestos(string codObra, string codPresupuesto, string codCapitulo)
        {
            string sQuery = "select * from descomp";
            sQuery = sQuery + " where descomp.ObrCod = '" + Converter.fixString(codObra) + "'";
            sQuery = sQuery + " and descomp.CapCod = '" + Converter.fixString(codCapitulo) + "'";
            sQuery = sQuery + " and descomp.TPreCod = '" + Converter.fixString(codPresupuesto) + "'";
            read(sQuery);
        }

        /// <summary>
        /// Builds one nine-string array per descomp row of the chapter, adding the ParDesDes,
        /// ParDesTipu and ParDesPd columns of pardesco. The inner join drops rows with no pardesco
        /// entry matching on work, budget and code, and the result is sorted by PardesCod.
        /// </summary>
        public string[][] getDescompuestosCapitulo(string codObra, string codPresupuesto, string codCapitulo)
        {

            ArrayList al = new ArrayList();
            NotNullDataReader Reader = null;
            string Query;
            string[] row;
            string[][] ListaDatos;
            try
            {
                Query = "select descomp.ObrCod, descomp.TPreCod, descomp.CapCod, descomp.PardesCon, descomp.PardesCod, "
                + "pardesco.ParDesDes, descomp.ParDesUni, pardesco.ParDesTipu, pardesco.ParDesPd "
                + "from descomp INNER JOIN pardesco "
                + "on (descomp.ObrCod = pardesco.ObrCod and "
                + " descomp.TPreCod = pardesco.TPreCod and "
                + " descomp.ParDesCod = pardesco.ParDesCod) "
                + "where descomp.ObrCod = '" + Converter.fixString(codObra) + "' and "
                + "descomp.CapCod = '" + Converter.fixString(codCapitulo) + "' and "
                + "descomp.TPreCod = '" + Converter.fixString(codPresupuesto) + "' "
                + "order by descomp.PardesCod";
                Reader = dataBaseAccess.executeQuery(Query);
                while (Reader.Read())
                {
                    // Positions follow the select list: 0 to 2 hold the work, budget and chapter
                    // codes, 3 holds PardesCon as integer text, 4 the code, 5 ParDesDes, 6
                    // ParDesUni, 7 ParDesTipu and 8 ParDesPd. Positions 6 and 8 are decimals
                    // formatted by ToString under the current culture, so 2.5 becomes "2,5" under
                    // a Spanish culture.
                    row = new string[9];
                    row[0] = Reader.GetString(0);
                    row[1] = Reader.GetString(1);
                    row[2] = Reader.GetString(2);
                    row[3] = Reader.GetInt32(3).ToString();
                    row[4] = Reader.GetString(4);
                    row[5] = Reader.GetString(5);
                    row[6] = Reader.GetDecimal(6).ToString();
                    row[7] = Reader.GetString(7);
                    row[8] = Reader.GetDecimal(8).ToString();
                    al.Add(row);
                }
                // When no rows match, the result is an empty array, not null.
                ListaDatos = (string[][])al.ToArray(typeof(string[]));
            }
            catch (Exception ex)
            {
                // Any failure, including a type mismatch in the Get calls, is rethrown as
                // PersistenceException naming the class and method, with the original as inner
                // exception.
                throw new PersistenceException("Error in class " + GetType().Name + "<getDescompuestosCapitulo> : " + ex.Message, ex);
            }
            finally
            {
                // The reader is closed on success and on failure alike; it is still null if
                // executeQuery threw.
                if (Reader != null) Reader.Close();
            }

            return ListaDatos;
        }

        /// <summary>
        /// Called by the inherited read methods with an open reader. Each row becomes a new
        /// DescompDataBase that shares this container's dataBaseAccess and takes its fields from
        /// the reader's current row.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                DescompDataBase descompDataBase = new DescompDataBase(dataBaseAccess);
                descompDataBase.load(reader);
                Add(descompDataBase);
            }
        }

        /// <summary>
        /// Empties the whole descomp table, for every work and budget.
        /// </summary>
        public override void truncate()
        {
            string sQuery = "truncate table descomp";

            truncate(sQuery);
        }


        /// <summary>
        /// Same filter as the three-code readDescompuestos, but sorted by PDLNUM.
        /// </summary>
        public void readDescompuestosDeCapitulo(string sObrCod, string sTPreCod, string sCapCod)
        {
            string sQuery;

            sQuery = "SELECT * FROM DESCOMP" +
                     " WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'" +
                     " AND TPRECOD = '" + Converter.fixString(sTPreCod) + "'" +
                     " AND CAPCOD = '" + Converter.fixString(sCapCod) + "' ORDER BY PDLNUM";
            read(sQuery);
        }

        /// <summary>
        /// Loads every descomp row of a budget, sorted by chapter, then code, then PARDESCON, so
        /// the rows of one chapter come together.
        /// </summary>
        public void readDescompuestos(string sObrCod, string sTPreCod)
        {
            string sQuery;

            sQuery = "SELECT * FROM DESCOMP" +
                     " WHERE OBRCOD = '" + Converter.fixString(sObrCod) + "'" +
                     " AND TPRECOD = '" + Converter.fixString(sTPreCod) + "' ORDER BY CAPCOD,PARDESCOD,PARDESCON";
            read(sQuery);
        }

        /// <summary>
        /// Finds every chapter row of a budget that uses the given descompuesto code, in no stated
        /// order.
        /// </summary>
        public void readReferenciasDescompuesto(string sObrCod, string sTPreCod, string sParDesCod)
        {
            string sQuery;

            sQuery = "SELECT * FROM descomp" +
                     " WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'" +
                     " AND TPreCod = '" + Converter.fixString(sTPreCod) + "'" +
                     " AND ParDesCod = '" + Converter.fixString(sParDesCod) + "'";

            read(sQuery);

        }

        /// <summary>
        /// Removes every row of one budget of one work, across all its chapters.
        /// </summary>
        public void delete(string sObrCod, string sTpreCod)
        {
            string sQuery;

            sQuery = "DELETE FROM descomp WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'" +
                                            " AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";

            delete(sQuery);
        }

        /// <summary>
        /// Copies PARDESPV2 from the matching pardesco row into PARDESVENT for every descomp row of
        /// the budget. The correlated subquery matches on work, budget and code; under standard
        /// SQL, a descomp row with no pardesco match gets NULL.
        /// </summary>
        public void updatePreciosVentaRedundantes(string sObrCod, string sTpreCod)
        {
            try
            {
                string sQuery = string.Empty;

                sQuery += "UPDATE DESCOMP SET PARDESVENT = ";
                sQuery += "(SELECT PARDESPV2 FROM PARDESCO WHERE ";
                sQuery += "PARDESCO.OBRCOD = DESCOMP.OBRCOD AND ";
                sQuery += "PARDESCO.TPRECOD = DESCOMP.TPRECOD AND ";
                sQuery += "PARDESCO.PARDESCOD = DESCOMP.PARDESCOD) WHERE ";
                sQuery = sQuery + "OBRCOD = '" + Converter.fixString(sObrCod) + "' AND ";
                sQuery = sQuery + "TPRECOD = '" + Converter.fixString(sTpreCod) + "'";

                dataBaseAccess.executeUpdate(sQuery, false);
            }

            catch (SqlException ex)
            {
                // Database and data errors are rethrown as PersistenceException carrying the class
                // and method names, with the original as inner exception.
                throw new PersistenceException("Error en clase" + GetType().Name + " <updatePreciosVentaRedundantes> : " + ex.Message, ex);
            }

            catch (DataException ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <updatePreciosVentaRedundantes> : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + "<updatePreciosVentaRedundantes> : " + ex.Message, ex);
            }


        }

        /// <summary>
        /// Looks up one descompuesto in a chapter of the work's budget whose ObraPres row has
        /// ObrTPreCos = 'S'. The returned order differs from the select list: [0] is PARDESUNI, [1]
        /// ParDesDes and [2] PARDESCOST.
        /// </summary>
        public string[] getUnidadesCostoDesc(string codObra, string codCapitulo, string codDescompuesto)
        {
            NotNullDataReader oReader = null;
            string sQuery;
            string[] oUnidadCostoDescomp;
            try
            {
                sQuery = "select PARDESUNI,PARDESCOST, pardesco.ParDesDes " +
                        "from descomp, pardesco " +
                        "where " +
                        " descomp.ObrCod = '" + Converter.fixString(codObra) + "' and " +
                        "descomp.CapCod = '" + Converter.fixString(codCapitulo) + "' and " +
                        "descomp.ParDesCod ='" + Converter.fixString(codDescompuesto) + "' and " +
                        "descomp.TPreCod = " +
                        "(SELECT TPreCod FROM ObraPres WHERE ObraPres.ObrCod = '" + Converter.fixString(codObra) + "' and ObraPres.ObrTPreCos = 'S') and " +
                        " pardesco.ObrCod = descomp.ObrCod and " +
                        " pardesco.ParDesCod = descomp.ParDesCod and " +
                        " pardesco.TPreCod = descomp.TPreCod  ";

                oReader = dataBaseAccess.executeQuery(sQuery);
                // With no matching row, all three entries stay null; with several, each pass
                // overwrites the array, so the last row read wins.
                oUnidadCostoDescomp = new string[3];
                while (oReader.Read())
                {
                    oUnidadCostoDescomp[0] = oReader.GetDecimal(0).ToString();
                    oUnidadCostoDescomp[1] = oReader.GetString(2).ToString();
                    oUnidadCostoDescomp[2] = oReader.GetDecimal(1).ToString();
                }


            }


            catch (SqlException ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <getUnidadesCostoDesc> : " + ex.Message, ex);
            }

            catch (DataException ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + " <getUnidadesCostoDesc> : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                throw new PersistenceException("Error en clase" + GetType().Name + "<getUnidadesCostoDesc> : " + ex.Message, ex);
            }
            finally
            {
                if (oReader != null) oReader.Close();
            }



            return oUnidadCostoDescomp;
        }

        /// <summary>
        /// Loads one page of a chapter's rows whose pardesco code, description or ParDesTipU
        /// contains the search text. Upper is applied to both sides, so the match ignores case, and
        /// DISTINCT drops repeated descomp rows the join may produce.
        /// </summary>
        public void readDescompuestosDeCapituloPagination(string sObrCod, string sTPreCod, string sCapCod, string search, int begin, int end)
        {
            string sQuery;

            sQuery = " select distinct descomp.* FROM descomp" +
                     " INNER JOIN pardesco ON descomp.ParDesCod = pardesco.ParDesCod " +
                     " AND descomp.ObrCod = pardesco.ObrCod AND descomp.TPreCod = pardesco.TPreCod " +
                     " WHERE " +
                     " descomp.ObrCod = '" + Converter.fixString(sObrCod) + "'" +
                     " AND descomp.TPreCod = '" + Converter.fixString(sTPreCod) + "'" +
                     " AND descomp.CapCod = '" + Converter.fixString(sCapCod) + "' ";

            // The search text is wrapped in % on both sides, so "ab" matches "xABy". An empty
            // search becomes '%%', which matches every joined row because ParDesCod, a join
            // column, is never NULL in a matched row.
            sQuery = sQuery + " AND (upper(pardesco.ParDesCod) like upper('%" + Converter.fixString(search) + "%') or upper(pardesco.ParDesDes) like upper('%" + Converter.fixString(search) + "%') or upper(pardesco.ParDesTipU) like upper('%" + Converter.fixString(search) + "%'))";

            sQuery += " ORDER BY descomp.PdLNum";
            // The begin and end bounds go to the inherited readPagination, so pages follow PdLNum
            // order.
            readPagination(sQuery, begin, end);
        }

        /// <summary>
        /// Moves cost into sale price for a whole budget. Both assignments see the values from
        /// before the update, so a row with ParDesCost 12.50 ends with ParDesVent 12.50 and
        /// ParDesCost 0.
        /// </summary>
        public void convertirAVenta(string sObrCod, string sTpreCod)
        {
            string sQuery;

            sQuery = "UPDATE descomp SET ParDesVent=ParDesCost, ParDesCost=0 WHERE ObrCod = '" +
                     Converter.fixString(sObrCod) + "'" +
                     " AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";
            update(sQuery);
        }
    }
}
