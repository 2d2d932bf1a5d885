/*
 * Manages web registration records by mapping WebRegistro business objects to and from
 * WebRegistroDataBase rows, encrypting the registration and schema passwords on the way in and
 * decrypting them on the way out. Each lookup builds a fresh persistence object, sets its key (id
 * or e-mail) and asks it to check existence, read or delete; persistence and other errors are
 * rethrown as OrathorException. Public writes, updates and deletes open a transaction through
 * getInstance(), commit it, and roll it back on failure, while the Internal variants leave the
 * transaction to the caller. completarSuscrPagoDirecto links a registration to a directly paid
 * subscription and its history rows.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.WebVentas;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.Persistence.WebVentas;
using VelvoRia.Persistence;
using VelvoRia.Config.Encrypters;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.WebVentas
{
	partial class WebRegistroController : BaseController
	{
		/// <summary>
		/// Encrypter shared by every method here; all encrypt and decrypt calls pass its
		/// getDefaultKey(), so stored passwords and encrypted ids only round-trip through this same
		/// instance type and key.
		/// </summary>
		private IEncrypter defaultEncrypter;

		/// <summary>
		/// The database access and common attributes go to BaseController, which provides
		/// dataBaseAccess, commonAttributes and getInstance() used throughout.
		/// </summary>
		public WebRegistroController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
			:base(dataBaseAccess,commonAtributes)
        {
            // A single encrypter instance is created per controller and reused for every
            // conversion and id decryption.
            defaultEncrypter = new EncrypterSilverlight();
        }

        /// <summary>
        /// Returns an unsaved WebRegistro with default values; nothing is written until
        /// writeWebRegistro is called.
        /// </summary>
        public WebRegistro createWebRegistro()
        {
            WebRegistro webRegistro = new WebRegistro();
            return webRegistro;
        }


        /// <summary>
        /// Existence check by primary key, done in the persistence layer without loading or
        /// decrypting the row.
        /// </summary>
        public Boolean existsWebRegistro(long id)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegId(id);

                return webRegistroDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                // PersistenceException and any other exception are both wrapped the same way,
                // keeping the original as the inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks by e-mail only, with no other condition applied here; compare
        /// existsWebRegistroByEMailIncompleto, which uses a separate persistence query for the same
        /// e-mail.
        /// </summary>
        public Boolean existsWebRegistroByEMail(string email)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegEMail(email);

                return webRegistroDataBase.existsByEMail();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same input as existsWebRegistroByEMail, but the answer comes from
        /// existsByEMailIncompleto, so the two can differ for one address.
        /// </summary>
        public Boolean existsWebRegistroByEMailIncompleto(string email)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegEMail(email);

                return webRegistroDataBase.existsByEMailIncompleto();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Credential check: the plain password is never sent to the query, only its encrypted
        /// form.
        /// </summary>
        public Boolean existsWebRegistroByEMailPwd(string email, string password)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegEMail(email);
                // The password is encrypted with the same encrypter and key that
                // objectToObjectDataBase uses when saving, so a match depends on both producing
                // the same encrypted text.
                webRegistroDataBase.setRegRegistroPassword(defaultEncrypter.EncryptString(password,defaultEncrypter.getDefaultKey()));

                return webRegistroDataBase.existsByEMailPwd();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Tells whether the e-mail already belongs to a registration other than the caller's one,
        /// which is identified by an encrypted id.
        /// </summary>
        public Boolean existsUserInOtherWebRegistro(string email, string encryptedRegId)
        {
            try
            {
                Boolean result = false;

                // When no registration has this e-mail, the answer is delegated to
                // existsWebRegistroUsuarios, which checks the e-mail there instead of here.
                WebRegistro webRegistro = readWebRegistroByEmail(email);

                if (webRegistro == null)
                {
                    result = existsWebRegistroUsuarios(email);
                }
                else
                {
                    long intRegId;
                    // If the decrypted text does not parse as a long, TryParse leaves intRegId at
                    // 0.
                    long.TryParse(defaultEncrypter.DecryptString(encryptedRegId, defaultEncrypter.getDefaultKey()), out intRegId);
                    // Example: the e-mail's registration has Id 42; an encryptedRegId that
                    // decrypts to "42" gives false (same registration), one that decrypts to "17"
                    // gives true, and one that fails to parse gives 0, so also true. A found Id of
                    // 0 or less always gives false.
                    result = webRegistro.Id > 0 && !(intRegId == webRegistro.Id);
                }

                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when no row has this id; otherwise returns the converted object with its
        /// passwords decrypted and its state set to Persistent.
        /// </summary>
        public WebRegistro readWebRegistro(long id)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegId(id);

                // read() fills the persistence object's fields from the row; conversion is only
                // valid after a successful read.
                if (!webRegistroDataBase.read())
                    return null;

                WebRegistro webRegistro = objectDataBaseToObject(webRegistroDataBase);
                return webRegistro;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Overload for ids that arrive encrypted, such as ones sent out to a client.
        /// </summary>
        public WebRegistro readWebRegistro(string encryptedRegId)
        {
            try
            {
                long intRegId;
                // An id that decrypts to non-numeric text becomes 0 and is then looked up like any
                // other id.
                long.TryParse(defaultEncrypter.DecryptString(encryptedRegId,defaultEncrypter.getDefaultKey()),out intRegId);
                return readWebRegistro(intRegId);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the first matching registration by e-mail via readByEmail; null when none is
        /// found.
        /// </summary>
        public WebRegistro readWebRegistroByEmail(string email)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);
                webRegistroDataBase.setRegEMail(email);

                if (!webRegistroDataBase.readByEmail())
                    return null;

                WebRegistro webRegistro = objectDataBaseToObject(webRegistroDataBase);
                return webRegistro;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Resolves a user e-mail to its registration through the registration-users link table,
        /// and, when the registration has its own schema, also requires the user to exist in that
        /// schema.
        /// </summary>
        public WebRegistro readWebRegistroByUser(string user)
        {
            // Declared outside the try so the schema connection belongs to this method and is
            // disposed after the user check.
            DataBaseAccess dataBaseAccessEsquema = null;
            try
            {
                WebRegistroUsuariosDataBase webRegistroUsuariosDataBase =
                    new WebRegistroUsuariosDataBase(dataBaseAccess);
                // The user name is used as the link table's e-mail key.
                webRegistroUsuariosDataBase.setUsrEMail(user);

                WebRegistro webRegistroSeleccionado = null;

                if (webRegistroUsuariosDataBase.read())
                {
                    WebRegistroDataBase webRegistroDataBaseUser =
                        new WebRegistroDataBase(dataBaseAccess);
                    // The link row supplies the RegId of the owning registration, which is then
                    // read from the registration table.
                    webRegistroDataBaseUser.setRegId(webRegistroUsuariosDataBase.getRegId());

                    if (webRegistroDataBaseUser.read())
                    {
                        webRegistroSeleccionado = objectDataBaseToObject(webRegistroDataBaseUser);
                        // Registrations without an assigned schema are returned after the link
                        // check alone.
                        if (webRegistroSeleccionado.HasEsquemaAsignado)
                        {
                            // A separate connection is opened on the registration's own schema,
                            // using a connection string built from that registration's data.
                            dataBaseAccessEsquema = new DataBaseAccess(construirCadenaConexion(webRegistroSeleccionado));
                            UsuarioController usuarioController = new UsuarioController(dataBaseAccessEsquema, commonAttributes);
                            // If the user is missing from the schema, the registration is dropped
                            // and the method returns null, as it does when the link or
                            // registration row is missing.
                            if (!usuarioController.existsUsuarioBCtl(user))
                                webRegistroSeleccionado = null;
                            dataBaseAccessEsquema.Dispose();
                        }
                    }
                }

                return webRegistroSeleccionado;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Validation is entirely the business object's IsValid; this wrapper is what
        /// updateWebRegistro and writeWebRegistro call.
        /// </summary>
        public Boolean isValidWebRegistro(WebRegistro webRegistro)
        {
            return webRegistro.IsValid();
        }

        /// <summary>
        /// Saves changes to an existing registration in its own transaction. An invalid object is
        /// skipped without an error or exception, unlike writeWebRegistro.
        /// </summary>
        public void updateWebRegistro(WebRegistro webRegistro)
        {
            if (isValidWebRegistro(webRegistro))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    // Null, empty or single-space values in the three schema fields are replaced
                    // by two spaces before saving. Example: EsquemaPassword "" becomes "  ", which
                    // objectToObjectDataBase then stores as is, without encryption.
                    if (String.IsNullOrEmpty(webRegistro.InstanciaBBDD) || webRegistro.InstanciaBBDD == " ")
                        webRegistro.InstanciaBBDD = "  ";
                    if (String.IsNullOrEmpty(webRegistro.EsquemaNombre) || webRegistro.EsquemaNombre == " ")
                        webRegistro.EsquemaNombre = "  ";
                    if (String.IsNullOrEmpty(webRegistro.EsquemaPassword) || webRegistro.EsquemaPassword == " ")
                        webRegistro.EsquemaPassword = "  ";

                    // The conversion encrypts RegistroPassword and, unless it is now "  ",
                    // EsquemaPassword.
                    WebRegistroDataBase webRegistroDataBase =
                        objectToObjectDataBase(webRegistro);
                    webRegistroDataBase.update();

                    this.getInstance().commitTransaction();
                    // The state is marked Persistent only after the commit succeeds.
                    webRegistro.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    // Rollback runs before the wrap, so a failed update leaves nothing
                    // half-written inside this transaction.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Update without a transaction, without a validity check and without the two-space
        /// replacement of empty schema fields; the caller controls the transaction.
        /// </summary>
        private void updateWebRegistroInternal(WebRegistro webRegistro)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    objectToObjectDataBase(webRegistro);
                webRegistroDataBase.update();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts a new registration in its own transaction and copies the new key back onto the
        /// object.
        /// </summary>
        public void writeWebRegistro(WebRegistro webRegistro)
        {
            if (isValidWebRegistro(webRegistro))
            {
                try
                {
                    this.getInstance().beginTransaction();
                    WebRegistroDataBase webRegistroDataBase =
                        objectToObjectDataBase(webRegistro);
                    // Any Id already on the object is replaced by the next key from the
                    // persistence layer before the insert.
                    webRegistroDataBase.setRegId(webRegistroDataBase.getNextRegId());

                    webRegistroDataBase.write();
                    // Copying the id back lets callers use webRegistro.Id straight after the
                    // write, as completarSuscrPagoDirecto does with its own insert.
                    webRegistro.Id = webRegistroDataBase.getRegId();

                    this.getInstance().commitTransaction();
                    webRegistro.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                // An invalid object gets a general error with an empty field name, and then an
                // OrathorException without a message is thrown so callers stop.
                webRegistro.AddExternalError(String.Empty, "Objeto inválido");
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Public insert without a transaction or validity check, for callers that already hold a
        /// transaction; it still assigns a new key and copies it back.
        /// </summary>
        public void writeWebRegistroInternal(WebRegistro webRegistro)
        {
            try
            {
                WebRegistroDataBase webRegistroDataBase =
                    objectToObjectDataBase(webRegistro);
                webRegistroDataBase.setRegId(webRegistroDataBase.getNextRegId());

                webRegistroDataBase.write();
                webRegistro.Id = webRegistroDataBase.getRegId();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by primary key in its own transaction.
        /// </summary>
        public void deleteWebRegistro(long id)
        {
            try
            {
                this.getInstance().beginTransaction();

                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);

                webRegistroDataBase.setRegId(id);
                webRegistroDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                // PropagateToUI on the persistence error decides the action: ShowMessage when set,
                // AddErrorMessage otherwise; deleteWebRegistro(WebRegistro) reads this action.
                throw new OrathorException(ex.Message, ex, ex.PropagateToUI ? ActionOnCatch.ShowMessage : ActionOnCatch.AddErrorMessage);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by e-mail in its own transaction, with the same mapping of PropagateToUI to the
        /// action as the id-based delete.
        /// </summary>
        public void deleteWebRegistroByEmail(string email)
        {
            try
            {
                this.getInstance().beginTransaction();

                WebRegistroDataBase webRegistroDataBase =
                    new WebRegistroDataBase(dataBaseAccess);

                webRegistroDataBase.setRegEMail(email);
                webRegistroDataBase.deleteByEmail();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex, ex.PropagateToUI ? ActionOnCatch.ShowMessage : ActionOnCatch.AddErrorMessage);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Object-level delete: on success the object is marked deleted; on failure the message may
        /// be attached to the Id field before rethrowing.
        /// </summary>
        public void deleteWebRegistro(WebRegistro webRegistro)
        {
            try
            {
                this.deleteWebRegistro(webRegistro.Id);
                // setDeleted is reached only when the delete by id has committed.
                webRegistro.setDeleted();
            }
            catch (OrathorException ex)
            {
                // Only ShowMessage errors become field errors on "Id"; AddErrorMessage errors are
                // rethrown without touching the object.
                if (ex.Action == ActionOnCatch.ShowMessage)
                    webRegistro.AddExternalError("Id", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Tries to lock the registration's row and reports Success, ErrorRemoved or ErrorModified;
        /// on Success the transaction begun here is neither committed nor rolled back in this
        /// method.
        /// </summary>
        public LockingResult lockWebRegistro(WebRegistro webRegistro, bool bUpdate)
        {
            // Starts as ErrorNotLocked, but every path below either sets another result or throws.
            LockingResult lr = LockingResult.ErrorNotLocked;

            try
            {
                this.getInstance().beginTransaction();

                // The full object is converted, so the lock call gets every current field value,
                // not just the id.
                WebRegistroDataBase webRegistroDataBase =
                    objectToObjectDataBase(webRegistro);

                if (!webRegistroDataBase.Lock())
                {
                    // The failed lock's transaction is rolled back first, then the existence check
                    // tells a deleted row (ErrorRemoved) from one that is still there
                    // (ErrorModified).
                    this.getInstance().rollbackTransaction();
                    if (!existsWebRegistro(webRegistro.Id))
                        lr = LockingResult.ErrorRemoved;
                    else
                        lr = LockingResult.ErrorModified;
                }
                else
                    lr = LockingResult.Success;

            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                this.getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 is reported as
                // ErrorModified instead of being rethrown; any other message is wrapped again.
                if (ex.Message.Contains("ORA-00054"))
                    lr = LockingResult.ErrorModified;
                else
                    throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lr;
        }

        /// <summary>
        /// Search overload: searchText and rows go unchanged to readByDesc, and each row found
        /// becomes a WebRegistro in the same order.
        /// </summary>
        public BusinessContainer<WebRegistro> readWebRegistro(string searchText, int rows)
        {
            try
            {
                WebRegistroDataBaseContainer webRegistrosDataBase =
                    new WebRegistroDataBaseContainer(dataBaseAccess);

                webRegistrosDataBase.readByDesc(searchText,rows);

                BusinessContainer<WebRegistro> webRegistrosBusiness = new BusinessContainer<WebRegistro>();

                // Each row goes through the same conversion as single reads, so passwords are
                // decrypted and items are marked Persistent.
                foreach (WebRegistroDataBase webRegistroDataBase in webRegistrosDataBase)
                {
                    webRegistrosBusiness.Add(objectDataBaseToObject(webRegistroDataBase));
                }
                return webRegistrosBusiness;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts a read row into a business object, decrypting RegistroPassword and
        /// EsquemaPassword and copying the other columns as they are.
        /// </summary>
        private WebRegistro objectDataBaseToObject(WebRegistroDataBase webRegistroDataBase)
        {
            WebRegistro webRegistro = new WebRegistro();
            webRegistro.Id = webRegistroDataBase.getRegId();
            webRegistro.EMail = webRegistroDataBase.getRegEMail();
            webRegistro.Nombre = webRegistroDataBase.getRegNombre();
            webRegistro.Pais = webRegistroDataBase.getRegPais();
            // Decryption uses the same default key as encryption in objectToObjectDataBase; a
            // value stored under another key would not decrypt back to the original.
            webRegistro.RegistroPassword = defaultEncrypter.DecryptString(webRegistroDataBase.getRegRegistroPassword(),defaultEncrypter.getDefaultKey());
            webRegistro.FechaAlta = webRegistroDataBase.getRegFechaAlta();
            webRegistro.DiasPrueba = webRegistroDataBase.getRegDiasPrueba();
            webRegistro.IPServidorBBDD = webRegistroDataBase.getRegIPServidorBBDD();
            webRegistro.InstanciaBBDD = webRegistroDataBase.getRegInstanciaBBDD();
            webRegistro.EsquemaNombre = webRegistroDataBase.getRegEsquemaNombre();
            webRegistro.EsquemaPassword = defaultEncrypter.DecryptString(webRegistroDataBase.getRegEsquemaPassword(), defaultEncrypter.getDefaultKey());
            webRegistro.Estado = webRegistroDataBase.getRegEstado();
            webRegistro.FechaSuscripcion = webRegistroDataBase.getRegFechaSuscripcion();
            webRegistro.FechaBaja = webRegistroDataBase.getRegFechaBaja();
            webRegistro.FechaUltimoPago = webRegistroDataBase.getRegFechaUltimoPago();
            webRegistro.Idioma = webRegistroDataBase.getRegIdioma();
            webRegistro.UsuariosPrueba = webRegistroDataBase.getRegUsuariosPrueba();
            webRegistro.TelefonoPais = webRegistroDataBase.getRegTelefonoPais();
            webRegistro.TelefonoArea = webRegistroDataBase.getRegTelefonoArea();
            webRegistro.TelefonoNumero = webRegistroDataBase.getRegTelefonoNumero();
            webRegistro.Producto = webRegistroDataBase.getRegProducto();
            webRegistro.Edicion = webRegistroDataBase.getRegEdicion();
            webRegistro.Distribuidor = webRegistroDataBase.getRegDistribuidor();
            // The column holds "S" or "N"; only an exact "S" becomes true, so any other value,
            // including null, reads as false.
            webRegistro.InformacionComercial = webRegistroDataBase.getRegInformacionComercial()=="S";
            webRegistro.AceptaCondiciones = webRegistroDataBase.getRegAceptaCondiciones();
            webRegistro.Promocion = webRegistroDataBase.getRegPromocion();
            webRegistro.Empresa = webRegistroDataBase.getRegEmpresa();
            webRegistro.UsuariosDeseados = webRegistroDataBase.getRegUsuariosDeseados();
            webRegistro.DiasGracia = webRegistroDataBase.getRegDiasGracia();
            webRegistro.Perfil = webRegistroDataBase.getRegPerfil();
            webRegistro.Tracking = webRegistroDataBase.getRegTracking();
            webRegistro.ContactoCuenta = webRegistroDataBase.getRegContactoCuenta();
            webRegistro.ContactoTipo = webRegistroDataBase.getRegContactoTipo();
			
            // Marked Persistent because the data came from a stored row.
            webRegistro.PersistenceState = PersistenceStateEnum.Persistent;

            return webRegistro;
        }

        /// <summary>
        /// Builds a persistence object on this controller's dataBaseAccess from a business object;
        /// callers then call update, write, Lock or exists on it.
        /// </summary>
        private WebRegistroDataBase objectToObjectDataBase(WebRegistro webRegistro)
        {
             WebRegistroDataBase webRegistroDataBase =
                new WebRegistroDataBase(dataBaseAccess);
            webRegistroDataBase.setRegId(webRegistro.Id);
            webRegistroDataBase.setRegEMail(webRegistro.EMail);
            webRegistroDataBase.setRegNombre(webRegistro.Nombre);
            webRegistroDataBase.setRegPais(webRegistro.Pais);
            // RegistroPassword is always encrypted before storing, whatever its value.
            webRegistroDataBase.setRegRegistroPassword(defaultEncrypter.EncryptString(webRegistro.RegistroPassword, defaultEncrypter.getDefaultKey()));
            webRegistroDataBase.setRegFechaAlta(webRegistro.FechaAlta);
            webRegistroDataBase.setRegDiasPrueba(webRegistro.DiasPrueba);
            webRegistroDataBase.setRegIPServidorBBDD(webRegistro.IPServidorBBDD);
            webRegistroDataBase.setRegInstanciaBBDD(webRegistro.InstanciaBBDD);
            webRegistroDataBase.setRegEsquemaNombre(webRegistro.EsquemaNombre);
            // EsquemaPassword is encrypted only when it has real content: null, empty or the
            // two-space value from updateWebRegistro is stored unchanged. Example: "  " stays "
            // ", "abc" is stored encrypted.
            webRegistroDataBase.setRegEsquemaPassword((String.IsNullOrEmpty(webRegistro.EsquemaPassword) || webRegistro.EsquemaPassword == "  ") ? webRegistro.EsquemaPassword : defaultEncrypter.EncryptString(webRegistro.EsquemaPassword, defaultEncrypter.getDefaultKey()));
            webRegistroDataBase.setRegEstado(webRegistro.Estado);
            webRegistroDataBase.setRegFechaSuscripcion(webRegistro.FechaSuscripcion);
            webRegistroDataBase.setRegFechaBaja(webRegistro.FechaBaja);
            webRegistroDataBase.setRegFechaUltimoPago(webRegistro.FechaUltimoPago);
            webRegistroDataBase.setRegIdioma(webRegistro.Idioma);
            webRegistroDataBase.setRegUsuariosPrueba(webRegistro.UsuariosPrueba);
            webRegistroDataBase.setRegTelefonoPais(webRegistro.TelefonoPais);
            webRegistroDataBase.setRegTelefonoArea(webRegistro.TelefonoArea);
            webRegistroDataBase.setRegTelefonoNumero(webRegistro.TelefonoNumero);
            webRegistroDataBase.setRegProducto(webRegistro.Producto);
            webRegistroDataBase.setRegEdicion(webRegistro.Edicion);
            webRegistroDataBase.setRegDistribuidor(webRegistro.Distribuidor);
            // Reverse of the "S"/"N" mapping used when reading.
            webRegistroDataBase.setRegInformacionComercial(webRegistro.InformacionComercial?"S":"N");
            webRegistroDataBase.setRegAceptaCondiciones(webRegistro.AceptaCondiciones);
            webRegistroDataBase.setRegPromocion(webRegistro.Promocion);
            webRegistroDataBase.setRegEmpresa(webRegistro.Empresa);
            webRegistroDataBase.setRegUsuariosDeseados(webRegistro.UsuariosDeseados);
            webRegistroDataBase.setRegDiasGracia(webRegistro.DiasGracia);
            webRegistroDataBase.setRegPerfil(webRegistro.Perfil);
            webRegistroDataBase.setRegTracking(webRegistro.Tracking);
            webRegistroDataBase.setRegContactoCuenta(webRegistro.ContactoCuenta);
            webRegistroDataBase.setRegContactoTipo(webRegistro.ContactoTipo);
	    
            return webRegistroDataBase;
        }

        /// <summary>
        /// Completes a direct-payment subscription. Returns 0 when done and 1 when
        /// asociarEsquemaLibre refuses the new registration. regGratuitoPrevio chooses between
        /// upgrading an existing subscription and creating registration, user link, subscription
        /// and history rows.
        /// </summary>
        public int completarSuscrPagoDirecto(
            WebRegistro webRegistro, SusProductoEdicionPrecio susProductoEdicionPrecio, int cantidadUsuarios, 
            decimal importeTotal, string idFiscal, string nombre, string nombreEmpresa, string telefonoPais, string telefonoArea, string telefonoNumero, string paisIp, 
            string paisSeleccionado,string aceptaCondiciones, bool regGratuitoPrevio)
        {
            try
            {
                if (regGratuitoPrevio)
                {
                    // The subscription is read by the registration's Id with subscription id 1.
                    WebSuscripciones webSuscripciones = this.getInstance().readWebSuscripciones(webRegistro.Id, 1);
                    if (webSuscripciones != null)
                    {
                        // Setting Estado and calling updateWebRegistro commits the registration
                        // change in its own transaction, before and apart from the subscription
                        // update below.
                        webRegistro.Estado = "Suscripcion";
                        this.updateWebRegistro(webRegistro);
                        
                        webSuscripciones.SusNombre = nombre;
                        webSuscripciones.SusNombreEmpresa = nombreEmpresa;
                        webSuscripciones.SusIdFiscal = idFiscal;
                        webSuscripciones.SusTelefonoPais = telefonoPais;
                        webSuscripciones.SusTelefonoArea = telefonoArea;
                        webSuscripciones.SusTelefonoNumero = telefonoNumero;
                        webSuscripciones.SusPaisIp = paisIp;
                        webSuscripciones.SusPaisCodigo = paisSeleccionado;
                        webSuscripciones.SusAceptaCondiciones = aceptaCondiciones;
                        
                        // Period and currency come from the chosen price, but the amount is the
                        // importeTotal passed in.
                        webSuscripciones.SusPeriodoRegular = susProductoEdicionPrecio.PrecioPeriodo;
				        webSuscripciones.SusMontoPriodoRegular = importeTotal;
				        webSuscripciones.SusMontoMoneda = susProductoEdicionPrecio.PrecioMoneda;
				        webSuscripciones.SusMedioPago = "Directo";
				        webSuscripciones.SusFechaInicio = DateTime.Today;
				        webSuscripciones.SusFechaUltimoPago = DateTime.Today;
				        webSuscripciones.SusEstado = "Activa";
				        webSuscripciones.SusComentario = "Activa";

                        // The new history entry has movement id 1 and movement type "S", with the
                        // direct payment medium, today as value date, and the user count and
                        // amount passed in.
                        WebSuscripcionesHistorico webSuscripcionesHistorico = new WebSuscripcionesHistorico();
                        webSuscripcionesHistorico.RegId = webSuscripciones.RegId;
                        webSuscripcionesHistorico.SusId = webSuscripciones.SusId;
                        webSuscripcionesHistorico.SusProductoCodigo = susProductoEdicionPrecio.ProductoCodigo;
                        webSuscripcionesHistorico.SusEdicionCodigo = susProductoEdicionPrecio.EdicionCodigo;
                        webSuscripcionesHistorico.SusProductoIdMovimiento = 1;
                        webSuscripcionesHistorico.SusProductoFechaValor = DateTime.Today;
                        webSuscripcionesHistorico.SusProductoPagoMedio = "Directo";
                        webSuscripcionesHistorico.SusProductoCantidad = cantidadUsuarios;
                        webSuscripcionesHistorico.SusProductoImporte = importeTotal;
                        webSuscripcionesHistorico.SusProductoTipoMovimiento = "S";
                        if (webSuscripciones.SusHistoricos.Count > 0 && webSuscripciones.SusHistoricos[0].SusProductoTipoMovimiento == "R") // lo hemos renovado 0=antigüo 1=nuevo
                        {
                            // The old movement is closed with an end date of yesterday, so the new
                            // one starting today does not overlap it. Example: today is the 10th,
                            // so the old entry ends on the 9th and the new one starts on the 10th
                            // with state "C".
                            webSuscripciones.SusHistoricos[0].SusProductoFechaHasta = DateTime.Today.AddDays(-1); 
                            webSuscripcionesHistorico.SusProductoFechaDesde = DateTime.Today;
                            webSuscripcionesHistorico.SusProductoEstadoMovimiento = "C";
                        }
                        // The new entry is added to the subscription's history list and saved by
                        // updateWebSuscripciones together with the subscription.
                        webSuscripciones.SusHistoricos.Add(webSuscripcionesHistorico);
                    }
                    
					this.getInstance().updateWebSuscripciones(webSuscripciones);

                    return 0;
                }
                else
                {
                    BusinessContainer<SusProductoEdicionFuncion> susProductoEdicionFunciones =
                        getInstance().readSusProductoEdicionFunciones(webRegistro.Producto, webRegistro.Edicion);
                    // A free schema is associated with the registration, based on the functions of
                    // its product and edition; only when this succeeds are any rows written.
                    bool respuesta = this.asociarEsquemaLibre(webRegistro, susProductoEdicionFunciones, string.Empty);

                    if (respuesta)
                    {
                        // This branch runs its transaction directly on this.dataBaseAccess, and
                        // the catch blocks below roll back that same object.
                        this.dataBaseAccess.beginTransaction();

                        WebRegistroDataBase webRegistroDataBase = this.objectToObjectDataBase(webRegistro);
                        // State and dates are set on the persistence object only; the passed
                        // WebRegistro keeps its earlier Estado and dates, while its Id is updated
                        // below on insert.
                        webRegistroDataBase.setRegEstado("Suscripcion");
                        webRegistroDataBase.setRegFechaSuscripcion(DateTime.Today);
                        webRegistroDataBase.setRegFechaUltimoPago(DateTime.Today);
                        // exists() checks the Id taken from webRegistro: a new registration (no
                        // stored row) is inserted with a fresh key, an existing one is updated.
                        if (!webRegistroDataBase.exists())
                        {
                            webRegistroDataBase.setRegId(webRegistroDataBase.getNextRegId());
                            webRegistroDataBase.write();
                            webRegistro.Id = webRegistroDataBase.getRegId();

                            // A new registration also gets a link row tying its e-mail to its
                            // RegId, which readWebRegistroByUser later uses to find it.
                            WebRegistroUsuariosDataBase webRegistroUsuariosDataBase =
                                        new WebRegistroUsuariosDataBase(this.dataBaseAccess);
                            webRegistroUsuariosDataBase.setRegId(webRegistroDataBase.getRegId());
                            webRegistroUsuariosDataBase.setUsrEMail(webRegistroDataBase.getRegEMail());
                            webRegistroUsuariosDataBase.write();
                        }
                        else
                        {
                            webRegistroDataBase.update();
                        }

                        WebSuscripcionesDataBase webSuscripcionesDataBase =
                            new WebSuscripcionesDataBase(this.dataBaseAccess);
                        webSuscripcionesDataBase.setRegId(webRegistroDataBase.getRegId());
                        // The subscription key is the next SusId for this RegId, so one
                        // registration can hold several subscriptions.
                        webSuscripcionesDataBase.setSusId(webSuscripcionesDataBase.getNextSusId(webRegistroDataBase.getRegId()));
                        webSuscripcionesDataBase.setSusMail(webRegistroDataBase.getRegEMail());
                        webSuscripcionesDataBase.setSusIdFiscal(idFiscal);
                        webSuscripcionesDataBase.setSusNombre(nombre);
                        webSuscripcionesDataBase.setSusNombreEmpresa(nombreEmpresa);
                        webSuscripcionesDataBase.setSusTelefonoPais(telefonoPais);
                        webSuscripcionesDataBase.setSusTelefonoArea(telefonoArea);
                        webSuscripcionesDataBase.setSusTelefonoNumero(telefonoNumero);
                        webSuscripcionesDataBase.setSusPaisIp(paisIp);
                        webSuscripcionesDataBase.setSusPaisCodigo(paisSeleccionado);
                        webSuscripcionesDataBase.setSusAceptaCondiciones(aceptaCondiciones);
                        webSuscripcionesDataBase.setSusPeriodoRegular(susProductoEdicionPrecio.PrecioPeriodo);
                        webSuscripcionesDataBase.setSusMontoPriodoRegular(importeTotal);
                        webSuscripcionesDataBase.setSusMontoMoneda(susProductoEdicionPrecio.PrecioMoneda);
                        webSuscripcionesDataBase.setSusMedioPago("Directo");
                        webSuscripcionesDataBase.setSusFechaInicio(DateTime.Today);
                        webSuscripcionesDataBase.setSusFechaUltimoPago(DateTime.Today);
                        webSuscripcionesDataBase.setSusEstado("Activa");
                        webSuscripcionesDataBase.setSusComentario("Activa");
                        webSuscripcionesDataBase.write();

                        WebSuscripcionesHistoricoDataBase webSuscripcionesHistoricoDataBase =
                            new WebSuscripcionesHistoricoDataBase(this.dataBaseAccess);
                        // The history row uses the subscription's RegId and SusId, so it must be
                        // built after the subscription keys are set.
                        webSuscripcionesHistoricoDataBase.setRegId(webSuscripcionesDataBase.getRegId());
                        webSuscripcionesHistoricoDataBase.setSusId(webSuscripcionesDataBase.getSusId());
                        webSuscripcionesHistoricoDataBase.setSusProductoCodigo(webRegistroDataBase.getRegProducto());
                        webSuscripcionesHistoricoDataBase.setSusEdicionCodigo(webRegistroDataBase.getRegEdicion());
                        webSuscripcionesHistoricoDataBase.setSusProductoPagoMedio("Directo");
                        webSuscripcionesHistoricoDataBase.setSusProductoFechaDesde(DateTime.Today);
                        webSuscripcionesHistoricoDataBase.setSusProductoFechaValor(DateTime.Today);
                        webSuscripcionesHistoricoDataBase.setSusProductoEstadoMovimiento("C");
                        webSuscripcionesHistoricoDataBase.setSusProductoCantidad(cantidadUsuarios);
                        webSuscripcionesHistoricoDataBase.setSusProductoImporte(importeTotal);
                        // The movement id is the next free one for this RegId and SusId pair.
                        webSuscripcionesHistoricoDataBase.setSusProductoIdMovimiento(webSuscripcionesHistoricoDataBase.getNextIdMovimiento(webSuscripcionesDataBase.getRegId(), webSuscripcionesDataBase.getSusId()));
                        webSuscripcionesHistoricoDataBase.setSusProductoTipoMovimiento("S");
                        webSuscripcionesHistoricoDataBase.write();

                        // Registration, link, subscription and history rows are committed
                        // together; a failure before this rolls back all of them.
                        this.dataBaseAccess.commitTransaction();

                        return 0;
                    }
                    else
                    {
                        // When no schema could be associated, nothing is written and no
                        // transaction was opened.
                        return 1;
                    }
                }
            }
            catch (PersistenceException ex)
            {
                // Rollback runs on this.dataBaseAccess in both branches, including the
                // regGratuitoPrevio branch, which did not begin a transaction on it here.
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.dataBaseAccess.rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
	}
}
