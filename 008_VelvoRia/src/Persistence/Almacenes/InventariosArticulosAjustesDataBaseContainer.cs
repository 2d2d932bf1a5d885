/*
 * Loads sets of INVENTARIOSARTICULOSAJUSTES rows as InventariosArticulosAjustesDataBase entries
 * and runs bulk count, delete and truncate statements on that table. load turns each reader row
 * into a new entry that shares this container's dataBaseAccess and adds it to the container.
 */
using System;
using System.Linq;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;


namespace VelvoRia.Persistence.Almacenes
{
    public class InventariosArticulosAjustesDataBaseContainer : GenericDataBaseContainer
    {
        public InventariosArticulosAjustesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }
      
        public override void read()
        {
            String sql = "select * from INVENTARIOSARTICULOSAJUSTES";
            this.read(sql);
        }


        /// <summary>
        /// Counts the adjustments of one article in one inventory by matching the first six key
        /// columns. The number is taken from the aliased column cantidad.
        /// </summary>
        public Int32 countByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, long idInventario, long idArticulo)
        {
            String sql = "select count(*) as cantidad from INVENTARIOSARTICULOSAJUSTES where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(idAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario) + " and IdArticulo = " + NumberUtil.toString(idArticulo);
            return this.readInt(sql, "cantidad", false);
        }


        public void readByFilters(String codEmpresa, String tipoAlmacen, String idAlmacen, DateTime fecha, long idInventario, long idArticulo, int begin, int end)
        {
            // Ordering by IdAjuste keeps pages stable and puts adjustments in the order they were
            // numbered.
            String sql = "select * from INVENTARIOSARTICULOSAJUSTES where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(idAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario) + " and IdArticulo = " + NumberUtil.toString(idArticulo) + " order by IdAjuste asc";
            // A page is requested only when begin is less than end, for example 0 and 20. Equal or
            // reversed values, such as 0 and 0, read every matching row.
            if (begin < end)
                this.readPagination(sql, begin, end, false);
            else
                this.read(sql, false);
        }


        public void deleteByInventario(String codEmpresa, String tipoAlmacen, String codAlmacen, DateTime fecha, long idInventario)
        {
            // Matches only five key columns, so the adjustments of every article in that inventory
            // are removed together.
            String sql = "delete from INVENTARIOSARTICULOSAJUSTES where EmibCod = '" + Converter.fixString(codEmpresa) + "' and TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(codAlmacen) + "' and Fecha = " + DateUtil.getCompleteDateRepresentation(fecha) + " and IdInventario = " + NumberUtil.toString(idInventario);
            this.delete(sql, false);
        }


        internal override void load(NotNullDataReader reader)
        {
            // Each call to reader.Read advances one row, and each row becomes its own entry, so
            // the container ends up with one entry per result row.
            while (reader.Read())
            {
                InventariosArticulosAjustesDataBase entry = new InventariosArticulosAjustesDataBase(this.dataBaseAccess);
                entry.load(reader);
                this.Add(entry);
            }
        }


        public override void truncate()
        {
            // truncate table empties the whole table without any filter.
            String sql = "truncate table INVENTARIOSARTICULOSAJUSTES";
            this.truncate(sql);
        }
    }
}
