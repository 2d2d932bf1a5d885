/*
 * Maps three CRM lookup record kinds (Clase1Sub, Clase2 and Clase2Sub) between business objects
 * and their database row objects. It runs reads, counts, inserts, updates, deletes and row locks
 * on them through the class's shared dataBaseAccess. Each mutating method keeps one order:
 * validate (for update and write), begin a transaction through getInstance(), convert with
 * objectToObjectDataBase, run the row operation, commit, then set the object's PersistenceState to
 * None; any failure rolls back and is rethrown as OrathorException with the original as inner
 * exception. Read and count methods open no transaction. They fill a database container or row
 * object, convert rows back with objectDataBaseToObject and wrap errors the same way. The Activo
 * flag is stored as the strings S and N, and the private mapping overloads are chosen by argument
 * type.
 */
using System;
using System.Linq;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.CRM;

namespace VelvoRia.Core.CRM
{
    partial class CrmOportunidadesController : BaseController
    {
        /// <summary>
        /// Saves changes to an existing Clase1Sub row. When IsValid() is false the method returns
        /// without touching the database or raising an exception, and PersistenceState is left as
        /// it was. Callers that need to tell the two outcomes apart must call
        /// isValidCrmOportunidadesClase1Sub themselves first.
        /// </summary>
        public void updateCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
        {
            if (isValidCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub))
            {
                try
                {
                    // The transaction opens before the conversion, so an exception thrown by
                    // objectToObjectDataBase also reaches the rollback in the catch blocks below.
                    getInstance().beginTransaction();
                    CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = objectToObjectDataBase(crmOportunidadesClase1Sub);
                    crmOportunidadesClase1SubDataBase.update();
                    getInstance().commitTransaction();
                    // PersistenceState is reset only after a successful commit. If update or
                    // commit throws, the object keeps its previous state and can be saved again.
                    crmOportunidadesClase1Sub.PersistenceState = PersistenceStateEnum.None;
                }
                catch (VelvoRia.Persistence.PersistenceException pe)
                {
                    // PersistenceException is caught ahead of the general Exception, but both
                    // paths do the same thing: roll back and rethrow an OrathorException carrying
                    // the original message and the original as inner exception.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    // An OrathorException raised inside the try also lands in this catch and is
                    // wrapped in a further OrathorException.
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Inserts a new Clase1Sub row using the Clase1 and SubClase1 keys already set on the
        /// object. Unlike writeCrmOportunidadesClase2, no key is generated here, so the caller
        /// supplies both ids. An invalid object is skipped silently, as in the update.
        /// </summary>
        public void writeCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
        {
            if (isValidCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The row built here carries both keys, NOMBRE and ACTIVO converted to S or N,
                    // and it is constructed with the shared dataBaseAccess.
                    CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = objectToObjectDataBase(crmOportunidadesClase1Sub);
                    crmOportunidadesClase1SubDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesClase1Sub.PersistenceState = PersistenceStateEnum.None;
                }
                catch (VelvoRia.Persistence.PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the object's own IsValid(). A null argument throws
        /// NullReferenceException here; update and write call this outside their try blocks, so
        /// that exception is not wrapped and no transaction is opened.
        /// </summary>
        public bool isValidCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
        {
            return crmOportunidadesClase1Sub.IsValid();
        }
        /// <summary>
        /// Deletes by composite key. Only the two ids are set on a fresh row object before
        /// delete(), so NOMBRE and ACTIVO are never filled in on this path.
        /// </summary>
        public void deleteCrmOportunidadesClase1Sub(long clase1, long subClase1)
        {
            try
            {
                getInstance().beginTransaction();
                // A new row object is built here instead of using objectToObjectDataBase, because
                // this overload receives only the two key values.
                CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1(clase1);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1SUB(subClase1);
                crmOportunidadesClase1SubDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Object overload: passes the object's two keys to the key overload. It calls setDeleted()
        /// only if that call returned normally, because any failure there propagates as
        /// OrathorException before this line is reached.
        /// </summary>
        public void deleteCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
        {
            deleteCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub.Clase1, crmOportunidadesClase1Sub.SubClase1);
            crmOportunidadesClase1Sub.setDeleted();
        }

        /// <summary>
        /// Tries to lock the stored row matching this object and reports the outcome as a
        /// LockingResult instead of throwing for the expected cases. The result is LOCK_SUCCESSFUL,
        /// LOCK_CONTENT_DELETED or LOCK_CONTENT_RECORD_LOCKED; anything else ends in an
        /// OrathorException.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase1Sub(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub, bool bUpdate)
        {
            // LOCKING_ERROR is only the starting value. Every path below either assigns one of the
            // other results or throws, so this value is never the one returned.
            LockingResult retLockingResult = LockingResult.LOCKING_ERROR;
            try
            {
                // On LOCK_SUCCESSFUL this transaction is neither committed nor rolled back in this
                // method. It stays open, holding the lock, until later code ends it through
                // getInstance().
                getInstance().beginTransaction();
                CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = objectToObjectDataBase(crmOportunidadesClase1Sub);
                if (!crmOportunidadesClase1SubDataBase.Lock())//Esto funciona como un select for update
                {
                    // The rollback happens before the existence check, so the check runs after
                    // this method's transaction has already ended.
                    getInstance().rollbackTransaction();
                    // Separates the two failure causes. No row with these keys gives
                    // LOCK_CONTENT_DELETED, and a row that still exists gives
                    // LOCK_CONTENT_RECORD_LOCKED.
                    if (!existsCrmOportunidadesClase1Sub(crmOportunidadesClase1Sub.Clase1, crmOportunidadesClase1Sub.SubClase1))
                        retLockingResult = LockingResult.LOCK_CONTENT_DELETED;
                    else retLockingResult = LockingResult.LOCK_CONTENT_RECORD_LOCKED;
                }
                else retLockingResult = LockingResult.LOCK_SUCCESSFUL;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                // Exceptions from the existence check above also land in these catches, after the
                // earlier rollback has already run.
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains ORA-00054 is turned into
                // LOCK_CONTENT_RECORD_LOCKED and returned normally. Any other message is wrapped
                // again and rethrown.
                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                else retLockingResult = LockingResult.LOCK_CONTENT_RECORD_LOCKED;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            // Reached only with LOCK_SUCCESSFUL, one of the two failure results from Lock(), or
            // the ORA-00054 case; every other failure has already thrown.
            return retLockingResult;

        }
        /// <summary>
        /// Returns the Clase1Sub records that readByDesc finds for the search text, passing rows to
        /// the container unchanged. A search with no matches returns an empty container, never
        /// null.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase1Sub> readCrmOportunidadesClase1Sub(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer crmOportunidadesClase1SubDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase1SubDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesClase1Sub> crmOportunidadesClase1SubContainer = new BusinessContainer<CrmOportunidadesClase1Sub>();
                foreach (CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase in crmOportunidadesClase1SubDataBaseContainer)
                {
                    // Each row is copied into a new business object whose PersistenceState is
                    // None, so the results start out as unchanged records.
                    crmOportunidadesClase1SubContainer.Add(objectDataBaseToObject(crmOportunidadesClase1SubDataBase));
                }
                return crmOportunidadesClase1SubContainer;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Builds a fresh business object from a row by copying both keys, NOMBRE and ACTIVO.
        /// ACTIVO reads as false only when it is exactly N. If getACTIVO() returned null, the
        /// Equals call would throw, and the read methods would wrap that in OrathorException.
        /// </summary>
        private CrmOportunidadesClase1Sub objectDataBaseToObject(CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase)
        {
            CrmOportunidadesClase1Sub crmOportunidadesClase1Sub = new CrmOportunidadesClase1Sub();
            crmOportunidadesClase1Sub.Clase1 = crmOportunidadesClase1SubDataBase.getIDOPORTUNIDADCLASE1();
            crmOportunidadesClase1Sub.SubClase1 = crmOportunidadesClase1SubDataBase.getIDOPORTUNIDADCLASE1SUB();
            crmOportunidadesClase1Sub.Nombre = crmOportunidadesClase1SubDataBase.getNOMBRE();
            // Example: N gives false, while S, n or X all give true, because Equals compares the
            // exact string and is case-sensitive.
            crmOportunidadesClase1Sub.Activo = crmOportunidadesClase1SubDataBase.getACTIVO().Equals("N") ? false : true;
            crmOportunidadesClase1Sub.PersistenceState = PersistenceStateEnum.None;
            return crmOportunidadesClase1Sub;
        }
        /// <summary>
        /// Reverse mapping: copies both keys and NOMBRE into a new row constructed with the shared
        /// dataBaseAccess. The row is then used by update, write or Lock.
        /// </summary>
        private CrmOportunidadesClase1SubDataBase objectToObjectDataBase(CrmOportunidadesClase1Sub crmOportunidadesClase1Sub)
        {
            CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);
            crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1(crmOportunidadesClase1Sub.Clase1);
            crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1SUB(crmOportunidadesClase1Sub.SubClase1);
            crmOportunidadesClase1SubDataBase.setNOMBRE(crmOportunidadesClase1Sub.Nombre);
            // Example: Activo true is stored as S and false as N, so a row holding S or N keeps
            // its value after a read and a write.
            crmOportunidadesClase1SubDataBase.setACTIVO(crmOportunidadesClase1Sub.Activo ? "S" : "N");
            return crmOportunidadesClase1SubDataBase;
        }




        /// <summary>
        /// Counts Clase2 records for a search text and active flag directly through the database
        /// container. It takes the same two filter arguments as
        /// ReadCrmOportunidadesClase2Pagination.
        /// </summary>
        public int CountOportunidadesClase2ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase2DataBaseContainer.countClase2byFiltroAndEstado(searchText, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Loads one page of Clase2 records for the text and active filter. begin and end are
        /// passed to readClase2byFiltroAndEstadoPagination unchanged, so their bounds are whatever
        /// that container call applies.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2> ReadCrmOportunidadesClase2Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase2DataBaseContainer.readClase2byFiltroAndEstadoPagination(searchText,activo, begin, end);
                BusinessContainer<CrmOportunidadesClase2> crmOportunidadesClase2Container = new BusinessContainer<CrmOportunidadesClase2>();
                foreach (CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase in crmOportunidadesClase2DataBaseContainer)
                {
                    // Each row becomes an independent business object with PersistenceState None
                    // before it is added.
                    CrmOportunidadesClase2 crmOportunidadesClase2 = objectDataBaseToObject(crmOportunidadesClase2DataBase);

                    crmOportunidadesClase2Container.Add(crmOportunidadesClase2);
                }
                return crmOportunidadesClase2Container;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        public BusinessContainer<CrmOportunidadesClase2> ReadCrmOportunidadesClase2Activos()
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                // Reuses the paginated query with an empty search text, activo true and the fixed
                // arguments 0 and -1. The rows returned are whatever that container call yields
                // for those values; no separate query is run.
                crmOportunidadesClase2DataBaseContainer.readClase2byFiltroAndEstadoPagination(string.Empty, true, 0, -1);
                BusinessContainer<CrmOportunidadesClase2> crmOportunidadesClase2Container = new BusinessContainer<CrmOportunidadesClase2>();
                foreach (CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase in crmOportunidadesClase2DataBaseContainer)
                {
                    CrmOportunidadesClase2 crmOportunidadesClase2 = objectDataBaseToObject(crmOportunidadesClase2DataBase);

                    crmOportunidadesClase2Container.Add(crmOportunidadesClase2);
                }
                return crmOportunidadesClase2Container;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        /// <summary>
        /// Loads one Clase2 by its id alone. When read() returns false, the method returns null
        /// rather than throwing, so callers must check for null.
        /// </summary>
        public CrmOportunidadesClase2 ReadCrmOportunidadesClase2(long codigo)
        {
            try
            {
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
                crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(codigo);
                if (!crmOportunidadesClase2DataBase.read()) return null;
                CrmOportunidadesClase2 crmOportunidadesClase2 = objectDataBaseToObject(crmOportunidadesClase2DataBase);

                return crmOportunidadesClase2;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        public CrmOportunidadesClase2 ReadCrmOportunidadesClase2ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
                // long.Parse throws on null, non-numeric or out-of-range text, and the catch below
                // rethrows that as OrathorException. For example, 42 as text becomes 42, while 4a
                // ends in an OrathorException wrapping a FormatException.
                crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(long.Parse(codigo));
                crmOportunidadesClase2DataBase.setNOMBRE(descripcion);
                // readByCodeDesc runs with both the parsed id and NOMBRE set on the row. A false
                // result means no match and gives null.
                if (!crmOportunidadesClase2DataBase.readByCodeDesc()) return null;
                CrmOportunidadesClase2 crmOportunidadesClase2 = objectDataBaseToObject(crmOportunidadesClase2DataBase);
                return crmOportunidadesClase2;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Returns a new, unsaved object with default field values. Nothing reaches the database
        /// until it is passed to writeCrmOportunidadesClase2.
        /// </summary>
        public CrmOportunidadesClase2 createCrmOportunidadesClase2()
        {
            return new CrmOportunidadesClase2();
        }

        /// <summary>
        /// Sets both the id and NOMBRE before exists(). lockCrmOportunidadesClase2 calls this after
        /// a failed Lock() to tell a deleted row from a locked one.
        /// </summary>
        public bool existsCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
        {
            try
            {
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
                crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(idOportunidadClase2);
                crmOportunidadesClase2DataBase.setNOMBRE(nombre);
                return crmOportunidadesClase2DataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        /// <summary>
        /// Follows the same steps as ReadCrmOportunidadesClase2(long), except that NOMBRE is also
        /// set before read(). The two methods differ in the case of their first letter and in their
        /// parameters; a false read gives null.
        /// </summary>
        public CrmOportunidadesClase2 readCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
        {
            try
            {
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
                crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(idOportunidadClase2);
                crmOportunidadesClase2DataBase.setNOMBRE(nombre);
                if (!crmOportunidadesClase2DataBase.read()) return null;
                CrmOportunidadesClase2 crmOportunidadesClase2 = objectDataBaseToObject(crmOportunidadesClase2DataBase);

                return crmOportunidadesClase2;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts Clase2 records by search text only, through the container's countByFilter; no
        /// active flag is passed.
        /// </summary>
        public int countCrmOportunidadesClase2ByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase2DataBaseContainer.countByFilter(searchText);
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Text-only counterpart of ReadCrmOportunidadesClase2Pagination with no active flag. begin
        /// and end go to readByFilterAndPagination unchanged, and an empty result is an empty
        /// container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2> readCrmOportunidadesClase2ByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase2DataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<CrmOportunidadesClase2> crmOportunidadesClase2Container = new BusinessContainer<CrmOportunidadesClase2>();
                foreach (CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase in crmOportunidadesClase2DataBaseContainer)
                {
                    crmOportunidadesClase2Container.Add(objectDataBaseToObject(crmOportunidadesClase2DataBase));
                }
                return crmOportunidadesClase2Container;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same order as the Clase1Sub update: validate, begin, convert, update, commit, then reset
        /// PersistenceState. An invalid object is skipped without an error.
        /// </summary>
        public void updateCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
        {
            if (isValidCrmOportunidadesClase2(crmOportunidadesClase2))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = objectToObjectDataBase(crmOportunidadesClase2);
                    crmOportunidadesClase2DataBase.update();
                    getInstance().commitTransaction();
                    crmOportunidadesClase2.PersistenceState = PersistenceStateEnum.None;
                }
                catch (VelvoRia.Persistence.PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Inserts a new Clase2 row. An invalid object is skipped silently, and in that case
        /// getNextCod is never called.
        /// </summary>
        public void writeCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
        {
            if (isValidCrmOportunidadesClase2(crmOportunidadesClase2))
            {
                try
                {
                    getInstance().beginTransaction();
                    // The converted row still holds the object's old IdOportunidadClase2 at this
                    // point; the next line overwrites it.
                    CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = objectToObjectDataBase(crmOportunidadesClase2);
                    // The key is replaced with getNextCod() inside the transaction, so any
                    // IdOportunidadClase2 already set on the business object is ignored when
                    // writing. The business object is given the new code after the commit.
                    crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(crmOportunidadesClase2DataBase.getNextCod());
                    crmOportunidadesClase2DataBase.write();
                    getInstance().commitTransaction();
                    // If write or commit throws, this copy is skipped, and the object keeps its
                    // earlier id and PersistenceState after the rollback.
                    crmOportunidadesClase2.IdOportunidadClase2 = crmOportunidadesClase2DataBase.getIDOPORTUNIDADCLASE2();
                    crmOportunidadesClase2.PersistenceState = PersistenceStateEnum.None;
                }
                catch (VelvoRia.Persistence.PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// As with Clase1Sub, a null argument throws NullReferenceException here, outside the try
        /// blocks of update and write.
        /// </summary>
        public bool isValidCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
        {
            return crmOportunidadesClase2.IsValid();
        }
        /// <summary>
        /// Deletes using the id and NOMBRE together, both set on a fresh row object; ACTIVO is left
        /// unset on that row.
        /// </summary>
        public void deleteCrmOportunidadesClase2(long idOportunidadClase2, string nombre)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
                crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(idOportunidadClase2);
                crmOportunidadesClase2DataBase.setNOMBRE(nombre);
                crmOportunidadesClase2DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends the object's current IdOportunidadClase2 and Nombre, so a Nombre changed in memory
        /// since loading is the one passed to the delete. setDeleted() runs only when the delete
        /// returned normally.
        /// </summary>
        public void deleteCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2)
        {
            deleteCrmOportunidadesClase2(crmOportunidadesClase2.IdOportunidadClase2, crmOportunidadesClase2.Nombre);
            crmOportunidadesClase2.setDeleted();
        }

        /// <summary>
        /// Same locking sequence as lockCrmOportunidadesClase1Sub, with existence checked by id and
        /// Nombre. A successful lock leaves the transaction begun here open.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase2(CrmOportunidadesClase2 crmOportunidadesClase2, bool bUpdate)
        {
            LockingResult retLockingResult = LockingResult.LOCKING_ERROR;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = objectToObjectDataBase(crmOportunidadesClase2);
                // The row passed to Lock() carries the object's in-memory id, Nombre and Activo,
                // as converted by objectToObjectDataBase.
                if (!crmOportunidadesClase2DataBase.Lock())//Esto funciona como un select for update
                {
                    getInstance().rollbackTransaction();
                    // existsCrmOportunidadesClase2 wraps its own errors in OrathorException. A
                    // failure inside it is therefore handled by the OrathorException catch below,
                    // after the rollback just above.
                    if (!existsCrmOportunidadesClase2(crmOportunidadesClase2.IdOportunidadClase2, crmOportunidadesClase2.Nombre))
                        retLockingResult = LockingResult.LOCK_CONTENT_DELETED;
                    else retLockingResult = LockingResult.LOCK_CONTENT_RECORD_LOCKED;
                }
                else retLockingResult = LockingResult.LOCK_SUCCESSFUL;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // Example: a wrapped error whose message contains ORA-00054 makes the method
                // return LOCK_CONTENT_RECORD_LOCKED. Any other message is wrapped once more and
                // rethrown.
                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                else retLockingResult = LockingResult.LOCK_CONTENT_RECORD_LOCKED;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return retLockingResult;
        }

        /// <summary>
        /// Returns the Clase2 records that readByDesc finds for the text, passing rows through
        /// unchanged. No match gives an empty container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2> readCrmOportunidadesClase2(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase2DataBaseContainer crmOportunidadesClase2DataBaseContainer = new CrmOportunidadesClase2DataBaseContainer(dataBaseAccess);
                crmOportunidadesClase2DataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<CrmOportunidadesClase2> crmOportunidadesClase2Container = new BusinessContainer<CrmOportunidadesClase2>();
                foreach (CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase in crmOportunidadesClase2DataBaseContainer)
                {
                    crmOportunidadesClase2Container.Add(objectDataBaseToObject(crmOportunidadesClase2DataBase));
                }
                return crmOportunidadesClase2Container;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts a Clase2 row to a business object using the same Activo rule as the Clase1Sub
        /// mapping: only an exact N reads as false.
        /// </summary>
        private CrmOportunidadesClase2 objectDataBaseToObject(CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase)
        {
            CrmOportunidadesClase2 crmOportunidadesClase2 = new CrmOportunidadesClase2();
            crmOportunidadesClase2.IdOportunidadClase2 = crmOportunidadesClase2DataBase.getIDOPORTUNIDADCLASE2();
            crmOportunidadesClase2.Nombre = crmOportunidadesClase2DataBase.getNOMBRE();
            crmOportunidadesClase2.Activo = crmOportunidadesClase2DataBase.getACTIVO().Equals("N") ? false : true;
            crmOportunidadesClase2.PersistenceState = PersistenceStateEnum.None;
            return crmOportunidadesClase2;
        }
        /// <summary>
        /// Converts a Clase2 object to a row. The id copied here is overwritten with getNextCod()
        /// in writeCrmOportunidadesClase2, but update, delete by object and Lock use it as it is.
        /// </summary>
        private CrmOportunidadesClase2DataBase objectToObjectDataBase(CrmOportunidadesClase2 crmOportunidadesClase2)
        {
            CrmOportunidadesClase2DataBase crmOportunidadesClase2DataBase = new CrmOportunidadesClase2DataBase(dataBaseAccess);
            crmOportunidadesClase2DataBase.setIDOPORTUNIDADCLASE2(crmOportunidadesClase2.IdOportunidadClase2);
            crmOportunidadesClase2DataBase.setNOMBRE(crmOportunidadesClase2.Nombre);
            crmOportunidadesClase2DataBase.setACTIVO(crmOportunidadesClase2.Activo ? "S" : "N");
            return crmOportunidadesClase2DataBase;
        }
        /// <summary>
        /// Counts Clase2Sub records for the given clase value, search text and active flag, all
        /// passed straight to countClase2SubFiltroAndEstado.
        /// </summary>
        public int CountOportunidadesClase2SubByFiltroAndEstado(string searchText,long clase, bool activo)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer crmOportunidadesClase2SubDataBaseContainer = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase2SubDataBaseContainer.countClase2SubFiltroAndEstado(searchText,clase, activo);
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Loads one page of Clase2Sub records for clase, text and active flag. begin and end pass
        /// through to readClase2SubPagination unchanged.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase2Sub> ReadCrmOportunidadesClase2SubPagination(string searchText,long clase,bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer crmOportunidadesClase2SubDataBaseContainer = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                crmOportunidadesClase2SubDataBaseContainer.readClase2SubPagination(searchText,clase, activo, begin, end);
                BusinessContainer<CrmOportunidadesClase2Sub> crmOportunidadesClase2SubContainer = new BusinessContainer<CrmOportunidadesClase2Sub>();
                foreach (CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase in crmOportunidadesClase2SubDataBaseContainer)
                {
                    CrmOportunidadesClase2Sub crmOportunidadesClase2Sub = objectDataBaseToObject(crmOportunidadesClase2SubDataBase);

                    crmOportunidadesClase2SubContainer.Add(crmOportunidadesClase2Sub);
                }
                return crmOportunidadesClase2SubContainer;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        public BusinessContainer<CrmOportunidadesClase2Sub> ReadCrmOportunidadesClase2SubActivos(long clase)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer crmOportunidadesClase2SubDataBaseContainer = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                // Uses the same fixed arguments as ReadCrmOportunidadesClase2Activos (empty text,
                // true, 0 and -1), plus the clase value, through the paginated query.
                crmOportunidadesClase2SubDataBaseContainer.readClase2SubPagination(string.Empty,clase, true, 0, -1);
                BusinessContainer<CrmOportunidadesClase2Sub> crmOportunidadesClase2SubContainer = new BusinessContainer<CrmOportunidadesClase2Sub>();
                foreach (CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase in crmOportunidadesClase2SubDataBaseContainer)
                {
                    CrmOportunidadesClase2Sub crmOportunidadesClase2Sub = objectDataBaseToObject(crmOportunidadesClase2SubDataBase);

                    crmOportunidadesClase2SubContainer.Add(crmOportunidadesClase2Sub);
                }
                return crmOportunidadesClase2SubContainer;

            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        /// <summary>
        /// Loads one Clase2Sub by its composite key: codigoClase goes into IDOPORTUNIDADCLASE2 and
        /// codigo into IDOPORTUNIDADCLASE2SUB. No matching row gives null.
        /// </summary>
        public CrmOportunidadesClase2Sub ReadCrmOportunidadesClase2Sub(long codigoClase, long codigo)
        {
            try
            {
                CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2(codigoClase);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2SUB(codigo);
                if (!crmOportunidadesClase2SubDataBase.read()) return null;
                CrmOportunidadesClase2Sub crmOportunidadesClase2Sub = objectDataBaseToObject(crmOportunidadesClase2SubDataBase);

                return crmOportunidadesClase2Sub;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        public CrmOportunidadesClase2Sub createCrmOportunidadesClase2Sub()
        {
            return new CrmOportunidadesClase2Sub();
        }

        /// <summary>
        /// Checks existence by the composite key only; unlike the Clase2 check, no NOMBRE is set.
        /// </summary>
        public bool existsCrmOportunidadesClase2Sub(long clase2, long subClase2)
        {
            try
            {
                CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2(clase2);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2SUB(subClase2);
                return crmOportunidadesClase2SubDataBase.exists();
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }
        /// <summary>
        /// Takes the same steps as ReadCrmOportunidadesClase2Sub, with the keys in the same order:
        /// clase2 first, then subClase2.
        /// </summary>
        public CrmOportunidadesClase2Sub readCrmOportunidadesClase2Sub(long clase2, long subClase2)
        {
            try
            {
                CrmOportunidadesClase2SubDataBase crmOportunidadesClase2SubDataBase = new CrmOportunidadesClase2SubDataBase(dataBaseAccess);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2(clase2);
                crmOportunidadesClase2SubDataBase.setIDOPORTUNIDADCLASE2SUB(subClase2);
                if (!crmOportunidadesClase2SubDataBase.read()) return null;
                CrmOportunidadesClase2Sub crmOportunidadesClase2Sub = objectDataBaseToObject(crmOportunidadesClase2SubDataBase);

                return crmOportunidadesClase2Sub;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Counts Clase2Sub records by search text only. No clase value or active flag is passed to
        /// countByFilter, unlike CountOportunidadesClase2SubByFiltroAndEstado.
        /// </summary>
        public int countCrmOportunidadesClase2SubByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase2SubDataBaseContainer crmOportunidadesClase2SubDataBaseContainer = new CrmOportunidadesClase2SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase2SubDataBaseContainer.countByFilter(searchText);
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
