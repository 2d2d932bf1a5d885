/*
 * Loads and clears sets of productosedicionesfunciones rows, turning each one into a
 * ProductosEdicionesFuncionesDataBase held by the container. The search, count and paged read each
 * build the same OR filter across the three code columns. The total from countByFilter matches
 * what readByFilterAndPagination can page through only while those copies agree.
 * readByProductoEdicion instead matches exactly on one product and edition pair.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesFuncionesDataBaseContainer : GenericDataBaseContainer
	{
		public ProductosEdicionesFuncionesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			String sql = "select * from productosedicionesfunciones";
			read(sql);
		}

        public void readByDesc(String searchText, Int32 rows)
        {
            String sql = "select * from productosedicionesfunciones";
            // An empty text means no filter, while a null one throws at .Length. Each column and
            // the pattern are uppercased and stripped of the listed accents. A row matches if any
            // one of the three codes contains the text, so searching for ano matches a code
            // containing AÑO.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or below means no row limit.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public Int32 countByFilter(String searchText)
        {
            // Aliased as cantidad so that readInt can read the count by that name.
            String sql = "select count(*) as cantidad from productosedicionesfunciones";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, Int32 begin, Int32 end)
        {
            String sql = "select * from productosedicionesfunciones";
            // Must stay identical to the filters in readByDesc and countByFilter, or paging and
            // totals disagree.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(FuncionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sql, begin, end);
        }

		internal override void load(NotNullDataReader reader)
		{
			// Reads until the reader is exhausted, adding one element per row.
			while (reader.Read())
			{
				ProductosEdicionesFuncionesDataBase productosEdicionesFuncionesDataBase = new ProductosEdicionesFuncionesDataBase(dataBaseAccess);
				productosEdicionesFuncionesDataBase.load(reader);
				Add(productosEdicionesFuncionesDataBase);
			}
		}

		public override void truncate()
		{
			String sql = "truncate table productosedicionesfunciones";
			truncate(sql);
		}

        /// <summary>
        /// Matches both codes exactly, with no case or accent folding, unlike the search methods.
        /// The result is every function row of that product edition.
        /// </summary>
        public void readByProductoEdicion(String productoCodigo, String edicionCodigo)
        {
            String sql = "select * from productosedicionesfunciones where ProductoCodigo = '" + Converter.fixString(productoCodigo) + "' and EdicionCodigo = '" + Converter.fixString(edicionCodigo) + "'";
            read(sql);
        }
	}
}
