/*
 * Loads maesdesc rows into a collection of MaesdescDataBase objects, either the whole table, a
 * text search or one MaeUniBDat and MaeDesCod pair. Every query goes through the inherited read,
 * which calls load for each row.
 */
using System;
using System.Data.SqlClient;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    public class MaesdescDataBaseContainer : GenericDataBaseContainer
    {
        public MaesdescDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string query = "select * from maesdesc";

            read(query);
        }

        /// <summary>
        /// Contains-search that ignores case and accents: upper and then translate turn Á into A, Ñ
        /// into N and so on, on both the column and the pattern. So "peña" matches "PENA" in any of
        /// the three key columns. An empty searchText skips the filter, and a rows value above zero
        /// limits the count.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from maesdesc";

            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(MaeDesCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(MaeDAuxCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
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
                // Each row becomes a new MaesdescDataBase that shares this container's
                // dataBaseAccess.
                MaesdescDataBase maesdescDataBase = new MaesdescDataBase(dataBaseAccess);
                maesdescDataBase.load(reader);
                Add(maesdescDataBase);
            }
        }

        public override void truncate()
        {
            string query = "truncate table maesdesc";

            truncate(query);
        }

        /// <summary>
        /// Loads every MaeDAuxCod row for one MaeUniBDat and MaeDesCod pair, overloading the
        /// parameterless read.
        /// </summary>
        public void read(string sMaeUniBDat, string sMaeDesCod)
        {
            string query = "select * from maesdesc where MaeUniBDat='" + Converter.fixString(sMaeUniBDat) + "' and MaeDesCod='" + Converter.fixString(sMaeDesCod) + "'";
            read(query);

        }
    }
}
