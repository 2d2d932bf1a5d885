/*
 * Reads rows of the net08productoscoeficientes table into this container, and can empty that
 * table. The read methods build a query string and pass it to the inherited read; load wraps each
 * reader row in its own row object.
 */
using System;
using System.Linq;

using Access = VelvoRia.Persistence.Access;
using Utils = VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
    public class Net08ProductosCoeficientesDataBaseContainer : Access.GenericDataBaseContainer
    {
        public Net08ProductosCoeficientesDataBaseContainer(Access.DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        { }

        public override void read()
        {
            string query = "select * from net08productoscoeficientes";
            read(query);
        }

        /// <summary>
        /// Matches on a prefix of either code column. An empty searchText selects every row, and
        /// rows of zero or less leaves the count uncapped. searchText must not be null, because its
        /// Length is read.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from net08productoscoeficientes";

            if (searchText.Length > 0)
            {
                // Example: "AB" matches rows whose PROMCOD or PRODCOD starts with AB.
                query += " where PROMCOD like '" + Util.Converter.fixString(searchText) + "%'";
                query += " or PRODCOD like '" + Util.Converter.fixString(searchText) + "%'";
            }

            if (rows > 0)
            {
                // The row cap is applied last, so it wraps the already filtered query.
                query = Util.DBFormatter.selectTopRows(query, rows);
            }

            read(query);
        }

        internal override void load(Access.NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Every row object shares this container's database access.
                Net08ProductosCoeficientesDataBase dataBase = new Net08ProductosCoeficientesDataBase(dataBaseAccess);
                dataBase.load(reader);

                this.Add(dataBase);
            }
        }

        public override void truncate()
        {
            string query = "truncate table net08productoscoeficientes";
            truncate(query);
        }
    }
}
