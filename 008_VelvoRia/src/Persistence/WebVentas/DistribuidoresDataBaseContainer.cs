/*
 * Reads the distribuidores table into a collection of DistribuidoresDataBase elements, either
 * whole, filtered by free text, counted, or a page at a time. Each public method only assembles
 * SQL text and hands it to a base-class helper (read, readInt, readPagination or truncate). load
 * below is the override that turns reader rows into elements. The same fourteen-column,
 * accent-insensitive filter is built in readByDesc, countByFilter and readByFilterAndPagination. A
 * count taken with countByFilter therefore describes the same rows that the other two return for
 * the same search text.
 */
using System;
using System.Linq;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.WebVentas
{
    /// <summary>
    /// Holds one DistribuidoresDataBase per distribuidores row. Elements are only added through
    /// load.
    /// </summary>
    public class DistribuidoresDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// The base keeps this access object, and load passes it on to every element it creates.
        /// </summary>
        public DistribuidoresDataBaseContainer(DataBaseAccess dataBaseAccess)
            : base(dataBaseAccess)
        {
        }

        #region Metodos de acceso Base de Datos
        /// <summary>
        /// Unfiltered, unordered and unlimited: every row of distribuidores ends up in the
        /// container.
        /// </summary>
        public override void read()
        {

            String command = "select * from distribuidores";

            read(command);
        }

        /// <summary>
        /// Free-text search over fourteen columns, optionally capped at rows results. For example,
        /// readByDesc("peña", 20) builds a where clause that matches any distributor whose code,
        /// name, company, email, phone parts, tax id or address fields contain "PENA" once accents
        /// are stripped. The command is then limited to 20 rows before it runs.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {

            String command = "select * from distribuidores";

            // An empty string skips the where clause entirely, so all rows qualify. searchText
            // must not be null, because its Length is read before anything else.
            if (searchText.Length > 0)
            {
                // Both sides are uppercased and then passed through translate, which maps
                // Á,É,Í,Ó,Ú,Ü,Ñ position by position to A,E,I,O,U,U,N. Example: the search "peña"
                // becomes the pattern '%PENA%', and a stored "Peña S.L." becomes "PENA S.L.", so
                // they match. The text is spliced in after Converter.fixString.
                command += " where translate(upper(DistribuidorCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                // Every further condition is joined with OR, so a row matches as soon as any one
                // of the fourteen columns contains the text.
                command += " or translate(upper(DistribuidorNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoArea),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoNumero),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorIdFiscal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorProvincia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

            // Only a positive rows value limits the result. Zero or a negative number returns
            // every match. The limit wraps the already filtered command, so it caps matching rows,
            // not table rows.
            if (rows > 0)
            {
                command = DBFormatter.selectTopRows(command, rows);
            }

            read(command);
        }

        /// <summary>
        /// Returns how many rows the same text filter matches. It is built exactly like readByDesc
        /// and readByFilterAndPagination. If the filter in one of them changes, this count stops
        /// agreeing with the rows those methods return. An empty searchText counts the whole table.
        /// </summary>
        public int countByFilter(String searchText)
        {

            String command = "select count(*) as cantidad from distribuidores";

            if (searchText.Length > 0)
            {
                command += " where translate(upper(DistribuidorCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoArea),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoNumero),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorIdFiscal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorProvincia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

            // readInt looks the value up by the column name "cantidad", so the alias in the select
            // above must stay the same.
            return this.readInt(command, "cantidad");

        }

        /// <summary>
        /// Same filter as countByFilter, with the paging bounds begin and end handed unchanged to
        /// the base readPagination. A caller typically pairs the count with this method to page
        /// through results.
        /// </summary>
        public void readByFilterAndPagination(String searchText, int begin, int end)
        {

            String command = "select * from distribuidores";


            if (searchText.Length > 0)
            {

                command += " where translate(upper(DistribuidorCodigo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorNombre),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmpresa),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorEmail),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorActivo),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoPais),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoArea),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorTelefonoNumero),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorIdFiscal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorDireccion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCiudad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorCodigoPostal),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                command += " or translate(upper(DistribuidorProvincia),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            }

            // No order by clause is added here, so the command reaches readPagination with only
            // the filter applied.
            readPagination(command, begin, end);

        }
        #endregion
        #region Metodos que implementan la carga de los datos
        /// <summary>
        /// Consumes the reader to its end. For each row it creates a fresh element and lets that
        /// element read the current row's columns before adding it, so rows keep the order the
        /// reader delivers them.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each element receives the container's own dataBaseAccess, so its later read,
                // write or delete calls go through the same access object.
                DistribuidoresDataBase dataBase = new DistribuidoresDataBase(dataBaseAccess);
                dataBase.load(reader);
                this.Add(dataBase);
            }
        }
        #endregion
        #region Metodos de truncado
        /// <summary>
        /// Removes every row from the distribuidores table with a single truncate command. The
        /// container's in-memory contents are not touched here.
        /// </summary>
        public override void truncate()
        {
            String command = "truncate table distribuidores";
            truncate(command);
        }
        #endregion
    }
}
