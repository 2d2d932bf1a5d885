/*
 * Creates the task table and builds the task grid query. GetSQLGridTareas collects optional
 * conditions from the date range, done state and user, and joins them behind one WHERE. It then
 * appends a visibility condition chosen from the eleventh UserSG element of
 * DatosUserGeneral.Nombre. That is the current user, not the user being filtered on.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using General = BrariTor;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net14Tareas
    {
        /// <summary>
        /// Creates NET14TAREAS in one statement. USERSG and NET14CLIENTESCAB must exist for its
        /// foreign keys, and REALIZADA must be 0 or 1 and not null.
        /// </summary>
        public static void Construir(BBDD objBBDD)
        {
            SQL objSQL; //Objeto para Tratar los campos.
            objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL;
                sSQL = new string[]
                {
                    "CREATE TABLE NET14TAREAS " +
                       "( TAREACODIGO NUMBER(15,0), USUARIOSCODIGO CHAR(10 BYTE) " +
                       "CONSTRAINT NET14TAREASUSUARIOSCODIGO NOT NULL ENABLE, USUARIOSCODIGOCREACIONREGISTRO CHAR(10 BYTE) CONSTRAINT NET14AREASUSUARIOSCODIGOCREREG NOT NULL ENABLE, CLIENTESCODIGO NUMBER(5,0), " +
                       "DESCRIPCION VARCHAR2(255 BYTE), FECHATAREA DATE, FECHACREACIONREGISTRO DATE, FECHATAREAINICIAL DATE, REALIZADA NUMBER(1,0) CONSTRAINT NNREALIZADACRM " +
                       "NOT NULL ENABLE, CONSTRAINT DOMINIOREALIZADACRM CHECK (Realizada IN ('0', '1')) ENABLE, CONSTRAINT PKTAREACODIGOCRM PRIMARY KEY " + 
                       "(TAREACODIGO) ENABLE, FOREIGN KEY (USUARIOSCODIGO) REFERENCES USERSG (USERCOD) ENABLE, FOREIGN KEY (USUARIOSCODIGOCREACIONREGISTRO) REFERENCES USERSG (USERCOD) ENABLE, FOREIGN KEY " +
                       "(CLIENTESCODIGO) REFERENCES NET14CLIENTESCAB (CLIENTESCODIGO) ENABLE )"
                };
                foreach (string s in sSQL)
                    objBBDD.ExecuteNonQuery(s);
            }
            catch (Exception e)
            {
                Log.LogException(e, new string[] { "Error al crear la tabla NET14TAREAS" });
                throw e;
            }
        }

        public static string GetSQLGridTareas(string objDTFechaDesde, string objDTFechaHasta, string sEstado, string sUsuario, BBDD objBBDD)
        {
            string strSQL = "";

            string strFechaDesde = "";
            string strFechaHasta = "";
            string strWhere = " WHERE ";

            System.Collections.ArrayList collWhere = new System.Collections.ArrayList();

            // Each date string keeps only its first ten characters, followed by a start-of-day or
            // end-of-day time, so the range covers whole days. For example, a ten-character date
            // followed by 10:30 becomes that date at 00:00:00. A string shorter than ten
            // characters makes Substring throw, and parsing uses the current culture.
            if (!string.IsNullOrEmpty(objDTFechaDesde))
            {
                strFechaDesde = objDTFechaDesde.Substring(0, 10) + " 00:00:00";
                collWhere.Add("FECHATAREA >= " + objBBDD.SQL.TratarFecha(Convert.ToDateTime(strFechaDesde)));
            }
            if (!string.IsNullOrEmpty(objDTFechaHasta))
            {
                strFechaHasta = objDTFechaHasta.Substring(0, 10) + " 23:59:59";
                collWhere.Add("FECHATAREA <= " + objBBDD.SQL.TratarFecha(Convert.ToDateTime(strFechaHasta)));
            }
            // "0" keeps pending tasks and "1" done ones; any other value leaves the state
            // unfiltered.
            switch (sEstado)
            {
                case "0":
                    collWhere.Add(" REALIZADA < 1 ");
                    break;
                case "1":
                    collWhere.Add(" REALIZADA > 0 ");
                    break;
            }
            if (sUsuario != string.Empty)

                collWhere.Add(" USUARIOSCODIGO = " + objBBDD.SQL.TratarCadena(sUsuario));

            // iCont counts the clauses, so only the first gets no AND, and WHERE is added only
            // when at least one exists.
            int iCont = 0;
            foreach (string collString in collWhere)
            {

                if (iCont == 0)
                {
                    strWhere = strWhere + collString;
                }
                else
                {
                    strWhere = strWhere + " AND " + collString;
                }

                iCont++;
            }

            strSQL = "SELECT TAREACODIGO, REALIZADA, FECHATAREA, USUARIOSCODIGO, CLIENTESCODIGO, DESCRIPCION, FECHACREACIONREGISTRO, USUARIOSCODIGOCREACIONREGISTRO, FECHATAREAINICIAL " +
                       "FROM Net14Tareas";
            if (iCont > 0)
            {
                strSQL = strSQL + strWhere;
            }

            string[] sUsuario1 = UserSG.GetUserSgByCode(General.DatosUserGeneral.Nombre, objBBDD);
            switch (sUsuario1[10])
            {
                case "T":
                    break;
                case "C":
                    // The visibility condition continues the WHERE if one was written, or starts
                    // it.
                    if (iCont > 0)
                        strSQL = strSQL + " and ";
                    else
                        strSQL = strSQL + " where ";
                    // A "C" user sees tasks of users listed as UserCod1 under it in UserSg5. Its
                    // own tasks are added only when no specific user was asked for, and the
                    // closing parenthesis groups the OR.
                    strSQL = strSQL + "(exists (select * from UserSg5 where UserSg5.UserCod = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre) + " and UserSg5.UserCod1 = USUARIOSCODIGO)";
                    if (sUsuario == string.Empty)
                        strSQL = strSQL + " or USUARIOSCODIGO = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);
                    strSQL = strSQL + ")";
                    break;
                case "I":
                    if (iCont > 0)
                        strSQL = strSQL + " and ";
                    else
                        strSQL = strSQL + " where ";
                    // An "I" user is limited to its own tasks, so asking for another user's tasks
                    // yields no rows.
                    strSQL = strSQL + "USUARIOSCODIGO = " + objBBDD.SQL.TratarCadena(DatosUserGeneral.Nombre);
                    break;
            }
            return strSQL;
        }
    }
}
