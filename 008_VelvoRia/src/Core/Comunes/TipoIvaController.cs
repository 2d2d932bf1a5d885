/*
 * Business-layer operations for tax-type records. Each operation creates an IvasDataBase or
 * IvasDataBaseContainer on the shared dataBaseAccess, copies fields between it and a TipoIva
 * through objectToObjectDataBase and objectDataBaseToObject, and runs an exists, read, count,
 * write, update, delete or lock call against it. The plain methods rethrow failures as
 * OrathorException. The process* methods call them and turn the outcome into a BusinessResult or
 * BusinessReadResult, building failure results through BusinessResultHelper with translated text,
 * the user code and the connection string. Write, update, delete and lock wrap their database call
 * in begin, commit and rollback on getInstance(), while reads and counts run without a
 * transaction.
 */
using System;
using System.Collections;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Core;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Controller built on BaseController. The dataBaseAccess, commonAttributes and getInstance()
    /// members used throughout are not declared in this class, so they come from the base.
    /// </summary>
    class TipoIvaController : BaseController
    {
        /// <summary>
        /// Both arguments go straight to BaseController, and this class adds no state of its own.
        /// </summary>
        public TipoIvaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        { }


        /// <summary>
        /// Crea un objeto Tipo de Iva
        /// </summary>
        /// <returns>TipoIva: Objeto Tipo de Iva</returns>
        public TipoIva createTipoIva()
        {
            // Returns a new TipoIva without touching the database. Callers fill it before passing
            // it to processSaveTipoIva, writeTipoIva or updateTipoIva.
            return new TipoIva();
        }
    
        /// <summary>
        /// Comprueba si existe o no un Tipo de Iva
        /// </summary>
        /// <param name="iVA">Tipo de Iva</param>
        /// <returns>
        /// Boolean
        /// </returns>
        public bool existsTipoIva(TipoIva iVA)
        {
            // Delegates to the string overload with the object's Codigo, so only the code decides
            // existence and the other fields play no part.
            return this.existsTipoIva(iVA.Codigo);
        }

        /// <summary>
        /// Comprueba si existe o no un Tipo de Iva
        /// </summary>
        /// <param name="codigo">Código</param>
        /// <returns>Boolean</returns>
        public bool existsTipoIva(string codigo)
        {
            try
            {
                // Only the code is set on a new IvasDataBase before exists() is called, so the
                // lookup uses the code as its sole input.
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);
                ivasDataBase.setIvascod(codigo);
                return ivasDataBase.exists();
            }
            catch (PersistenceException pex)
            {
                // Both catch blocks rethrow as OrathorException, keeping the message and the
                // original exception as inner exception. Callers of the data methods therefore
                // handle one exception type. The same pair recurs in every data method below.
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
            
        /// <summary>
        /// Comprueba si existe o no un Porcentaje de Iva. Sirve para saber si 2 tipos de iva son iguales
        /// </summary>
        /// <param name="porcentaje">Porcentaje de IVA</param>
        /// <returns>Boolean</returns>
        public bool existsPorcentajeIva(decimal porcentaje)
        {
            try
            {
                // No code or description is set on this IvasDataBase, so the percentage argument
                // is the only input that existsPorcentajeIva receives.
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);
                return ivasDataBase.existsPorcentajeIva(porcentaje);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene el número de registros con un codigo
        /// </summary>
        /// <param name="Codigo">Codigo</param>
        /// <returns>int</returns>
        public int getCountTipoIvaByCodigo(string Codigo)
        {
            try
            {
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);
                // Returns a count rather than a bool, so a caller can tell zero matches from one
                // or more for the given code. The counting itself is done in getCountByCodigo.
                return ivasDataBase.getCountByCodigo(Codigo);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps readTipoIva for callers that work with BusinessReadResult. A found record gives
        /// Count 1, the object as the single entry in Objects, and IsSuccess true.
        /// </summary>
        public BusinessReadResult<TipoIva> processReadTipoIva(string codigo)
        {
            BusinessReadResult<TipoIva> result = null;
            try
            {
                TipoIva tipoIva = readTipoIva(codigo);
                result = new BusinessReadResult<TipoIva>();
                // A missing code is not treated as an error here. readTipoIva returns null, and
                // the result goes back with no objects, and with Count and IsSuccess left as the
                // BusinessReadResult constructor set them.
                if (tipoIva != null)
                {
                    result.Count = 1;
                    result.Objects.Add(tipoIva);
                    result.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the OrathorException thrown by readTipoIva, becomes a
                // failure result carrying the translated message, the user code and the connection
                // string. This method reports errors through its return value instead of throwing.
                result = BusinessResultHelper<TipoIva>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("El tipo de iva no pudo leerse, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return result;
        }

        /// <summary>
        /// Lee un objeto Tipo de Iva de la base de datos
        /// </summary>
        /// <param name="codigo">Codigo del tipo de iva</param>
        /// <returns>Objeto Tipo de Iva</returns>
        public TipoIva readTipoIva(string codigo)
        {
            try
            {
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);

                ivasDataBase.setIvascod(codigo);

                // read() reports whether the row was found. When it was, the same IvasDataBase
                // instance is what objectDataBaseToObject copies the column values from.
                if (!ivasDataBase.read())
                {
                    // Not found yields null rather than an exception, and processReadTipoIva
                    // checks for exactly that.
                    return null;
                }

                TipoIva ivas = this.objectDataBaseToObject(ivasDataBase);

                return ivas;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up by code and description together. Both are set on the IvasDataBase, and
        /// readByCodeDesc decides how they are matched. Returns null when it reports no row, like
        /// readTipoIva.
        /// </summary>
        public TipoIva readTipoIvaByCodDesc(string codigo, string descripcion)
        {
            try
            {
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);

                ivasDataBase.setIvascod(codigo);
                ivasDataBase.setIvasdes(descripcion);

                if (!ivasDataBase.readByCodeDesc())
                    return null;

                return this.objectDataBaseToObject(ivasDataBase);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same lookup pattern with the description as the only key set. Returns null when
        /// readByDescripcion reports no match, otherwise the converted object marked Persistent.
        /// </summary>
        public TipoIva readTipoIvaByDesc(string descripcion)
        {
            try
            {
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);

                ivasDataBase.setIvasdes(descripcion);

                if (!ivasDataBase.readByDescripcion())
                    return null;

                return this.objectDataBaseToObject(ivasDataBase);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Validation gate used by updateTipoIva and writeTipoIva. The object judges itself through
        /// IsValid(). On failure an error with an empty field name is added, so it is attached to
        /// the object as a whole rather than to one field.
        /// </summary>
        public bool isValidTipoIva(TipoIva ivas)
        {
            bool _isValid = ivas.IsValid();
            if (!_isValid)
            {
                ivas.AddExternalError(String.Empty, "Objeto inválido");
                _isValid = false;
            }

            return _isValid;
        }

        /// <summary>
        /// Save is an upsert keyed on Codigo: when a row with this code exists the object is
        /// updated, otherwise it is written as a new row. The existence check and the following
        /// write are separate database calls.
        /// </summary>
        public BusinessResult processSaveTipoIva(TipoIva iva)
        {
            try
            {
                if (existsTipoIva(iva.Codigo))
                    return this.processUpdateTipoIva(iva);
                else
                    return this.processWriteTipoIva(iva);
            }
            catch (Exception ex)
            {
                // processUpdateTipoIva and processWriteTipoIva turn their own failures into
                // results. Exceptions reaching this block come from outside them, such as
                // existsTipoIva. Unlike those methods, the message here is prefixed with the
                // translated "TaxId" label.
                return BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = iva.Codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("TaxId") + ": " +
                         this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    ex);
            }
        }

        /// <summary>
        /// Actualiza un Tipo de Iva
        /// </summary>
        /// <param name="iva">Objeto Tipo de Iva</param>
        public BusinessResult processUpdateTipoIva(TipoIva iva)
        {
            BusinessResult result;
 
            try
            {
                // updateTipoIva throws on an invalid object or a failed update, so the success
                // result below is only built after the update was committed.
                this.updateTipoIva(iva);
                result = new BusinessResult();
                // The primary key is reported as a pair named "TaxId" holding the code.
                // processWriteTipoIva and processDeleteTipoIva report the same pair.
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TaxId", 
                    Value = iva.Codigo.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException invex)
            {
                // InvalidObjectException gets its own translated "object not valid" text. It must
                // stay above the general Exception catch, which uses the internal-error text
                // instead.
                result = BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = iva.Codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("Tipo Iva") + ": " +
                         this.commonAttributes.Translator.Translate("El objeto no es valido"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    invex);
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = iva.Codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("Tipo Iva") + ": " +
                         this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    ex);
            }

            return result;
        }

        /// <summary>
        /// Actualiza un Tipo de Iva
        /// </summary>
        /// <param name="ivas">Objeto Tipo de Iva</param>
        public void updateTipoIva(TipoIva ivas)
        {
            // An invalid object is not written and ends in an OrathorException. isValidTipoIva has
            // already recorded the error on the object.
            if (this.isValidTipoIva(ivas))
            {
                try
                {
                    // The update runs inside a transaction that is committed on success and rolled
                    // back in each catch, so no commit happens when update() or the conversion
                    // fails.
                    this.getInstance().beginTransaction();

                    // objectToObjectDataBase builds a new IvasDataBase with all seven fields
                    // copied from the object, so update() receives every field and not only
                    // changed ones.
                    IvasDataBase ivasDataBase = this.objectToObjectDataBase(ivas);
                    ivasDataBase.update();

                    this.getInstance().commitTransaction();
                    // The object is marked Persistent only after the commit. If the commit throws,
                    // the catch runs and the state stays as it was.
                    ivas.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pex)
                {
                    // The rollback comes before the rethrow so the transaction is ended before the
                    // OrathorException leaves this method.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
                throw new OrathorException();
        }

        /// <summary>
        /// Mirror of processUpdateTipoIva for new rows: calls writeTipoIva, reports the code under
        /// "TaxId", and uses the same translated failure texts on error.
        /// </summary>
        public BusinessResult processWriteTipoIva(TipoIva iva)
        {
            BusinessResult result;
 
            try
            {
                this.writeTipoIva(iva);
                result = new BusinessResult();
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TaxId", 
                    Value = iva.Codigo.ToString() });
                result.IsSuccess = true;
            }
            catch (InvalidObjectException invex)
            {
                result = BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = iva.Codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("Tipo Iva") + ": " +
                         this.commonAttributes.Translator.Translate("El objeto no es valido"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    invex);
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = iva.Codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("Tipo Iva") + ": " +
                         this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    ex);
            }

            return result;
        }

        /// <summary>
        /// Graba un Tipo de Iva
        /// </summary>
        /// <param name="ivas">Tipo de Iva</param>
        public void writeTipoIva(TipoIva ivas)
        {
            // As in updateTipoIva, an invalid object here ends in an OrathorException.
            // processWriteTipoIva reports that through its error result.
            if (this.isValidTipoIva(ivas))
            {
                try
                {
                    // Same transaction bracket as updateTipoIva, with write() in place of
                    // update().
                    this.getInstance().beginTransaction();

                    IvasDataBase ivasDataBase = this.objectToObjectDataBase(ivas);
                    ivasDataBase.write();

                    this.getInstance().commitTransaction();
                    // As with updates, the object becomes Persistent only once the commit has gone
                    // through, so its state reflects a committed insert.
                    ivas.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pex)
                {
                    // Rolled back first, then rethrown, so processWriteTipoIva receives the
                    // OrathorException with no transaction left open by this method.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
                throw new OrathorException();
        }

        /// <summary>
        /// Borra un tipo de Iva de la base de datos
        /// </summary>
        /// <param name="codigo">Codigo del iva</param>
        public BusinessResult processDeleteTipoIva(string codigo)
        {
            // The result is created up front so the success path can fill it. On failure it is
            // replaced by the helper's result.
            BusinessResult result = new BusinessResult();

            try
            {
                // Reads the record first and deletes through the object overload, so UI-flagged
                // delete errors are attached to that object. A code with no row gives null from
                // readTipoIva, and the call then ends in the catch below with a failure result.
                this.deleteTipoIva(this.readTipoIva(codigo));
                result.PrimaryKey.Add(new FieldValuePair() { Name = "TaxId", 
                    Value = codigo.ToString() });
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result.IsSuccess = false;
                result = BusinessResultHelper<TipoIva>.GetBusinessResult(
                    new System.Collections.Generic.List<FieldValuePair>() { 
                        new FieldValuePair() { Name = "TaxId", 
                            Value = codigo.ToString() } }, 
                    this.commonAttributes.Translator.Translate("Tipo Iva") + ": " +
                         this.commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"), 
                    this.commonAttributes.UserCode, 
                    this.dataBaseAccess.ConnectionString, 
                    this.commonAttributes.Translator, 
                    ex);
            }

            return result;
        }

        /// <summary>
        /// Borra un tipo de Iva de la base de datos
        /// </summary>
        /// <param name="codigo">Codigo del iva</param>
        public void deleteTipoIva(string codigo)
        {
            try
            {
                // Deletes by code alone inside its own transaction. No existence check is made
                // first, so the outcome for an unknown code is decided by delete().
                this.getInstance().beginTransaction();
                IvasDataBase ivasDataBase = new IvasDataBase(this.dataBaseAccess);
                ivasDataBase.setIvascod(codigo);
                ivasDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException pex)
            {   
                this.getInstance().rollbackTransaction();
                // Only this path carries the PropagateToUI flag from the persistence layer into
                // the OrathorException. deleteTipoIva(TipoIva) reads it to decide whether the
                // message is shown against the Codigo field.
                ActionOnCatch action = pex.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.Default;
                throw new OrathorException(pex.Message, pex, action);
            }
            catch (Exception ex)
            {
                // Other failures are rolled back and rethrown with the two-argument constructor,
                // the form used by the other methods here.
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Borra un tipo de iva
        /// </summary>
        /// <param name="ivas">Objeto Tipo de Iva</param>
        public void deleteTipoIva(TipoIva ivas)
        {
            try
            {
                // The string overload handles the transaction. setDeleted is reached only when it
                // returns normally, so a failed delete leaves the object's state untouched.
                deleteTipoIva(ivas.Codigo);
                ivas.setDeleted();
            }
            catch (OrathorException oex)
            {
                // When the persistence layer asked for the message to reach the UI, it is added as
                // an error on the Codigo field. In both cases the exception is rethrown to the
                // caller.
                if (oex.Action == ActionOnCatch.PropagateToUI)
                    ivas.AddExternalError("Codigo", oex.Message);
                
                throw oex;
            }
        }

        /// <summary>
        /// Bloquea de manera no transaccional un Tipo de Iva
        /// </summary>
        /// <param name="ivas">Objeto Tipo de Iva</param>
        /// <param name="bUpdate">Flag de update y no de lock</param>
        /// <returns>LockingResult</returns>
        public LockingResult lockTipoIva(TipoIva ivas, bool bUpdate)
        {
            // Starts as Success and changes only when Lock() reports false or when the ORA-00054
            // message is caught.
            LockingResult result = LockingResult.Success;
            try
            {
                // On success this method calls neither commit nor rollback, so the transaction
                // begun here stays open for the caller to end.
                this.getInstance().beginTransaction();

                // The lock is requested on a fresh IvasDataBase built from all of the object's
                // fields.
                IvasDataBase ivasDataBase = this.objectToObjectDataBase(ivas);
                // A false from Lock() is examined after rolling back. A second lookup by code
                // gives Deleted when the row no longer exists and AlreadyLocked when it does.
                if (!ivasDataBase.Lock())
                {
                    this.getInstance().rollbackTransaction();

                    if (!existsTipoIva(ivas.Codigo))
                        result = LockingResult.Deleted;
                    else
                        result = LockingResult.AlreadyLocked;
                }
             }
            catch (PersistenceException pex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                // The Oracle resource-busy error ORA-00054 is matched by message text and turned
                // into AlreadyLocked instead of an exception. Any other OrathorException is
                // rewrapped and thrown.
                if (oex.Message.Contains("ORA-00054"))
                    result = LockingResult.AlreadyLocked;
                else
                    throw new OrathorException(oex.Message, oex);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Count-only read: no objects are loaded, Count carries the number from countTipoIva and
        /// IsSuccess is true. Failures come back as a translated error result.
        /// </summary>
        public BusinessReadResult<TipoIva> processCountTipoIva(string searchText)
        {
            BusinessReadResult<TipoIva> result;
            try
            {
                int count = countTipoIva(searchText);
                result = new BusinessReadResult<TipoIva>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<TipoIva>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los tipos de iva no pudieron leerse, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return result;
        }

         /// <summary>
        /// Devuelve el número de Tipos de Iva
        /// </summary>
        /// <returns>int</returns>
        public int countTipoIva(string searchText)
        {
            try
            {
                IvasDataBase ivasDataBase = new IvasDataBase(dataBaseAccess);
                // The search text is passed through unchanged, and how it filters is decided by
                // IvasDataBase.count.
                return ivasDataBase.count(searchText);
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee un container de Tipo de Iva con la base de datos a partir de un texto de búsqueda
        /// </summary>
        /// <param name="searchText">texto de búsqueda</param>
        /// <param name="rows">Límite de filas</param>
        /// <returns>BusinessContainer</returns>
        public BusinessContainer<TipoIva> readTipoIva(string searchText, int rows)
        {
            try
            {

                // Each call uses a new container filled by readByDesc with the search text and row
                // limit passed through unchanged.
                IvasDataBaseContainer ivasDataBaseContainer = new IvasDataBaseContainer(dataBaseAccess);
                ivasDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<TipoIva> clientEntryInvoicesContainer = new BusinessContainer<TipoIva>();
                IEnumerator enuClientEntryInvoices = ivasDataBaseContainer.GetEnumerator();
                while (enuClientEntryInvoices.MoveNext())
                {
                    // The non-generic enumerator yields object, so each item is cast to
                    // IvasDataBase. An item of another type would raise InvalidCastException,
                    // which the catch below wraps as OrathorException.
                    IvasDataBase ivasDataBase = (IvasDataBase)enuClientEntryInvoices.Current;

                    // Every converted item goes through objectDataBaseToObject, so each TipoIva in
                    // the returned container is marked Persistent.
                    clientEntryInvoicesContainer.Add(this.objectDataBaseToObject(ivasDataBase));
                }

                return clientEntryInvoicesContainer;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps one page from readTipoIvaPagination in a read result. Count is the number of items
        /// on this page, not a total for the search; a separate count can be taken with
        /// processCountTipoIva.
        /// </summary>
        public BusinessReadResult<TipoIva> processReadTipoIvaPagination(string searchText, int begin, int end)
        {
            BusinessReadResult<TipoIva> result;
            try
            {
                BusinessContainer<TipoIva> ivas = readTipoIvaPagination(searchText, begin, end);
                result = new BusinessReadResult<TipoIva>();
                result.Count = ivas.Count;
                // Items are added to result.Objects in the order the container enumerates them.
                foreach (TipoIva iva in ivas)
                    result.Objects.Add(iva);
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                result = BusinessResultHelper<TipoIva>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los tipos de iva no pudieron leerse, ocurrió un error interno"), this.commonAttributes.UserCode, this.dataBaseAccess.ConnectionString, ex);
            }

            return result;
        }

        /// <summary>
        /// Lee un contenedor de Tipo de Iva con la base de datos a partir de un texto de búsqueda
        /// </summary>
        /// <param name="searchText">texto de búsqueda</param>
        /// <param name="begin">Posicion de inicio</param>
        /// <param name="end">Posición de fin</param>
        /// <returns>BusinessContainer</returns>
        public BusinessContainer<TipoIva> readTipoIvaPagination(string searchText, int begin, int end)
        {
            try
            {
                IvasDataBaseContainer ivasDataBaseContainer = new IvasDataBaseContainer(dataBaseAccess);
                // begin and end are passed to readPaginationByFilter unchanged, so whether they
                // are inclusive or zero-based is decided there.
                ivasDataBaseContainer.readPaginationByFilter(searchText, begin, end);

                BusinessContainer<TipoIva> clientEntryInvoicesContainer = new BusinessContainer<TipoIva>();
                IEnumerator enuClientEntryInvoices = ivasDataBaseContainer.GetEnumerator();
                while (enuClientEntryInvoices.MoveNext())
                {
                    IvasDataBase ivasDataBase = (IvasDataBase)enuClientEntryInvoices.Current;

                    clientEntryInvoicesContainer.Add(this.objectDataBaseToObject(ivasDataBase));
                }

                return clientEntryInvoicesContainer;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene un string[][] con los campos de los Tipos de Iva
        /// </summary>
        /// <param name="searchText">Texto de búsqueda</param>
        /// <param name="rows">Límite de filas</param>
        /// <returns>string[][]</returns>
        public string[][] getTipoIvaByDesc(string searchText, int rows)
        {
            try
            {
                IvasDataBaseContainer ivasDataBaseContainer = new IvasDataBaseContainer(dataBaseAccess);
                ivasDataBaseContainer.readByDesc(searchText, rows);

                // The outer array is sized from the container's Count before enumerating, so Count
                // and the enumerator must agree. More items than Count would overflow tipoIva, and
                // fewer would leave null rows at the end.
                string[][] tipoIva = new string[ivasDataBaseContainer.Count][];
                int cont = 0;
                IEnumerator enuTipoIva = ivasDataBaseContainer.GetEnumerator();
                while (enuTipoIva.MoveNext())
                {
                    IvasDataBase ivasDataBase = (IvasDataBase)enuTipoIva.Current;

                    // Each row holds seven strings in a fixed order: getIvascod, getIvasdes,
                    // getIvaspor, getIvasrec, getIvasigi, getIvasnded and getIvasret, and callers
                    // index by that position. The percentage uses the "0.00" format, so 4.5
                    // becomes "4.50", with the current culture's decimal separator. getIvasnded is
                    // used as returned, and the rest use plain ToString().
                    string[] aux = { ivasDataBase.getIvascod(), ivasDataBase.getIvasdes(),
                        ivasDataBase.getIvaspor().ToString("0.00"), ivasDataBase.getIvasrec().ToString(), 
                        ivasDataBase.getIvasigi().ToString(), ivasDataBase.getIvasnded(), 
                        ivasDataBase.getIvasret().ToString()};
                    tipoIva[cont++] = aux;
                }

                return tipoIva;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene los códigos de todos los Tipos de Iva
        /// </summary>
        /// <returns>string[][]</returns>
        public string[][] getKeysTipoIva()
        {
            try
            {

                IvasDataBaseContainer ivasDataBaseContainer = new IvasDataBaseContainer(dataBaseAccess);
                // Passes an empty search text and a row limit of 0 to readByDesc. What those two
                // arguments select is decided by the container, and only the code of each row is
                // kept.
                ivasDataBaseContainer.readByDesc(string.Empty, 0);

                string[][] tipoIva = new string[ivasDataBaseContainer.Count][];
                int cont = 0;
                IEnumerator enuTipoIva = ivasDataBaseContainer.GetEnumerator();
                while (enuTipoIva.MoveNext())
                {
                    IvasDataBase ivasDataBase = (IvasDataBase)enuTipoIva.Current;

                    // Each inner array holds a single element, the code, so callers read it at
                    // position 0 of every row.
                    string[] aux = { ivasDataBase.getIvascod()};
                    tipoIva[cont++] = aux;
                }

                return tipoIva;
            }
            catch (PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pasar los datos de un objeto de base de datos a un objeto
        /// </summary>
        /// <param name="ivasDataBase">Objeto de base de datos</param>
        /// <returns>Objeto Tipo de Iva</returns>
        private TipoIva objectDataBaseToObject(IvasDataBase ivasDataBase)
        {
            // The new object is marked Persistent because its data came from a stored row. Every
            // read method in this class returns objects built here.
            TipoIva ivas = new TipoIva();
            ivas.Codigo = ivasDataBase.getIvascod();
            ivas.Descripcion = ivasDataBase.getIvasdes();
            ivas.Porcentaje = ivasDataBase.getIvaspor();
            ivas.Recargo = ivasDataBase.getIvasrec();
            ivas.IGIC = ivasDataBase.getIvasigi();
            ivas.IvaNoDeduc = ivasDataBase.getIvasnded();
            ivas.Retencion = ivasDataBase.getIvasret();
            ivas.PersistenceState = PersistenceStateEnum.Persistent;
            return ivas;
        }

        /// <summary>
        /// Pasar los datos del objeto Tipo de Iva al objeto de la base de datos
        /// </summary>
        /// <param name="ivas">Objeto Tipo de Iva</param>
        /// <returns>Objeto de base de datos IvasDataBase</returns>
        private IvasDataBase objectToObjectDataBase(TipoIva ivas)
        {
            // Builds a new IvasDataBase on each call and copies all seven fields. The TipoIva's
            // PersistenceState is neither read nor changed here; updateTipoIva and writeTipoIva
            // set it after their commit.
            IvasDataBase ivasDataBase = new IvasDataBase(dataBaseAccess);
            ivasDataBase.setIvascod(ivas.Codigo);
            ivasDataBase.setIvasdes(ivas.Descripcion);
            ivasDataBase.setIvaspor(ivas.Porcentaje);
            ivasDataBase.setIvasrec(ivas.Recargo);
            ivasDataBase.setIvasigi(ivas.IGIC);
            ivasDataBase.setIvasnded(ivas.IvaNoDeduc);
            ivasDataBase.setIvasret(ivas.Retencion);

            return ivasDataBase;
        }
    }
}
