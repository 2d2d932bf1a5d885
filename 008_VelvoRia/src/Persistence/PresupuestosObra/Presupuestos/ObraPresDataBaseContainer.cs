/*
 * Loads and queries the presupuestos kept in the obrapres table for each obra. Most read methods
 * build a SQL string and pass it to base.read or read, and load turns each result row into an
 * ObraPresDataBase added to this container. readByObraAndFilterPagination runs its own reader
 * instead, so it can copy joined columns onto each element. countByObraAndFilter uses the same
 * joins and filter as that method, so a count matches the rows a pager walks through. The
 * remaining methods run one query each and return a code, a flag or a string table without
 * touching the container.
 */
using System;
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class ObraPresDataBaseContainer : GenericDataBaseContainer
    {
        #region >> Constructor

        public ObraPresDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        #endregion

        #region >> metodos GenericDataBaseContainer

        /// <summary>
        /// Loads every obrapres row with no filter and no row limit.
        /// </summary>
        public override void read()
        {
            String sql = "select * from obrapres";
            base.read(sql);
        }

        /// <summary>
        /// searchText must not be null, since its Length is read directly, and an empty text gives
        /// no where clause. The filter is a prefix match (fixed text followed by %) on ObrCod,
        /// TPreCod and FinIvaLit, with no upper or translate, so case and accents are compared as
        /// stored.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from obrapres";

            if (searchText.Length > 0)
            {
                sql = sql + " where ObrCod like '" + Converter.fixString(searchText) + "%'";

                sql = sql + " or TPreCod like '" + Converter.fixString(searchText) + "%'";

                sql = sql + " or FinIvaLit like '" + Converter.fixString(searchText) + "%'";
            }

            // A rows value of 0 or less leaves the query unlimited.
            if (rows > 0)
            {
                // The limit is applied only after the where clause is complete, so it wraps the
                // filtered query.
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            // Calls the read(String) overload rather than the parameterless read, so the filtered
            // SQL is the one executed.
            this.read(sql);
        }

        #endregion

        #region >> metodos propios

        /// <summary>
        /// Devuelve el número de presupuestos encontrados para la obra y el filtro de busqueda indicados
        /// </summary>
        public int countByObraAndFilter(string obra, string searchText)
        {
            // The inner joins leave out any presupuesto whose type, obra, company or currency row
            // is missing. readByObraAndFilterPagination uses the same joins, so the count covers
            // exactly the rows it can return.
            string sql = "select count(*) as cantidad from OBRAPRES";
            sql += " inner join TIPOPRES on OBRAPRES.TPRECOD = TIPOPRES.TPRECOD";
            sql += " inner join OBRAS on OBRAPRES.OBRCOD = OBRAS.OBRCOD";
            sql += " inner join EMPRESAS on OBRAS.OBREMP = EMPRESAS.EMIBCOD";
            sql += " inner join GMONEDAS g1 on EMPRESAS.EMMONCOD = g1.MONCOD";
            sql += " where OBRAPRES.OBRCOD = '" + Converter.fixString(obra) + "'";
            // An empty searchText counts every presupuesto of the obra, and a null one fails on
            // Length.
            if (searchText.Length > 0)
            {
                // The parentheses keep the three OR conditions inside the obra restriction.
                // Without them, a matching row of any other obra would also be counted.
                sql += " and (";
                // Both sides are uppercased and have their accents folded, and the % on each end
                // makes this a contains match. Example: the search text camión becomes %CAMION%,
                // and a TPREDES of Camión becomes CAMION, so the row matches.
                sql = sql + " translate(upper(OBRAPRES.TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(OBRAPRES.FINIVALIT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(TIPOPRES.TPREDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += ")";
            }
            
            // readInt reads the cantidad alias given to count(*) above.
            return this.readInt(sql, "cantidad");
        }

        /// <summary>
        /// Obtiene los presupuestos de la obra que coinciden con la cadena de texto, entre el inicio y fin del datagrid indicados
        /// </summary>
        /// <param name="searchText">texto</param>
        public void readByObraAndFilterPagination(string obra, string searchText, int begin, int end)
        {
            // TPreDes, EmMonCod and EmMonDes are read by name further down, so these aliases must
            // stay in step with the GetString calls.
            string sql = "select OBRAPRES.*, TIPOPRES.TPREDES as TPreDes, EMPRESAS.EMMONCOD as EmMonCod, g1.MONDES as EmMonDes from OBRAPRES";
            sql += " inner join TIPOPRES on OBRAPRES.TPRECOD = TIPOPRES.TPRECOD";
            sql += " inner join OBRAS on OBRAPRES.OBRCOD = OBRAS.OBRCOD";
            sql += " inner join EMPRESAS on OBRAS.OBREMP = EMPRESAS.EMIBCOD";
            sql += " inner join GMONEDAS g1 on EMPRESAS.EMMONCOD = g1.MONCOD";
            sql += " where OBRAPRES.OBRCOD = '" + Converter.fixString(obra) + "'";
            if (searchText.Length > 0)
            {
                sql+= " and (";
                sql = sql + " translate(upper(OBRAPRES.TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(OBRAPRES.FINIVALIT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql = sql + " or translate(upper(TIPOPRES.TPREDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += ")";
            }

            // Passing -1 for either bound skips pagination and returns every matching row. The
            // filter must already be in place before the query is wrapped.
            if (begin != -1 && end != -1)
            {
                sql = DBFormatter.selectPaginationRows(sql, begin, end);
            }

            NotNullDataReader dataReader = null;

            try
            {
                // The query runs here rather than through base.read because load fills only the
                // obrapres columns, and the joined descriptions have to be copied afterwards with
                // the setters.
                dataReader = dataBaseAccess.executeQuery(sql);

                while (dataReader.Read())
                {
                    ObraPresDataBase obrapresDataBase = new ObraPresDataBase(dataBaseAccess);
                    // load fills the obrapres columns first, then the three setters add the joined
                    // values to the same element.
                    obrapresDataBase.load(dataReader);
                    obrapresDataBase.setTPreDes(dataReader.GetString("TPreDes"));
                    obrapresDataBase.setEmMonCod(dataReader.GetString("EmMonCod"));
                    obrapresDataBase.setEmMonDes(dataReader.GetString("EmMonDes"));
                    
                    // Rows are appended to this container, and nothing in this method clears its
                    // earlier contents.
                    this.Add(obrapresDataBase);
                }
            }
            catch (Exception e)
            {
                // Any failure inside the loop, including one from a setter or from Add, is
                // rethrown as a PersistenceException with the original as its inner exception.
                throw new PersistenceException("Error in class " + this.GetType().Name +
                    "<readByObraAndFilterPagination> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }
        }

        /// <summary>
        /// Loads every presupuesto of one obra, ordered by tprecod.
        /// </summary>
        public void readAllPresupuestoObra(String idObra)
        {
            String strQuery;

            strQuery = "select * from obrapres where ObrCod = '" + Converter.fixString(idObra) + "' " +
                        "order by tprecod";
            base.read(strQuery);
        }//readAllPresupuestoObra()

        /// <summary>
        /// Returns one String[4] per presupuesto marked ObrTPreCos = 'S', holding ObrCod, ObrDes,
        /// obrDir and TPreCod in that order.
        /// </summary>
        public String[][] getPresupuestoObra(String codObra)
        {
            ArrayList arr = new ArrayList();
            NotNullDataReader dataReader = null;

            try
            {
                // An empty codObra keeps the bare where, so the query returns the marked
                // presupuestos of every obra. Otherwise the obra restriction is joined to the flag
                // test with and.
                string wObra = " where ";

                // Example: an empty codObra gives "...where  obraPres.ObrTPreCos = 'S'", while a
                // code gives "...where obras.ObrCod = '<code>' and  obraPres.ObrTPreCos = 'S'".
                if (codObra != "")
                    wObra = @" where obras.ObrCod = '" + Converter.fixString(codObra) + @"' and ";

                string sql = @"select obras.ObrCod, obras.ObrDes, obras.obrDir, obraPres.TPreCod " +
                    "from obras INNER JOIN obraPres on (obras.ObrCod = obraPres.ObrCod)" +
                    wObra + @" obraPres.ObrTPreCos = 'S'";

                dataReader = dataBaseAccess.executeQuery(sql);

                while (dataReader.Read())
                {
                    // Columns are read by position, so the order of the select list fixes the
                    // order inside each array.
                    String[] aux = { dataReader.GetString(0), dataReader.GetString(1), dataReader.GetString(2), dataReader.GetString(3) };
                    arr.Add(aux);
                }
                // No matching rows gives a zero-length array, not null.
                return (String[][])arr.ToArray(typeof(String[]));
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name +
                    "<getDescompuestosCapitulo> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }
        }

        /// <summary>
        /// Reads every remaining row of the given reader, building one ObraPresDataBase per row and
        /// appending it to this container.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                ObraPresDataBase ObraPresDataBase = new ObraPresDataBase(dataBaseAccess);
                ObraPresDataBase.load(reader);
                this.Add(ObraPresDataBase);
            }
        }

        /// <summary>
        /// Removes every row of obrapres, not only the rows loaded into this container.
        /// </summary>
        public override void truncate()
        {
            String strQuery = "truncate table obrapres";
            base.truncate(strQuery);
        }



        /// <summary>
        /// Returns the TPreCod of the obra's presupuesto marked ObrTPreCos = 'S', or an empty
        /// string when there is none.
        /// </summary>
        public String getPresuProduccion(String sCodigoObra)
        {
            string TPreCodAux = string.Empty;
            NotNullDataReader dataReader = null;

            try
            {
                string sql = "SELECT TPreCod FROM ObraPres WHERE ObrCod='" + Converter.fixString(sCodigoObra) + "' AND ObrTPreCos = 'S'";

                dataReader = dataBaseAccess.executeQuery(sql);

                //sólo hay una fila
                if (dataReader.Read())
                {
                    // Only the first row is read, and any further rows carrying the flag are
                    // ignored.
                    TPreCodAux = dataReader.GetString("TPreCod");
                }

                // Closing the reader here and setting it to null stops the finally block from
                // closing it a second time.
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }

                return TPreCodAux;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // The three catch clauses wrap the error the same way; they differ only in the
                // exception type they catch.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getPresuProduccion> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getPresuProduccion>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getPresuProduccion> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }
        }



        /// <summary>
        /// Returns true only when the obra's presupuesto marked ObrTPreCer = 'S' has TPreAIsn
        /// exactly equal to S. A missing row, or any other value including a lowercase s, gives
        /// false.
        /// </summary>
        public Boolean getRetencionEsAntesDeIVA(String sCodigoObra)
        {
            Boolean EsAntes = false;
            string TPreAIsnAux = string.Empty;
            NotNullDataReader dataReader = null;

            try
            {
                string sql = "SELECT TPreAIsn FROM ObraPres WHERE ObrCod='" + Converter.fixString(sCodigoObra) + "' AND ObrTPreCer = 'S'";

                dataReader = dataBaseAccess.executeQuery(sql);

                //sólo hay una fila
                if (dataReader.Read())
                {
                    TPreAIsnAux = dataReader.GetString("TPreAIsn");
                    if (TPreAIsnAux.Equals("S"))
                    {
                        EsAntes = true;
                    }
                }

                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader = null;
                }

                return EsAntes;
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getRetencionEsAntesDeIVA> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getRetencionEsAntesDeIVA>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<getRetencionEsAntesDeIVA> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }
        }
        /// <summary>
        /// Reports whether any presupuesto of the obra has ObrTPreCer = 'S'. The loop stops at the
        /// first such row, and an obra with no rows gives false.
        /// </summary>
        public Boolean hayPresupuestoCertificado(String sCodigoObra)
        {
            Boolean resultado = false;
            NotNullDataReader dataReader = null;

            try
            {
                string sql = "SELECT ObrTPreCer FROM ObraPres WHERE ObrCod='" + Converter.fixString(sCodigoObra) + "'";
                dataReader = dataBaseAccess.executeQuery(sql);

                while (dataReader.Read() && !resultado)
                {
                    // The comparison is exact, so only an uppercase S counts as set.
                    resultado = (dataReader.GetString(0) == "S");
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCertificado> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCertificado>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCertificado> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }

            return resultado;
        }

        /// <summary>
        /// Runs the same check as hayPresupuestoCertificado, but on the ObrTPreCos column.
        /// </summary>
        public Boolean hayPresupuestoCosto(String sCodigoObra)
        {
            Boolean resultado = false;
            NotNullDataReader dataReader = null;

            try
            {
                string sql = "SELECT ObrTPreCos FROM ObraPres WHERE ObrCod='" + Converter.fixString(sCodigoObra) + "'";
                dataReader = dataBaseAccess.executeQuery(sql);

                while (dataReader.Read() && !resultado)
                {
                    resultado = (dataReader.GetString(0) == "S");
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCosto> : " + e.Message, e);
            }
            catch (System.Data.DataException e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCosto>  : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<hayPresupuestoCosto> : " + e.Message, e);
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }

            return resultado;
        }

        /// <summary>
        /// Loads every presupuesto of one obra, without the ordering that readAllPresupuestoObra
        /// applies.
        /// </summary>
        public void readByObra(String codObra)
        {
            String strQuery;

            strQuery = "select * from obrapres where obrcod = '" + Converter.fixString(codObra) + "'";
            base.read(strQuery);
        }
        #endregion
    }
}
