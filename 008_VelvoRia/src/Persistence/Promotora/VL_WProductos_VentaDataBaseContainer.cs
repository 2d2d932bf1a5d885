/*
 * Reads rows of vl_wproductos_venta into a container of VL_WProductos_VentaDataBase elements. Each
 * method builds its SQL as a string and hands it to the inherited read, readPagination or readInt.
 * load turns every row of a reader into one element. Text search finds the term anywhere in a
 * column, ignoring case, the accented vowels and Ñ, by applying the same upper and translate to
 * both the column and the pattern. readByFilterPagination and countByFilter both take their where
 * clause from filtroBusqueda, so a page and its total are taken over the same rows. readByDesc
 * keeps its own, shorter column list.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Promotora
{
	public class VL_WProductos_VentaDataBaseContainer : GenericDataBaseContainer
	{
		public VL_WProductos_VentaDataBaseContainer(DataBaseAccess dataBaseAccess):base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Reads the whole table with no filter and no ordering.
		/// </summary>
		public override void read()
		{
			string query = "select * from vl_wproductos_venta";

			read(query);
		}

        /// <summary>
        /// searchText must not be null, because its Length is read before any check. An empty
        /// string gives an unfiltered query. begin and end go to readPagination as given.
        /// </summary>
        public void readByFilterPagination(string searchText, int begin, int end)
        {
            string query = "select * from VL_WProductos_Venta";
            if (searchText.Length > 0)
            {
                // order by 1 sorts on the first column of the select list. It is added only
                // together with the filter, so an unfiltered page carries no order clause.
                query += filtroBusqueda(searchText) + " order by 1 ";
            }
            readPagination(query, begin, end);
        }

        /// <summary>
        /// Reads matches without paging. Its column list is shorter than filtroBusqueda's: Fotos,
        /// Dormitorios, Metros, Precio, Disponible, Baños, Garajes and Trasteros are not searched
        /// here. So for the same term its results can differ from readByFilterPagination. As there,
        /// searchText must not be null.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string query = "select * from vl_wproductos_venta";
            if (searchText.Length > 0)
            {
                // Each column and the pattern go through upper and then translate, which maps Á É
                // Í Ó Ú Ü Ñ to A E I O U U N. For example, the term camión becomes %CAMION% and
                // matches a Producto of Camion grande. The conditions are joined by or, so one
                // matching column is enough.
                query = query
                    + " where translate(upper(Producto),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Promocion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Tipo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Direccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Planta),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Estado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Barrio),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Distrito),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Poblacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(CPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Provincia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Pais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Muebles),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Aire),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Portero),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Calefaccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Ascensor),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Blindada),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A rows value of zero or below skips DBFormatter.selectTopRows, so every matching row
            // is read.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        /// <summary>
        /// Consumes the reader to its end, creating, loading and adding one element per row, so the
        /// elements keep the reader's order. Each element is given this container's dataBaseAccess.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                VL_WProductos_VentaDataBase data = new VL_WProductos_VentaDataBase(dataBaseAccess);
                data.load(reader);
                Add(data);
            }
        }

        internal int countByFilter(string searchText)
        {
            // The count is aliased total, the column name that readInt is asked for below.
            string query = "select count(*) as total from vl_wproductos_venta";

            // Unlike readByFilterPagination, a null searchText is accepted here. Like an empty
            // one, it counts every row.
            if (!String.IsNullOrEmpty(searchText))
            {
                query += filtroBusqueda(searchText);
            }

            return readInt(query, "total");
        }

        /// <summary>
        /// The search condition that the paged read and its count share: the text anywhere in any
        /// column.
        /// </summary>
        private static string filtroBusqueda(string searchText)
        {
            // The pattern is wrapped in % on both sides, so each column matches the term as a
            // substring. The clause starts with its own where and has no parentheses around the or
            // chain, so callers append it straight after the table name. Anything added later,
            // such as order by, follows the whole chain.
            return
                      " where translate(upper(Producto), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Promocion), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Tipo), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Fotos), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Direccion), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Planta), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Dormitorios), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Metros), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Precio), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Disponible), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Estado), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Baños), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Garajes), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Trasteros), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Barrio), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Distrito), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Poblacion), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(CPostal), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Provincia), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Pais), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Muebles), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Aire), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Portero), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Calefaccion), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Ascensor), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')"
                    + " or translate(upper(Blindada), 'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
        }
	}
}
