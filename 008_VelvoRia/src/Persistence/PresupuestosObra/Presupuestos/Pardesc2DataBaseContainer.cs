/*
 * Reads, filters, truncates and bulk-deletes rows of the pardesc2 table, held as Pardesc2DataBase
 * elements. Each method only composes SQL and hands it to the inherited read, truncate or delete.
 * The load override turns the reader's rows into elements that share this container's
 * dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class Pardesc2DataBaseContainer : GenericDataBaseContainer
    {
        /**
         * Pardesc2DataBaseContainer constructor.
         */
        public Pardesc2DataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
        * Load all Pardesc2 objects in container.</br>
        */
        public override void read()
        {
            string sqlSentence = "select * from pardesc2";

            read(sqlSentence);
        }

        /**
         * Load all Pardesc2 objects in container filtering by desc.</br>
         * @param searchText Text to search in Pardesc2 object.
         * @param rows Max row count.
         */
        public void readByDesc(String searchText, int rows)
        {
            string sqlSentence = "select * from pardesc2";
            // An empty searchText means no where clause, so all rows are read unless rows caps
            // them.
            if (searchText.Length > 0)
            {
                // Prefix match over four ORed text columns; the decimal PardAuxUni column is not
                // searched.
                sqlSentence += " where ObrCod like '"+Converter.fixString(searchText)+"%'";
                sqlSentence += " or TpreCod like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or PardesCod like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or PardAuxCod like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // A positive rows value, such as 5, is passed with the filtered statement to
                // DBFormatter.selectTopRows; zero or negative leaves the statement unchanged.
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }

        /**
		 * Load a Pardesc2 container object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                Pardesc2DataBase dataBase = new Pardesc2DataBase(dataBaseAccess);
                // Fills the new element from the reader's current row before the loop moves on to
                // the next one.
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }

		/**
		 * Truncate the pardesc2 table
		 */
        public override void truncate()
        {
            string sqlSentence = "truncate table pardesc2";
            
            truncate(sqlSentence);
        }

        public void delete(string sObrCod, string sTpreCod)
        {
            // Uses exact equality on both codes and removes all pardesc2 rows for that pair,
            // whatever their PardesCod or PardAuxCod.
            string SQLSentence = 
               "DELETE FROM pardesc2 "+
				"WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'"+
				" AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";

				delete(SQLSentence);
			}
	}
}
