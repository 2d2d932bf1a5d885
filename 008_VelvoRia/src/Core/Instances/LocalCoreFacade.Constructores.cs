using System;
using System.Collections.Generic;
using System.Collections;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Cartera.Pagos;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Seguridad;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region "Attributes"

        /// <summary>
        /// Cache of controllers for this facade, keyed by name. Each getXController fills it on
        /// first use, so all controllers share this instance's database access and transaction
        /// state.
        /// </summary>
        private Hashtable controllersInstances = new Hashtable();

        /// <summary>
        /// The facade's number, its hash code and so its key in the registry. Mono gives an object the hash of its
        /// address, which a new facade can share with one still registered; numbered, no two share a key.
        /// </summary>
        private readonly int facadeNumber = System.Threading.Interlocked.Increment(ref lastFacadeNumber);
        private static int lastFacadeNumber;

        #endregion

        public override int GetHashCode()
        {
            return facadeNumber;
        }

        /// <summary>
        /// Each constructor registers the facade in _controllersFullInstances under GetHashCode();
        /// getInstance later finds it by that id. Any failure is rethrown as OrathorException.
        /// </summary>
        public LocalCoreFacade()
        {
            try
            {
                dataBaseAccess = new DataBaseAccess();
                // The attributes take the same hash code used as the registry key. Dispose and the
                // finalizer remove the entry through commonAttributes.ControllerId.
                commonAttributes = new CommonAttributesContainer(this.GetHashCode());

                // Adding a duplicate key to the registry throws, and the catch turns that into
                // OrathorException.
                _controllersFullInstances.Add(this.GetHashCode(), this);
            }
            catch (Exception exc)
            { throw new OrathorException("Excepción inesperada " + exc.Message, exc); }
        }

        public LocalCoreFacade(string userConnection)
        {
            try
            {
                dataBaseAccess = new DataBaseAccess(userConnection);
                commonAttributes = new CommonAttributesContainer(this.GetHashCode());

                _controllersFullInstances.Add(this.GetHashCode(), this);
            }
            catch (Exception exc)
            { throw new OrathorException("Excepción inesperada " + exc.Message, exc); }
        }

        /// <summary>
        /// If user lookup or API loading fails, the facade is still built with defaults. Only a
        /// failure of the database access or the registration aborts construction.
        /// </summary>
        public LocalCoreFacade(string userCode, string userConnection)
        {
            try
            {
                dataBaseAccess = new DataBaseAccess(userConnection);
                commonAttributes = new CommonAttributesContainer(this.GetHashCode());

                // Inicializar parametros entorno usuario.
                try
                {
                    // This runs before registration, yet it already uses this facade's controllers
                    // and connection.
                    Usuario usuario = this.readUsuarioBCtl(userCode);

                    if (usuario != null)
                    {
                        this.commonAttributes.UserCode = usuario.Codigo;
                        this.commonAttributes.Translator = new Translator(usuario.Idioma);
                    }
                    else
                    {
                        // An unknown user gets an empty user code and a Translator built with no
                        // language.
                        this.commonAttributes.UserCode = String.Empty;
                        this.commonAttributes.Translator = new Translator();
                    }
                }
                catch
                {
                    this.commonAttributes.UserCode = String.Empty;
                    this.commonAttributes.Translator = new Translator();
                }

                //init Api's External Connections Management
                try
                {
                    // A failure here leaves an empty dictionary, so integrations that need API
                    // settings find none and do not see null.
                    this.commonAttributes.ApisIntegration = this.readApiObjectsIntegration();
                }
                catch
                {
                    this.commonAttributes.ApisIntegration = new Dictionary<string, Dictionary<string, string>>();
                }

                _controllersFullInstances.Add(this.GetHashCode(), this);
            }
            catch (Exception exc)
            {
                // The message does not include the connection string.
                string strMsgException = 
                    "Excepción inesperada: " + exc.Message;
                throw new OrathorException(strMsgException, exc); 
            }
        }

        /// <summary>
        /// Does the same cleanup as Dispose, for facades that were never disposed. Errors are
        /// swallowed so the finalizer does not throw.
        /// </summary>
        ~LocalCoreFacade()
        {
            try
            {
                if (_controllersFullInstances.Contains(commonAttributes.ControllerId))
                    _controllersFullInstances.Remove(commonAttributes.ControllerId);

                if (dataBaseAccess != null)
                {
                    dataBaseAccess.Dispose();
                    dataBaseAccess = null;
                }
            }
            catch { dataBaseAccess = null; }
        }

        /// <summary>
        /// == beginTransaction
        /// Abre una transacción GLOBAL con la BD de la aplicación.
        /// </summary>
        public void beginTransaction()
        {
            // Nesting counter: only the outermost begin opens a real database transaction, and
            // inner calls only add to the count. For example, three begins open one transaction
            // and set the count to 3.
            if (commonAttributes.OpenedTransactions == 0)
            {
                commonAttributes.IsUserHandledTransaction = true;
                dataBaseAccess.beginTransaction();
            }
            commonAttributes.OpenedTransactions++;
        }

        /// <summary>
        /// == commitTransaction
        /// Consolida cualquier operación realizada entre un inicio de transacción y una confirmación o anulación de ella.
        /// </summary>
        public void commitTransaction()
        {
            // Only the commit that brings the count from 1 to 0 commits to the database. Inner
            // commits only lower the count.
            if (commonAttributes.OpenedTransactions == 1)
            {
                dataBaseAccess.commitTransaction();
                commonAttributes.IsUserHandledTransaction = false;
            }
            // The count is not lowered below 0, so an unmatched commit leaves it at 0.
            if (commonAttributes.OpenedTransactions > 0)
                commonAttributes.OpenedTransactions--;
        }

        /// <summary>
        /// == rollbackTransaction
        /// Anula las operaciones realizadas entre un inicio de transacción y la presente instrucción.
        /// </summary>
        public void rollbackTransaction()
        {
            // A rollback at any nesting depth discards the whole outer transaction and resets the
            // count to 0. Commits that follow in outer scopes leave the count at 0.
            dataBaseAccess.rollbackTransaction();
            commonAttributes.IsUserHandledTransaction = false;
            commonAttributes.OpenedTransactions = 0;
        }

        /// <summary>
        /// realiza un chequeo con los datos de persistencia para comprobar si la transacción fué iniciada por el usuario
        /// </summary>
        public bool isUserHandledTransaction()
        {
            return commonAttributes.IsUserHandledTransaction;
        }

        /// <summary>
        /// Looks up a registered facade by the hash-code id given at construction. Returns null if
        /// it was never registered or has been disposed.
        /// </summary>
        internal static LocalCoreFacade getInstance(int id)
        {
            if (_controllersFullInstances.ContainsKey(id))
                return (LocalCoreFacade)_controllersFullInstances[id];
            else
                return null;
        }

        /// <summary>
        /// Unregisters the facade and disposes its database access. Calling it twice is harmless
        /// because of the Contains check and the null check.
        /// </summary>
        public void Dispose()
        {
            if (_controllersFullInstances.Contains(commonAttributes.ControllerId))
                _controllersFullInstances.Remove(commonAttributes.ControllerId);

            if (dataBaseAccess != null)
            {
                dataBaseAccess.Dispose();
                dataBaseAccess = null;
            }
        }
    }
}
