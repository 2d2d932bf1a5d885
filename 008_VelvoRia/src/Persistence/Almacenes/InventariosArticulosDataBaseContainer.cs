/*
 * Reads sets of INVENTARIOSARTICULOS rows into a list of InventariosArticulosDataBase elements,
 * one per row, and deletes them in bulk. countByFilters and readByFilters build the same WHERE
 * clause for one inventory, joined to ARTICULOS and narrowed by optional text, stock, movement and
 * classification filters, so the count matches the total of the pages read. load walks the reader
 * and hands each row to a new element that shares this container's dataBaseAccess.
 * deleteByInventario clears one inventory's rows, while truncate empties the whole table.
 */
using System;
using VelvoRia.Persistence.Access;

using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Almacenes
{
    public class InventariosArticulosDataBaseContainer : GenericDataBaseContainer
    {
        #region Constructors

        public InventariosArticulosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {

        }

        #endregion Constructors
        #region Public Methods
        public override void read()
        {
            // Loads every row of the table with no filter and no order.
            string query = "select * from inventariosarticulos";
            read(query);
        }
        /// <summary>
        /// The filter logic here must stay identical to readByFilters, or the reported total will
        /// not match the rows paged through.
        /// </summary>
        public int countByFilters(string codEmpresa,
                                  string tipoAlmacen,
                                  string idAlmacen,
                                  DateTime fecha,
                                  long idInventario,
                                  string searchText,
                                  bool conAjusteDeStock,
                                  bool movimientosNoIncluidos,
                                  long idFamilia,
                                  long idSubFamilia,
                                  long idClaseGeneral,
                                  long idSubClaseGeneral,
                                  long idClasificacion,
                                  long idSubClasificacion)
        {

            // The first five conditions fix one inventory by EmibCod, TipoAlmacen, IdAlmacen,
            // Fecha and IdInventario; the inner join drops inventory rows whose IdArticulo has no
            // ARTICULOS row.
            string query = "select count(*) as cantidad from INVENTARIOSARTICULOS inner join ARTICULOS on (INVENTARIOSARTICULOS.IdArticulo = ARTICULOS.IdArticulo) where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(idAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario);

            // Null or empty text adds no condition. Otherwise Nombre, Descripcion and Codigo are
            // each matched as a substring after upper-casing and mapping accented vowels, Ü and Ñ
            // to plain letters on both sides, so 'cafe' finds 'Café': '%cafe%' becomes '%CAFE%'
            // and 'Café' becomes 'CAFE'.
            if (!String.IsNullOrEmpty(searchText))
            {
                query += " and (translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + "translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + "translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // True keeps only rows whose StockCalculado and StockReal differ; false adds nothing,
            // so it never limits the result to rows where they are equal.
            if (conAjusteDeStock)
            {
                query += " and INVENTARIOSARTICULOS.StockCalculado <> INVENTARIOSARTICULOS.StockReal";
            }

            // True keeps rows flagged 'S'; false does not filter on this column.
            if (movimientosNoIncluidos)
            {
                query += " and INVENTARIOSARTICULOS.MovimientosNoIncluidos = 'S'";
            }

            // Each classification filter applies only for an id above zero, so 0 or a negative
            // value means any; several set ids are combined with and.
            if (idFamilia > 0)
            {
                query += " and ARTICULOS.IdArticuloFamilia = " + NumberUtil.toString(idFamilia);
            }

            if (idSubFamilia > 0)
            {
                query += " and ARTICULOS.IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia);
            }

            if (idClaseGeneral > 0)
            {
                query += " and ARTICULOS.IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral);
            }

            if (idSubClaseGeneral > 0)
            {
                query += " and ARTICULOS.IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral);
            }

            if (idClasificacion > 0)
            {
                query += " and ARTICULOS.IdArticuloClase1 = " + NumberUtil.toString(idClasificacion);
            }

            if (idSubClasificacion > 0)
            {
                query += " and ARTICULOS.IdArticuloClase1Sub = " + NumberUtil.toString(idSubClasificacion);
            }

            return this.readInt(query, "cantidad", false);
        }
        public void readByFilters(string codEmpresa,
                                  string tipoAlmacen,
                                  string idAlmacen,
                                  DateTime fecha,
                                  long idInventario,
                                  string searchText,
                                  int begin,
                                  int end,
                                  bool conAjusteDeStock,
                                  bool movimientosNoIncluidos,
                                  long idFamilia,
                                  long idSubFamilia,
                                  long idClaseGeneral,
                                  long idSubClaseGeneral,
                                  long idClasificacion,
                                  long idSubClasificacion)
        {

            // select * returns the columns of both tables; the element's load picks the
            // INVENTARIOSARTICULOS ones by name.
            string query = "select * from INVENTARIOSARTICULOS inner join ARTICULOS on (INVENTARIOSARTICULOS.IdArticulo = ARTICULOS.IdArticulo) where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(idAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario);

            if (!String.IsNullOrEmpty(searchText))
            {
                query += " and (translate(upper(ARTICULOS.Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + "translate(upper(ARTICULOS.Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or " + "translate(upper(ARTICULOS.Codigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            if (conAjusteDeStock)
            {
                query += " and INVENTARIOSARTICULOS.StockCalculado <> INVENTARIOSARTICULOS.StockReal";
            }

            if (movimientosNoIncluidos)
            {
                query += " and INVENTARIOSARTICULOS.MovimientosNoIncluidos = 'S'";
            }

            if (idFamilia > 0)
            {
                query += " and ARTICULOS.IdArticuloFamilia = " + NumberUtil.toString(idFamilia);
            }

            if (idSubFamilia > 0)
            {
                query += " and ARTICULOS.IdArticuloFamiliaSub = " + NumberUtil.toString(idSubFamilia);
            }

            if (idClaseGeneral > 0)
            {
                query += " and ARTICULOS.IdClaseGeneral = " + NumberUtil.toString(idClaseGeneral);
            }

            if (idSubClaseGeneral > 0)
            {
                query += " and ARTICULOS.IdClaseGeneralSub = " + NumberUtil.toString(idSubClaseGeneral);
            }

            if (idClasificacion > 0)
            {
                query += " and ARTICULOS.IdArticuloClase1 = " + NumberUtil.toString(idClasificacion);
            }

            if (idSubClasificacion > 0)
            {
                query += " and ARTICULOS.IdArticuloClase1Sub = " + NumberUtil.toString(idSubClasificacion);
            }

            // Ordering by ARTICULOS.Codigo gives a repeatable order, so the begin and end bounds
            // passed to readPagination cut consistent pages.
            query += " order by ARTICULOS.Codigo asc";

            readPagination(query, begin, end);
        }
        public void deleteByInventario(string codEmpresa, string tipoAlmacen, string codAlmacen, DateTime fecha, long idInventario)
        {

            // Removes every article row of one inventory in a single statement; rows of other
            // inventories at the same warehouse and date stay, since IdInventario is part of the
            // condition.
            string query = "delete from INVENTARIOSARTICULOS where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(codAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario);

            this.delete(query, false);

        }




        #endregion Public Methods
        #region Internal Methods
        internal override void load(NotNullDataReader reader)
        {
            // Each Read() advances to the next row and the loop stops when none is left, so an
            // empty result adds nothing.
            while (reader.Read() == true)
            {
                // A new element per row, built on the same dataBaseAccess, loads the current row's
                // columns and is appended in reader order.
                InventariosArticulosDataBase inventariosArticulosDataBase = new InventariosArticulosDataBase(dataBaseAccess);
                inventariosArticulosDataBase.load(reader);

                this.Add(inventariosArticulosDataBase);

            }
        }
        public override void truncate()
        {
            // Removes all rows of the table for every EmibCod, warehouse and inventory, unlike
            // deleteByInventario.
            string query = "truncate table inventariosarticulos";
            truncate(query);
        }

        #endregion Internal Methods
    }
}
