/*
 * Moves opportunity file records between the business object CrmOportunidadesArchivos and its row
 * object CrmOportunidadesArchivosDataBase. Records are keyed by opportunity id, opportunity
 * version and file id. Reads build a row object or row container, load it, and turn each row into
 * a business object through objectDataBaseToObject, while writes go the other way through
 * objectToObjectDataBase. The public write, update, delete and lock methods begin, commit or roll
 * back a transaction on the instance from getInstance(), and the Internal variants run inside a
 * transaction the caller already holds. Persistence failures and other exceptions are rethrown as
 * OrathorException with the original message.
 */
using System;
using System.Data.OracleClient;
using VelvoRia.Persistence.CRM;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Holds no state of its own beyond what BaseController keeps. Each call builds fresh row
    /// objects, so no row state carries over from one call to the next.
    /// </summary>
    class CrmOportunidadesArchivosController : BaseController
    {
        /// <summary>
        /// The dataBaseAccess field and getInstance(), which every method below uses, come from
        /// BaseController, and this constructor hands both arguments to it.
        /// </summary>
        public CrmOportunidadesArchivosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes): base (dataBaseAccess, commonAtributes){}

        /// <summary>
        /// Builds an empty business object in memory only. Nothing touches the database until the
        /// object is passed to writeCrmOportunidadesArchivos or SaveCrmOportunidadesArchivo.
        /// </summary>
        public CrmOportunidadesArchivos createCrmOportunidadesArchivos()
        {
            return new CrmOportunidadesArchivos();
        }

        /// <summary>
        /// Sets all three key parts on a row object and returns its exists() answer.
        /// lockCrmOportunidadesArchivos uses this to tell a missing row from one locked by someone
        /// else. A PersistenceException is caught first, so it is wrapped only once, and any other
        /// exception is wrapped by the second catch.
        /// </summary>
        public Boolean existsCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo) 
        {
            try
            {

                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesArchivosDataBase.setIDARCHIVO(idArchivo);
                return crmOportunidadesArchivosDataBase.exists();   
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Only the file type id is set on the row object, so existsTipoArchivo answers for that
        /// type alone, with no opportunity or file id involved. The type id is an int, unlike the
        /// long key parts used elsewhere.
        /// </summary>
        public Boolean existsTipoArchivoCrmOportunidades(int idTipoArchivo) 
        {
            try
            {

                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                    crmOportunidadesArchivosDataBase.setIDTIPOARCHIVO(idTipoArchivo);
                return crmOportunidadesArchivosDataBase.existsTipoArchivo();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Loads one record by its full key. A missing row gives null rather than an exception, so
        /// callers must check for null. A row that is found comes back marked PERSISTENT through
        /// objectDataBaseToObject.
        /// </summary>
        public CrmOportunidadesArchivos readCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo) 
        {
            try
            {

                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesArchivosDataBase.setIDARCHIVO(idArchivo);
                if (!crmOportunidadesArchivosDataBase.read())
                {
                    return null;
                }
                 CrmOportunidadesArchivos crmOportunidadesArchivos = objectDataBaseToObject(crmOportunidadesArchivosDataBase);   
                 return crmOportunidadesArchivos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// searchText and rows go unchanged to readByDesc, which decides how text matches and how
        /// many rows come back. Rows are converted in the container's order. When nothing matches,
        /// the result is an empty container, not null.
        /// </summary>
        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivos(String searchText, int rows) 
        {
            try
            {

                CrmOportunidadesArchivosDataBaseContainer crmOportunidadesArchivosDataBaseContainer = new CrmOportunidadesArchivosDataBaseContainer(dataBaseAccess);
                crmOportunidadesArchivosDataBaseContainer.readByDesc(searchText,rows);
                BusinessContainer<CrmOportunidadesArchivos> businessContainer = new BusinessContainer<CrmOportunidadesArchivos>();
                
                foreach (CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBaseT in crmOportunidadesArchivosDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(crmOportunidadesArchivosDataBaseT));
                }
                return businessContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Collects every file row of one opportunity version, converting each row to a PERSISTENT
        /// business object. An opportunity version with no files gives an empty container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivosByOportunidad(long idOportunidad, long idOportunidadVersion) 
        {
            try
            {
                CrmOportunidadesArchivosDataBaseContainer crmOportunidadesArchivosDataBaseContainer = new CrmOportunidadesArchivosDataBaseContainer(dataBaseAccess);
                crmOportunidadesArchivosDataBaseContainer.readByOportunidad(idOportunidad, idOportunidadVersion);
                BusinessContainer<CrmOportunidadesArchivos> businessContainer = new BusinessContainer<CrmOportunidadesArchivos>();

                foreach (CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBaseT in crmOportunidadesArchivosDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(crmOportunidadesArchivosDataBaseT));
                }
                return businessContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Filters one opportunity version's files by the tipo value. Although the name reads as
        /// singular, the container may hold several rows or none.
        /// </summary>
        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivoByCodigoAndTipo(long idOportunidad, long idOportunidadVersion, string tipo)
        {
            try
            {
                CrmOportunidadesArchivosDataBaseContainer crmOportunidadesArchivosDataBaseContainer = new CrmOportunidadesArchivosDataBaseContainer(dataBaseAccess);
                crmOportunidadesArchivosDataBaseContainer.readByIdOportunidadAndTipo(idOportunidad, idOportunidadVersion, tipo);
                BusinessContainer<CrmOportunidadesArchivos> businessContainer = new BusinessContainer<CrmOportunidadesArchivos>();

                foreach (CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBaseT in crmOportunidadesArchivosDataBaseContainer)
                {
                    businessContainer.Add(objectDataBaseToObject(crmOportunidadesArchivosDataBaseT));
                }
                return businessContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Validation rests entirely on the business object's IsValid. The update and write methods
        /// call this outside their try blocks, so a null argument fails there with a plain
        /// NullReferenceException rather than an OrathorException.
        /// </summary>
        public Boolean isValidCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            return crmOportunidadesArchivos.IsValid();
        }

        /// <summary>
        /// Updates one record in its own transaction. An invalid object is skipped silently, with
        /// no exception and no state change, so the caller cannot tell from this call whether
        /// anything was saved. The state becomes PERSISTENT only after the commit. A failed update
        /// therefore leaves the object MODIFIED, and a later SaveCrmOportunidadesArchivo would try
        /// it again.
        /// </summary>
        public void updateCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            if (isValidCrmOportunidadesArchivos(crmOportunidadesArchivos))
            {
                try
                {
                    // The transaction begins before the conversion, so the rollback in the catch
                    // blocks has a transaction to undo even if the conversion itself throws.
                    getInstance().beginTransaction();
                    CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = objectToObjectDataBase(crmOportunidadesArchivos);
                    crmOportunidadesArchivosDataBase.update();
                    getInstance().commitTransaction();
                    crmOportunidadesArchivos.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Runs the same update with no begin, commit or rollback, so it joins the caller's
        /// transaction. The caller must commit or roll back that transaction. PersistenceState is
        /// left untouched here, so setting it is also the caller's job.
        /// </summary>
        public void updateCrmOportunidadesArchivosInternal(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {     
            try
            {
                if (isValidCrmOportunidadesArchivos(crmOportunidadesArchivos))
                {
                    CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = objectToObjectDataBase(crmOportunidadesArchivos);
                    crmOportunidadesArchivosDataBase.update();
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Inserts one record through write() in its own transaction. It follows the same rules as
        /// the update: an invalid object is skipped silently, and the state changes to PERSISTENT
        /// only after a successful commit.
        /// </summary>
        public void writeCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            if (isValidCrmOportunidadesArchivos(crmOportunidadesArchivos))
            {
                try
                {
                    getInstance().beginTransaction();
                    CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = objectToObjectDataBase(crmOportunidadesArchivos);
                    crmOportunidadesArchivosDataBase.write();
                    getInstance().commitTransaction();
                    crmOportunidadesArchivos.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Inserts inside the caller's transaction. On failure nothing is rolled back here, and the
        /// object keeps whatever PersistenceState it had.
        /// </summary>
        public void writeCrmOportunidadesArchivosInternal(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            try
            {
                if (isValidCrmOportunidadesArchivos(crmOportunidadesArchivos))
                    {
                    CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = objectToObjectDataBase(crmOportunidadesArchivos);
                    crmOportunidadesArchivosDataBase.write();
                }
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        /// <summary>
        /// Applies pending changes item by item according to each PersistenceState. DELETED and
        /// DESTRUCTED both delete by key, MODIFIED updates and NEW inserts. Any other state,
        /// PERSISTENT for example, falls to the default and is skipped. Each item runs in its own
        /// transaction, so if the third item throws, the first two stay committed and later items
        /// are never reached.
        /// </summary>
        public void SaveCrmOportunidadesArchivo(BusinessContainer<CrmOportunidadesArchivos> crmOportunidadesArchivo)
        {
            foreach (CrmOportunidadesArchivos crmOportunidad in crmOportunidadesArchivo)
            {
                switch (crmOportunidad.PersistenceState)
                {
                    case PersistenceStateEnum.DELETED:
                        deleteCrmOportunidadesArchivos(crmOportunidad);
                        break;
                    case PersistenceStateEnum.DESTRUCTED:
                        deleteCrmOportunidadesArchivos(crmOportunidad);
                        break;
                    case PersistenceStateEnum.MODIFIED:
                        updateCrmOportunidadesArchivos(crmOportunidad);
                        break;
                    case PersistenceStateEnum.NEW:
                        writeCrmOportunidadesArchivos(crmOportunidad);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes one row by its full key without beginning or committing, so the caller's
        /// transaction carries the delete. Unlike the write and update Internal methods, a failure
        /// here rolls back the transaction from getInstance() before rethrowing. That also undoes
        /// any earlier work the caller did in that transaction.
        /// </summary>
        public void deleteCrmOportunidadesArchivosInternal(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            try
            {
                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                    crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesArchivosDataBase.setIDARCHIVO(idArchivo);
                crmOportunidadesArchivosDataBase.delete();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Removes every file row of one opportunity version through deleteByOporunidad, with the
        /// file id left unset. On failure it rolls back the same way as the three-key overload.
        /// </summary>
        public void deleteCrmOportunidadesArchivosInternal(long idOportunidad, long idOportunidadVersion)
        {
            try
            {
                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesArchivosDataBase.deleteByOporunidad();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Deletes a single row in its own transaction. The row is not checked for existence first,
        /// so what happens with a missing key depends on the row object's delete().
        /// </summary>
        public void deleteCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                    crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                crmOportunidadesArchivosDataBase.setIDARCHIVO(idArchivo);
                crmOportunidadesArchivosDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// setDeleted runs only after the delete has committed. If the delete throws, the object
        /// keeps its previous state and can be retried.
        /// </summary>
        public void deleteCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            deleteCrmOportunidadesArchivos(crmOportunidadesArchivos.IdOportunidad, crmOportunidadesArchivos.IdOportunidadVersion, crmOportunidadesArchivos.IdArchivo);
            crmOportunidadesArchivos.setDeleted();
        }

        /// <summary>
        /// Tries to take a database lock on the record's row inside a newly begun transaction. On
        /// success that transaction is left open, so the lock holds until the caller commits or
        /// rolls back. If Lock() returns false, the transaction is rolled back and
        /// existsCrmOportunidadesArchivos decides between NOT_EXISTS and LOCKED_BY_OTHERS.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos, Boolean bUpdate)
        {
            VelvoRia.Utils.Enums.LockingResult result = VelvoRia.Utils.Enums.LockingResult.LOCKED_UPDATED;
            try
            {
                getInstance().beginTransaction();
                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = objectToObjectDataBase(crmOportunidadesArchivos);
                if (!crmOportunidadesArchivosDataBase.Lock()) 
                {
                    getInstance().rollbackTransaction();
                    // The existence check runs after the rollback, so it is made outside the
                    // transaction that tried the lock.
                    if (!existsCrmOportunidadesArchivos(crmOportunidadesArchivos.IdOportunidad, crmOportunidadesArchivos.IdOportunidadVersion, crmOportunidadesArchivos.IdArchivo))
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.NOT_EXISTS;
                    }
                    else
                    {
                        result = VelvoRia.Utils.Enums.LockingResult.LOCKED_BY_OTHERS;
                    }
                }
                else 
                {
                    result = VelvoRia.Utils.Enums.LockingResult.LOCKED_OK;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                getInstance().rollbackTransaction();
                if (ex.Message.Contains("ORA-00054")) //Oracle Code Table Locked
                {
                    result = VelvoRia.Utils.Enums.LockingResult.LOCKED_BY_OTHERS;
                }
                else
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return result;
        }
       
        /// <summary>
        /// Copies every column into a new business object and marks it PERSISTENT, since it mirrors
        /// a stored row. Only the exact text "S" in PORDEFECTO maps to true, so "N", "s" or any
        /// other value becomes false.
        /// </summary>
        private CrmOportunidadesArchivos objectDataBaseToObject(CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase)
        {
            CrmOportunidadesArchivos crmOportunidadesArchivos = new CrmOportunidadesArchivos();
            crmOportunidadesArchivos.IdOportunidad =  crmOportunidadesArchivosDataBase.getIDOPORTUNIDAD();
            crmOportunidadesArchivos.IdOportunidadVersion = crmOportunidadesArchivosDataBase.getIDOPORTUNIDADVERSION();
            crmOportunidadesArchivos.IdArchivo =  crmOportunidadesArchivosDataBase.getIDARCHIVO();
            crmOportunidadesArchivos.Tipo =  crmOportunidadesArchivosDataBase.getTIPO();
            crmOportunidadesArchivos.Nombre =  crmOportunidadesArchivosDataBase.getNOMBRE();
            crmOportunidadesArchivos.Descripcion =  crmOportunidadesArchivosDataBase.getDESCRIPCION();
            crmOportunidadesArchivos.IdTipoArchivo =  crmOportunidadesArchivosDataBase.getIDTIPOARCHIVO();
            crmOportunidadesArchivos.PorDefecto =  crmOportunidadesArchivosDataBase.getPORDEFECTO().Equals("S")?true:false;
            crmOportunidadesArchivos.Size_KB =  crmOportunidadesArchivosDataBase.getSIZE_KB();
            crmOportunidadesArchivos.Archivo =  crmOportunidadesArchivosDataBase.getARCHIVO();
            crmOportunidadesArchivos.Usuario =  crmOportunidadesArchivosDataBase.getUSUARIO();
            crmOportunidadesArchivos.FechaAlta =  crmOportunidadesArchivosDataBase.getFECHAALTA();
            crmOportunidadesArchivos.PersistenceState = PersistenceStateEnum.PERSISTENT;
            return crmOportunidadesArchivos;
        }

        /// <summary>
        /// Maps the business object back onto a fresh row object that uses the same dataBaseAccess.
        /// PorDefecto becomes "S" for true and "N" for false, so "S" read in comes back as "S",
        /// while "s" read in comes back as "N". PersistenceState is not copied because the row
        /// object has no such field here.
        /// </summary>
        private CrmOportunidadesArchivosDataBase objectToObjectDataBase(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
              crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(crmOportunidadesArchivos.IdOportunidad);
            crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(crmOportunidadesArchivos.IdOportunidadVersion);
            crmOportunidadesArchivosDataBase.setIDARCHIVO(crmOportunidadesArchivos.IdArchivo);
            crmOportunidadesArchivosDataBase.setTIPO(crmOportunidadesArchivos.Tipo);
            crmOportunidadesArchivosDataBase.setNOMBRE(crmOportunidadesArchivos.Nombre);
            crmOportunidadesArchivosDataBase.setDESCRIPCION(crmOportunidadesArchivos.Descripcion);
            crmOportunidadesArchivosDataBase.setIDTIPOARCHIVO(crmOportunidadesArchivos.IdTipoArchivo);
            crmOportunidadesArchivosDataBase.setPORDEFECTO(crmOportunidadesArchivos.PorDefecto?"S":"N");
            crmOportunidadesArchivosDataBase.setSIZE_KB(crmOportunidadesArchivos.Size_KB);
            crmOportunidadesArchivosDataBase.setARCHIVO(crmOportunidadesArchivos.Archivo);
            crmOportunidadesArchivosDataBase.setUSUARIO(crmOportunidadesArchivos.Usuario);
            crmOportunidadesArchivosDataBase.setFECHAALTA(crmOportunidadesArchivos.FechaAlta);
            return crmOportunidadesArchivosDataBase;
        }

        /// <summary>
        /// Only the opportunity id and version are set on the row object, and
        /// readImagenOportunidadPorDefecto decides which row counts as the default image. When none
        /// is found the method returns null. A row that is found is converted and marked PERSISTENT
        /// like every other read.
        /// </summary>
        public CrmOportunidadesArchivos readImagenOportunidadPorDefecto(long idOportunidad, long idOportunidadVersion)
        {
            try
            {

                CrmOportunidadesArchivosDataBase crmOportunidadesArchivosDataBase = new CrmOportunidadesArchivosDataBase(dataBaseAccess);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDAD(idOportunidad);
                crmOportunidadesArchivosDataBase.setIDOPORTUNIDADVERSION(idOportunidadVersion);
                if (!crmOportunidadesArchivosDataBase.readImagenOportunidadPorDefecto())
                {
                    return null;
                }
                CrmOportunidadesArchivos crmOportunidadesArchivos = objectDataBaseToObject(crmOportunidadesArchivosDataBase);
                return crmOportunidadesArchivos;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
    }
}
