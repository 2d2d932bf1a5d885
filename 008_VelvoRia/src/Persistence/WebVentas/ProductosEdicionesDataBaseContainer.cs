/*
 * Loads and clears sets of rows from the productosediciones table. Each read method builds an SQL
 * string and passes it to an inherited read, readInt or readPagination call. load then turns every
 * row the reader returns into a ProductosEdicionesDataBase and adds it to the container. The text
 * search, the count and the paged read each build their own copy of the same WHERE clause. A page
 * and its total count agree only while those three copies stay identical.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesDataBaseContainer : GenericDataBaseContainer
	{
		public ProductosEdicionesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Reads the whole table with no filter and no row limit.
		/// </summary>
		public override void read()
		{
			String sql = "select * from productosediciones";
			read(sql);
		}

        public void readByDesc(String searchText, Int32 rows)
        {
            String sql = "select * from productosediciones";
            // An empty searchText adds no WHERE clause, so every row is selected, while a null one
            // throws at .Length. upper and translate fold case and the listed accented capitals on
            // both the column and the pattern. For example, a column holding Edición is compared
            // as EDICION, so a search for edicion matches it.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicioNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or below leaves the query unlimited. Otherwise the text
            // returned by DBFormatter.selectTopRows replaces sql.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public Int32 countByFilter(String searchText)
        {
            // The count is aliased as cantidad so that readInt can fetch it by that column name.
            String sql = "select count(*) as cantidad from productosediciones";
            // This is the same filter as in readByDesc and readByFilterAndPagination. Change all
            // three together, or page totals drift from the rows shown.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicioNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, Int32 begin, Int32 end)
        {
            String sql = "select * from productosediciones";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicioNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sql, begin, end);
        }

		internal override void load(NotNullDataReader reader)
		{
			// Walks until the reader is exhausted. Each new element reads its own columns from the
			// current row before it is added.
			while (reader.Read())
			{
				ProductosEdicionesDataBase productosEdicionesDataBase = new ProductosEdicionesDataBase(dataBaseAccess);
				productosEdicionesDataBase.load(reader);
				Add(productosEdicionesDataBase);
			}
		}

		public override void truncate()
		{
			String sql = "truncate table productosediciones";
			truncate(sql);
		}

        /// <summary>
        /// Keeps editions that are active and paid and whose product is also active, ordered by
        /// EdicionOrden. select * returns the columns of both tables. ProductoCodigo appears twice,
        /// always with equal values because of the join condition.
        /// </summary>
        public void readEdicionesActivas() {
            String sql = "select * ";
            sql += "from productosediciones ";
            sql += "inner join productos ";
            sql += "on productosediciones.ProductoCodigo = productos.ProductoCodigo ";
            sql += "where productosediciones.EdicionActiva = 'S' ";
            sql += "and productosediciones.EdicionDePago = 'S' ";
            sql += "and productos.ProductoActivo = 'S' ";
            sql += "order by productosediciones.EdicionOrden";
            read(sql);
        }
	}
}
