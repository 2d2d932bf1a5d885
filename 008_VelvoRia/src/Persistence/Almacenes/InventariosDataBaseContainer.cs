/*
 * Loads lists of InventariosDataBase rows: either the whole table or one filtered, paged slice for
 * a store. It also counts the rows the same filter matches, so callers can size the pages.
 * countByFilter and readByFilterAndPagination build the same where clause step by step. A change
 * to one must be made to the other, or the count and the pages will disagree. load turns each row
 * into an element that shares this container's database access.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.Almacenes
{
    public class InventariosDataBaseContainer : GenericDataBaseContainer
    {
        // ---------------------------------
        // CONSTRUCTOR
        // ---------------------------------
        public InventariosDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        // ---------------------------------
        // METODOS
        // ---------------------------------
        public override void read()
        {
            string sql = "select * from inventarios";
            read(sql);
        }

        /// <summary>
        /// The store and company conditions are always present. Each optional filter is appended
        /// only when it applies: searchText that is not empty, a date bound later than DateUtil's
        /// null-date value, a tipoInventario of exactly 'TOT' or 'PAR' (any other value keeps all
        /// types), and movimientosNoIncluidos = true, which restricts to flag 'S'.
        /// </summary>
        public int countByFilter(string tipoAlmacen, string codAlmacen, string codEmpresa, string searchText, DateTime fechaDesde, DateTime fechaHasta, string tipoInventario, bool movimientosNoIncluidos)
        {
            string sql = "select count(*) as cantidad from INVENTARIOS where TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(codAlmacen) + "' and EmibCod = '" + Converter.fixString(codEmpresa) + "'";
            if (searchText.Length > 0)
            {
                // Accent- and case-insensitive substring search on DESCRIPCION. Both sides are
                // upper-cased, and accented vowels and Ñ are mapped to plain letters, so 'camión'
                // matches 'CAMION'.
                sql += " and translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // Bounds are inclusive at both ends, so fechaDesde equal to fechaHasta selects that
            // single day.
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                sql += " and Fecha >= " + DateUtil.getDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus)
            {
                sql += " and Fecha <= " + DateUtil.getDateRepresentation(fechaHasta);
            }
            // Appended without fixString because only the two literal values can reach this line.
            if (tipoInventario == "TOT" || tipoInventario == "PAR")
            {
                sql += " and Tipo = '" + tipoInventario + "'";
            }
            if (movimientosNoIncluidos)
            {
                sql += " and MovimientosNoIncluidos = 'S'";
            }
            return readInt(sql, "cantidad", false);
        }

        public void readByFilterAndPagination(string tipoAlmacen, string codAlmacen, string codEmpresa, string searchText, DateTime fechaDesde, DateTime fechaHasta, string tipoInventario, bool movimientosNoIncluidos, int begin, int end)
        {
            string sql = "select * from INVENTARIOS where TipoAlmacen = '" + Converter.fixString(tipoAlmacen) + "' and IdAlmacen = '" + Converter.fixString(codAlmacen) + "' and EmibCod = '" + Converter.fixString(codEmpresa) + "'";
            if (searchText.Length > 0)
            {
                sql += " and translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (fechaDesde > DateUtil.NullValueGenexus)
            {
                sql += " and Fecha >= " + DateUtil.getDateRepresentation(fechaDesde);
            }
            if (fechaHasta > DateUtil.NullValueGenexus)
            {
                sql += " and Fecha <= " + DateUtil.getDateRepresentation(fechaHasta);
            }
            if (tipoInventario == "TOT" || tipoInventario == "PAR")
            {
                sql += " and Tipo = '" + tipoInventario + "'";
            }
            if (movimientosNoIncluidos)
            {
                sql += " and MovimientosNoIncluidos = 'S'";
            }
            // A fixed order, newest date first and then by sequence number, keeps page boundaries
            // stable between calls with different begin and end.
            sql += " order by Fecha desc, IdInventario asc";
            readPagination(sql, begin, end, false);
        }

        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                InventariosDataBase element = new InventariosDataBase(dataBaseAccess);
                element.load(reader);
                Add(element);
            }
        }

        public override void truncate()
        {
            string sql = "truncate table inventarios";
            truncate(sql);
        }
    }
}
