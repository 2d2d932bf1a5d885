using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Comunes {

	/// <summary>
	/// Container of ProvinciDataBase rows; each read adds one element per returned row.
	/// </summary>
	public class ProvinciDataBaseContainer : GenericDataBaseContainer {

		public ProvinciDataBaseContainer(DataBaseAccess dataBaseAccess) : 
				base(dataBaseAccess) {
		}

		public override void read() {

			string query = "select * from provinci";

			read(query);

		}

		public void readByDesc(string searchText, int rows) {

			string query = "select * from provinci";

			if (searchText.Length > 0) {
                // Matching ignores case and accents and looks for the text anywhere in the name,
                // zone, alphanumeric code or country code.
                query += " where translate(upper(REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
                query += " or translate(upper(ZTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
                query += " or translate(upper(REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
                query += " or translate(upper(PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"; 
			}
            // The order is set before selectTopRows, so a limit keeps the lowest REGICOD values.
            query += " order by REGICOD ";
            
			if (rows > 0) {

				query = DBFormatter.selectTopRows(query, rows);

			}

			read(query);

		}

		public void readByCodigo(long iRegiCod) {

			string query = "select * from provinci where REGICOD = " + NumberUtil.toString(iRegiCod);

			read(query);

		}

		internal override void load(NotNullDataReader reader) {
			
			while (reader.Read()) {

				ProvinciDataBase provinci = new ProvinciDataBase(dataBaseAccess);
				provinci.load(reader);

				this.Add(provinci);

			}

		}

		public override void truncate() {

			string query = "truncate table provinci";

			truncate(query);

		}
		// getProvinciaSec
		/// <summary>
        /// Función que devuelve la provincia Secuencial
        /// </summary>
        /// <returns>Siguiente regicod que podemos utilizar</returns>
		public int getProvinciaSec()
		{
			    // The value 1 is kept only if no row is read; with an empty table MAX returns
			    // NULL, and GetInt32 on that is rethrown as PersistenceException.
			    int datoMaximo = 1;
                NotNullDataReader reader = null;
                 try
                {
                    // Formamos la consulta
                    string query = "Select Max(regicod) + 1  From Provinci";

                    // Obtenemos el datareader.
                    reader = dataBaseAccess.executeQuery(query);

                    while (reader.Read())
                    {
                        // Read as Int32, while the key is handled as long elsewhere, so a REGICOD
                        // above Int32.MaxValue fails here.
                        datoMaximo = reader.GetInt32(0);
                    }
                }
			    catch (System.Data.SqlClient.SqlException ex)
			    {
				    throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProvinciaSec> : " + ex.Message, ex);
			    }
			    catch (System.Data.DataException ex)
			    {
				    throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProvinciaSec> : " + ex.Message, ex);
			    }
			    catch (System.Exception ex)
			    {
				    throw new PersistenceException("Error en clase" + this.GetType().Name + " <getProvinciaSec> : " + ex.Message, ex);
			    }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
				return datoMaximo;
		}

        //readByPais
        /// <summary>
        /// Rellenamos el ProvinciDataBase con las provincias del país pasado como parámetro
        /// </summary>
        /// <param name="PaisCod"></param>
        public void readByPais(string PaisCod, string searchText, int rows)
        {
            string query = "select * from provinci";

            query += " WHERE PaisCod='" + Converter.fixString(PaisCod) + "'";

            // Parentheses keep the ORs inside the country filter; without them, matches from other
            // countries would be returned.
            if (searchText.Length > 0)
            {
                query += " and (translate(upper(REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            if (rows > 0)
            {

                query = DBFormatter.selectTopRows(query, rows);

            }

            read(query);

        }

        //count
        /// <summary>
        /// Función que cuenta Provincias para un país determinado y devuelve el nº de filas
        /// </summary>
        /// <param name="codPais"></param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public int count(string codPais, string searchText)
        {

            // Uses the same filter as readPagination, so the total matches the rows paged there;
            // keep the two in step.
            string query = "select count(*) as total from provinci ";

            query += " where PaisCod='" + Converter.fixString(codPais) + "'";

            if (searchText.Length > 0)
            {
                query += " and (translate(upper(REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(ZTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            return readInt(query, "total");

        }
        		/// <summary>
        /// Función de paginación de un listado de provincias de un país
        /// </summary>
        /// <param name="codPais">Código del país al que pertenecen las provincias</param>
        /// <param name="searchText"> Cadena de texto, la que nos va a servir para realizar la busqueda.  </param>
        /// <param name="begin"> Fila de comienzo </param>
        /// <param name="end"> Fila de fin</param>
        public void readPagination(string codPais, string searchText, int begin, int end)
        {
            string query = "select * from provinci";

            query += " where PaisCod='" + Converter.fixString(codPais) + "'";

            if (searchText.Length > 0)
            {
                query += " and (translate(upper(REGIDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(ZTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(REGIACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(PAISCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // Paging needs a stable order, so the sort is on REGIDEN.
            query += " order by REGIDEN ";                            

            readPagination(query, begin, end);
        }

        /// <summary>
        /// Método para obtener todos los códigos de provincias nuevas de un país determinado.
        /// Las provincias se darán de alta en el proceso de importación de direcciones.
        /// </summary>
        /// <param name="paisCod">Código de país del que queremos averiguar las provincias nuevas</param>
        /// <param name="regiACodList">Lista de regiacod que no son susceptibles de ser considerados provincias nuevas. </param>
        public void getRegiCodProvinciasNuevas(string paisCod, List<string> regiACodList)
        {
            // With an empty list there is no REGIACOD filter, so every province of the country is
            // returned.
            string query = "select * from PROVINCI where PaisCod = '" + Converter.fixString(paisCod) + "'";
            if (regiACodList.Count > 0)
            {
                // Builds a NOT IN list of quoted codes with commas between them; for example,
                // ["A","B"] gives not in ('A','B'), so the listed provinces are left out.
                query += " and RegiACod not in (";
                for (int i = 0; i < regiACodList.Count; i++)
                {
                    query += "'" + Converter.fixString(regiACodList[i]) + "'";
                    if (i < (regiACodList.Count - 1))
                    {
                        query += ",";
                    }
                }
                query += ")";


            }
            read(query, false);
        }

	}
}
