/*
 * Loads teclitar rows into a list of TeCliTarDataBase elements, one for each row. The rows are
 * chosen by no filter, by a text search on cltTarEm, by client code, or by client code with
 * cltTarEm together. truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class TeCliTarDataBaseContainer : GenericDataBaseContainer
    {
        public TeCliTarDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from teclitar";
            read(sql);
        }

        /// <summary>
        /// A null searchText fails on Length, and an empty one selects every row. A rows value
        /// above zero passes the finished statement to DBFormatter.selectTopRows, and zero or less
        /// leaves it unchanged.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from teclitar";
            if (searchText.Length > 0)
            {
                sql = sql + " where translate(upper(cltTarEm),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%"
                    + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public void readByCliente(int icodCliente)
        {
            string sql = "select * from teclitar where CLTCOD=" + NumberUtil.toString(icodCliente);
            read(sql);
        }

        public void readByClienteEmpresa(int codCliente, string codEmpresa)
        {
            string sql = "select * from TECLITAR where CLTCOD=" + NumberUtil.toString(codCliente) + " ";
            sql = sql + " and CLTTAREM = '" + Converter.fixString(codEmpresa) + "' ";
            read(sql);
        }

        /// <summary>
        /// Each element shares this container's dataBaseAccess and reads the reader's current row,
        /// so its load must finish before the next Read.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                TeCliTarDataBase element = new TeCliTarDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table teclitar";
            truncate(sql);
        }
    }
}
