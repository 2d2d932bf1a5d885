/*
 * Reads, filters, truncates and bulk-deletes rows of the parauxil table, held as ParauxilDataBase
 * elements. Each method only builds SQL text and passes it to the inherited read, truncate or
 * delete. The load override turns a reader's rows into elements that share this container's
 * dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class ParauxilDataBaseContainer : GenericDataBaseContainer
    {
        /**
         * ParauxilDataBaseContainer constructor.
         */
        public ParauxilDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) { }

        /**
        * Load all Parauxil objects in container.</br>
        */
        public override void read()
        {
            string sqlSentence = "select * from parauxil";

            read(sqlSentence);
        }

        /**
         * Load all Parauxil objects in container filtering by desc.</br>
         * @param searchText Text to search in Parauxil object.
         * @param rows Max row count.
         */
        public void readByDesc(String searchText, int rows)
        {
            string sqlSentence = "select * from parauxil";
            // An empty searchText adds no where clause, so every row is read; a null one throws
            // here on Length.
            if (searchText.Length > 0)
            {
                // Each of the seven ORed conditions is a prefix match: a searchText of "AB"
                // matches any listed column whose value starts with "AB".
                sqlSentence += " where ObrCod like '"+Converter.fixString(searchText)+"%'";
                sqlSentence += " or TPreCod like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or ParAuxCod like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or ParAuxDes like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or ParAuxTip like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or FamAuxCod like '" + Converter.fixString(searchText) + "%'";
                sqlSentence += " or FamSAuxCod like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                // The cap wraps the statement after the filter is added; rows of zero or less
                // leaves it uncapped.
                sqlSentence = DBFormatter.selectTopRows(sqlSentence, rows);
            }
            read(sqlSentence);
        }

        /**
		 * Load a Parauxil container object from DataReader
		 * @param NotNullDataReader reader
		 */
        internal override void load(NotNullDataReader reader)
        {
            // Adds one element per row, in reader order; a reader with no rows adds nothing.
            while (reader.Read())
            {
                ParauxilDataBase dataBase = new ParauxilDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }

		/**
		 * Truncate the parauxil table
		 */
        public override void truncate()
        {
            string sqlSentence = "truncate table parauxil";
            
            truncate(sqlSentence);
        }

        public void delete(string sObrCod, string sTpreCod)
        {
            // Uses exact equality on both codes and removes every parauxil row for that ObrCod and
            // TPreCod pair.
            string SQLSentence = 
               "DELETE FROM parauxil "+
				"WHERE ObrCod = '" + Converter.fixString(sObrCod) + "'"+
				" AND TPreCod = '" + Converter.fixString(sTpreCod) + "'";

				delete(SQLSentence);
			}
	}
}
