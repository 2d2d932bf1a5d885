/// <summary>
/// Clase que actúa como "Container" de una o varias filas acceso a BD sobre la tabla ArticulosClase1Sub
/// </summary>

using System;
using System.Data.Common;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.Almacenes {
    public class ArticulosClase1SubDataBaseContainer:GenericDataBaseContainer {

        public ArticulosClase1SubDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }

        public override void read() {
            // Loads every row of articulosclase1sub across all parent classes, unfiltered and
            // unsorted.
            String sql = "select * from articulosclase1sub";
            this.read(sql);
        }

        /// <summary>
        /// Same search as ArticulosClase1DataBaseContainer.readByDesc: accent-insensitive substring
        /// match on Nombre or Activo, with no row limit when rows is 0 or less; it is not
        /// restricted to one IdArticuloClase1.
        /// </summary>
        public void readByDesc(String searchText, int rows) {
            String sql = "select * from articulosclase1sub";
            // A null searchText throws on Length, so callers pass an empty string when they want
            // no filter.
            if (searchText.Length > 0) {
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            this.read(sql);
        }

  
        /// <summary>
        /// Counts with the same WHERE clause as readByFilterAndPagination, so totals and pages
        /// agree; both span every parent class.
        /// </summary>
        public int countByFilter(String searchText) {
            String sql = "select count(*) as cantidad from articulosclase1sub";
            if (searchText.Length > 0) {
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return this.readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end) {
            String sql = "select * from articulosclase1sub";
            if (searchText.Length > 0) {
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            this.readPagination(sql, begin, end);
        }

        /// <summary>
        /// Restricts to the subclasses of one parent class before the state and name filters, e.g.
        /// clase 3, activo false and empty text give where IdArticuloClase1 = 3 and Activo = 'N'
        /// order by Nombre.
        /// </summary>
        public void readByFiltroAndEstadoPagination(String searchText, Int64 clase, bool activo, int begin, int end)
        {
            String sql = " select * from articulosclase1sub where IdArticuloClase1 = " + clase.ToString();
            if (activo) sql += " and Activo = 'S' ";
            else sql += " and Activo = 'N' ";
            if (searchText.Length > 0)
            {
                sql += " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            sql += " order by Nombre ";
            // An end of -1 returns all matching rows unpaged; otherwise begin and end go to the
            // base readPagination as given.
            if (end == -1)
                this.read(sql);
            else
                this.readPagination(sql, begin, end);
        }

        /// <summary>
        /// Must keep the same clase, state and Nombre conditions as readByFiltroAndEstadoPagination
        /// so that a paged list and its total describe the same rows.
        /// </summary>
        public int countByFiltroAndEstado(String searchText, Int64 clase, bool activo)
        {
            String sql = "select count(*) as total from articulosclase1sub where IdArticuloClase1 = " + clase.ToString();
            if (activo) sql += " and Activo = 'S' ";
            else sql += " and Activo = 'N' ";
            if (searchText.Length > 0)
            {
                sql += " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return this.readInt(sql, "total");
        }

        internal override void load(NotNullDataReader reader) {
            // Each row becomes an ArticulosClase1SubDataBase sharing this container's
            // dataBaseAccess; it copies the four columns from the current row and is then added.
            while (reader.Read()) {
                ArticulosClase1SubDataBase articulosClase1SubDataBase = new ArticulosClase1SubDataBase(this.dataBaseAccess);
                articulosClase1SubDataBase.load(reader);
                this.Add(articulosClase1SubDataBase);
            }
        }

        /// <summary>
        /// Método para borrar la tabla
        /// </summary>
        public override void truncate() {
            // Empties articulosclase1sub for every parent class at once.
            String sql = "truncate table articulosclase1sub";
            this.truncate(sql);
        }
    }
}
