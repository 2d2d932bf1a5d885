/*
 * Builds SQL text for the planningtareas table and hands it to the inherited read, readInt,
 * readPagination, delete and truncate helpers; load then turns each returned row into a
 * PlanningTareasDataBase held by this container. The version lookups match an OBRCOD, a TPRECOD
 * and an IDVERSION, and can narrow further by TIPOTAREA: 'CAP' rows are ordered by CAPCOD, and
 * 'UOB' rows are fetched within one CAPCOD. readByDesc, countByFilter and
 * readByFilterAndPagination share one free-text filter over twelve columns that ignores case and
 * the accented capitals listed in translate. A count and its pages agree only while those three
 * clauses stay identical.
 */
using System;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.PlanificacionObra.Gantt
{
    public class PlanningTareasDataBaseContainer : GenericDataBaseContainer
    {
        public PlanningTareasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        /// <summary>
        /// Reads every row of the table with no filter and no order by, so the container's order is
        /// whatever the database returns.
        /// </summary>
        public override void read()
        {
			string sentence = "select * from planningtareas";
			read(sentence);
		}

        /// <summary>
        /// The twelve column checks are joined with or, so a row matches when any one column
        /// contains the text. An empty searchText skips the where clause, and a rows value of zero
        /// or less skips the limit, so readByDesc("", 0) reads the whole table; a null searchText
        /// throws at the Length check.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sentence = "select * from planningtareas";
			if (searchText.Length > 0)
            {
                // Both sides go through upper and then translate, which swaps each listed accented
                // capital for its plain letter; the % wildcards sit inside the literal and pass
                // through unchanged. Example: searchText "camión" becomes the pattern '%CAMION%',
                // which matches a column holding "Camión 2" because upper and translate turn it
                // into 'CAMION 2'.
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(MODOMANUAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TIPOTAREA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCODH),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CODIGOEDT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(HITO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                // The limit is applied only after the where clause is complete, because
                // selectTopRows receives the whole statement and returns the one that is read.
                sentence = DBFormatter.selectTopRows(sentence, rows);
            }
            read(sentence);
        }

        /// <summary>
        /// Returns every task row of one version, whatever its TIPOTAREA, with no order by clause.
        /// </summary>
        public void readByVersion(string OBRCOD, string TPRECOD, long IDVERSION)
        {
            string sentence = "select * from PLANNINGTAREAS where " +
              "OBRCOD = '" + Converter.fixString(OBRCOD) + "' AND " +
              "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
              "IDVERSION = " + NumberUtil.toString(IDVERSION);
            read(sentence);
        }

        /// <summary>
        /// TIPO is both the filter value and the switch for ordering; the check against "CAP" is
        /// exact and case-sensitive, so "cap" filters on 'cap' and takes the three-column ordering.
        /// </summary>
        public void readByTipo(string OBRCOD, string TPRECOD, long IDVERSION, string TIPO)
        {
            string sentence = "select * from PLANNINGTAREAS WHERE " +
                "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and " +
                "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
                "IDVERSION = " + NumberUtil.toString(IDVERSION) + " and " +
                "TIPOTAREA = '" + Converter.fixString(TIPO) + "' ";
            // The condition text already ends in a space, so the order by appended here joins it
            // as valid SQL.
            if (TIPO.Equals("CAP"))
            {
                sentence += "order by CAPCOD";
            }
            else
            {
                // Every other type is sorted by CAPCOD first and then by PARDESCOD and PARDESCON,
                // so rows sharing a CAPCOD come out together.
                sentence += "order by CAPCOD, PARDESCOD, PARDESCON";
            }
            read(sentence);
        }

        /// <summary>
        /// Gives the same result as readByTipo with TIPO "CAP", with the type written directly into
        /// the text.
        /// </summary>
        public void readCapitulosByVersion(string OBRCOD, string TPRECOD, long IDVERSION)
        {
            string sentence = "select * from PLANNINGTAREAS WHERE " +
                "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and " +
                "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
                "IDVERSION = " + NumberUtil.toString(IDVERSION) + " and " +
                "TIPOTAREA = 'CAP' order by CAPCOD ";
            read(sentence);
        }

        /// <summary>
        /// Narrows to the 'UOB' rows of a single CAPCOD within one version, ordered by PARDESCOD; a
        /// CAPCOD with no such rows adds nothing to the container.
        /// </summary>
        public void readDescompuestosByVersion(string OBRCOD, string TPRECOD, string CAPCOD, long IDVERSION) {
            string sentence = "select * from PLANNINGTAREAS WHERE " +
                "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and " +
                "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
                "CAPCOD = '" + Converter.fixString(CAPCOD) + "' and " +
                "IDVERSION = " + NumberUtil.toString(IDVERSION) + " and " +
                "TIPOTAREA = 'UOB' order by PARDESCOD ";
            read(sentence);
        }

        /// <summary>
        /// Counts the rows that the same search would hand to readByFilterAndPagination, and
        /// readInt reads the number from the column aliased cantidad; an empty searchText counts
        /// the whole table.
        /// </summary>
        public int countByFilter(string searchText)
        { 
            string sentence = "select count(*) as cantidad from planningtareas";
            if (searchText.Length > 0)
            {
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(MODOMANUAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TIPOTAREA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCODH),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CODIGOEDT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(HITO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sentence, "cantidad");
        }

        /// <summary>
        /// Uses the same filter as countByFilter, so a caller can count first and then ask for a
        /// range of that set; begin and end go unchanged to readPagination, and with no order by
        /// the page contents follow database order.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string sentence = "select * from planningtareas";
            if (searchText.Length > 0)
            {
                sentence += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TPRECOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(MODOMANUAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(TIPOTAREA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CAPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(PARDESCODH),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(CODIGOEDT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(DURACIONTIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ESTIMADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(ACTIVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(HITO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sentence, begin, end);
        }

        /// <summary>
        /// Removes all task rows of one version in a single statement, whatever their TIPOTAREA;
        /// rows in planningtareasdivision are not touched here.
        /// </summary>
        public void deleteByVersion(string OBRCOD, string TPRECOD, long IDVERSION)
        {
            string sentence = "DELETE from PLANNINGTAREAS WHERE " +
              "OBRCOD = '" + Converter.fixString(OBRCOD) + "' and " +
              "TPRECOD = '" + Converter.fixString(TPRECOD) + "' and " +
              "IDVERSION = " + NumberUtil.toString(IDVERSION);
            delete(sentence, false);
        }

        /// <summary>
        /// Each row the reader returns becomes a new PlanningTareasDataBase that shares this
        /// container's dataBaseAccess and fills itself from the current row. Rows are appended in
        /// the order the statement returns them, so any order by carries over to the container.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
			while (reader.Read()) {
		    	PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
				planningTareasDataBase.load(reader);
				Add(planningTareasDataBase);
	        }
        }

        public override void truncate()
        {
            // Empties the whole table for every OBRCOD, TPRECOD and version, not only the rows
            // loaded here.
            string sentence = "truncate table planningtareas";
            truncate(sentence);
        }



    }
}
