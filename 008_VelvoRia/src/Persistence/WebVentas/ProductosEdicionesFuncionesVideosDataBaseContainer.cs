/*
 * Builds SQL text for the productosedicionesfuncionesvideos table and passes it to inherited read,
 * count, pagination and truncate routines; load then turns each returned row into a
 * ProductosEdicionesFuncionesVideosDataBase item held by this container. The three search methods
 * share one filter, a case- and accent-insensitive substring match over five columns joined by OR.
 * Because countByFilter and readByFilterAndPagination use that same filter, a caller can count
 * matches and then page through exactly those rows.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
    public class ProductosEdicionesFuncionesVideosDataBaseContainer : GenericDataBaseContainer
    {
        public ProductosEdicionesFuncionesVideosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            string query = "select * from productosedicionesfuncionesvideos";
            read(query);
        }

        public void readByDesc(string searchText,int rows)
        {
            string query = "select * from productosedicionesfuncionesvideos";
            // An empty searchText adds no where clause, so every row is read; a null searchText
            // throws on Length.
            if (searchText.Length > 0)
            {
                              // Both sides go through upper and then translate, so accented and
                              // lowercase letters fold alike: "canción" becomes "CANCIÓN" and then
                              // "CANCION", matching a stored "Cancion". The % on each side makes
                              // it a match anywhere inside the column.
                              query = query + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EnlaceVideo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A rows value of zero or below leaves the query unlimited.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query,rows);
            }
            read(query);
        }

        public int countByFilter(string searchText)
        {
            string query = "select count(*) as cantidad from productosedicionesfuncionesvideos";
            if (searchText.Length > 0)
            {
                              // This filter must stay the same as the one in
                              // readByFilterAndPagination, or the count will not match the rows
                              // that paging returns.
                              query = query + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EnlaceVideo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(query, "cantidad");
        }
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            string query = "select * from productosedicionesfuncionesvideos";
            if (searchText.Length > 0)
            {
                              query = query + " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(Idioma),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query = query + " or translate(upper(EnlaceVideo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // begin and end go to the base routine unchanged, together with the same filtered
            // query used for counting.
            readPagination(query, begin, end);
        }

        public void readBySuscripcion(string productoCodigo, string edicionCodigo)
        {
            // Unlike the search methods, this matches both codes exactly, with no case or accent
            // folding and no wildcards.
            string query = "select * from PRODUCTOSEDICIONESFUNCIONESVIDEOS where ProductoCodigo = '" + Converter.fixString(productoCodigo) + "' and EdicionCodigo = '" + Converter.fixString(edicionCodigo) + "'";
            read(query, false);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row read becomes its own object built on the same dataBaseAccess, so the
            // container grows by one item per row.
            while (reader.Read())
            {
                ProductosEdicionesFuncionesVideosDataBase ef = new ProductosEdicionesFuncionesVideosDataBase(dataBaseAccess);
                ef.load(reader);
                Add(ef);
            }
        }

        public override void truncate()
        {
            // Removes every row in the table, not just the ones this container holds.
            string query = "truncate table productosedicionesfuncionesvideos";
            truncate(query);
        }
    }
}
