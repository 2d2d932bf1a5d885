/*
 * Loads and clears sets of productosedicionesprecios rows, each turned by load into a
 * ProductosEdicionesPreciosDataBase. The filtered read, count and paged read repeat one OR filter
 * over the four text columns, so counts and pages agree only while those copies stay identical.
 * readEdicionesPreciosActivas returns the prices valid today for active editions of active
 * products.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
	public class ProductosEdicionesPreciosDataBaseContainer : GenericDataBaseContainer
	{
		public ProductosEdicionesPreciosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		public override void read()
		{
			String sql = "select * from productosedicionesprecios";
			read(sql);
		}

        public void readByDesc(String searchText, Int32 rows)
        {
            String sql = "select * from productosedicionesprecios";
            // An empty text selects every row, while a null one throws at .Length. upper and
            // translate fold case and the listed accents on both the column and the pattern, and
            // any of the four columns may match. Dates and amounts are not searched.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioPeriodo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or below disables the limit. Otherwise the text returned by
            // DBFormatter.selectTopRows replaces sql.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }
            read(sql);
        }

        public Int32 countByFilter(String searchText)
        {
            // Aliased as cantidad so that readInt can fetch the count by that column name.
            String sql = "select count(*) as cantidad from productosedicionesprecios";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioPeriodo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, Int32 begin, Int32 end)
        {
            String sql = "select * from productosedicionesprecios";
            // Same filter as in readByDesc and countByFilter. Edit all three together.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(ProductoCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(EdicionCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioPeriodo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PrecioMoneda),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(sql, begin, end);
        }

		internal override void load(NotNullDataReader reader)
		{
			// One element per row until the reader is exhausted.
			while (reader.Read())
			{
				ProductosEdicionesPreciosDataBase productosEdicionesPreciosDataBase = new ProductosEdicionesPreciosDataBase(dataBaseAccess);
				productosEdicionesPreciosDataBase.load(reader);
				Add(productosEdicionesPreciosDataBase);
			}
		}

		public override void truncate()
		{
			String sql = "truncate table productosedicionesprecios";
			truncate(sql);
		}

        /// <summary>
        /// Selecting PRODUCTOSEDICIONESPRECIOS.* keeps the result to this table's columns, which
        /// are the ones load reads by name. A price row survives only if its edition is active and
        /// its product is active.
        /// </summary>
        public void readEdicionesPreciosActivas()
        {
            String sql = "select PRODUCTOSEDICIONESPRECIOS.* ";
            sql += "from PRODUCTOSEDICIONESPRECIOS ";
            sql += "inner join PRODUCTOS ";
            sql += "on PRODUCTOSEDICIONESPRECIOS.ProductoCodigo = PRODUCTOS.ProductoCodigo ";
            sql += "inner join PRODUCTOSEDICIONES ";
            sql += "on PRODUCTOSEDICIONESPRECIOS.ProductoCodigo = PRODUCTOSEDICIONES.ProductoCodigo ";
            sql += "and PRODUCTOSEDICIONESPRECIOS.EdicionCodigo = PRODUCTOSEDICIONES.EdicionCodigo ";
            sql += "where PRODUCTOSEDICIONES.EdicionActiva = 'S' ";
            sql += "and PRODUCTOS.ProductoActivo = 'S' ";
            // This is the same date test readByDate applies on the element, here with
            // DateTime.Today as the date. A price left open-ended by a zero or null
            // PrecioFechaHasta therefore stays in. Unlike readEdicionesActivas, EdicionDePago is
            // not checked here.
            sql += "and PRODUCTOSEDICIONESPRECIOS.PrecioFechaDesde <= " + DateUtil.getCompleteDateRepresentation(DateTime.Today) + " ";
            sql += "and (PRODUCTOSEDICIONESPRECIOS.PrecioFechaHasta >= " + DateUtil.getCompleteDateRepresentation(DateTime.Today) + " or PRODUCTOSEDICIONESPRECIOS.PrecioFechaHasta = " + DateUtil.getZeroDateToString() + " or PRODUCTOSEDICIONESPRECIOS.PrecioFechaHasta is null)";
            read(sql, false);
        }
	}
}
