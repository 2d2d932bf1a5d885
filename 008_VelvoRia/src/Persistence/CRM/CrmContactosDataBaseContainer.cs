/*
 * Builds SQL queries over the CRMCONTACTOS contact table and fills this container with the
 * matching rows, or returns how many rows match. Each query method concatenates a SQL string and
 * passes it to the inherited read, readPagination, readInt or truncate helpers. load is the
 * override that turns a data reader's rows into CrmContactosDataBase items that share this
 * container's database access. The methods come in two pairs: countCrmContactosByFiltroAndEstado
 * with readCrmContactoByFiltrosPagination, and CountCRMInformesContactos with
 * ReadCRMInformesContactos. Each pair builds the same FROM and WHERE text, so a count matches the
 * rows the paged read can return, and the paged reads order by FECHAALTA descending.
 */
using System;
using VelvoRia.Persistence.Access;
using System.Collections.Generic;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// CrmContactosDataBaseContainer Class 
    /// </summary>
    public class CrmContactosDataBaseContainer : GenericDataBaseContainer
    {
        #region Constructors and destructors

        /// <summary>
        /// The access object goes to the base class and is read back as this.dataBaseAccess when
        /// load builds each item, so every item uses the same connection settings as the container.
        /// </summary>
        public CrmContactosDataBaseContainer(DataBaseAccess dataBaseAccess): base(dataBaseAccess) {}

        #endregion

        #region Public methods

        /// <summary>
        /// Loads every contact row with no filter and no ORDER BY, so the row order is whatever the
        /// database returns.
        /// </summary>
        public override void read()
        {
            string sSql = "select * from CRMCONTACTOS";
            // The one-argument read overload from the base class runs the statement. The other
            // query methods pass an extra false to the two-argument overload.
            read(sSql);
        }
        
        #endregion

        #region Internal methods
        
        /// <summary>
        /// Called with an open reader positioned before the first row. It consumes every remaining
        /// row. If the result set is empty the loop body never runs and nothing is added.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each row gets a new item built with the container's own database access, so the
                // items can later run their own queries through it.
                var item = new CrmContactosDataBase(this.dataBaseAccess);
                // The item reads its columns from the reader's current row. This must happen
                // before the next reader.Read() call moves to another row.
                item.load(reader);
                this.Add(item);
            }
        }

        /// <summary>
        /// Loads contacts whose IDCONTACTO contains codigo, or whose NOMBRE, APELLIDO1 or APELLIDO2
        /// contains descripcion. The four LIKE tests are joined by OR, so a match on any one column
        /// is enough. An empty argument produces the pattern '%%', which matches any non-null value
        /// of that column.
        /// </summary>
        public void readByFilter(string codigo, string descripcion)
        {
            string sSql = "select * from CRMCONTACTOS ";
            // Both the column and the pattern are upper-cased and passed through the same
            // translate mapping of accented vowels and Ñ to plain letters. Because both sides are
            // transformed alike, a search for "nunez" matches a stored "Núñez". The opening
            // parenthesis here is closed at the end of the APELLIDO2 line, which keeps the ORs
            // grouped as one condition.
            sSql += " where (translate(upper(IDCONTACTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(codigo) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            // The codigo value only tests IDCONTACTO. The descripcion value is reused for all
            // three name columns.
            sSql += " or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sSql += " or translate(upper(APELLIDO1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            sSql += " or translate(upper(APELLIDO2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(descripcion) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            read(sSql);
        }

        /// <summary>
        /// Returns how many contacts readCrmContactoByFiltrosPagination can list for the same
        /// searchText and activo. This method must keep the same joins and WHERE text as that one
        /// or the two will disagree. searchText must not be null, because Equals is called on it;
        /// an empty string means no text filter.
        /// </summary>
        public int countCrmContactosByFiltroAndEstado(string searchText, bool activo)
        {
            // The LEFT JOINs to CPOSTALE, PROVINCI and PAIS mirror the paged query's FROM clause.
            // A contact with no postcode or an unknown postcode is still counted, with null
            // location columns.
            string sSql = " SELECT DISTINCT count(*) as total " +
                          " FROM " +
                          " CRMCONTACTOS LEFT JOIN CPOSTALE ON " +
                          " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD) " +
                          " LEFT JOIN PROVINCI ON " +
                          " (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +
                          " LEFT JOIN PAIS ON " +
                          " (PROVINCI.PAISCOD = PAIS.PAISCOD) ";

            // ACTIVO is always filtered. true selects 'S' rows and false selects 'N' rows, so rows
            // with any other value are never counted.
            if (activo)
            {
                sSql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sSql += "WHERE ACTIVO = 'N' ";
            }

            if (!searchText.Equals(string.Empty))
            {
                // The text is matched as a case-insensitive substring of the contact id, the three
                // name columns, both phones and the mail. The collate clause gives the name and
                // contact columns a unicode-insensitive comparison. The double parenthesis opens a
                // group that the account clause below closes, so the whole search is ANDed with
                // the ACTIVO test.
                sSql += " AND ((" +
                    "     upper(CRMCONTACTOS.IDCONTACTO) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    ") ";

                // A contact also matches when it is flagged PRINCIPALCONTACTO = 'S' on an account
                // whose IDCUENTA or NOMBRE contains the text. The trailing "))" closes both the IN
                // list and the group opened by " AND ((".
                sSql += " or IDCONTACTO IN (" +
                        " SELECT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE PRINCIPALCONTACTO = 'S' AND IDCUENTA IN" +
                        " (" +
                        " SELECT DISTINCT IDCUENTA FROM (" +
                        " SELECT IDCUENTA FROM CRMCUENTAS WHERE " +
                        "     upper(IDCUENTA) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%') " +
                        " or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%') " +
                        ") CUENTAS )" +
                        "))";
            }
            
            // Runs the statement and returns the integer in the column aliased "total" from the
            // count query.
            int result = this.readInt(sSql, "total", false);
            return result;
        }

        /// <summary>
        /// Loads one page of contacts filtered by ACTIVO and free text, ordered newest first. When
        /// begin and end are both -1 it loads every match instead. The filter text is identical to
        /// countCrmContactosByFiltroAndEstado, so that method gives the total for paging controls.
        /// </summary>
        public void readCrmContactoByFiltrosPagination(string searchText, bool activo, int begin, int end)
        {
            // The three CUENTAPRINCIPAL columns come from scalar subqueries on the row in
            // CRMCUENTASCONTACTOS with PRINCIPALCUENTA = 'S'. A contact needs at most one such
            // row, because a scalar subquery that yields more than one row is an error in SQL.
            // With no such row the three columns are null. Location names come from the same LEFT
            // JOINs used by the count.
            string sSql = "SELECT " +
                            "CRMCONTACTOS.IDCONTACTO, " +
                            "CRMCONTACTOS.NOMBRE, " +
                            "CRMCONTACTOS.APELLIDO1, " +
                            "CRMCONTACTOS.APELLIDO2, " +
                            "(SELECT IDCUENTA FROM CRMCUENTASCONTACTOS WHERE CRMCUENTASCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO AND CRMCUENTASCONTACTOS.PRINCIPALCUENTA = 'S') CUENTAPRINCIPALID, " +
                            "(SELECT NOMBRE FROM CRMCUENTAS WHERE IDCUENTA = (SELECT IDCUENTA FROM CRMCUENTASCONTACTOS WHERE CRMCUENTASCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO AND CRMCUENTASCONTACTOS.PRINCIPALCUENTA = 'S')) CUENTAPRINCIPALNOMBRE, " +
                            "(SELECT CODIGO FROM CRMCUENTAS WHERE IDCUENTA = (SELECT IDCUENTA FROM CRMCUENTASCONTACTOS WHERE CRMCUENTASCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO AND CRMCUENTASCONTACTOS.PRINCIPALCUENTA = 'S')) CUENTAPRINCIPALCODIGO, " +
                            "CRMCONTACTOS.CARGO, " +
                            "CRMCONTACTOS.TELEFONOFIJO, " +
                            "CRMCONTACTOS.TELEFONOMOVIL, " +
                            "CRMCONTACTOS.MAIL, " +
                            "CPOSTALE.CPOSPOB, " +
                            "CPOSTALE.CPOSACOD, " +
                            "PROVINCI.REGIDEN, " +
                            "PROVINCI.REGIACOD, " +
                            "PAIS.PAISNOM, " +
                            "PAIS.PAISCOD " +
                            " FROM " +
                            " CRMCONTACTOS LEFT JOIN CPOSTALE ON " +
                            " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD) " +
                            " LEFT JOIN PROVINCI ON " +
                            " (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +
                            " LEFT JOIN PAIS ON " +
                            " (PROVINCI.PAISCOD = PAIS.PAISCOD) ";
            // This is the same ACTIVO rule as the count: 'S' when activo is true and 'N'
            // otherwise.
            if (activo)
            {
                sSql += "WHERE ACTIVO = 'S' ";
            }
            else
            {
                sSql += "WHERE ACTIVO = 'N' ";
            }

            if (!searchText.Equals(string.Empty))
            {
                // This is the same grouped text search as the count. Any change here must also be
                // made there, or the page total will drift from the rows shown.
                sSql += " AND ((" +
                    "     upper(CRMCONTACTOS.IDCONTACTO) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    " or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%')" +
                    ") ";

                // This is the account-name branch of the search. It uses PRINCIPALCONTACTO, while
                // the CUENTAPRINCIPAL columns above use PRINCIPALCUENTA.
                sSql += " or IDCONTACTO IN (" +
                        " SELECT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE PRINCIPALCONTACTO = 'S' AND IDCUENTA IN" +
                        " (" +
                        " SELECT DISTINCT IDCUENTA FROM (" +
                        " SELECT IDCUENTA FROM CRMCUENTAS WHERE " +
                        "     upper(IDCUENTA) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%') " +
                        " or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(searchText) + "%') " +
                        ") CUENTAS )" +
                        "))";
            }

            // The ORDER BY is added after all WHERE text, so the newest FECHAALTA comes first.
            // This also fixes which rows fall on each page.
            sSql += " ORDER BY FECHAALTA DESC";

            // Only the pair (-1, -1) disables paging. Any other combination, including a single
            // -1, is passed to readPagination unchanged.
            if (begin == -1 && end == -1)
            {
                read(sSql, false);
                return;
            }
            // How begin and end become a row window is decided by the inherited readPagination.
            this.readPagination(sSql, begin, end, false);
        }

        /// <summary>
        /// Removes every row of CRMCONTACTOS through the inherited truncate helper. It does not
        /// touch the items already held in this container.
        /// </summary>
        public override void truncate()
        {
            string sSql = "truncate table CRMCONTACTOS";
            this.truncate(sSql);
        }

        /// <summary>
        /// Builds the report query from positional filters. lista must hold at least 27 entries and
        /// listaFechas at least 4, or the indexing throws ArgumentOutOfRangeException. Indexes 3,
        /// 6, 23 and 24 are never read. Each non-empty entry adds one AND condition, so filters
        /// narrow the result cumulatively. begin and end follow the same -1/-1 rule as the paged
        /// list. CountCRMInformesContactos repeats this WHERE text and must be kept in step with
        /// it.
        /// </summary>
        public void ReadCRMInformesContactos(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            // The fixed IDCONTACTO > 0 condition lets every later filter start with AND.
            string sSql = "SELECT * FROM CRMCONTACTOS WHERE IDCONTACTO > 0 ";
            // lista[0] equal to "Activos" keeps ACTIVO = 'S' and equal to "Inactivos" keeps 'N'.
            // Any other value, including null or empty, applies no ACTIVO filter.
            if (lista[0] == "Activos")
            {
                //Añadimos el filtro de activo
                sSql += " AND ACTIVO = 'S' ";

            }
            else if (lista[0] == "Inactivos")
            {
                sSql += " AND ACTIVO = 'N' ";

            }

            // String filters use exact equality on lista[1] origin, lista[4] category, lista[7]
            // subcategory and lista[2] language. Each value goes through Converter.fixString
            // before being placed between quotes.
            if (!String.IsNullOrEmpty(lista[1]))
            {
                //Añadimos el filtro del origen del dato
                sSql += " AND IDORIGENDATO ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[1]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[4]))
            {
                //Añadimos el filtro categoria contacto
                sSql += " AND IDCONTACTOCLASE1 ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[4]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[7]))
            {
                //Añadimos el filtro subcategoria contacto
                sSql += " AND IDCONTACTOCLASE1SUB ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[7]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[2]))
            {
                //Añadimos el filtro del idioma
                sSql += " AND IDIDIOMA ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[2]) + "'";
            }

            // CARGO here and DEPARTAMENTO in lista[8] are substring matches rather than exact
            // ones, with the same accent-folding translate used in readByFilter.
            if (!String.IsNullOrEmpty(lista[5]))
            {
                // Filtro cargo
                sSql += " AND translate(upper(CARGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[5]) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            }

            if (!String.IsNullOrEmpty(lista[8]))
            {
                //Añadimos el filtro del departamento
                sSql += " AND translate(upper(DEPARTAMENTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[8]) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            }

            // DateTime.MinValue in listaFechas[0] or [1] means no bound. Either bound also
            // excludes births stored as '0001-01-01', so setting only a lower bound still drops
            // contacts with that stored birth date. The date text from DateUtil is inserted
            // without added quotes, so it is used exactly as returned.
            if (listaFechas[0] != DateTime.MinValue)
            {
                //Nacimiento
                sSql += " AND FECHANACIMIENTO <> '0001-01-01' AND FECHANACIMIENTO >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
            }

            if (listaFechas[1] != DateTime.MinValue)
            {
                //Nacimiento
                sSql += " AND FECHANACIMIENTO <> '0001-01-01' AND FECHANACIMIENTO <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
            }

            // Address 1 filters run on CODIGOPOSTAL1. Country (lista[9]) and province (lista[10])
            // go through CPOSTALE joined to PROVINCI on REGICOD. Town (lista[11]) matches CPOSPOB
            // and postcode (lista[12]) matches CPOSCOD. Setting several of them ANDs them all.
            if (!String.IsNullOrEmpty(lista[9]))
            {
                //Añadimos el filtro del pais de la dirección 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[9]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[10]))
            {
                //Añadimos el filtro de la provincia de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[10]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[11]))
            {
                //Añadimos el filtro de la poblacion de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[11]) + "')";
            }

            if (!String.IsNullOrEmpty(lista[12]))
            {
                //Añadimos el filtro del codigo postal  de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[12]) + "')";

            }

            // Indexes 13 to 16 apply the same four location filters to CODIGOPOSTAL2, the second
            // address.
            if (!String.IsNullOrEmpty(lista[13]))
            {
                //Añadimos el filtro del pais de la dirección 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[13]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[14]))
            {
                //Añadimos el filtro de la provincia de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[14]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[15]))
            {
                //Añadimos el filtro de la poblacion de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[15]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[16]))
            {
                //Añadimos el filtro del codigo postal  de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[16]) + "')";

            }

            // lista[17] is an account id. lista[18] must be exactly "True" to include the
            // account's group; any other text limits the filter to that account alone.
            if (!String.IsNullOrEmpty(lista[17]))
            {
                // Filtro CUENTAS
                if (lista[18] == "True") //contactos de una cuenta y su grupo
                {
                    // The UNION adds contacts of every account listed as IDCUENTAASOCIADA for this
                    // IDCUENTA in CRMCUENTASASOCIADAS. The derived table is given the alias
                    // LISTACONTACTOS because a subquery in FROM needs one.
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM (" +
                        "SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "' " +
                        "UNION " +
                        " SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA IN (SELECT DISTINCT IDCUENTAASOCIADA FROM CRMCUENTASASOCIADAS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "' )) AS LISTACONTACTOS)";
                }
                else
                {
                    // Without the group option, only contacts linked directly to the account in
                    // CRMCUENTASCONTACTOS match.
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "')";
                }


            }

            // lista[19] is an opportunity id. Contacts are taken only from versions flagged
            // IDOPORTUNIDADVERSIONACTIVA = 'S'. lista[20] equal to "True" widens the set through
            // associated opportunities.
            if (!String.IsNullOrEmpty(lista[19]))
            {
                if (lista[20] == "True") //Incluir oportunidades asociadas
                {
                    // The union has three parts. The first is the contacts of the active version
                    // of the opportunity itself. The second is the contacts of active versions of
                    // opportunities named in that active version's IDOPORTUNIDADASOCIADA. The
                    // third is the contacts of active versions of opportunities whose active
                    // version names this one as IDOPORTUNIDADASOCIADA. The links are followed one
                    // step in each direction.
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "'" +
                        " AND IDOPORTUNIDADVERSION IN " +
                        " (SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S') " +
                        " UNION" +
                        " (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND " +
                        " CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD IN " +
                        " ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND " +
                        " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S') " +
                        "UNION SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS INNER JOIN CRMOPORTUNIDADES ON " +
                        " (CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) " +
                        " WHERE CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD IN (SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                        " ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' )";
                }
                else
                {
                    // Without the association option, this keeps only the first part of the union
                    // above: contacts on the opportunity's active version.
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "'" +
                         " AND IDOPORTUNIDADVERSION IN (SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S'))";
                }

            }

            // lista[21] is an activity id. When lista[22] is "EVE", contacts come from the
            // CRMACTIVIDADESCONTACTOS link table. For any other type they come from the IDCONTACTO
            // column of CRMACTIVIDADES.
            if (!String.IsNullOrEmpty(lista[21]))
            {
                // Filtro Actividades
                if (lista[22] == "EVE")
                {
                    sSql += "AND IDCONTACTO IN (SELECT IDCONTACTO FROM CRMACTIVIDADESCONTACTOS WHERE IDACTIVIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[21]) + "')";
                }
                else
                {
                    sSql += "AND IDCONTACTO IN (SELECT IDCONTACTO FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[21]) + "')";
                }


            }

            // The creation-date start is reset to 00:00:00 of its day, so a start value carrying a
            // time of 14:30 still includes contacts created earlier that same day.
            if (listaFechas[2] != DateTime.MinValue)
            {
                //Creacion contacto
                sSql += " AND FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[2].Year, listaFechas[2].Month, listaFechas[2].Day, 0, 0, 0)) + " ";

            }

            // The creation-date end is raised to 23:59:59 of its day, so the whole end day is
            // included whatever time the value carried.
            if (listaFechas[3] != DateTime.MinValue)
            {
                //Creacion contacto
                sSql += " AND FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[3].Year, listaFechas[3].Month, listaFechas[3].Day, 23, 59, 59)) + " ";

            }

            // lista[25] matches USUARIO exactly.
            if (!String.IsNullOrEmpty(lista[25]))
            {
                //Usuario alta
                sSql += " AND USUARIO ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[25]) + "'";
            }

            // The lista[26] general filter is the same grouped text-and-account search used by
            // readCrmContactoByFiltrosPagination, applied on top of all the report filters.
            if (!String.IsNullOrEmpty(lista[26]))
            {
                //Filtro general
                sSql += " AND ((" +
                    "     upper(CRMCONTACTOS.IDCONTACTO) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    ") ";

                sSql += " or IDCONTACTO IN (" +
                        " SELECT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE PRINCIPALCONTACTO = 'S' AND IDCUENTA IN" +
                        " (" +
                        " SELECT DISTINCT IDCUENTA FROM (" +
                        " SELECT IDCUENTA FROM CRMCUENTAS WHERE " +
                        "     upper(IDCUENTA) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%') " +
                        " or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%') " +
                        ") CUENTAS )" +
                        "))";
            }

            // The sort is newest first by FECHAALTA and comes after every filter, as in the paged
            // list.
            sSql += " ORDER BY FECHAALTA DESC";

            // (-1, -1) loads every matching row. Any other pair reads the requested page.
            if (begin == -1 && end == -1)
            {
                read(sSql, false);
            }
            else
            {
                readPagination(sSql, begin, end, false);

            }
        }

        /// <summary>
        /// Returns the number of rows ReadCRMInformesContactos would load with the same lista and
        /// listaFechas. It needs the same list lengths, at least 27 and 4 entries. It has no ORDER
        /// BY because the order does not change a count.
        /// </summary>
        public int CountCRMInformesContactos(List<string> lista, List<DateTime> listaFechas)
        {
            // The count uses no joins, matching the report query's single-table FROM, so each
            // contact counts once.
            string sSql = " SELECT count(*) as total FROM CRMCONTACTOS WHERE IDCONTACTO > 0 ";
            // Same ACTIVO selection as the report read: "Activos" gives 'S', "Inactivos" gives
            // 'N', and anything else applies no filter.
            if (lista[0] == "Activos")
            {
                //Añadimos el filtro de activo
                sSql += " AND ACTIVO = 'S' ";

            }
            else if (lista[0] == "Inactivos")
            {
                sSql += " AND ACTIVO = 'N' ";

            }

            if (!String.IsNullOrEmpty(lista[1]))
            {
                //Añadimos el filtro del origen del dato
                sSql += " AND IDORIGENDATO ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[1]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[4]))
            {
                //Añadimos el filtro categoria contacto
                sSql += " AND IDCONTACTOCLASE1 ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[4]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[7]))
            {
                //Añadimos el filtro subcategoria contacto
                sSql += " AND IDCONTACTOCLASE1SUB ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[7]) + "'";

            }

            if (!String.IsNullOrEmpty(lista[2]))
            {
                //Añadimos el filtro del idioma
                sSql += " AND IDIDIOMA ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[2]) + "'";
            }

            if (!String.IsNullOrEmpty(lista[5]))
            {
                // Filtro cargo
                sSql += " AND translate(upper(CARGO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[5]) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            }

            if (!String.IsNullOrEmpty(lista[8]))
            {
                //Añadimos el filtro del departamento
                sSql += " AND translate(upper(DEPARTAMENTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[8]) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            }

            // The birth-date bounds repeat the report read, including the exclusion of
            // '0001-01-01' whenever either bound is set.
            if (listaFechas[0] != DateTime.MinValue)
            {
                //Nacimiento
                sSql += " AND FECHANACIMIENTO <> '0001-01-01' AND FECHANACIMIENTO >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
            }

            if (listaFechas[1] != DateTime.MinValue)
            {
                //Nacimiento
                sSql += " AND FECHANACIMIENTO <> '0001-01-01' AND FECHANACIMIENTO <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
            }

            // The address 1 and address 2 filters from index 9 to 16 mirror the report read one
            // for one.
            if (!String.IsNullOrEmpty(lista[9]))
            {
                //Añadimos el filtro del pais de la dirección 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[9]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[10]))
            {
                //Añadimos el filtro de la provincia de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[10]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[11]))
            {
                //Añadimos el filtro de la poblacion de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[11]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[12]))
            {
                //Añadimos el filtro del codigo postal  de la direccion 1
                sSql += "AND CODIGOPOSTAL1 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[12]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[13]))
            {
                //Añadimos el filtro del pais de la dirección 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[13]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[14]))
            {
                //Añadimos el filtro de la provincia de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[14]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[15]))
            {
                //Añadimos el filtro de la poblacion de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[15]) + "')";

            }

            if (!String.IsNullOrEmpty(lista[16]))
            {
                //Añadimos el filtro del codigo postal  de la direccion 2
                sSql += "AND CODIGOPOSTAL2 IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[16]) + "')";

            }

            // The account filter, with its "True" group option in lista[18], mirrors the report
            // read.
            if (!String.IsNullOrEmpty(lista[17]))
            {
                // Filtro CUENTAS
                if (lista[18] == "True") //contactos de una cuenta y su grupo
                {
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM (" +
                        "SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "' " +
                        "UNION " +
                        " SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA IN (SELECT DISTINCT IDCUENTAASOCIADA FROM CRMCUENTASASOCIADAS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "' )) AS LISTACONTACTOS)";
                }
                else
                {
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE IDCUENTA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[17]) + "')";
                }


            }

            // The opportunity filter mirrors the report read, including the three-part union when
            // lista[20] is "True".
            if (!String.IsNullOrEmpty(lista[19]))
            {
                if (lista[20] == "True") //Incluir oportunidades asociadas
                {
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "'" +
                        " AND IDOPORTUNIDADVERSION IN " +
                        " (SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S') " +
                        " UNION" +
                        " (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND " +
                        " CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD IN " +
                        " ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND " +
                        " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S') " +
                        "UNION SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS INNER JOIN CRMOPORTUNIDADES ON " +
                        " (CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) " +
                        " WHERE CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD IN (SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                        " ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' )";
                }
                else
                {
                    sSql += "AND IDCONTACTO IN (SELECT DISTINCT IDCONTACTO FROM CRMOPORTUNIDADESCONTACTOS WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "'" +
                         " AND IDOPORTUNIDADVERSION IN (SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[19]) + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S'))";
                }

            }

            // The activity filter mirrors the report read: "EVE" uses the link table, and any
            // other type uses CRMACTIVIDADES.
            if (!String.IsNullOrEmpty(lista[21]))
            {
                // Filtro Actividades
                if (lista[22] == "EVE")
                {
                    sSql += "AND IDCONTACTO IN (SELECT IDCONTACTO FROM CRMACTIVIDADESCONTACTOS WHERE IDACTIVIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[21]) + "')";
                }
                else
                {
                    sSql += "AND IDCONTACTO IN (SELECT IDCONTACTO FROM CRMACTIVIDADES WHERE IDACTIVIDAD = '" + VelvoRia.Persistence.Util.Converter.fixString(lista[21]) + "')";
                }


            }

            // Same whole-day widening of the creation range as the report read, from 00:00:00 on
            // the start day to 23:59:59 on the end day.
            if (listaFechas[2] != DateTime.MinValue)
            {
                //Creacion contacto
                sSql += " AND FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[2].Year, listaFechas[2].Month, listaFechas[2].Day, 0, 0, 0)) + " ";

            }

            if (listaFechas[3] != DateTime.MinValue)
            {
                //Creacion contacto
                sSql += " AND FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[3].Year, listaFechas[3].Month, listaFechas[3].Day, 23, 59, 59)) + " ";

            }

            if (!String.IsNullOrEmpty(lista[25]))
            {
                //Usuario alta
                sSql += " AND USUARIO ='" + VelvoRia.Persistence.Util.Converter.fixString(lista[25]) + "'";
            }

            // Same grouped general search as the report read, ANDed with the other conditions.
            if (!String.IsNullOrEmpty(lista[26]))
            {
                //Filtro general
                sSql += " AND ((" +
                    "     upper(CRMCONTACTOS.IDCONTACTO) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    " or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%')" +
                    ") ";

                sSql += " or IDCONTACTO IN (" +
                        " SELECT IDCONTACTO FROM CRMCUENTASCONTACTOS WHERE PRINCIPALCONTACTO = 'S' AND IDCUENTA IN" +
                        " (" +
                        " SELECT DISTINCT IDCUENTA FROM (" +
                        " SELECT IDCUENTA FROM CRMCUENTAS WHERE " +
                        "     upper(IDCUENTA) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%') " +
                        " or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + VelvoRia.Persistence.Util.Converter.fixString(lista[26]) + "%') " +
                        ") CUENTAS )" +
                        "))";
            }

            // The integer is read from the "total" alias of the count query.
            int result = this.readInt(sSql, "total", false);

            return result;
        }
        
        #endregion
    }
}
