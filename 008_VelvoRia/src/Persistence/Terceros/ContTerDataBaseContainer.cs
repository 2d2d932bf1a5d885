/*
 * Reads contter rows into the container. read selects all of them and readByDesc the same set with
 * an optional row cap. load adds one ContTerDataBase per reader row, each filled by its own load.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Terceros
{
    public class ContTerDataBaseContainer : GenericDataBaseContainer
    {
        public ContTerDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            string query = "select * from contter";
            read(query);
        }

        public void readByDesc(String searchText, int rows)
        {
            string query = "select * from contter";
            // A positive rows value caps the result through DBFormatter.selectTopRows. Zero or
            // less reads every row.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        //---------------------- metodos de ayuda ---------------------
        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Every element shares the container's dataBaseAccess.
                ContTerDataBase elem = new ContTerDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }


        /// <summary>
        /// truncate
        /// </summary>
        public override void truncate()
        {
            string query = "truncate table contter";
            truncate(query);
        }
    }
}
