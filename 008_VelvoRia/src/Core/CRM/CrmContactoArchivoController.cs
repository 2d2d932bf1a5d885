/*
 * Stores, reads, locks and deletes the files attached to a CRM contact, converting between the
 * business object CrmContactosArchivos and its database row class CrmContactosArchivosDataBase.
 * Reads fill a row object or a row container and pass each row through
 * objectDataBaseToObjectArchCrmContacto, which marks the result Persisted. Writes go the other way
 * through objectArchCrmContactoToObjectDataBase and then call update, write or delete. The public
 * write methods open and close a transaction through getInstance(), while the Internal variants
 * leave the transaction to their caller. Exceptions raised inside these methods are rethrown as
 * OrathorException with the original as inner exception.
 */
namespace VelvoRia.Core.CRM
{
    using VelvoRia.Core;
    using VelvoRia.Core.Instances;
    using VelvoRia.Core.Util;
    using VelvoRia.Persistence;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence.CRM;
    using VelvoRia.Utils.Enums;
    using System;

    /// <summary>
    /// Every database object is built with the dataBaseAccess inherited from BaseController, so all
    /// calls share the connection and transaction state that getInstance() begins, commits and
    /// rolls back.
    /// </summary>
    internal class CrmContactoArchivoController : BaseController
    {
        public CrmContactoArchivoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns an empty business object that has not been persisted yet; nothing is read from
        /// or written to the database.
        /// </summary>
        public CrmContactosArchivos createArchivoCrmContacto()
        {
            return new CrmContactosArchivos();
        }

