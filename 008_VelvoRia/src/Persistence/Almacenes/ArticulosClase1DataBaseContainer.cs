/// <summary>
/// Clase que actúa como "Container" de una o varias filas acceso a BD sobre la tabla ArticulosClase1
/// </summary>

using System;
using System.Data.Common;
using System.Data.SqlClient;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Almacenes;
namespace VelvoRia.Persistence.Almacenes
{
    public class ArticulosClase1DataBaseContainer : GenericDataBaseContainer
    {

        public ArticulosClase1DataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        public override void read()
        {
            // Loads every row of articulosclase1, unfiltered and unsorted, through the base read
            // and the load below.
            String sql = "select * from articulosclase1";
            this.read(sql);
        }

        /// <summary>
        /// An empty searchText keeps all rows, and a rows value of 0 or less skips
        /// DBFormatter.selectTopRows; a null searchText throws when Length is read.
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from articulosclase1";
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and Á, É, Í, Ó, Ú, Ü and Ñ are mapped to plain
                // letters, so "camion" matches a Nombre of "Camión"; the % signs make it a
                // substring match.
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // Joined with or, so a row matches when either Nombre or Activo contains the text.
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
                sql = DBFormatter.selectTopRows(sql, rows);
            this.read(sql);
        }

  
        /// <summary>
        /// Uses the same filter as readByFilterAndPagination so that a total and its pages describe
        /// the same rows; a change to one clause belongs in both.
        /// </summary>
        public int countByFilter(String searchText)
        {
            String sql = "select count(*) as cantidad from articulosclase1";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return this.readInt(sql, "cantidad");
        }

        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String sql = "select * from articulosclase1";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Activo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            this.readPagination(sql, begin, end);
        }

        /// <summary>
        /// activo true keeps Activo = 'S' and false keeps 'N'; the search then narrows by Nombre
        /// only, joined with and, e.g. true and "mesa" gives where Activo = 'S' and ... like
        /// ...'%MESA%'.
        /// </summary>
        public int countByFiltroAndEstado(String searchText, bool activo)
        {
            String sql = "select count(*) as total from articulosclase1 ";
            if (activo) sql += "where Activo = 'S' ";
            else sql += "where Activo = 'N' ";
            if (searchText.Length > 0)
            {
                sql += " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            return this.readInt(sql, "total");
        }

        public void readByFiltroAndEstadoPagination(String searchText, bool activo, int begin, int end)
        {
            String sql = " select * from articulosclase1 ";
            if (activo) sql += "where Activo = 'S' ";
            else sql += "where Activo = 'N' ";
            if (searchText.Length > 0)
            {
                sql += " and translate(upper(Nombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            sql += " order by Nombre ";
            // An end of -1 loads every matching row, sorted by Nombre, without paging; otherwise
            // begin and end go to the base readPagination as given.
            if (end == -1)
                this.read(sql);
            else
                this.readPagination(sql, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Builds one ArticulosClase1DataBase per row, sharing this container's dataBaseAccess,
            // fills it from the current row and adds it; an empty result adds nothing.
            while (reader.Read())
            {
                ArticulosClase1DataBase articulosClase1DataBase = new ArticulosClase1DataBase(this.dataBaseAccess);
                articulosClase1DataBase.load(reader);
                this.Add(articulosClase1DataBase);
            }
        }

        /// <summary>
        /// Método para borrar la tabla
        /// </summary>
        public override void truncate()
        {
            // Removes every row in the table, not only the rows held in this container.
            String sql = "truncate table articulosclase1";
            this.truncate(sql);
        }
    }
}
