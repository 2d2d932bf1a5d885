/*
 * Loads lists of sisidiomasmarketing rows as SisIdiomasMarketingDataBase elements. Each read
 * variant builds a select, the base class runs it, and load creates one element per row and adds
 * it to this container. readByDesc, countByFilter and readByFilterAndPagination use the same
 * four-column search clause, so a count agrees with its pages only while the three copies stay
 * identical.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Comunes
{
    public class SisIdiomasMarketingDataBaseContainer : GenericDataBaseContainer
    {
        public SisIdiomasMarketingDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            string query = "select * from sisidiomasmarketing";
            read(query);
        }

        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from sisidiomasmarketing";
            // searchText must not be null, since its Length is read; an empty string selects every
            // row. The clause matches the text anywhere in SI_Idioma, SI_Tipo, SI_Proveedor or
            // SI_Valor, ignoring case and the listed accents. For example, "cañon" becomes
            // %CANON%, which matches a stored "Cañón" once both sides are upper-cased and
            // translated.
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Proveedor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Valor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of 0 or less returns every match; a positive value is passed to
            // DBFormatter.selectTopRows to limit the result.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        public int countByFilter(string searchText)
        {
            // Uses the same filter as readByFilterAndPagination so the total matches the rows it
            // pages through; readInt takes the number from the cantidad alias.
            string query = "select count(*) as cantidad from sisidiomasmarketing";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Proveedor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Valor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(query, "cantidad");
        }

        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string query = "select * from sisidiomasmarketing";
            if (searchText.Length > 0)
            {
                query = query + " where translate(upper(SI_Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Proveedor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(SI_Valor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // begin and end go to readPagination unchanged, and no order by is added here.
            readPagination(query, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Reads until the reader is exhausted. Each element shares this container's
            // dataBaseAccess and fills itself through its own load.
            while (reader.Read())
            {
                SisIdiomasMarketingDataBase sisidiomasmarketing = new SisIdiomasMarketingDataBase(dataBaseAccess);
                sisidiomasmarketing.load(reader);
                Add(sisidiomasmarketing);
            }
        }

        public override void truncate()
        {
            // Removes every row of the table, not only the rows loaded into this container.
            string query = "truncate table sisidiomasmarketing";
            truncate(query);
        }
    }
}
