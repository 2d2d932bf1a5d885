/*
 * Loads rows of the zonasimpuestos table into the container: all rows, a text-filtered subset that
 * can be capped at a row count, or one page of the filtered set. It can also count how many rows
 * match a filter. The three filtered methods build the same accent-insensitive substring condition
 * on ZonaCodigo and ZonaNombre. A count from countByFilter therefore matches the rows paged by
 * readByFilterAndPagination only while those conditions stay identical. Each query is handed to
 * the inherited read, and the rows come back through load.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas {
    public class ZonasImpuestosDataBaseContainer : GenericDataBaseContainer {

        #region Constructors/Destructors
        public ZonasImpuestosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess) { }
        #endregion

        #region Métodos
        public override void read() {
            string lc_Select = "select * from zonasimpuestos";
            read(lc_Select);
        }

        public void readByDesc(string searchText, int rows) {
            string lc_Select = "select * from zonasimpuestos";
            // searchText must not be null, because Length is read directly; an empty string skips
            // the where clause and selects every row. Both sides are uppercased and stripped of
            // accents, so searching "canon" matches a name stored as "Cañón", and the surrounding
            // % signs make it a substring match.
            if (searchText.Length > 0) {
                lc_Select += " where translate(upper(ZonaCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                lc_Select += " or translate(upper(ZonaNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0) {
                // A rows value of zero or less leaves the statement without a cap.
                lc_Select = DBFormatter.selectTopRows(lc_Select, rows);
            }
            read(lc_Select);
        }

        public int countByFilter(string searchText) {
            string lc_Select = "select count(*) as cantidad from zonasimpuestos";
            if (searchText.Length > 0) {
                lc_Select += " where translate(upper(ZonaCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                lc_Select += " or translate(upper(ZonaNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The value is read from the column aliased as cantidad in the select above, so the
            // alias and this name must stay the same.
            return readInt(lc_Select, "cantidad");
        }

        public void readByFilterAndPagination(string searchText, int begin, int end) {
            string lc_Select = "select * from zonasimpuestos";
            if (searchText.Length > 0) {
                lc_Select += " where translate(upper(ZonaCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                lc_Select += " or translate(upper(ZonaNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(lc_Select, begin, end);
        }

        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                ZonasImpuestosDataBase dataBase = new ZonasImpuestosDataBase(dataBaseAccess);
                dataBase.load(reader);
                Add(dataBase);
            }
        }

        public override void truncate() {
            string lc_Delete = "truncate table zonasimpuestos";
            truncate(lc_Delete);
        }
        #endregion
    }
}
