/*
 * Keeps a list of rows from the teban table, filled by one of three queries that all go through
 * the inherited read: every row, a filtered search, or a description search. The base class passes
 * the result reader to load, which adds one TeBanDataBase per row and gives it this container's
 * dataBaseAccess. truncate empties the table.
 */
#region

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

#endregion

namespace VelvoRia.Persistence.Terceros
{
    public class TeBanDataBaseContainer : GenericDataBaseContainer
    {
        public TeBanDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            var command = "select * from teban";
            read(command);
        }

        /// <summary>
        /// filter must not be null; if the trimmed text is a whole number it also matches BARCOD
        /// exactly, and the text is then matched as a contains search on BARDEN, BARBANC and
        /// BARAGEC.
        /// </summary>
        public void readByFilter(string filter, int rows)
        {
            var sql = "select * from teban";

            if (filter.Length > 0)
            {
                int iSearch;
                if (int.TryParse(filter.Trim(), out iSearch))
                {
                    sql += " where BARCOD = " + NumberUtil.toString(iSearch) + " or ";
                }
                else
                {
                    sql += " where ";
                }
                // translate and upper are applied to both sides, so the match ignores case and
                // accents: "pena" finds "Peña".
                sql += "translate(upper(BARDEN),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "or translate(upper(BARBANC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += "or translate(upper(BARAGEC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(filter) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or less returns every match without a row limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// Unlike readByFilter, this is a prefix match ('text%') on all six columns, including the
        /// int ones, with no accent folding and no whole-number check; an empty searchText returns
        /// every row.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            var sql = "select * from teban";
            if (searchText.Length > 0)
            {
                sql += " where BARCOD like '" + Converter.fixString(searchText) + "%'";
                sql += " or BARDEN like '" + Converter.fixString(searchText) + "%'";
                sql += " or BARBANC like '" + Converter.fixString(searchText) + "%'";
                sql += " or BARAGEC like '" + Converter.fixString(searchText) + "%'";
                sql += " or BARCONT like '" + Converter.fixString(searchText) + "%'";
                sql += " or CONTCOD like '" + Converter.fixString(searchText) + "%'";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// Each row becomes a new element, added in the order the reader returns them.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                var TeBanAux = new TeBanDataBase(dataBaseAccess);
                TeBanAux.load(reader);
                Add(TeBanAux);
            }
        }

        /// <summary>
        /// Removes every row of teban through the base truncate.
        /// </summary>
        public override void truncate()
        {
            var command = "truncate table " + "teban";
            truncate(command);
        }
    }
}
