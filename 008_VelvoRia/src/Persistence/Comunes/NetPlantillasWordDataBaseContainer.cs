/*
 * Builds SQL text for the netplantillasword table and fills the container with one
 * NetPlantillasWordDataBase element per returned row. Each read method only assembles a query: the
 * search filters, the template-family filter, the language filter, the row limit and the ordering.
 * It then hands the query to the inherited read or readPagination, which call back into load to
 * turn rows into elements. getPlantillaWordSec runs its own query through the shared
 * dataBaseAccess to get the next CODIGO value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes{
    public class NetPlantillasWordDataBaseContainer : GenericDataBaseContainer{
        public NetPlantillasWordDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){

        }

        /// <summary>
        /// Loads every template row with no filter or ordering.
        /// </summary>
        public override void read(){
            string sqlSentence = "select * from netplantillasword";

            read(sqlSentence);
        }

		/// <summary>
		/// Free-text search over Tipo, Descripcion and NombreDocumento; a row matches if any one of
		/// them contains the text. Both sides go through upper and translate, so accents and case
		/// are ignored: searchText "camión" becomes '%CAMION%' and matches a stored "Camion". An
		/// empty searchText returns all rows.
		/// </summary>
		public void readByDesc(string searchText,int rows){
			string sqlSentence = "select * from netplantillasword";
			if (searchText.Length > 0){
					sqlSentence += " where translate(upper(Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sqlSentence += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sqlSentence += " or translate(upper(NombreDocumento),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				}
			// A rows value of zero or less means no limit; DBFormatter rewrites the whole sentence
			// built so far to cap the result.
			if (rows > 0){
				sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
			}
			// Positional ordering by the table's second and third columns, added after any
			// row-limit rewrite.
			sqlSentence += " Order by 2, 3";
			read(sqlSentence);
		}
		
		/// <summary>
		/// Same search, but restricted to one Tipo, which is trimmed before comparison, and it
		/// searches only Descripcion and NombreDocumento. The outer parentheses keep the two ORs
		/// inside the Tipo filter, so rows of other types can never match.
		/// </summary>
		public void readByDesc(string tipo, string searchText,int rows){
			
			string sqlSentence = "select * from netplantillasword ";
			sqlSentence += " Where tipo='" + Converter.fixString(tipo.Trim()) + "'";
			if (searchText.Length > 0){
					sqlSentence += " and (translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
					sqlSentence += " or translate(upper(NombreDocumento),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
				}
			if (rows > 0){
				sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
			}
			sqlSentence += " Order by 2, 3";
			read(sqlSentence);
		}

		
        /// <summary>
        /// Maps a family code to its fixed list of TIPO values, then filters by language and, if
        /// given, by text in DESCRIPCION. For example, tipo "MC" with idioma "ES" selects the five
        /// MC variants in that language, ordered by TIPO.
        /// </summary>
        public void readPaginationByFilter(string tipo, string idioma,string searchText, int begin, int end){
			string sqlSentence = "SELECT CODIGO, TIPO, DESCRIPCION, NOMBREDOCUMENTO, IDIOMA FROM NETPLANTILLASWORD WHERE ";
			switch(tipo){
				//PlantillasMediciones
				case "PO": sqlSentence += " TIPO IN ('POBasica','POCompleta','POConLineasDeMedicion','POConDescripcionesLargas','POHojaFinal') ";
					break;
				case "MP": sqlSentence += "TIPO IN ('MPBasica','MPCompleta','MPConLineasDeMedicion','MPConDescripcionesLargas') ";
					break;
				//PlantillasMedicionesConComparativa	
				case "MC": sqlSentence += "TIPO IN ('MCBasica','MCCompleta','MCConLineasDeMedicion','MCConDescripcionesLargas','MCHojaFinal') ";
					break;
				//Certificacion	
				case "Certificacion": sqlSentence += "TIPO IN ('Certificacion') ";
					break;
				//Manuales	
				case "Manuales": sqlSentence += "TIPO IN ('Manuales') ";
					break;
			}
			// The language filter is always added, even when idioma is empty.
			sqlSentence = sqlSentence + " AND IDIOMA = '" + Converter.fixString(idioma) + "'" ;
			if (searchText.Length > 0){
				sqlSentence = sqlSentence + " AND translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			
			sqlSentence += " Order by TIPO";
			// An end of -1 loads every matching row; any other value delegates to readPagination
			// with begin and end.
			if(end == -1){
				read(sqlSentence);
			}else{
				readPagination(sqlSentence, begin, end);
			}
		}

        /// <summary>
        /// Walks the reader to its end, building one element per row that shares this container's
        /// dataBaseAccess, and adds each one in read order.
        /// </summary>
        internal override void load(NotNullDataReader reader){
            while (reader.Read()){
                NetPlantillasWordDataBase netplantillasword = new NetPlantillasWordDataBase(dataBaseAccess);
                netplantillasword.load(reader);
                Add(netplantillasword);
            }
        }

        public override void truncate(){
            string sqlSentence = "truncate table netplantillasword";

            truncate(sqlSentence);
        }

        /// <summary>
        /// Returns MAX(CODIGO) + 1 from the last row read, so a table whose highest code is 12
        /// gives 13. max stays 0 if no row is read. Any failure, including a failure while reading
        /// the value, is rethrown as PersistenceException, and the reader is closed in every case.
        /// </summary>
        public int getPlantillaWordSec(){
            NotNullDataReader reader = null;
            int max = 0;

            try{
                string sqlSentence = "Select MAX(CODIGO) + 1 From netplantillasword ";
                reader = dataBaseAccess.executeQuery(sqlSentence);
                while (reader.Read()){
                    max = reader.GetInt32(0);
                }
            } catch (SqlException e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getPlantillaWordSec()> : " + e.Message, e);
            } catch (DataException e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + " <getPlantillaWordSec()> : " + e.Message, e);
            } catch (System.Exception e){
                throw new PersistenceException("Error en clase" + this.GetType().Name + "<getPlantillaWordSec()> : " + e.Message, e);
            } finally{
                if (reader != null){
                    reader.Close();
                }
            }
            return max;
        }
     
    }
}
