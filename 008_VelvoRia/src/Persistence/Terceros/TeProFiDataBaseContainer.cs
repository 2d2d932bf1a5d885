/*
 * Loads teprofi rows into a collection of TeProFiDataBase elements. It can load all rows, the rows
 * of one PRRCOD value, or the rows whose PRRFIEM, PRRCIFPC or PRREDOM contain a search text. Every
 * query goes through the inherited read, which passes the reader to load. truncate empties the
 * table.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros {
    public class TeProFiDataBaseContainer : GenericDataBaseContainer {

        public TeProFiDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {
        }
    
        public override void read() {
            string sql = "select * from teprofi";
            read(sql);
        }
    
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from teprofi";
            // searchText must not be null, because its Length is read. An empty text applies no
            // filter.
            if(searchText.Length > 0) {
                int value;
                // A numeric search such as " 7 " is trimmed for the PRRCOD = 7 test, while the
                // like patterns below keep the text untrimmed.
                if( Int32.TryParse( searchText.Trim(), out value )) {
                    sql +=  " where PRRCOD = " + NumberUtil.toString(value) + " or ";	
		        } else {
		            sql +=  " where ";
		        }
		        // Upper-casing and translate are applied to both the column and the pattern, so
		        // the substring match ignores case and treats the listed accented letters as plain
		        // ones.
		        sql +=  " translate(upper(PRRFIEM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		        sql +=  " or translate(upper(PRRCIFPC),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		        sql +=  " or translate(upper(PRREDOM),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
            if(rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        
        public void readByProveedor(int icodProveedor) {
            string sql = "select * from teprofi where PrRCod=" + NumberUtil.toString(icodProveedor);
            read(sql);
        }
    
        internal override void load(NotNullDataReader reader) {
            // One element is created for each remaining reader row, and each element reads its own
            // columns from the current row.
            while(reader.Read()) {
                TeProFiDataBase teProFiDataBase = new TeProFiDataBase(dataBaseAccess);
                teProFiDataBase.load(reader);
                Add(teProFiDataBase);
            }
        }
        
        public override void truncate() {
            string sql = "truncate table teprofi";
            truncate(sql);
        }
    }
}
