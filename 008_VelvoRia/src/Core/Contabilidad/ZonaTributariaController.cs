/*
 * Maps ZonaTributaria business objects to and from ZonTriDataBase persistence records and offers
 * existence checks, key reads, text searches, validated writes and updates, deletes and locking
 * over the dataBaseAccess inherited from BaseController. Reads build a fresh ZonTriDataBase keyed
 * by ZTCOD and turn results into business objects through objectDataBaseToObject. Writes, updates,
 * deletes and locks run inside a transaction on the object returned by getInstance(), rolling back
 * before rethrowing. Persistence and other exceptions are wrapped in OrathorException, and the
 * write and delete paths ask for error display only when the persistence layer flags the error for
 * the UI.
 */
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Persistence.Contabilidad;
namespace VelvoRia.Core.Contabilidad
{
    internal class ZonaTributariaController: BaseController{
        public ZonaTributariaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes){
        }
        /// <summary>
        /// Returns a new, unpopulated ZonaTributaria; nothing is read from or stored in the
        /// database.
        /// </summary>
        public ZonaTributaria createZonaTributaria(){
            return new  ZonaTributaria();
        }
        /// <summary>
        /// Checks presence by key alone, without loading the description; PersistenceException and
        /// any other exception are both rewrapped with the same message, so callers only need to
        /// catch OrathorException.
        /// </summary>
        public bool existsZonaTributaria(string zTCOD)
        {
            try
            {
                ZonTriDataBase objDataBase = new ZonTriDataBase(this.dataBaseAccess);
                objDataBase.setZTCOD(zTCOD);
                return objDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns null when no record matches zTCOD rather than throwing; a found record comes
        /// back as a new business object already marked NotModified.
        /// </summary>
        public ZonaTributaria readZonaTributaria(string zTCOD)
        {
            try
            { 
                ZonTriDataBase objDataBase = new ZonTriDataBase(this.dataBaseAccess);
                objDataBase.setZTCOD(zTCOD);
                if (!objDataBase.read())
                    return null;
                ZonaTributaria objZonaTributaria = objectDataBaseToObject(objDataBase);
                return objZonaTributaria;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Delegates entirely to the object's own IsValid; write and update use this as a gate
        /// before opening any transaction.
        /// </summary>
        public bool isValidZonaTributaria(ZonaTributaria objZonaTributaria){
            bool bValid = objZonaTributaria.IsValid();
            return bValid;
        }
        /// <summary>
        /// An invalid object makes this return silently, with no transaction, no database call and
        /// no exception, so callers must inspect the object's validity themselves to tell a skipped
        /// update from a successful one.
        /// </summary>
        public void updateZonaTributaria(ZonaTributaria zonaTributaria){
            if (!isValidZonaTributaria(zonaTributaria))
                return;
            try
            {
                this.getInstance().beginTransaction();
                // The whole ZTCOD and ZTDES pair is copied into a new persistence record, so the
                // update is keyed by ZTCOD and rewrites the description.
                ZonTriDataBase zonaTributariaDataBase = objectToObjectDataBase(zonaTributaria);
                zonaTributariaDataBase.update();
                this.getInstance().commitTransaction();
                // The state is reset only after the commit succeeds; if update or commit throws,
                // the object keeps its earlier state and the transaction is rolled back.
                zonaTributaria.PersistenceState = PersistenceStateEnum.NotModified;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Same silent return on invalid input as updateZonaTributaria; valid objects are inserted
        /// through write() inside a transaction.
        /// </summary>
        public void writeZonaTributaria(ZonaTributaria zonaTributaria){
            if (!isValidZonaTributaria(zonaTributaria))
                return;
            try
            {
                this.getInstance().beginTransaction();
                ZonTriDataBase zonaTributariaDataBase = objectToObjectDataBase(zonaTributaria);
                zonaTributariaDataBase.write();
                this.getInstance().commitTransaction();
                zonaTributaria.PersistenceState = PersistenceStateEnum.NotModified;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                // DoNothing is the default; only an error the persistence layer marks with
                // PropagateToUI is attached to the object's ZTCOD field and asks the caller to
                // display it.
                ActionOnCatch actionOnCatch = ActionOnCatch.DoNothing;
                if (ex.PropagateToUI)
                {
                    zonaTributaria.AddExternalError("ZTCOD", ex.Message);
                    actionOnCatch = ActionOnCatch.DisplayError;
                }
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                // Non-persistence failures are rethrown without an ActionOnCatch argument and
                // without touching the object's errors.
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Deletes by key only, with no validation and no prior existence check; what happens when
        /// no row matches is left to delete().
        /// </summary>
        public void deleteZonaTributaria(string zTCOD){
            try
            {
                this.getInstance().beginTransaction();
                ZonTriDataBase objDataBase = 
                    new ZonTriDataBase(this.dataBaseAccess);
                objDataBase.setZTCOD(zTCOD);
                objDataBase.delete();
                this.getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                // As in writeZonaTributaria, display is requested only for UI-flagged persistence
                // errors, but here no business object is available to receive the message.
                ActionOnCatch actionOnCatch = ActionOnCatch.DoNothing;
                if (ex.PropagateToUI)
                    actionOnCatch = ActionOnCatch.DisplayError;
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// The object is marked deleted only after the key delete returns without throwing, so a
        /// failed delete leaves it unchanged.
        /// </summary>
        public void deleteZonaTributaria(ZonaTributaria zonaTributaria)
        {
            try
            {
                this.deleteZonaTributaria(zonaTributaria.ZTCOD);
                zonaTributaria.setDeleted();
            }
            catch (OrathorException ex)
            {
                // When the inner delete requested display, the message is also attached to the
                // ZTCOD field so a bound form can show it next to the code; the exception then
                // continues upward.
                if (ex.Action == ActionOnCatch.DisplayError)
                    zonaTributaria.AddExternalError("ZTCOD", ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// The transaction begun here is not committed on success, so ending it is left to a later
        /// commit or rollback by the caller.
        /// </summary>
        public LockingResult lockZonaTributaria(ZonaTributaria zonaTributaria, System.Boolean bUpdate){
            // Each path that returns assigns a different value, so OtherError is only the starting
            // value.
            LockingResult locked = LockingResult.OtherError;
            try
            {
                this.getInstance().beginTransaction();
                ZonTriDataBase zonaTributariaDataBase = objectToObjectDataBase(zonaTributaria);
                if (!zonaTributariaDataBase.Lock())
                { 
                    // The rollback runs before the existence check, so that check runs outside the
                    // failed transaction; a missing record yields Deleted, a present one
                    // OtherUserFail.
                    this.getInstance().rollbackTransaction();
                    if (!existsZonaTributaria(zonaTributaria.ZTCOD))
                      locked = LockingResult.Deleted;
                    else
                      locked = LockingResult.OtherUserFail;
                } else
                  locked = LockingResult.Ok;
            }
            catch (PersistenceException ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return locked;
        }
        /// <summary>
        /// Overload of readZonaTributaria that passes the search text and row limit to readByDesc
        /// and converts each returned record into a NotModified business object, in the order the
        /// container yields them.
        /// </summary>
        public BusinessContainer<ZonaTributaria> readZonaTributaria(string searchText, System.Int32 rows){
            try
            {
                ZonTriDataBaseContainer objDataBaseContainer = new ZonTriDataBaseContainer(this.dataBaseAccess);
                objDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<ZonaTributaria> objBusinessContainerZonaTributaria = new BusinessContainer<ZonaTributaria>();
                foreach (ZonTriDataBase zonaTributariaDataBase in objDataBaseContainer)
                    objBusinessContainerZonaTributaria.Add(objectDataBaseToObject(zonaTributariaDataBase));
                return objBusinessContainerZonaTributaria;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        public System.String[][] getZonaTributariaByDesc(string searchText, System.Int32 rows){
            try
            {
                ZonTriDataBaseContainer objDataBaseContainer = new ZonTriDataBaseContainer(this.dataBaseAccess);
                objDataBaseContainer.readByDesc(searchText, rows);
                // The array is sized from Count before filling, so each record fills one slot; for
                // example two matching records give two entries of [ZTCOD, ZTDES].
                System.String[][] arrayZonaTributaria = new System.String[objDataBaseContainer.Count][];
                int iCurrentZonaTributaria = 0;
                foreach (ZonTriDataBase zonaTributariaDataBase in objDataBaseContainer)
                {
                    System.String[] entry = new System.String[2] { zonaTributariaDataBase.getZTCOD(), zonaTributariaDataBase.getZTDES()};
                    arrayZonaTributaria[iCurrentZonaTributaria] = entry;
                    iCurrentZonaTributaria++;
                }
                return arrayZonaTributaria;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Builds the same [ZTCOD, ZTDES] pairs as getZonaTributariaByDesc, but passes String.Empty
        /// and 0 to readByDesc; which records that returns is decided by readByDesc.
        /// </summary>
        public System.String[][] getKeysZonaTributaria(){
            try
            {
                ZonTriDataBaseContainer objDataBaseContainer = new ZonTriDataBaseContainer(this.dataBaseAccess);
                objDataBaseContainer.readByDesc(System.String.Empty , 0);
                System.String[][] arrayZonaTributaria = new System.String[objDataBaseContainer.Count][];
                int iCurrentZonaTributaria = 0;
                foreach (ZonTriDataBase zonaTributariaDataBase in objDataBaseContainer)
                {
                    System.String[] entry = new System.String[2] { zonaTributariaDataBase.getZTCOD(), zonaTributariaDataBase.getZTDES()};
                    arrayZonaTributaria[iCurrentZonaTributaria] = entry;
                    iCurrentZonaTributaria++;
                }
                return arrayZonaTributaria;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
       
        /// <summary>
        /// Copies ZTCOD and ZTDES from the record and sets NotModified because the object matches
        /// what was just read.
        /// </summary>
        private ZonaTributaria objectDataBaseToObject(ZonTriDataBase zonTriDataBase)
        {
            ZonaTributaria zonaTributaria = new ZonaTributaria();
            zonaTributaria.ZTCOD = zonTriDataBase.getZTCOD();
            zonaTributaria.ZTDES = zonTriDataBase.getZTDES();
            zonaTributaria.PersistenceState = PersistenceStateEnum.NotModified;
            return zonaTributaria;
        }
        
        /// <summary>
        /// Copies only ZTCOD and ZTDES into a new record bound to this controller's dataBaseAccess;
        /// the business object's persistence state is not carried over.
        /// </summary>
        private ZonTriDataBase objectToObjectDataBase(ZonaTributaria zonaTributaria)
        {
            ZonTriDataBase zonTriDataBase = new ZonTriDataBase(this.dataBaseAccess);
            zonTriDataBase.setZTCOD(zonaTributaria.ZTCOD);
            zonTriDataBase.setZTDES(zonaTributaria.ZTDES);
            return zonTriDataBase ;
        }
    }
}
