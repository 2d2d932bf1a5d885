/*
 * Converts guarantee records of an opportunity version, and Clase1 and Clase1Sub catalog records,
 * between persistence objects and business objects. Reads fill a persistence object or container
 * on dataBaseAccess, then pass each row through an objectDataBaseToObject overload that marks it
 * Stored; writes build the persistence object through objectToObjectDataBase. The Clase1 write,
 * update and delete open and commit their own transaction through getInstance(), while the
 * guarantee write and update never begin one and only roll back, so they expect the caller's open
 * transaction. Most failures are rethrown as OrathorException, and a successful lock leaves its
 * transaction open for the caller.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.CRM;
using VelvoRia.Persistence;
using VelvoRia.Core.CRM;
using VelvoRia.Utils;

namespace VelvoRia.Core.CRM
{
    internal partial class CrmOportunidadesController : BaseController
    {
        /// <summary>
        /// Loads every guarantee stored for one opportunity version, keyed by both ids, and returns
        /// them as business objects in the order the container yields them. No match gives an empty
        /// container, not null, and any failure, including one raised while converting a row, is
        /// rethrown as OrathorException wrapping the original.
        /// </summary>
        public BusinessContainer<CrmOportunidadesGarantias> readGarantiasByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesGarantiasDataBaseContainer objectDataBaseContainer = new CrmOportunidadesGarantiasDataBaseContainer(dataBaseAccess);
                objectDataBaseContainer.readByOportunidad(idOportunidad, idOportunidadVersion);

                BusinessContainer<CrmOportunidadesGarantias> businessContainer = new BusinessContainer<CrmOportunidadesGarantias>();
                // Each row goes through the guarantee overload of objectDataBaseToObject, so every
                // returned item is marked Stored and its Recuperada flag is decoded from the
                // stored text.
                foreach (CrmOportunidadesGarantiasDataBase objectDataBase in objectDataBaseContainer)
                {
                    CrmOportunidadesGarantias businessObject = objectDataBaseToObject(objectDataBase);
                    businessContainer.Add(businessObject);
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                // PersistenceException is caught separately from Exception but handled the same
                // way: both are wrapped in OrathorException that keeps the original message and
                // holds the original as inner exception.
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes one guarantee identified by opportunity, version and guarantee id; the other
        /// fields of the argument are ignored. No transaction is begun, committed or rolled back
        /// here, so the delete belongs to whatever transaction the caller holds. Only
        /// OrathorException is caught and rethrown; any other exception type passes up unchanged
        /// and unwrapped.
        /// </summary>
        public void deleteCrmOportunidadesGarantiasInternal(CrmOportunidadesGarantias garantia)
        {
            try
            {
                CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = new CrmOportunidadesGarantiasDataBase(dataBaseAccess);
                crmOportunidadesGarantiasDataBase.setIDOPORTUNIDAD(garantia.IdOportunidad);
                crmOportunidadesGarantiasDataBase.setIDOPORTUNIDADVERSION(garantia.IdOportunidadVersion);
                crmOportunidadesGarantiasDataBase.setIDGARANTIA(garantia.IdGarantia);
                crmOportunidadesGarantiasDataBase.delete();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes all guarantees of one opportunity version at once by setting just the two
        /// opportunity keys and calling deleteByOportunidad; the guarantee id is left unset. Like
        /// the single delete it neither opens nor ends a transaction, and being private it is
        /// reachable only from within this controller.
        /// </summary>
        private void deleteCrmOportunidadesGarantiasInternalByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = new CrmOportunidadesGarantiasDataBase(dataBaseAccess);
                crmOportunidadesGarantiasDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesGarantiasDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesGarantiasDataBase.deleteByOportunidad();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates one guarantee inside a transaction the caller has already begun, since nothing
        /// here calls beginTransaction or commitTransaction. If IsValid() is false the method
        /// returns without writing and without any signal to the caller.
        /// </summary>
        public void updateCrmOportunidadesGarantiasInternal(CrmOportunidadesGarantias garantia)
        {
            try
            {
                if (garantia.IsValid())
                {
                    CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = objectToObjectDataBase(garantia);
                    // Unlike updateCrmOportunidadesClase1, the PersistenceState of the argument is
                    // not changed after this succeeds.
                    crmOportunidadesGarantiasDataBase.update();
                }
            }
            catch (PersistenceException appEx)
            {
                // The transaction rolled back here is the caller's, so all of the caller's
                // uncommitted work is discarded along with this update before the error is
                // rethrown.
                getInstance().rollbackTransaction();
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserts one guarantee with the same contract as the internal update: the caller owns the
        /// transaction, an invalid guarantee is skipped silently, and a failure rolls back the
        /// whole caller transaction before being rethrown as OrathorException. IdGarantia is
        /// written as already set on the object; no new code is generated here, unlike
        /// writeCrmOportunidadesClase1.
        /// </summary>
        public void writeCrmOportunidadesGarantiasInternal(CrmOportunidadesGarantias garantia)
        {
            try
            {
                if (garantia.IsValid())
                {
                    CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = objectToObjectDataBase(garantia);
                    crmOportunidadesGarantiasDataBase.write();
                }
            }
            catch (PersistenceException appEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a guarantee business object from one persistence row and marks it Stored, so
        /// later code treats it as already present in the database.
        /// </summary>
        private CrmOportunidadesGarantias objectDataBaseToObject(CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase)
        {
            CrmOportunidadesGarantias crmOportunidadesGarantias = new CrmOportunidadesGarantias();
            crmOportunidadesGarantias.IdOportunidad = crmOportunidadesGarantiasDataBase.getIDOPORTUNIDAD();
            crmOportunidadesGarantias.IdOportunidadVersion = crmOportunidadesGarantiasDataBase.getIDOPORTUNIDADVERSION();
            crmOportunidadesGarantias.IdGarantia = crmOportunidadesGarantiasDataBase.getIDGARANTIA();
            crmOportunidadesGarantias.ImporteGarantia = crmOportunidadesGarantiasDataBase.getIMPORTEGARANTIA();
            crmOportunidadesGarantias.IdMonedaGarantia = crmOportunidadesGarantiasDataBase.getIDMONEDAGARANTIA();
            crmOportunidadesGarantias.FechaInicio = crmOportunidadesGarantiasDataBase.getFECHAINICIO();
            crmOportunidadesGarantias.FechaFin = crmOportunidadesGarantiasDataBase.getFECHAFIN();
            // Recuperada becomes true only when the column text is exactly "S" under an ordinary
            // string comparison; "N", "s" or any other value reads as false. For the two values
            // objectToObjectDataBase writes, this is its exact inverse.
            crmOportunidadesGarantias.Recuperada = crmOportunidadesGarantiasDataBase.getRECUPERADA().Equals("S") ? true : false;
            crmOportunidadesGarantias.Referencia = crmOportunidadesGarantiasDataBase.getREFERENCIA();
            crmOportunidadesGarantias.Comentario = crmOportunidadesGarantiasDataBase.getCOMENTARIO();
            crmOportunidadesGarantias.PersistenceState = PersistenceStateEnum.Stored;
            return crmOportunidadesGarantias;
        }

        /// <summary>
        /// Creates a fresh persistence object on dataBaseAccess and copies every guarantee field
        /// into it, keys included, so the same result serves both update and write;
        /// PersistenceState is not carried over.
        /// </summary>
        private CrmOportunidadesGarantiasDataBase objectToObjectDataBase(CrmOportunidadesGarantias crmOportunidadesGarantias)
        {
            CrmOportunidadesGarantiasDataBase crmOportunidadesGarantiasDataBase = new CrmOportunidadesGarantiasDataBase(dataBaseAccess);
            crmOportunidadesGarantiasDataBase.setIDOPORTUNIDAD(crmOportunidadesGarantias.IdOportunidad);
            crmOportunidadesGarantiasDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesGarantias.IdOportunidadVersion);
            crmOportunidadesGarantiasDataBase.setIDGARANTIA(crmOportunidadesGarantias.IdGarantia);
            crmOportunidadesGarantiasDataBase.setIMPORTEGARANTIA(crmOportunidadesGarantias.ImporteGarantia);
            crmOportunidadesGarantiasDataBase.setIDMONEDAGARANTIA(crmOportunidadesGarantias.IdMonedaGarantia);
            crmOportunidadesGarantiasDataBase.setFECHAINICIO(crmOportunidadesGarantias.FechaInicio);
            crmOportunidadesGarantiasDataBase.setFECHAFIN(crmOportunidadesGarantias.FechaFin);
            // The boolean is stored as the text "S" for true and "N" for false; for example
            // Recuperada = true writes "S", which objectDataBaseToObject reads back as true.
            crmOportunidadesGarantiasDataBase.setRECUPERADA(crmOportunidadesGarantias.Recuperada ? "S" : "N");
            crmOportunidadesGarantiasDataBase.setREFERENCIA(crmOportunidadesGarantias.Referencia);
            crmOportunidadesGarantiasDataBase.setCOMENTARIO(crmOportunidadesGarantias.Comentario);
            return crmOportunidadesGarantiasDataBase;
        }

        /// <summary>
        /// Returns the count computed by the container for the given search text and active flag
        /// without any conversion; it is the total that pairs with
        /// ReadCrmOportunidadesClase1Pagination, which takes the same filter arguments.
        /// </summary>
        public int CountOportunidadesClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer crmOportunidadesClase1DataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase1DataBaseContainer.countClase1byFiltroAndEstado(searchText, activo);
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }  

        /// <summary>
        /// Pagination retrieving
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="activo"></param>
        /// <returns></returns>
        public BusinessContainer<CrmOportunidadesClase1> ReadCrmOportunidadesClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer crmOportunidadesClase1DataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                // The search text, active flag and begin/end bounds are passed unchanged; which
                // rows the bounds select is decided by readClase1byFiltroAndEstadoPagination, and
                // this method only converts whatever rows it loads.
                crmOportunidadesClase1DataBaseContainer.readClase1byFiltroAndEstadoPagination(searchText, activo, begin, end);

                BusinessContainer<CrmOportunidadesClase1> businessContainer = new BusinessContainer<CrmOportunidadesClase1>();
                foreach (CrmOportunidadesClase1DataBase objectDataBase in crmOportunidadesClase1DataBaseContainer)
                {
                    CrmOportunidadesClase1 businessObject = objectDataBaseToObject(objectDataBase);
                    businessContainer.Add(businessObject);
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ReadCrmOportunidadesClase1Activos
        /// </summary>
        /// <returns></returns>
        public BusinessContainer<CrmOportunidadesClase1> ReadCrmOportunidadesClase1Activos()
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer crmOportunidadesClase1DataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                // Reuses the paginated query with an empty search text, active set to true, begin
                // 0 and end -1, so the rows returned are exactly those
                // ReadCrmOportunidadesClase1Pagination would return for these same arguments.
                crmOportunidadesClase1DataBaseContainer.readClase1byFiltroAndEstadoPagination(string.Empty, true, 0, -1);

                BusinessContainer<CrmOportunidadesClase1> businessContainer = new BusinessContainer<CrmOportunidadesClase1>();
                foreach (CrmOportunidadesClase1DataBase objectDataBase in crmOportunidadesClase1DataBaseContainer)
                {
                    CrmOportunidadesClase1 businessObject = objectDataBaseToObject(objectDataBase);
                    businessContainer.Add(businessObject);
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up a Clase1 row by its id alone; the name is left unset on the persistence object,
        /// unlike readCrmOportunidadesClase1(long, string), which also sets it before read().
        /// </summary>
        public CrmOportunidadesClase1 ReadCrmOportunidadesClase1(long codigo)
        {
            try
            {
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
                crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(codigo);

                // A false result from read() means no row was found and is reported as null rather
                // than as an exception.
                if (!crmOportunidadesClase1DataBase.read())
                    return null;

                CrmOportunidadesClase1 crmOportunidadesClase1 = objectDataBaseToObject(crmOportunidadesClase1DataBase);
                return crmOportunidadesClase1;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Finds a Clase1 row by a numeric code given as text plus its name, through
        /// readByCodeDesc. The code is parsed with long.Parse, so "12" becomes 12, while null,
        /// "abc" or a value beyond the long range throws, is caught below and is rethrown as
        /// OrathorException; there is no fallback value.
        /// </summary>
        public CrmOportunidadesClase1 ReadCrmOportunidadesClase1ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
                crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(long.Parse(codigo));
                crmOportunidadesClase1DataBase.setNOMBRE(descripcion);

                // No matching row returns null, the same convention as the other single-row reads.
                if (!crmOportunidadesClase1DataBase.readByCodeDesc())
                    return null;

                return objectDataBaseToObject(crmOportunidadesClase1DataBase);
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a new, unsaved business object without reading from or writing to the database;
        /// if it is later passed to writeCrmOportunidadesClase1, its id is replaced by the
        /// generated code.
        /// </summary>
        public CrmOportunidadesClase1 createCrmOportunidadesClase1()
        {
            return new CrmOportunidadesClase1();
        }

        /// <summary>
        /// Sets both id and name on the persistence object before exists().
        /// lockCrmOportunidadesClase1 relies on this check to tell a missing row from a locked one,
        /// and because failures here are wrapped in OrathorException they reach that method's
        /// OrathorException handler.
        /// </summary>
        public bool existsCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
        {
            try
            {
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
                crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(idOportunidadClase1);
                crmOportunidadesClase1DataBase.setNOMBRE(nombre);
                return crmOportunidadesClase1DataBase.exists();
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same lookup as ReadCrmOportunidadesClase1(long) but with the name also set before
        /// read(); returns null when read() reports no row.
        /// </summary>
        public CrmOportunidadesClase1 readCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
        {
            try
            {
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
                crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(idOportunidadClase1);
                crmOportunidadesClase1DataBase.setNOMBRE(nombre);

                if (!crmOportunidadesClase1DataBase.read())
                    return null;

                CrmOportunidadesClase1 crmOportunidadesClase1 = objectDataBaseToObject(crmOportunidadesClase1DataBase);
                return crmOportunidadesClase1;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts Clase1 rows matching the search text only, with no active filter, as the total
        /// for readCrmOportunidadesClase1ByFilterPagination.
        /// </summary>
        public int countCrmOportunidadesClase1ByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer objectDataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                return objectDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pages through Clase1 rows using only the search text and the begin/end bounds, passed
        /// through unchanged; each row is converted and marked Stored.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase1> readCrmOportunidadesClase1ByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer objectDataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                objectDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<CrmOportunidadesClase1> businessContainer = new BusinessContainer<CrmOportunidadesClase1>();
                foreach (CrmOportunidadesClase1DataBase objectDataBase in objectDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Saves changes to an existing Clase1 row in a transaction of its own: begin, convert,
        /// update, commit. An object failing IsValid() is skipped silently, with no transaction
        /// started and no exception. PersistenceState becomes Stored only after the commit, so on
        /// failure the object keeps its previous state while the transaction is rolled back and the
        /// error rethrown as OrathorException.
        /// </summary>
        public void updateCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
        {
            if (isValidCrmOportunidadesClase1(crmOportunidadesClase1))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = objectToObjectDataBase(crmOportunidadesClase1);
                    crmOportunidadesClase1DataBase.update();
                    getInstance().commitTransaction();
                    crmOportunidadesClase1.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException appEx)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(appEx.Message, appEx);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new Clase1 row in its own transaction, guarded by the same silent validity
        /// check as the update: an invalid object causes no write and no exception.
        /// </summary>
        public void writeCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
        {
            if (isValidCrmOportunidadesClase1(crmOportunidadesClase1))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = objectToObjectDataBase(crmOportunidadesClase1);
                    // The id comes from getNextCod inside the same transaction, replacing whatever
                    // IdOportunidadClase1 the caller set. The new code is copied back to the
                    // business object once the commit succeeds.
                    crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(crmOportunidadesClase1DataBase.getNextCod());
                    crmOportunidadesClase1DataBase.write();
                    getInstance().commitTransaction();
                    // Copied back only after commitTransaction returns, so a failed insert leaves
                    // the caller's object with its old id and old PersistenceState.
                    crmOportunidadesClase1.IdOportunidadClase1 = crmOportunidadesClase1DataBase.getIDOPORTUNIDADCLASE1();
                    crmOportunidadesClase1.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException appEx)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(appEx.Message, appEx);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the object's IsValid(); the Clase1 write and update use it as
        /// their only guard.
        /// </summary>
        public bool isValidCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
        {
            return crmOportunidadesClase1.IsValid();
        }

        /// <summary>
        /// Deletes the Clase1 row matching both id and name inside its own transaction, rolling
        /// back and rethrowing as OrathorException on any failure. It changes no business object;
        /// the overload taking the object also marks it deleted.
        /// </summary>
        public void deleteCrmOportunidadesClase1(long idOportunidadClase1, string nombre)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
                crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(idOportunidadClase1);
                crmOportunidadesClase1DataBase.setNOMBRE(nombre);
                crmOportunidadesClase1DataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException appEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(appEx.Message, appEx);
			}
			catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        public void deleteCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1)
        {
            // setDeleted is reached only when the keyed delete returns normally; if it throws, the
            // object keeps its current state.
            deleteCrmOportunidadesClase1(crmOportunidadesClase1.IdOportunidadClase1, crmOportunidadesClase1.Nombre);
            crmOportunidadesClase1.setDeleted();
        }

        /// <summary>
        /// Tries to take a database lock on the Clase1 row and reports the outcome as a
        /// LockingResult instead of throwing for the expected cases. On Ok the transaction begun
        /// here is neither committed nor rolled back, so it stays open with the lock held and the
        /// caller must end it. When Lock() returns false, the transaction is rolled back and
        /// existsCrmOportunidadesClase1 decides the result: a row no longer present yields
        /// DoesNotExist, a row still present yields CannotLock.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase1(CrmOportunidadesClase1 crmOportunidadesClase1, bool bUpdate)
        {
            // Start value only; every path below either reassigns it or throws.
            LockingResult result = LockingResult.CannotLock;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = objectToObjectDataBase(crmOportunidadesClase1);
                if (!crmOportunidadesClase1DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // This check runs after the rollback, outside the lock transaction, and is
                    // keyed by id and name as the exists method requires.
                    if (!existsCrmOportunidadesClase1(crmOportunidadesClase1.IdOportunidadClase1, crmOportunidadesClase1.Nombre))
                        result = LockingResult.DoesNotExist;
                    else
                        result = LockingResult.CannotLock;
                }
                else
                {
                    result = LockingResult.Ok;
                }
            }
            catch (PersistenceException appEx)
            {
                // A PersistenceException from Lock() is not inspected for a lock error code; it is
                // always rethrown.
                getInstance().rollbackTransaction();
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (OrathorException olex)
            {
                // The test is a plain substring match on the message text. Every wrapper in this
                // controller copies the inner Message, so the code still matches after one or more
                // levels of wrapping; any other OrathorException, including one raised by
                // existsCrmOportunidadesClase1 above, is wrapped again and rethrown.
                getInstance().rollbackTransaction();
                // El registro está bloqueado por otra operación
                if (olex.Message.Contains("ORA-00054"))
                    result = LockingResult.CannotLock;
                else
                    throw new OrathorException(olex.Message, olex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return result;
        }

        /// <summary>
        /// Loads Clase1 rows matching the text through readByDesc, passing rows through unchanged
        /// as its size argument; this overload shares its name with the single-row
        /// readCrmOportunidadesClase1(long, string) and is told apart only by parameter types.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase1> readCrmOportunidadesClase1(string searchText, int rows)
        {
            try
            {
                CrmOportunidadesClase1DataBaseContainer objectDataBaseContainer = new CrmOportunidadesClase1DataBaseContainer(dataBaseAccess);
                objectDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CrmOportunidadesClase1> businessContainer = new BusinessContainer<CrmOportunidadesClase1>();
                foreach (CrmOportunidadesClase1DataBase objectDataBase in objectDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts one Clase1 row into a business object and marks it Stored.
        /// </summary>
        private CrmOportunidadesClase1 objectDataBaseToObject(CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase)
        {
            CrmOportunidadesClase1 crmOportunidadesClase1 = new CrmOportunidadesClase1();
            crmOportunidadesClase1.IdOportunidadClase1 = crmOportunidadesClase1DataBase.getIDOPORTUNIDADCLASE1();
            crmOportunidadesClase1.Nombre = crmOportunidadesClase1DataBase.getNOMBRE();
            // Activo is false only when the column is exactly "N"; "S", an empty string or any
            // other text reads as true. This defaults the opposite way to the guarantee Recuperada
            // flag, which is false unless the text is "S".
            crmOportunidadesClase1.Activo = crmOportunidadesClase1DataBase.getACTIVO().Equals("N") ? false : true;
            crmOportunidadesClase1.PersistenceState = PersistenceStateEnum.Stored;
            return crmOportunidadesClase1;
        }

        private CrmOportunidadesClase1DataBase objectToObjectDataBase(CrmOportunidadesClase1 crmOportunidadesClase1)
        {
            CrmOportunidadesClase1DataBase crmOportunidadesClase1DataBase = new CrmOportunidadesClase1DataBase(dataBaseAccess);
            crmOportunidadesClase1DataBase.setIDOPORTUNIDADCLASE1(crmOportunidadesClase1.IdOportunidadClase1);
            crmOportunidadesClase1DataBase.setNOMBRE(crmOportunidadesClase1.Nombre);
            // Writes "S" for active and "N" for inactive, the two values objectDataBaseToObject
            // maps back to true and false.
            crmOportunidadesClase1DataBase.setACTIVO(crmOportunidadesClase1.Activo ? "S" : "N");
            return crmOportunidadesClase1DataBase;
        }

        /// <summary>
        /// Counts Clase1Sub rows under one parent class id, filtered by search text and active
        /// flag; it is the total matching ReadCrmOportunidadesClase1SubPagination called with the
        /// same filter arguments.
        /// </summary>
        public int CountOportunidadesClase1SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer crmOportunidadesClase1SubDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                return crmOportunidadesClase1SubDataBaseContainer.countClase1SubFiltroAndEstado(searchText, clase, activo);
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }        

        /// <summary>
        /// Pagination retrieving
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="clase"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <param name="activo"></param>
        /// <returns></returns>
        public BusinessContainer<CrmOportunidadesClase1Sub> ReadCrmOportunidadesClase1SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer crmOportunidadesClase1SubDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                // All five arguments go to readClase1SubPagination unchanged, and each row is
                // converted through the Clase1Sub overload of objectDataBaseToObject.
                crmOportunidadesClase1SubDataBaseContainer.readClase1SubPagination(searchText, clase, activo, begin, end);

                BusinessContainer<CrmOportunidadesClase1Sub> businessContainer = new BusinessContainer<CrmOportunidadesClase1Sub>();
                foreach (CrmOportunidadesClase1SubDataBase objectDataBase in crmOportunidadesClase1SubDataBaseContainer)
                {
                    CrmOportunidadesClase1Sub businessObject = objectDataBaseToObject(objectDataBase);
                    businessContainer.Add(businessObject);
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public BusinessContainer<CrmOportunidadesClase1Sub> ReadCrmOportunidadesClase1SubActivos(long clase)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer crmOportunidadesClase1SubDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                // Same call as the paginated read with an empty search text, active true, begin 0
                // and end -1, restricted to the given parent class id.
                crmOportunidadesClase1SubDataBaseContainer.readClase1SubPagination(string.Empty, clase, true, 0, -1);

                BusinessContainer<CrmOportunidadesClase1Sub> businessContainer = new BusinessContainer<CrmOportunidadesClase1Sub>();
                foreach (CrmOportunidadesClase1SubDataBase objectDataBase in crmOportunidadesClase1SubDataBaseContainer)
                {
                    CrmOportunidadesClase1Sub businessObject = objectDataBaseToObject(objectDataBase);
                    businessContainer.Add(businessObject);
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {                
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {                
                throw new OrathorException(ex.Message, ex);
            }
        }

 
        /// <summary>
        /// Reads one Clase1Sub row by the pair of parent class id and sub id, returning null when
        /// read() finds nothing; readCrmOportunidadesClase1Sub performs the identical lookup.
        /// </summary>
        public CrmOportunidadesClase1Sub ReadCrmOportunidadesClase1Sub(long codigoClase, long codigo)
        {
            try
            {
                CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);              
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1(codigoClase);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1SUB(codigo);

                if (!crmOportunidadesClase1SubDataBase.read())
                    return null;

                CrmOportunidadesClase1Sub crmOportunidadesClase1Sub = objectDataBaseToObject(crmOportunidadesClase1SubDataBase);
                return crmOportunidadesClase1Sub;
            }
            catch (PersistenceException appEx)
            {                
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {                
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a new, unsaved Clase1Sub object without touching the database.
        /// </summary>
        public CrmOportunidadesClase1Sub createCrmOportunidadesClase1Sub()
        {
            return new CrmOportunidadesClase1Sub();
        }


        /// <summary>
        /// Existence test keyed by parent class id and sub id together; failures are wrapped in
        /// OrathorException.
        /// </summary>
        public bool existsCrmOportunidadesClase1Sub(long clase1, long subClase1)
        {
            try
            {
                CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1(clase1);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1SUB(subClase1);
                return crmOportunidadesClase1SubDataBase.exists();
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Differs from ReadCrmOportunidadesClase1Sub only in name: same keys, same read() call and
        /// the same null result for a missing row.
        /// </summary>
        public CrmOportunidadesClase1Sub readCrmOportunidadesClase1Sub(long clase1, long subClase1)
        {
            try
            {
                CrmOportunidadesClase1SubDataBase crmOportunidadesClase1SubDataBase = new CrmOportunidadesClase1SubDataBase(dataBaseAccess);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1(clase1);
                crmOportunidadesClase1SubDataBase.setIDOPORTUNIDADCLASE1SUB(subClase1);

                if (!crmOportunidadesClase1SubDataBase.read())
                    return null;

                CrmOportunidadesClase1Sub crmOportunidadesClase1Sub = objectDataBaseToObject(crmOportunidadesClase1SubDataBase);
                return crmOportunidadesClase1Sub;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts Clase1Sub rows by search text alone; unlike
        /// CountOportunidadesClase1SubByFiltroAndEstado it applies no parent class or active
        /// filter, so it pairs with readCrmOportunidadesClase1SubByFilterPagination.
        /// </summary>
        public int countCrmOportunidadesClase1SubByFilter(string searchText)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer objectDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                return objectDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Pages Clase1Sub rows by search text and begin/end bounds across all parent classes,
        /// converting each row the same way the other Clase1Sub reads do.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase1Sub> readCrmOportunidadesClase1SubByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase1SubDataBaseContainer objectDataBaseContainer = new CrmOportunidadesClase1SubDataBaseContainer(dataBaseAccess);
                objectDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

                BusinessContainer<CrmOportunidadesClase1Sub> businessContainer = new BusinessContainer<CrmOportunidadesClase1Sub>();
                foreach (CrmOportunidadesClase1SubDataBase objectDataBase in objectDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(objectDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException appEx)
            {
                throw new OrathorException(appEx.Message, appEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
