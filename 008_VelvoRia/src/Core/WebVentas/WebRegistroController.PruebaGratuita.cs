/*
 * Handles free-trial renewal and related login operations for web registrations. It resolves a
 * connection string from credentials or an API key, emails a user's login details, and starts a
 * new trial either from an active registration or from its latest history record. Each trial flow
 * decrypts the user and password with defaultEncrypter and prepares registration rows on the
 * shared this.dataBaseAccess. It then calls completarWebRegistro to provision the schema, opens a
 * second DataBaseAccess on that schema to stamp a fresh ticket on the user, and fills a LoginInfo.
 * Screen visibility comes from procesarModulos, which walks the configured module tree against the
 * edition's functions and the user's permission keys. Locally opened connections are disposed in
 * finally blocks, and errors are rethrown as OrathorException.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.IO;
using System.Net.Mail;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Config;
using VelvoRia.Config.Encrypters;
using VelvoRia.Utils.WCF;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.WebVentas;
using VelvoRia.Core.WebVentas;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using System.Web.Services;
using VelvoRia.Persistence;

namespace VelvoRia.Core.WebVentas
{
    partial class WebRegistroController : BaseController
    {
        /// <summary>
        /// Reads the language record through its own connection to the translation schema and
        /// disposes that connection before returning the result to the login flows below.
        /// </summary>
        private IdiomaGen getIdiomaByUser(String idioma)
        {
            DataBaseAccess idiomaDataBaseAccess = new DataBaseAccess(Conexion.EsqTaduccionCadenaConexion);
            IdiomaGenController idiomaGenController = new IdiomaGenController(idiomaDataBaseAccess, commonAttributes);
            IdiomaGen idiomaGen = idiomaGenController.readIdiomaGen(idioma);
            idiomaDataBaseAccess.Dispose();

            return idiomaGen;
        }

        private bool tieneEsquemaAsignado(WebRegistro webRegistro)
        {
            bool result = false;

            if (Configuration.SqlRepositoryType.Equals("Oracle") || Configuration.SqlRepositoryType.Equals("OracleMS"))
            {
                result = !(String.IsNullOrEmpty(webRegistro.IPServidorBBDD) || webRegistro.IPServidorBBDD.Equals(" ") ||
                    String.IsNullOrEmpty(webRegistro.InstanciaBBDD) || webRegistro.InstanciaBBDD.Equals(" ") ||
                    String.IsNullOrEmpty(webRegistro.EsquemaNombre) || webRegistro.EsquemaNombre.Equals(" ") ||
                    String.IsNullOrEmpty(webRegistro.EsquemaPassword) || webRegistro.EsquemaPassword.Equals(" "));
            }
            else if (Configuration.SqlRepositoryType.Equals("MySQL"))
            {
                result = !(String.IsNullOrEmpty(webRegistro.IPServidorBBDD) || webRegistro.IPServidorBBDD.Equals(" ") ||
                    String.IsNullOrEmpty(webRegistro.EsquemaNombre) || webRegistro.EsquemaNombre.Equals(" ") ||
                    String.IsNullOrEmpty(webRegistro.EsquemaPassword) || webRegistro.EsquemaPassword.Equals(" "));
            }

            return result;
        }

        /// <summary>
        /// Logs in with user and password through loginBrickControl using UserPass access. Only on
        /// okLogin is the semicolon-joined schema string turned into a MySQL connection string; any
        /// other outcome returns String.Empty.
        /// </summary>
        public String loginBCSimple(String user, String password)
        {
            try
            {
                String connectionString = String.Empty;

                LoginInfo loginInfo = loginBrickControl(user, password, false, AccessType.UserPass);
                if ((loginInfo != null) && (loginInfo.LoginResult == LoginInfo.Result.okLogin))
                {
                    // Only positions 0, 1 and 3 are used. With the schema;password;instance;IP
                    // layout that the trial flows below build, these are the schema name (passed
                    // twice), its password and the server IP, with the port taken from
                    // Conexion.MySqlPort.
                    String[] items = loginInfo.StringConexionEsquemaUsuario.Split(';');
                    connectionString = getMySqlConnectionString(items[3], Conexion.MySqlPort, items[0], items[0],
                            items[1]);
                }

                return connectionString;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Resolves an API key to a registered user, reads that user's code and password from the
        /// registration's own schema, and logs in with ApiKey access. Returns null when the key is
        /// not found, String.Empty when the login is not okLogin, and the MySQL connection string
        /// otherwise.
        /// </summary>
        public String loginBCSimple(String apiKey)
        {
            try
            {
                WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new WebRegistroUsuariosDataBase(dataBaseAccess);
                webRegistroUsuariosDataBase.setApiKey(apiKey);

                if (!webRegistroUsuariosDataBase.readByApiKey())
                {
                    return null;
                }

                WebRegistroUsuarios webRegistroUsuarios = objectDataBaseToObject(webRegistroUsuariosDataBase);

                // The registration linked to the key supplies the schema connection, so the user
                // record is read from the customer's schema and not from the shared one.
                WebRegistro webRegistro = readWebRegistro(webRegistroUsuarios.RegId);
                DataBaseAccess dataBaseAccessEsquema = new DataBaseAccess(construirCadenaConexion(webRegistro));
                UsuarioController usuarioController = new UsuarioController(dataBaseAccessEsquema, commonAttributes);
                UsuarioBCtl usuarioBCtl = usuarioController.readUsuarioBCtl(webRegistroUsuarios.UsuarioEMail);

                String connectionString = String.Empty;

                // The stored code and password of the schema user are reused as credentials, so
                // the caller never supplies a password on this path.
                LoginInfo loginInfo = loginBrickControl(usuarioBCtl.Codigo, usuarioBCtl.Password, false, AccessType.ApiKey);
                if ((loginInfo != null) && (loginInfo.LoginResult == LoginInfo.Result.okLogin))
                {
                    String[] items = loginInfo.StringConexionEsquemaUsuario.Split(';');
                    connectionString = getMySqlConnectionString(items[3], Conexion.MySqlPort, items[0], items[0],
                            items[1]);
                }

                return connectionString;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Sends an internal error report to every address in Configuration.SupportEmails; any send
        /// failure is rethrown as OrathorException.
        /// </summary>
        public void notificarErroresInternos(String subject, String body)
        {
            try
            {
                EmailHelper.sendEmail(Configuration.SupportEmails, subject, body, true);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the dictionary read from ConfigurationBCtl.Modulos after setting IsDisponible
        /// and IsActivo on every top-level node, and on its descendants where visited, for this
        /// subscription and permission set. When no modules are configured, an empty dictionary is
        /// returned and no subscription data is read.
        /// </summary>
        private Dictionary<String, NodoInfoBCtl> procesarModulos(Dictionary<String, String> dicPermisos,
            WebSuscripciones webSuscripcion)
        {
            if (ConfigurationBCtl.Modulos == null)
            {
                return new Dictionary<String, NodoInfoBCtl>();
            }

            Dictionary<String, NodoInfoBCtl> dicModulos = ConfigurationBCtl.Modulos;

            // Takes the history entry at SusHisActual when it is zero or more, else the last
            // entry. Example: SusHisActual -1 with three entries selects index 2.
            WebSuscripcionesHistorico susHis = (webSuscripcion != null) && (webSuscripcion.SusHisActual >= 0) ?
                webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual] :
                webSuscripcion.SusHistoricos[webSuscripcion.SusHistoricos.Count - 1];
            // The functions of the selected product and edition decide which nodes are available
            // at all; the permission keys only decide which available leaves are active.
            BusinessContainer<SusProductoEdicionFuncion> susEdicionFuncionContainer = getInstance().readSusProductoEdicionFunciones(susHis.SusProductoCodigo,
                susHis.SusEdicionCodigo);

            // Each top-level menu is processed on its own, and its return value is not needed here
            // because the flags are stored on the nodes.
            foreach (NodoInfoBCtl menu in dicModulos.Values)
            {
                procesarNodosPreOrden(dicPermisos, menu, susEdicionFuncionContainer);
            }

            return dicModulos;
        }

        /// <summary>
        /// Recursive pre-order pass that sets a node's flags and returns IsActivo. A node is
        /// available when some function code starts with its Tag; codes shorter than the Tag are
        /// skipped. Example: Tag "A1" matches code "A1xx". An available inner node is active when
        /// at least one child is active. An available leaf is active when dicPermisos contains its
        /// Tag. The children of an unavailable node are not visited.
        /// </summary>
        private bool procesarNodosPreOrden(Dictionary<String, String> dicPermisos, NodoInfoBCtl nodo,
            BusinessContainer<SusProductoEdicionFuncion> susProductoEdicionFuncionContainer)
        {
            // Both flags start false, so a node that matches no function ends up unavailable and
            // inactive.
            nodo.IsActivo = false;
            nodo.IsDisponible = false;

            foreach (SusProductoEdicionFuncion susProductoEdicionFuncion in susProductoEdicionFuncionContainer)
            {
                if (susProductoEdicionFuncion.FuncionCodigo.Length >= nodo.Tag.Length)
                {
                    // The assignment stores the comparison result in IsDisponible, and the loop
                    // breaks on the first match. A later non-matching code therefore cannot reset
                    // the flag to false.
                    if (nodo.IsDisponible = (susProductoEdicionFuncion.FuncionCodigo.Substring(0, nodo.Tag.Length) == nodo.Tag))
                    {
                        break;
                    }
                }
            }

            if (nodo.IsDisponible)
            {
                if (nodo.Hijos.Count > 0)
                {
                    foreach (NodoInfoBCtl hijo in nodo.Hijos)
                    {
                        // The non-short-circuit |= calls the recursion for every child, even after
                        // one is already active, so every child of an available node gets its
                        // flags set.
                        nodo.IsActivo |= procesarNodosPreOrden(dicPermisos, hijo, susProductoEdicionFuncionContainer);
                    }
                }
                else
                {
                    // Only keys are checked; the permission values are ignored.
                    nodo.IsActivo = dicPermisos.ContainsKey(nodo.Tag);
                }
            }

            return nodo.IsActivo;
        }

        /// <summary>
        /// True when any one of five fixed permission keys is present; values are not inspected.
        /// </summary>
        private bool tienePermisosMiBrickControl(Dictionary<string, string> permisos)
        {
            return permisos.ContainsKey("B010101") || permisos.ContainsKey("B010105") ||
                   permisos.ContainsKey("B010102") || permisos.ContainsKey("B010103") ||
                   permisos.ContainsKey("B010104");
        }

        /// <summary>
        /// A fixed two-key permission set with empty values. Only the keys matter, since
        /// procesarNodosPreOrden checks them with ContainsKey.
        /// </summary>
        private Dictionary<string, string> getPermisosMantenimiento()
        {
            Dictionary<string, string> mantenimientoPermisos = new Dictionary<string, string>()
            {
                { "B010101", String.Empty },
                { "B020102", String.Empty }
            };

            return mantenimientoPermisos;
        }

        /// <summary>
        /// A one-key permission set. When passed to procesarModulos, it makes an available leaf
        /// active only if the leaf's Tag equals this key.
        /// </summary>
        private Dictionary<string, string> getPermisoMiSuscripcion()
        {
            Dictionary<string, string> mantenimientoPermisos = new Dictionary<string, string>()
            {
                { "B010101", String.Empty },
            };

            return mantenimientoPermisos;
        }

        /// <summary>
        /// Emails the login details to the user identified by the encrypted email. Data comes from
        /// one of three sources. With no active user row, it comes from the latest history record.
        /// With a registration still in "Registro" state, it comes from that registration.
        /// Otherwise it comes from the user row in the registration's own schema, and only when the
        /// schema fields are complete. Returns true when data was found, even if no template file
        /// exists and nothing was sent.
        /// </summary>
        public bool sendLoginPassword(String userEncrypted, String language)
        {
            bool sendResult = false;
            // This local connection shadows the field and is set only on the schema path; the
            // history reads use this.dataBaseAccess.
            DataBaseAccess dataBaseAccess = null;

            try
            {
                string email = defaultEncrypter.DecryptString(userEncrypted, defaultEncrypter.getDefaultKey());
                string nombre = string.Empty;
                string userEmail = string.Empty;
                string userPassword = string.Empty;
                string idioma = string.Empty;

                WebRegistroUsuarios webRegistroUsuarios = readWebRegistroUsuarios(email);
                if (webRegistroUsuarios == null)
                {
                    HisWebRegistroDataBase hisWebRegistroDataBase = new HisWebRegistroDataBase(this.dataBaseAccess);
                    hisWebRegistroDataBase.setHisRegEmail(email);

                    // When no history record exists for the email, sendResult stays false and no
                    // email is sent.
                    if (hisWebRegistroDataBase.readLatest())
                    {
                        HisWebRegistroUsuariosDataBase hisWebRegistroUsuariosDataBase = new HisWebRegistroUsuariosDataBase(this.dataBaseAccess);
                        hisWebRegistroUsuariosDataBase.setHisRegId(hisWebRegistroDataBase.getHisRegId());
                        hisWebRegistroUsuariosDataBase.readLatest();

                        nombre = hisWebRegistroDataBase.getHisRegNombre();
                        userEmail = hisWebRegistroDataBase.getHisRegEmail();
                        // History stores the password encrypted, as written by
                        // nuevaPruebaGratuita, so it is decrypted before being placed in the
                        // email. On this path the language is the caller's language parameter.
                        userPassword =
                             defaultEncrypter.DecryptString(hisWebRegistroUsuariosDataBase.getHisUsrPassword(), defaultEncrypter.getDefaultKey());
                        idioma = language;

                        sendResult = true;
                    }
                }
                else
                {
                    WebRegistro webRegistro = readWebRegistro(webRegistroUsuarios.RegId);
                    if (webRegistro != null)
                    {
                        // A registration still in "Registro" state has no schema user yet, so its
                        // own stored password and language are used.
                        if (webRegistro.Estado == "Registro")
                        {
                            nombre = webRegistro.Nombre;
                            userEmail = webRegistro.EMail;
                            userPassword = webRegistro.RegistroPassword;
                            idioma = webRegistro.Idioma;
                            sendResult = true;
                        }
                        else
                        {
                            // Same completeness test as tieneEsquemaAsignado. It guards the
                            // connection below, which is built from these schema fields.
                            bool puedeEnviarPass = false;
                            if (Configuration.SqlRepositoryType.Equals("Oracle") ||
                                Configuration.SqlRepositoryType.Equals("OracleMS"))
                            {
                                puedeEnviarPass = !(String.IsNullOrEmpty(webRegistro.IPServidorBBDD) ||
                                    webRegistro.IPServidorBBDD.Equals(" ") ||
                                    String.IsNullOrEmpty(webRegistro.InstanciaBBDD) ||
                                    webRegistro.InstanciaBBDD.Equals(" ") ||
                                    String.IsNullOrEmpty(webRegistro.EsquemaNombre) ||
                                    webRegistro.EsquemaNombre.Equals(" ") ||
                                    String.IsNullOrEmpty(webRegistro.EsquemaPassword) ||
                                    webRegistro.EsquemaPassword.Equals(" "));
                            }
                            else if (Configuration.SqlRepositoryType.Equals("MySQL"))
                            {
                                puedeEnviarPass = !(String.IsNullOrEmpty(webRegistro.IPServidorBBDD) ||
                                    webRegistro.IPServidorBBDD.Equals(" ") ||
                                    String.IsNullOrEmpty(webRegistro.EsquemaNombre) ||
                                    webRegistro.EsquemaNombre.Equals(" ") ||
                                    String.IsNullOrEmpty(webRegistro.EsquemaPassword) ||
                                    webRegistro.EsquemaPassword.Equals(" "));
                            }
                        
                            if (puedeEnviarPass)
                            {
                                dataBaseAccess = new DataBaseAccess(construirCadenaConexion(webRegistro));
                                UsuarioController usuarioController = new UsuarioController(dataBaseAccess, commonAttributes);
                                UsuarioBCtl usuarioBCtl = usuarioController.readUsuarioBCtl(webRegistroUsuarios.UsuarioEMail);
                                // When the schema has no user for the email, sendResult stays
                                // false and nothing is sent.
                                if (usuarioBCtl != null)
                                {
                                    nombre = usuarioBCtl.Nombre;
                                    userEmail = usuarioBCtl.Codigo;
                                    userPassword = usuarioBCtl.Password;
                                    // The user's own language wins; when it is null or empty, the
                                    // registration's language is used instead.
                                    idioma = (!String.IsNullOrEmpty(usuarioBCtl.Idioma)) ? usuarioBCtl.Idioma : webRegistro.Idioma;
                                    sendResult = true;
                                }
                            }
                        }
                    }
                }

                if (sendResult)
                {
                    // The template path is read from the marketing configuration for the chosen
                    // language, taking the general configuration type and its path field.
                    Comunes.IdiomaMarketing idiomaMarketing = getInstance().readIdiomaMarketingEsqTraduccion(
                            idioma, 0, Comunes.IdiomaMarketing.TiposConfig.CONFIG_GENERAL.ToString(),
                            (int)Comunes.IdiomaMarketing.EnumCamposLista.Ruta);

                    // When the configured path does not point to an existing file, the email is
                    // skipped silently and the method still returns true.
                    if (File.Exists(idiomaMarketing.Valor))
                    {
                        // These three keys are the placeholders TemplateParser fills in the
                        // template; all three hold the data chosen above.
                        Dictionary<String, String> emailDataDic = new Dictionary<String, String>();
                        emailDataDic.Add("UserName", nombre);
                        emailDataDic.Add("UserEmail", userEmail);
                        emailDataDic.Add("UserPassword", userPassword);

                        TemplateParser emailBody = new TemplateParser(idiomaMarketing.Valor, emailDataDic);

                        // Sent only to the recovered user address, in UTF-8 with normal priority,
                        // through the SMTP server, port and account of the communication settings.
                        EmailHelper.sendEmail(new string[] { userEmail }, "portal.example Login Info", emailBody.Parse(),
                            System.Text.Encoding.UTF8, true, MailPriority.Normal,
                            Configuration.CommSmtpServer, Configuration.CommSmtpPort, Configuration.CommEmailUser,
                            Configuration.CommEmailPassword);
                    }
                }

                return sendResult;
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                // Only the schema connection opened here is disposed; the shared
                // this.dataBaseAccess stays open for the controller.
                if (dataBaseAccess != null)
                {
                    dataBaseAccess.Dispose();
                }
            }
        }

        /// <summary>
        /// Picks the current history entry of the subscription the same way procesarModulos does.
        /// Returns the dictionary that readProductosEdicionesFuncionesVideosBySuscripcion builds
        /// for that product, edition and the user's language.
        /// </summary>
        private Dictionary<string, string> readFuncionesVideosBySuscripcion(WebSuscripciones webSuscripcion, string idiomaUsuario)
        {
            WebSuscripcionesHistorico susHis = (webSuscripcion != null) && (webSuscripcion.SusHisActual >= 0) ?
              webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual] :
              webSuscripcion.SusHistoricos[webSuscripcion.SusHistoricos.Count - 1];

            return getInstance().readProductosEdicionesFuncionesVideosBySuscripcion(susHis.SusProductoCodigo,
                susHis.SusEdicionCodigo, idiomaUsuario);
        }

        /// <summary>
        /// Restarts a free trial for an existing active registration. The current registration and
        /// its user link are archived to history and deleted, and a fresh "Registro" row is created
        /// from the default product edition. After the commit, the schema is provisioned and, on
        /// success, a full LoginInfo is built. Returns noOkNoUser when no registration exists for
        /// the email, and noOkRequest when schema creation fails.
        /// </summary>
        public LoginInfo nuevaPruebaGratuita(String encryptedUser, String encryptedPassword)
        {
            DataBaseAccess dataBaseAccess = null;
            String eSqlConnStr = Configuration.SqlDBConnectionString;

            try
            {
                LoginInfo loginInfo = new LoginInfo();

                string email = defaultEncrypter.DecryptString(encryptedUser, defaultEncrypter.getDefaultKey());
                // The plain password goes into the new registration, while the still-encrypted
                // password goes into history. That is why the history readers in this file decrypt
                // it.
                string decryptedPassword = defaultEncrypter.DecryptString(encryptedPassword, defaultEncrypter.getDefaultKey());

                WebRegistro webRegistro = readWebRegistroByEmail(email);
                if (webRegistro != null)
                {
                    /*
                     * Para poder generar una nueva Prueba gratuita desde cero, primero copiamos el registro actual
                     * a Histórico, para dejar traza, y borramos el registro original de las tablas activas.
                     *  - Creamos el historico del registro
                     *  - Creamos el historico del registro de usuarios
                     *  - Borramos el registro original de registro
                     *  - Borramos el registro original de usuariosRegistro
                     *  
                     * Creamos un nuevo registro
                     */

                    WebRegistroUsuarios webRegistroUsuarios = readWebRegistroUsuarios(webRegistro.EMail);

                    // Both history objects are built from the current rows before the transaction
                    // opens and before those rows are deleted.
                    HisWebRegistroDataBase hisWebRegistroDataBase = webRegistroDataBaseToHistorico(objectToObjectDataBase(
                        webRegistro));
                    HisWebRegistroUsuariosDataBase hisWebRegistroUsuariosDataBase = webRegistroUsuariosDataBaseToHistorico(
                        objectToObjectDataBase(webRegistroUsuarios), encryptedPassword);

                    // The history writes, the deletion of the originals and the new rows share one
                    // transaction on this.dataBaseAccess. An exception raised before the commit is
                    // undone by the rollback in either catch block.
                    this.dataBaseAccess.beginTransaction();

                    hisWebRegistroDataBase.write();
                    hisWebRegistroUsuariosDataBase.write();

                    // Deletion must come after the history writes, so the archived copy exists
                    // before the active rows disappear.
                    borrarRegistroOriginal(webRegistro.Id);

                    // With no default product edition, the exception rolls back the history writes
                    // and the deletion, so the old registration stays active.
                    SusProductoEdicion susProductoEdicion = getInstance().readSusProductoEdicionPorDefecto();
                    if (susProductoEdicion == null)
                    {
                        throw new Exception("No existe una SusProductoEdicion Activa para la Renovación de Prueba Gratuita");
                    }

                    // Contact, company and consent data are copied from the old registration.
                    // Product, edition, trial days, grace days and trial users come from the
                    // default edition, and the new row starts in "Registro" state dated today.
                    WebRegistro nuevoWebRegistro = new WebRegistro();
                    nuevoWebRegistro.EMail = webRegistro.EMail;
                    nuevoWebRegistro.Nombre = webRegistro.Nombre;
                    nuevoWebRegistro.Pais = webRegistro.Pais;
                    nuevoWebRegistro.FechaAlta = DateTime.Today;
                    nuevoWebRegistro.Estado = "Registro";
                    nuevoWebRegistro.Idioma = webRegistro.Idioma;
                    nuevoWebRegistro.TelefonoPais = webRegistro.TelefonoPais;
                    nuevoWebRegistro.TelefonoArea = webRegistro.TelefonoArea;
                    nuevoWebRegistro.TelefonoNumero = webRegistro.TelefonoNumero;
                    nuevoWebRegistro.InformacionComercial = webRegistro.InformacionComercial;
                    nuevoWebRegistro.AceptaCondiciones = webRegistro.AceptaCondiciones;
                    nuevoWebRegistro.Empresa = webRegistro.Empresa;
                    nuevoWebRegistro.UsuariosDeseados = webRegistro.UsuariosDeseados;
                    nuevoWebRegistro.Producto = susProductoEdicion.ProductoCodigo;
                    nuevoWebRegistro.Edicion = susProductoEdicion.EdicionCodigo;
                    nuevoWebRegistro.DiasPrueba = susProductoEdicion.EdicionPruebaDias;
                    nuevoWebRegistro.DiasGracia = susProductoEdicion.EdicionDiasGracia;
                    nuevoWebRegistro.UsuariosPrueba = susProductoEdicion.EdicionPruebaUsuarios;
                    nuevoWebRegistro.FechaAlta = DateTime.Today;
                    nuevoWebRegistro.Estado = "Registro";
                    nuevoWebRegistro.RegistroPassword = decryptedPassword;

                    writeWebRegistroInternal(nuevoWebRegistro);

                    WebRegistroUsuarios nuevoWebRegistroUsuarios = new WebRegistroUsuarios();
                    // The new registration's Id is read after writeWebRegistroInternal, so the
                    // user link row has to be written after the registration.
                    nuevoWebRegistroUsuarios.RegId = nuevoWebRegistro.Id;
                    nuevoWebRegistroUsuarios.UsuarioEMail = nuevoWebRegistro.EMail;

                    writeWebRegistroUsuariosInternal(nuevoWebRegistroUsuarios);

                    // The commit comes before schema provisioning, so completarWebRegistro runs
                    // outside the transaction. A provisioning failure leaves the new registration
                    // in place.
                    this.dataBaseAccess.commitTransaction();

                    BusinessContainer<SusProductoEdicionFuncion> susEdFuncionesContainer =
                      getInstance().readSusProductoEdicionFunciones(nuevoWebRegistro.Producto, nuevoWebRegistro.Edicion);
                    // Provisioning receives the old registration's schema name and state, along
                    // with the functions of the new edition.
                    bool isEsquemaCreado = completarWebRegistro(nuevoWebRegistro.EMail, susEdFuncionesContainer,
                        webRegistro.EsquemaNombre, webRegistro.Estado);
                    if (!isEsquemaCreado)
                    {
                        loginInfo.LoginResult = LoginInfo.Result.noOkRequest;
                    }
                    else
                    {
                        // The registration is re-read, so the schema fields used for the
                        // connection below come from the stored row rather than the in-memory
                        // object.
                        nuevoWebRegistro = readWebRegistro(nuevoWebRegistro.Id);
                        WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(nuevoWebRegistro.Id,
                          1);

                        // Ahora que tenemos la nueva BD para el usuario podemos proseguir con el login
                        dataBaseAccess = new DataBaseAccess(construirCadenaConexion(nuevoWebRegistro));
                        RolController rolController = new RolController(dataBaseAccess, commonAttributes);
                        UsuarioController usuarioController = new UsuarioController(dataBaseAccess, commonAttributes);

                        // The user and the roles are read from the new schema by the registration
                        // email. The roles become the permission keys for procesarModulos.
                        UsuarioBCtl usuarioBCtl = usuarioController.readUsuarioBCtl(nuevoWebRegistro.EMail);
                        Dictionary<String, String> roles = rolController.readRolesBCtlByUser(nuevoWebRegistro.EMail,
                          String.Empty);

                        // A new 10-character ticket and the current time are stored on the user
                        // before the login data is returned.
                        PasswordGenerator pwdGen = new PasswordGenerator(10, true, true, string.Empty);
                        usuarioBCtl.Ticket = pwdGen.Generate();
                        usuarioBCtl.UltimoLogin = DateTime.Now;
                        usuarioController.updateUsuarioBCtl(usuarioBCtl);

                        loginInfo.LoginResult = LoginInfo.Result.okLogin;
                        // The encrypted registration Id and the schema;password;instance;IP string
                        // are what later logins carry. loginBCSimple splits that same layout.
                        loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(nuevoWebRegistro.Id),
                          defaultEncrypter.getDefaultKey());
                        loginInfo.StringConexionEsquemaUsuario = nuevoWebRegistro.EsquemaNombre + ";" +
                          nuevoWebRegistro.EsquemaPassword + ";" + nuevoWebRegistro.InstanciaBBDD + ";" +
                          nuevoWebRegistro.IPServidorBBDD;
                        loginInfo.Idioma = getIdiomaByUser(usuarioBCtl.Idioma);
                        loginInfo.PaisUsuario = nuevoWebRegistro.Pais;
                        loginInfo.Usuario = usuarioBCtl;
                        loginInfo.Pantallas = procesarModulos(roles, webSuscripcion);
                        loginInfo.IntervaloVerifTicket = Configuration.IntervaloVerifTicket;
                        loginInfo.IntervaloCierreSesion = Configuration.IntervaloCierreSesion;
                        loginInfo.Estilos = ConfigurationBCtl.Estilos;
                        loginInfo.Diccionarios = ConfigurationBCtl.Recursos;
                        loginInfo.LicenciasContratadas = nuevoWebRegistro.UsuariosPrueba;
                        loginInfo.TipoSuscripcion = nuevoWebRegistro.Estado;
                        // With no subscription, or with no current history entry, the end date
                        // falls back to DateTime.MinValue.
                        loginInfo.SuscrFechaHasta = (webSuscripcion != null) && (webSuscripcion.SusHisActual >= 0) ?
                          webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;
                        loginInfo.DiasPrueba = nuevoWebRegistro.DiasPrueba;
                        loginInfo.Translator = new TranslatorBase(usuarioBCtl.Idioma);
                    }

                    // The old registration object still holds the schema fields read before
                    // deletion. When they are complete, that assignment is undone on the shared
                    // connection, whether or not the new schema was created.
                    if (tieneEsquemaAsignado(webRegistro))
                    {
                        deshacerAsignacionEsquema(webRegistro, this.dataBaseAccess);
                    }

                    // The external integration receives the old registration Id and the new
                    // registration, and runs only when the new schema exists.
                    if (isEsquemaCreado)
                    {
                        integrarConCRMRenovarRegistro(webRegistro.Id, nuevoWebRegistro);
                    }
                }
                else
                {
                    loginInfo.LoginResult = LoginInfo.Result.noOkNoUser;
                }

                return loginInfo;
            }
            catch (PersistenceException e)
            {
                // Both catch blocks roll back this.dataBaseAccess before rethrowing, so an error
                // inside the transaction leaves the active rows as they were.
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccess != null)
                {
                    dataBaseAccess.Dispose();
                }
            }
        }

        /// <summary>
        /// Starts a new free trial for a user who has only history. Reads the latest history record
        /// and its user row, checks the password against the stored one, and creates a new
        /// registration with generarNuevoRegistro. Then it provisions the schema and builds the
        /// same LoginInfo as nuevaPruebaGratuita. No transaction is opened here and nothing is
        /// rolled back on error.
        /// </summary>
        public LoginInfo nuevaPruebaGratuitaDesdeHistorico(String encryptedUser, String encryptedPassword)
        {
            DataBaseAccess dataBaseAccess = null;

            try
            {
                LoginInfo loginInfo = new LoginInfo();

                string email = defaultEncrypter.DecryptString(encryptedUser, defaultEncrypter.getDefaultKey());
                string decryptedPassword = defaultEncrypter.DecryptString(encryptedPassword, defaultEncrypter.getDefaultKey());

                // Both history readers run on the shared connection. The user row is looked up by
                // the Id of the registration record found by email.
                HisWebRegistroDataBase webRegistroDataBase = new HisWebRegistroDataBase(this.dataBaseAccess);
                webRegistroDataBase.setHisRegEmail(email);
                webRegistroDataBase.readLatest();

                HisWebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new HisWebRegistroUsuariosDataBase(this.dataBaseAccess);
                webRegistroUsuariosDataBase.setHisRegId(webRegistroDataBase.getHisRegId());
                webRegistroUsuariosDataBase.readLatest();

                string storedPassword = defaultEncrypter.DecryptString(webRegistroUsuariosDataBase.getHisUsrPassword(),
                    defaultEncrypter.getDefaultKey());
                // The ordinal comparison is exact and case-sensitive. A mismatch returns
                // noOkNoUser before any row is created.
                if (!String.Equals(storedPassword, decryptedPassword, StringComparison.Ordinal))
                {
                    loginInfo.LoginResult = LoginInfo.Result.noOkNoUser;
                    return loginInfo;
                }

                WebRegistro nuevoWebRegistro = generarNuevoRegistro(webRegistroDataBase, webRegistroUsuariosDataBase);
                BusinessContainer<SusProductoEdicionFuncion> susEdFuncionesContainer =
                    getInstance().readSusProductoEdicionFunciones(nuevoWebRegistro.Producto, nuevoWebRegistro.Edicion);
                // No previous schema name exists on this path, so String.Empty is passed together
                // with the state stored in history.
                bool isEsquemaCreado = completarWebRegistro(webRegistroDataBase.getHisRegEmail(), susEdFuncionesContainer,
                    String.Empty, webRegistroDataBase.getHisRegEstado());

                if (!isEsquemaCreado)
                {
                    loginInfo.LoginResult = LoginInfo.Result.noOkRequest;
                }
                else
                {
                    nuevoWebRegistro = readWebRegistro(nuevoWebRegistro.Id);
                    WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(nuevoWebRegistro.Id,
                        1);

                    // Ahora que tenemos la nueva BD para el usuario podemos proseguir con el login
                    dataBaseAccess = new DataBaseAccess(construirCadenaConexion(nuevoWebRegistro));
                    RolController rolController = new RolController(dataBaseAccess, commonAttributes);
                    UsuarioController usuarioController = new UsuarioController(dataBaseAccess, commonAttributes);

                    UsuarioBCtl usuarioBCtl = usuarioController.readUsuarioBCtl(webRegistroDataBase.getHisRegEmail());
                    Dictionary<String, String> roles = rolController.readRolesBCtlByUser(webRegistroDataBase.getHisRegEmail(),
                        String.Empty);

                    PasswordGenerator pwdGen = new PasswordGenerator(10, true, true, string.Empty);
                    usuarioBCtl.Ticket = pwdGen.Generate();
                    usuarioBCtl.UltimoLogin = DateTime.Now;
                    usuarioController.updateUsuarioBCtl(usuarioBCtl);

                    loginInfo.LoginResult = LoginInfo.Result.okLogin;
                    loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(nuevoWebRegistro.Id),
                        defaultEncrypter.getDefaultKey());
                    loginInfo.StringConexionEsquemaUsuario = nuevoWebRegistro.EsquemaNombre + ";" +
                        nuevoWebRegistro.EsquemaPassword + ";" + nuevoWebRegistro.InstanciaBBDD + ";" +
                        nuevoWebRegistro.IPServidorBBDD;
                    loginInfo.Idioma = getIdiomaByUser(usuarioBCtl.Idioma);
                    loginInfo.PaisUsuario = nuevoWebRegistro.Pais;
                    loginInfo.Usuario = usuarioBCtl;
                    loginInfo.Pantallas = procesarModulos(roles, webSuscripcion);
                    loginInfo.IntervaloVerifTicket = Configuration.IntervaloVerifTicket;
                    loginInfo.IntervaloCierreSesion = Configuration.IntervaloCierreSesion;
                    loginInfo.Estilos = ConfigurationBCtl.Estilos;
                    loginInfo.Diccionarios = ConfigurationBCtl.Recursos;
                    loginInfo.LicenciasContratadas = nuevoWebRegistro.UsuariosPrueba;
                    loginInfo.TipoSuscripcion = nuevoWebRegistro.Estado;
                    loginInfo.SuscrFechaHasta = (webSuscripcion != null) && (webSuscripcion.SusHisActual >= 0) ?
                        webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;
                    loginInfo.DiasPrueba = nuevoWebRegistro.DiasPrueba;
                    loginInfo.Translator = new TranslatorBase(usuarioBCtl.Idioma);

                    // The integration runs only after a successful login build, with the history
                    // registration Id and the new registration.
                    integrarConCRMRenovarRegistro(webRegistroDataBase.getHisRegId(), nuevoWebRegistro);
                }

                return loginInfo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                if (dataBaseAccess != null)
                {
                    dataBaseAccess.Dispose();
                }
            }
        }

        /// <summary>
        /// Same history-based flow as nuevaPruebaGratuitaDesdeHistorico, with three differences. It
        /// reads no roles and instead passes the one-key set from getPermisoMiSuscripcion to
        /// procesarModulos. It uses the decrypted email rather than the one stored in history. It
        /// makes no integration call.
        /// </summary>
        public LoginInfo suscribirmeDesdeHistorico(String encryptedUser, String encryptedPassword)
        {
            DataBaseAccess dataBaseAccess = null;

            try
            {
                LoginInfo loginInfo = new LoginInfo();

                string email = defaultEncrypter.DecryptString(encryptedUser, defaultEncrypter.getDefaultKey());
                string decryptedPassword = defaultEncrypter.DecryptString(encryptedPassword, defaultEncrypter.getDefaultKey());

                HisWebRegistroDataBase webRegistroDataBase = new HisWebRegistroDataBase(this.dataBaseAccess);
                webRegistroDataBase.setHisRegEmail(email);
                webRegistroDataBase.readLatest();

                HisWebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new HisWebRegistroUsuariosDataBase(this.dataBaseAccess);
                webRegistroUsuariosDataBase.setHisRegId(webRegistroDataBase.getHisRegId());
                webRegistroUsuariosDataBase.readLatest();

                string storedPassword = defaultEncrypter.DecryptString(webRegistroUsuariosDataBase.getHisUsrPassword(),
                    defaultEncrypter.getDefaultKey());
                // A mismatched password returns noOkNoUser before generarNuevoRegistro runs, so a
                // failed attempt creates nothing.
                if (!String.Equals(storedPassword, decryptedPassword, StringComparison.Ordinal))
                {
                    loginInfo.LoginResult = LoginInfo.Result.noOkNoUser;
                    return loginInfo;
                }

                WebRegistro nuevoWebRegistro = generarNuevoRegistro(webRegistroDataBase, webRegistroUsuariosDataBase);
                BusinessContainer<SusProductoEdicionFuncion> susEdFuncionesContainer =
                    getInstance().readSusProductoEdicionFunciones(nuevoWebRegistro.Producto, nuevoWebRegistro.Edicion);
                bool isEsquemaCreado = completarWebRegistro(email, susEdFuncionesContainer,
                    String.Empty, webRegistroDataBase.getHisRegEstado());

                if (!isEsquemaCreado)
                {
                    loginInfo.LoginResult = LoginInfo.Result.noOkRequest;
                }
                else
                {
                    nuevoWebRegistro = readWebRegistro(nuevoWebRegistro.Id);
                    WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(nuevoWebRegistro.Id,
                      1);

                    // Ahora que tenemos la nueva BD para el usuario podemos proseguir con el login
                    dataBaseAccess = new DataBaseAccess(construirCadenaConexion(nuevoWebRegistro));
                    RolController rolController = new RolController(dataBaseAccess, commonAttributes);
                    UsuarioController usuarioController = new UsuarioController(dataBaseAccess, commonAttributes);

                    UsuarioBCtl usuarioBCtl = usuarioController.readUsuarioBCtl(email);

                    PasswordGenerator pwdGen = new PasswordGenerator(10, true, true, string.Empty);
                    usuarioBCtl.Ticket = pwdGen.Generate();
                    usuarioBCtl.UltimoLogin = DateTime.Now;
                    usuarioController.updateUsuarioBCtl(usuarioBCtl);

                    loginInfo.LoginResult = LoginInfo.Result.okLogin;
                    loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(nuevoWebRegistro.Id),
                      defaultEncrypter.getDefaultKey());
                    loginInfo.StringConexionEsquemaUsuario = nuevoWebRegistro.EsquemaNombre + ";" +
                      nuevoWebRegistro.EsquemaPassword + ";" + nuevoWebRegistro.InstanciaBBDD + ";" +
                      nuevoWebRegistro.IPServidorBBDD;
                    loginInfo.Idioma = getIdiomaByUser(usuarioBCtl.Idioma);
                    loginInfo.PaisUsuario = nuevoWebRegistro.Pais;
                    loginInfo.Usuario = usuarioBCtl;
                    // With only that single permission key, every available leaf whose Tag differs
                    // stays inactive, and so does any parent whose children are all inactive.
                    loginInfo.Pantallas = procesarModulos(getPermisoMiSuscripcion(), webSuscripcion);
                    loginInfo.IntervaloVerifTicket = Configuration.IntervaloVerifTicket;
                    loginInfo.IntervaloCierreSesion = Configuration.IntervaloCierreSesion;
                    loginInfo.Estilos = ConfigurationBCtl.Estilos;
                    loginInfo.Diccionarios = ConfigurationBCtl.Recursos;
                    loginInfo.LicenciasContratadas = nuevoWebRegistro.UsuariosPrueba;
                    loginInfo.TipoSuscripcion = nuevoWebRegistro.Estado;
                    loginInfo.SuscrFechaHasta = (webSuscripcion != null) && (webSuscripcion.SusHisActual >= 0) ?
                      webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;
                    loginInfo.DiasPrueba = nuevoWebRegistro.DiasPrueba;
                    loginInfo.Translator = new TranslatorBase(usuarioBCtl.Idioma);
                }

                return loginInfo;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            finally
            {
                // Only the schema connection opened after provisioning is disposed; it stays null
                // and is skipped when the password check or schema creation fails.
                if (dataBaseAccess != null)
                {
                    dataBaseAccess.Dispose();
                }
            }
        }
    }
}
