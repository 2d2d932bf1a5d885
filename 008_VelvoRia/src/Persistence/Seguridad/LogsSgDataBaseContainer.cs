/*
 * Reads logssg rows into a container of LogsSgDataBase elements, either all of them or those
 * matching a search term, and can empty the table. load turns every row of a reader into one
 * element that uses this container's dataBaseAccess.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Seguridad
{
    public class LogsSgDataBaseContainer : GenericDataBaseContainer
    {
        public LogsSgDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string query = "select * from logssg";

            read(query);
        }

        /// <summary>
        /// searchText must not be null, and an empty string reads every row. The term is matched as
        /// a substring, ignoring case and accents, against LogsHor, UserCod, ProgCod and LogsEmp,
        /// but not LogsFec. A rows value of zero or below reads every match.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from logssg";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(LogsHor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(UserCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(ProgCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(LogsEmp),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                LogsSgDataBase data = new LogsSgDataBase(dataBaseAccess);
                data.load(reader);
                Add(data);
            }
        }

        /// <summary>
        /// Removes every row of logssg in one truncate table statement rather than deleting them
        /// one by one.
        /// </summary>
        public override void truncate()
        {
            string query = "truncate table logssg";

            truncate(query);
        }
    }
}
