/*
 * Loads and counts lists of opportunity file rows from CRMOPORTUNIDADESARCHIVOS. Each read method
 * builds a select and passes it to the base read or readPagination, which call back into load, so
 * every row becomes a CrmOportunidadesArchivosDataBase added to the container. Three methods apply
 * the same free-text filter over five columns, ignoring case and Spanish accents: one caps the row
 * count, one counts the matches, and one reads a page between two bounds. Other reads select by
 * opportunity and version, optionally with a file type, and truncate empties the table.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    public class CrmOportunidadesArchivosDataBaseContainer : GenericDataBaseContainer
    {
        //Builder
        public CrmOportunidadesArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) {
        }
		
        //Methods
        public override void read() {
            String sql = "select * from CRMOPORTUNIDADESARCHIVOS";
            read(sql);
        }

        public void readByDesc(String searchText, int rows)
        {
            String sql = "select * from CRMOPORTUNIDADESARCHIVOS";
            // An empty text adds no where clause and returns all rows, and a null text throws at
            // Length. Both sides are uppercased and have their accented capitals mapped to plain
            // letters, so "Diseño" matches "DISENO". The five conditions are joined with or, so a
            // match in any one column is enough.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // With rows at zero or below no limit is requested.
            if (rows > 0)
            {
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// Returns the number of rows the same filter as readByDesc would match, read from the
        /// alias cantidad; an empty text counts the whole table.
        /// </summary>
        public int countByFilter(String searchText)
        {
            String sql = "select count(*) as cantidad from CRMOPORTUNIDADESARCHIVOS";
            // This filter text has to stay identical to the ones in readByDesc and
            // readByFilterAndPagination, or the count and the pages will disagree.
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            return readInt(sql, "cantidad");
        }

        /// <summary>
        /// Applies the same filter and passes begin and end unchanged to readPagination, which uses
        /// them to select the page.
        /// </summary>
        public void readByFilterAndPagination(String searchText, int begin, int end)
        {
            String sql = "select * from CRMOPORTUNIDADESARCHIVOS";
            if (searchText.Length > 0)
            {
                sql += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            readPagination(sql, begin, end);
        }

        public void readByOportunidad(long idOportunidad, long idVersion)
        {
            // Returns every file of that opportunity version, bytes included, since the select
            // takes all columns.
            String sql = "select * from CRMOPORTUNIDADESARCHIVOS where IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) + " and IDOPORTUNIDADVERSION = " + NumberUtil.toString(idVersion);
            read(sql);
        }

        public void readByIdOportunidadAndTipo(long idOportunidad, long idVersion, string tipo)
        {
            // ARCHIVO is left out of the column list, so no bytes are fetched; the element's load
            // swallows the failed BLOB read and keeps ARCHIVO unset.
            String sql = "select IDOPORTUNIDAD, IDOPORTUNIDADVERSION, IDARCHIVO, TIPO, NOMBRE, DESCRIPCION,  IDTIPOARCHIVO, PORDEFECTO, SIZE_KB, USUARIO, FECHAALTA " +
                            "from CRMOPORTUNIDADESARCHIVOS " +
                            " where IDOPORTUNIDAD = " + NumberUtil.toString(idOportunidad) + " and " +
                            " IDOPORTUNIDADVERSION = " + NumberUtil.toString(idVersion) +
                            " and TIPO ='" + Converter.fixString(tipo) + "'";
            read(sql);
        }

        internal override void load(NotNullDataReader reader)
        {
            // One new element per row, each given this container's dataBaseAccess so it can later
            // be updated or deleted through the same access object.
            while (reader.Read())
            {
                CrmOportunidadesArchivosDataBase g = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                g.load(reader);
                Add(g);
            }
        }

        public override void truncate()
        {
            // Removes every row of the table, not only those read into this container.
            String sql = "truncate table CRMOPORTUNIDADESARCHIVOS";
            truncate(sql);
        }
    }
}