        /// <summary>
        /// A row counts as present only by the pair of contact id and file id; no other field is
        /// set before exists() runs.
        /// </summary>
        public bool existsCrmContactoArchivo(long idContacto, long idArchivo)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                archCrmContactoDb.setIDARCHIVO(idArchivo);
                return archCrmContactoDb.exists();
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Asks whether any contact file row uses the given file type id, setting only that field
        /// on the row object.
        /// </summary>
        public bool existsTipoArchivoCrmContacto(int idTipoArchivo)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDTIPOARCHIVO(idTipoArchivo);
                return archCrmContactoDb.existsTipoArchivo();
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null rather than throwing when no row matches the contact and file pair; a found
        /// row comes back with PersistenceState set to Persisted.
        /// </summary>
        public CrmContactosArchivos readCrmContactoArchivo(long idContacto, long idArchivo)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                archCrmContactoDb.setIDARCHIVO(idArchivo);
                if (!archCrmContactoDb.read())
                    return null;
                CrmContactosArchivos archivoCrmContacto = objectDataBaseToObjectArchCrmContacto(archCrmContactoDb);
                return archivoCrmContacto;
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Only the contact id is set; the choice of the default image row is made inside
        /// readImagenCrmContactoPorDefecto. Returns null when no row is found.
        /// </summary>
        public CrmContactosArchivos readImagenCrmContactoPorDefecto(long idContacto)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                if (!archCrmContactoDb.readImagenCrmContactoPorDefecto())
                    return null;
                CrmContactosArchivos archivoCrmContacto = objectDataBaseToObjectArchCrmContacto(archCrmContactoDb);
                return archivoCrmContacto;
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Overload of readCrmContactoArchivo that hands searchText and rows straight to readByDesc
        /// and converts every returned row. An empty container is returned when nothing matches,
        /// never null.
        /// </summary>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivo(string searchText, int rows)
        {
            try
            {
                CrmContactosArchivosDataBaseContainer CrmcontactosArchivosDataBaseContainer = new CrmContactosArchivosDataBaseContainer(dataBaseAccess);
                CrmcontactosArchivosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<CrmContactosArchivos> crmcontactosArchivosResult = new BusinessContainer<CrmContactosArchivos>();
                foreach (CrmContactosArchivosDataBase archivoCrmContactoDb in CrmcontactosArchivosDataBaseContainer)
                {
                    crmcontactosArchivosResult.Add(objectDataBaseToObjectArchCrmContacto(archivoCrmContactoDb));
                }
                return crmcontactosArchivosResult;
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Despite the name, the id is a contact id: every file row of that contact is loaded
        /// through readByCodContacto and converted one by one.
        /// </summary>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivoById(long idContacto)
        {
            try
            {
                CrmContactosArchivosDataBaseContainer crmContactoArchivosDataBaseContainer = new CrmContactosArchivosDataBaseContainer(dataBaseAccess);
                crmContactoArchivosDataBaseContainer.readByCodContacto(idContacto);

                BusinessContainer<CrmContactosArchivos> crmContactoArchivosResult = new BusinessContainer<CrmContactosArchivos>();
                foreach (CrmContactosArchivosDataBase archCrmContactoDb in crmContactoArchivosDataBaseContainer)
                {
                    crmContactoArchivosResult.Add(objectDataBaseToObjectArchCrmContacto(archCrmContactoDb));
                }
                return crmContactoArchivosResult;
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Filters by contact id and the string type together; codigo is passed as the contact id
        /// to readByIdContactoAndTipo.
        /// </summary>
        public BusinessContainer<CrmContactosArchivos> readCrmContactoArchivoByCodigoAndTipo(long codigo, string tipo)
        {
            try
            {
                CrmContactosArchivosDataBaseContainer crmContactoArchivosDataBaseContainer = new CrmContactosArchivosDataBaseContainer(dataBaseAccess);
                crmContactoArchivosDataBaseContainer.readByIdContactoAndTipo(codigo, tipo);

                BusinessContainer<CrmContactosArchivos> crmContactoArchivosResult = new BusinessContainer<CrmContactosArchivos>();
                foreach (CrmContactosArchivosDataBase archCrmContactoDb in crmContactoArchivosDataBaseContainer)
                {
                    crmContactoArchivosResult.Add(objectDataBaseToObjectArchCrmContacto(archCrmContactoDb));
                }
                return crmContactoArchivosResult;
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Validation is entirely the object's own IsValid; the update and write methods below
        /// depend on this check.
        /// </summary>
        public bool isValidArchivoCrmContacto(CrmContactosArchivos archivo)
        {
            return archivo.IsValid();
        }

        /// <summary>
        /// Runs the update in its own transaction and only then marks the object Persisted. If
        /// IsValid returns false, nothing is written, no exception is raised and PersistenceState
        /// keeps its old value.
        /// </summary>
        public void updateCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            try
            {
                if (isValidArchivoCrmContacto(crmContactoArchivo))
                {
                    getInstance().beginTransaction();
                    CrmContactosArchivosDataBase crmContactosArchivosDataBase = objectArchCrmContactoToObjectDataBase(crmContactoArchivo);
                    crmContactosArchivosDataBase.update();
                    getInstance().commitTransaction();
                    crmContactoArchivo.PersistenceState = PersistenceStateEnum.Persisted;
                }
            }
            catch (PersistenceException dbe)
            {
                // Rollback comes before wrapping, so a failed update leaves no half-finished
                // transaction for the next call.
                getInstance().rollbackTransaction();
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same update without beginning, committing or rolling back a transaction and without
        /// changing PersistenceState. The caller must own the transaction and decide how to end it
        /// after a failure.
        /// </summary>
        public void updateCrmContactoArchivoInternal(CrmContactosArchivos crmContactoArchivo)
        {
            try
            {
                if (isValidArchivoCrmContacto(crmContactoArchivo))
                {

                    CrmContactosArchivosDataBase archCrmContactoDb = objectArchCrmContactoToObjectDataBase(crmContactoArchivo);
                    archCrmContactoDb.update();
                }
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Inserts the row inside its own transaction; as with the update, an invalid object is
        /// skipped silently and stays in its current state.
        /// </summary>
        public void writeCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            try
            {
                if (isValidArchivoCrmContacto(crmContactoArchivo))
                {
                    getInstance().beginTransaction();
                    CrmContactosArchivosDataBase crmContactosArchivosDataBase = objectArchCrmContactoToObjectDataBase(crmContactoArchivo);
                    crmContactosArchivosDataBase.write();
                    getInstance().commitTransaction();
                    crmContactoArchivo.PersistenceState = PersistenceStateEnum.Persisted;
                }
            }
            catch (PersistenceException dbe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Insert variant for use inside a transaction the caller already holds; it neither commits
        /// nor rolls back, and leaves PersistenceState untouched.
        /// </summary>
        public void writeCrmContactoArchivoInternal(CrmContactosArchivos crmContactoArchivo)
        {
            try
            {
                if (isValidArchivoCrmContacto(crmContactoArchivo))
                {
                    
                    CrmContactosArchivosDataBase crmContactosArchivosDataBase = objectArchCrmContactoToObjectDataBase(crmContactoArchivo);
                    crmContactosArchivosDataBase.write();
                    
                }
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Dispatches each item by PersistenceState: Deleted and Spurious both delete, Updated
        /// updates and New inserts, while Persisted and any other state are skipped. Each item runs
        /// in its own transaction, so an exception stops the loop with earlier items already
        /// committed. For example, with items in states New, Persisted and Deleted, the first is
        /// written, the second skipped and the third deleted.
        /// </summary>
        public void SaveCrmContactoArchivo(BusinessContainer<CrmContactosArchivos> crmContactoArchivo)
        {
            foreach (CrmContactosArchivos crmca in crmContactoArchivo)
            {
                switch (crmca.PersistenceState)
                {
                    case PersistenceStateEnum.Deleted:
                        deleteCrmContactoArchivo(crmca);
                        break;
                    case PersistenceStateEnum.Spurious:
                        deleteCrmContactoArchivo(crmca);
                        break;
                    case PersistenceStateEnum.Updated:
                        updateCrmContactoArchivo(crmca);
                        break;
                    case PersistenceStateEnum.New:
                        writeCrmContactoArchivo(crmca);
                        break;
                }
            }
        }

        /// <summary>
        /// Deletes one row by contact and file id without any transaction handling, for callers
        /// that already hold one.
        /// </summary>
        public void deleteCrmContactoArchivoInternal(long idContacto, long idArchivo)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                archCrmContactoDb.setIDARCHIVO(idArchivo);
                archCrmContactoDb.delete();
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Removes every file row of the contact through deleteByContacto, again leaving the
        /// transaction to the caller.
        /// </summary>
        public void deleteCrmContactoArchivoInternal(long idContacto)
        {
            try
            {
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                archCrmContactoDb.deleteByContacto();                
            }
            catch (PersistenceException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Transactional delete by key. The business object, if any, is not touched here; the
        /// overloads below mark it deleted afterwards.
        /// </summary>
        public void deleteCrmContactoArchivo(long idContacto, long idArchivo)
        {
            try
            {
                getInstance().beginTransaction();
                CrmContactosArchivosDataBase archCrmContactoDb = new CrmContactosArchivosDataBase(dataBaseAccess);
                archCrmContactoDb.setIDCONTACTO(idContacto);
                archCrmContactoDb.setIDARCHIVO(idArchivo);
                archCrmContactoDb.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException dbe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// setDeleted runs only after the delete has committed, so an object whose delete failed
        /// keeps its previous state. The wrapping catch nests the OrathorException from the keyed
        /// delete inside another one.
        /// </summary>
        public void deleteCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo)
        {
            try
            {
                deleteCrmContactoArchivo(crmContactoArchivo.IdContacto, crmContactoArchivo.IdArchivo);
                crmContactoArchivo.setDeleted();
            }
            catch (OrathorException dbe)
            {
                throw new OrathorException(dbe.Message, dbe);
            }
        }

        /// <summary>
        /// Does the same work as deleteCrmContactoArchivo(CrmContactosArchivos) but catches every
        /// exception type before wrapping it.
        /// </summary>
        public void deleteArchivoCrmContacto(CrmContactosArchivos archivo)
        {
            try
            {
                deleteCrmContactoArchivo(archivo.IdContacto, archivo.IdArchivo);
                archivo.setDeleted();
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Tries to lock the row for this file and returns Ok, Locked, RecordDeleted or Error. On
        /// success the transaction begun here is neither committed nor rolled back; ending it is
        /// left to later calls on the same instance.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockCrmContactoArchivo(CrmContactosArchivos crmContactoArchivo, bool bUpdate)
        {
            // Error is only the starting value; each path that returns sets Ok, Locked or
            // RecordDeleted, and the others throw.
            LockingResult result = LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                CrmContactosArchivosDataBase archCrmContactoDb = objectArchCrmContactoToObjectDataBase(crmContactoArchivo);
                // When Lock returns false, the transaction is rolled back first and an existence
                // check then separates a vanished row (RecordDeleted) from one held elsewhere
                // (Locked).
                if (!archCrmContactoDb.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsCrmContactoArchivo(crmContactoArchivo.IdContacto, crmContactoArchivo.IdArchivo))
                    {
                        result = LockingResult.RecordDeleted;
                    }
                    else
                    {
                        result = LockingResult.Locked;
                    }

                }
                else
                {
                    result = LockingResult.Ok;
                }

            }
            catch (PersistenceException dbe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dbe.Message, dbe);
            }
            catch (OrathorException dbe)
            {
                getInstance().rollbackTransaction();
                if (!dbe.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(dbe.Message, dbe);
                }
                result = LockingResult.Locked;
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return result;
        }

        /// <summary>
        /// Copies every column into a new business object. PorDefecto is true only when the stored
        /// value equals "S", so "N" or any other text reads as false. The result is marked
        /// Persisted because it mirrors a stored row.
        /// </summary>
        private CrmContactosArchivos objectDataBaseToObjectArchCrmContacto(CrmContactosArchivosDataBase crmContactosArchivosDataBase)
        {
            CrmContactosArchivos archivoCrmContacto = new CrmContactosArchivos();
            archivoCrmContacto.IdContacto=(crmContactosArchivosDataBase.getIDCONTACTO());
            archivoCrmContacto.IdArchivo=(crmContactosArchivosDataBase.getIDARCHIVO());
            archivoCrmContacto.Tipo=(crmContactosArchivosDataBase.getTIPO());
            archivoCrmContacto.Nombre=(crmContactosArchivosDataBase.getNOMBRE());
            archivoCrmContacto.Descripcion=(crmContactosArchivosDataBase.getDESCRIPCION());
            archivoCrmContacto.IdTipoArchivo=(crmContactosArchivosDataBase.getIDTIPOARCHIVO());
            archivoCrmContacto.FechaAlta=(crmContactosArchivosDataBase.getFECHAALTA());
            archivoCrmContacto.PorDefecto=((crmContactosArchivosDataBase.getPORDEFECTO().Equals("S")?1:0)!=0);
            archivoCrmContacto.Archivo=(crmContactosArchivosDataBase.getARCHIVO());
            archivoCrmContacto.Size_KB=(crmContactosArchivosDataBase.getSIZE_KB());
            archivoCrmContacto.Usuario=(crmContactosArchivosDataBase.getUSUARIO());
            archivoCrmContacto.PersistenceState = PersistenceStateEnum.Persisted;
            return archivoCrmContacto;
        }

        /// <summary>
        /// Builds a fresh row object bound to dataBaseAccess from every field of the business
        /// object. PorDefecto is stored as "S" for true and "N" for false, the pair that the read
        /// conversion above maps back, so a default file survives a write and read round trip
        /// unchanged.
        /// </summary>
        private CrmContactosArchivosDataBase objectArchCrmContactoToObjectDataBase(CrmContactosArchivos archivo)
        {
            CrmContactosArchivosDataBase crmContactosArchivosDataBase = new CrmContactosArchivosDataBase(dataBaseAccess);
            crmContactosArchivosDataBase.setIDCONTACTO(archivo.IdContacto);
            crmContactosArchivosDataBase.setIDARCHIVO(archivo.IdArchivo);
            crmContactosArchivosDataBase.setTIPO(archivo.Tipo);
            crmContactosArchivosDataBase.setNOMBRE(archivo.Nombre);
            crmContactosArchivosDataBase.setDESCRIPCION(archivo.Descripcion);
            crmContactosArchivosDataBase.setIDTIPOARCHIVO(archivo.IdTipoArchivo);
            crmContactosArchivosDataBase.setFECHAALTA(archivo.FechaAlta);
            crmContactosArchivosDataBase.setPORDEFECTO(archivo.PorDefecto == true ? "S" : "N");
            crmContactosArchivosDataBase.setARCHIVO(archivo.Archivo);
            crmContactosArchivosDataBase.setSIZE_KB(archivo.Size_KB);
            crmContactosArchivosDataBase.setUSUARIO(archivo.Usuario);
            return crmContactosArchivosDataBase;
        }
       
    }
}
