using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
    /// <summary>
    /// Representa el asistente de base de datos de lista de precios.
    /// </summary>
    public class TipoPresDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Crea una asistente de base de datos de lista de precios.
        /// </summary>
        /// <param name="dataBaseAccess">Acceso a la base de datos con la que crear la asistente.</param>
        public TipoPresDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

         /// <summary>
        /// Realiza una consulta de los datos de la tabla de tipos de precios
        /// </summary>
        public override void read()
        {
            string sSql = "select * from tipopres";
            read(sSql);
        }

        /// <summary>
        /// Realiza una consulta de los datos de la tabla de tipos de precios buscando por una descripción.
        /// </summary>
        /// <param name="searchText">Cadena por la que buscar.</param>
        /// <param name="rows">Maximo numero de filas que devuelve.</param>
        public void readByDesc(string searchText, int rows)
        {
            // With no search text and rows at zero or below, the whole table is returned.
            string sSql = "select * from tipopres";
            
            // A null searchText throws on Length.
            if (searchText.Length > 0)
            {
                // The match ignores case and the listed accents, and can occur anywhere in the
                // code or the description.
                sSql += " where translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(TPreDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // A cap only applies when rows is positive.
            if (rows > 0)
            {
                sSql = DBFormatter.selectTopRows(sSql, rows);
            }
            read(sSql);
        }

        /// <summary>
        /// Obtiene el numero de registros de la descripción.
        /// </summary>
        /// <param name="searchText">Cadena por la que buscar.</param>
        public int countByDesc(string searchText)
        {
            // The filter must stay identical to readByDesc and readByDescPagination, so the count
            // agrees with the rows a page can show.
            string sSql = "select count(*) as cantidad from tipopres";
            if (searchText.Length > 0)
            {
                sSql += " where translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(TPreDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // The alias cantidad is the column name readInt reads back.
            return readInt(sSql, "cantidad");
        }

          /// <summary>
        /// Realiza una consulta parcial de los datos de la tabla de tipos de precios buscando por una descripción.
        /// </summary>
        /// <param name="searchText">Cadena por la que buscar.</param>
        /// <param name="begin">Desde que registro empieza.</param>
        /// <param name="end">Hasta que registro finaliza.</param>
        public void readByDescPagination(string searchText, int begin, int end)
        {
            string sSql = "select * from tipopres";

            if (searchText.Length > 0)
            {
                sSql += " where translate(upper(TPreCod),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sSql += " or translate(upper(TPreDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            // begin and end are passed through unchanged. Their bounds are decided by
            // readPagination.
            readPagination(sSql, begin, end);
        }

        internal override void load(NotNullDataReader reader)
        {
            // Each row becomes a separate TipoPresDataBase, added in reader order.
            while (reader.Read())
            {
                TipoPresDataBase item = new TipoPresDataBase(dataBaseAccess);
                item.load(reader);
                Add(item);
            }
        }

        public override void truncate()
        {
            string sSql = "truncate table tipopres";
            truncate(sSql);
        }

        /// <summary>
        /// Obtiene los tipos de precio que estan por defecto.
        /// </summary>
        public void readPorDefecto()
        {
            // Only rows whose flag is exactly 'S' are returned. Lower-case 's' or any other value
            // is excluded.
            string sSql = "select * from tipopres where pordefecto='S'";
            read(sSql);
        }
    }
}
