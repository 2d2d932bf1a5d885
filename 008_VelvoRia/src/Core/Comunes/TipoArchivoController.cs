/*
 * Maps TipoArchivo business objects to and from Net02TiposArchivosDataBase row objects, and runs
 * reads, existence checks, inserts, updates, deletes, row locks and filtered or paged queries
 * through the dataBaseAccess inherited from BaseController. Each public data method wraps
 * PersistenceException and any other exception in an OrathorException that keeps the original
 * message and inner exception. Write, update, delete and lock open a transaction through
 * getInstance() and roll it back on failure. The two private mappers turn the boolean
 * TipoVencimiento into the stored "S"/"N" text and back. SaveTiposArchivo goes through a container
 * and sends each element to delete, update or write according to its PersistenceState.
 */
using System;
using System.Data.Common;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;
namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Gets dataBaseAccess and getInstance() from BaseController; the methods below use them for
    /// row objects and for transaction control.
    /// </summary>
    class TipoArchivoController :  BaseController
    {

        #region Dependency injection
        public TipoArchivoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }
        #endregion
    
        /// <summary>
        /// Only builds a new TipoArchivo in memory and does not touch the database; its
        /// PersistenceState is whatever the TipoArchivo constructor sets.
        /// </summary>
        public  TipoArchivo createTipoArchivo(){
            return new TipoArchivo();
        }
        /// <summary>
        /// Builds a row object keyed only by id and asks it whether that row exists; no transaction
        /// is opened, so it can also run after a rollback, as lockTipoArchivo does.
        /// </summary>
        public bool existsTipoArchivo(int idTipoArchivo)
        {
            try
            {
                var net02TiposArchivosDataBase = new Net02TiposArchivosDataBase(dataBaseAccess);
                net02TiposArchivosDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                return net02TiposArchivosDataBase.exists();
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
        /// Returns null when no row has this id, so callers must check for null; otherwise the
        /// loaded row is mapped into a new object marked newFromDatabase.
        /// </summary>
        public TipoArchivo readTipoArchivo(int idTipoArchivo)
        {
            try
            {
                var net02TiposArchivosDataBase = new Net02TiposArchivosDataBase(dataBaseAccess); 
                net02TiposArchivosDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                if (!net02TiposArchivosDataBase.read())
                {
                    return null;
                }
                TipoArchivo tipoArchivo = objectDataBaseToObject(net02TiposArchivosDataBase);
                return tipoArchivo;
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
        /// Hands the check entirely to TipoArchivo.IsValid(); a null argument throws a
        /// NullReferenceException here, before any transaction starts.
        /// </summary>
        public bool isValidTipoArchivo( TipoArchivo tipoArchivo) {
            return tipoArchivo.IsValid();
        }

        /// <summary>
        /// If validation fails the method returns without a database call or an exception, so the
        /// caller must check the object itself to see that nothing was saved.
        /// </summary>
        public void updateTipoArchivo( TipoArchivo tipoArchivo)
        {
            //Validate the business-rules
            if (isValidTipoArchivo(tipoArchivo))
            {
                try
                {
                    //Begin the transaction
                    this.getInstance().beginTransaction();
                    Net02TiposArchivosDataBase net02TiposArchivosDataBase = objectToObjectDataBase(tipoArchivo);
                    net02TiposArchivosDataBase.update();
                    this.getInstance().commitTransaction();
                    // Set only after commitTransaction returns, so the object is marked as
                    // matching the stored row only when the update really committed.
                    tipoArchivo.PersistenceState = PersistenceStateEnum.newFromDatabase;
                }
                catch (PersistenceException ex)
                {
                    // The rollback comes before the rethrow so the transaction begun above is
                    // never left open when the error reaches the caller.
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
        /// Follows the same flow as updateTipoArchivo but inserts through write(); it also sends
        /// store errors flagged for the UI back onto the object.
        /// </summary>
        public void writeTipoArchivo(TipoArchivo tipoArchivo)
        {
            //Validate the business-rules
            if (isValidTipoArchivo(tipoArchivo))
            {
                try
                {
                    //Begin the transaction
                    this.getInstance().beginTransaction();
                    Net02TiposArchivosDataBase net02TiposArchivosDataBase = objectToObjectDataBase(tipoArchivo);
                    net02TiposArchivosDataBase.write();
                    this.getInstance().commitTransaction();
                    tipoArchivo.PersistenceState = PersistenceStateEnum.newFromDatabase;
                }
                catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    // DoNothing is the default; only a PersistenceException with PropagateToUI set
                    // turns it into ShowInTextBox and attaches the message to the Descripcion
                    // field.
                    var action = ActionOnCatch.DoNothing;
                    if (ex.PropagateToUI)
                    {
                        action = ActionOnCatch.ShowInTextBox;
                        tipoArchivo.AddExternalError("Descripcion", ex.Message);
                    }
                    throw new OrathorException(ex.Message, ex, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by id in its own transaction with no validation; having no object, it can only
        /// tag the exception, and the object overload below turns that tag into a field error.
        /// </summary>
        public void deleteTipoArchivo(int idTipoArchivo)
        {
            try
            {
                //Begin the transaction
                this.getInstance().beginTransaction();
                var net02TiposArchivosDataBase = new Net02TiposArchivosDataBase(dataBaseAccess);
                net02TiposArchivosDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                net02TiposArchivosDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                //Rollback the transaction
                this.getInstance().rollbackTransaction();                
                var action = ActionOnCatch.DoNothing;
                if (ex.PropagateToUI)
                {
                    action = ActionOnCatch.ShowInTextBox;
                }
                throw new OrathorException(ex.Message, ex, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Marks the object deleted only after the delete by id has committed; if it fails,
        /// setDeleted is skipped and the object keeps its state.
        /// </summary>
        public void deleteTipoArchivo(TipoArchivo tipoArchivo)
        {
            try
            {
                deleteTipoArchivo(tipoArchivo.IdTipoArchivo);
                tipoArchivo.setDeleted();
            }
            catch (OrathorException ex)
            {
                // ShowInTextBox comes only from the id overload, when the PersistenceException had
                // PropagateToUI set, so the message then appears under Descripcion.
                if (ex.Action == ActionOnCatch.ShowInTextBox)
                {
                    tipoArchivo.AddExternalError("Descripcion", ex.Message);
                }
                throw ex; //Rethrow the exception to the user interface application
            }
        }

        /// <summary>
        /// Tries to lock the row inside a new transaction and, on success, leaves that transaction
        /// open, so the lock lasts until the caller later commits or rolls back through the same
        /// instance. bUpdate is not read.
        /// </summary>
        public LockingResult lockTipoArchivo(TipoArchivo tipoArchivo, bool bUpdate)
        {
            LockingResult bResult = LockingResult.otherError;
            try
            {
                //Begin the transaction
                this.getInstance().beginTransaction();
                Net02TiposArchivosDataBase net02TiposArchivosDataBase = objectToObjectDataBase(tipoArchivo); 
                // The row object is built from the full business object, though the existence
                // check after a failed lock uses only IdTipoArchivo.
                if (!net02TiposArchivosDataBase.Lock())
                {                 
                    //Rollback the transaction
                    this.getInstance().rollbackTransaction();
                    // This runs after the rollback to tell a missing row (notExist) from one held
                    // elsewhere (alreadyLocked); a failure here arrives as OrathorException and
                    // goes to the handler below.
                    if (!existsTipoArchivo(tipoArchivo.IdTipoArchivo ))
                    {
                        bResult = LockingResult.notExist;
                    }
                    else
                    {
                        bResult = LockingResult.alreadyLocked;
                    }
                }
                else
                {
                    //bUpdate argument have no mean for Oracle database
                    bResult = LockingResult.success;
                }
            }
            catch (PersistenceException ex)
            {
                //Rollback the transaction
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                //Rollback the transaction
                this.getInstance().rollbackTransaction();
                //If locking fails
                if (!ex.Message.Contains("ORA-00054"))
                {
                    // An OrathorException without the Oracle code ORA-00054 (resource busy) in its
                    // message is wrapped again; one that has the code becomes alreadyLocked and is
                    // returned as a normal result.
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    bResult = LockingResult.alreadyLocked;
                }
            }
            catch (Exception ex)
            {
               this.getInstance().rollbackTransaction();
               throw new OrathorException(ex.Message, ex);
            }
            return bResult;
        }

        /// <summary>
        /// Passes searchText and rows unchanged to readByDesc, which decides how they filter and
        /// limit the rows; an empty result gives an empty container, not null.
        /// </summary>
        public BusinessContainer<TipoArchivo> readTipoArchivo(string searchText, int rows)
        {
            try
            {
                Net02TiposArchivosDataBaseContainer net02TiposArchivosDataBaseContainer = new Net02TiposArchivosDataBaseContainer(dataBaseAccess);
                net02TiposArchivosDataBaseContainer.readByDesc(searchText,rows);
                //Business-logic only can see the business objects, not the container of database objects, so 
                //we have to convert all database objects to business objects
                var tipoArchivo = new BusinessContainer<TipoArchivo>();
                foreach (Net02TiposArchivosDataBase net02TiposArchivosDataBase in net02TiposArchivosDataBaseContainer)
                {
                    tipoArchivo.Add(objectDataBaseToObject(net02TiposArchivosDataBase));
                }
                return tipoArchivo;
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
        /// VENCIMIENTO becomes true only for the exact string "S"; "N", "s" or any other value
        /// gives false. The result is marked newFromDatabase, so callers get objects that count as
        /// unchanged.
        /// </summary>
        private TipoArchivo objectDataBaseToObject(Net02TiposArchivosDataBase net02TiposArchivosDataBase)
        {
            var tipoArchivo = new TipoArchivo();
            tipoArchivo.Descripcion = net02TiposArchivosDataBase.getDESCRIPCION();
            tipoArchivo.IdTipoArchivo = net02TiposArchivosDataBase.getIDTIPOARCHIVO();
            tipoArchivo.TipoVencimiento = (net02TiposArchivosDataBase.getVENCIMIENTO().Equals("S") ? true : false);
            tipoArchivo.PersistenceState = PersistenceStateEnum.newFromDatabase;
            return tipoArchivo;
        }

        /// <summary>
        /// Reverse of the mapping above: true is stored as "S" and false as "N". A stored "N" or
        /// "S" survives a round trip, but a stored "s" reads as false and is written back as "N".
        /// </summary>
        private Net02TiposArchivosDataBase objectToObjectDataBase(TipoArchivo tipoArchivo)
        {
            Net02TiposArchivosDataBase net02TiposArchivosDataBase = new Net02TiposArchivosDataBase(dataBaseAccess);
            net02TiposArchivosDataBase.setDESCRIPCION(tipoArchivo.Descripcion);
            net02TiposArchivosDataBase.setIDTIPOARCHIVO(tipoArchivo.IdTipoArchivo);
            net02TiposArchivosDataBase.setVENCIMIENTO(tipoArchivo.TipoVencimiento ? "S" : "N");
            return net02TiposArchivosDataBase;
        }
        /// <summary>
        /// Returns how many rows match searchText through countByDesc, with no transaction; a
        /// caller can use it to choose the begin and end values for
        /// readTipoArchivoByFilterPagination.
        /// </summary>
        public int countTipoArchivoByFilter(string searchText)
        {
            try
            {
                Net02TiposArchivosDataBaseContainer net02TiposArchivosDataBaseContainer = new Net02TiposArchivosDataBaseContainer(dataBaseAccess);
                return net02TiposArchivosDataBaseContainer.countByDesc(searchText);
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
        /// begin and end go to readByDescPagination unchanged; whether the bounds are inclusive,
        /// and how they count rows, is decided there.
        /// </summary>
        public BusinessContainer<TipoArchivo> readTipoArchivoByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                Net02TiposArchivosDataBaseContainer net02TiposArchivosDataBaseContainer = new Net02TiposArchivosDataBaseContainer(dataBaseAccess);
                net02TiposArchivosDataBaseContainer.readByDescPagination(searchText,begin, end );
                //Business-logic only can see the business objects, not the container of database objects, so 
                //we have to convert all database objects to business objects
                var tipoArchivo = new BusinessContainer<TipoArchivo>();
                foreach (Net02TiposArchivosDataBase net02TiposArchivosDataBase in net02TiposArchivosDataBaseContainer)
                {
                    var objetoBusiness = objectDataBaseToObject(net02TiposArchivosDataBase);
                    objetoBusiness.PersistenceState = PersistenceStateEnum.newFromDatabase;
                    tipoArchivo.Add(objetoBusiness);
                }
                return tipoArchivo;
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
        /// Loads every row with an unfiltered read(), so the size of the result grows with the
        /// table.
        /// </summary>
        public BusinessContainer<TipoArchivo> ReadAllTipoArchivo(int x)
        {
            try
            {
                Net02TiposArchivosDataBaseContainer net02TiposArchivosDataBaseContainer = new Net02TiposArchivosDataBaseContainer(dataBaseAccess);
                net02TiposArchivosDataBaseContainer.read();
                //Business-logic only can see the business objects, not the container of database objects, so 
                //we have to convert all database objects to business objects
                var tipoArchivo = new BusinessContainer<TipoArchivo>();
                foreach (Net02TiposArchivosDataBase net02TiposArchivosDataBase in net02TiposArchivosDataBaseContainer)
                {
                    var objetoBusiness = objectDataBaseToObject(net02TiposArchivosDataBase);
                    objetoBusiness.PersistenceState = PersistenceStateEnum.newFromDatabase;
                    tipoArchivo.Add(objetoBusiness);
                }
                return tipoArchivo;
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
        /// The loop has no transaction of its own: each element commits on its own, so an exception
        /// partway through leaves the earlier elements saved and stops before the rest.
        /// </summary>
        public void SaveTiposArchivo(BusinessContainer<TipoArchivo> tiposarchivo)
        {

            foreach (TipoArchivo tipoArchivo in tiposarchivo)
            {
                // States with no case here, such as newFromDatabase, are skipped, so unchanged
                // objects cause no database work.
                switch (tipoArchivo.PersistenceState)
                {
                    case PersistenceStateEnum.oldDeleted:
                        {
                            deleteTipoArchivo(tipoArchivo);
                            break;
                        }
                    // A newDeleted element still sends a delete for its id, the same as
                    // oldDeleted; only oldModified goes to update and neverSaved to write.
                    case PersistenceStateEnum.newDeleted:
                        {
                            deleteTipoArchivo(tipoArchivo);
                            break;
                        }
                    case PersistenceStateEnum.oldModified:
                        {
                            updateTipoArchivo(tipoArchivo);
                            break;
                        }
                    case PersistenceStateEnum.neverSaved:
                        {
                            writeTipoArchivo(tipoArchivo);
                            break;
                        }
                }
            }
        }
    }
}
