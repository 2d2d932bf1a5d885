/*
 * Loads rows of the teprodir table into a collection of TeProDirDataBase elements. It can load
 * every row, the rows of one PRRCOD value, or the rows matching a free-text search. Each method
 * builds a query string and passes it to the inherited read, which hands the reader to the load
 * override so that each returned row becomes an element. truncate empties the whole table.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros {
    public class TeProDirDataBaseContainer : GenericDataBaseContainer {

        public TeProDirDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {
        }
    
        public override void read() {
            string sql = "select * from teprodir";
            read(sql);
        }
    
        public void readByDesc(string searchText, int rows) {
            string sql = "select * from teprodir";
            // An empty searchText adds no filter, so every row is returned. searchText must not be
            // null, because its Length is read.
            if(searchText.Length > 0) {
                int value;
                // Text that parses as a whole number after trimming also matches PRRCOD exactly,
                // OR'd with the text matches: "12" gives where PRRCOD = 12 or ... like '%12%'.
                if( Int32.TryParse( searchText.Trim(), out value )) {
                    sql +=  " where PRRCOD = " + NumberUtil.toString(value) + " or ";	
		        } else {
		            sql +=  " where ";
		        }
		        // upper and translate are applied to both sides, replacing each listed accented
		        // letter with its plain one, so the substring match ignores case and those
		        // accents.
		        sql +=  " translate(upper(PRRDICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		        sql +=  " or translate(upper(PRRDIDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
		        sql +=  " or translate(upper(PRRDIDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
            // Zero or a negative rows leaves the query with no row limit.
            if(rows > 0) {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }
        
        public void readByProveedor(int icodProveedor) {
            string sql = "select * from teprodir where PrRCod=" + NumberUtil.toString(icodProveedor);
            read(sql);
        }
    
        internal override void load(NotNullDataReader reader) {
            while(reader.Read()) {
                TeProDirDataBase teProDirDataBase = new TeProDirDataBase(dataBaseAccess);
                teProDirDataBase.load(reader);
                Add(teProDirDataBase);
            }
        }
        
        public override void truncate() {
            string sql = "truncate table teprodir";
            truncate(sql);
        }
    }
}
