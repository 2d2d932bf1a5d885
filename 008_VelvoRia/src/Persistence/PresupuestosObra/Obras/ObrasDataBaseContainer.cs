/*
 * Loads rows of the OBRAS table into this container as ObrasDataBase objects by building SQL text
 * for each kind of lookup and handing it to the inherited read, readPagination and readInt
 * helpers. load is the hook that turns a data reader into one ObrasDataBase per row and adds each
 * one to the container. Several listings first read UserSg4DataBaseContainer to decide whether to
 * limit works to those linked to the user in USERSG4. They then append a state fragment from
 * buildQueryGxFilterByEstado and a text fragment from buildQueryFilterByText, so the connectors
 * between the pieces have to line up. Count methods rebuild the same where clause as their listing
 * twins, so a count matches the rows that get paged.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Security.Cryptography;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Persistence.PresupuestosObra.Obras
{
    /// <summary>
    /// Container of ObrasDataBase rows. Every public read method replaces the SQL it runs, and
    /// dataBaseAccess comes from the base class and is passed on to each row and to helper
    /// containers.
    /// </summary>
    public class ObrasDataBaseContainer : GenericDataBaseContainer
    {

        /// <summary>
        /// Only forwards the data access object to the base container; no query runs here.
        /// </summary>
        public ObrasDataBaseContainer(
        DataBaseAccess dataBaseAccess)
        : base(dataBaseAccess)
        {
        }
        /// <summary>
        /// Reads every row of OBRAS with no filter and no ordering.
        /// </summary>
        public override void read()
        {
            string query = "select * from OBRAS";

            this.read(query);
        }

        /// <summary>
        /// Buscar en una cadena ignorando acentos 
        /// </summary>
        /// <param name="searchText"></param>
        public void readByDesc(String searchText, int rows)
        {
            // Prefix search of one text over many OBRAS columns. searchText must not be null,
            // because its Length is read directly. An empty text keeps the plain select, so all
            // rows are read, sorted and optionally limited.
            string query = "select * from OBRAS";

            // Each added column is joined with "or", so a row matches when any single column
            // starts with the text. For example, "12" matches a code "1234" or a phone "12 555",
            // but not "3120".
            if (searchText.Length > 0)
            {
                // Only this first condition opens with "where". Every later column appends " or
                // ..." and relies on this one already being present.
                query = query + " where " +
                      "OBRCOD like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "MaeUniBDat like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrEmp like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrDes like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrDir like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrCP like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrTel like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrFax like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrMail like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrTipParT like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrFPCod like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrCtaG like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrImpCos like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrTipIVA like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrFPRet like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrEnt like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrVCtaC like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrNCon like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrJObr like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrAyud like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrJPro like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrAdm like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrTec like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrDiCod like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrMCer like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrInf like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrRel like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrAlm like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrSerFE like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrSerFR like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrTipCer like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrEmpFR like '"
                    + Converter.fixString(searchText) + "%'";
                query = query + " or " +
                      "ObrNumFac like '"
                    + Converter.fixString(searchText) + "%'";
            }

            // "order by 1" sorts by the first column of select *, whatever position that column
            // has in the table.
            query = query + " order by 1 asc";

            // The row limit is applied only for a positive rows value. The query is passed to
            // DBFormatter.selectTopRows after the order by is in place, so the limit acts on the
            // sorted query text.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            this.read(query);
        }
  
        /// <summary>
        /// Method to get data with a filter
        /// </summary>
        /// <param name="codigo">Campo Codigo de tabla OBRAS</param>
        /// <param name="descripcion">Campo Descripcion de tabla OBRAS </param>
        public void readByFilter(string codigo, string descripcion)
        {
            // Matches rows whose code contains codigo or whose description contains descripcion.
            // Both sides go through upper and translate, so accents and case are ignored: "camión"
            // becomes "CAMION" on both sides. An empty argument yields like '%%', which matches
            // every non-null value.
            string query =
                  "select * from OBRAS ";
            //condiciones

            query = query
            + " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(codigo)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            // This is "or", not "and": one matching field is enough. For example, codigo "X9" and
            // descripcion "" returns every row with a non-null description, whatever its code.
            query = query
            + " or translate(upper(OBRDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(descripcion)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            this.read(query);
        }

        /// <summary>
        /// Method to get data with a filter
        /// </summary>
        /// <param name="usuario">Campo USERCOD de tabla USERSG4</param>
        /// <param name="obra">Campo OBRCOD de tabla OBRAS</param>
        public void readProyectosByUsuario(string usuario, string obra)
        {
            //SELECCIÓN DE LOS DATOS
            string query = "SELECT OBRAS.* FROM OBRAS ";
            // An empty usuario skips the join, so works are not limited to the user's assignments.
            // A non-empty one keeps only works linked to that USERCOD in USERSG4.
            if (!usuario.Equals(String.Empty))
            {
                query = query + " INNER JOIN USERSG4 ON USERSG4.USOBRACOD = OBRAS.OBRCOD " +
                                          "AND USERSG4.USERCOD = '" + Converter.fixString(usuario) + "'";
            }

            // An empty obra adds no where clause. With both arguments empty, every OBRAS row is
            // read.
            if (!obra.Equals(String.Empty))
            {
                query = query + " WHERE OBRAS.OBRCOD = '" + Converter.fixString(obra) + "'";
            }

            this.read(query, false);
        }

        /// <summary>
        /// Method to get data with a filter
        /// </summary>
        /// <param name="usuario">Campo USERCOD de tabla USERSG1</param>
        /// <param name="empresa">EMIBCOD de tabla EMPRESAS</param>
        public void readObrasByUsrEmp(string usuario, string empresa)
        {
            string query = string.Empty;

            // With neither argument, only works whose company is marked ACTIVO = 'S' in EMPRESAS
            // are returned.
            if (empresa.Equals(string.Empty) && usuario.Equals(string.Empty))
            {
                query += "SELECT OBRAS.* FROM OBRAS, EMPRESAS WHERE OBRAS.OBREMP = EMPRESAS.EMIBCOD AND EMPRESAS.ACTIVO = 'S'";
            }
            else
            {
                query += "SELECT OBRAS.* FROM OBRAS ";
                // A company code takes precedence. When both empresa and usuario are given, only
                // the company filter is applied and the user is ignored. The USERSG1 join is used
                // only when empresa is empty.
                if (!empresa.Equals(string.Empty))
                {
                    query += " WHERE OBRAS.OBREMP = '" + Converter.fixString(empresa) + "'";
                }
                else if (!usuario.Equals(String.Empty))
                {
                    query += " INNER JOIN USERSG1 ON USERSG1.USEMPCOD = OBRAS.OBREMP " +
                    "AND USERSG1.USERCOD = '" + Converter.fixString(usuario) + "'";
                }
            }
            this.read(query, false);
        }

        /// <summary>
        /// Buscar en una cadena ignorando acentos 
        /// </summary>
        /// <param name="searchText"></param>
        public void readByFiltroAndEstado(String searchText, int rows, string sEstado, string sUsuario)
        {
            // tipoUsuario is true when the user has at least one USERSG4 row. Only then are
            // listings limited to that user's works.
            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            String query = string.Empty;
            // Restriction needs three things: USERSG4 rows, a non-empty name, and a name other
            // than "dishm". The restricted form already has a where clause and ends with a space
            // before the next fragment is appended.
            if (tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm")
            {
                query += "select * from OBRAS, usersg4 where obrcod=usobracod and " +
                         "usercod='" + Converter.fixString(sUsuario) + "' ";
            }
            else
            {
                query += "select * from OBRAS ";
            }


            // The state fragment must open with "and" after the restricted where, and with "where"
            // after the bare select. This expression must stay identical to the condition above.
            string sConcat = tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm" ? "and" : "where";
            query += buildQueryGxFilterByEstado(sEstado,sConcat,searchText);

            // For states other than "1", the state fragment closes with ")" and carries no
            // connector for the text filter, so one is added here. For state "1",
            // buildQueryGxFilterByEstado has already emitted sConcat when searchText is non-empty,
            // so adding " and" would double it.
            if (!"1".Equals(sEstado) && searchText.Length > 0)
            {
                query += " and";
            }

            // Example, unrestricted, state "1", text "abc": "select * from OBRAS where" followed
            // by the parenthesised OR group. With the same text and state "2": "select * from
            // OBRAS where (...dates...) and (...text...)".
            if (searchText.Length > 0)
            {
                query +=  this.buildQueryFilterByText(searchText);
            }

            // Sorted by code before any row limit is applied.
            query += " order by obrcod";

            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            this.read(query);
        }


        /// <summary>
        /// Buscar en una cadena ignorando acentos 
        /// </summary>
        /// <param name="searchText"></param>
        public int countByFiltroAndEstado(String searchText, string sEstado, string sUsuario)
        {
            // Counts with the same user check, state fragment and text filter as
            // readByFiltroAndEstado. Only the select list differs and there is no order by, so the
            // count matches that listing before any row limit.
            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            String query = string.Empty;
            // The CANTIDAD alias is the column name readInt reads the result from at the end.
            if (tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm")
            {
                query += "select count(*) CANTIDAD from OBRAS, usersg4 where obrcod=usobracod and " +
                         "usercod='" + Converter.fixString(sUsuario) + "' ";
            }
            else
            {
                query += "select count(*) CANTIDAD from OBRAS ";
            }

            string sConcat = tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm" ? "and" : "where";
            query += buildQueryGxFilterByEstado(sEstado, sConcat, searchText);

            // Same connector rule as the listing: state "1" already supplied sConcat, while other
            // states need " and" before the text group.
            if (!"1".Equals(sEstado) && searchText.Length > 0)
            {
                query += " and";
            }

            if (searchText.Length > 0)
            {
                query += this.buildQueryFilterByText(searchText);
            }

            // Returns the single count value from the CANTIDAD column.
            return this.readInt(query, "CANTIDAD");
        }

        /// <summary>
        /// Buscar en una cadena ignorando acentos 
        /// </summary>
        /// <param name="searchText"></param>
        public void readByFiltroEstadoAndPagination(String searchText, string sEstado, string sUsuario, int begin, int end)
        {
            // Same filters as readByFiltroAndEstado, but sorted by description and read as a page
            // from begin to end instead of by row limit.
            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            String query = string.Empty;
            if (tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm")
            {
                query += "select * from OBRAS, usersg4 where obrcod=usobracod and " +
                         "usercod='" + Converter.fixString(sUsuario) + "' ";
            }
            else
            {
                query += "select * from OBRAS ";
            }

            // Must match the restriction test above, or the state fragment would start with the
            // wrong connector.
            string sConcat = tipoUsuario && !String.IsNullOrEmpty(sUsuario) && sUsuario != "dishm" ? "and" : "where";
            query += buildQueryGxFilterByEstado(sEstado, sConcat, searchText);

            if (!"1".Equals(sEstado) && searchText.Length > 0)
            {
                query += " and";
            }

            if (searchText.Length > 0)
            {
                query += this.buildQueryFilterByText(searchText);
            }

            // Sorting by description is what the page boundaries are computed over.
            query += " order by ObrDes ";

            // When both bounds are zero or negative, the whole filtered result is read without
            // paging.
            if (begin <= 0 && end <= 0)
            {
                this.read(query);
            }
            else
            {
                // Calls base explicitly, because this class declares its own
                // readPagination(string, int, int). A plain readPagination(query, begin, end) here
                // would bind to that overload and treat the whole SQL as search text.
                base.readPagination(query, begin, end);
            }
        }     
   
        /// <summary>
        /// Builds the work-state condition from the date columns OBRFINPREV, OBRFECAD, OBRFECRO,
        /// OBRFECALT and OBRFECFO. A date counts as empty when it is NULL or equal to the default
        /// date parsed below. The result starts with sConcat and is split across lines by
        /// AppendLine. Any state other than "1" to "7" returns an empty string.
        /// </summary>
        private string buildQueryGxFilterByEstado(string sEstado, string sConcat, string searchText)
        {
            StringBuilder query = new StringBuilder();

            // The default 01/01/0001 date is treated the same as NULL in every test below. It is
            // rendered through DateUtil.getCompleteDateRepresentation so it matches how dates are
            // written in the query.
            DateTime dateTimeDefecto = DateUtil.parseCompleteDate("01/01/0001 00:00:00");

            switch (sEstado)
            {
                // State "1" adds no condition. It emits only the connector, and only when a text
                // filter will follow, so that the text group attaches to the where or the and.
                case "1":
                    if (searchText.Length > 0)
                    {
                        query.AppendLine(sConcat);
                    }
                    break;
                // State "2": all five dates are empty.
                case "2":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFINPREV IS NULL or OBRFINPREV = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECAD IS NULL or OBRFECAD = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECRO IS NULL or OBRFECRO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NULL or OBRFECALT = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NULL or OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
                // State "3": OBRFINPREV is set, and OBRFECAD, OBRFECRO, OBRFECALT and OBRFECFO are
                // empty.
                case "3":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFINPREV IS NOT NULL and OBRFINPREV != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECAD IS NULL or OBRFECAD = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECRO IS NULL or OBRFECRO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NULL or OBRFECALT = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NULL or OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
                // State "4": OBRFECAD is set and OBRFECRO, OBRFECALT and OBRFECFO are empty.
                // OBRFINPREV is not checked, so it may be either.
                case "4":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFECAD IS NOT NULL and OBRFECAD != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECRO IS NULL or OBRFECRO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NULL or OBRFECALT = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NULL or OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
                // State "5": OBRFECALT is set and both OBRFECRO and OBRFECFO are empty.
                case "5":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFECRO IS NULL or OBRFECRO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NOT NULL and OBRFECALT != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NULL or OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
                // State "6": OBRFECALT and OBRFECFO are set and OBRFECRO is empty. It differs from
                // "5" only in the OBRFECFO test.
                case "6":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFECRO IS NULL or OBRFECRO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NOT NULL and OBRFECALT != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NOT NULL and OBRFECFO != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
                // State "7": OBRFECRO is set and OBRFECALT and OBRFECFO are empty.
                case "7":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("(OBRFECRO IS NOT NULL and OBRFECRO != " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECALT IS NULL or OBRFECALT = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ") and ");
                    query.AppendLine("(OBRFECFO IS NULL or OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeDefecto) + ")");
                    query.AppendLine(")");
                    break;
            }
            return query.ToString();
        }

        /// <summary>
        /// Same state-to-column layout as buildQueryGxFilterByEstado, but it tests only IS NULL /
        /// IS NOT NULL. The default 01/01/0001 date is not treated as empty here.
        /// </summary>
        private string buildQueryFilterByEstado(string sEstado, string sConcat, string searchText)
        {
            StringBuilder query = new StringBuilder();
            switch (sEstado)
            {
                case "1":
                    if (searchText.Length > 0)
                    {
                        query.AppendLine(sConcat);
                    }
                    break;
                case "2":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFINPREV IS NULL and ");
                    query.AppendLine("OBRFECAD IS NULL and ");
                    query.AppendLine("OBRFECRO IS NULL and ");
                    query.AppendLine("OBRFECALT IS NULL and ");
                    query.AppendLine("OBRFECFO IS NULL");
                    query.AppendLine(")");
                    break;
                case "3":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFINPREV IS NOT NULL and ");
                    query.AppendLine("OBRFECAD IS NULL and ");
                    query.AppendLine("OBRFECRO IS NULL and ");
                    query.AppendLine("OBRFECALT IS NULL and ");
                    query.AppendLine("OBRFECFO IS NULL");
                    query.AppendLine(")");
                    break;
                case "4":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFECAD IS NOT NULL and ");
                    query.AppendLine("OBRFECRO IS NULL and ");
                    query.AppendLine("OBRFECALT IS NULL and ");
                    query.AppendLine("OBRFECFO IS NULL");
                    query.AppendLine(")");
                    break;
                case "5":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFECRO IS NULL and ");
                    query.AppendLine("OBRFECALT IS NOT NULL and ");
                    query.AppendLine("OBRFECFO IS NULL");
                    query.AppendLine(")");
                    break;
                case "6":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFECRO IS NULL and ");
                    query.AppendLine("OBRFECALT IS NOT NULL and ");
                    query.AppendLine("OBRFECFO IS NOT NULL");
                    query.AppendLine(")");
                    break;
                case "7":
                    query.AppendLine(sConcat + " (");
                    query.AppendLine("OBRFECRO IS NOT NULL and ");
                    query.AppendLine("OBRFECALT IS NULL and ");
                    query.AppendLine("OBRFECFO IS NULL");
                    query.AppendLine(")");
                    break;
            }
            return query.ToString();
        }

        /// <summary>
        /// Builds one parenthesised OR group over the OBRAS text columns. The outer parentheses
        /// keep the ORs from binding with the surrounding AND conditions on state and user, since
        /// AND binds tighter than OR.
        /// </summary>
        private string buildQueryFilterByText(string searchText)
        {
            StringBuilder query = new StringBuilder();

            // The code, description and address columns use contains matching that ignores accents
            // and case. Every other column uses a plain prefix match on the stored value.
            query.AppendLine(" (translate(upper(OBRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                  + "translate(upper('%" + Converter.fixString(searchText)
                  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')");
            query.AppendLine(" or MaeUniBDat like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrEmp like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or translate(upper(ObrDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                  + "translate(upper('%" + Converter.fixString(searchText)
                  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')");
            query.AppendLine(" or translate(upper(ObrDir),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                 + "translate(upper('%" + Converter.fixString(searchText)
                 + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')");
            query.AppendLine(" or ObrCP like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrTel like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrFax like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrMail like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrTipParT like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrFPCod like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrCtaG like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrImpCos like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrTipIVA like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrFPRet like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrEnt like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrVCtaC like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrNCon like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrJObr like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrAyud like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrJPro like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrAdm like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrTec like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrDiCod like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrMCer like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrInf like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrRel like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrAlm like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrSerFE like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrSerFR like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrTipCer like '"
                   + Converter.fixString(searchText) + "%'");
            query.AppendLine(" or ObrEmpFR like '"
                   + Converter.fixString(searchText) + "%'");
            // The closing ")" here pairs with the " (" opened on the code column. Removing the
            // last column means moving that parenthesis.
            query.AppendLine(" or ObrNumFac like '"
                   + Converter.fixString(searchText) + "%')");

            return query.ToString();

        }

        /// <summary>
        /// Reads the reader to its end, building one ObrasDataBase per row. Each row gets the same
        /// dataBaseAccess and loads its own fields from the current reader position.
        /// </summary>
        internal override void load(NotNullDataReader reader)
        {
            while (reader.Read())
            {
                ObrasDataBase obrasDataBase = new ObrasDataBase(this.dataBaseAccess);
                obrasDataBase.load(reader);
                this.Add(obrasDataBase);
            }
        }

        /// <summary>
        /// Removes every row from OBRAS through the base truncate helper.
        /// </summary>
        public override void truncate()
        {
            string sentence = "truncate table OBRAS";
            this.truncate(sentence);
        }

        /// <summary>
        /// Lee las obras de una empresa (ObrEmp)
        /// </summary>
        /// <param name="ObrEmp"></param>
        public void readByObraEmpresa(string ObrEmp)
        {
            // Exact match on the company code. The result is sorted by the first column of select
            // *.
            string query = " select * from OBRAS ";
            query = query + " Where "
                   + "ObrEmp ='"
                 + Converter.fixString(ObrEmp) + "'";
            query = query + "  order by 1 ";
            this.read(query);
        }

        public void readByIntervaloDate(DateTime objDateTimeInicio, DateTime objDateTimeFin)
        {
            string query = "select * from OBRAS";
            this.read(query);
        }

        /// <summary>
        /// Only the code and description columns are selected, joined through USERSG4 so that only
        /// works assigned to sUsuario are returned.
        /// </summary>
        public void getObrasUsuario(string sUsuario)
        {
            string query = "select OBRAS.obrCod, OBRAS.ObrDes from OBRAS, usersg4 ";
            query = query + "Where usersg4.usObraCod = OBRAS.obrCod and "
                   + "usersg4.userCod = '" + Converter.fixString(sUsuario) + "'";

            this.read(query);
        }


        /// <summary>
        /// Method to get data with a filter and pagination
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        public void readPagination(String searchText, int begin, int end)
        {
            // Paged search using the Oracle ROWNUM pseudo-column over the code, description,
            // MaeUniBDat and address columns, with accent-insensitive contains matching.
            // searchText is not checked for emptiness; an empty text yields like '%%', which keeps
            // every row whose matched column is non-null.
            string query = "";
            query = query + " select OBRCOD,ObrCodM,MaeUniBDat,ObrEmp,ObrDes,ObrDir,ObrCP,ObrTel,ObrFax,ObrMail,ObrCBc3,ObrVBc3,ObrNuml,ObrFecAlt,ObrFinPrev,ObrfinObr,ObrNumNiv,ObrNum2, ";
            query = query + " ObrTipParT, ObrCliCod, ObrDel, ObrFPCod, ObrGtsGen, ObrGtsFin, ObrCtaG, ObrImpCos, ObrCapSN, ObrTipIVA, ObrFPRet, ObrEnt, ObrVCtaC, ObrNCon, ";
            query = query + " ObrJObr, ObrAyud, ObrJPro, ObrAdm, ObrSeSo, ObrCSSo, ObrCHa, ObrRMTO, ObrCHN, ObrCMD, ObrEFAD, ObrDR, ObrInM, ObrDNumL, ";
            query = query + " ObrUMC, ObrCAut, ObrFecAd, ObrFecFO, ObrFecRO, ObrTec, ObrDiCod, ObrMCer, ObrInf, ObrRel, ObrUniNL, ObrUNL, ObrAlm, ObrSerFE, ";
            query = query + " ObrSerFR, ObrTipCer, ObrEmpFR, ObrNumFac ";
            query = query + " from ";
            query = query + " ( ";
            // rownum is numbered in the middle query, after the inner query has sorted. The
            // numbers therefore follow the ObrDes, ObrCod order rather than the storage order.
            query = query + " select rownum rnum, a.* ";
            query = query + " from ";
            query = query + " ( ";
            query = query + " select OBRCOD,ObrCodM,MaeUniBDat,ObrEmp,ObrDes,ObrDir,ObrCP,ObrTel,ObrFax,ObrMail,ObrCBc3,ObrVBc3,ObrNuml,ObrFecAlt,ObrFinPrev,ObrfinObr,ObrNumNiv,ObrNum2, ";
            query = query + " ObrTipParT, ObrCliCod, ObrDel, ObrFPCod, ObrGtsGen, ObrGtsFin, ObrCtaG, ObrImpCos, ObrCapSN, ObrTipIVA, ObrFPRet, ObrEnt, ObrVCtaC, ObrNCon, ";
            query = query + " ObrJObr, ObrAyud, ObrJPro, ObrAdm, ObrSeSo, ObrCSSo, ObrCHa, ObrRMTO, ObrCHN, ObrCMD, ObrEFAD, ObrDR, ObrInM, ObrDNumL, ";
            query = query + " ObrUMC, ObrCAut, ObrFecAd, ObrFecFO, ObrFecRO, ObrTec, ObrDiCod, ObrMCer, ObrInf, ObrRel, ObrUniNL, ObrUNL, ObrAlm, ObrSerFE, ";
            query = query + " ObrSerFR, ObrTipCer, ObrEmpFR, ObrNumFac ";
            query = query + " from OBRAS ";
            query = query
                   + " where translate(upper(ObrCodM),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                   + "translate(upper('%" + Converter.fixString(searchText)
                   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            query = query
                   + " or translate(upper(ObrDes),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                   + "translate(upper('%" + Converter.fixString(searchText)
                   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            query = query
                   + " or translate(upper(MaeUniBDat),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                   + "translate(upper('%" + Converter.fixString(searchText)
                   + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";
            query = query
                  + " or translate(upper(ObrDir),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
                  + "translate(upper('%" + Converter.fixString(searchText)
                  + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN') ";

            
            // ObrCod breaks ties between equal descriptions, so page boundaries stay the same
            // between calls.
            query = query + " order by ObrDes, ObrCod ";
            query = query + " ) a ";
            // Cuts the sorted rows at end in the middle query, because ROWNUM cannot be filtered
            // with a lower bound directly.
            query = query + " where rownum <= " + end;
            query = query + " ) ";
            // The outer query drops rows numbered before begin. Bounds are 1-based and inclusive:
            // begin 11 and end 20 return the 11th to 20th rows.
            query = query + " where rnum >= " + begin;

            this.read(query);

        }

        /// <summary>
        /// Method to get data with a filter
        /// </summary>
        /// <param name="codigo"></param>
        /// <param name="denominacion"></param>
        /// <param name="direccion"></param>
        /// <param name="telefono"></param>
        /// <param name="rows"></param>
        public void readByFilter(string codigo, string denominacion, string direccion, string telefono, int rows)
        {
            // Code filter AND (description OR address OR phone). The closing parenthesis of that
            // group comes at the end of the phone condition. Every test is contains matching that
            // ignores accents and case.
            string query =
                  "select * from OBRAS";
            //condiciones

            query = query
            + " where translate(upper(OBRCODM),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(codigo)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";

            // With denominacion, direccion and telefono all empty, each test becomes like '%%'.
            // Such a row matches when any of those three columns is non-null.
            query = query
            + " and (translate(upper(OBRDES),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(denominacion)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            query = query
            + " or translate(upper(OBRDIR),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(direccion)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
            query = query
            + " or translate(upper(OBRTEL),'ÁÉÍÓÚÜÑ','AEIOUUN') like "
            + "translate(upper('%" + Converter.fixString(telefono)
            + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
            //ordenacion
            query = query + " order by 1 asc";

            // Applied after the order by, only when rows is positive.
            if (rows > 0)
            {
                query = DBFormatter.selectTopRows(query, rows);
            }

            this.read(query);
        }

        /// <summary>
        /// Method to get data with a filter
        /// </summary>
        /// <param name="codEmpresa"></param>
        public void readPorEmpresa(string codEmpresa)
        {
            // Exact match on the company code, with no ordering.
            string query = "select * from OBRAS where OBREMP = '" + 
                Converter.fixString(codEmpresa) + "'";

            this.read(query);
        }

        /// <summary>
        /// Return [ OBRAS.OBRDES, OBRAS.OBRTEL, OBRAS.OBRMAIL, OBRAS.OBRDIR, OBRAS.OBRJPRO, EMPRESAS.EMIBDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD, PROVINCI.REGIDEN, PAIS.PAISNOM ]
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="rows"></param>
        /// <returns>Return OBRAS.OBRDES, OBRAS.OBRTEL, OBRAS.OBRMAIL, OBRAS.OBRDIR, OBRAS.OBRJPRO, EMPRESAS.EMIBDEN, CPOSTALE.CPOSPOB, CPOSTALE.CPOSACOD, PROVINCI.REGIDEN, PAIS.PAISNOM </returns>
        public String[][] readByFilterCustomData(string searchText, int rows)
        {
            // Returns raw column values as strings for one work code in searchText, adding
            // company, postal, province and country data through joins. The reader is opened
            // directly rather than through load, so this method closes it itself.
            NotNullDataReader dataReader = null;
            String[][] salida = null;
            ArrayList list = new ArrayList();
            try
            {
                // EMPRESAS RIGHT JOIN keeps the work even without a matching company. The LEFT
                // JOINs keep it without a postal code, and province and country are required only
                // together.
                string query = "select OBRAS.obrdes, OBRAS.obrtel, OBRAS.obrmail, OBRAS.obrdir, OBRAS.obrjpro, EMPRESAS.EMIBDEN,   CPOSTALE.cpospob, CPOSTALE.cposacod, PROVINCI.regiden, PAIS.paisnom " +
                                          "from EMPRESAS RIGHT JOIN ( OBRAS LEFT JOIN ( CPOSTALE LEFT JOIN  (PROVINCI INNER JOIN PAIS ON PROVINCI.paiscod = PAIS.paiscod) " +
                                          "ON CPOSTALE.regicod = PROVINCI.regicod ) ON OBRAS.obrcp = CPOSTALE.cposcod )ON EMPRESAS.EMIBCOD = OBRAS.OBREMP where OBRAS.obrcod = '" + Converter.fixString(searchText) + "'";

                if (rows > 0)
                {
                    query = DBFormatter.selectTopRows(query, rows);
                }

                dataReader = this.dataBaseAccess.executeQuery(query, false);

               

                String[] item = new string[0];
                while (dataReader.Read())
                {
                    // Each item holds one string per column, in the order of the select list.
                    item = new String[dataReader.ColumnCount()];
                    for (int i = 0; i < item.Length; i++)
                    {
                        item[i] = dataReader.GetValue(i).ToString();
                    }


                }
                list.Add(item);
                salida = (String[][])list.ToArray(typeof(String[]));

                return salida;
            }
            catch (Exception e)
            {
                // Any failure is wrapped in PersistenceException with the class and method name,
                // keeping the original exception as the inner one.
                throw new PersistenceException(
                "Error in class " + this.GetType().Name
                + "<readByFilterCustomData> : " + e.Message, e);
            }
            finally
            {
                // Closes the reader on both success and failure, because it was opened here and
                // not by the base read.
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }
        }

     

        /// <summary>
        /// Counts the works whose MaeUniBDat equals the given identifier exactly.
        /// </summary>
        public int countObrasRelacionadasMaestro(string idMaestroPrecios)
        {
            string query = "select count(*) CANTIDAD from OBRAS where MaeUniBDat='" + Converter.fixString(idMaestroPrecios) + "'";

            return this.readInt(query, "CANTIDAD");
        }


        /// <param name="codPais">Es el nombre del pais</param>
        /// <param name="codProvincia">Es el nombre de la provincia</param>
        /// <param name="poblacion">Es el nombre de la poblacion</param>
        /// <param name="sCodPostal">Es el codigo del codigo postal</param>
        /// <returns> Devuelve en número de elementos</returns>
        public int countProyectosByFiltrosAndEstado(string codPais, string codProvincia, string poblacion, string sCodPostal, string sCliente, string sEmpresa, string sEstado, string sUsuario)
        {
            // Counts works matching the location, company, client and state filters. The comma
            // joins act as inner joins, so a work with no matching postal code, province, country,
            // client or company is never counted.
            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            String query = string.Empty;
            // Unlike readByFiltroAndEstado, this test does not check whether sUsuario is empty;
            // only the USERSG4 rows and the "dishm" name decide the restriction.
            if (tipoUsuario && sUsuario != "dishm")
            {
                query += "SELECT COUNT(*) CANTIDAD FROM OBRAS, USERSG4, CPOSTALE, PROVINCI, PAIS, TECLI, EMPRESAS  " +
                          "where OBRAS.obrcod = USERSG4.usobracod and USERSG4.usercod='" + Converter.fixString(sUsuario) + "'  " +
                          "and OBRAS.obrcp = CPOSTALE.cposcod and CPOSTALE.regicod = PROVINCI.regicod and PROVINCI.paiscod = PAIS.paiscod  " +
                          "and OBRAS.obremp = EMPRESAS.emibcod and OBRAS.obrclicod = TECLI.cltcod ";

            }
            else
            {
                query += "SELECT COUNT(*) CANTIDAD FROM OBRAS, CPOSTALE, PROVINCI, PAIS, TECLI, EMPRESAS  " +
                           "where OBRAS.obrcp = CPOSTALE.cposcod and CPOSTALE.regicod = PROVINCI.regicod and PROVINCI.paiscod = PAIS.paiscod  " +
                           "and OBRAS.obremp = EMPRESAS.emibcod and OBRAS.obrclicod = TECLI.cltcod ";

            }
            // The join already supplies a where clause, so the state fragment opens with "and".
            // searchText is empty here, which makes state "1" add nothing at all.
            query += buildQueryGxFilterByEstado(sEstado, "and", string.Empty);


            // Each location filter is added only when non-empty, and each is a contains match on
            // the joined name or code.
            if (codPais.Length > 0)
            {
                query += " and PAIS.paisnom like '%" + Converter.fixString(codPais) + "%'";
            }
            if (sCodPostal.Length > 0)
            {
                query += " and CPOSTALE.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
            }
            if (codProvincia.Length > 0)
            {
                query += " and PROVINCI.regiden like '%" + Converter.fixString(codProvincia) + "%' ";
            }
            if (poblacion.Length > 0)
            {
                query += " and CPOSTALE.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
            }

            if (sEmpresa.Length > 0)
            {
                query += " and EMPRESAS.emibden like '%" + Converter.fixString(sEmpresa) + "%' ";
            }

            // The client text matches when it appears in any of the four TECLI columns. The group
            // is parenthesised so its ORs stay inside the AND chain.
            if (sCliente.Length > 0)
            {
                query += " and ( TECLI.cltempr like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltnom like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltape1 like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltape2 like '%" + Converter.fixString(sCliente) + "%' ) ";
            }

            // Returns the count from the CANTIDAD alias.
            return this.readInt(query, "CANTIDAD", false);
        }

        /// <summary>
        /// Listing twin of countProyectosByFiltrosAndEstado. Its where clause is built identically,
        /// so the count from that method matches the rows paged here.
        /// </summary>
        public void readProyectosByFiltrosAndPagination(string codPais, string codProvincia, string poblacion, string sCodPostal, string sCliente, string sEmpresa, string sEstado, string sUsuario, int begin, int end)
        {

            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            String query = string.Empty;
            // Must stay the same as the restriction test in the count method, or the totals would
            // not match the pages.
            if (tipoUsuario && sUsuario != "dishm")
            {
                query += "SELECT OBRAS.* FROM OBRAS, USERSG4, CPOSTALE, PROVINCI, PAIS, TECLI, EMPRESAS  " +
                          "where OBRAS.obrcod = USERSG4.usobracod and USERSG4.usercod='" + Converter.fixString(sUsuario) + "'  " +
                          "and OBRAS.obrcp = CPOSTALE.cposcod and CPOSTALE.regicod = PROVINCI.regicod and PROVINCI.paiscod = PAIS.paiscod  " +
                          "and OBRAS.obremp = EMPRESAS.emibcod and OBRAS.obrclicod = TECLI.cltcod ";

            }
            else
            {
                query += "SELECT OBRAS.* FROM OBRAS, CPOSTALE, PROVINCI, PAIS, TECLI, EMPRESAS  " +
                           "where OBRAS.obrcp = CPOSTALE.cposcod and CPOSTALE.regicod = PROVINCI.regicod and PROVINCI.paiscod = PAIS.paiscod  " +
                           "and OBRAS.obremp = EMPRESAS.emibcod and OBRAS.obrclicod = TECLI.cltcod ";

            }
            query += buildQueryGxFilterByEstado(sEstado, "and", string.Empty);


            if (codPais.Length > 0)
            {
                query += " and PAIS.paisnom like '%" + Converter.fixString(codPais) + "%'";
            }
            if (sCodPostal.Length > 0)
            {
                query += " and CPOSTALE.cposacod like '%" + Converter.fixString(sCodPostal) + "%' ";
            }
            if (codProvincia.Length > 0)
            {
                query += " and PROVINCI.regiden like '%" + Converter.fixString(codProvincia) + "%' ";
            }
            if (poblacion.Length > 0)
            {
                query += " and CPOSTALE.cpospob like '%" + Converter.fixString(poblacion) + "%' ";
            }

            if (sEmpresa.Length > 0)
            {
                query += " and EMPRESAS.emibden like '%" + Converter.fixString(sEmpresa) + "%' ";
            }

            if (sCliente.Length > 0)
            {
                query += " and ( TECLI.cltempr like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltnom like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltape1 like '%" + Converter.fixString(sCliente) + "%' or TECLI.cltape2 like '%" + Converter.fixString(sCliente) + "%' ) ";
            }

            // Sorting by description happens before paging.
            query += " order by ObrDes ";

            // No readPagination overload with four arguments exists in this class, so this binds
            // to the inherited one and receives the full SQL.
            this.readPagination(query, begin, end, false);
        }

        public void readByFilterInformeProyectos(string sCodPostal, string sCliente, string sEmpresa, string sEstado, string sUsuario, int begin, int end)
        {
            // Report listing filtered by comma-separated lists of postal codes, companies and
            // clients, plus a work state.
            string query = "select * from OBRAS ";

            // Called with empty searchText, so state "1" returns an empty fragment and no where
            // clause is added yet.
            query += buildQueryGxFilterByEstado(sEstado, "where", string.Empty);

            // For states "2" to "7" the state fragment has already opened the where clause, so
            // every list filter is appended with AND.
            if (sEstado != "1")
            {
            
                if (!sCodPostal.Equals(string.Empty))
                {
                    query += " AND OBRCP in (" + buildInList(sCodPostal) + ") ";
                }

                if (!sEmpresa.Equals(string.Empty))
                {
                    query += " AND OBREMP in (" + buildInList(sEmpresa) + ") ";
                }

                if (!sCliente.Equals(string.Empty))
                {
                    query += " AND OBRCLICOD in (" + buildInList(sCliente) + ") ";
                }
            }
            else
            {
                // State "1" has no where yet. The first non-empty filter, in the order postal
                // code, company, client, opens it with "where" and later ones use AND. For
                // example, empty postal code with company and client given produces "where OBREMP
                // in (...) AND OBRCLICOD in (...)".
                if (!sCodPostal.Equals(string.Empty))
                {
                    query += " where OBRCP in (" + buildInList(sCodPostal) + ") ";
                }
                if (!sCodPostal.Equals(string.Empty) && !sEmpresa.Equals(string.Empty))
                {
                    query += " AND OBREMP in (" + buildInList(sEmpresa) + ") ";
                }
                else if (sCodPostal.Equals(string.Empty) && !sEmpresa.Equals(string.Empty))
                {
                    query += " where OBREMP in (" + buildInList(sEmpresa) + ") ";
                }
                // The client filter uses AND when a postal code or company filter has already
                // opened the where, and "where" otherwise.
                if (!sCodPostal.Equals(string.Empty) || !sEmpresa.Equals(string.Empty))
                {
                    if (!sCliente.Equals(string.Empty))
                    {
                        query += " AND OBRCLICOD in (" + buildInList(sCliente) + ") ";
                    }
                }
                else if (!sCliente.Equals(string.Empty))
                {
                    query += " where OBRCLICOD in (" + buildInList(sCliente) + ") ";

                }
             
            }

            query += " order by ObrDes ";

            // Only the exact pair -1, -1 reads the whole result. Any other bounds go to the
            // inherited paged read.
            if (begin == -1 && end == -1)
            {
                this.read(query, false);
            }
            else
            {
                this.readPagination(query, begin, end, false);
            }


        }

        /// <summary>
        /// Turns "A, 'B' ,C" into three quoted literals joined by commas. Each item is trimmed and
        /// one surrounding pair of single quotes is removed before Converter.fixString and
        /// requoting. Splitting happens first, so an item cannot contain a comma even inside
        /// quotes.
        /// </summary>
        private static string buildInList(string values)
        {
            StringBuilder list = new StringBuilder();
            foreach (string raw in values.Split(','))
            {
                string value = raw.Trim();
                // Only items at least two characters long that both start and end with a quote are
                // unwrapped, with doubled inner quotes collapsed to one. A lone "'" is kept as it
                // is.
                if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
                {
                    value = value.Substring(1, value.Length - 2).Replace("''", "'");
                }
                // A comma is written before every item except the first.
                if (list.Length > 0)
                {
                    list.Append(",");
                }
                list.Append("'").Append(Converter.fixString(value)).Append("'");
            }
            return list.ToString();
        }

        /// <summary>
        /// Lists works of one company that have at least one OBRAPRES row with OBRTPRECOS = 'S',
        /// optionally limited to the user's works and filtered by the closing date OBRFECFO.
        /// </summary>
        public void readByEmpresaAndEstado(string sEmpresa, string sEstado, string sUsuario, DateTime sFechaFin)
        {
            // The default date counts as "no closing date", the same as NULL.
            DateTime dateTimeCero = DateUtil.parseCompleteDate("01/01/0001 00:00:00");

            UserSg4DataBaseContainer userSg4DataBaseContainer = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg4DataBaseContainer.readByUsuario(sUsuario);
            bool tipoUsuario = userSg4DataBaseContainer.Count > 0;

            string query = string.Empty;
            // Here too the restriction depends only on USERSG4 rows and the "dishm" name. DISTINCT
            // is needed because the OBRAPRES join returns a work once per matching OBRAPRES row.
            if ( tipoUsuario && sUsuario != "dishm")
            {
                query += "SELECT DISTINCT OBRAS.* FROM OBRAS, USERSG4, EMPRESAS, OBRAPRES " +
                " where OBRAS.OBRCOD = USERSG4.USOBRACOD and USERSG4.USERCOD ='" + Converter.fixString(sUsuario) + "' " +
                " and OBRAS.OBREMP = EMPRESAS.EMIBCOD and EMPRESAS.EMIBCOD ='" + Converter.fixString(sEmpresa) + "' " + 
                " AND OBRAS.OBRCOD = OBRAPRES.OBRCOD AND OBRAPRES.OBRTPRECOS = 'S'";
            }
            else
            {
                query += "SELECT DISTINCT OBRAS.* FROM OBRAS, EMPRESAS, OBRAPRES " +
                " WHERE OBRAS.OBREMP = EMPRESAS.EMIBCOD and EMPRESAS.EMIBCOD ='" + Converter.fixString(sEmpresa) + "' "+
                " AND OBRAS.OBRCOD = OBRAPRES.OBRCOD AND OBRAPRES.OBRTPRECOS = 'S'";
         }

            // Any sEstado other than the three names below adds no date condition, so all matching
            // works are listed.
            switch (sEstado)
            {
                // "Activas": no closing date, or a closing date after sFechaFin.
                case "Activas":
                    query += " and ((OBRAS.OBRFECFO IS NULL OR OBRAS.OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeCero) + " ) or (OBRAS.OBRFECFO > " + DateUtil.getCompleteDateRepresentation(sFechaFin) + "))";
                    break;

                // "Abiertas": no closing date, or a closing date after the moment the query text
                // is built.
                case "Abiertas":
                    query += " and ((OBRAS.OBRFECFO IS NULL OR OBRAS.OBRFECFO = " + DateUtil.getCompleteDateRepresentation(dateTimeCero) + " ) or OBRAS.OBRFECFO > " + DateUtil.getCompleteDateRepresentation(DateTime.Now) + ")";
                    break;
                // "Cerradas": a real closing date before now. A closing date exactly equal to that
                // moment matches neither this case nor "Abiertas".
                case "Cerradas":
                   query += " and OBRAS.OBRFECFO IS NOT NULL and OBRAS.OBRFECFO != " + DateUtil.getCompleteDateRepresentation(dateTimeCero) + " and OBRAS.OBRFECFO < " + DateUtil.getCompleteDateRepresentation(DateTime.Now);
                    break;
            }

            query += " order by OBRAS.OBRCOD";
            this.read(query, false);
        }

        /// <summary>
        /// Counts every row in OBRAS and reads the value from the alias total.
        /// </summary>
        public int countObras()
        {
            string query = "select count(*) as total from OBRAS";

            return readInt(query, "total", false);
        }
    }
}
