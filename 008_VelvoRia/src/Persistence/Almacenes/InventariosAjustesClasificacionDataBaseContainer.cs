namespace VelvoRia.Persistence.Almacenes
{
    using System;
    using Access;
    using Util;

    /// <summary>
    /// Conjunto de objetos de InventariosAjustesClasificacion (ver <see cref="InventariosAjustesClasificacionDataBase">InventariosAjustesClasificacionDataBase</see>)
    /// </summary>
    public class InventariosAjustesClasificacionDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public InventariosAjustesClasificacionDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Lee todas las filas
        /// </summary>
        public override void read()
        {
            string table = "select * from inventariosajustesclasificacion";
            read(table);
        }

        /// <summary>
        /// Lee todas las filas con el criterio especificado
        /// </summary>
        /// <param name="searchText">Cadena de "Nombre"</param>
        /// <param name="rows">Si es > 0 indica el numero máximo de filas a seleccionar</param>
        public void readByDesc(string searchText, int rows)
        {
            string table = "select * from inventariosajustesclasificacion";

            // An empty searchText means no filter. Null is not checked here, unlike countByFilter
            // and readByFilter.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and have their Spanish accents and Ñ mapped, so
                // "camion" matches "Camión". The pattern is wrapped in % and matches anywhere in
                // Nombre.
                table = table + " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0)
            {
                // Zero or a negative rows value returns every matching row.
                table = DBFormatter.selectTopRows(table, rows);
            }
            read(table);
        }

        /// <summary>
        /// Calcula el número de filas en la base de datos
        /// </summary>
        public int countByFilter(string searchText, bool isActivo)
        {
            // Only 'S' and 'N' are matched, so rows with any other Activo value are counted under
            // neither flag. The filters must stay identical to readByFilter so the count agrees
            // with the pages.
            string table = "select count(*) as cantidad from inventariosajustesclasificacion where " + ((isActivo) ? "Activo = 'S'" : "Activo = 'N'");
            if (!string.IsNullOrEmpty(searchText))
            {
                table = table + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return readInt(table, "cantidad");
        }

        /// <summary>
        /// Lee filas de la base de datos en base a unos filtros
        /// </summary>
        public void readByFilter(string searchText, bool isActivo, int begin, int end)
        {
            // Uses the same filters as countByFilter. Unlike the warehouse container, begin and
            // end go straight to readPagination without a range check.
            string table = "select * from inventariosajustesclasificacion where " + ((isActivo) ? "Activo = 'S'" : "Activo = 'N'");
            if (!string.IsNullOrEmpty(searchText))
            {
                table = table + " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            readPagination(table, begin, end);
        }

        /// <summary>
        /// Carga los datos.
        /// </summary>
        /// <param name="reader"><see cref="NotNullDataReader"/> con los datos para cargar</param>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                InventariosAjustesClasificacionDataBase elem = new InventariosAjustesClasificacionDataBase(dataBaseAccess);
                elem.load(reader);
                this.Add(elem);
            }
        }

        /// <summary>
        /// Truncate table
        /// Elimina todos los datos y no genera fichero de log
        /// </summary>
        public override void truncate()
        {
            // Removes every row. Per the summary it writes no log, and on many databases a
            // truncate cannot be rolled back.
            string table = "truncate table inventariosajustesclasificacion";
            truncate(table);
        }
    }
}
