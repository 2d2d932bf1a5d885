/*
 * Reads sets of NET03CLIENTESARCHIVOS rows into Net03ClientesArchivosDataBase elements: all rows,
 * a text search, one client's rows, or one client's rows of a given type. Each variant builds a
 * select and passes it to the inherited read. load adds one element per reader row.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.Terceros
{
    public class Net03ClientesArchivosDataBaseContainer : GenericDataBaseContainer
    {
        public Net03ClientesArchivosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

        public override void read()
        {
            string query = "select * from NET03CLIENTESARCHIVOS";
            read(query);
        }

        /// <summary>
        /// readByDesc
        /// </summary>
        public void readByDesc(String searchText, int rows)
        {
            string query = "select * from NET03CLIENTESARCHIVOS";
            // An empty searchText skips filtering; zero or fewer rows means no limit. The binary
            // ARCHIVO column is not searched.
            if (searchText.Length > 0)
            {
                // Each condition upper-cases both sides and maps Á, É, Í, Ó, Ú, Ü and Ñ to plain
                // letters, so the search ignores case and accents. The conditions are joined by
                // OR, so matching any one column is enough.
                query += " where translate(upper(TIPO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                query += " or translate(upper(PORDEFECTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }
            read(query);
        }

        public void readByCodCliente(int codCliente)
        {
            // Selects every file row of the client, including the ARCHIVO bytes, since select *
            // brings that column along.
            string query = "select * from NET03CLIENTESARCHIVOS where cltcod = " + NumberUtil.toString(codCliente);
            read(query);
        }

        /// <summary>
        /// readByCodClienteAndTipo
        /// </summary>
        public void readByCodClienteAndTipo(int codCliente, String tipo)
        {
            // The columns are listed by hand so that ARCHIVO is not fetched. Each element's load
            // then skips the missing blob and leaves its ARCHIVO as it was, null on these new
            // elements.
            string query = "select CLTCOD,IDARCHIVO,TIPO,NOMBRE,DESCRIPCION,IDTIPOARCHIVO,FECHAVENCIMIENTO,PORDEFECTO,SIZE_KB from NET03CLIENTESARCHIVOS where cltcod = " + NumberUtil.toString(codCliente) + " and tipo='" + Converter.fixString(tipo) + "'";
            read(query);
        }
        //---------------------- metodos de ayuda ---------------------
        /// <summary>
        /// load
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each row gets a new element that shares the container's dataBaseAccess.
                Net03ClientesArchivosDataBase elem = new Net03ClientesArchivosDataBase(dataBaseAccess);
                elem.load(reader);
                Add(elem);
            }
        }


        /// <summary>
        /// truncate
        /// </summary>
        public override void truncate()
        {
            // Removes every row of the table through the inherited truncate.
            string query = "truncate table NET03CLIENTESARCHIVOS";
            truncate(query);
        }
    }
}
