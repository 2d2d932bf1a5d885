using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Container holding one Pardesc1DataBase per row of the pardesc1 table.
    /// </summary>
    public class Pardesc1DataBaseContainer : GenericDataBaseContainer
    {
        /**
         * Pardesc1DataBaseContainer constructor.
         */
        public Pardesc1DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
        * Load all Pardesc1 objects in container.</br>
        */
        public override void read()
        {
            string sqlSentence = "select * from pardesc1";

            read(sqlSentence);
        }

        /**
         * Load all Pardesc1 objects in container filtering by desc.</br>
         * @param searchText Text to search in Pardesc1 object.
         * @param rows Max row count.
         */
        public void readByDesc(String searchText, int rows)
        {
            string sqlSentence = "select * from pardesc1";
            // An empty search text reads the whole table; a null text throws on Length.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and stripped of Spanish accents and Ñ, and the text
                // is wrapped in wildcards, so "camion" matches "CAMIÓN" anywhere in the column,
                // unlike the prefix search of the other containers.
                sqlSentence += " where translate(upper(ObrCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(ParDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSentence += " or translate(upper(ParDLDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Only a positive row count limits the result.
            if (rows > 0)
            {
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }

        /**
		 * Load a Pardesc1 container object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Pardesc1DataBase dataBase = new Pardesc1DataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }

		/**
		 * Truncate the pardesc1 table
		 */
        public override void truncate()
        {
            string sqlSentence = "truncate table pardesc1";
            
            truncate(sqlSentence);
        }

        /**
         * Read all pardesc1 objects in database from one pardesc1
         * @param String ObrCod
		 * @param String TPreCod
		 * @param String ParDesCod
         * @return void
         */
        public void read(string sObrCod, string sTPreCod, string sParDesCod)
        {
            // Reads all description lines of one breakdown, whatever their line numbers.
            string SQLSentence =
                "select * from pardesc1 where " +
				"ObrCod='" + Converter.fixString(sObrCod) + "' " +
				"and TPreCod='" + Converter.fixString(sTPreCod) + "' " +
				"and ParDesCod='" + Converter.fixString(sParDesCod) + "'";
            read(SQLSentence);
        }

        /**
         * Delete all pardesc1 objects in database from one pardesc1
         * @param String ObrCod
		 * @param String TPreCod
		 * @param String ParDesCod
         * @return void
         */
        public void delete(string sObrCod, string sTPreCod, string sParDesCod)
        {
            // Removes all description lines of one breakdown in a single statement.
            string SQLSentence =
                "delete from pardesc1 where " +
				"ObrCod='" + Converter.fixString(sObrCod) + "' " +
				"and TPreCod='" + Converter.fixString(sTPreCod) + "' " +
				"and ParDesCod='" + Converter.fixString(sParDesCod) + "'";
            delete(SQLSentence);
        }

        /// <summary>
        /// Wider than the three-key delete: removes every description line of a whole site and
        /// budget type.
        /// </summary>
        public void delete(string sObrCod, string sTpreCod)
        {
            string SQLSentence = 
               "DELETE FROM pardesc1 "+
				"WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'"+
				" AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";

				delete(SQLSentence);
			}
	}
}
