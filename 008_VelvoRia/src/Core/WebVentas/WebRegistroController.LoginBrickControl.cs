/*
 * Holds the rest of the registration controller: MySQL connection strings and schema passwords,
 * the login against a registration's own schema, CRM notes written on background threads, and
 * reading, writing and deleting BaseDatosActualizador records. The login opens a connection per
 * call from the registration's schema data and disposes it on exit. The CRM steps open their own
 * CRM connection and report failures instead of throwing. The maintenance methods run their
 * transactions through getInstance(), build persistence objects on the shared dataBaseAccess
 * field, and set PersistenceState only after a commit succeeds.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VelvoRia.Config;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using Zalvovex.BasesDatos;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// The rest of WebRegistroController: the schema connection strings, the BrickControl login,
    /// the CRM integration steps and the BaseDatosActualizador maintenance.
    /// </summary>
    internal partial class WebRegistroController : BaseController
    {
        #region Conexiones a los esquemas

        /// <summary>
        /// Values are joined in as given, with no quoting. With Allow and Convert Zero Datetime
        /// set, the MySQL connector returns zero dates from the schema as DateTime.MinValue instead
        /// of failing on them.
        /// </summary>
        private string getMySqlConnectionString(string servidor, string puerto, string esquema, string usuario, string password)
        {
            return "Server=" + servidor + ";Port=" + puerto + ";Database=" + esquema + ";Uid=" + usuario + ";Pwd=" + password + ";charset=utf8;Allow Zero Datetime=True;Convert Zero Datetime=True;";
        }

        /// <summary>
        /// A schema is named the name prefix plus its number; its password is the password prefix
        /// plus the same number.
        /// </summary>
        private string getEsquemaPassword(string esquema, string prefijoNombre, string prefijoPassword)
        {
            // Example: esquema "emp0042", prefijoNombre "emp" and prefijoPassword "pw" give numero
            // "0042" and so "pw0042". A name without the prefix is used whole as the number, so
            // "x7" gives "pwx7".
            string numero = esquema.StartsWith(prefijoNombre) ? esquema.Substring(prefijoNombre.Length) : esquema;
            return prefijoPassword + numero;
        }

        #endregion

        #region Login

        /// <summary>
        /// Logs a user in on the schema of its registration. The password is checked against the
        /// user's stored one (already encrypted when the access is by api key), then the user's
        /// state and the current period of the subscription; only then is a ticket given.
        /// </summary>
        public LoginInfo loginBrickControl(string user, string password, bool encrypted, AccessType accessType)
        {
            // Declared outside the try so the finally can dispose it. It stays null when the
            // method returns before the schema connection is opened, for an unknown user or a
            // missing schema.
            DataBaseAccess usrDbAccess = null;
            try
            {
                // When encrypted is set, both the user and the password arrive encrypted with the
                // default key. They are decrypted first, so every lookup below uses the plain user
                // name.
                if (encrypted)
                {
                    user = defaultEncrypter.DecryptString(user, defaultEncrypter.getDefaultKey());
                    password = defaultEncrypter.DecryptString(password, defaultEncrypter.getDefaultKey());
                }
                LoginInfo loginInfo = new LoginInfo();
                WebRegistro webRegistro = this.readWebRegistroByUser(user);
                if (webRegistro == null)
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorLogin_UsrIncorrecto;
                    return loginInfo;
                }
                // Without an assigned schema there is no database to check the user against, so
                // this is reported as an internal error rather than a login error.
                if (!webRegistro.HasEsquemaAsignado)
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorInterno_SinEsquema;
                    return loginInfo;
                }

                // The connection to the user's own schema is built from the registration. Both
                // controllers work on it.
                usrDbAccess = new DataBaseAccess(construirCadenaConexion(webRegistro));
                RolController rolController = new RolController(usrDbAccess, this.commonAttributes);
                UsuarioController usuarioController = new UsuarioController(usrDbAccess, this.commonAttributes);
                UsuarioBCtl usuario = usuarioController.readUsuarioBCtl(user);
                // The stored password is compared as an encrypted string. For api-key access the
                // incoming value is taken as already encrypted; otherwise it is encrypted here
                // with the same default key so that equal passwords give equal strings.
                string clave = accessType == AccessType.ApiKey ? password : defaultEncrypter.EncryptString(password, defaultEncrypter.getDefaultKey());
                // SusHisActual indexes the current entry of SusHistoricos, and a negative value
                // means there is none. In that case, or with no subscription, fechaHasta falls
                // back to DateTime.MinValue, but the subscription check below rejects the login
                // before the date is compared.
                WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(webRegistro.Id, 1);
                DateTime fechaHasta = webSuscripcion != null && webSuscripcion.SusHisActual >= 0 ?
                    webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;

                // The checks run in a fixed order and the first one that fails decides the result.
                // For example, a wrong password on an inactive user reports the password error,
                // not the inactive state.
                if (usuario == null)
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorLogin_UsrIncorrecto;
                }
                else if (usuario.Password != clave)
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorLogin_PwdIncorrecto;
                }
                else if (!usuario.Estado.StartsWith(Constants.ESTADO_ACTIVO))
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorLogin_UsrInactivo;
                }
                else if (webSuscripcion == null || webSuscripcion.SusHisActual < 0)
                {
                    loginInfo.LoginResult = LoginInfo.Result.ErrorLogin_SuscrNoExiste;
                }
                else if (fechaHasta.Date < DateTime.Today)
                {
                    loginInfo.LoginResult = webRegistro.isPeriodoEvaluacion ? LoginInfo.Result.ErrorLogin_SuscrGratuitaFinalizada : LoginInfo.Result.ErrorLogin_SuscrPagoFinalizada;
                }
                else
                {
                    // Roles are read only once every check has passed.
                    Dictionary<string, string> roles = rolController.readRolesBCtlByUser(user, string.Empty);
                    PasswordGenerator passwordGenerator = new PasswordGenerator(10, true, true, string.Empty);
                    // A new ten-character ticket and the login time are written back to the user's
                    // row before the result is built, so every successful login replaces the
                    // stored ticket.
                    usuario.Ticket = passwordGenerator.Generate();
                    usuario.UltimoLogin = DateTime.Now;
                    usuarioController.updateUsuarioBCtl(usuario);

                    // A user with no roles still logs in, as LoginCorrecto_SinPermisos, and the
                    // rest of loginInfo is filled in the same way.
                    loginInfo.LoginResult = roles.Count > 0 ? LoginInfo.Result.LoginCorrecto : LoginInfo.Result.LoginCorrecto_SinPermisos;
                    loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(webRegistro.Id), defaultEncrypter.getDefaultKey());
                    // The schema data is joined with ';' in the order name, password, instance,
                    // server IP.
                    loginInfo.StringConexionEsquemaUsuario = webRegistro.EsquemaNombre + ";" + webRegistro.EsquemaPassword + ";" + webRegistro.InstanciaBBDD + ";" + webRegistro.IPServidorBBDD;
                    loginInfo.Idioma = this.getIdiomaByUser(usuario.Idioma);
                    loginInfo.PaisUsuario = webRegistro.Pais;
                    loginInfo.Usuario = usuario;
                    // The screens offered come from procesarModulos, which combines the roles with
                    // the subscription.
                    loginInfo.Pantallas = this.procesarModulos(roles, webSuscripcion);
                    loginInfo.IntervaloVerifTicket = Configuration.IntervaloVerifTicket;
                    loginInfo.IntervaloCierreSesion = Configuration.IntervaloCierreSesion;
                    loginInfo.Estilos = ConfigurationBCtl.Estilos;
                    loginInfo.Diccionarios = ConfigurationBCtl.Recursos;
                    loginInfo.LicenciasContratadas = webRegistro.UsuariosPrueba;
                    loginInfo.TipoSuscripcion = webRegistro.Estado;
                    loginInfo.SuscrFechaHasta = fechaHasta;
                    loginInfo.DiasPrueba = webRegistro.DiasPrueba;
                    loginInfo.Translator = new TranslatorBase(usuario.Idioma);
                }
                return loginInfo;
            }
            catch (Persistence.PersistenceException pe)
            {
                // Every failure, including decryption errors, leaves as an OrathorException that
                // keeps the original as its inner exception. An unknown user or a missing schema
                // comes back as a result, not as an exception.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                // Disposes the schema connection on every path out of the method once it has been
                // opened, including exceptions.
                if (usrDbAccess != null) { usrDbAccess.Dispose(); }
            }
        }

        /// <summary>
        /// The connection string of the internal CRM, reached with the CRM access user.
        /// </summary>
        private string loginInternalCRM()
        {
            // The result of loginBCSimple is used directly as the CRM connection string.
            return loginBCSimple(Configuration.CrmUsuarioAccesoCRM, Configuration.CrmPasswordAccesoCRM);
        }

        #endregion

        #region Integración con CRM

        /// <summary>
        /// Runs integrarConCRMRenovarRegistroHilo on its own thread, so the login does not wait
        /// for the CRM.
        /// </summary>
        private void integrarConCRMRenovarRegistro(long regIdPrevio, WebRegistro webRegistro)
        {
            // Thread.Start takes a single object, so both values are packed into an array. The
            // thread method must unpack them in the same order: the previous id first, then the
            // registration.
            new Thread(integrarConCRMRenovarRegistroHilo).Start(new object[] { regIdPrevio, webRegistro });
        }

        public void integrarConCRMNuevoRegistro(WebRegistro webRegistro)
        {
            // Returns at once. The caller gets no result and no exception from the CRM step.
            new Thread(delegate() { integrarConCRMNuevoRegistro2(webRegistro); }).Start();
        }

        /// <summary>
        /// The synchronous form that the thread above runs. Calling it directly makes the caller
        /// wait for the CRM note.
        /// </summary>
        public void integrarConCRMNuevoRegistro2(WebRegistro webRegistro)
        {
            anotarEnCuentaCRM(webRegistro, "Nuevo Registro", "Nuevo Registro");
        }

        private void integrarConCRMAsignacionEsquema(WebRegistro webRegistro)
        {
            // The note text is built inside the delegate, so EsquemaNombre is read when the thread
            // runs, not when it is started.
            new Thread(delegate() { anotarEnCuentaCRM(webRegistro, "Asignación de esquema " + webRegistro.EsquemaNombre, "Asignación de Esquema"); }).Start();
        }

        /// <summary>
        /// Adds a note, stamped in Spain's time zone, to the CRM account of the registration
        /// (found by its id as external code). Failures are reported by email, as for renewals.
        /// </summary>
        private void anotarEnCuentaCRM(WebRegistro webRegistro, string nota, string proceso)
        {
            DataBaseAccess crmDataBaseAccess = null;
            try
            {
                // Uses its own connection to the CRM database, so its transaction is independent
                // of the controller's own.
                crmDataBaseAccess = new DataBaseAccess(loginInternalCRM());
                CRMCuentasController crmCuentasController = new CRMCuentasController(crmDataBaseAccess, commonAttributes);
                // Converts from the server's local zone using a Windows time zone id. Where that
                // id is unknown the call throws, and the failure goes to the error report.
                DateTime ahoraEnEspana = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.Now, TimeZoneInfo.Local.Id, "Romance Standard Time");
                crmDataBaseAccess.beginTransaction();
                // The account is looked up by the registration id as text together with the email.
                // If no account is found, no note is added, but the transaction is still
                // committed.
                CrmCuentas crmCuenta = crmCuentasController.readCrmCuentaByCodExterno(Convert.ToString(webRegistro.Id), webRegistro.EMail);
                if (crmCuenta != null)
                {
                    // The note is marked New so that updateCrmCuentasInternal stores it as an
                    // addition to the account.
                    crmCuenta.Notas.Add(new CrmCuentasNotas()
                    {
                        IdCuenta = crmCuenta.Codigo,
                        Fecha = ahoraEnEspana,
                        Nota = nota,
                        Usuario = Configuration.CrmUsuarioAccesoCRM,
                        PersistenceState = PersistenceStateEnum.New
                    });
                    crmCuentasController.updateCrmCuentasInternal(crmCuenta);
                }
                crmDataBaseAccess.commitTransaction();
                crmDataBaseAccess.Dispose();
            }
            catch (Exception ex)
            {
                // The connection is null only when opening it failed, in which case there is
                // nothing to roll back. The exception is not rethrown: on a background thread the
                // report is its only outcome.
                if (crmDataBaseAccess != null)
                {
                    crmDataBaseAccess.rollbackTransaction();
                    crmDataBaseAccess.Dispose();
                }
                reportarErrorAlIntegrar(webRegistro, ex, proceso);
            }
        }

        #endregion

        #region BaseDatosActualizador

        public bool isValidBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
            return baseDatosActualizador.IsValid();
        }

        public void writeBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
            // An invalid object is skipped without notice: nothing is written, nothing is thrown,
            // and PersistenceState is left unchanged.
            if (isValidBaseDatosActualizador(baseDatosActualizador))
            {
                try
                {
                    // The transaction runs through getInstance(), while the persistence object is
                    // built on dataBaseAccess. The object is marked Persisted only after the
                    // commit succeeds.
                    getInstance().beginTransaction();
                    objectToObjectDataBase(baseDatosActualizador).write();
                    getInstance().commitTransaction();
                    baseDatosActualizador.PersistenceState = PersistenceStateEnum.Persisted;
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        public void deleteBaseDatosActualizador(long regId)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase = new Persistence.WebVentas.BaseDatosActualizadorDataBase(dataBaseAccess);
                // Only the key is set, because the delete works from RegId alone.
                baseDatosActualizadorDataBase.setRegId(regId);
                baseDatosActualizadorDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        public void deleteBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador)
        {
            // If the delete throws, setDeleted is never reached, so the object is marked deleted
            // only after a committed delete.
            deleteBaseDatosActualizador(baseDatosActualizador.RegId);
            baseDatosActualizador.setDeleted();
        }

        public BusinessContainer<BaseDatosActualizador> readBaseDatosActualizador(string searchText, int rows)
        {
            try
            {
                Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer baseDatosActualizadorDataBaseContainer = new Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer(dataBaseAccess);
                // Reads without a transaction. rows and searchText are passed straight to
                // readByDesc, and each row is mapped through objectDataBaseToObject.
                baseDatosActualizadorDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<BaseDatosActualizador> container = new BusinessContainer<BaseDatosActualizador>();
                foreach (Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase in baseDatosActualizadorDataBaseContainer)
                {
                    container.Add(objectDataBaseToObject(baseDatosActualizadorDataBase));
                }
                return container;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        private BaseDatosActualizador objectDataBaseToObject(Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase)
        {
            // Copies every column and marks the result Persisted, since its data has just come
            // from the database.
            BaseDatosActualizador baseDatosActualizador = new BaseDatosActualizador();
            baseDatosActualizador.RegId = baseDatosActualizadorDataBase.getRegId();
            baseDatosActualizador.Fecha = baseDatosActualizadorDataBase.getFecha();
            baseDatosActualizador.IdVersionInicial = baseDatosActualizadorDataBase.getIdVersionInicial();
            baseDatosActualizador.IdSecuenciaInicial = baseDatosActualizadorDataBase.getIdSecuenciaInicial();
            baseDatosActualizador.IdParcialInicial = baseDatosActualizadorDataBase.getIdParcialInicial();
            baseDatosActualizador.IdVersionFinal = baseDatosActualizadorDataBase.getIdVersionFinal();
            baseDatosActualizador.IdSecuenciaFinal = baseDatosActualizadorDataBase.getIdSecuenciaFinal();
            baseDatosActualizador.IdParcialFinal = baseDatosActualizadorDataBase.getIdParcialFinal();
            baseDatosActualizador.Estado = baseDatosActualizadorDataBase.getEstado();
            baseDatosActualizador.ErrorLog = baseDatosActualizadorDataBase.getErrorLog();
            baseDatosActualizador.PersistenceState = PersistenceStateEnum.Persisted;
            return baseDatosActualizador;
        }

        private Persistence.WebVentas.BaseDatosActualizadorDataBase objectToObjectDataBase(BaseDatosActualizador baseDatosActualizador)
        {
            // Sets every column but leaves PersistenceState alone. writeBaseDatosActualizador
            // updates that state only after its commit.
            Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase = new Persistence.WebVentas.BaseDatosActualizadorDataBase(dataBaseAccess);
            baseDatosActualizadorDataBase.setRegId(baseDatosActualizador.RegId);
            baseDatosActualizadorDataBase.setFecha(baseDatosActualizador.Fecha);
            baseDatosActualizadorDataBase.setIdVersionInicial(baseDatosActualizador.IdVersionInicial);
            baseDatosActualizadorDataBase.setIdSecuenciaInicial(baseDatosActualizador.IdSecuenciaInicial);
            baseDatosActualizadorDataBase.setIdParcialInicial(baseDatosActualizador.IdParcialInicial);
            baseDatosActualizadorDataBase.setIdVersionFinal(baseDatosActualizador.IdVersionFinal);
            baseDatosActualizadorDataBase.setIdSecuenciaFinal(baseDatosActualizador.IdSecuenciaFinal);
            baseDatosActualizadorDataBase.setIdParcialFinal(baseDatosActualizador.IdParcialFinal);
            baseDatosActualizadorDataBase.setEstado(baseDatosActualizador.Estado);
            baseDatosActualizadorDataBase.setErrorLog(baseDatosActualizador.ErrorLog);
            return baseDatosActualizadorDataBase;
        }

        #endregion
    }
}
