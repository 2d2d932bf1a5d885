/*
 * Keeps the USERSG user table in step with the program's schema, and reads and writes its rows.
 * The numbered Construir methods each run a list of ALTER TABLE and UPDATE statements through
 * BBDD.ExecuteNonQuery, then log and rethrow any failure. Later steps add columns that earlier
 * ones do not, and GetUserSgByCode and GetSqlGrid read columns added by Construir1 to Construir4.
 * CrearUsuarioAdministrador seeds an ADMIN row, and the Mail and Obtener methods each fetch one
 * column for one user code. getLayoutMenu and saveLayoutMenu move the USERLAYOUTMENU blob through
 * an Adaptador.
 */
using System;

using Zalvovex.BasesDatos;

using BrariTor;
using GarlaVan;
using VelvoRia.Config;

using System.Data;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class UserSG
    {
        /// <summary>
        /// These are the codes the check constraint from Construir3 allows in USERSEGCRM.
        /// GetUserSgByCode falls back to TAREA_CRM_INDIVIDUAL, the same 'I' that Construir3 writes
        /// into existing rows.
        /// </summary>
        public const string TAREA_CRM_CONFIGURABLE = "C";
        public const string TAREA_CRM_INDIVIDUAL = "I";
        public const string TAREA_CRM_TODOS = "T";

        /// <summary>
        /// Display text for each code above; nothing in this class maps a code to its text.
        /// </summary>
        public const string TAREA_CRM_CONFIGURABLE_DESC = "Configurable";
        public const string TAREA_CRM_INDIVIDUAL_DESC = "Individual";
        public const string TAREA_CRM_TODOS_DESC = "Todos";

        /// <summary>
        /// Adds the four mail columns UserPwdSMT, UserLogin, UserMail and UserSMTP, then sets each
        /// of them on every row to whatever TratarCadena returns for a null string. The provider
        /// checks only choose which text to build, and the three branches hold the same statements.
        /// </summary>
        public static void Construir1(BBDD objBBDD)
        {
            string sSQL1 = "";
            string sSQL2 = "";
            string sSQL3 = "";
            string sSQL4 = "";
            string sSQL5 = "";
            string sSQL6 = "";
            string sSQL7 = "";
            string sSQL8 = "";

            SQL objSQL = objBBDD.SQL;

            try
            {
                if (objBBDD.IsAccess())
                {
                    sSQL1 = "ALTER TABLE USERSG ADD UserPwdSMT CHAR(30)";
                    sSQL2 = "ALTER TABLE USERSG ADD UserLogin CHAR(30)";
                    sSQL3 = "ALTER TABLE USERSG ADD UserMail CHAR(30)";
                    sSQL4 = "ALTER TABLE USERSG ADD UserSMTP CHAR(50)";

                    sSQL5 = "UPDATE USERSG SET UserSMTP=" + objSQL.TratarCadena((string)null);
                    sSQL6 = "UPDATE USERSG SET UserMail=" + objSQL.TratarCadena((string)null);
                    sSQL7 = "UPDATE USERSG SET UserLogin=" + objSQL.TratarCadena((string)null);
                    sSQL8 = "UPDATE USERSG SET UserPwdSMT=" + objSQL.TratarCadena((string)null);
                }
                else if (objBBDD.IsOracle() || objBBDD.IsOracleMS() || objBBDD.IsOracleOleDB())
                {
                    sSQL1 = "ALTER TABLE USERSG ADD UserPwdSMT CHAR(30)";
                    sSQL2 = "ALTER TABLE USERSG ADD UserLogin CHAR(30)";
                    sSQL3 = "ALTER TABLE USERSG ADD UserMail CHAR(30)";
                    sSQL4 = "ALTER TABLE USERSG ADD UserSMTP CHAR(50)";

                    sSQL5 = "UPDATE USERSG SET UserSMTP=" + objSQL.TratarCadena((string)null);
                    sSQL6 = "UPDATE USERSG SET UserMail=" + objSQL.TratarCadena((string)null);
                    sSQL7 = "UPDATE USERSG SET UserLogin=" + objSQL.TratarCadena((string)null);
                    sSQL8 = "UPDATE USERSG SET UserPwdSMT=" + objSQL.TratarCadena((string)null);
                }
                else if (objBBDD.IsSqlServer())
                {
                    sSQL1 = "ALTER TABLE USERSG ADD UserPwdSMT CHAR(30)";
                    sSQL2 = "ALTER TABLE USERSG ADD UserLogin CHAR(30)";
                    sSQL3 = "ALTER TABLE USERSG ADD UserMail CHAR(30)";
                    sSQL4 = "ALTER TABLE USERSG ADD UserSMTP CHAR(50)";

                    sSQL5 = "UPDATE USERSG SET UserSMTP=" + objSQL.TratarCadena((string)null);
                    sSQL6 = "UPDATE USERSG SET UserMail=" + objSQL.TratarCadena((string)null);
                    sSQL7 = "UPDATE USERSG SET UserLogin=" + objSQL.TratarCadena((string)null);
                    sSQL8 = "UPDATE USERSG SET UserPwdSMT=" + objSQL.TratarCadena((string)null);
                }

                // The ALTERs must run first because each UPDATE names a column they create.
                // Execution stops at the first statement that throws, and this method undoes none
                // of the statements that already ran.
                objBBDD.ExecuteNonQuery(sSQL1);
                objBBDD.ExecuteNonQuery(sSQL2);
                objBBDD.ExecuteNonQuery(sSQL3);
                objBBDD.ExecuteNonQuery(sSQL4);
                objBBDD.ExecuteNonQuery(sSQL5);
                objBBDD.ExecuteNonQuery(sSQL6);
                objBBDD.ExecuteNonQuery(sSQL7);
                objBBDD.ExecuteNonQuery(sSQL8);
            }
            catch (Exception ex)
            {
                // The exception is logged here and then rethrown, so the failure still reaches the
                // caller.
                Log.LogException(ex, "Error al modificar la tabla USERSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds UserEstado with a check that limits it to 'A' or 'I', then marks every existing row
        /// 'A'.
        /// </summary>
        public static void Construir2(BBDD objBBDD)
        {
            string sSQL1 = "";
            string sSQL2 = "";
            try
            {
                sSQL1 = "ALTER TABLE USERSG ADD UserEstado CHAR(1) ADD CONSTRAINT CKUsuariosEstados CHECK (UserEstado in ('A', 'I'))";
                // A CHECK accepts the NULLs that a new column starts with, so the constraint can
                // be added before this UPDATE fills them.
                sSQL2 = "UPDATE USERSG SET UserEstado = 'A'";

                objBBDD.ExecuteNonQuery(sSQL1);
                objBBDD.ExecuteNonQuery(sSQL2);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla USERSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds USERSEGCRM, constrains it to the three TAREA_CRM codes, and sets every row to 'I',
        /// which is TAREA_CRM_INDIVIDUAL.
        /// </summary>
        public static void Construir3(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL = {"Alter Table USERSG add USERSEGCRM Char(1)" , "Alter Table USERSG add Constraint CK_USERSG CHECK(USERSEGCRM in ('I','T','C'))",
                "UPDATE USERSG SET USERSEGCRM = 'I'"};
                // The statements run in array order. The column must exist before the constraint
                // names it, and the constraint is already in place when the UPDATE runs, which it
                // accepts because 'I' is one of the listed codes.
                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla USERSG");
                throw ex;
            }
        }


        /// <summary>
        /// Adds the language column with a foreign key to SISIDIOMA.SI_IDIOMA, and the
        /// USERLAYOUTMENU blob used by getLayoutMenu and saveLayoutMenu. It then sets every user's
        /// language to 'ESP'.
        /// </summary>
        public static void Construir4(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            var sql1 = "ALTER TABLE USERSG ADD USERIDIOMA VARCHAR2(10)";
            var sql2 = "ALTER TABLE USERSG ADD USERLAYOUTMENU BLOB";
            var sql3 = "ALTER TABLE USERSG ADD CONSTRAINT FK_USERSG_SYSIDIOMA FOREIGN KEY (USERIDIOMA) " +
                       "REFERENCES SISIDIOMA (SI_IDIOMA)";
            // This UPDATE runs after the foreign key exists, so it succeeds only if SISIDIOMA
            // already holds a row whose SI_IDIOMA is 'ESP'.
            var sql4 = "UPDATE UserSG SET useridioma = 'ESP'";
            try
            {
                string[] sSQL = { sql1, sql2, sql3, sql4 };

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla USERSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds two grid settings and fills them in on existing rows. USERNUMEROREGISTROSGRID is a
        /// NUMBER(5), holding whole values up to 99999, and is set to 0; USERCARGARDATOSGRID is set
        /// to 'S'.
        /// </summary>
        public static void Construir5(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                // Each UPDATE comes directly after the ALTER that creates its column, which the
                // loop below keeps in order.
                string[] sSQL = {    "Alter Table USERSG Add USERNUMEROREGISTROSGRID Number(5)",
                                     "Update USERSG Set USERNUMEROREGISTROSGRID = 0",
                                     "Alter Table USERSG Add USERCARGARDATOSGRID Char(1)",
                                     "Update USERSG Set USERCARGARDATOSGRID = 'S'"
                              };

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla UserSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds SUSID and USERULTIMOLOGIN without filling them, so existing rows hold NULL in both.
        /// </summary>
        public static void Construir6(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL = { "ALTER TABLE USERSG ADD SUSID NUMBER(10) ",
                                  "ALTER TABLE USERSG ADD USERULTIMOLOGIN DATE"};

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla UserSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds eight VARCHAR2 display-preference columns. No UPDATE follows, so existing rows hold
        /// NULL in each of them.
        /// </summary>
        public static void Construir7(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL = { "ALTER TABLE USERSG ADD USERTICKET VARCHAR2(10)",
                                  "ALTER TABLE USERSG ADD USERFORMATONUMERICO VARCHAR2(2)",
                                  "ALTER TABLE USERSG ADD USERFORMATOFECHA VARCHAR2(10)",
                                  "ALTER TABLE USERSG ADD USERTIPOMENU VARCHAR2(50)",
                                  "ALTER TABLE USERSG ADD USERESTILO VARCHAR2(50)",
                                  "ALTER TABLE USERSG ADD USERPALETACOLORES VARCHAR2(50)",
                                  "ALTER TABLE USERSG ADD USERANIMACIONPANELES VARCHAR2(50)",
                                  "ALTER TABLE USERSG ADD USERANIMACIONSUBPANELES VARCHAR2(50)"};

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }

            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla UserSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds a report row count and six animation columns. NUMBER(2,1) stores two digits with
        /// one after the point, so the time columns range from -9.9 to 9.9. Storing 12.5 fails,
        /// while 1.25 is rounded to 1.3.
        /// </summary>
        public static void Construir8(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL = {"ALTER TABLE USERSG ADD USERNUMEROREGISTROSINFORMES NUMBER(5,0)",
                                "ALTER TABLE USERSG ADD USERANIMACIONLISTAEDICIONTIPO VARCHAR(10)",
                                "ALTER TABLE USERSG ADD USERANIMACIONLISTAEDICIONTIEM NUMBER(2,1)",
                                "ALTER TABLE USERSG ADD USERANIMACIONEDICIONTABTIPO VARCHAR(10)",
                                "ALTER TABLE USERSG ADD USERANIMACIONEDICIONTABTIEMPO NUMBER(2,1)",
                                "ALTER TABLE USERSG ADD USERANIMACIONPANELESTIEMPO NUMBER(2,1)",
                                "ALTER TABLE USERSG ADD USERANIMACIONSUBPANELESTIEMPO NUMBER(2,1)"};

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al modificar la tabla UserSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds two VARCHAR2(255) columns and leaves existing rows NULL in both.
        /// </summary>
        public static void Construir9(BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            try
            {
                string[] sSQL = {"ALTER TABLE USERSG ADD USERGOOGLECUENTA VARCHAR2(255)",
                                "ALTER TABLE USERSG ADD USERGOOGLEPWD VARCHAR2(255)"};

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al crear la tabla UserSG");
                throw ex;
            }
        }

        /// <summary>
        /// Adds foreign keys on UserCod from EXCESG and from USERSG1 to USERSG4 back to USERSG.
        /// With ENABLE NOVALIDATE, Oracle checks rows inserted or changed afterwards but leaves
        /// existing rows unchecked, so orphan rows already present do not make the ALTER fail.
        /// </summary>
        public static void ControlIntegridadReferencialGeneXus(BBDD objBBDD)
        {
            try
            {
                string[] sSQL = {   "ALTER TABLE EXCESG ADD CONSTRAINT FK_EXCESG_USERSG FOREIGN KEY (UserCod) REFERENCES USERSG (UserCod) ENABLE NOVALIDATE",
                                    "ALTER TABLE USERSG1 ADD CONSTRAINT FK_USERSG1_USERSG FOREIGN KEY (UserCod) REFERENCES USERSG (UserCod) ENABLE NOVALIDATE",
                                    "ALTER TABLE USERSG2 ADD CONSTRAINT FK_USERSG2_USERSG FOREIGN KEY (UserCod) REFERENCES USERSG (UserCod) ENABLE NOVALIDATE",
                                    "ALTER TABLE USERSG3 ADD CONSTRAINT FK_USERSG3_USERSG FOREIGN KEY (UserCod) REFERENCES USERSG (UserCod) ENABLE NOVALIDATE",
                                    "ALTER TABLE USERSG4 ADD CONSTRAINT FK_USERSG4_USERSG FOREIGN KEY (UserCod) REFERENCES USERSG (UserCod) ENABLE NOVALIDATE",
                                  };

                // The five constraints are added one at a time; once one fails, the rest are not
                // attempted.
                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al definir el Control de Integridad referencial en USERSG");
                throw ex;
            }
        }


        /// <summary>
        /// Adds the single foreign key from USERSG.GRUPCOD to GRPSG with the same NOVALIDATE
        /// behaviour, so existing users whose group is missing are left as they are.
        /// </summary>
        public static void ControlIntegridadReferencialGeneXus1(BBDD objBBDD)
        {
            try
            {
                string[] sSQL = {   "ALTER TABLE USERSG ADD CONSTRAINT FK_USERSG_GRUPSG FOREIGN KEY (GRUPCOD) REFERENCES GRUPSG (GRUPCOD) ENABLE NOVALIDATE"
                                  };

                foreach (string item in sSQL)
                {
                    objBBDD.ExecuteNonQuery(item);
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Error al definir control de integridad referencial en USERSG");
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites every GrupCod in USERSG with the upper-case form built by SQL.Mayusculas.
        /// Unlike the Construir methods it has no try block, so errors reach the caller without
        /// being logged here.
        /// </summary>
        public static void ConvertirGrupoAMayusculas(BBDD objBBDD)
        {
            string sSQL = "UPDATE UserSG SET GrupCod = " + objBBDD.SQL.Mayusculas("GrupCod");
            objBBDD.ExecuteNonQuery(sSQL);
        }


        /// <summary>
        /// Inserts a user whose code, name, password and group are all 'ADMIN' when no UserCod
        /// matches 'ADMIN' ignoring case; otherwise it only logs a note. The case is ignored
        /// because the query compares the upper-cased UserCod, so a stored 'admin' also counts as a
        /// match.
        /// </summary>
        public static void CrearUsuarioAdministrador(BBDD objBBDD)
        {
            // primero comprobamos que exista el grupo del admin
            string sSQL = "SELECT COUNT(*) FROM GrupSG WHERE GrupCod=" + objBBDD.SQL.TratarCadena("ADMIN");

            try
            {
                objBBDD.ExecuteInt64(sSQL);
            }
            catch (Exception ex)
            {
                Log.LogException(ex, "Probablemente no se ha creado el grupo Admin o ha habido una pérdida de conexión con la BDD");
                // The new exception carries only a fixed message; the details of the original
                // error reach the log through LogException.
                throw new ZalvovexExceptionOld("Error al crear el usuario ADMIN");
            }

            // después miramos si existe el usuario admin
            sSQL = "SELECT COUNT(*) FROM UserSG WHERE " + objBBDD.SQL.Mayusculas("UserCod") + " = " + objBBDD.SQL.TratarCadena("ADMIN");

            // Only a count of zero leads to the insert.
            if (objBBDD.ExecuteInt64(sSQL) == 0)
            {       // No existe el usuario-admin lo añadimos
                // Only these four columns are set, so mail settings, UserEstado and USERSEGCRM get
                // whatever the table supplies for an unlisted column.
                sSQL = "INSERT INTO UserSg(UserCod,UserNom,UserPwd,GrupCod) VALUES (" + objBBDD.SQL.TratarCadena("ADMIN") + "," +
                                    objBBDD.SQL.TratarCadena("ADMIN") + "," + objBBDD.SQL.TratarCadena("ADMIN") + "," +
                                    objBBDD.SQL.TratarCadena("ADMIN") + ")";

                objBBDD.ExecuteNonQuery(sSQL);
            }
            else
            {       // Ya existe usuario-admin y no lo añadimos
                Log.LogFormateado("Ya existe un usuario Admin. No se creará ninguno");
            }
        }


        /// <summary>
        /// Compares UserCod exactly with the quoted code, with no upper-casing, unlike
        /// CrearUsuarioAdministrador and the layout methods.
        /// </summary>
        public static string ObtenerCodigoGrupo(string sCodUsuario, BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT GrupCod FROM UserSG WHERE UserCod = " + objBBDD.SQL.TratarCadena(sCodUsuario));
        }

        /// <summary>
        /// Reads the language column that Construir4 adds, using the same exact match on UserCod.
        /// </summary>
        public static string ObtenerIdioma(string sCodUsuario, BBDD objBBDD)
        {
            return objBBDD.ExecuteString("SELECT UserIdioma FROM UserSG WHERE UserCod = " + objBBDD.SQL.TratarCadena(sCodUsuario));
        }


        /// <summary>
        /// Each parameterless mail overload passes DatosUserGeneral.Nombre as the user code to the
        /// overload that takes one.
        /// </summary>
        public static string MailLogin(BBDD objBBDD)
        {
            return MailLogin(DatosUserGeneral.Nombre, objBBDD);
        }

        /// <summary>
        /// The WHERE condition is whatever TratarCadena builds from the column name and the value,
        /// appended directly after the keyword.
        /// </summary>
        public static string MailLogin(string sCodigoUsuario, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT UserLogin FROM UserSG WHERE" + objSQL.TratarCadena("UserCod", sCodigoUsuario);
            return objBBDD.ExecuteString(sSQL);
        }

        public static string MailPassword(BBDD objBBDD)
        {
            return MailPassword(DatosUserGeneral.Nombre, objBBDD);
        }

        public static string MailPassword(string sCodigoUsuario, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT UserPwdSmt FROM UserSG WHERE" + objSQL.TratarCadena("UserCod", sCodigoUsuario);
            return objBBDD.ExecuteString(sSQL);
        }

        public static string MailDireccion(BBDD objBBDD)
        {
            return MailDireccion(DatosUserGeneral.Nombre, objBBDD);
        }


        public static string MailDireccion(string sCodigoUsuario, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT UserMail FROM UserSG WHERE" + objSQL.TratarCadena("UserCod", sCodigoUsuario);
            return objBBDD.ExecuteString(sSQL);
        }

        /// <summary>
        /// Reads UserSMTP, the CHAR(50) column from Construir1; the other mail columns are
        /// CHAR(30).
        /// </summary>
        public static string MailServidorSMTP(string sCodigoUsuario, BBDD objBBDD)
        {
            SQL objSQL = objBBDD.SQL;
            string sSQL = "SELECT UserSMTP FROM UserSG WHERE" + objSQL.TratarCadena("UserCod", sCodigoUsuario);
            return objBBDD.ExecuteString(sSQL);
        }

        public static string MailServidorSMTP(BBDD objBBDD)
        {
            return MailServidorSMTP(DatosUserGeneral.Nombre, objBBDD);
        }

        /// <summary>
        /// Returns SQL text only and runs nothing; rows come back sorted by name, not by code.
        /// </summary>
        public static string GetSQLUsuarios()
        {
            return "SELECT USERCOD, USERNOM FROM USERSG ORDER BY USERNOM";
        }

        /// <summary>
        /// Copies the first matching row into an 11-slot array in a fixed column order; when no row
        /// matches, every slot stays null. Convert.ToString turns DBNull values into empty strings.
        /// </summary>
        public static string[] GetUserSgByCode(string sUserCod, BBDD objBBDD)
        {
            string[] sResultado = new string[11];
            DataTable dt = new DataTable();
            string sSQL = "SELECT * FROM UserSg WHERE " + objBBDD.SQL.TratarCadena("USERCOD", sUserCod);

            objBBDD.CargarDataTable(dt, sSQL);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];

                sResultado[0] = Convert.ToString(dr["USERCOD"]);
                sResultado[1] = Convert.ToString(dr["USERNOM"]);
                sResultado[2] = Convert.ToString(dr["USERPWD"]);
                sResultado[3] = Convert.ToString(dr["GRUPCOD"]);
                sResultado[4] = Convert.ToString(dr["VERSION"]);
                sResultado[5] = Convert.ToString(dr["USERSMTP"]);
                sResultado[6] = Convert.ToString(dr["USERMAIL"]);
                sResultado[7] = Convert.ToString(dr["USERLOGIN"]);
                sResultado[8] = Convert.ToString(dr["USERPWDSMT"]);
                sResultado[9] = Convert.ToString(dr["USERESTADO"]);

                // Columns.Contains covers tables where Construir3 never ran. A missing column, a
                // NULL or an empty value all give TAREA_CRM_INDIVIDUAL, so slot 10 is never empty
                // for a user who is found.
                if (dt.Columns.Contains("USERSEGCRM") && !string.IsNullOrEmpty(Convert.ToString(dr["USERSEGCRM"])))
                {
                    sResultado[10] = Convert.ToString(dr["USERSEGCRM"]);
                }
                else
                {
                    sResultado[10] = UserSG.TAREA_CRM_INDIVIDUAL;
                }
                
                // USERIDIOMA is read only in development mode, so only then must the column exist.
                // Outside development mode slot 9 is set to an empty string.
                if (Configuration.DevelopmentMode)
                {
                    sResultado[9] = Convert.ToString(dr["USERIDIOMA"]);
                }
                else
                {
                    sResultado[9] = "";
                }
             }

            return sResultado;
        }

        /// <summary>
        /// Chooses the grid query: development mode adds USERIDIOMA as an eleventh column, and both
        /// versions sort by USERCOD.
        /// </summary>
        public static String GetSqlGrid(bool bModoDesarrollo)
        {
            string sSQL;
            if (bModoDesarrollo)
            {
                sSQL = "SELECT  USERCOD,USERPWD,GRUPCOD,USERNOM,USERPWDSMT,USERLOGIN,USERMAIL,USERSMTP,USERESTADO,USERSEGCRM,USERIDIOMA FROM USERSG order by USERCOD";
            }
            else
            {
                sSQL = "SELECT  USERCOD,USERPWD,GRUPCOD,USERNOM,USERPWDSMT,USERLOGIN,USERMAIL,USERSMTP,USERESTADO,USERSEGCRM FROM USERSG order by USERCOD";
            }
            return sSQL;
        }

        /// <summary>
        /// Always returns the development-mode column list, the same text as GetSqlGrid(true).
        /// </summary>
        public static String GetSqlGrid()
        {
            string sSQL = "SELECT  USERCOD,USERPWD,GRUPCOD,USERNOM,USERPWDSMT,USERLOGIN,USERMAIL,USERSMTP,USERESTADO,USERSEGCRM,USERIDIOMA FROM USERSG order by USERCOD";
            return sSQL;
        }

        // layout menu

        public static byte[] getLayoutMenu(BBDD objBBDD, string usuario)
        {
            // The match ignores case: SQL.Mayusculas upper-cases the stored UserCod and ToUpper
            // upper-cases the whole quoted literal, so 'admin' finds ADMIN.
            var sSQL = "SELECT * FROM UserSG WHERE " + objBBDD.SQL.Mayusculas("UserCod") + " = " + objBBDD.SQL.TratarCadena(usuario).ToUpper();
            Adaptador objAdaptador = new Adaptador(sSQL, objBBDD);
            var dt = new DataTable();
            objAdaptador.CommandBuilder();
            objAdaptador.CargarDataTable(dt);

            if (dt.Rows.Count > 0)
            {
                var dr = dt.Rows[0];
                // Returns null both when no user matches and when the user has no stored layout;
                // only the first matching row is read.
                if (dr["UserLayoutMenu"] != DBNull.Value)
                {
                    return (byte[])dr["UserLayoutMenu"];
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the layout into USERLAYOUTMENU on the first row matched by the same
        /// case-insensitive query, and clears it to NULL when layout is null. A user code with no
        /// row changes nothing, because no row is inserted.
        /// </summary>
        public static void saveLayoutMenu(BBDD objBBDD, string usuario, byte[] layout)
        {
            var sSQL = "SELECT * FROM UserSG WHERE " + objBBDD.SQL.Mayusculas("UserCod") + " = " + objBBDD.SQL.TratarCadena(usuario).ToUpper();

            Adaptador objAdaptador = new Adaptador(sSQL, objBBDD);
            var dt = new DataTable();
 
            objAdaptador.CommandBuilder();
            objAdaptador.CargarDataTable(dt);

            if (dt.Rows.Count > 0)
            {
                var dr = dt.Rows[0];

                if (layout == null)
                    dr["UserLayoutMenu"] = DBNull.Value;
                else
                    dr["UserLayoutMenu"] = layout;

                // Update sends the edited table back through the same Adaptador that loaded it, so
                // the write lands on the row this query read.
                objAdaptador.Update(dt);
            }
        }
    }

}
