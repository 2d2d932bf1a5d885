/*
 * Loads rows of the partesin table into a collection of PartesInDataBase elements. Each read
 * method only builds an SQL string and passes it to the inherited read(query). The load override
 * turns each reader row into a new PartesInDataBase that shares this container's dataBaseAccess,
 * and adds it to the collection.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra
{
    public class PartesInDataBaseContainer : GenericDataBaseContainer
    {
        public PartesInDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            String query;

            query = "select * from partesin";
            read(query);
        }

        /// <summary>
        /// begin and end are 1-based and inclusive row positions after sorting by PIFECH. For
        /// example, begin 11 and end 20 returns rows 11 to 20. Only PIFECH and PIULLIN are
        /// selected.
        /// </summary>
        public void readPagination(String searchText, int begin, int end)
        {
            String query;

            query = " select PIFECH, PIULLIN ";
            query += " from ";
            query += " ( ";
            // Oracle numbers rows with rownum only after the inner query has sorted them, so the
            // sort must stay nested. The middle level caps rows at end, and the outer level drops
            // rows before begin.
            query += "       select rownum rnum, a.* ";
            query += "       from ";
            query += "       ( select PIFECH, PIULLIN " +
                     " from PartesIn ";
            // translate folds accented capitals to plain ones on both sides, so the substring
            // match ignores accents and case.
            query +=
                    "       where " +
                    "  (translate(upper(PIFECH), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) or ";
            query +=
                    "       (translate(upper(PIULLIN), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            query += "       order by 1 ";
            query += "       ) a ";
            query += " where rownum <= " + end;
            query += " ) ";
            query += " where rnum >= " + begin;

            read(query);
        }

        public void readByDesc(String searchText, int rows)
        {
            String query;

            query = "select * from partesin";
            // When rows is zero or negative, no limit is applied and every row is read.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        /// <summary>
        /// Reads until the reader is exhausted, so an empty result leaves the container unchanged.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                PartesInDataBase partesInDataBase = new PartesInDataBase(dataBaseAccess);
                partesInDataBase.load(reader);
                Add(partesInDataBase);
            }
        }

        public override void truncate()
        {
            String sql;
            sql = "truncate table partesin";

            truncate(sql);
        }
    }
}
