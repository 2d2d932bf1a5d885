using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    /// <summary>
    /// Knows how to read and save EmApoDataBase. 
    /// </summary>
    public class EmApoDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary> 
        /// Constructor. 
        /// </summary> 
        public EmApoDataBaseContainer(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess)
        {
        }

        /// <summary> 
        /// Read from a persistence repository given a SQL query sentence. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public override void read()
        {
            // Reads every row with no filter or order.
            string query = "select * from emapo";
            read(query);
        }

        /// <summary> 
        /// Read from a persistence repository given a SQL query sentence. 
        /// </summary>         
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        public void readByDesc(String searchText,int rows)
        {
            string query = "select * from emapo";
            // searchText must not be null; empty returns all rows.
            if (searchText.Length>0){
                // Unlike the domicili search, this is a prefix match with no accent or case
                // folding, and the numeric and date columns are not searched.
                query = query + " where EMIBCOD like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMADNI like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMANOM like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMAAP1 like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMAAP2 like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMADI like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMATIPDNI like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMANOT like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMANESC like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMANACI like '" + Converter.fixString(searchText) + "%'";
                query = query + " or EMACA like '" + Converter.fixString(searchText) + "%'";
            }

            // No order by is added here, so which rows the limit keeps depends on the order the
            // database returns them in.
            if (rows>0) query = DBFormatter.selectTopRows(query,rows);
            read(query);
        }

        /// <summary> 
        /// Load the data from the Incoming NotNullDataReader. And populate current 
        /// GenericDataBaseContainer. 
        /// </summary> 
        /// <param name="reader"> 
        ///  The Incoming NotNullDataReader object with the temp data read form the repository. 
        /// </param> 
        /// <exception cref="PersistenceException">If the there is any unexpected condition</exception> 
        internal override void load(NotNullDataReader reader)
        {
            // One new record per row, added in the order the query returns them.
            while (reader.Read())
            {
                EmApoDataBase emApoDataBase =
                    new EmApoDataBase(dataBaseAccess);
                emApoDataBase.load(reader);
                this.Add(emApoDataBase);
            }
        } 

        /// <summary> 
        /// Knows how to delete all contained EmApoDataBase in a persistence repository. 
        /// So, it generates a SQL truncate statement. 
        /// </summary>         
        /// <exception cref="PersistenceException">If there is any unexpected condition.</exception> 
        public override void truncate()
        {
            // Truncate removes every row in emapo, not only the rows held in this container.
            string SQLtruncate = "truncate table emapo";
            truncate(SQLtruncate);
        }
    } 
 
}
