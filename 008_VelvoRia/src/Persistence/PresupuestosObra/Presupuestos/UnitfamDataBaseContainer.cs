/*
 * Builds SQL queries on the unitfam table, runs them through the inherited read, and load adds one
 * UnitfamDataBase per returned row to this container.
 */
using System;
using System.Data.SqlClient;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos{
    public class UnitfamDataBaseContainer : GenericDataBaseContainer{
        public UnitfamDataBaseContainer(DataBaseAccess dataBaseAccess)
            :base(dataBaseAccess){
        }
        public override void read(){
            String sql="select * from unitfam";
            read(sql);
        }
        public void readByDesc(String searchText, int rows){
            String sql = "select * from unitfam";
            // An empty search text adds no where clause, so every row is selected.
            if (searchText.Length > 0) {
                // Both sides are upper-cased and stripped of accents, so searching jose matches
                // José in either column: '%JOSE%' is compared with JOSÉ translated to JOSE.
                sql += " where translate(upper(FamUniCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FamUniDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Zero or negative rows leaves the query unlimited.
            if (rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        internal override void load(NotNullDataReader reader){
            // Each row gets its own entity sharing this container's dataBaseAccess.
            while (reader.Read()){
                UnitfamDataBase unitfamDataBase=new UnitfamDataBase(dataBaseAccess);
                unitfamDataBase.load(reader);
                this.Add(unitfamDataBase);
            }
        }
        public override void truncate() {
            String sql="truncate table unitfam";
            truncate(sql);
        }
    }  // endclass 
}  // endnamespace
