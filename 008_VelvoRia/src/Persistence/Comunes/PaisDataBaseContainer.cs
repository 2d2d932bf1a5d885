/*
 * Builds SQL text against the pais table and its related tables, and fills this container with
 * PaisDataBase items. The listing methods (read, readByDesc, readPagination, readByFilter) hand
 * their finished query to inherited read or readPagination, and the load override turns each
 * reader row into a PaisDataBase through that item's own load. The five per-country count methods
 * run their own query through dataBaseAccess.executeQuery and set only a country code and a count
 * on each item. They wrap any exception in PersistenceException and close the reader in finally.
 * Those count methods call Add without clearing, so calling one twice adds its rows again.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes {

	public class PaisDataBaseContainer : GenericDataBaseContainer {

		public PaisDataBaseContainer(DataBaseAccess dataBaseAccess) : 
				base(dataBaseAccess) {
		}

		public override void read() {

			// Loads every country with no filter and no ordering.
			string query = "select * from pais";

			read(query);

		}

		public void readByDesc(string searchText, int rows) {

			string query = "select * from pais";

			// An empty searchText adds no WHERE clause at all, while a null one throws at Length
			// before any query is built.
			if (searchText.Length > 0) {
				// upper followed by translate folds case and the listed accented capitals on both
				// sides of LIKE; for example, searching "peru" against "Perú" compares "PERU" with
				// "PERU" after Ú becomes U, so it matches inside '%PERU%'.
				query += " where translate(upper(PaisCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
				query += " or translate(upper(PaisNom),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
				query += " or translate(upper(PaisConNeg),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"+Converter.fixString(searchText)+"%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
			}
			// ORDER BY 1 sorts by the first column that select * returns, and it is appended
			// before the row limit is applied to the text.
			query += " ORDER BY 1 ";

			// A rows value of zero or less leaves the result unlimited.
			if (rows > 0) {

				query = DBFormatter.selectTopRows(query, rows);

			}

			read(query);

		}
		///<summary>
		/// Función de paginación de un listado de paises 
		/// </summary>
		/// <param name="searchText"> Cadena de texto, la que nos va a servir para realizar la busqueda.  </param>
		/// <param name="begin"> Fila de comienzo </param>
		/// <param name="end"> Fila de fin</param>
        public void readPagination (string searchText, int begin, int end)
        {
            // The three OR conditions are wrapped in one pair of parentheses, so any condition
            // appended later would apply to the whole group.
            string query = "SELECT * FROM PAIS";

			if (searchText.Length > 0) {
				query += " WHERE (translate(upper(PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
				query += " OR translate(upper(PAISNOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
				query += " OR translate(upper(PAISCONNEG),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))"; 
			}
			// Pages are cut from this PAISNOM ordering, so changing the sort changes which
			// countries fall on each page.
			query+=" ORDER BY PAISNOM";

                // begin and end are passed through unchanged, so whether they are inclusive or
                // zero-based is decided by the base method.
                base.readPagination(query,begin,end);

        }
		
		public void readByFilter(string filter, int rows) {

			string query = "select * from pais";

			// Unlike readByDesc, this is a prefix match on code and name only, with no upper or
			// translate folding and no ORDER BY.
			if (filter.Length > 0) {
				query += " where PaisCod like '"+Converter.fixString(filter)+"%'";
				query += " or PaisNom like '"+Converter.fixString(filter)+"%'";
			}

			if (rows > 0) {

				query = DBFormatter.selectTopRows(query, rows);

			}

			read(query);

		}

		/// <summary>
		/// Reads every remaining row, and each PaisDataBase gets the same access object and pulls
		/// its fields from the current row.
		/// </summary>
		internal override void load(NotNullDataReader reader) {
			
			while (reader.Read()) {

				PaisDataBase pais = new PaisDataBase(dataBaseAccess);
				pais.load(reader);

				this.Add(pais);

			}

		}

		public override void truncate() {

			// Removes every row of the pais table, not just the items held in this container.
			string query = "truncate table pais";

			truncate(query);

		}
        /// <summary>
        /// Método para cargar el datareader los países ordenados por la cantidad de empresas activas que tienen.
        /// </summary>
        /// <param name="usuario">El usuario logueado.</param>
        public void readEmpresasPorPais(string usuario)
        {
            // The inner select yields one row per active company with the country reached through
            // its postal code and province, and the outer query counts those rows per country;
            // countries with no active company do not appear.
            string query = "SELECT TODO.PAIS, COUNT(*) AS CANTIDAD FROM " +
                            " (SELECT EMPRESAS.EMIBCOD AS EMP, PROVINCI.PAISCOD AS PAIS " +
                            " FROM EMPRESAS ";

            // An empty usuario counts all companies; otherwise the USERSG1 join keeps only
            // companies linked to that user code, and a null usuario throws at Equals.
            if (!usuario.Equals(string.Empty))
            {
                query += " INNER JOIN USERSG1 ON EMPRESAS.EMIBCOD = USERSG1.USEMPCOD " +
                                       " AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "'";
            }

            query += " INNER JOIN CPOSTALE ON EMPRESAS.CPOSCOD = CPOSTALE.CPOSCOD " +
                            " INNER JOIN PROVINCI ON CPOSTALE.REGICOD = PROVINCI.REGICOD " +
                            " WHERE EMPRESAS.ACTIVO = 'S' ) AS TODO GROUP BY TODO.PAIS";

            // Declared outside try so that finally can close it even when executeQuery or Read
            // fails.
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    PaisDataBase pais = new PaisDataBase(this.dataBaseAccess);
                    // Only the code and the count are set; the other fields keep whatever the
                    // constructor gave them.
                    pais.setPaisCod(reader.GetString("PAIS"));
                    pais.setCantidad(reader.GetDecimal("CANTIDAD"));
                    this.Add(pais);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure, the query itself included, is rethrown with the method name and
                // the original exception kept as inner.
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readEmpresasPorPais> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }      

        public void readClientesConVentaPorPais(string usuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            // DISTINCT pairs each client with a country once, so for example a client with three
            // invoices in the range in one country gives one pair and adds 1 to that country's
            // count.
            string query = "SELECT TODO.PAIS, COUNT(CLIENTE) AS CANTIDAD" +
                " FROM (" +
                "  SELECT DISTINCT IMFRA.CLIFIM AS CLIENTE, PROVINCI.PAISCOD AS PAIS" +
                "  FROM IMFRA ";
            // Same user filter as in readEmpresasPorPais, here joined on the invoice's company
            // code.
            if (!usuario.Equals(string.Empty))
            {
                query += " INNER JOIN USERSG1 ON IMFRA.EMIBCOD = USERSG1.USEMPCOD" +
                    " AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
            }
            // The date range sits in the join condition; BETWEEN includes both fechaDesde and
            // fechaHasta.
            query += " INNER JOIN TECLI ON IMFRA.CLIFIM = TECLI.CLTCOD " +
                " AND IMFRA.FECFIM BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) +
                " INNER JOIN CPOSTALE ON TECLI.CLTCP = CPOSTALE.CPOSCOD " +
                " INNER JOIN PROVINCI ON CPOSTALE.REGICOD = PROVINCI.REGICOD " +
                " WHERE TECLI.ACTIVO = 'S' ) AS TODO GROUP BY TODO.PAIS ";
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    PaisDataBase pais = new PaisDataBase(this.dataBaseAccess);
                    pais.setPaisCod(reader.GetString("PAIS"));
                    pais.setCantidad(reader.GetDecimal("CANTIDAD"));
                    this.Add(pais);
                }
            }
            catch (System.Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readClientesConVentasPorPais> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }
       
        public void readProveedoresConCompraPorPais(string usuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            // Mirrors readClientesConVentaPorPais for suppliers, using purchase invoice dates in
            // FCGFEC and active suppliers only.
            string query = "SELECT TODO.PAIS, COUNT(PROV) AS CANTIDAD" +
                " FROM (" +
                " SELECT DISTINCT COSFAOC.PRRCOD AS PROV, PROVINCI.PAISCOD AS PAIS" +
                " FROM COSFAOC ";
            if (!usuario.Equals(string.Empty))
            {
                query += " INNER JOIN USERSG1 ON COSFAOC.EMIBCOD = USERSG1.USEMPCOD" +
                    " AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "' ";
            }
            query += " INNER JOIN REPRO ON COSFAOC.PRRCOD = REPRO.PRRCOD " +
                " AND COSFAOC.FCGFEC BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaDesde) + " AND " + DateUtil.getCompleteDateRepresentation(fechaHasta) +
                " INNER JOIN CPOSTALE ON REPRO.PRRCP = CPOSTALE.CPOSCOD " +
                " INNER JOIN PROVINCI ON CPOSTALE.REGICOD = PROVINCI.REGICOD " +
                " WHERE REPRO.ACTIVO = 'S' ) AS TODO GROUP BY TODO.PAIS ";
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    PaisDataBase pais = new PaisDataBase(this.dataBaseAccess);
                    pais.setPaisCod(reader.GetString("PAIS"));
                    pais.setCantidad(reader.GetDecimal("CANTIDAD"));
                    this.Add(pais);
                }
            }
            catch (System.Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readComprasPorPaisProveedor> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        public void readProyectosEnEjecPorPais(string usuario)
        {
            // Counts one row per project whose province gives its country.
            string query = "SELECT TODO.PAIS, COUNT(*) AS CANTIDAD" +
                " FROM ( SELECT OBRAS.OBRCOD, PROVINCI.PAISCOD AS PAIS" +
                " FROM OBRAS ";
            if (!usuario.Equals(string.Empty))
            {
                // Projects are filtered through USERSG4 by project code, not through a company
                // table.
                query += " INNER JOIN USERSG4 ON OBRAS.OBRCOD = USERSG4.USOBRACOD" +
                    " AND USERSG4.USERCOD =  '" + Converter.fixString(usuario) + "' ";
            }
            // In an inner join these date conditions filter exactly as a WHERE would, and
            // '0001-01-01' is treated the same as null, as an unset date.
            query += " INNER JOIN CPOSTALE ON OBRAS.OBRCP = CPOSTALE.CPOSCOD " +
                " INNER JOIN PROVINCI ON CPOSTALE.REGICOD = PROVINCI.REGICOD " +
                " AND (OBRFECRO IS NULL OR OBRFECRO = '0001-01-01') " +
                " AND (OBRFECALT IS NOT NULL AND OBRFECALT != '0001-01-01') " +
                " AND (OBRFECFO IS NULL OR OBRFECFO = '0001-01-01') " +
                " ) AS TODO GROUP BY TODO.PAIS ";
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    PaisDataBase pais = new PaisDataBase(this.dataBaseAccess);
                    pais.setPaisCod(reader.GetString("PAIS"));
                    pais.setCantidad(reader.GetDecimal("CANTIDAD"));
                    this.Add(pais);
                }
            }
            catch (System.Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readProyectosEnEjecPorPais> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        public void readProyectosPendInicioPorPais(string usuario)
        {
            // Pending start means OBRFECAD is set while OBRFECRO, OBRFECALT and OBRFECFO are all
            // unset.
            string query = "SELECT TODO.PAIS, COUNT(*) AS CANTIDAD" +
                " FROM ( SELECT OBRAS.OBRCOD, PROVINCI.PAISCOD AS PAIS" +
                " FROM OBRAS ";
            if (!usuario.Equals(string.Empty))
            {
                query += " INNER JOIN USERSG4 ON OBRAS.OBRCOD = USERSG4.USOBRACOD" +
                    " AND USERSG4.USERCOD =  '" + Converter.fixString(usuario) + "' ";
            }
            query += " INNER JOIN CPOSTALE ON OBRAS.OBRCP = CPOSTALE.CPOSCOD " +
                " INNER JOIN PROVINCI ON CPOSTALE.REGICOD = PROVINCI.REGICOD " +
                " AND (OBRFECAD IS NOT NULL and OBRFECAD != '0001-01-01') " +
                " AND (OBRFECRO IS NULL or OBRFECRO = '0001-01-01') " +
                " AND (OBRFECALT IS NULL or OBRFECALT = '0001-01-01') " +
                " AND (OBRFECFO IS NULL or OBRFECFO = '0001-01-01') " +
                " ) AS TODO GROUP BY TODO.PAIS ";
            NotNullDataReader reader = null;
            try
            {
                reader = dataBaseAccess.executeQuery(query, false);
                while (reader.Read())
                {
                    PaisDataBase pais = new PaisDataBase(this.dataBaseAccess);
                    pais.setPaisCod(reader.GetString("PAIS"));
                    pais.setCantidad(reader.GetDecimal("CANTIDAD"));
                    this.Add(pais);
                }
            }
            catch (System.Exception ex)
            {
                throw new PersistenceException("Error in class " + this.GetType().Name + "<readProyectosPendInicioPorPais> : " + ex.Message, ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }                
    }
}
