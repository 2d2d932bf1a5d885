/*
 * Loads sismenuconf rows into a GenericDataBaseContainer, either the whole table or the rows
 * matching a prefix search with an optional row cap. load turns each reader row into a
 * SisMenuConfDataBase and adds it to the collection.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.SysConfiguration
{
    public class SisMenuConfDataBaseContainer:GenericDataBaseContainer
    {
        public SisMenuConfDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
        { }

        public override void read()
        {
            string query="select * from sismenuconf";
            base.read(query);
        }

        public void readByDesc(string searchText, int rows)
        {
            string query="select * from sismenuconf";      
            
            // This is a plain prefix match with no upper or translate: searchText "ad" keeps rows
            // whose SMC_Modulo or SMC_Posicion starts with "ad". SMC_Usuario is not searched. An
            // empty text adds no filter, and a null one throws at Length.
            if ( searchText.Length > 0) {
                    query = query + " where SMC_Modulo like '"+Converter.fixString(searchText)+"%'";
                    query = query + " or SMC_Posicion like '"+Converter.fixString(searchText)+"%'";
            }

            // Only a positive rows value caps the result.
            if(rows>0)
            {
                query=DBFormatter.selectTopRows(query,rows);
            }
            
            base.read(query);
        }

        internal override void load(NotNullDataReader reader)
        {
            while(reader.Read())
            {
                SisMenuConfDataBase sisMenuConf=new SisMenuConfDataBase(this.dataBaseAccess);
                sisMenuConf.load(reader);
                this.Add(sisMenuConf);
            }
        }

        public override void truncate()
        {
            String truncateSql = "truncate table " + "sismenuconf";
            base.truncate(truncateSql);
        }

    }
}
