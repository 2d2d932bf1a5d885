/*
 * Reads rows of the net14tipocontacto table into a collection of Net14TipoContactoDataBase
 * elements, and can empty that table. Each read method only builds a SQL string and hands it to
 * the inherited read(sql). load turns a reader's rows into elements, one per row, and each element
 * gets this container's dataBaseAccess.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// <p>Title: Net14TipoContactoDataBaseContainer </p>
    /// <p>Description: Prototype In Relation Persistence</p>
    /// </summary>
    public class Net14TipoContactoDataBaseContainer : GenericDataBaseContainer
    {
        public Net14TipoContactoDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string sql = "select * from net14tipocontacto";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from net14tipocontacto";
            // searchText must not be null, because Length is read on it. An empty string skips the
            // filter and lists every row. Otherwise a row matches when its code or its description
            // starts with the text: AB gives CodTipoContacto like 'AB%' or Descripcion like 'AB%'.
            if (searchText.Length > 0)
            {
                sql = sql + " where CodTipoContacto like '" + Converter.fixString(searchText) + "%'";
                sql = sql + " or Descripcion like '" + Converter.fixString(searchText) + "%'";
            }

            sql = sql + " order by CodTipoContacto";

            // Zero or a negative count leaves the query unlimited. A positive count passes the
            // finished query, order by included, to DBFormatter.selectTopRows.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Loops until the reader has no more rows. An empty result adds nothing.
            while (reader.Read())
            {
                Net14TipoContactoDataBase net14TipoContactoDataBase = new Net14TipoContactoDataBase(dataBaseAccess);
                net14TipoContactoDataBase.load(reader);
                Add(net14TipoContactoDataBase);
            }
        }

        public override void truncate()
        {
            String sql = "truncate table net14tipocontacto";
            truncate(sql);
        }
    }
}
