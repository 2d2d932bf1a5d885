/*
 * Builds SQL text against the CRMOPORTUNIDADES table and its related client, competitor, partner,
 * contact, guarantee, account and state tables, then hands it to inherited helpers. read and
 * readPagination fill the collection through load, and readInt returns a single count. Several
 * count methods build the same FROM and WHERE text as a paged read method, so a caller can size
 * pages with the count and then fetch one page with the matching read. Report filters arrive as
 * two positional lists whose slot meanings are fixed by the C_POS_ constants. Filter values are
 * concatenated into the statement: strings after Converter.fixString, numbers after fixNumber.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
    /// <summary>
    /// Clase contenedora de objetos para la entidad CrmOportunidades. Contiene una colección de estos objetos por lo que permite manejar consultas
    /// de múltiples objetos así como proceder a su carga, borrado o actualización en grupo.
    /// </summary>
    public class CrmOportunidadesDataBaseContainer : GenericDataBaseContainer
    {
        /// <summary>
        /// Selector codes the two report methods compare with the value in the C_POS_INICIO_SELECT
        /// slot. OPO queries opportunities alone, COM joins competitor rows and GAR joins guarantee
        /// rows. The choice changes both the base query and which extra filters apply.
        /// </summary>
        private const string C_SELECT_MOPORTUNIDADES = "OPO";
        private const string C_SELECT_MCOMPETIDORES = "COM";
        private const string C_SELECT_MGARANTIAS = "GAR";

        /// <summary>
        /// Slot indices into the string list passed to CountCRMInformesOportunidades and
        /// ReadCRMInformesOportunidades. Each slot holds one filter value, and for most slots an
        /// empty value leaves that filter out. Slots absent from this table, such as 7, 8, 12, 13
        /// and 30, are not read by this class. The list must still reach slot 48, so it needs at
        /// least 49 entries.
        /// </summary>
        private const int C_POS_ACTIVO = 0;
        private const int C_POS_CLASIFICACION = 1;
        private const int C_POS_IDOPORTUNIDADESTADO = 2;
        private const int C_POS_PROBABILIDAD = 3;
        private const int C_POS_PROBABILIDAD2 = 4;
        private const int C_POS_ASIGNADA = 5;
        private const int C_POS_IDORIGENDATO = 6;
        private const int C_POS_IDMONEDAOFERTA = 9;
        private const int C_POS_IMPORTEOFERTA = 10;
        private const int C_POS_IMPORTEOFERTA2 = 11;
        private const int C_POS_IDOPORTUNIDADCLASE1 = 14;
        private const int C_POS_IDOPORTUNIDADCLASE1SUB = 15;
        private const int C_POS_IDOPORTUNIDADCLASE2 = 16;
        private const int C_POS_IDOPORTUNIDADCLASE2SUB = 17;
        private const int C_POS_IDOPORTUNIDADCLASE3 = 18;
        private const int C_POS_IDOPORTUNIDADCLASE3SUB = 19;
        private const int C_POS_IDOPORTUNIDADCLASE4 = 20;
        private const int C_POS_IDOPORTUNIDADCLASE4SUB = 21;
        private const int C_POS_IDOPORTUNIDADCLASE5 = 22;
        private const int C_POS_IDOPORTUNIDADCLASE5SUB = 23;
        private const int C_POS_PAISCOD = 24;
        private const int C_POS_REGICOD = 25;
        private const int C_POS_POBLACION = 26;
        private const int C_POS_CPOSCOD = 27;
        private const int C_POS_IDCUENTA = 28;
        private const int C_POS_IDCUENTAROLTIPO = 29;
        private const int C_POS_IDCONTACTO = 31;
        private const int C_POS_IDACTIVIDAD = 32;
        private const int C_POS_USUARIO = 35;
        private const int C_POS_IDCUENTA_COMPETIDOR = 36;
        private const int C_POS_ADJUDICADO_COMPETIDOR = 37;
        private const int C_POS_RECUPERADA_GARANTIA = 38;
        private const int C_POS_IDMONEDA_GARANTIA = 39;
        private const int C_POS_IMPORTEGARANTIA_GARANTIA = 40;
        private const int C_POS_IMPORTEGARANTIA2_GARANTIA = 41;
        /// <summary>
        /// Free-text slot. Its value is matched as a contains test against many opportunity columns
        /// and against the id and name of the principal client account.
        /// </summary>
        private const int C_POS_TESTO = 47;
        /// <summary>
        /// Holds the selector code compared with the C_SELECT_ constants. List indexing throws
        /// ArgumentOutOfRangeException if the caller's list is shorter than 49 entries.
        /// </summary>
        private const int C_POS_INICIO_SELECT = 48;

        /// <summary>
        /// Slot indices into the DateTime list. Each filtered date has a pair: the even slot gives
        /// the inclusive lower bound (&gt;=) and the odd slot the inclusive upper bound (&lt;=).
        /// DateTime.MinValue in a slot means no bound, so a caller can set one side only. The
        /// report methods read slots 0 to 9, so the list needs at least 10 entries.
        /// </summary>
        private const int C_POS_FECHA_FECHAESTIMADACIERRE = 0;
        private const int C_POS_FECHA_FECHAESTIMADACIERRE2 = 1;
        private const int C_POS_FECHA_FECHAENTREGA = 2;
        private const int C_POS_FECHA_FECHAENTREGA2 = 3;
        private const int C_POS_FECHA_FECHAALTA = 4;
        private const int C_POS_FECHA_FECHAALTA2 = 5;
        private const int C_POS_FECHA_FECHAINICIO_GARANTIA = 6;
        private const int C_POS_FECHA_FECHAINICIO2_GARANTIA = 7;
        private const int C_POS_FECHA_FECHAFIN_GARANTIA = 8;
        private const int C_POS_FECHA_FECHAFIN2_GARANTIA = 9;

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        /// <param name="dataBaseAccess">Capa de acceso</param> 
        public CrmOportunidadesDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
        {
        }

        /// <summary>
        /// Devuelve el valor si es un número válido; en otro caso NULL.
        /// </summary>
        private static string fixNumber(string value)
        {
            // Parses with NumberStyles.Float under the invariant culture. That accepts surrounding
            // spaces, a leading sign, a point as the decimal separator and an exponent, but no
            // thousands separators. So " 12.5 " returns "12.5" and "-3e2" comes back unchanged
            // apart from trimming, while "12,5", "abc" and null all fail.
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value.Trim();
            // The literal NULL is spliced into a comparison such as PROBABILIDAD >= NULL. In SQL
            // such a comparison is never true, so an unparseable bound makes the query match no
            // rows instead of raising an error.
            return "NULL";
        }

        /// <summary>
        /// Método que realiza una consulta con todos los objetos de la base de datos. Actualiza la colección a ella asociada.
        /// </summary>
        public override void read()
        {
            // Unfiltered query: the collection is filled with every row of the table, all versions
            // and active or inactive rows alike.
            string sqlSelect = "select * from CRMOPORTUNIDADES";

            read(sqlSelect);
        }

        /// <summary>
        /// Loads opportunities whose text columns contain searchText, optionally capped at rows
        /// results. searchText must not be null because its Length is read directly. An empty
        /// string skips the WHERE clause and returns every row, of any version or state.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sqlSelect = "select * from CRMOPORTUNIDADES";

            if (searchText.Length > 0)
            {
                // Both sides go through upper and translate. translate maps each accented capital
                // in the first list to the plain letter at the same position, so a search for
                // camion matches CAMIÓN. The pattern is wrapped in % on both sides, which makes it
                // a contains test.
                sqlSelect += " where translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                // The terms are chained with OR and there is no other condition, so no parentheses
                // are needed. A row matches if any one of the thirteen listed columns, ACTIVO
                // included, contains the text.
                sqlSelect += " or translate(upper(IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(CLASIFICACION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(RESPONSABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(REFERENCIA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(REFERENCIA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(REFERENCIA3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(REFERENCIA4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(PRODUCTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(ASIGNADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(ACTIVO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // A row cap of 0 or less leaves the query unlimited. Otherwise
            // DBFormatter.selectTopRows receives the finished statement and its result replaces
            // it, so this step must come after the WHERE clause is complete.
            if (rows > 0)
            {
                sqlSelect = DBFormatter.selectTopRows(sqlSelect, rows);
            }

            read(sqlSelect);
        }

        /// <summary>
        /// Like readByDesc, but restricted to rows flagged as the active version with Activo set to
        /// S, and the search text is matched only against NOMBRE. The search is joined with AND, so
        /// it narrows the fixed filter rather than widening it. Here too searchText must not be
        /// null.
        /// </summary>
        public void readVersionActiva(string searchText, int rows)
        {
            string sqlSelect = "select * from crmoportunidades where IdOportunidadVersionActiva = 'S' and Activo='S'";

            if (searchText.Length > 0)
            {
                sqlSelect += " and translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            if (rows > 0)
            {
                sqlSelect = DBFormatter.selectTopRows(sqlSelect, rows);
            }

            read(sqlSelect);
        }

        /// <summary>
        /// Loads the active versions of opportunities linked through IDOPORTUNIDADASOCIADA,
        /// inner-joined to their principal client row. A row appears once per matching client row,
        /// so several principal client rows for the same version would repeat it, and a version
        /// with no principal client is left out.
        /// </summary>
        public void readCrmOportunidadesAsociadas(long idOportunidad, long idOportunidadAsociada)
        {
            string sqlSelect = "SELECT * FROM CRMOPORTUNIDADES INNER JOIN CRMOPORTUNIDADESCLIENTES ON (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION =   CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION) WHERE ";

            // With a positive idOportunidadAsociada the query returns the siblings that share that
            // parent, excluding idOportunidad itself. Otherwise it returns the opportunities whose
            // parent is idOportunidad. For example, 7 and 3 yield every other child of 3, while 7
            // and 0 yield the children of 7. Both branches end with AND so the fixed fragment can
            // follow.
            if (idOportunidadAsociada > 0)
                sqlSelect += "CRMOPORTUNIDADES.IDOPORTUNIDADASOCIADA = " + NumberUtil.toString(idOportunidadAsociada) + " AND CRMOPORTUNIDADES.IDOPORTUNIDAD <> " + NumberUtil.toString(idOportunidad) + " AND ";
            else
                sqlSelect += "CRMOPORTUNIDADES.IDOPORTUNIDADASOCIADA = " + NumberUtil.toString(idOportunidad) + " AND ";

            sqlSelect += "CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' AND CRMOPORTUNIDADESCLIENTES.PRINCIPAL = 'S'";

            read(sqlSelect);
        }

        /// <summary>
        /// Counts the versions of one opportunity using the same FROM and WHERE as
        /// ReadCrmOportunidadVersiones, so the total agrees with the rows that method pages
        /// through. Because of the inner join with GMONEDAS, a version whose IDMONEDAOFERTA has no
        /// GMONEDAS row is neither counted nor listed.
        /// </summary>
        public int CountCrmOportunidadVersiones(string searchText, Int64 idOportunidad)
        {
            string sqlSelect = "select count(*) as cantidad from CRMOPORTUNIDADES C, GMONEDAS G";

            // idOportunidad is written inside quotes, so the column is compared with a string
            // literal, for example C.IDOPORTUNIDAD = '42'.
            sqlSelect += " WHERE C.IDMONEDAOFERTA=G.MONCOD AND C.IDOPORTUNIDAD = '" + idOportunidad + "'";

            // The search clause is wrapped in one pair of parentheses because its OR terms follow
            // an AND. Without them, the ORs would escape the opportunity filter and match versions
            // of other opportunities. The currency description G.MONDES can be searched as well as
            // the opportunity columns, so a currency name finds versions priced in it.
            if (searchText.Length > 0)
            {
                sqlSelect += " and (translate(upper(C.NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IDOPORTUNIDADVERSION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.RESPONSABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IMPORTEOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(G.MONDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // The count is read from the column aliased cantidad at the start of the statement, so
            // the alias and the name passed here must stay in step.
            return readInt(sqlSelect, "cantidad",false);
        }
        /// <summary>
        /// Fills the collection with one page of the versions of idOportunidad, highest version
        /// number first. begin and end are passed to readPagination unchanged. Only the columns of
        /// C are selected, so GMONEDAS columns do not reach load.
        /// </summary>
        public void ReadCrmOportunidadVersiones(string searchText, Int64 idOportunidad, int begin, int end)
        {
            string sqlSelect = "select C.* from CRMOPORTUNIDADES C, GMONEDAS G";

            // Same FROM and WHERE as CountCrmOportunidadVersiones, including the join on GMONEDAS
            // that the search on G.MONDES needs.
            sqlSelect += " WHERE C.IDMONEDAOFERTA=G.MONCOD AND C.IDOPORTUNIDAD = '" + idOportunidad + "'";

            if (searchText.Length > 0)
            {
                sqlSelect += " and (translate(upper(C.NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IDOPORTUNIDADVERSION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.RESPONSABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(C.IMPORTEOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

                sqlSelect += " or translate(upper(G.MONDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            }

            // The descending sort on IDOPORTUNIDADVERSION puts the newest version first. Changing
            // it changes which versions land on each page.
            sqlSelect += " ORDER BY IDOPORTUNIDADVERSION DESC";

            readPagination(sqlSelect, begin, end,false);
        }

        /// <summary>
        /// Loads the active versions of opportunities that list idContacto in
        /// CRMOPORTUNIDADESCONTACTOS. The join matches both the opportunity id and the version, so
        /// the contact must be attached to the active version itself. A contact linked only to an
        /// older version brings nothing back.
        /// </summary>
        public void readCrmOportunidadesByContacto(Int64 idContacto)
        {
            string sqlSelect = "select * from CRMOPORTUNIDADES INNER JOIN CRMOPORTUNIDADESCONTACTOS ON (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCONTACTOS.IDCONTACTO = " + NumberUtil.toString(idContacto) + " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";

            read(sqlSelect);
        }

        /// <summary>
        /// Loads the active versions of opportunities in which idCuenta takes part as client,
        /// competitor or partner. The innermost UNION gathers (IDOPORTUNIDAD, IDOPORTUNIDADVERSION)
        /// pairs from the three role tables and drops duplicates. So an account that is both client
        /// and partner of one version still yields that version once.
        /// </summary>
        public void readCrmOportunidadesByCuenta(Int64 idCuenta)
        {
            // The derived tables carry the aliases OPORTUNIDADES2 and OPORTUNIDADES1 because a
            // subquery in FROM needs a name. The join back matches both id and version, so a role
            // held only on an older version does not pull in the active version. Only
            // CRMOPORTUNIDADES columns are selected, which gives load the same row shape as a
            // plain select from the table.
            string sqlSelect = "SELECT CRMOPORTUNIDADES.* FROM ( SELECT DISTINCT IDOPORTUNIDAD, IDOPORTUNIDADVERSION FROM ( SELECT IDOPORTUNIDAD, IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADESCLIENTES WHERE IDCUENTA = " + NumberUtil.toString(idCuenta) + " UNION SELECT IDOPORTUNIDAD, IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADESCOMPETIDORES WHERE IDCUENTA = " + NumberUtil.toString(idCuenta) + " UNION SELECT IDOPORTUNIDAD, IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADESSOCIOS WHERE IDCUENTA = " + NumberUtil.toString(idCuenta) + " ) AS OPORTUNIDADES2) AS OPORTUNIDADES1 INNER JOIN CRMOPORTUNIDADES ON (OPORTUNIDADES1.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND OPORTUNIDADES1.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";

            read(sqlSelect, false);
        }

        /// <summary>
        /// Counts the active versions shown in the list screen, filtered by the Activo state and
        /// free text. Its joins and WHERE text are the same as readByFilterAndPagination, so the
        /// count sizes that method's pages. searchText must not be null.
        /// </summary>
        public int countByFiltroAndEstado(string searchText, bool activo)
        {
            // The principal-client condition sits inside the LEFT JOIN's ON clause. So an
            // opportunity without a principal client row is still counted, with null account
            // columns, instead of being dropped. The joins to CRMCUENTAS and
            // CRMOPORTUNIDADESESTADOS add no filter here; they keep the FROM clause identical to
            // the paged read.
            string sqlSelect = "select count(*) as cantidad  FROM  CRMOPORTUNIDADES LEFT JOIN CRMOPORTUNIDADESCLIENTES ON  (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD  AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION AND CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S')  LEFT JOIN CRMCUENTAS ON  (CRMOPORTUNIDADESCLIENTES.IDCUENTA = CRMCUENTAS.IDCUENTA)  LEFT JOIN CRMOPORTUNIDADESESTADOS ON  (CRMOPORTUNIDADES.IDOPORTUNIDADESTADO = CRMOPORTUNIDADESESTADOS.IDOPORTUNIDADESTADO) ";

            // activo chooses between Activo S and N, so one call never counts both states. This
            // test always opens the WHERE clause, which lets every later fragment start with AND.
            if (activo)
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }
            sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";
            if (searchText.Length > 0)
            {
                // The search opens two parentheses. The inner group ORs the opportunity columns
                // and closes at the end of the USUARIO term. The outer group adds the account
                // subquery and closes with the last of its closing parentheses. Taken together the
                // block is one AND term, so a match on any column or on the account still has to
                // pass the Activo and active-version filters.
                sqlSelect += " and ((translate(upper(CRMOPORTUNIDADES.IDOPORTUNIDAD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.CLASIFICACION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.RESPONSABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.PRODUCTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.ASIGNADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
                // Also matches opportunities whose principal client account has an IDCUENTA or
                // NOMBRE containing the text, so searching for a client's name finds its
                // opportunities even when no opportunity column mentions it. The subquery returns
                // IDOPORTUNIDAD only, from principal rows of any version. The active-version
                // filter outside it picks which version is counted.
                sqlSelect += " or CRMOPORTUNIDADES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADESCLIENTES WHERE PRINCIPAL = 'S' AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT IDCUENTA FROM CRMCUENTAS WHERE  translate(upper(IDCUENTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) CUENTAS )))";
            }

            return readInt(sqlSelect, "cantidad",false);
        }

        /// <summary>
        /// Counts the rows that ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination
        /// pages through; both build the same WHERE clause. An empty clasificacion or estado, a
        /// probability range of exactly 0 to 100, and DateTime.MinValue dates each switch that
        /// filter off.
        /// </summary>
        public int CountCrmOportunidadesByFiltroActivoClasificacionEstado(string searchText, bool activo, string clasificacion, string estado, Int32 probabilidadini, Int32 probabilidadfin, DateTime fechaini, DateTime fechafin)
        {
            // The principal-client test is not in the ON clause but is appended to the WHERE
            // clause at the end. That turns the client join into a filter: opportunities with no
            // principal client row are not counted. This is the opposite of
            // countByFiltroAndEstado.
            string sqlSelect = "select count(*) as cantidad  FROM  CRMOPORTUNIDADES LEFT JOIN CRMOPORTUNIDADESCLIENTES ON  (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD  AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION)  LEFT JOIN CRMCUENTAS ON  (CRMOPORTUNIDADESCLIENTES.IDCUENTA = CRMCUENTAS.IDCUENTA)  LEFT JOIN CRMOPORTUNIDADESESTADOS ON  (CRMOPORTUNIDADES.IDOPORTUNIDADESTADO = CRMOPORTUNIDADESESTADOS.IDOPORTUNIDADESTADO) ";

            if (activo)
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }

            // Matching here uses upper together with the utf8_unicode_ci collation on each text
            // column instead of translate. IDMONEDAOFERTA is compared without the collation. The
            // ORs sit inside one pair of parentheses because they follow the Activo condition.
            if (searchText.Length > 0)
            {
                sqlSelect += " and (";
                sqlSelect += "    upper(CRMOPORTUNIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.IDMONEDAOFERTA) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.CLASIFICACION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.RESPONSABLE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA3 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA4 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.PRODUCTO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.ASIGNADA collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.USUARIO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%'))";
            }
            // Classification and state are exact matches, not LIKE tests. Each value is quoted as
            // a string after Converter.fixString.
            if (clasificacion != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.CLASIFICACION='" + Converter.fixString(clasificacion) + "' ";
            }
            if (estado != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADESTADO='" + Converter.fixString(estado) + "' ";
            }
            // The probability filter is skipped only for the default pair 0 and 100. Any other
            // pair, for example 20 and 100, adds PROBABILIDAD BETWEEN 20 AND 100, with both ends
            // included. The integers are appended directly, without quotes.
            if (probabilidadini != 0 || probabilidadfin != 100)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD BETWEEN " + probabilidadini + " AND " + probabilidadfin;
            }
            // The dates take one of three forms. Both set gives BETWEEN, only fechaini gives >=,
            // only fechafin gives <=, and with neither set nothing is added. DateTime.MinValue is
            // the unset marker. The text from DateUtil.getCompleteDateRepresentation is inserted
            // with no quotes added here.
            if (fechaini != DateTime.MinValue && fechafin != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaini) + " AND " + DateUtil.getCompleteDateRepresentation(fechafin);
            }
            else if (fechaini != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE >= " + DateUtil.getCompleteDateRepresentation(fechaini);
            }
            else if (fechafin != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE <= " + DateUtil.getCompleteDateRepresentation(fechafin);
            }
            // These two conditions are appended last but apply whatever other filters are set.
            // Results are limited to active versions whose joined client row is the principal one.
            sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";
            sqlSelect += " AND CRMOPORTUNIDADESCLIENTES.PRINCIPAL = 'S'  ";
            // Uses the two-argument readInt overload, while the other count methods in this class
            // pass false as a third argument.
            return readInt(sqlSelect, "cantidad");
        }

        /// <summary>
        /// Fills the collection with one page of the list counted by
        /// CountCrmOportunidadesByFiltroActivoClasificacionEstado. The two WHERE builders must stay
        /// identical, or the page count and the page contents will disagree.
        /// </summary>
        public void ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination(string searchText, bool activo, string clasificacion, string estado, Int32 probabilidadini, Int32 probabilidadfin, DateTime fechaini, DateTime fechafin, int begin, int end)
        {
            // Only the columns the list needs are selected, plus aliased columns from the joined
            // tables: NOMBRECUENTA and CODIGOCUENTA from the account and NOMBREESTADO from the
            // state table. The aliases keep them apart from CRMOPORTUNIDADES.NOMBRE, which is
            // selected under its own name.
            string sqlSelect = "SELECT " +
                " CRMOPORTUNIDADES.IDOPORTUNIDAD, " +
                " CRMOPORTUNIDADES.IDOPORTUNIDADVERSION, " +
                " CRMOPORTUNIDADES.NOMBRE, " +
                " CRMOPORTUNIDADESCLIENTES.IDCUENTA, " +
                " CRMCUENTAS.NOMBRE AS NOMBRECUENTA, " +
                " CRMCUENTAS.CODIGO AS CODIGOCUENTA, " +
                " CRMOPORTUNIDADES.IMPORTEOFERTA, " +
                " CRMOPORTUNIDADES.IDMONEDAOFERTA, " +
                " CRMOPORTUNIDADES.IDOPORTUNIDADESTADO, " +
                " CRMOPORTUNIDADESESTADOS.NOMBRE AS NOMBREESTADO, " +
                " CRMOPORTUNIDADES.CLASIFICACION, " +
                " CRMOPORTUNIDADES.PROBABILIDAD, " +
                " CRMOPORTUNIDADES.FECHAESTIMADACIERRE, " +
                " CRMOPORTUNIDADES.ASIGNADA " +
                " FROM " +
                " CRMOPORTUNIDADES LEFT JOIN CRMOPORTUNIDADESCLIENTES ON " +
                " (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION) " +
                " LEFT JOIN CRMCUENTAS ON " +
                " (CRMOPORTUNIDADESCLIENTES.IDCUENTA = CRMCUENTAS.IDCUENTA) " +
                " LEFT JOIN CRMOPORTUNIDADESESTADOS ON " +
                " (CRMOPORTUNIDADES.IDOPORTUNIDADESTADO = CRMOPORTUNIDADESESTADOS.IDOPORTUNIDADESTADO) ";

            if (activo)
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }

            if (searchText.Length > 0)
            {
                sqlSelect += " and (";
                sqlSelect += "    upper(CRMOPORTUNIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.IDMONEDAOFERTA) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.CLASIFICACION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.RESPONSABLE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA3 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA4 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.PRODUCTO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.ASIGNADA collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.USUARIO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%'))";
            }
            if (clasificacion != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.CLASIFICACION='" + Converter.fixString(clasificacion) + "' ";
            }
            if (estado != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADESTADO='" + Converter.fixString(estado) + "' ";
            }
            if (probabilidadini != 0 || probabilidadfin != 100)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD BETWEEN " + probabilidadini + " AND " + probabilidadfin;
            }
            if (fechaini != DateTime.MinValue && fechafin != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE BETWEEN " + DateUtil.getCompleteDateRepresentation(fechaini) + " AND " + DateUtil.getCompleteDateRepresentation(fechafin);
            }
            else if (fechaini != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE >= " + DateUtil.getCompleteDateRepresentation(fechaini);
            }
            else if (fechafin != DateTime.MinValue)
            {
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE <= " + DateUtil.getCompleteDateRepresentation(fechafin);
            }
            sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";
            sqlSelect += " AND CRMOPORTUNIDADESCLIENTES.PRINCIPAL = 'S'  ";
            // Newest FECHAALTA first; the column is prefixed because NOMBRE-like names repeat
            // across the joined tables and the prefix keeps the order unambiguous.
            sqlSelect += " ORDER BY CRMOPORTUNIDADES.FECHAALTA DESC";

            // Calls the two-argument readPagination overload, while the other paged reads here
            // pass false as a fourth argument.
            readPagination(sqlSelect, begin, end);
        }
        /// <summary>
        /// Fills the collection with one page of the list counted by countByFiltroAndEstado. The
        /// joins, the Activo test, the active-version test and the search clause are the same text
        /// in both methods. It selects the same columns and aliases as
        /// ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination, so load receives rows
        /// of one shape from either method.
        /// </summary>
        public void readByFilterAndPagination(string searchText, bool activo, int begin, int end)
        {
            // The principal-client condition is inside the first LEFT JOIN, so opportunities
            // without a principal client still appear, with empty account columns.
            string sqlSelect = "SELECT " +
                " CRMOPORTUNIDADES.IDOPORTUNIDAD, " +
                " CRMOPORTUNIDADES.IDOPORTUNIDADVERSION, " +
                " CRMOPORTUNIDADES.NOMBRE, " +
                " CRMOPORTUNIDADESCLIENTES.IDCUENTA, " +
                " CRMCUENTAS.NOMBRE AS NOMBRECUENTA, " +
                " CRMCUENTAS.CODIGO AS CODIGOCUENTA, " +
                " CRMOPORTUNIDADES.IMPORTEOFERTA, " +
                " CRMOPORTUNIDADES.IDMONEDAOFERTA, " +
                " CRMOPORTUNIDADES.IDOPORTUNIDADESTADO, " +
                " CRMOPORTUNIDADESESTADOS.NOMBRE AS NOMBREESTADO, " +
                " CRMOPORTUNIDADES.CLASIFICACION, " +
                " CRMOPORTUNIDADES.PROBABILIDAD, " +
                " CRMOPORTUNIDADES.FECHAESTIMADACIERRE, " +
                " CRMOPORTUNIDADES.ASIGNADA " +
                " FROM " +
                " CRMOPORTUNIDADES LEFT JOIN CRMOPORTUNIDADESCLIENTES ON " +
                " (CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION AND CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S') " +
                " LEFT JOIN CRMCUENTAS ON " +
                " (CRMOPORTUNIDADESCLIENTES.IDCUENTA = CRMCUENTAS.IDCUENTA) " +
                " LEFT JOIN CRMOPORTUNIDADESESTADOS ON " +
                " (CRMOPORTUNIDADES.IDOPORTUNIDADESTADO = CRMOPORTUNIDADESESTADOS.IDOPORTUNIDADESTADO) ";

            if (activo)
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else
            {
                sqlSelect += " WHERE CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }
            // The fixed conditions come before the search text, and the search block below is
            // ANDed with them as a single group.
            sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ";
            if (searchText.Length > 0)
            {
                // The search uses translate for accent folding and includes IDOPORTUNIDAD, so
                // typing an opportunity number finds it. The parentheses are laid out as in
                // countByFiltroAndEstado.
                sqlSelect += " and ((translate(upper(CRMOPORTUNIDADES.IDOPORTUNIDAD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.IDMONEDAOFERTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.CLASIFICACION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.RESPONSABLE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.DESCRIPCION),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA1),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA2),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA3),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.REFERENCIA4),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.PRODUCTO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.ASIGNADA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sqlSelect += " or translate(upper(CRMOPORTUNIDADES.USUARIO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
                // As in the count, an account that is principal client of any version of an
                // opportunity brings in that opportunity's active version.
                sqlSelect += " or CRMOPORTUNIDADES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADESCLIENTES WHERE PRINCIPAL = 'S' AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT IDCUENTA FROM CRMCUENTAS WHERE  translate(upper(IDCUENTA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') or translate(upper(NOMBRE),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')) CUENTAS )))";
            }

            // Newest FECHAALTA first; begin and end go to readPagination unchanged.
            sqlSelect += " ORDER BY CRMOPORTUNIDADES.FECHAALTA DESC";

            readPagination(sqlSelect, begin, end, false);
        }
        /// <summary>
        /// Carga los objetos leidos de un DataReader en la colección a ella asociada.
        /// </summary>
        /// <param name="reader">Lector</param>
        internal override void load(NotNullDataReader reader)
        {
            // Loops until the reader has no more rows. Each row gets its own
            // CrmOportunidadesDataBase that shares this container's dataBaseAccess and reads its
            // fields from the current row. Rows are appended after whatever the collection already
            // holds; load does not clear it first.
            while (reader.Read())
            {
                CrmOportunidadesDataBase crmOportunidadesDataBase = new CrmOportunidadesDataBase(dataBaseAccess);
                crmOportunidadesDataBase.load(reader);
                Add(crmOportunidadesDataBase);
            }
        }

        /// <summary>
        /// Borra de forma definitiva todos los objetos cargados en la colección.
        /// </summary>
        public override void truncate()
        {
            // truncate table removes every row of CRMOPORTUNIDADES, not only the objects loaded in
            // this collection. The collection itself is not changed here.
            string sqlDelete = "truncate table CRMOPORTUNIDADES";

            truncate(sqlDelete);
        }

        /// <summary>
        /// Counts report rows for the filters in lista and listaFechas, using the same filter text
        /// as ReadCRMInformesOportunidades. OPO counts active-version opportunities, COM counts
        /// joined competitor rows and GAR counts joined guarantee rows. So under COM an opportunity
        /// with three competitors adds 3. Any other selector returns 0 without running a query.
        /// </summary>
        internal int CountCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas)
        {
            string sqlSelect = "";
            // Index 48 is the C_POS_INICIO_SELECT slot, so lista must hold at least 49 entries
            // before any filter is read.
            switch (lista[48])
            {
                case C_SELECT_MOPORTUNIDADES:
                    {
                        sqlSelect = " SELECT count(*) as total FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADVERSIONACTIVA = 'S' ";
                    }
                    break;
                case C_SELECT_MCOMPETIDORES:
                    {
                        sqlSelect = " SELECT count(*) as total FROM CRMOPORTUNIDADES, CRMOPORTUNIDADESCOMPETIDORES WHERE CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                                    " AND CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION ";
                        // A competitor account narrows the join to that account's rows. The
                        // adjudicado slot is read only in that case, and it must be the exact text
                        // True to add ADJUDICADO = 'S'. Without an account, the count covers every
                        // competitor row.
                        if (!String.IsNullOrEmpty(lista[C_POS_IDCUENTA_COMPETIDOR]))
                        { // * Insertamos competidor
                            sqlSelect += " AND CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA_COMPETIDOR]) + "'";
                            if (lista[C_POS_ADJUDICADO_COMPETIDOR] == "True")
                            {
                                sqlSelect += " AND CRMOPORTUNIDADESCOMPETIDORES.ADJUDICADO = 'S' ";
                            }
                        } // * Fin Insertamos Competidor
                    }
                    break;
                case C_SELECT_MGARANTIAS:
                    {
                        sqlSelect = " SELECT count(*) as total FROM CRMOPORTUNIDADES, CRMOPORTUNIDADESGARANTIAS WHERE CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                                    " AND CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESGARANTIAS.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESGARANTIAS.IDOPORTUNIDADVERSION ";
                        // Guarantee start and end dates each take an optional lower and upper
                        // bound from listaFechas slots 6 to 9, and a bound left at
                        // DateTime.MinValue is ignored. For example, with only slot 8 set, the
                        // count keeps guarantees whose FECHAFIN is on or after that date.
                        if (listaFechas[C_POS_FECHA_FECHAINICIO_GARANTIA] != DateTime.MinValue)
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAINICIO >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAINICIO_GARANTIA]) + " ";

                        if (listaFechas[C_POS_FECHA_FECHAINICIO2_GARANTIA] != DateTime.MinValue)
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAINICIO <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAINICIO2_GARANTIA]) + " ";

                        if (listaFechas[C_POS_FECHA_FECHAFIN_GARANTIA] != DateTime.MinValue)
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAFIN_GARANTIA]) + " ";

                        if (listaFechas[C_POS_FECHA_FECHAFIN2_GARANTIA] != DateTime.MinValue)
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAFIN2_GARANTIA]) + " ";

                        // The recovered slot accepts exactly RECUPERADA or NORECUPERADA. Any other
                        // non-empty text applies no recovered filter.
                        if (!String.IsNullOrEmpty(lista[C_POS_RECUPERADA_GARANTIA]))
                        {
                            if (lista[C_POS_RECUPERADA_GARANTIA] == "RECUPERADA")
                            {
                                sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.RECUPERADA = 'S' ";
                            }
                            if (lista[C_POS_RECUPERADA_GARANTIA] == "NORECUPERADA")
                            {
                                sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.RECUPERADA = 'N' ";
                            }
                        }
                        // The guarantee currency is an exact string match, quoted after
                        // Converter.fixString.
                        if (!String.IsNullOrEmpty(lista[C_POS_IDMONEDA_GARANTIA]))
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IDMONEDAGARANTIA ='" + Converter.fixString(lista[C_POS_IDMONEDA_GARANTIA]) + "'";

                        // The amount bounds pass through fixNumber. A value that does not parse
                        // becomes NULL, and that comparison then matches no rows.
                        if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEGARANTIA_GARANTIA]))
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IMPORTEGARANTIA >=" + fixNumber(lista[C_POS_IMPORTEGARANTIA_GARANTIA]);

                        if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEGARANTIA2_GARANTIA]))
                            sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IMPORTEGARANTIA <=" + fixNumber(lista[C_POS_IMPORTEGARANTIA2_GARANTIA]);
                    }
                    break;
                // Returning here skips the shared filters below, which would otherwise append AND
                // terms to an empty statement.
                default:
                    return 0;
            }
            if (lista[C_POS_ACTIVO] == "A")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else if (lista[C_POS_ACTIVO] == "I")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }
            if (lista[C_POS_CLASIFICACION] != "Todos" && lista[C_POS_CLASIFICACION] != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.CLASIFICACION='" + Converter.fixString(lista[C_POS_CLASIFICACION]) + "' ";
            }
            if (lista[C_POS_IDOPORTUNIDADESTADO] != "Todos" && lista[C_POS_IDOPORTUNIDADESTADO] != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADESTADO='" + Converter.fixString(lista[C_POS_IDOPORTUNIDADESTADO]) + "' ";
            }
            // Probability, origin, amount and class slots are numeric and go through fixNumber
            // unquoted. Text slots such as ASIGNADA and IDMONEDAOFERTA go through
            // Converter.fixString inside quotes.
            if (!String.IsNullOrEmpty(lista[C_POS_PROBABILIDAD]))
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD >=" + fixNumber(lista[C_POS_PROBABILIDAD]);
            if (!String.IsNullOrEmpty(lista[C_POS_PROBABILIDAD2]))
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD <=" + fixNumber(lista[C_POS_PROBABILIDAD2]);
            if (!String.IsNullOrEmpty(lista[C_POS_ASIGNADA]))
                sqlSelect += " AND CRMOPORTUNIDADES.ASIGNADA ='" + Converter.fixString(lista[C_POS_ASIGNADA]) + "'";
            if (!String.IsNullOrEmpty(lista[C_POS_IDORIGENDATO]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDORIGENDATO =" + fixNumber(lista[C_POS_IDORIGENDATO]);
            // Each date pair adds only the bounds that are set, so slot 0 alone gives an
            // open-ended >= filter on FECHAESTIMADACIERRE.
            if (listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE2]) + " ";
            if (!String.IsNullOrEmpty(lista[C_POS_IDMONEDAOFERTA]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDMONEDAOFERTA ='" + Converter.fixString(lista[C_POS_IDMONEDAOFERTA]) + "'";
            if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEOFERTA]))
                sqlSelect += " AND CRMOPORTUNIDADES.IMPORTEOFERTA >=" + fixNumber(lista[C_POS_IMPORTEOFERTA]);
            if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEOFERTA2]))
                sqlSelect += " AND CRMOPORTUNIDADES.IMPORTEOFERTA <=" + fixNumber(lista[C_POS_IMPORTEOFERTA2]);
            if (listaFechas[C_POS_FECHA_FECHAENTREGA] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAENTREGA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAENTREGA]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAENTREGA2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAENTREGA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAENTREGA2]) + " ";
            // The five class levels and their sub-levels are independent equality filters, so a
            // sub-class can be filtered without its parent class.
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE1]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE1 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE1]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE1SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE1SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE1SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE2]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE2 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE2]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE2SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE2SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE2SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE3]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE3 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE3]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE3SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE3SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE3SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE4]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE4 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE4]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE4SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE4SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE4SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE5]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE5 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE5]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE5SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE5SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE5SUB]);
            // The location filters go through the principal client's account. An opportunity
            // matches when that account's CODIGOPOSTALFACTURA is a CPOSTALE code linked through
            // PROVINCI to the requested PAISCOD. Several location slots combine with AND, so they
            // must agree with each other for any row to remain.
            if (!String.IsNullOrEmpty(lista[C_POS_PAISCOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[C_POS_PAISCOD]) + "')" +
                             "   )";
            // Same shape as the country filter, but PROVINCI is matched on REGICOD instead of
            // PAISCOD.
            if (!String.IsNullOrEmpty(lista[C_POS_REGICOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[C_POS_REGICOD]) + "')" +
                             "  )";
            // The town slot is matched exactly against CPOSTALE.CPOSPOB, and the postal-code slot
            // below is matched exactly against CPOSCOD.
            if (!String.IsNullOrEmpty(lista[C_POS_POBLACION]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[C_POS_POBLACION]) + "')" +
                             "  )";
            if (!String.IsNullOrEmpty(lista[C_POS_CPOSCOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[C_POS_CPOSCOD]) + "')" +
                             "  )";
            if (!String.IsNullOrEmpty(lista[C_POS_IDCUENTA]))
            {
                if (lista[C_POS_IDCUENTAROLTIPO] == "TODOS")
                {

                    // The opening parenthesis here is closed at the end of the partner subquery,
                    // so the three alternatives form one AND term. Without it, the OR terms would
                    // bypass every earlier filter.
                    sqlSelect += " AND (CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                           " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                           "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES" +
                           "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                           "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                           "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCLIENTES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                    sqlSelect += " OR CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                           " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                           "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCOMPETIDORES" +
                           "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD " +
                           "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION " +
                           "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                    sqlSelect += " OR CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                           " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                           "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESSOCIOS" +
                           "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD " +
                           "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION " +
                           "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESSOCIOS.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' ))";
                }
                // The role values are tested with separate ifs and are distinct, so at most one
                // role clause is added.
                if (lista[C_POS_IDCUENTAROLTIPO] == "CLI")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                            " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                            "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES" +
                            "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                            "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                            "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCLIENTES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
                if (lista[C_POS_IDCUENTAROLTIPO] == "COM")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                            " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                            "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCOMPETIDORES" +
                            "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD " +
                            "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION " +
                            "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
                if (lista[C_POS_IDCUENTAROLTIPO] == "SOC")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                            " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                            "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESSOCIOS" +
                            "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD " +
                            "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION " +
                            "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESSOCIOS.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
            }
            // The contact must be attached to the active version, matched on both id and version
            // inside the subquery.
            if (!String.IsNullOrEmpty(lista[C_POS_IDCONTACTO]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCONTACTOS" +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCONTACTOS.IDCONTACTO='" + Converter.fixString(lista[C_POS_IDCONTACTO]) + "' )";

            // The activity subquery does not check the version. It returns the opportunity id from
            // CRMACTIVIDADES rows whose TipoRelacion is OPO, and the outer filter keeps that
            // opportunity's active version.
            if (!String.IsNullOrEmpty(lista[C_POS_IDACTIVIDAD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select IDOPORTUNIDAD" +
                             "     from CRMACTIVIDADES" +
                             "     where TipoRelacion='OPO' AND IDACTIVIDAD='" + Converter.fixString(lista[C_POS_IDACTIVIDAD]) + "' )";
            if (listaFechas[C_POS_FECHA_FECHAALTA] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAALTA]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAALTA2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAALTA2]) + " ";
            // USUARIO is an exact match here, while in the free-text search below it is a contains
            // test.
            if (!String.IsNullOrEmpty(lista[C_POS_USUARIO]))
                sqlSelect += " AND CRMOPORTUNIDADES.USUARIO ='" + Converter.fixString(lista[C_POS_USUARIO]) + "'";

            // The free-text search has the same structure as in countByFiltroAndEstado. The inner
            // parentheses group the opportunity columns, and the outer group adds opportunities
            // whose principal client account id or name contains the text, so the whole block is
            // one AND term. Matching uses upper and the utf8_unicode_ci collation instead of
            // translate.
            if (!String.IsNullOrEmpty(lista[C_POS_TESTO]))
            {
                sqlSelect += " and ((";
                sqlSelect += "    upper(CRMOPORTUNIDADES.IDOPORTUNIDAD) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.IDMONEDAOFERTA) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.CLASIFICACION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.RESPONSABLE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA3 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA4 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.PRODUCTO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.ASIGNADA collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.USUARIO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%'))";
                sqlSelect += " or CRMOPORTUNIDADES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADESCLIENTES WHERE PRINCIPAL = 'S' AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT IDCUENTA FROM CRMCUENTAS WHERE  upper(IDCUENTA) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%') or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')) CUENTAS )))";
            }

            // The count is read from the alias total, not cantidad as in the list counts.
            return readInt(sqlSelect, "total", false);
        }
        /// <summary>
        /// Fills the collection with report rows for the same filters as
        /// CountCRMInformesOportunidades. COM and GAR rows carry CRMOPORTUNIDADES.* plus the joined
        /// table's columns renamed with a suffix, so a joined column such as IMPORTEOFERTA does not
        /// collide with the opportunity's own column. Passing -1 for both begin and end loads every
        /// row without paging.
        /// </summary>
        public void ReadCRMInformesOportunidades(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            string sqlSelect = "";
            // The selector is tested with three separate ifs; the codes are distinct, so at most
            // one sets the base query.
            if (lista[C_POS_INICIO_SELECT] == C_SELECT_MOPORTUNIDADES)
            {
                sqlSelect = "SELECT * FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADVERSIONACTIVA = 'S' ";
            }
            if (lista[C_POS_INICIO_SELECT] == C_SELECT_MCOMPETIDORES)
            {
                // One report row per competitor row of the active version. The tables are joined
                // in the WHERE clause, so an opportunity with no competitors does not appear.
                sqlSelect = " SELECT CRMOPORTUNIDADES.*, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA AS IDCUENTA_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.IDMONEDAOFERTA AS IDMONEDAOFERTA_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.IMPORTEOFERTA AS IMPORTEOFERTA_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.IMPORTEREAL AS IMPORTEREAL_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.MARGENTEORICO AS MARGENTEORICO_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.CALCULOBAJA AS CALCULOBAJA_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.BAJATEMERARIA AS BAJATEMERARIA_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.PUNTUACION1 AS PUNTUACION1_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.PUNTUACION2 AS PUNTUACION2_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.PUNTUACION3 AS PUNTUACION_COMPETIDOR3, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.PUNTUACIONTOTAL AS PUNTUACIONTOTAL_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.ADJUDICADO AS ADJUDICADO_COMPETIDOR, " +
                            " CRMOPORTUNIDADESCOMPETIDORES.COMENTARIO AS COMENTARIO_COMPETIDOR " +
                            " FROM CRMOPORTUNIDADES, CRMOPORTUNIDADESCOMPETIDORES WHERE CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                            " AND CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION ";
                // The competitor account and adjudicado rules are the same as in the count's COM
                // branch.
                if (!String.IsNullOrEmpty(lista[C_POS_IDCUENTA_COMPETIDOR]))
                {
                    sqlSelect += " AND CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA_COMPETIDOR]) + "'";
                    if (lista[C_POS_ADJUDICADO_COMPETIDOR] == "True")
                    {
                        sqlSelect += " AND CRMOPORTUNIDADESCOMPETIDORES.ADJUDICADO = 'S' ";
                    }
                }
            }
            if (lista[C_POS_INICIO_SELECT] == C_SELECT_MGARANTIAS)
            {
                // One report row per guarantee of the active version. The guarantee date,
                // recovered, currency and amount filters follow the same rules as in the count
                // method.
                sqlSelect = " SELECT CRMOPORTUNIDADES.*, " +
                            " CRMOPORTUNIDADESGARANTIAS.IMPORTEGARANTIA AS IMPORTEGARANTIA_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.IDMONEDAGARANTIA AS IDMONEDAGARANTIA_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.FECHAINICIO AS FECHAINICIO_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.FECHAFIN AS FECHAFIN_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.RECUPERADA AS RECUPERADA_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.REFERENCIA AS REFERENCIA_GARANTIA, " +
                            " CRMOPORTUNIDADESGARANTIAS.COMENTARIO AS COMENTARIO_GARANTIA " +
                            " FROM CRMOPORTUNIDADES, CRMOPORTUNIDADESGARANTIAS WHERE CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' " +
                            " AND CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESGARANTIAS.IDOPORTUNIDAD AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESGARANTIAS.IDOPORTUNIDADVERSION ";
                if (listaFechas[C_POS_FECHA_FECHAINICIO_GARANTIA] != DateTime.MinValue)
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAINICIO >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAINICIO_GARANTIA]) + " ";

                if (listaFechas[C_POS_FECHA_FECHAINICIO2_GARANTIA] != DateTime.MinValue)
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAINICIO <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAINICIO2_GARANTIA]) + " ";

                if (listaFechas[C_POS_FECHA_FECHAFIN_GARANTIA] != DateTime.MinValue)
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAFIN_GARANTIA]) + " ";

                if (listaFechas[C_POS_FECHA_FECHAFIN2_GARANTIA] != DateTime.MinValue)
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAFIN2_GARANTIA]) + " ";

                if (!String.IsNullOrEmpty(lista[C_POS_RECUPERADA_GARANTIA]))
                {
                    if (lista[C_POS_RECUPERADA_GARANTIA] == "RECUPERADA")
                    {
                        sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.RECUPERADA = 'S' ";
                    }
                    if (lista[C_POS_RECUPERADA_GARANTIA] == "NORECUPERADA")
                    {
                        sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.RECUPERADA = 'N' ";
                    }
                }
                if (!String.IsNullOrEmpty(lista[C_POS_IDMONEDA_GARANTIA]))
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IDMONEDAGARANTIA ='" + Converter.fixString(lista[C_POS_IDMONEDA_GARANTIA]) + "'";

                if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEGARANTIA_GARANTIA]))
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IMPORTEGARANTIA >=" + fixNumber(lista[C_POS_IMPORTEGARANTIA_GARANTIA]);

                if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEGARANTIA2_GARANTIA]))
                    sqlSelect += " AND CRMOPORTUNIDADESGARANTIAS.IMPORTEGARANTIA <=" + fixNumber(lista[C_POS_IMPORTEGARANTIA2_GARANTIA]);
            }
            // From here on, the filter text repeats CountCRMInformesOportunidades line for line. A
            // change to one must be copied to the other, or the report total and the listed rows
            // will differ.
            if (lista[C_POS_ACTIVO] == "A")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.ACTIVO = 'S' ";
            }
            else if (lista[C_POS_ACTIVO] == "I")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.ACTIVO = 'N' ";
            }
            if (lista[C_POS_CLASIFICACION] != "Todos" && lista[C_POS_CLASIFICACION] != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.CLASIFICACION='" + Converter.fixString(lista[C_POS_CLASIFICACION]) + "' ";
            }
            if (lista[C_POS_IDOPORTUNIDADESTADO] != "Todos" && lista[C_POS_IDOPORTUNIDADESTADO] != "")
            {
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADESTADO='" + Converter.fixString(lista[C_POS_IDOPORTUNIDADESTADO]) + "' ";
            }
            if (!String.IsNullOrEmpty(lista[C_POS_PROBABILIDAD]))
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD >=" + fixNumber(lista[C_POS_PROBABILIDAD]);
            if (!String.IsNullOrEmpty(lista[C_POS_PROBABILIDAD2]))
                sqlSelect += " AND CRMOPORTUNIDADES.PROBABILIDAD <=" + fixNumber(lista[C_POS_PROBABILIDAD2]);
            if (!String.IsNullOrEmpty(lista[C_POS_ASIGNADA]))
                sqlSelect += " AND CRMOPORTUNIDADES.ASIGNADA ='" + Converter.fixString(lista[C_POS_ASIGNADA]) + "'";
            if (!String.IsNullOrEmpty(lista[C_POS_IDORIGENDATO]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDORIGENDATO =" + fixNumber(lista[C_POS_IDORIGENDATO]);
            if (listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAESTIMADACIERRE <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAESTIMADACIERRE2]) + " ";
            if (!String.IsNullOrEmpty(lista[C_POS_IDMONEDAOFERTA]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDMONEDAOFERTA ='" + Converter.fixString(lista[C_POS_IDMONEDAOFERTA]) + "'";
            if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEOFERTA]))
                sqlSelect += " AND CRMOPORTUNIDADES.IMPORTEOFERTA >=" + fixNumber(lista[C_POS_IMPORTEOFERTA]);
            if (!String.IsNullOrEmpty(lista[C_POS_IMPORTEOFERTA2]))
                sqlSelect += " AND CRMOPORTUNIDADES.IMPORTEOFERTA <=" + fixNumber(lista[C_POS_IMPORTEOFERTA2]);
            if (listaFechas[C_POS_FECHA_FECHAENTREGA] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAENTREGA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAENTREGA]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAENTREGA2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAENTREGA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAENTREGA2]) + " ";
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE1]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE1 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE1]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE1SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE1SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE1SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE2]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE2 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE2]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE2SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE2SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE2SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE3]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE3 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE3]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE3SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE3SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE3SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE4]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE4 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE4]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE4SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE4SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE4SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE5]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE5 =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE5]);
            if (!String.IsNullOrEmpty(lista[C_POS_IDOPORTUNIDADCLASE5SUB]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDADCLASE5SUB =" + fixNumber(lista[C_POS_IDOPORTUNIDADCLASE5SUB]);
            if (!String.IsNullOrEmpty(lista[C_POS_PAISCOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[C_POS_PAISCOD]) + "')" +
                             "   )";
            if (!String.IsNullOrEmpty(lista[C_POS_REGICOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[C_POS_REGICOD]) + "')" +
                             "  )";
            if (!String.IsNullOrEmpty(lista[C_POS_POBLACION]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[C_POS_POBLACION]) + "')" +
                             "  )";
            if (!String.IsNullOrEmpty(lista[C_POS_CPOSCOD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD " +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES,CRMCUENTAS " +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADESCLIENTES.PRINCIPAL='S' " +
                             "     and CRMOPORTUNIDADESCLIENTES.IDCUENTA=CRMCUENTAS.IDCUENTA " +
                             "     and CRMCUENTAS.CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[C_POS_CPOSCOD]) + "')" +
                             "  )";
            if (!String.IsNullOrEmpty(lista[C_POS_IDCUENTA]))
            {
                if (lista[C_POS_IDCUENTAROLTIPO] == "TODOS")
                {
                    sqlSelect += " AND (CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCLIENTES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                    sqlSelect += " OR CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCOMPETIDORES" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                    sqlSelect += " OR CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESSOCIOS" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESSOCIOS.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' ))";
                }
                if (lista[C_POS_IDCUENTAROLTIPO] == "CLI")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCLIENTES" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCLIENTES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
                if (lista[C_POS_IDCUENTAROLTIPO] == "COM")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCOMPETIDORES" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCOMPETIDORES.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
                if (lista[C_POS_IDCUENTAROLTIPO] == "SOC")
                {
                    sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                                 " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                                 "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESSOCIOS" +
                                 "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD " +
                                 "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION " +
                                 "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESSOCIOS.IDCUENTA='" + Converter.fixString(lista[C_POS_IDCUENTA]) + "' )";
                }
            }
            if (!String.IsNullOrEmpty(lista[C_POS_IDCONTACTO]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select CRMOPORTUNIDADES.IDOPORTUNIDAD" +
                             "     from CRMOPORTUNIDADES,CRMOPORTUNIDADESCONTACTOS" +
                             "     where CRMOPORTUNIDADES.IDOPORTUNIDAD=CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDAD " +
                             "     and CRMOPORTUNIDADES.IDOPORTUNIDADVERSION=CRMOPORTUNIDADESCONTACTOS.IDOPORTUNIDADVERSION " +
                             "     and CRMOPORTUNIDADES.idoportunidadversionactiva='S' and CRMOPORTUNIDADESCONTACTOS.IDCONTACTO='" + Converter.fixString(lista[C_POS_IDCONTACTO]) + "' )";

            if (!String.IsNullOrEmpty(lista[C_POS_IDACTIVIDAD]))
                sqlSelect += " AND CRMOPORTUNIDADES.IDOPORTUNIDAD IN " +
                             " (   select IDOPORTUNIDAD" +
                             "     from CRMACTIVIDADES" +
                             "     where TipoRelacion='OPO' AND IDACTIVIDAD='" + Converter.fixString(lista[C_POS_IDACTIVIDAD]) + "' )";
            if (listaFechas[C_POS_FECHA_FECHAALTA] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAALTA]) + " ";
            if (listaFechas[C_POS_FECHA_FECHAALTA2] != DateTime.MinValue)
                sqlSelect += " AND CRMOPORTUNIDADES.FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[C_POS_FECHA_FECHAALTA2]) + " ";
            if (!String.IsNullOrEmpty(lista[C_POS_USUARIO]))
                sqlSelect += " AND CRMOPORTUNIDADES.USUARIO ='" + Converter.fixString(lista[C_POS_USUARIO]) + "'";

            // The free-text block is the same text as in the count, so both match the same rows.
            if (!String.IsNullOrEmpty(lista[C_POS_TESTO]))
            {
                sqlSelect += " and ((";
                sqlSelect += "    upper(CRMOPORTUNIDADES.IDOPORTUNIDAD) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.IDMONEDAOFERTA) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.CLASIFICACION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.RESPONSABLE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA3 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.REFERENCIA4 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.PRODUCTO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.ASIGNADA collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')";
                sqlSelect += " or upper(CRMOPORTUNIDADES.USUARIO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%'))";
                sqlSelect += " or CRMOPORTUNIDADES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADESCLIENTES WHERE PRINCIPAL = 'S' AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT IDCUENTA FROM CRMCUENTAS WHERE  upper(IDCUENTA) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%') or upper(NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[C_POS_TESTO]) + "%')) CUENTAS )))";
            }

            // Newest FECHAALTA first, applied to both the paged and the unpaged read.
            sqlSelect += " ORDER BY FECHAALTA DESC";
            // Only the pair -1 and -1 selects the unpaged read. Any other pair, for example begin
            // 0 and end 19, is handed to readPagination unchanged, even when just one of the two
            // is -1.
            if (begin == -1 && end == -1)
            {
                read(sqlSelect, false);
            }
            else
            {
                this.readPagination(sqlSelect, begin, end, false);
            }
        }
        /// <summary>
        /// Counts the competitor rows of one opportunity version. Both ids are written inside
        /// quotes as string literals, for example IDOPORTUNIDAD='12' AND IDOPORTUNIDADVERSION='2'.
        /// </summary>
        internal int CantidadCompetidoresPorOportunidad(long idoportunidad, long idoportunidadversion)
        {
            string sqlSelect = "SELECT COUNT(*) AS total FROM CRMOPORTUNIDADESCOMPETIDORES " +
                               " WHERE IDOPORTUNIDAD='" + idoportunidad + "' AND IDOPORTUNIDADVERSION='" + idoportunidadversion + "'";
            return readInt(sqlSelect, "total", false);
        }

        /// <summary>
        /// Same pattern over CRMOPORTUNIDADESCLIENTES: it counts every client row of the version,
        /// principal or not.
        /// </summary>
        internal int CantidadCuentasPorOportunidad(long idoportunidad, long idoportunidadversion)
        {
            string sqlSelect = "SELECT COUNT(*) AS total FROM CRMOPORTUNIDADESCLIENTES " +
                               " WHERE IDOPORTUNIDAD='" + idoportunidad + "' AND IDOPORTUNIDADVERSION='" + idoportunidadversion + "'";
            return readInt(sqlSelect, "total", false);
        }

        /// <summary>
        /// Same pattern over CRMOPORTUNIDADESSOCIOS, returning the partner row count read from the
        /// total alias.
        /// </summary>
        internal int CantidadSociosPorOportunidad(long idoportunidad, long idoportunidadversion)
        {
            string sqlSelect = "SELECT COUNT(*) AS total FROM CRMOPORTUNIDADESSOCIOS " +
                               " WHERE IDOPORTUNIDAD='" + idoportunidad + "' AND IDOPORTUNIDADVERSION='" + idoportunidadversion + "'";
            return readInt(sqlSelect, "total", false);
        }
    }
}
