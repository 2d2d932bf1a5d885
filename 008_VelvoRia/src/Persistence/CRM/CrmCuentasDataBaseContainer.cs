/*
 * Loads rows of the CRMCUENTAS account table into a container of CrmCuentasDataBase records and
 * answers count queries over the same table. Each method builds a SQL string and hands it to a
 * helper inherited from GenericDataBaseContainer: read, readPagination, readInt or truncate. load
 * turns each reader row into a record that shares the container's dataBaseAccess and adds it to
 * the container. The methods come in two pairs: countCrmCuentasByFiltroAndEstado with
 * readCrmCuentaByFiltrosPagination, and CountCRMInformesCuentas with ReadCRMInformesCuentas. In
 * each pair the count builds the same WHERE clause as its read, so a total and the pages it
 * describes cover the same rows. Text values pass through Converter.fixString before being placed
 * inside quoted SQL literals.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
namespace VelvoRia.Persistence.CRM
{

	/// <summary>Clase contenedor de datos CRMCUENTAS.</summary>
	public class CrmCuentasDataBaseContainer: GenericDataBaseContainer
	{
		/// <summary>
		/// The access object goes to the base class; load later passes this.dataBaseAccess to every
		/// record it creates, so all records share one access object with the container.
		/// </summary>
		public CrmCuentasDataBaseContainer(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess){
		}

		public override void read()
		{
			// No filter and no ORDER BY, so every column of every CRMCUENTAS row is fetched, in
			// whatever order the database returns them.
			const string sql = "select * from CRMCUENTAS";

			read(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Read advances the reader and returns false after the last row, so an empty result
			// adds no records and the loop simply ends.
			while(reader.Read()){

				CrmCuentasDataBase generic = new CrmCuentasDataBase (this.dataBaseAccess);
				// The record reads its columns from the reader's current row, so this must happen
				// before the next Read call moves the reader on.
				generic.load (reader);

				// Records are appended in the order the reader yields rows, so an ORDER BY in the
				// query carries through to the container's order.
				this.Add (generic);

			}
		}

        /// <summary>
        /// The two conditions are joined with OR, so a row matches when its IDCUENTA contains
        /// codigo or its NOMBRE contains descripcion. An empty argument produces the pattern '%%',
        /// which matches every non-null value of its column. For example, codigo "12" with an empty
        /// descripcion returns every row whose NOMBRE is not null, whatever its IDCUENTA.
        /// </summary>
        public void readByFilter(string codigo, string descripcion)
		{
			string sql = "select * from CRMCUENTAS ";
			// upper on both sides makes the match case-insensitive, and the surrounding % signs
			// let the text appear anywhere in IDCUENTA, not just at its start.
			sql = sql + " where upper(IDCUENTA) like upper('%"+ Converter.fixString(codigo)+ "%')";
			// Under MySQL's utf8_unicode_ci collation, accented and unaccented letters compare
			// equal, so a search for "camion" also finds "camión" in NOMBRE.
			sql = sql + " or upper(NOMBRE collate utf8_unicode_ci) like upper('%"+ Converter.fixString(descripcion)+ "%')";
			
			// The inherited read runs the finished statement; no ORDER BY is added, so results
			// come back in the database's own order.
			read(sql);
		}


        /// <summary>
        /// Numero de registros
        /// </summary>
        public int countCrmCuentasByFiltroAndEstado(string searchText, bool activo, string TipoCuenta, string Situacion)
        {
            // Counts the rows readCrmCuentaByFiltrosPagination pages through, using the same LEFT
            // JOINs and filters but no ORDER BY. Any change to the filters here must also be made
            // there, or page totals will disagree with page contents. The join to CRMCUENTASTIPOS
            // is needed because the search also matches the type's NOMBRE. Using LEFT joins keeps
            // accounts that have no type, or no matching postal code, province or country.
            string sql = " SELECT count(*) as total FROM " +
                         "  CRMCUENTAS LEFT JOIN CRMCUENTASTIPOS ON  " +
                            " (CRMCUENTAS.IDCUENTATIPO = CRMCUENTASTIPOS.IDCUENTATIPO) " +
                         "  LEFT JOIN CPOSTALE ON  " +
                            " (CRMCUENTAS.CODIGOPOSTALFACTURA = CPOSTALE.CPOSCOD) " +
                         "  LEFT JOIN PROVINCI ON  " +
                            " (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +
                         "  LEFT JOIN PAIS ON  " +
                            " (PROVINCI.PAISCOD = PAIS.PAISCOD) ";

            // Both branches open the WHERE clause, so every later condition can safely begin with
            // AND. activo true keeps ACTIVO = 'S', false keeps 'N'; there is no way to count both
            // states in one call.
            if (activo) sql += "WHERE CRMCUENTAS.ACTIVO = 'S' ";
            else sql += "WHERE CRMCUENTAS.ACTIVO = 'N' ";

            // SearchText
            if (!searchText.Equals(String.Empty))
            {
                // An empty searchText skips this block, while a null one throws
                // NullReferenceException at the Equals call. Otherwise the term is matched as a
                // substring against seven columns. The ORs sit inside one set of parentheses, so
                // the group narrows the ACTIVO condition instead of widening around it.
                sql += " AND (  upper(CRMCUENTAS.IDCUENTA) like upper('%" + Converter.fixString(searchText) + "%') " +
                           " or upper(CRMCUENTAS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.CODIGO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.TELEFONO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.IDFISCAL collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTASTIPOS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%'))";
            }
            //Filtros
            if (TipoCuenta != "")
            {
                // An empty TipoCuenta means no type filter; any other value must equal
                // IDCUENTATIPO exactly.
                sql += " AND CRMCUENTAS.IDCUENTATIPO='" + Converter.fixString(TipoCuenta) + "' ";
            }
            // Filters stack with AND. For example, activo true, TipoCuenta "2" and Situacion ""
            // add ACTIVO = 'S' AND IDCUENTATIPO='2' and nothing for CLASIFICACION.
            if (Situacion != "")
            {
                // An empty Situacion means any classification; otherwise CLASIFICACION must match
                // exactly.
                sql += " AND CRMCUENTAS.CLASIFICACION='" + Converter.fixString(Situacion) + "' ";
            }      

            // readInt reads the column aliased total, so the "as total" in the SELECT and this
            // name must change together.
            return readInt(sql,"total");
        }


        /// <summary>
        /// Datos de cuentas filtrados por buscador activos/inactivos
        /// </summary>
        public void readCrmCuentaByFiltrosPagination(string searchText, bool activo, string TipoCuenta, string Situacion, int begin, int end)
        {
            // Selects only the columns the listing needs. The type's name is aliased
            // NOMBRETIPOCUENTA so it does not collide with CRMCUENTAS.NOMBRE. Town, province and
            // country are reached through the billing postal code chain, CODIGOPOSTALFACTURA to
            // CPOSTALE to PROVINCI to PAIS. They come back null whenever a link in that chain has
            // no match.
            string sql = " SELECT " +
                            " CRMCUENTAS.IDCUENTA, " +
                            " CRMCUENTAS.NOMBRE, " +
                            " CRMCUENTAS.CODIGO, " +
                            " CRMCUENTAS.TELEFONO, " +
                            " CPOSTALE.CPOSPOB, " +
                            " CPOSTALE.CPOSACOD, " +
                            " PROVINCI.REGIDEN, " +
                            " PROVINCI.REGIACOD, " +
                            " PAIS.PAISNOM, " +
                            " PAIS.PAISCOD, " +
                            " CRMCUENTASTIPOS.NOMBRE AS NOMBRETIPOCUENTA, " +
                            " CRMCUENTAS.IDCUENTATIPO, " +
                            " CRMCUENTAS.CLASIFICACION, " +
                            " CRMCUENTAS.DESCRIPCION " +
                         " FROM " +
                            " CRMCUENTAS LEFT JOIN CRMCUENTASTIPOS ON " +
                            " (CRMCUENTAS.IDCUENTATIPO = CRMCUENTASTIPOS.IDCUENTATIPO) " +
                         " LEFT JOIN CPOSTALE ON " +
                            " (CRMCUENTAS.CODIGOPOSTALFACTURA = CPOSTALE.CPOSCOD) " +
                         " LEFT JOIN PROVINCI ON " +
                            " (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +
                         " LEFT JOIN PAIS ON " +
                            " (PROVINCI.PAISCOD = PAIS.PAISCOD) ";

            // Same ACTIVO rule as the count method; this WHERE opens the clause, so the conditions
            // below begin with AND.
            if (activo) sql += " WHERE CRMCUENTAS.ACTIVO = 'S' ";
            else sql += " WHERE CRMCUENTAS.ACTIVO = 'N' ";

            // SearchText
            if (!searchText.Equals(String.Empty))
            {
                // This search group must stay identical to the one in
                // countCrmCuentasByFiltroAndEstado, or the reported total will not match the
                // pages.
                sql += " AND (  upper(CRMCUENTAS.IDCUENTA) like upper('%" + Converter.fixString(searchText) + "%') " +
                           " or upper(CRMCUENTAS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.CODIGO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.TELEFONO collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.IDFISCAL collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTAS.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')" +
                           " or upper(CRMCUENTASTIPOS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%'))";
            }
            //Filtros
            if (TipoCuenta != "")
            {
                // Exact type filter, skipped when TipoCuenta is empty, as in the count.
                sql += " AND CRMCUENTAS.IDCUENTATIPO='" + Converter.fixString(TipoCuenta) + "' ";
            }
            if (Situacion != "")
            {
                // Exact CLASIFICACION filter, skipped when Situacion is empty.
                sql += " AND CRMCUENTAS.CLASIFICACION='" + Converter.fixString(Situacion) + "' ";
            }

            // Newest accounts by FECHAALTA come first. The ordering is part of the query text
            // handed to readPagination, and in SQL, rows with equal FECHAALTA have no fixed order
            // between them.
            sql += " ORDER BY CRMCUENTAS.FECHAALTA DESC";

            // begin and end are passed to readPagination unchanged; how they bound the page is
            // decided by that inherited helper.
            readPagination(sql, begin, end);
        }

		public override void truncate()
		{
			// TRUNCATE TABLE removes every row of CRMCUENTAS at once and takes no WHERE clause, so
			// it cannot be limited to some accounts.
			const string sql = "truncate table CRMCUENTAS";

			truncate(sql);
		}

        /// <summary>
        /// Seleccion para informes
        /// </summary>
        public void ReadCRMInformesCuentas(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {            
            //Información para informes de cliente CRM 

            string sql = "SELECT * FROM CRMCUENTAS WHERE IDCUENTA > 0 ";

            // lista is read by position and must hold at least 28 entries, up to index 27;
            // listaFechas needs at least 2. Otherwise the List indexer throws
            // ArgumentOutOfRangeException. The starting condition IDCUENTA > 0 opens the WHERE so
            // every filter can append AND. lista[0] set to "A" keeps active accounts, "I" keeps
            // inactive ones, and any other value adds no ACTIVO condition.
            if (lista[0] == "A")
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else if (lista[0] == "I")
            {
                sql += " AND ACTIVO = 'N' ";
            }

            if ((lista[1] != "Todos") && (lista[1] != ""))
            {
                sql = sql + " AND CLASIFICACION='" + Converter.fixString(lista[1]) + "' ";
            }

            if ((lista[2] != "Todos") && (lista[2] != ""))
            {
                sql = sql + " AND IDCUENTATIPO='" + Converter.fixString(lista[2]) + "' ";
            }

            // From here on, a null or empty entry skips its filter. lista[3] to lista[9] each
            // require an exact match on one column.
            if (!string.IsNullOrEmpty(lista[3]))
            {
                sql = sql + " AND IDORIGENDATO ='" + Converter.fixString(lista[3]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[4]))
            {
                sql = sql + " AND IDCUENTACLASE1 ='" + Converter.fixString(lista[4]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[5]))
            {
                sql = sql + " AND IDCUENTACLASE1SUB ='" + Converter.fixString(lista[5]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[6]))
            {
                sql = sql + " AND IDCUENTACLASE2 ='" + Converter.fixString(lista[6]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[7]))
            {
                sql = sql + " AND IDCUENTACLASE2SUB ='" + Converter.fixString(lista[7]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[8]))
            {
                sql = sql + " AND IDIDIOMA ='" + Converter.fixString(lista[8]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql = sql + " AND IDMONEDAINGRESOS ='" + Converter.fixString(lista[9]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[10]))
            {
                // lista[10] and lista[11] bound INGRESOSANUALES from below and above, each
                // inclusive and optional, so supplying only one gives an open-ended range. Both
                // values are sent inside quotes.
                sql = sql + " AND INGRESOSANUALES >='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]))
            {
                sql = sql + " AND INGRESOSANUALES <='" + Converter.fixString(lista[11]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[12]))
            {
                // lista[12] to lista[15] filter the billing postal code by country (via
                // PROVINCI.PAISCOD), province (REGICOD), town (CPOSPOB) or the code itself.
                // Subqueries are used because this query has no joins to those tables.
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[12]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[13]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[13]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[14]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[14]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[15]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[15]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[16]))
            {
                // The same four filters, from lista[16] to lista[19], applied to the delivery
                // postal code CODIGOPOSTALENTREGA instead of the billing one.
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[16]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[17]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[17]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[18]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[18]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[19]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[19]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[20]))
            {
                // Keeps only accounts linked to contact lista[20] through CRMCUENTASCONTACTOS.
                sql = sql + "AND IDCUENTA IN (SELECT DISTINCT IDCUENTA FROM CRMCUENTASCONTACTOS WHERE IDCONTACTO = '" + Converter.fixString(lista[20]) + "')";
            }
            //OPORTUNIDAD
            if (!string.IsNullOrEmpty(lista[21]))
            {                
                // The opportunity id goes through fixString once and is then reused in every
                // subquery below.
                string idOportunidad = Converter.fixString(lista[21]);
                // Only the exact string "True" in lista[22] selects the wide set; any other value
                // uses the narrow branch. The wide set unions accounts that appear as clients,
                // competitors or partners in the active version (IDOPORTUNIDADVERSIONACTIVA = 'S')
                // of three groups of opportunities. These are the opportunity itself, the
                // opportunities its active version names in IDOPORTUNIDADASOCIADA, and the active
                // opportunities whose IDOPORTUNIDADASOCIADA names it.
                if (lista[22] == "True")
                {
                    sql = sql + "AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT  DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION  FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS  WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES INNER JOIN CRMOPORTUNIDADES ON "
                           + " (CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                           + " WHERE CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                           + " CRMOPORTUNIDADESCOMPETIDORES INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                           + " CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD IN "
                           + " ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                           + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS INNER JOIN CRMOPORTUNIDADES ON "
                           + " (CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                           + " WHERE CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                           + " CRMOPORTUNIDADESCLIENTES INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                           + " CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD IN "
                           + " ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                           + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES INNER JOIN CRMOPORTUNIDADES ON "
                           + " (CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                           + " WHERE CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                           + " CRMOPORTUNIDADESSOCIOS INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                           + " CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD IN "
                           + " ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                           + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ) AS LISTACUENTAS )";
                }
                else
                {
                    // The narrow set holds only accounts in the clients, partners and competitors
                    // tables for the active version of this opportunity itself. MySQL requires
                    // every derived table to have an alias, hence AS LISTACUENTAS.
                    sql = sql + "AND IDCUENTA IN (SELECT DISTINCT IDCUENTA FROM (SELECT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " (  SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION  FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES  WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) ) AS LISTACUENTAS ) ";
                } 
            }

            if (!string.IsNullOrEmpty(lista[23]))
            {
                // Keeps accounts that appear in activity lista[23] where the activity's
                // TIPORELACION is 'CUE'.
                sql = sql + "AND IDCUENTA IN ( SELECT IDCUENTA FROM CRMACTIVIDADES WHERE TIPORELACION = 'CUE' AND IDACTIVIDAD = '" + Converter.fixString(lista[23]) + "')";
            }

            // DateTime.MinValue means no lower bound. The start date's time is replaced with
            // 00:00:00 and the end date's with 23:59:59, so both bounds cover whole days. Passing
            // the same day twice returns accounts registered at any second of that day. The text
            // from DateUtil.getCompleteDateRepresentation is appended without quotes added here.
            if (listaFechas[0] != DateTime.MinValue)
            {
                sql = sql + " AND FECHAALTA >= " + 
                    DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[0].Year, listaFechas[0].Month, listaFechas[0].Day, 0, 0, 0)) + " ";
            }

            // DateTime.MinValue in listaFechas[1] means no upper bound.
            if (listaFechas[1] != DateTime.MinValue)
            {
                sql = sql + " AND FECHAALTA <= " +
                    DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[1].Year, listaFechas[1].Month, listaFechas[1].Day, 23, 59, 59)) + " ";
            }

            // lista[26] requires USUARIO to match exactly.
            if (!string.IsNullOrEmpty(lista[26]))
            {
                sql = sql + " AND USUARIO ='" + Converter.fixString(lista[26]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[27]))
            {
                // The free text in lista[27] is matched like the listing search, but only against
                // six CRMCUENTAS columns. The account type name is not searched because this query
                // has no join to CRMCUENTASTIPOS.
                sql += " AND ( upper(CRMCUENTAS.IDCUENTA) like upper('%" + Converter.fixString(lista[27]) + "%') " +
                           " or upper(CRMCUENTAS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.CODIGO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.TELEFONO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.IDFISCAL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%'))";
            }

            //Ordenamos los resultados
            sql += " ORDER BY FECHAALTA DESC";            

            // The full result is read only when both begin and end are -1; any other pair,
            // including a single -1, goes to readPagination. The trailing false matches what
            // CountCRMInformesCuentas passes to readInt.
            if (begin == -1 && end == -1)
                    read(sql, false);
                else
                    readPagination(sql, begin, end, false);
        } 

        /// <summary>
        /// Numero de registros para informes
        /// </summary>
        public int CountCRMInformesCuentas(List<string> lista, List<DateTime> listaFechas)
        {
            // Counts the rows ReadCRMInformesCuentas returns for the same lista and listaFechas.
            // It repeats that method's filters one for one, without ORDER BY or paging, so both
            // must change together. The same size rules apply: at least 28 entries in lista and 2
            // in listaFechas.
            string sql = " SELECT count(*) as total FROM CRMCUENTAS WHERE IDCUENTA > 0 ";            

            // "A" keeps active and "I" inactive accounts; any other value counts both states.
            if (lista[0] == "A")
            {
                sql += " AND ACTIVO = 'S' ";
            }
            else if (lista[0] == "I")
            {
                sql += " AND ACTIVO = 'N' ";
            }

            if ((lista[1] != "Todos")&&(lista[1] != ""))
            {
                sql = sql + " AND CLASIFICACION='" + Converter.fixString(lista[1]) + "' ";
            }

            if ((lista[2] != "Todos")&&(lista[2] != ""))
            {
                sql = sql + " AND IDCUENTATIPO='" + Converter.fixString(lista[2]) + "' ";
            }

            if (!string.IsNullOrEmpty(lista[3]))
            {
                sql = sql + " AND IDORIGENDATO ='" + Converter.fixString(lista[3]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[4]))
            {
                sql = sql + " AND IDCUENTACLASE1 ='" + Converter.fixString(lista[4]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[5]))
            {
                sql = sql + " AND IDCUENTACLASE1SUB ='" + Converter.fixString(lista[5]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[6]))
            {
                sql = sql + " AND IDCUENTACLASE2 ='" + Converter.fixString(lista[6]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[7]))
            {
                sql = sql + " AND IDCUENTACLASE2SUB ='" + Converter.fixString(lista[7]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[8]))
            {
                sql = sql + " AND IDIDIOMA ='" + Converter.fixString(lista[8]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql = sql + " AND IDMONEDAINGRESOS ='" + Converter.fixString(lista[9]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[10]))
            {
                // Optional inclusive bounds on INGRESOSANUALES, using lista[10] for the minimum
                // and lista[11] for the maximum.
                sql = sql + " AND INGRESOSANUALES >='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]))
            {
                sql = sql + " AND INGRESOSANUALES <='" + Converter.fixString(lista[11]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[12]))
            {
                // Billing postal code filters by country, province, town and code, from lista[12]
                // to lista[15].
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[12]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[13]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[13]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[14]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[14]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[15]))
            {
                sql = sql + "AND CODIGOPOSTALFACTURA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[15]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[16]))
            {
                // Delivery postal code filters, from lista[16] to lista[19], mirroring the billing
                // ones.
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.PAISCOD = '" + Converter.fixString(lista[16]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[17]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT C.CPOSCOD FROM CPOSTALE C, PROVINCI P WHERE C.REGICOD = P.REGICOD AND P.REGICOD = '" + Converter.fixString(lista[17]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[18]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSPOB = '" + Converter.fixString(lista[18]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[19]))
            {
                sql = sql + "AND CODIGOPOSTALENTREGA IN (SELECT CPOSCOD FROM CPOSTALE WHERE CPOSCOD = '" + Converter.fixString(lista[19]) + "')";
            }

            if (!string.IsNullOrEmpty(lista[20]))
            {
                sql = sql + "AND IDCUENTA IN (SELECT DISTINCT IDCUENTA FROM CRMCUENTASCONTACTOS WHERE IDCONTACTO = '" + Converter.fixString(lista[20]) + "')";
            }
            //OPORTUNIDAD
            if (!string.IsNullOrEmpty(lista[21]))
            {
                string idOportunidad = Converter.fixString(lista[21]);
                // Exactly "True" selects the wide union of related opportunities; anything else
                // selects the direct-only set, as in ReadCRMInformesCuentas.
                if (lista[22] == "True")
                {
                    sql = sql + "AND IDCUENTA IN ( SELECT DISTINCT IDCUENTA FROM ( SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                            + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                            + " UNION SELECT  DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                            + " ( SELECT IDOPORTUNIDADVERSION  FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                            + " UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS  WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                            + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                            + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                            + " UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES INNER JOIN CRMOPORTUNIDADES ON "
                            + " (CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                            + " WHERE CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                            + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                            + " CRMOPORTUNIDADESCOMPETIDORES INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                            + " CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD IN "
                            + " ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                            + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS INNER JOIN CRMOPORTUNIDADES ON "
                            + " (CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                            + " WHERE CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDADASOCIADA FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                            + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                            + " CRMOPORTUNIDADESCLIENTES INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                            + " CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESCLIENTES.IDOPORTUNIDAD IN "
                            + " ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                            + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES INNER JOIN CRMOPORTUNIDADES ON "
                            + " (CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) "
                            + " WHERE CRMOPORTUNIDADESCOMPETIDORES.IDOPORTUNIDAD IN ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND "
                            + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' UNION SELECT DISTINCT IDCUENTA FROM "
                            + " CRMOPORTUNIDADESSOCIOS INNER JOIN CRMOPORTUNIDADES ON (CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD AND "
                            + " CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDADVERSION = CRMOPORTUNIDADES.IDOPORTUNIDADVERSION) WHERE CRMOPORTUNIDADESSOCIOS.IDOPORTUNIDAD IN "
                            + " ( SELECT IDOPORTUNIDAD FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDADASOCIADA = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) AND "
                            + " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S' ) AS LISTACUENTAS )";
                }
                else
                {
                    // Direct-only set: accounts in the clients, partners and competitors tables
                    // for this opportunity's active version.
                    sql = sql + "AND IDCUENTA IN (SELECT DISTINCT IDCUENTA FROM (SELECT IDCUENTA FROM CRMOPORTUNIDADESCLIENTES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " (  SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT IDCUENTA FROM CRMOPORTUNIDADESSOCIOS WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION  FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSIONACTIVA = 'S' ) "
                           + " UNION SELECT IDCUENTA FROM CRMOPORTUNIDADESCOMPETIDORES  WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND IDOPORTUNIDADVERSION IN "
                           + " ( SELECT IDOPORTUNIDADVERSION FROM CRMOPORTUNIDADES WHERE IDOPORTUNIDAD = '" + idOportunidad + "' AND "
                           + " IDOPORTUNIDADVERSIONACTIVA = 'S' ) ) AS LISTACUENTAS ) ";
                }                
            }
 
            if (!string.IsNullOrEmpty(lista[23]))
            {
                // Activity filter restricted to relations of type 'CUE', as in the read.
                sql = sql + "AND IDCUENTA IN ( SELECT IDCUENTA FROM CRMACTIVIDADES WHERE TIPORELACION = 'CUE' AND IDACTIVIDAD = '" + Converter.fixString(lista[23]) + "')";
            }

            // Whole-day bounds: the start is set to 00:00:00 and the end to 23:59:59;
            // DateTime.MinValue leaves a side open.
            if (listaFechas[0] != DateTime.MinValue)
            {
                sql = sql + " AND FECHAALTA >= " +
                    DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[0].Year, listaFechas[0].Month, listaFechas[0].Day, 0, 0, 0)) + " ";
            }

            if (listaFechas[1] != DateTime.MinValue)
            {
                sql = sql + " AND FECHAALTA <= " +
                    DateUtil.getCompleteDateRepresentation(new DateTime(listaFechas[1].Year, listaFechas[1].Month, listaFechas[1].Day, 23, 59, 59)) + " ";
            }

            // Exact USUARIO match from lista[26].
            if (!string.IsNullOrEmpty(lista[26]))
            {
                sql = sql + " AND USUARIO ='" + Converter.fixString(lista[26]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[27]))
            {
                // Six-column substring search without the account type name, matching the read's
                // search group.
                sql += " AND ( upper(CRMCUENTAS.IDCUENTA) like upper('%" + Converter.fixString(lista[27]) + "%') " +
                           " or upper(CRMCUENTAS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.CODIGO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.TELEFONO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.IDFISCAL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%')" +
                           " or upper(CRMCUENTAS.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[27]) + "%'))";
            }

            // Reads the alias total, passing false as ReadCRMInformesCuentas does to its own
            // reads.
            return readInt(sql,"total",false);
        }
    }
}
