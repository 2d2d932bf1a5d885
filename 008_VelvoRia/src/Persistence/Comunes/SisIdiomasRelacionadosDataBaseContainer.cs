/*
 * Loads rows of the sisidiomasrelacionados table into this container as
 * SisIdiomasRelacionadosDataBase elements. It can load all rows, rows matching a search text, a
 * page of matching rows, or just the count of matches, and truncate empties the table. Each query
 * method builds a SQL string and passes it to an inherited helper (read, readInt, readPagination
 * or truncate). The overridden load turns each returned row into an element. All elements share
 * the container's dataBaseAccess.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Comunes;

namespace VelvoRia.Persistence.Comunes {
    /**
	 * Relaciona los idiomas
	 */
    public class SisIdiomasRelacionadosDataBaseContainer : GenericDataBaseContainer {

        public SisIdiomasRelacionadosDataBaseContainer(DataBaseAccess dataBaseAccess) : base (dataBaseAccess) {}

        public override void read() {
            string sentence = "select * from sisidiomasrelacionados";
            read(sentence);
        }

        public void readByDesc(string searchText, int rows) {
            String sentence = "select * from sisidiomasrelacionados";

            // The filter is added only for non-empty text; a null searchText throws here. Both
            // sides are upper-cased and stripped of accents, so a search for "ñ" matches a stored
            // "N". A match on any of the three columns selects the row.
            if (searchText.Length > 0) {
                sentence += " where translate(upper(SI_Idioma_Origen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Origen_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Relacionado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of zero or less means no limit; otherwise DBFormatter.selectTopRows
            // rewrites the query to return at most that many rows.
            if (rows > 0) {
                sentence = DBFormatter.selectTopRows(sentence, rows);
            }

            read(sentence);
        }

        /// <summary>
        /// Uses the same three-column filter as readByDesc and readByFilterAndPagination, so the
        /// count agrees with the rows those searches return. The result is read back through the
        /// alias cantidad.
        /// </summary>
        public int countByFilter(string searchText) {
            String sentence = "select count(*) as cantidad from sisidiomasrelacionados";

            if (searchText.Length > 0) {
                sentence += " where translate(upper(SI_Idioma_Origen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Origen_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Relacionado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(sentence, "cantidad");
        }

        /// <summary>
        /// The query has no order by clause, so which rows fall between begin and end depends on
        /// how the database returns them. The bounds are passed through to readPagination
        /// unchanged.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end) {
            String sentence = "select * from sisidiomasrelacionados";

            if (searchText.Length > 0) {
                sentence += " where translate(upper(SI_Idioma_Origen),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Origen_Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sentence += " or translate(upper(SI_Idioma_Relacionado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            
			readPagination(sentence, begin, end);
        }

        /// <summary>
        /// Reads until the reader is exhausted, adding one element per row. An empty result adds
        /// nothing and leaves existing elements in place.
        /// </summary>
        internal override void load(NotNullDataReader reader) {
            while (reader.Read()) {
                SisIdiomasRelacionadosDataBase element = new SisIdiomasRelacionadosDataBase(dataBaseAccess);
                element.load(reader);
                this.Add(element);
            }
        }

        /// <summary>
        /// Removes every row from the database table itself, not just the elements held in memory.
        /// </summary>
        public override void truncate() {
            String sentence = "truncate table sisidiomasrelacionados";
            truncate(sentence);
        }

    }
}
