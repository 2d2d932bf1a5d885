/*
 * Maps web-registration user records between the WebRegistroUsuarios business object and its
 * persistence row, and wraps create, update, delete, lock and search in transactions on the
 * instance returned by getInstance(). Changing methods begin a transaction, convert the object
 * with objectToObjectDataBase, call the row's write, update, delete or Lock, then commit. When one
 * of those steps throws, they roll back and rethrow the error wrapped in an OrathorException.
 * Reads go the other way through objectDataBaseToObject, which marks results Persistent. A
 * separate lookup decrypts the newest stored password from one of two history tables, and a helper
 * forwards logins with user and password access.
 */
using System;

using System.Web.Services;
using System.Web.Security;

using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Config.Encrypters;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.WebVentas
{
    partial class WebRegistroController : BaseController
	{     
        #region WebRegistroUsuarios

        /// <summary>
        /// Delegates entirely to the object's own IsValid, so every validation rule lives in
        /// WebRegistroUsuarios; the update and write methods use this as their gate.
        /// </summary>
        public bool isValidWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
            bool result;
            result = webRegistroUsuarios.IsValid();
            return result;  
        }

        /// <summary>
        /// Unlike writeWebRegistroUsuarios, an invalid object makes this method return without
        /// touching the database and without throwing, so callers get no signal that nothing was
        /// saved.
        /// </summary>
        public void updateWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
            if (isValidWebRegistroUsuarios(webRegistroUsuarios)) 
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = objectToObjectDataBase(webRegistroUsuarios);
                    webRegistroUsuariosDataBase.update();                    
                    getInstance().commitTransaction();

                    // The state is set only after the commit succeeds, so an exception leaves the
                    // object in its previous persistence state.
                    webRegistroUsuarios.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (Persistence.PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
        }

        /// <summary>
        /// Inserts a new row inside its own transaction; the PersistenceException handler must stay
        /// ahead of the general Exception handler, since both roll back but the specific one would
        /// otherwise never be reached.
        /// </summary>
        public void writeWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
            if (isValidWebRegistroUsuarios(webRegistroUsuarios))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = objectToObjectDataBase(webRegistroUsuarios);
                    webRegistroUsuariosDataBase.write();
                    getInstance().commitTransaction();

                    webRegistroUsuarios.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (Persistence.PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception exception)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exception.Message, exception);
                }
            }
            else
            {
                // Raised with no inner exception and before any transaction starts, so there is
                // nothing to roll back here.
                throw new OrathorException ("Objeto inválido");
            }
        }

        /// <summary>
        /// Performs the same write with no validation, no transaction of its own and no change to
        /// PersistenceState, so it joins whatever transaction the caller has open and leaves
        /// committing or rolling back to that caller.
        /// </summary>
        public void writeWebRegistroUsuariosInternal(WebRegistroUsuarios webRegistroUsuarios)
        {
            try
            {
                Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = objectToObjectDataBase(webRegistroUsuarios);
                webRegistroUsuariosDataBase.write();
            }
            catch (Persistence.PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Deletes by e-mail alone by building a bare row that carries only the key; the other
        /// fields stay unset because delete needs just the key.
        /// </summary>
        public void deleteWebRegistroUsuarios(string usuarioEMail)
        {
            try
            {
                getInstance().beginTransaction();
                Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new Persistence.WebVentas.WebRegistroUsuariosDataBase(this.dataBaseAccess);
                webRegistroUsuariosDataBase.setUsrEMail(usuarioEMail);
                webRegistroUsuariosDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                // Only this path chooses an action: Propagate when the persistence layer flags the
                // error for the UI, otherwise AddTran; the object overload below reads this
                // choice.
                throw new OrathorException(persistenceException.Message, persistenceException, persistenceException.PropagateToUI ? ActionOnCatch.Propagate : ActionOnCatch.AddTran);
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Marks the object deleted only after the keyed delete commits; on failure the object
        /// keeps its state.
        /// </summary>
        public void deleteWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios)
        {
            try
            {
                deleteWebRegistroUsuarios(webRegistroUsuarios.UsuarioEMail);
                webRegistroUsuarios.setDeleted();
            }
            catch (OrathorException renrerixException)
            {
                // A Propagate error is attached to the UsuarioEMail field so a form can show it
                // next to that input; either way the exception is rethrown to the caller.
                if (renrerixException.Action == ActionOnCatch.Propagate)
                {
                    webRegistroUsuarios.AddExternalError("UsuarioEMail", renrerixException.Message);
                }
                throw renrerixException;
            }
        }

        /// <summary>
        /// Returns one of three outcomes instead of throwing for ordinary contention: lockingOK,
        /// recordDeleted or lockingError. The undefined starting value is replaced on every path
        /// that returns.
        /// </summary>
        public LockingResult lockWebRegistroUsuarios(WebRegistroUsuarios webRegistroUsuarios, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.undefined;

            try
            {
                bool bRetorno = false;

                // The transaction begun here is committed nowhere in this method; on lockingOK it
                // stays open, so the lock is held until a later call ends that transaction.
                getInstance().beginTransaction();
                Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = this.objectToObjectDataBase(webRegistroUsuarios);
                bRetorno = webRegistroUsuariosDataBase.Lock();
                // A failed lock rolls back first, then a separate existence check by e-mail tells
                // a vanished row (recordDeleted) from one that is still there but could not be
                // locked (lockingError).
                if (!bRetorno)
                {
                    getInstance().rollbackTransaction();

                    if (!this.existsWebRegistroUsuarios(webRegistroUsuarios.UsuarioEMail))
                    {
                        lockingResult = LockingResult.recordDeleted;
                    }
                    else
                    {
                        lockingResult = LockingResult.lockingError;
                    }
                }
                else
                {
                    lockingResult = LockingResult.lockingOK;
                }
            }
            catch (Persistence.PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException renrerixException)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains this text is turned into lockingError
                // instead of being thrown; any other OrathorException is wrapped again and
                // rethrown.
                if (renrerixException.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.lockingError;
                }
                else
                {
                    throw new OrathorException(renrerixException.Message, renrerixException);
                }
            }
            catch (Exception exception)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exception.Message, exception);
            }

            return lockingResult;
        }

        /// <summary>
        /// Loads up to the given number of rows matching searchText through readByDesc and converts
        /// each one; when nothing matches, the returned container is empty rather than null.
        /// </summary>
        public BusinessContainer<WebRegistroUsuarios> readWebRegistroUsuarios(string searchText, int rows)
        {
            Persistence.WebVentas.WebRegistroUsuariosDataBaseContainer webRegistroUsuariosDataBaseContainer;
            BusinessContainer<WebRegistroUsuarios> webRegistroUsuariosContainer = new BusinessContainer<WebRegistroUsuarios>();

            try
            {
                webRegistroUsuariosDataBaseContainer = new Persistence.WebVentas.WebRegistroUsuariosDataBaseContainer(dataBaseAccess);
                webRegistroUsuariosDataBaseContainer.readByDesc(searchText, rows);

                foreach (Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase in webRegistroUsuariosDataBaseContainer)
                {
                    // Each converted item comes back already marked Persistent, so saving it later
                    // goes through the update path rather than being treated as new.
                    webRegistroUsuariosContainer.Add(this.objectDataBaseToObject(webRegistroUsuariosDataBase));
                }
                return webRegistroUsuariosContainer;
            }
            catch (Persistence.PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Copies the three stored fields (e-mail, RegId, ApiKey) into a new business object; any
        /// field added to the row must be copied here and in objectToObjectDataBase to survive a
        /// round trip.
        /// </summary>
        private WebRegistroUsuarios objectDataBaseToObject(Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase)
        {
            WebRegistroUsuarios webRegistroUsuarios = new WebRegistroUsuarios();
            webRegistroUsuarios.UsuarioEMail = webRegistroUsuariosDataBase.getUsrEMail();
            webRegistroUsuarios.RegId = webRegistroUsuariosDataBase.getRegId();
            webRegistroUsuarios.ApiKey = webRegistroUsuariosDataBase.getApiKey();

            webRegistroUsuarios.PersistenceState = PersistenceStateEnum.Persistent;
            return webRegistroUsuarios;
        }

        /// <summary>
        /// Builds a fresh row on the controller's dataBaseAccess on every call, carrying the same
        /// three fields; callers then choose write, update, delete or Lock on it.
        /// </summary>
        private Persistence.WebVentas.WebRegistroUsuariosDataBase objectToObjectDataBase(WebRegistroUsuarios webRegistroUsuarios)
        {              
            Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new Persistence.WebVentas.WebRegistroUsuariosDataBase(this.dataBaseAccess);
            webRegistroUsuariosDataBase.setUsrEMail(webRegistroUsuarios.UsuarioEMail);
            webRegistroUsuariosDataBase.setRegId(webRegistroUsuarios.RegId);
            webRegistroUsuariosDataBase.setApiKey(webRegistroUsuarios.ApiKey);

            return webRegistroUsuariosDataBase;
        }

        #endregion WebRegistroUsuarios


        #region HisWebRegistroUsuarios

        /// <summary>
        /// Looks up the newest password for a user, first in the registration history and, only if
        /// that has no entry, in the user history by e-mail. Whichever match is found is decrypted
        /// with the default encrypter's default key.
        /// </summary>
        public string getHisWebRegistroPassword(string user)
        {
            try
            {
                string password = string.Empty;                

                Persistence.WebVentas.HisWebRegistroDataBase hisWebRegistroDataBase = new Persistence.WebVentas.HisWebRegistroDataBase(dataBaseAccess);
                hisWebRegistroDataBase.setHisRegEmail(user);
                // Once this read finds a record, the second table is never consulted, even if it
                // holds a more recent entry.
                if (hisWebRegistroDataBase.readLatest())
                {                    
                    password = defaultEncrypter.DecryptString(hisWebRegistroDataBase.getHisRegRegistroPassword(), defaultEncrypter.getDefaultKey());
                }
                else
                {
                    Persistence.WebVentas.HisWebRegistroUsuariosDataBase hisWebRegistroUsuariosDataBase = new Persistence.WebVentas.HisWebRegistroUsuariosDataBase(dataBaseAccess);
                    hisWebRegistroUsuariosDataBase.setHisUsrEmail(user);
                    if (hisWebRegistroUsuariosDataBase.readLatestByEmail())
                    {                        
                        password = defaultEncrypter.DecryptString(hisWebRegistroUsuariosDataBase.getHisUsrPassword(), defaultEncrypter.getDefaultKey());
                    }
                }

                // When neither table has a record, the result is string.Empty, so callers cannot
                // tell a missing user from an empty stored password.
                return password;
            }
            catch (Persistence.PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        #endregion HisWebRegistroUsuarios


        #region LoginBuilder
        /// <summary>
        /// Keeps the three-argument signature by forwarding to the four-argument overload with
        /// AccessType.UserPass. The encrypted flag is passed through unchanged to that overload.
        /// </summary>
        public LoginInfo loginBrickControl(string userEncrypted, string passwordEncrypted, bool encrypted)
        {
            return loginBrickControl(userEncrypted, passwordEncrypted, encrypted, AccessType.UserPass);        
        }
        #endregion

    }
}
