/*
 * Loads collections of ejercici rows and answers questions about a company's exercises. The two
 * read methods build a select, optionally filtered and limited, and pass it to the inherited read.
 * load then wraps each returned row in an EjerciciDataBase that shares this container's
 * dataBaseAccess. The remaining methods run their own queries through dataBaseAccess.executeQuery,
 * close the reader in finally, and rethrow any failure as a PersistenceException naming the
 * method.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;



namespace VelvoRia.Persistence.Contabilidad
{
    /// <summary>
    /// Collection of EjerciciDataBase rows filled by load, plus standalone lookups that return
    /// plain values.
    /// </summary>
    public class EjerciciDataBaseContainer : GenericDataBaseContainer
    {
        public EjerciciDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Loads every row of the table with no filter and no limit.
        /// </summary>
        public override void read()
        {
            string query = "select * from ejercici";
            read(query);
        }       

        /// <summary>
        /// Builds a filtered search. A where clause is added only when empresa or searchText is
        /// non-empty, so with both empty ejercicioActivo is ignored. Passing null for empresa or
        /// searchText throws NullReferenceException at the Length check. Example: empresa "01",
        /// ejercicioActivo "Y" and empty searchText give select * from ejercici where (EMIBCOD =
        /// '01' and EjAct &lt;&gt; 'N').
        /// </summary>
        public void readByDesc(string empresa, string ejercicioActivo, string searchText, int rows) {
            string query = "select * from ejercici";
            if (empresa.Length > 0 || searchText.Length > 0) {
                query += " where ";

                if (!empresa.Equals(string.Empty)) {
                    query += "(EMIBCOD = '"+Util.Converter.fixString(empresa)+"'";
                }
                else {
                    // Stands in for the company filter so the optional EjAct condition can always
                    // start with and inside the same parentheses.
                    query += "(1 = 1";
                }
                if (!ejercicioActivo.Equals(string.Empty)) {
                    if (ejercicioActivo.Equals("Y")) {
                        query += " and EjAct <> 'N') ";
                    }
                    else if (ejercicioActivo.Equals("N")) {
                        query += " and EjAct = 'N') ";
                    }
                    else {
                        // Values other than "Y" and "N" apply no activity filter; only the
                        // parenthesis is closed.
                        query += ") ";
                    }
                }
                else {
                    query += ") ";
                }

                if (!searchText.Equals(string.Empty)) {
                    // Matches EjCod case- and accent-insensitively by upper-casing and translating
                    // accented capitals on both sides, so "ano" finds "Año". The EMIBCOD prefix
                    // match is offered only when no company was given.
                    query += " and (" + (empresa.Equals(string.Empty) ? "EMIBCOD like '" + Util.Converter.fixString(searchText) + "%' or " : "") + "translate(upper(EjCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Util.Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                    query += " or to_char(Ejn_Asi) like '%" + Util.Converter.fixString(searchText) + "%'";
                    query += " or to_char(EjFIni,'dd/mm/yyyy') like '%" + Util.Converter.fixString(searchText) + "%'";
                    query += " or to_char(EjFFin,'dd/mm/yyyy') like '%" + Util.Converter.fixString(searchText) + "%')";
                }
            }
            if (rows > 0) {
                // Limits the result to rows rows through DBFormatter; zero or a negative count
                // leaves the query unlimited.
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }


        /// <summary>
        /// Returns the code of the company's first exercise starting strictly after fechaEjIni,
        /// taken as the first row of the ascending EjFIni order, or an empty string when there is
        /// none.
        /// </summary>
        public string getProximoEjercicio(string codEmpresa, DateTime fechaEjIni)
        {
            NotNullDataReader reader = null;
            string codEj = string.Empty;
            try
            {
                string query = "select ejCod from ejercici "
                        + "where emibcod = '" + Converter.fixString(codEmpresa) + "' and EjFIni >" + DateUtil.getDateRepresentation(fechaEjIni)
                        + " Order by EmibCod, EjFIni";
                reader = dataBaseAccess.executeQuery(query);
                if (reader.Read())
                {
                    codEj = reader.GetString(0);                    
                }
            }
            catch (SqlException e)
            {
                // All three catch blocks wrap the error the same way, so the caller only ever sees
                // PersistenceException.
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProximoEjercicio> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProximoEjercicio> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProximoEjercicio> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return codEj;
        }

        /// <summary>
        /// Returns the database's EjFIni minus one for the company's exercise matching the year in
        /// the query, or DateUtil.MinValue when no row matches.
        /// </summary>
        public DateTime getFechaUltAmortizacion(string codEmpresa) {
            NotNullDataReader reader = null;
            DateTime fechaUltAmortizacion = VelvoRia.Persistence.Util.DateUtil.MinValue;
            try {
                string query = "Select EjFIni  - 1 From  Ejercici Where EmibCod = '" + Converter.fixString(codEmpresa) + "' and Extract(year from EjFIni) = 2008";
                reader = dataBaseAccess.executeQuery(query);

                if (reader.Read()) {
                    fechaUltAmortizacion = reader.GetDateTime(0);
                }
            }
            catch (SqlException e) {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getFechaUltAmortizacion> : " + e.Message, e);
            }
            catch (DataException e) {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getFechaUltAmortizacion> : " + e.Message, e);
            }
            catch (Exception e) {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getFechaUltAmortizacion> : " + e.Message, e);
            }
            finally {
                if (reader != null)
                    reader.Close();
            }
            return fechaUltAmortizacion;
        }

        /// <summary>
        /// Advances the reader row by row and lets each new EjerciciDataBase copy the current row
        /// before it is added, so the element load never calls Read itself.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                EjerciciDataBase ejercicioDataBase = new EjerciciDataBase(dataBaseAccess);
                ejercicioDataBase.load(reader);
                Add(ejercicioDataBase);
            }
        }

        /// <summary>
        /// Empties the whole ejercici table for all companies, not just the rows held in this
        /// container.
        /// </summary>
        public override void truncate()
        {
            string query = "truncate table ejercici";
            truncate(query);
        }


        /// <summary>
        /// Collects the EjCod of each of the company's exercises whose EjAct differs from 'N'. Rows
        /// with a NULL EjAct are also left out, because the comparison is not true for NULL. The
        /// result is an empty list when nothing matches.
        /// </summary>
        public ArrayList getEjerciciosActivos(string codEmpresa)
        {
            NotNullDataReader reader = null;
            ArrayList listaEjercicios = new ArrayList();
            try
            {
                string query = "Select EjCod From Ejercici Where EmibCod = '" + Converter.fixString(codEmpresa) + "' and EjAct != 'N'";
                reader = dataBaseAccess.executeQuery(query);
                String ejCod = string.Empty;
                while (reader.Read())
                {
                    ejCod = reader.GetString(0);                    
                    listaEjercicios.Add(ejCod);
                }
            }
            catch (SqlException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getEjerciciosActivos> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getEjerciciosActivos> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getEjerciciosActivos> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return listaEjercicios;
        }
        
        /// <summary>
        /// Joins the exercise with its NivelCta rows and keeps the one whose EjNNro equals the
        /// exercise's EjNNivel, returning its EjNLon. If no row matches the result stays 0, and if
        /// several match the last one read wins.
        /// </summary>
        public int getLargoCta(string codEmpresa, string codEjercicio)
        {
            NotNullDataReader reader = null;
            int longitud = 0;
            try
            {
                string query = "Select EjNLon From Ejercici inner join NivelCta on (Ejercici.EmibCod = NivelCta.EmibCod and "
                                + " Ejercici.EjCod = NivelCta.EjCod) " 
                                + " Where Ejercici.EmibCod = '" + Converter.fixString(codEmpresa) + "' and Ejercici.EjCod = '" + Converter.fixString(codEjercicio) + 
                                "' and Ejercici.EjNNivel = NivelCta.EjNNro ";
                reader = dataBaseAccess.executeQuery(query);
                while (reader.Read())
                {
                    longitud = reader.GetInt32(0);
                }
            }
            catch (SqlException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getLargoCta> : " + e.Message, e);
            }
            catch (DataException e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getLargoCta> : " + e.Message, e);
            }
            catch (Exception e)
            {
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getLargoCta> : " + e.Message, e);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return longitud;
        }
        

    }
}
