/*
 * Fills a collection with PlanningTareasDivisionDataBase rows from planningtareasdivision,
 * building each select, count, delete or truncate statement as text for the inherited helpers. The
 * version reads and deletes match only OBRCOD, TPRECOD and IDVERSION, so they cover the divisions
 * of every task at once. The free-text search checks four text columns with the same case and
 * accent folding used for the task table.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
	public class PlanningTareasDivisionDataBaseContainer : GenericDataBaseContainer
	{
        public PlanningTareasDivisionDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        /// <summary>
        /// No filter and no order by, so the container takes rows in database order.
        /// </summary>
        public override void read()
        {
			string sentence = "select * from planningtareasdivision";
			read(sentence);
		}

		/// <summary>
		/// Returns the divisions of every task in the version with no order by, so a caller that
		/// needs them per IDTAREA has to group them itself.
		/// </summary>
		public void readByVersion(string OBRCOD, string TPRECOD, long IDVERSION)
        {
			string sentence = "select * from PLANNINGTAREASDIVISION where " +
			  "OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND " +
			  "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and "+ 
			  "IDVERSION = " + NumberUtil.toString(IDVERSION);
			read(sentence);
		}

		/// <summary>
		/// Only OBRCOD, TPRECOD, DURACIONTIPO and ESTIMADA are searched; an empty searchText drops
		/// the filter, and a rows value of zero or less drops the limit.
		/// </summary>
		public void readByDesc(string searchText, int rows)
        {
            string sentence = "select * from planningtareasdivision";
			if (searchText.Length > 0)
            {
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                sentence = DBFormatter.selectTopRows(sentence, rows);
            }
            read(sentence);
        }

        /// <summary>
        /// Applies the same four-column filter as readByFilterAndPagination, so the total matches
        /// the set it pages through; the number is read from the alias cantidad.
        /// </summary>
        public int countByFilter(string searchText)
        { 
            string sentence = "select count(*) as cantidad from planningtareasdivision";
            if (searchText.Length > 0)
            {
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sentence, "cantidad");
        }

        /// <summary>
        /// begin and end go unchanged to readPagination; with no order by here, the page contents
        /// follow database order.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sentence = "select * from planningtareasdivision" ;
            if (searchText.Length > 0)
            {
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sentence, begin, end);
        }

        /// <summary>
        /// Deletes every division of the version in one statement;
        /// PlanningTareasDataBaseContainer.deleteByVersion clears only the task table, so each
        /// table needs its own call.
        /// </summary>
        public void deleteByVersion(string OBRCOD, string TPRECOD, long IDVERSION)
        {
            string sentence = "DELETE from PLANNINGTAREASDIVISION WHERE " +
              "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and " +
              "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
              "IDVERSION = " + NumberUtil.toString(IDVERSION);
            delete(sentence, false);
        }

        /// <summary>
        /// Creates one element per row that shares this container's dataBaseAccess and appends it,
        /// so an empty result adds nothing.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
		    	PlanningTareasDivisionDataBase planningTareasDivisionDataBase = new PlanningTareasDivisionDataBase(dataBaseAccess);
				planningTareasDivisionDataBase.load(reader);
				Add(planningTareasDivisionDataBase);
	        }
        }

        /// <summary>
        /// Empties the whole division table, not only the rows of one version.
        /// </summary>
        public override void truncate()
        {
            string sentence = "truncate table planningtareasdivision";
            truncate(sentence);
        }
    }
}
