using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using System.Collections.Generic;
using VelvoRia.Persistence.CRM;
using System;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.CRM
{
	/// <summary>
	/// Esta clase representa el contenedor de las entidades CRMActividadesDataBase.
	/// 
	/// @version 1.0
	/// </summary>
	public class CRMActividadesDataBaseContainer : GenericDataBaseContainer
	{
		// ************************************************
		//                       METODOS
		// ************************************************
		
		
		public CRMActividadesDataBaseContainer(DataBaseAccess dataBaseAccess) :  base(dataBaseAccess)
		{}

		/// <summary>
		/// Devuelve los datos de la tabla con el container por defecto.
		/// </summary>
		/// <returns>datos de la tabla</returns>
		public override void read()
		{
			// No WHERE and no ORDER BY: every row of crmactividades is loaded, in whatever order
			// the database returns them, and the inherited read passes the rows to load.
			string sql = "select * from crmactividades";
			read(sql);
		}

        /// <summary>
        /// Free-text search over 17 columns of crmactividades, each tested as a substring match and
        /// joined with OR, so a row is returned as soon as any one column contains the text; rows
        /// caps the result size and a value of zero or less means no cap.
        /// </summary>
        public void readByDesc(string searchText, int rows)
        {
            string sql = "select * from crmactividades";

            // A null searchText throws NullReferenceException here, so callers must pass at least
            // an empty string; an empty string adds no WHERE and every row is read, subject only
            // to the rows cap.
            if (searchText.Length > 0)
            {
                // Both sides are upper-cased and then passed through translate, which swaps each
                // character of 'ÁÉÍÓÚÜÑ' for the letter in the same position of 'AEIOUUN'; a
                // search for "acción" becomes 'ACCIÓN' and then 'ACCION', so it matches a stored
                // "Accion" as well as "ACCIÓN". The % on both sides of the fixString-processed
                // text makes this a contains test rather than a prefix test.
                sql += " where translate(upper(TipoActividad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Asignada),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(TipoRelacion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Descripcion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // The hour and minute columns go through the same text comparison, so a search
                // such as "30" also returns every row whose HoraInicio, MinutoInicio or another
                // time column contains the characters 30.
                sql += " or translate(upper(HoraInicio),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MinutoInicio),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(HoraFin),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MinutoFin),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(HoraDuracion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(MinutoDuracion),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Comentario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Telefono),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Sentido),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Lugar),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Prioridad),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                sql += " or translate(upper(Estado),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
                // The last OR term ends the WHERE; nothing groups these conditions in parentheses,
                // which is fine only because no further condition is appended after them in this
                // method.
                sql += " or translate(upper(Usuario),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            }

            // The row cap is applied only when positive; 0 or a negative value leaves the
            // statement without a limit.
            if (rows > 0)
            {
                // DBFormatter rewrites the finished statement so that at most rows rows come back;
                // it runs after the WHERE has been appended, so the cap applies to the already
                // filtered result.
                sql = DBFormatter.selectTopRows(sql, rows);
            }

            read(sql);
        }

        /// <summary>
        /// Loads every activity tied to one contact, whether the contact is stored directly on the
        /// activity or through the CRMACTIVIDADESCONTACTOS link table.
        /// </summary>
        public void readByContacto(long idContacto)
        {
            // The first SELECT finds activities whose own IDCONTACTO matches, the second finds
            // those linked through CRMACTIVIDADESCONTACTOS; UNION drops duplicate rows, so an
            // activity with IDCONTACTO 3 that also has a link row for contact 3 is loaded once.
            // The id is written into the text through NumberUtil.toString, so it lands in the
            // statement as a number rather than a quoted string.
            string sql = "select * from CRMACTIVIDADES where IDCONTACTO = "+NumberUtil.toString(idContacto)+" union select CRMACTIVIDADES.* from CRMACTIVIDADES inner join CRMACTIVIDADESCONTACTOS on CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD and CRMACTIVIDADESCONTACTOS.IDCONTACTO = "+ NumberUtil.toString(idContacto);
            read(sql, false);
        }

        /// <summary>
        /// Loads the activities of one opportunity.
        /// </summary>
        public void readByOportunidad(long idOportunidad)
        {
            // Both the id and TipoRelacion 'OPO' must match, so a row that still carries this
            // IDOportunidad but whose TipoRelacion is something else is not loaded.
            string sql = "select * from CRMACTIVIDADES WHERE IDOportunidad = " + NumberUtil.toString(idOportunidad) + " and TipoRelacion='OPO'";
            read(sql);
        }
        
        /// <summary>
        /// Loads the activities of one account.
        /// </summary>
        public void readByCuenta(long idCuenta)
        {
            // Same pattern as readByOportunidad: IDCUENTA alone is not enough, TIPORELACION must
            // also be 'CUE', so rows whose relation points elsewhere are skipped even if IDCUENTA
            // happens to match.
            string sql = "select * from CRMACTIVIDADES WHERE IDCUENTA = " + NumberUtil.toString(idCuenta) + " AND TIPORELACION = 'CUE'";
            read(sql);
        }

        /// <summary>
        /// Obtiene la canidad de filas
        /// </summary>
        /// <returns>cantidad</returns>
        public int countByFilter(string searchText)
        {
            // Counts the rows that readByFilterAndPagination would list for the same searchText;
            // the alias cantidad is the column name readInt looks up at the end, so renaming one
            // requires renaming the other.
            string sql = "select count(*) as cantidad from crmactividades";

            // As in readByDesc, a null searchText throws here and an empty one counts the whole
            // table.
            if (searchText.Length > 0)
            {
                // Here accent and case folding relies on the utf8_unicode_ci collation applied to
                // the column plus upper on both sides, instead of the translate mapping readByDesc
                // uses; the 17 OR terms and their order match those in readByFilterAndPagination
                // so the count equals the size of the listed set.
                sql += " where upper(TipoActividad collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Asignada collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(TipoRelacion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Descripcion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraInicio collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoInicio collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraFin collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoFin collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraDuracion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoDuracion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Comentario collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Telefono collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Sentido collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Lugar collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Prioridad collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Estado collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Usuario collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
            }

            // readInt takes the value of the column named cantidad from the single row that
            // count(*) returns; with no match the count is 0, not an empty result.
            return readInt(sql, "cantidad");
        }

        /// <summary>
        /// Loads one page of activities matching the free-text search; begin and end are passed
        /// unchanged to readPagination, and the total for the same search comes from countByFilter.
        /// </summary>
        public void readByFilterAndPagination(string searchText, int begin, int end)
        {
            // The column list returns IDOPORTUNIDAD only when TIPORELACION is 'OPO' and IDCUENTA
            // only when it is 'CUE', otherwise null; the correlated subqueries add the opportunity
            // name (taking only a row flagged 'S' in IDOPORTUNIDADVERSIONACTIVA) and the account
            // name and code. The account subqueries run for every row regardless of TIPORELACION,
            // so a row with a stale IDCUENTA still gets a name there even though its IDCUENTA
            // column is null.
            string sql = "SELECT" +
                            " CRMACTIVIDADES.IDACTIVIDAD,"+
                            " CRMACTIVIDADES.DESCRIPCION,"+
                            " CRMACTIVIDADES.TIPOACTIVIDAD,"+
                            " CRMACTIVIDADES.TIPORELACION," +
                            " IF(CRMACTIVIDADES.TIPORELACION = 'OPO',CRMACTIVIDADES.IDOPORTUNIDAD,null) IDOPORTUNIDAD,"+
                            " (SELECT CRMOPORTUNIDADES.NOMBRE FROM CRMOPORTUNIDADES WHERE CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD AND " +
                            "   CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S') OPORTUNIDADDESCRIPCION,"+
                            " IF(CRMACTIVIDADES.TIPORELACION = 'CUE',CRMACTIVIDADES.IDCUENTA,null) IDCUENTA,"+
                            " (SELECT CRMCUENTAS.NOMBRE FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTANOMBRE,"+
                            " (SELECT CRMCUENTAS.CODIGO FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTACODIGO,"+
                            " CRMACTIVIDADES.FECHAINICIO,"+
                            " CRMACTIVIDADES.HORAINICIO,"+
                            " CRMACTIVIDADES.MINUTOINICIO,"+
                            " CRMACTIVIDADES.ESTADO,"+
                            " CRMACTIVIDADES.PRIORIDAD,"+
                            " CRMACTIVIDADES.ASIGNADA" +
                        " FROM" +
                            " CRMACTIVIDADES ";

            // This block must stay identical to the one in countByFilter, otherwise the page
            // contents and the total shown for them drift apart.
            if (searchText.Length > 0)
            {
                sql += " where upper(TipoActividad collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Asignada collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(TipoRelacion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Descripcion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraInicio collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoInicio collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraFin collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoFin collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(HoraDuracion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(MinutoDuracion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Comentario collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Telefono collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Sentido collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Lugar collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Prioridad collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Estado collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += " or upper(Usuario collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
            }

            // No ORDER BY is appended in this method, so the order of rows, and therefore which
            // rows fall on a given page, is whatever the database and readPagination produce.
            readPagination(sql, begin, end, false);            
        }

        /// <summary>
        /// Counts activities matching the positional filters also used by
        /// readByFiltersAndPagination: lista[0] text, lista[1] mode, lista[2] period, lista[5]
        /// state, lista[6] type, lista[7] priority, lista[8] country code, lista[9] language id,
        /// lista[10] assignee, lista[11] relation type, and listaFechas[0]/[1] as lower and upper
        /// FECHAFIN bounds. lista must hold at least 12 entries or indexing throws
        /// ArgumentOutOfRangeException; lista[3] and lista[4] are not read.
        /// </summary>
        public int countByFilters(List<string> lista, List<DateTime> listaFechas)
        {
            // IDACTIVIDAD > 0 opens the WHERE so that every later filter can simply begin with
            // AND, without tracking whether a WHERE clause already exists.
            string sql = " SELECT count(*) as cantidad from CRMACTIVIDADES WHERE IDACTIVIDAD > 0 ";

            // The current instant is read once and reused, so every bound built below for this
            // call refers to the same moment even if building the string crosses midnight.
            DateTime fecha = DateTime.Now;

            // The two LIKE tests are wrapped in their own parentheses so the OR between
            // Descripcion and Comentario does not escape and override the AND conditions added
            // after it.
            if (!string.IsNullOrEmpty(lista[0]))
            {
                sql += " and (upper(Descripcion collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(Comentario collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%'))";
            }

            // The mode string picks one block of conditions; a null or unrecognised value matches
            // no case and adds nothing, leaving only the filters that follow the switch.
            switch (lista[1])
            {
                case "Pendientes":

                    // Pendientes always excludes state 'COMP', then lista[2] picks a window on
                    // FECHAFIN that ends now.
                    sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "Hoy")
                    {
                        // Hoy compares FECHAFIN for equality with the same now value used as the
                        // upper bound elsewhere; rows with the '0001-01-01' placeholder are also
                        // kept.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN = " + DateUtil.getCompleteDateRepresentation(fecha) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimaSemana")
                    {
                        // SQL evaluates AND before OR, so this reads as (FECHAFIN between now−6
                        // days and now) OR FECHAFIN = '0001-01-01'. Called on day 20, the window
                        // runs from day 14 to day 20, seven days in all.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-6)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoMes")
                    {
                        // The lower bound is now minus 30 days: called on day 31 of a month, the
                        // window starts on day 1 of that month.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-30)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoSemestre")
                    {
                        // Now minus 180 days; the placeholder date is again allowed through by the
                        // OR inside the parentheses.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-180)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoAño")
                    {
                        // Now minus 365 days, so in a leap year the window starts one calendar day
                        // later than the same date of the year before.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-365)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }                   

                    if (lista[5] == "Todos")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                case "Futuras":

                    // Futuras also excludes 'COMP'; its windows start after now and, unlike
                    // Pendientes, never let the '0001-01-01' placeholder through, so activities
                    // with that placeholder are not future ones.
                    sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha);
                    }

                    if (lista[2] == "ProximaSemana")
                    {
                        // The window is strictly after now+1 day and up to now+8 days: called on
                        // day 20 it takes FECHAFIN after day 21 and up to day 28.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(8));
                    }

                    if (lista[2] == "ProximoMes")
                    {
                        // Same open lower bound at now+1 day, closed upper bound at now+31 days.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(31));
                    }

                    if (lista[2] == "ProximoSemestre")
                    {
                        // Upper bound now+181 days, keeping the same one-day offset as the other
                        // Proximo windows.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(181));
                    }

                    if (lista[2] == "ProximoAño")
                    {
                        // Upper bound now+366 days; the lower bound is still strictly after
                        // tomorrow at this time.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(366));
                    }

                    // The same lista[5] refinement as in Pendientes, applied to the future set.
                    if (lista[5] == "Todos")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                case "Completadas":

                    // Completadas keeps only state 'COMP' and ignores lista[2]; its date range
                    // comes from listaFechas instead.
                    sql += " AND CRMACTIVIDADES.ESTADO = 'COMP' ";

                    // DateTime.MinValue in listaFechas means no bound. When a bound is set, rows
                    // with the '0001-01-01' placeholder are excluded so they cannot pass a
                    // FECHAFIN >= test; listaFechas needs at least two entries when this mode or
                    // Todas is chosen.
                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    // Upper bound on FECHAFIN; lower and upper bounds are independent, so either
                    // can be set alone.
                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    break;
                // Todas adds no state condition of its own; with both dates at MinValue and
                // lista[5] not matched, this mode places no restriction on state or date.
                case "Todas":

                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    if (lista[5] == "Completadas")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'COMP' ";
                    }

                    break;
            }

            // A value of "Todas" means all activity types; any other non-empty value must equal
            // TIPOACTIVIDAD exactly.
            if (!string.IsNullOrEmpty(lista[6]) && lista[6] != "Todas")
            {
                sql += " AND CRMACTIVIDADES.TIPOACTIVIDAD ='" + Converter.fixString(lista[6]) + "'";
            }

            // Priority follows the same rule as type: "Todas" or empty means any priority.
            if (!string.IsNullOrEmpty(lista[7]) && lista[7] != "Todas")
            {
                sql += " AND CRMACTIVIDADES.PRIORIDAD ='" + Converter.fixString(lista[7]) + "'";
            }

            // Country filter: lista[8] is compared with PROVINCI.PAISCOD of the contacts reached
            // from the activity.
            if (!string.IsNullOrEmpty(lista[8]))
            {
                // The contact's CODIGOPOSTAL1 leads to CPOSTALE, then through REGICOD to PROVINCI
                // and its PAISCOD. Activities of type 'TAR' or 'LLA' are matched through their own
                // IDCONTACTO, type 'EVE' through the CRMACTIVIDADESCONTACTOS link table; an
                // activity of any other type never passes this filter, and an 'EVE' passes if any
                // one linked contact is in the country. The inner derived table needs its alias
                // FILTROPAIS, and its ORDER BY has no effect on an IN test.
                sql += " AND CRMACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD"+
                        " FROM CRMACTIVIDADES " +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)"+
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)"+
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +

                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN ('TAR','LLA') AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +

                        " UNION" +

                        " SELECT  CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON " +
                        " (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON " +
                        " (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD)"+
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            // Language filter with the same split by activity type as the country filter,
            // comparing CRMCONTACTOS.IDIDIOMA with lista[9]; the derived table reuses the alias
            // FILTROPAIS, which is only a name and does not tie the two filters together.
            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql += " AND CRMACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD"+
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN " +
                        " ('TAR','LLA') AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " UNION" +
                        " SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM " +
                        " CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            // Assignee must match ASIGNADA exactly; there is no "Todas" sentinel here, only the
            // empty string means any assignee.
            if (!string.IsNullOrEmpty(lista[10]))
            {
                sql += " AND CRMACTIVIDADES.ASIGNADA ='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]) && lista[11] != "Todos")
            {
                sql += " AND CRMACTIVIDADES.TIPORELACION ='" + Converter.fixString(lista[11]) + "'";
            }

            // Returns the single count; as with readInt above, an empty match gives 0.
            return readInt(sql, "cantidad", false);
        }

        /// <summary>
        /// Loads one page of the set counted by countByFilters, with the same lista and listaFechas
        /// layout; every filter block below must stay in step with that method so the page and its
        /// total agree.
        /// </summary>
        public void readByFiltersAndPagination(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            // Same related columns as readByFilterAndPagination, but showing the end date and time
            // (FECHAFIN, HORAFIN, MINUTOFIN) instead of the start; the query again opens with
            // IDACTIVIDAD > 0 so later filters can start with AND.
            string sql = "SELECT" +
                            " CRMACTIVIDADES.IDACTIVIDAD," +
                            " CRMACTIVIDADES.DESCRIPCION," +
                            " CRMACTIVIDADES.TIPOACTIVIDAD," +
                            " CRMACTIVIDADES.TIPORELACION," +
                            " IF(CRMACTIVIDADES.TIPORELACION = 'OPO',CRMACTIVIDADES.IDOPORTUNIDAD,null) IDOPORTUNIDAD," +
                            " (SELECT CRMOPORTUNIDADES.NOMBRE FROM CRMOPORTUNIDADES WHERE CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD AND " +
                            "   CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S') OPORTUNIDADDESCRIPCION," +
                            " IF(CRMACTIVIDADES.TIPORELACION = 'CUE',CRMACTIVIDADES.IDCUENTA,null) IDCUENTA," +
                            " (SELECT CRMCUENTAS.NOMBRE FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTANOMBRE," +
                            " (SELECT CRMCUENTAS.CODIGO FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTACODIGO," +
                            " CRMACTIVIDADES.FECHAFIN," +
                            " CRMACTIVIDADES.HORAFIN," +
                            " CRMACTIVIDADES.MINUTOFIN," +
                            " CRMACTIVIDADES.ESTADO," +
                            " CRMACTIVIDADES.PRIORIDAD," +
                            " CRMACTIVIDADES.ASIGNADA" +
                            " FROM" +
                            " CRMACTIVIDADES WHERE IDACTIVIDAD > 0";

            // Captured once for the whole statement, as in countByFilters, so the page uses the
            // same kind of window as its count, although the two calls each read the clock
            // separately.
            DateTime fecha = DateTime.Now;

            // The parenthesised OR keeps the text test self-contained; a search of "visita" keeps
            // rows whose Descripcion or Comentario contains it in any case.
            if (!string.IsNullOrEmpty(lista[0]))
            {
                sql += " and (upper(Descripcion collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(Comentario collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%'))";
            }

            // First of two switches on lista[1]: this one filters, the second one after all
            // filters picks the ordering.
            switch (lista[1])
            {
                case "Pendientes":

                    sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        // Unfinished activities due up to now, or carrying the '0001-01-01'
                        // placeholder.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "Hoy")
                    {
                        sql += " AND (CRMACTIVIDADES.FECHAFIN = " + DateUtil.getCompleteDateRepresentation(fecha) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimaSemana")
                    {
                        // With AND binding tighter than OR, a row with FECHAFIN '0001-01-01'
                        // passes whatever the window; only dated rows are checked against the
                        // six-days-back bound.
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-6)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoMes")
                    {
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-30)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoSemestre")
                    {
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-180)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoAño")
                    {
                        sql += " AND (CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-365)) + " OR CRMACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }                    

                    if (lista[5] == "Todos")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                case "Futuras":

                    sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        // FECHAFIN strictly after now; an activity due at exactly the captured
                        // instant counts as pending, not future.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha);
                    }

                    if (lista[2] == "ProximaSemana")
                    {
                        // Called on day 1, this keeps FECHAFIN after day 2 and up to day 9.
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(8));
                    }

                    if (lista[2] == "ProximoMes")
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(31));
                    }

                    if (lista[2] == "ProximoSemestre")
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(181));
                    }

                    if (lista[2] == "ProximoAño")
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(366));
                    }

                    if (lista[5] == "Todos")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }
                    break;
                case "Completadas":

                    // As in countByFilters, completed activities filtered by the explicit range in
                    // listaFechas[0] and listaFechas[1].
                    sql += " AND CRMACTIVIDADES.ESTADO = 'COMP' ";

                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        // A set bound excludes rows with FECHAFIN '0001-01-01' before applying the
                        // bound.
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    break;
                case "Todas":

                    // Same optional range as in Completadas but without any state restriction.
                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND CRMACTIVIDADES.FECHAFIN <> '0001-01-01' AND CRMACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    // Only in Todas mode can lista[5] pick completed activities.
                    if (lista[5] == "Completadas")
                    {
                        sql += " AND CRMACTIVIDADES.ESTADO = 'COMP' ";
                    }

                    break;
            }

            // Type filter, identical to the one in countByFilters.
            if (!string.IsNullOrEmpty(lista[6]) && lista[6] != "Todas")
            {
                sql += " AND CRMACTIVIDADES.TIPOACTIVIDAD ='" + Converter.fixString(lista[6]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[7]) && lista[7] != "Todas")
            {
                sql += " AND CRMACTIVIDADES.PRIORIDAD ='" + Converter.fixString(lista[7]) + "'";
            }

            // Country filter: same joins and type split as in countByFilters, so the page and the
            // count treat each activity type alike.
            if (!string.IsNullOrEmpty(lista[8]))
            {
                sql += " AND CRMACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES " +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +

                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN ('TAR','LLA') AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +

                        " UNION" +

                        " SELECT  CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON " +
                        " (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON " +
                        " (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }
             
            // Language filter, mirroring the count method.
            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql += " AND CRMACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN " +
                        " ('TAR','LLA') AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " UNION" +
                        " SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM " +
                        " CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            // Exact assignee match, no sentinel.
            if (!string.IsNullOrEmpty(lista[10]))
            {
                sql += " AND CRMACTIVIDADES.ASIGNADA ='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]) && lista[11] != "Todos")
            {
                sql += " AND CRMACTIVIDADES.TIPORELACION ='" + Converter.fixString(lista[11]) + "'";
            }

            // Picks the ordering by mode; a mode value outside the four listed leaves the
            // statement without ORDER BY, and the paging order then depends on the database.
            switch (lista[1])
            {
                case "Pendientes":
                case "Completadas":
                case "Todas":

                    // Latest end date first; within one day, HORAFIN and MINUTOFIN sort ascending,
                    // so the earlier time of that day comes first.
                    sql += " ORDER BY CRMACTIVIDADES.FECHAFIN DESC,CRMACTIVIDADES.HORAFIN,CRMACTIVIDADES.MINUTOFIN ";
                    break;
                case "Futuras":

                    sql += " ORDER BY CRMACTIVIDADES.FECHAFIN DESC,CRMACTIVIDADES.HORAFIN,CRMACTIVIDADES.MINUTOFIN ";
                    break;
            }

            // The assembled statement is handed to readPagination with the begin and end bounds
            // unchanged.
            readPagination(sql, begin, end, false);
        }       

        /// <summary>
        /// Builds a listing statement: activities matching the searchText on Descripcion or
        /// Comentario, then, when searchText is set, further UNION branches for activities whose
        /// direct contact, linked contact, account or opportunity name contains the text. Every
        /// branch is followed by the same getSQLByFilters2 conditions, and a final ORDER BY sorts
        /// the combined set; the method only returns the string and runs nothing.
        /// </summary>
        private string getSQLByFilters(string searchText, string tipoActiva, string tipoActividad, string tipoPrioridad, string usuario,string estado)
        {
            string sql = "SELECT" +                           
                            " CRMACTIVIDADES.IDACTIVIDAD,"+
                            " CRMACTIVIDADES.DESCRIPCION,"+
                            " CRMACTIVIDADES.TIPOACTIVIDAD,"+
                            " CRMACTIVIDADES.TIPORELACION," +                            
                            " IF(CRMACTIVIDADES.TIPORELACION = 'OPO',CRMACTIVIDADES.IDOPORTUNIDAD,null) IDOPORTUNIDAD,"+
                            " (SELECT CRMOPORTUNIDADES.NOMBRE FROM CRMOPORTUNIDADES WHERE CRMOPORTUNIDADES.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD AND " +
                            "   CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S') OPORTUNIDADDESCRIPCION,"+
                            " IF(CRMACTIVIDADES.TIPORELACION = 'CUE',CRMACTIVIDADES.IDCUENTA,null) IDCUENTA,"+
                            " (SELECT CRMCUENTAS.NOMBRE FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTANOMBRE,"+
                            " (SELECT CRMCUENTAS.CODIGO FROM CRMCUENTAS WHERE CRMCUENTAS.IDCUENTA = CRMACTIVIDADES.IDCUENTA) CUENTACODIGO,"+
                            " CRMACTIVIDADES.FECHAINICIO,"+
                            " CRMACTIVIDADES.HORAINICIO,"+
                            " CRMACTIVIDADES.MINUTOINICIO,"+                            
                            " CRMACTIVIDADES.ESTADO,"+
                            " CRMACTIVIDADES.PRIORIDAD,"+
                            " CRMACTIVIDADES.ASIGNADA" +                            
                        " FROM" +
                            " CRMACTIVIDADES ";
           
            // Unlike the public methods, a null searchText is accepted here: IsNullOrEmpty treats
            // null and empty alike and adds no WHERE.
            if(!string.IsNullOrEmpty(searchText))
            {
                sql += " where upper(Descripcion collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%') or upper(Comentario collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
            }
            
            // The flag tells getSQLByFilters2 whether a WHERE was just written, so it begins with
            // " and" when text was given and with " where" when not.
            sql += getSQLByFilters2(!string.IsNullOrEmpty(searchText), tipoActiva, tipoActividad, tipoPrioridad, usuario,estado);

            // The extra UNION branches are only added when there is text to look for, because each
            // of them is driven by a name match.
            if(!string.IsNullOrEmpty(searchText))
            {
                sql += " union ";
                // Matches the text on the contact stored on the activity itself (Nombre,
                // Apellido1, Apellido2); the branch always has a WHERE, hence getSQLByFilters2 is
                // called with true.
                sql += "select CRMACTIVIDADES.* from CRMACTIVIDADES inner join CRMCONTACTOS on CRMACTIVIDADES.IdContacto = CRMCONTACTOS.IdContacto where upper(CRMCONTACTOS.Nombre collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%') or upper(CRMCONTACTOS.Apellido1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%') or upper(CRMCONTACTOS.Apellido2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += getSQLByFilters2(true, tipoActiva, tipoActividad, tipoPrioridad, usuario,estado);

                sql += " union ";                
                // Same name test, but for contacts reached through CRMACTIVIDADESCONTACTOS, so
                // activities with several linked contacts are found by any of them.
                sql += "select CRMACTIVIDADES.* from CRMACTIVIDADES inner join CRMACTIVIDADESCONTACTOS on CRMACTIVIDADES.IdActividad = CRMACTIVIDADESCONTACTOS.IdActividad inner join CRMCONTACTOS on CRMACTIVIDADESCONTACTOS.IdContacto = CRMCONTACTOS.IdContacto where upper(CRMCONTACTOS.Nombre collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%') or upper(CRMCONTACTOS.Apellido1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%') or upper(CRMCONTACTOS.Apellido2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += getSQLByFilters2(true, tipoActiva, tipoActividad, tipoPrioridad, usuario,estado);

                sql += " union ";
                // Matches activities through the name of their account.
                sql += "select CRMACTIVIDADES.* from CRMACTIVIDADES  inner join CRMCUENTAS on CRMACTIVIDADES.IdCuenta = CRMCUENTAS.IdCuenta where upper(CRMCUENTAS.Nombre collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += getSQLByFilters2(true, tipoActiva, tipoActividad, tipoPrioridad, usuario, estado);

                sql += " union ";
                // Matches activities through the name of their opportunity; UNION removes a row
                // found by more than one branch.
                sql += "select CRMACTIVIDADES.* from CRMACTIVIDADES  inner join CRMOPORTUNIDADES on CRMACTIVIDADES.IdOportunidad = CRMOPORTUNIDADES.IdOportunidad where upper(CRMOPORTUNIDADES.Nombre collate utf8_unicode_ci) like upper('%" + Converter.fixString(searchText) + "%')";
                sql += getSQLByFilters2(true, tipoActiva, tipoActividad, tipoPrioridad, usuario,estado);
            }

            // The trailing ORDER BY sorts the whole union: newest FechaInicio first, then later
            // HoraInicio and MinutoInicio first, with Prioridad ascending breaking ties.
            sql += " order by FechaInicio desc, HoraInicio desc, MinutoInicio desc, Prioridad asc";

            return sql;
        }

        /// <summary>
        /// Returns only the filter tail for one SELECT; existWhere says whether that SELECT already
        /// has a WHERE, and it is switched to true after each appended condition so the first
        /// condition gets " where" and the rest get " and".
        /// </summary>
        private string getSQLByFilters2(bool existWhere, string tipoActiva, string tipoActividad, string tipoPrioridad, string usuario,string estado)
        {
            string sql = string.Empty;

            // "Todas" or empty means no activity-state window; the three named values pick a state
            // together with a time test against the clock.
            if (!string.IsNullOrEmpty(tipoActiva) && tipoActiva != "Todas")
            {
                switch (tipoActiva)
                {
                    case "Activas vigentes":

                        sql += existWhere ? " and" : " where";
                        // Keeps 'PROC' activities that have started: no start date, the DateUtil
                        // null-date value, a date before today, or today with the hour before now,
                        // or the same hour and minute at or before now. Hours and minutes are
                        // formatted with two digits ("00") so the text comparison orders like
                        // numbers: at 14:05 a row for today with HoraInicio '14' and MinutoInicio
                        // '03' passes, '09' < '14' passes, '15' does not.
                        sql += " Estado='PROC' and (FechaInicio is null or FechaInicio = "+ DateUtil.getDateRepresentation(DateUtil.NullValueGenexus) +" or FechaInicio < " + DateUtil.getDateRepresentation(DateTime.Today) + " or (FechaInicio = " + DateUtil.getDateRepresentation(DateTime.Today) + " and (HoraInicio is null or HoraInicio < '" + System.DateTime.Now.Hour.ToString("00") + "' or (HoraInicio = '" + System.DateTime.Now.Hour.ToString("00") + "'" +
                                                                        "and (MinutoInicio is null or MinutoInicio <= '" + System.DateTime.Now.Minute.ToString("00") + "')))))";
                        break;

                    case "Activas a futuro":

                        sql += existWhere ? " and" : " where";
                        // Mirror image for activities still to start: later date, later hour, or
                        // same hour with minute at or after now. Rows without a start date match
                        // both this and Activas vigentes, as does a row starting in the current
                        // minute.
                        sql += " Estado='PROC' and (FechaInicio is null or FechaInicio = " + DateUtil.getDateRepresentation(DateUtil.NullValueGenexus) + " or FechaInicio > " + DateUtil.getDateRepresentation(DateTime.Today) + " or (FechaInicio = " + DateUtil.getDateRepresentation(DateTime.Today) + " and (HoraInicio is null or HoraInicio > '" + System.DateTime.Now.Hour.ToString("00") + "' or (HoraInicio = '" + System.DateTime.Now.Hour.ToString("00") + "'" +
                                                                        "and (MinutoInicio is null or MinutoInicio >= '" + System.DateTime.Now.Minute.ToString("00") + "')))))";
                        break;

                    case "Histórico":

                        sql += existWhere ? " and" : " where";
                        // Histórico selects completed activities only, with no time test.
                        sql += " Estado='COMP'";
                        break;
                }

                existWhere = true;
            }

            // Activity type, exact match; "Todas" or empty disables it.
            if (!string.IsNullOrEmpty(tipoActividad) && tipoActividad != "Todas")
            {
                sql += existWhere ? " and" : " where";
                sql += " TipoActividad = '" + Converter.fixString(tipoActividad) + "'";

                existWhere = true;
            }

            // Priority, exact match; "Todas" or empty disables it.
            if (!string.IsNullOrEmpty(tipoPrioridad) && tipoPrioridad != "Todas")
            {
                sql += existWhere ? " and" : " where";
                sql += " Prioridad = '" + Converter.fixString(tipoPrioridad) + "'";

                existWhere = true;
            }                        

            // Explicit state, with the same "Todas" sentinel; it is added after the tipoActiva
            // block, so both state conditions apply together.
            if (!string.IsNullOrEmpty(estado) && estado != "Todas")
            {
                sql += existWhere ? " and" : " where";
                sql += " Estado = '" + Converter.fixString(estado) + "'";

                existWhere = true;
            }

            // Assignee last; existWhere is not updated afterwards because no further condition
            // follows.
            if (!string.IsNullOrEmpty(usuario))
            {
                sql += existWhere ? " and" : " where";
                sql += " Asignada = '" + Converter.fixString(usuario) + "'";
            }

            return sql;
        }

        /// <summary>
        /// Called with the reader of a query run by the inherited read methods; it appends one
        /// entity per row to the existing contents without clearing them first.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                // Each entity receives the container's dataBaseAccess, so later operations on the
                // entity use the same connection object as the container.
                CRMActividadesDataBase entity = new CRMActividadesDataBase(dataBaseAccess);
                // The entity reads its fields from the reader's current row, which must be done
                // before the next Read advances it.
                entity.load(reader);
                this.Add(entity);
            }
        }

		/// <summary>
		/// Trunca la tabla.
		/// </summary>
		public override void truncate() 
		{
			// Removes every row of crmactividades through the inherited truncate helper.
			string sql = "truncate table crmactividades";
			truncate(sql);
		}

        /// <summary>
        /// Counts the rows of the report listing that ReadCrmInformesPaginado pages through. It
        /// reads lista[0] to lista[19] (at least 20 entries, including index 19 always) and
        /// listaFechas[2] and [3] always (at least 4 entries); lista[14] and lista[16] are only
        /// read when lista[13] or lista[15] is set.
        /// </summary>
        public  int CountCrmInformesPaginado(List<string> lista, List<DateTime> listaFechas)
        {
            // LISTA_ACTIVIDADES unites two SELECTs: 'CUE' activities with their account's NOMBRE,
            // CODIGO and IDCUENTA, and 'OPO' activities whose opportunity row has
            // IDOPORTUNIDADVERSIONACTIVA = 'S', with the opportunity NOMBRE and its IDOPORTUNIDAD
            // placed in both the CODIGO and IDCUENTA positions. UNION takes column names from the
            // first SELECT, so for 'OPO' rows CODIGO holds the opportunity id; activities with any
            // other TIPORELACION are not in the set at all. CONTACTO is IDCONTACTO for non-'EVE'
            // activities and the smallest linked contact id for 'EVE'; NOTA is the highest IDNOTA,
            // joined back so each activity carries that one note.
            string sql = " SELECT count(*) as cantidad " +
                        " FROM" +
                        " (  SELECT" +
                        "   CRMACTIVIDADES.IDACTIVIDAD,"+
                        "   CRMACTIVIDADES.DESCRIPCION,"+
                        "   CRMACTIVIDADES.TIPOACTIVIDAD,"+
                        "   CRMACTIVIDADES.TIPORELACION,"+
                        "   CRMCUENTAS.NOMBRE,"+
                        "   CRMCUENTAS.CODIGO,"+
                        "   CRMCUENTAS.IDCUENTA,"+
                        "   CRMACTIVIDADES.FECHAFIN,"+
                        "   CRMACTIVIDADES.HORAFIN,"+
                        "   CRMACTIVIDADES.MINUTOFIN,"+
                        "   CRMACTIVIDADES.ESTADO,"+
                        "   CRMACTIVIDADES.PRIORIDAD,"+
                        "   IF(CRMACTIVIDADES.TIPOACTIVIDAD <> 'EVE', CRMACTIVIDADES.IDCONTACTO," +
                        "                 (SELECT MIN(IDCONTACTO) FROM CRMACTIVIDADESCONTACTOS WHERE CRMACTIVIDADESCONTACTOS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD)) CONTACTO," +
                        "   (SELECT MAX(IDNOTA) FROM CRMACTIVIDADESNOTAS WHERE CRMACTIVIDADESNOTAS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD) NOTA," +
                        "   CRMACTIVIDADES.ASIGNADA,"+
                        "   CRMACTIVIDADES.USUARIO,"+
                        "   CRMACTIVIDADES.FECHAALTA"+
                        "  FROM"+
                        " CRMACTIVIDADES LEFT JOIN CRMCUENTAS ON"+
                        "  (CRMACTIVIDADES.IDCUENTA = CRMCUENTAS.IDCUENTA)"+
                        "  WHERE"+
                        " CRMACTIVIDADES.TIPORELACION = 'CUE'"+
                        " UNION"+
                        " SELECT"+
                        "   CRMACTIVIDADES.IDACTIVIDAD,"+
                        "   CRMACTIVIDADES.DESCRIPCION,"+
                        "   CRMACTIVIDADES.TIPOACTIVIDAD,"+
                        "   CRMACTIVIDADES.TIPORELACION,"+
                        "   CRMOPORTUNIDADES.NOMBRE,"+
                        "   CRMOPORTUNIDADES.IDOPORTUNIDAD,"+
                        "   CRMOPORTUNIDADES.IDOPORTUNIDAD,"+
                        "   CRMACTIVIDADES.FECHAFIN,"+
                        "   CRMACTIVIDADES.HORAFIN,"+
                        "   CRMACTIVIDADES.MINUTOFIN,"+
                        "   CRMACTIVIDADES.ESTADO,"+
                        "   CRMACTIVIDADES.PRIORIDAD,"+
                        "   IF(CRMACTIVIDADES.TIPOACTIVIDAD <> 'EVE', CRMACTIVIDADES.IDCONTACTO," +
                        "                 (SELECT MIN(IDCONTACTO) FROM CRMACTIVIDADESCONTACTOS WHERE CRMACTIVIDADESCONTACTOS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD)) CONTACTO," +
                        "   (SELECT MAX(IDNOTA) FROM CRMACTIVIDADESNOTAS WHERE CRMACTIVIDADESNOTAS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD) NOTA," +
                        "   CRMACTIVIDADES.ASIGNADA,"+
                        "   CRMACTIVIDADES.USUARIO,"+
                        "   CRMACTIVIDADES.FECHAALTA"+
                        "  FROM"+
                        " CRMACTIVIDADES LEFT JOIN CRMOPORTUNIDADES ON"+
                        "  (CRMACTIVIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD)"+
                        "  WHERE"+
                        " CRMACTIVIDADES.TIPORELACION = 'OPO' AND"+
                        " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S'"+
                        "   ) LISTA_ACTIVIDADES LEFT JOIN CRMCONTACTOS ON"+
                        "  (LISTA_ACTIVIDADES.CONTACTO = CRMCONTACTOS.IDCONTACTO)"+
                        "  LEFT JOIN IDIOMAS ON"+
                        "  (CRMCONTACTOS.IDIDIOMA = IDIOMAS.IDIDIOMA)"+
                        "  LEFT JOIN CPOSTALE ON"+
                        "  (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)"+
                        "  LEFT JOIN PROVINCI ON"+
                        "  (CPOSTALE.REGICOD = PROVINCI.REGICOD)"+
                        "  LEFT JOIN PAIS ON"+
                        "  (PROVINCI.PAISCOD = PAIS.PAISCOD)"+
                        "  LEFT JOIN CRMACTIVIDADESNOTAS ON"+
                        "  (LISTA_ACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESNOTAS.IDACTIVIDAD AND"+
                        "  LISTA_ACTIVIDADES.NOTA = CRMACTIVIDADESNOTAS.IDNOTA)"+
                        "  WHERE LISTA_ACTIVIDADES.IDACTIVIDAD > 0 ";

            // Taken once so all relative windows in this count refer to the same instant.
            DateTime fecha = DateTime.Now;

            // The report search spans the activity description, the account or opportunity NOMBRE,
            // the contact's names, phones and MAIL, and the text of the highest-numbered note;
            // contact and note columns come from LEFT JOINs, so an activity without them can still
            // match on its own fields.
            if (!string.IsNullOrEmpty(lista[0]))
            {
                sql += " and (     upper(LISTA_ACTIVIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(LISTA_ACTIVIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMACTIVIDADESNOTAS.NOTA collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') ) ";
            }

            // Same modes as countByFilters, applied to the LISTA_ACTIVIDADES columns; an unknown
            // mode adds nothing.
            switch (lista[1])
            {
                case "Pendientes":

                    sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        // Pending activities due up to now, or carrying the '0001-01-01'
                        // placeholder end date.
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "Hoy")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN = " + DateUtil.getCompleteDateRepresentation(fecha) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimaSemana")
                    {
                        // Read as (last seven days including today) OR placeholder date, because
                        // AND binds before OR.
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-6)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoMes")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-30)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoSemestre")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-180)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoAño")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-365)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[5] == "Todos")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                case "Futuras":

                    sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        // Future means FECHAFIN strictly after the captured instant.
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha);
                    }

                    if (lista[2] == "ProximaSemana")
                    {
                        // Window after now+1 day and up to now+8 days, as in the other listings.
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(8));
                    }

                    if (lista[2] == "ProximoMes")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(31));
                    }

                    if (lista[2] == "ProximoSemestre")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(181));
                    }

                    if (lista[2] == "ProximoAño")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(366));
                    }

                    if (lista[5] == "Todos")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                case "Completadas":

                    // Completed activities; the date range comes from listaFechas[0] and [1].
                    sql += " AND LISTA_ACTIVIDADES.ESTADO = 'COMP' ";

                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        // Here only the bound itself is appended; no '0001-01-01' test is added,
                        // so for a given upper bound rows with that placeholder are counted, since
                        // they are earlier than any upper bound given.
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    break;
                case "Todas":

                    // Todas: optional FECHAFIN range without a state restriction unless lista[5]
                    // names one.
                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    if (lista[5] == "Completadas")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'COMP' ";
                    }

                    break;
            }

            // Type, priority, country, language, assignee and relation filters below follow the
            // same rules and sentinels as in countByFilters, now applied to LISTA_ACTIVIDADES.
            if (!string.IsNullOrEmpty(lista[6]) && lista[6] != "Todas")
            {
                sql += " AND LISTA_ACTIVIDADES.TIPOACTIVIDAD ='" + Converter.fixString(lista[6]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[7]) && lista[7] != "Todas")
            {
                sql += " AND LISTA_ACTIVIDADES.PRIORIDAD ='" + Converter.fixString(lista[7]) + "'";
            }

            // Country filter; the inner SELECTs read CRMACTIVIDADES directly, and the IN test then
            // keeps matching ids from LISTA_ACTIVIDADES.
            if (!string.IsNullOrEmpty(lista[8]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES " +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +

                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN ('TAR','LLA') AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +

                        " UNION" +

                        " SELECT  CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON " +
                        " (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON " +
                        " (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            // Language filter through the contacts' IDIDIOMA, split by activity type as before.
            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN " +
                        " ('TAR','LLA') AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " UNION" +
                        " SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM " +
                        " CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            if (!string.IsNullOrEmpty(lista[10]))
            {
                sql += " AND LISTA_ACTIVIDADES.ASIGNADA ='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]) && lista[11] != "Todos")
            {
                sql += " AND LISTA_ACTIVIDADES.TIPORELACION ='" + Converter.fixString(lista[11]) + "'";
            }

            // Contact filter: an activity passes when lista[12] is its own IDCONTACTO or appears
            // for it in CRMACTIVIDADESCONTACTOS, so for 'EVE' activities every linked contact
            // counts, not only the CONTACTO picked for display.
            if (!string.IsNullOrEmpty(lista[12]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN (SELECT DISTINCT IDACTIVIDAD FROM (SELECT IDACTIVIDAD FROM CRMACTIVIDADES WHERE IDCONTACTO = '" + Converter.fixString(lista[12]) + "' UNION SELECT  IDACTIVIDAD FROM CRMACTIVIDADESCONTACTOS WHERE IDCONTACTO = '" + Converter.fixString(lista[12]) + "' ) AS LISTACONTACTOS ORDER BY IDACTIVIDAD) ";
            }

            // Opportunity filter; lista[14] equal to the exact text "True" widens it to associated
            // opportunities, any other value keeps only the direct match.
            if (!string.IsNullOrEmpty(lista[13]))
            {
                if (lista[14] == "True")
                {
                    // The direct part compares CODIGO, which for 'OPO' rows holds the opportunity
                    // id. The first inner SELECT adds activities of the opportunity that lista[13]
                    // names in its IDOPORTUNIDADASOCIADA; the second adds activities of
                    // opportunities that name lista[13] as theirs. Both sides must have
                    // IDOPORTUNIDADVERSIONACTIVA = 'S', and the outer parentheses keep the OR from
                    // escaping the AND chain. Example: if opportunity 8 has IDOPORTUNIDADASOCIADA
                    // 5, filtering by 5 or by 8 both return the activities of 5 and 8.
                    sql += " AND ("+
                            " LISTA_ACTIVIDADES.TIPORELACION = 'OPO' AND LISTA_ACTIVIDADES.CODIGO = '" + Converter.fixString(lista[13]) + "'" +
                            " OR LISTA_ACTIVIDADES.IDACTIVIDAD IN ("+
                            " SELECT IDACTIVIDAD FROM " +
                            " ( SELECT CRMACTIVIDADES.IDACTIVIDAD FROM " +
                            " CRMOPORTUNIDADES CRMOPORTUNIDADES1 INNER JOIN CRMOPORTUNIDADES CRMOPORTUNIDADES2 ON" +
                            " (CRMOPORTUNIDADES1.IDOPORTUNIDADASOCIADA = CRMOPORTUNIDADES2.IDOPORTUNIDAD)" +
                            "   LEFT JOIN CRMACTIVIDADES ON (CRMOPORTUNIDADES2.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD) " +
                            " WHERE CRMOPORTUNIDADES1.IDOPORTUNIDAD = '" + Converter.fixString(lista[13]) + "' AND CRMOPORTUNIDADES1.IDOPORTUNIDADVERSIONACTIVA = 'S' AND " +
                            " CRMOPORTUNIDADES2.IDOPORTUNIDADVERSIONACTIVA = 'S' AND CRMACTIVIDADES.TIPORELACION = 'OPO' UNION SELECT CRMACTIVIDADES.IDACTIVIDAD " +
                            " FROM CRMOPORTUNIDADES CRMOPORTUNIDADES1 INNER JOIN CRMOPORTUNIDADES CRMOPORTUNIDADES2 ON (CRMOPORTUNIDADES1.IDOPORTUNIDAD = CRMOPORTUNIDADES2.IDOPORTUNIDAD) " +
                            " LEFT JOIN CRMACTIVIDADES ON (CRMOPORTUNIDADES2.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD) " +
                            " WHERE CRMOPORTUNIDADES1.IDOPORTUNIDADASOCIADA = '" + Converter.fixString(lista[13]) + "' AND CRMOPORTUNIDADES1.IDOPORTUNIDADVERSIONACTIVA = 'S' AND " +
                            " CRMOPORTUNIDADES2.IDOPORTUNIDADVERSIONACTIVA = 'S' AND CRMACTIVIDADES.TIPORELACION = 'OPO' ) AS LISTA_OPORTUNIDADES_INDIRECTAS)" +
                            " )";
                }
                else
                {
                    // Direct match only: 'OPO' rows whose CODIGO equals the opportunity id.
                    sql += "AND LISTA_ACTIVIDADES.TIPORELACION = 'OPO' AND LISTA_ACTIVIDADES.CODIGO = '" + Converter.fixString(lista[13]) + "'";                
                }
            }

            // Account filter; lista[16] equal to "True" also takes accounts associated with
            // lista[15].
            if (!string.IsNullOrEmpty(lista[15]))
            {
                if (lista[16] == "True")
                {
                    // CRMCUENTASASOCIADAS is read in both directions: accounts listed as
                    // associated with lista[15] and accounts that list lista[15] as associated.
                    // Their 'CUE' activities are added to the direct match, so with a pair (4, 9)
                    // stored once, filtering by 4 or by 9 returns the activities of both accounts.
                    sql += " AND ("+
                            " LISTA_ACTIVIDADES.TIPORELACION = 'CUE' AND LISTA_ACTIVIDADES.IDCUENTA = '" + Converter.fixString(lista[15]) + "'" +
                            " OR" +
                            " LISTA_ACTIVIDADES.IDACTIVIDAD IN (" +
                            " SELECT DISTINCT IDACTIVIDAD FROM" +
                            " ( SELECT IDCUENTAASOCIADA CUENTA " +
                            " FROM CRMCUENTASASOCIADAS WHERE IDCUENTA = '" + Converter.fixString(lista[15]) + "' UNION SELECT IDCUENTA CUENTA FROM CRMCUENTASASOCIADAS " +
                            " WHERE IDCUENTAASOCIADA = '" + Converter.fixString(lista[15]) + "' ) AS LISTA_CUENTAS_INDIRECTAS LEFT JOIN CRMACTIVIDADES ON " +
                            " (LISTA_CUENTAS_INDIRECTAS.CUENTA = CRMACTIVIDADES.IDCUENTA) WHERE CRMACTIVIDADES.TIPORELACION = 'CUE' )" +
                            " )";
                }
                else
                {
                    // Direct match only, on IDCUENTA, which for 'CUE' rows is the account id.
                    sql += "AND LISTA_ACTIVIDADES.TIPORELACION = 'CUE' AND LISTA_ACTIVIDADES.IDCUENTA = '" + Converter.fixString(lista[15]) + "'";
                }
            }

            // FECHAALTA range from listaFechas[2] and [3]; DateTime.MinValue leaves that side
            // open, and these two entries are read on every call.
            if (listaFechas[2] != DateTime.MinValue)
            {
                sql += " AND LISTA_ACTIVIDADES.FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[2]) + " ";
            }

            if (listaFechas[3] != DateTime.MinValue)
            {
                sql += " AND LISTA_ACTIVIDADES.FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[3]) + " ";
            }

            // Exact match on the USUARIO column of the activity; empty means any user.
            if (!string.IsNullOrEmpty(lista[19]))
            {
                sql += " AND LISTA_ACTIVIDADES.USUARIO ='" + Converter.fixString(lista[19]) + "'";
            }

            // The count covers the same joined set as the report page, so it counts activity rows
            // after the LEFT JOINs.
            return readInt(sql, "cantidad", false);
        }

        /// <summary>
        /// Loads one page of the report set counted by CountCrmInformesPaginado; both methods share
        /// the LISTA_ACTIVIDADES subquery and every filter block, and must be changed together.
        /// </summary>
        public void ReadCrmInformesPaginado(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            // The outer SELECT renames the shared columns for display: NOMBRE and CODIGO become
            // NOMBRERELACION and CODIGORELACION, contact, note and language names get their own
            // aliases, and PAIS adds country name and code. All of these come from LEFT JOINs, so
            // they are null when an activity has no contact, note, postal code or country.
            string sql = " SELECT" +
                        "   LISTA_ACTIVIDADES.IDACTIVIDAD,"+
                        "   LISTA_ACTIVIDADES.DESCRIPCION,"+
                        "   LISTA_ACTIVIDADES.TIPOACTIVIDAD,"+
                        "   LISTA_ACTIVIDADES.TIPORELACION,"+
                        "   LISTA_ACTIVIDADES.NOMBRE AS NOMBRERELACION,"+
                        "   LISTA_ACTIVIDADES.CODIGO AS CODIGORELACION,"+
                        "   LISTA_ACTIVIDADES.IDCUENTA,"+
                        "   LISTA_ACTIVIDADES.FECHAFIN,"+
                        "   LISTA_ACTIVIDADES.HORAFIN,"+
                        "   LISTA_ACTIVIDADES.MINUTOFIN,"+
                        "   LISTA_ACTIVIDADES.ESTADO,"+
                        "   LISTA_ACTIVIDADES.PRIORIDAD,"+
                        "   CRMCONTACTOS.NOMBRE AS NOMBRECONTACTO,"+
                        "   CRMCONTACTOS.APELLIDO1,"+
                        "   CRMCONTACTOS.APELLIDO2,"+
                        "   LISTA_ACTIVIDADES.CONTACTO,"+
                        "   CRMCONTACTOS.TELEFONOFIJO,"+
                        "   CRMCONTACTOS.TELEFONOMOVIL,"+
                        "   CRMCONTACTOS.MAIL,"+
                        "   CRMACTIVIDADESNOTAS.NOTA,"+
                        "   CRMACTIVIDADESNOTAS.FECHA AS FECHANOTA,"+
                        "   CRMACTIVIDADESNOTAS.USUARIO AS USUARIONOTA,"+
                        "   IDIOMAS.IDIDIOMA,"+
                        "   IDIOMAS.NOMBRE AS NOMBREIDIOMA,"+
                        "   IDIOMAS.CODIGO AS CODIGOIDIOMA,"+
                        "   PAIS.PAISNOM, PAIS.PAISCOD,"+
                        "   LISTA_ACTIVIDADES.ASIGNADA,"+
                        "   LISTA_ACTIVIDADES.USUARIO,"+
                        "   LISTA_ACTIVIDADES.FECHAALTA"+
                        "  FROM" +
                        " (  SELECT" +
                        "   CRMACTIVIDADES.IDACTIVIDAD," +
                        "   CRMACTIVIDADES.DESCRIPCION," +
                        "   CRMACTIVIDADES.TIPOACTIVIDAD," +
                        "   CRMACTIVIDADES.TIPORELACION," +
                        "   CRMCUENTAS.NOMBRE," +
                        "   CRMCUENTAS.CODIGO," +
                        "   CRMCUENTAS.IDCUENTA," +
                        "   CRMACTIVIDADES.FECHAFIN," +
                        "   CRMACTIVIDADES.HORAFIN," +
                        "   CRMACTIVIDADES.MINUTOFIN," +
                        "   CRMACTIVIDADES.ESTADO," +
                        "   CRMACTIVIDADES.PRIORIDAD," +
                        "   IF(CRMACTIVIDADES.TIPOACTIVIDAD <> 'EVE', CRMACTIVIDADES.IDCONTACTO," +
                        "                 (SELECT MIN(IDCONTACTO) FROM CRMACTIVIDADESCONTACTOS WHERE CRMACTIVIDADESCONTACTOS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD)) CONTACTO," +
                        "   (SELECT MAX(IDNOTA) FROM CRMACTIVIDADESNOTAS WHERE CRMACTIVIDADESNOTAS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD) NOTA," +
                        "   CRMACTIVIDADES.ASIGNADA," +
                        "   CRMACTIVIDADES.USUARIO," +
                        "   CRMACTIVIDADES.FECHAALTA" +
                        "  FROM" +
                        " CRMACTIVIDADES LEFT JOIN CRMCUENTAS ON" +
                        "  (CRMACTIVIDADES.IDCUENTA = CRMCUENTAS.IDCUENTA)" +
                        "  WHERE" +
                        " CRMACTIVIDADES.TIPORELACION = 'CUE'" +
                        " UNION" +
                        " SELECT" +
                        "   CRMACTIVIDADES.IDACTIVIDAD," +
                        "   CRMACTIVIDADES.DESCRIPCION," +
                        "   CRMACTIVIDADES.TIPOACTIVIDAD," +
                        "   CRMACTIVIDADES.TIPORELACION," +
                        "   CRMOPORTUNIDADES.NOMBRE," +
                        "   CRMOPORTUNIDADES.IDOPORTUNIDAD," +
                        "   CRMOPORTUNIDADES.IDOPORTUNIDAD," +
                        "   CRMACTIVIDADES.FECHAFIN," +
                        "   CRMACTIVIDADES.HORAFIN," +
                        "   CRMACTIVIDADES.MINUTOFIN," +
                        "   CRMACTIVIDADES.ESTADO," +
                        "   CRMACTIVIDADES.PRIORIDAD," +
                        "   IF(CRMACTIVIDADES.TIPOACTIVIDAD <> 'EVE', CRMACTIVIDADES.IDCONTACTO," +
                        "                 (SELECT MIN(IDCONTACTO) FROM CRMACTIVIDADESCONTACTOS WHERE CRMACTIVIDADESCONTACTOS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD)) CONTACTO," +
                        "   (SELECT MAX(IDNOTA) FROM CRMACTIVIDADESNOTAS WHERE CRMACTIVIDADESNOTAS.IDACTIVIDAD = CRMACTIVIDADES.IDACTIVIDAD) NOTA," +
                        "   CRMACTIVIDADES.ASIGNADA," +
                        "   CRMACTIVIDADES.USUARIO," +
                        "   CRMACTIVIDADES.FECHAALTA" +
                        "  FROM" +
                        " CRMACTIVIDADES LEFT JOIN CRMOPORTUNIDADES ON" +
                        "  (CRMACTIVIDADES.IDOPORTUNIDAD = CRMOPORTUNIDADES.IDOPORTUNIDAD)" +
                        "  WHERE" +
                        " CRMACTIVIDADES.TIPORELACION = 'OPO' AND" +
                        " CRMOPORTUNIDADES.IDOPORTUNIDADVERSIONACTIVA = 'S'" +
                        "   ) LISTA_ACTIVIDADES LEFT JOIN CRMCONTACTOS ON" +
                        "  (LISTA_ACTIVIDADES.CONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        "  LEFT JOIN IDIOMAS ON" +
                        "  (CRMCONTACTOS.IDIDIOMA = IDIOMAS.IDIDIOMA)" +
                        "  LEFT JOIN CPOSTALE ON" +
                        "  (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        "  LEFT JOIN PROVINCI ON" +
                        "  (CPOSTALE.REGICOD = PROVINCI.REGICOD)" +
                        "  LEFT JOIN PAIS ON" +
                        "  (PROVINCI.PAISCOD = PAIS.PAISCOD)" +
                        "  LEFT JOIN CRMACTIVIDADESNOTAS ON" +
                        "  (LISTA_ACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESNOTAS.IDACTIVIDAD AND" +
                        "  LISTA_ACTIVIDADES.NOTA = CRMACTIVIDADESNOTAS.IDNOTA)" +
                        "  WHERE LISTA_ACTIVIDADES.IDACTIVIDAD > 0 ";

            // Captured once for this statement; the matching count reads its own clock, so calls
            // across midnight can differ.
            DateTime fecha = DateTime.Now;

            // Same text search as the count, including the latest note's text.
            if (!string.IsNullOrEmpty(lista[0]))
            {
                sql += " and (     upper(LISTA_ACTIVIDADES.DESCRIPCION collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(LISTA_ACTIVIDADES.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.NOMBRE collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.APELLIDO1 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.APELLIDO2 collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.TELEFONOFIJO collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.TELEFONOMOVIL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMCONTACTOS.MAIL collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') or upper(CRMACTIVIDADESNOTAS.NOTA collate utf8_unicode_ci) like upper('%" + Converter.fixString(lista[0]) + "%') ) ";
            }

            switch (lista[1])
            {
                case "Pendientes":

                    sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        // Pending window ending now, with the '0001-01-01' placeholder always
                        // accepted.
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "Hoy")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN = " + DateUtil.getCompleteDateRepresentation(fecha) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimaSemana")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-6)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoMes")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-30)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[2] == "UltimoSemestre")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-180)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    // Called on day 20, the year window starts 365 days earlier at the same time
                    // of day.
                    if (lista[2] == "UltimoAño")
                    {
                        sql += " AND (LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha) + " AND " +
                                        " LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(-365)) + " OR LISTA_ACTIVIDADES.FECHAFIN = '0001-01-01') ";
                    }

                    if (lista[5] == "Todos")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                // Future activities, never including the placeholder date, since none of these
                // tests mentions it.
                case "Futuras":

                    sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";

                    if (lista[2] == "Todos")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha);
                    }

                    if (lista[2] == "ProximaSemana")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(8));
                    }

                    if (lista[2] == "ProximoMes")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(31));
                    }

                    if (lista[2] == "ProximoSemestre")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(181));
                    }

                    if (lista[2] == "ProximoAño")
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN > " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(1)) + " AND " +
                                                                " LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(fecha.AddDays(366));
                    }

                    if (lista[5] == "Todos")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO <> 'COMP' ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    break;
                // Completed activities with an optional end-date range and no placeholder
                // exclusion, matching the count.
                case "Completadas":

                    sql += " AND LISTA_ACTIVIDADES.ESTADO = 'COMP' ";

                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    break;
                // Any state unless lista[5] names one; FECHAFIN range optional.
                case "Todas":

                    if (listaFechas[0] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN >= " + DateUtil.getCompleteDateRepresentation(listaFechas[0]) + " ";
                    }

                    if (listaFechas[1] != DateTime.MinValue)
                    {
                        sql += " AND LISTA_ACTIVIDADES.FECHAFIN <= " + DateUtil.getCompleteDateRepresentation(listaFechas[1]) + " ";
                    }

                    if (lista[5] == "NoIniciada")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'NOIN' ";
                    }

                    if (lista[5] == "EnProceso")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'PROC' ";
                    }

                    if (lista[5] == "Completadas")
                    {
                        sql += " AND LISTA_ACTIVIDADES.ESTADO = 'COMP' ";
                    }

                    break;
            }           

            if (!string.IsNullOrEmpty(lista[6]) && lista[6] != "Todas")
            {
                sql += " AND LISTA_ACTIVIDADES.TIPOACTIVIDAD ='" + Converter.fixString(lista[6]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[7]) && lista[7] != "Todas")
            {
                sql += " AND LISTA_ACTIVIDADES.PRIORIDAD ='" + Converter.fixString(lista[7]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[8]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES " +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD) " +

                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN ('TAR','LLA') AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +

                        " UNION" +

                        " SELECT  CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON " +
                        " (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON " +
                        " (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " INNER JOIN CPOSTALE ON " +
                        " (CRMCONTACTOS.CODIGOPOSTAL1 = CPOSTALE.CPOSCOD)" +
                        " INNER JOIN PROVINCI ON (CPOSTALE.REGICOD = PROVINCI.REGICOD)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND PROVINCI.PAISCOD = '" + Converter.fixString(lista[8]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            if (!string.IsNullOrEmpty(lista[9]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN ( SELECT DISTINCT IDACTIVIDAD FROM ( SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM CRMACTIVIDADES" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADES.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE CRMACTIVIDADES.TIPOACTIVIDAD IN " +
                        " ('TAR','LLA') AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " UNION" +
                        " SELECT CRMACTIVIDADES.IDACTIVIDAD" +
                        " FROM " +
                        " CRMACTIVIDADES" +
                        " INNER JOIN CRMACTIVIDADESCONTACTOS ON (CRMACTIVIDADES.IDACTIVIDAD = CRMACTIVIDADESCONTACTOS.IDACTIVIDAD)" +
                        " INNER JOIN CRMCONTACTOS ON (CRMACTIVIDADESCONTACTOS.IDCONTACTO = CRMCONTACTOS.IDCONTACTO)" +
                        " WHERE " +
                        " CRMACTIVIDADES.TIPOACTIVIDAD = 'EVE' AND CRMCONTACTOS.IDIDIOMA = '" + Converter.fixString(lista[9]) + "'" +
                        " ) FILTROPAIS ORDER BY IDACTIVIDAD )";
            }

            if (!string.IsNullOrEmpty(lista[10]))
            {
                sql += " AND LISTA_ACTIVIDADES.ASIGNADA ='" + Converter.fixString(lista[10]) + "'";
            }

            if (!string.IsNullOrEmpty(lista[11]) && lista[11] != "Todos")
            {
                sql += " AND LISTA_ACTIVIDADES.TIPORELACION ='" + Converter.fixString(lista[11]) + "'";
            }

            // Contact filter covering both the activity's own contact and its linked contacts.
            if (!string.IsNullOrEmpty(lista[12]))
            {
                sql += " AND LISTA_ACTIVIDADES.IDACTIVIDAD IN (SELECT DISTINCT IDACTIVIDAD FROM (SELECT IDACTIVIDAD FROM CRMACTIVIDADES WHERE IDCONTACTO = '" + Converter.fixString(lista[12]) + "' UNION SELECT  IDACTIVIDAD FROM CRMACTIVIDADESCONTACTOS WHERE IDCONTACTO = '" + Converter.fixString(lista[12]) + "' ) AS LISTACONTACTOS ORDER BY IDACTIVIDAD) ";
            }

            // Opportunity filter; same direct and associated logic as the count method.
            if (!string.IsNullOrEmpty(lista[13]))
            {
                if (lista[14] == "True")
                {
                    sql += " AND (" +
                            " LISTA_ACTIVIDADES.TIPORELACION = 'OPO' AND LISTA_ACTIVIDADES.CODIGO = '" + Converter.fixString(lista[13]) + "'" +
                            " OR LISTA_ACTIVIDADES.IDACTIVIDAD IN (" +
                            " SELECT IDACTIVIDAD FROM " +
                            " ( SELECT CRMACTIVIDADES.IDACTIVIDAD FROM " +
                            " CRMOPORTUNIDADES CRMOPORTUNIDADES1 INNER JOIN CRMOPORTUNIDADES CRMOPORTUNIDADES2 ON" +
                            " (CRMOPORTUNIDADES1.IDOPORTUNIDADASOCIADA = CRMOPORTUNIDADES2.IDOPORTUNIDAD)" +
                            "   LEFT JOIN CRMACTIVIDADES ON (CRMOPORTUNIDADES2.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD) " +
                            " WHERE CRMOPORTUNIDADES1.IDOPORTUNIDAD = '" + Converter.fixString(lista[13]) + "' AND CRMOPORTUNIDADES1.IDOPORTUNIDADVERSIONACTIVA = 'S' AND " +
                            " CRMOPORTUNIDADES2.IDOPORTUNIDADVERSIONACTIVA = 'S' AND CRMACTIVIDADES.TIPORELACION = 'OPO' UNION SELECT CRMACTIVIDADES.IDACTIVIDAD " +
                            " FROM CRMOPORTUNIDADES CRMOPORTUNIDADES1 INNER JOIN CRMOPORTUNIDADES CRMOPORTUNIDADES2 ON (CRMOPORTUNIDADES1.IDOPORTUNIDAD = CRMOPORTUNIDADES2.IDOPORTUNIDAD) " +
                            " LEFT JOIN CRMACTIVIDADES ON (CRMOPORTUNIDADES2.IDOPORTUNIDAD = CRMACTIVIDADES.IDOPORTUNIDAD) " +
                            " WHERE CRMOPORTUNIDADES1.IDOPORTUNIDADASOCIADA = '" + Converter.fixString(lista[13]) + "' AND CRMOPORTUNIDADES1.IDOPORTUNIDADVERSIONACTIVA = 'S' AND " +
                            " CRMOPORTUNIDADES2.IDOPORTUNIDADVERSIONACTIVA = 'S' AND CRMACTIVIDADES.TIPORELACION = 'OPO' ) AS LISTA_OPORTUNIDADES_INDIRECTAS)" +
                            " )";
                }
                else
                {
                    sql += "AND LISTA_ACTIVIDADES.TIPORELACION = 'OPO' AND LISTA_ACTIVIDADES.CODIGO = '" + Converter.fixString(lista[13]) + "'";
                }
            }

            // Account filter; same direct and associated logic as the count method.
            if (!string.IsNullOrEmpty(lista[15]))
            {
                if (lista[16] == "True")
                {
                    sql += " AND (" +
                            " LISTA_ACTIVIDADES.TIPORELACION = 'CUE' AND LISTA_ACTIVIDADES.IDCUENTA = '" + Converter.fixString(lista[15]) + "'" +
                            " OR" +
                            " LISTA_ACTIVIDADES.IDACTIVIDAD IN (" +
                            " SELECT DISTINCT IDACTIVIDAD FROM" +
                            " ( SELECT IDCUENTAASOCIADA CUENTA " +
                            " FROM CRMCUENTASASOCIADAS WHERE IDCUENTA = '" + Converter.fixString(lista[15]) + "' UNION SELECT IDCUENTA CUENTA FROM CRMCUENTASASOCIADAS " +
                            " WHERE IDCUENTAASOCIADA = '" + Converter.fixString(lista[15]) + "' ) AS LISTA_CUENTAS_INDIRECTAS LEFT JOIN CRMACTIVIDADES ON " +
                            " (LISTA_CUENTAS_INDIRECTAS.CUENTA = CRMACTIVIDADES.IDCUENTA) WHERE CRMACTIVIDADES.TIPORELACION = 'CUE' )" +
                            " )";
                }
                else
                {
                    sql += "AND LISTA_ACTIVIDADES.TIPORELACION = 'CUE' AND LISTA_ACTIVIDADES.IDCUENTA = '" + Converter.fixString(lista[15]) + "'";
                }
            }

            // Creation date range from listaFechas[2] and [3].
            if (listaFechas[2] != DateTime.MinValue)
            {
                sql += " AND LISTA_ACTIVIDADES.FECHAALTA >= " + DateUtil.getCompleteDateRepresentation(listaFechas[2]) + " ";
            }

            if (listaFechas[3] != DateTime.MinValue)
            {
                sql += " AND LISTA_ACTIVIDADES.FECHAALTA <= " + DateUtil.getCompleteDateRepresentation(listaFechas[3]) + " ";
            }

            if (!string.IsNullOrEmpty(lista[19]))
            {
                sql += " AND LISTA_ACTIVIDADES.USUARIO ='" + Converter.fixString(lista[19]) + "'";
            }

            // Ordering by mode; a mode outside these four gets no ORDER BY.
            switch (lista[1])
            {
                case "Pendientes":                    
                case "Completadas":                    
                case "Todas":

                    // Latest end date first, then earlier end time within the same day.
                    sql += " ORDER BY LISTA_ACTIVIDADES.FECHAFIN DESC,LISTA_ACTIVIDADES.HORAFIN,LISTA_ACTIVIDADES.MINUTOFIN ";
                    break;
                case "Futuras":

                    sql += " ORDER BY LISTA_ACTIVIDADES.FECHAFIN DESC,LISTA_ACTIVIDADES.HORAFIN,LISTA_ACTIVIDADES.MINUTOFIN ";
                    break;
            }

            // Runs the statement through readPagination with the caller's begin and end, filling
            // the container with the page.
            readPagination(sql, begin, end, false);
        }
	}// end class
}// end package
