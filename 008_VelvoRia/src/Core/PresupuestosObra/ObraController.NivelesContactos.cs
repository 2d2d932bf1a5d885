using System;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Persistence;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra
{
    partial class ObraController : BaseController
    {
        /// <summary>
        /// Read of the obra files for a given code and type.
        /// </summary>
        /// <param name="codigo">The code of the Proyecto which the records are queried by.</param>
        /// <param name="tipo">The type of the files which the records are queried by.</param>
        /// <returns>The queried file records.</returns>
        public BusinessContainer<ArchivoObra> ReadProyectoArchivoByCodigoAndTipo(string codigo, string tipo)
        {
            try
            {
                Net12ObrasArchivosDataBaseContainer objectsDataBases = new Net12ObrasArchivosDataBaseContainer(dataBaseAccess);
                objectsDataBases.readByCodProyectoAndTipo(codigo, tipo);
                
                BusinessContainer<ArchivoObra> container = new BusinessContainer<ArchivoObra>();
                foreach (Net12ObrasArchivosDataBase objectDataBase in objectsDataBases)
                {
                    // When no file matches the code and type, an empty container is returned, not
                    // null.
                    container.Add(objectDataBaseToObject(objectDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                // Both persistence and other exceptions are wrapped in OrathorException with the
                // same message, so callers only need to catch that one type.
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        private ArchivoObra objectDataBaseToObject(Net12ObrasArchivosDataBase net12ObrasArchivosDataBase)
        {
            ArchivoObra archivoObra = new ArchivoObra();
            archivoObra.CodObra = net12ObrasArchivosDataBase.getOBRCOD();
            archivoObra.IdArchivo = net12ObrasArchivosDataBase.getIDARCHIVO();
            archivoObra.Tipo = net12ObrasArchivosDataBase.getTIPO();
            archivoObra.Nombre = net12ObrasArchivosDataBase.getNOMBRE();
            archivoObra.Descripcion = net12ObrasArchivosDataBase.getDESCRIPCION();
            archivoObra.IdTipoArchivo = net12ObrasArchivosDataBase.getIDTIPOARCHIVO();
            archivoObra.FechaVencimiento = net12ObrasArchivosDataBase.getFECHAVENCIMIENTO();            
            // Only the exact value "S" maps to true; "N", any other text or a different case gives
            // false.
            archivoObra.PorDefecto = net12ObrasArchivosDataBase.getPORDEFECTO().Equals("S") ? true : false;
            archivoObra.Archivo = net12ObrasArchivosDataBase.getARCHIVO();
            archivoObra.TipoDocumento = net12ObrasArchivosDataBase.getTIPODOCUMENTO();
            archivoObra.Size_KB = net12ObrasArchivosDataBase.getSIZE_KB();
            archivoObra.IdExterno = net12ObrasArchivosDataBase.getIDEXTERNO();
            // Rows just read from the database start as Clean, so they are not seen as pending
            // changes.
            archivoObra.PersistenceState = PersistenceStateEnum.Clean;
            return archivoObra;
        }
        private Net12ObrasArchivosDataBase objectToObjectDataBase(ArchivoObra archivoObra)
        {
            // TipoDocumento is read from the row but not copied back here, so this mapping does
            // not carry it to the database object.
            Net12ObrasArchivosDataBase net12ObrasArchivosDataBase = new Net12ObrasArchivosDataBase(dataBaseAccess);
            net12ObrasArchivosDataBase.setOBRCOD(archivoObra.CodObra);
            net12ObrasArchivosDataBase.setIDARCHIVO(archivoObra.IdArchivo);
            net12ObrasArchivosDataBase.setTIPO(archivoObra.Tipo);
            net12ObrasArchivosDataBase.setNOMBRE(archivoObra.Nombre);
            net12ObrasArchivosDataBase.setDESCRIPCION(archivoObra.Descripcion);
            net12ObrasArchivosDataBase.setIDTIPOARCHIVO(archivoObra.IdTipoArchivo);
            net12ObrasArchivosDataBase.setFECHAVENCIMIENTO(archivoObra.FechaVencimiento);
            // The flag is stored back as "S" or "N", the same encoding read in
            // objectDataBaseToObject.
            net12ObrasArchivosDataBase.setPORDEFECTO(archivoObra.PorDefecto ? "S" : "N");
            net12ObrasArchivosDataBase.setARCHIVO(archivoObra.Archivo);
            net12ObrasArchivosDataBase.setSIZE_KB(archivoObra.Size_KB);
            net12ObrasArchivosDataBase.setIDEXTERNO(archivoObra.IdExterno);
            return net12ObrasArchivosDataBase;
        }

        #region OBRA2
        /// <summary>
        /// Create a new empty instance of the business object NivelObra
        /// </summary>
        /// <returns>The new instance</returns>
        public NivelObra createNivelObra()
        {
            // Returns a fresh object with nothing loaded from the database.
            return new NivelObra();
        }

        /// <summary>
        /// Verify if a given record already exists.
        /// </summary>
        /// <param name="codObra">The codObra.</param>
        /// <param name="nroNivel">The nroNivel.</param>
        /// <returns>True or False</returns>
        public bool existsNivelObra(string codObra, int nroNivel)
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Obras.Obras2DataBase o = new VelvoRia.Persistence.PresupuestosObra.Obras.Obras2DataBase(dataBaseAccess);
                o.setObrCod(codObra);
                o.setObr2Num(nroNivel);
                return o.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read the NivelObra record and return its object.
        /// </summary>
        /// <param name="codObra">The codObra.</param>
        /// <param name="nroNivel">The nroNivel.</param>
        /// <returns>The queried NivelObra record.</returns>
        public NivelObra readNivelObra(string codObra, int nroNivel)
        {
            try
            {
                Obras2DataBase objectDataBase = new Obras2DataBase(dataBaseAccess);
                objectDataBase.setObrCod(codObra);
                objectDataBase.setObr2Num(nroNivel);
                // A missing row is reported as null, not as an exception; callers must check for
                // it.
                if (!objectDataBase.read())
                {
                    return null;
                }
                NivelObra nivelObra = objectDataBaseToObject(objectDataBase);
                return nivelObra;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Updates the NivelObra record from the given business object in the persistence layer internally (without any business transaction).
        /// </summary>
        /// <param name="nivelObra">The business object to update which the record is updated with.</param>
        internal void updateNivelObraInternal(NivelObra nivelObra)
        {
            try
            {
                // No transaction is opened here; the caller owns the surrounding transaction and
                // its commit or rollback.
                Obras2DataBase objectDataBase = objectToObjectDataBase(nivelObra);
                objectDataBase.update();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary> Creates or Updates (if already exists) the NivelObra record from the given business object in the persistence layer internally (without any business transaction).
        /// </summary>
        /// <param name="nivelObra">The business object to update which the record is updated with.</param>
        internal void writeNivelObraInternal(NivelObra nivelObra)
        {
            try
            {
                // No transaction is opened here; the caller owns the surrounding transaction and
                // its commit or rollback.
                Obras2DataBase objectDataBase = objectToObjectDataBase(nivelObra);
                // write creates the row or updates it when it already exists, unlike update at
                // line 160, which only changes an existing row.
                objectDataBase.write();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Deletes the NivelObra record from the given business object in the persistence layer internally (without any business transaction).
        /// </summary>
        /// <param name="codObra">The business object to delete which the record is deleted with.</param>
        /// <param name="nroNivel">The business object to delete which the record is deleted with.</param>
        internal void deleteNivelObraInternal(string codObra, int nroNivel)
        {
            try
            {
                // No transaction is opened here; the caller owns the surrounding transaction and
                // its commit or rollback.
                Obras2DataBase objectDataBase = new Obras2DataBase(dataBaseAccess);
                objectDataBase.setObrCod(codObra);
                objectDataBase.setObr2Num(nroNivel);
                objectDataBase.delete();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Determine if the business object has all it's attributes valid.
        /// </summary>
        /// <param name="nivelObra">The business object to validate.</param>
        /// <returns>True if all the attributes of the given business object are valid. False if any attribute is invalid.</returns>
        public bool isValidNivelObra(NivelObra nivelObra)
        {
            // Validation lives on the business object; this method throws if nivelObra is null.
            return nivelObra.IsValid();
        }
        
        /// <summary> Updates the NivelObra from the given business object in the persistence layer.
        /// Begins a business transaction and validates that the object is valid. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        /// The methods "writeXXXInternal" can be used internally inside another biz transaction
        /// </summary>
        /// <param name="nivelObra">The business object to update which the record is updated with.</param>
        public void updateNivelObra(NivelObra nivelObra)
        {
            // An invalid object is skipped silently: no transaction is opened, nothing is written,
            // no exception is raised and PersistenceState is left unchanged.
            if (isValidNivelObra(nivelObra))
            {
                try
                {
                    getInstance().beginTransaction();
                    Obras2DataBase objectDataBase = objectToObjectDataBase(nivelObra);
                    objectDataBase.update();
                    getInstance().commitTransaction();
                    // The object is marked Clean only after the commit succeeds; on any failure it
                    // keeps its previous state.
                    nivelObra.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        
        /// <summary> Creates or Updates (if already exists) the NivelObra from the given business object in the persistence layer.
        /// Begins a business transaction and validates that the object is valid. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        /// The methods "writeXXXInternal" can be used internally inside another biz transaction
        /// </summary>
        /// <param name="nivelObra">The business object to update which the record is updated with.</param>
        public void writeNivelObra(NivelObra nivelObra)
        {
            // An invalid object is skipped silently: no transaction is opened, nothing is written,
            // no exception is raised and PersistenceState is left unchanged.
            if (isValidNivelObra(nivelObra))
            {
                try
                {
                    getInstance().beginTransaction();
                    Obras2DataBase objectDataBase = objectToObjectDataBase(nivelObra);
                    objectDataBase.write();
                    getInstance().commitTransaction();
                    // The object is marked Clean only after the commit succeeds; on any failure it
                    // keeps its previous state.
                    nivelObra.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // When the persistence error is meant for the UI, it is attached to the object
                    // as a field error and the rethrown exception is marked Ignore; otherwise it
                    // is marked Rethrow.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Ignore : ActionOnCatch.Rethrow;
                    if (e.PropagateToUI)
                    {
                        // The message is attached to CodObra only, whatever column actually caused
                        // the failure.
                        nivelObra.AddExternalError("CodObra", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        
        /// <summary> Deletes the NivelObra from the given business object in the persistence layer.
        /// Begins a business transaction. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        /// The methods "writeXXXInternal" can be used internally inside another biz transaction
        /// </summary>
        /// <param name="nivelObra">The business object to delete which the record is deleted with.</param>
        public void deleteNivelObra(NivelObra nivelObra)
        {
            try
            {
                getInstance().beginTransaction();
                // The internal delete wraps its own errors as OrathorException, so a persistence
                // failure reaches this method through the general catch below, not the
                // PersistenceException one.
                deleteNivelObraInternal(nivelObra.CodObra, nivelObra.NroNivel);
                getInstance().commitTransaction();
                // Marked deleted only after the commit has succeeded.
                nivelObra.setDeleted();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                // The object is not marked deleted on failure; setDeleted runs only after a
                // successful commit.
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Ignore : ActionOnCatch.Rethrow;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary> Lock the row in the persistence layer coresponding with this  object without proceeding a biz transaction.
        /// </summary>
        /// <param name="nivelObra">The business object to lock which the record is locked with.</param>
        /// <param name="bUpdate">True if the intention is write</param>
        /// <returns>Locked | NotLocked | Deleted</returns>
        public LockingResult lockNivelObra(NivelObra nivelObra, bool bUpdate)
        {
            // Every path below assigns result again before returning, so this starting value is
            // never returned as is.
            LockingResult result = LockingResult.Locked;
            try
            {
                // On success this transaction is neither committed nor rolled back here, so the
                // row lock stays held until the caller ends the transaction.
                getInstance().beginTransaction();
                Obras2DataBase objectDataBase = objectToObjectDataBase(nivelObra);
                if (!objectDataBase.Lock())
                {
                    // The transaction is rolled back before the existence check, so that check
                    // runs outside it and no half-open transaction is left behind for a row that
                    // could not be locked.
                    getInstance().rollbackTransaction();
                    // A failed lock means either the row is gone (Deleted) or it still exists but
                    // another session holds it (NotLocked).
                    if (!existsNivelObra(nivelObra.CodObra, nivelObra.NroNivel))
                    {
                        result = LockingResult.Deleted;
                    }
                    else
                    {
                        result = LockingResult.NotLocked;
                    }
                }
                else
                {
                    result = LockingResult.Locked;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // Only a message carrying Oracle's ORA-00054 (resource busy) is read as "row held
                // by another session" and turned into NotLocked; any other OrathorException,
                // including one raised by existsNivelObra, is rethrown wrapped.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    result = LockingResult.NotLocked;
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
        /// Read of the NivelObra objects for a given criteria.
        /// </summary>
        /// <param name="codObra">codObra</param>
        /// <returns>BusinessContainer - The collection of NivelObra objects retreived</returns>
        public BusinessContainer<NivelObra> readNivelesObra(string codObra)
        {
            try
            {
                Obras2DataBaseContainer objectsDataBases = new Obras2DataBaseContainer(dataBaseAccess);
                objectsDataBases.readByObra(codObra);

                BusinessContainer<NivelObra> container = new BusinessContainer<NivelObra>();
                foreach (Obras2DataBase objectDataBase in objectsDataBases)
                {
                    // When the obra has no levels, an empty container is returned, not null.
                    container.Add(objectDataBaseToObject(objectDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Populate a business object NivelObra from an Obras2DataBase
        /// </summary>
        /// <param name="obras2DataBase">The source data base business object</param>
        /// <returns> A new business object NivelObra populated from the dataBase object</returns>
        private NivelObra objectDataBaseToObject(Obras2DataBase obras2DataBase)
        {
            NivelObra nivelObra = new NivelObra();
            nivelObra.CodObra = obras2DataBase.getObrCod();
            nivelObra.NroNivel = obras2DataBase.getObr2Num();
            nivelObra.NroDigitos = obras2DataBase.getObrNumDig();
            nivelObra.Descripcion = obras2DataBase.getObrDescap();
            // Rows just read from the database start as Clean, so they are not seen as pending
            // changes.
            nivelObra.PersistenceState = PersistenceStateEnum.Clean;
            return nivelObra;
        }

        /// <summary>
        /// Update the NivelObra object from a business NivelObra
        /// </summary>
        /// <param name="nivelObra">The source business object NivelObra</param>
        /// <returns> A new Obras2DataBase business object populated from the original NivelObra</returns>
        private Obras2DataBase objectToObjectDataBase(NivelObra nivelObra)
        {
            Obras2DataBase obras2DataBase = new Obras2DataBase(dataBaseAccess);
            obras2DataBase.setObrCod(nivelObra.CodObra);
            obras2DataBase.setObr2Num(nivelObra.NroNivel);
            obras2DataBase.setObrNumDig(nivelObra.NroDigitos);
            obras2DataBase.setObrDescap(nivelObra.Descripcion);
            return obras2DataBase;
        }
        #endregion

        #region OBRCTO
        /// <summary>
        /// Verify if a given record already exists.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="linea">The linea.</param>
        /// <returns>True or False</returns>
        public bool existsContactoProyecto(string codigo, int linea)
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBase o = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBase(dataBaseAccess);
                o.setObrCod(codigo);
                o.setObrLin(linea);
                return o.exists();
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Read the ContactoProyecto record and return its object.
        /// </summary>
        /// <param name="codigo">The codigo.</param>
        /// <param name="linea">The linea.</param>
        /// <returns>The queried ContactoProyecto record.</returns>
        public ContactoProyecto readContactoProyecto(string codigo, int linea)
        {
            try
            {
                ObrContaDataBase objectDataBase = new ObrContaDataBase(dataBaseAccess);
                objectDataBase.setObrCod(codigo);
                objectDataBase.setObrLin(linea);
                // A missing row is reported as null, not as an exception; callers must check for
                // it.
                if (!objectDataBase.read())
                {
                    return null;
                }
                ContactoProyecto contactoProyecto = objectDataBaseToObject(objectDataBase);
                return contactoProyecto;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>Updates the ContactoProyecto record from the given business object in the persistence layer.
        /// Begins a business transaction and validates that the object is valid. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        ///The methods "writeXXXInternal" can be used internally inside another biz transaction
        /// </summary>
        /// <param name="contactoProyecto">The business object to update which the record is updated with.</param>
        public void updateContactoProyecto(ContactoProyecto contactoProyecto)
        {
            // An invalid object is skipped silently: no transaction is opened, nothing is written,
            // no exception is raised and PersistenceState is left unchanged.
            if (isValidContactoProyecto(contactoProyecto))
            {
                try
                {
                    getInstance().beginTransaction();
                    ObrContaDataBase objectDataBase = objectToObjectDataBase(contactoProyecto);
                    objectDataBase.update();
                    getInstance().commitTransaction();
                    // The object is marked Clean only after the commit succeeds; on any failure it
                    // keeps its previous state.
                    contactoProyecto.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>Creates or Updates (if already exists) the ContactoProyecto record from the given business object in the persistence layer.
        /// Begins a business transaction and validates that the object is valid. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        ///The methods "writeXXXInternal" can be used internally inside another biz transaction
        /// </summary>
        /// <param name="contactoProyecto">The business object to update which the record is updated with.</param>
        public void writeContactoProyecto(ContactoProyecto contactoProyecto)
        {
            // An invalid object is skipped silently: no transaction is opened, nothing is written,
            // no exception is raised and PersistenceState is left unchanged.
            if (isValidContactoProyecto(contactoProyecto))
            {
                try
                {
                    getInstance().beginTransaction();
                    ObrContaDataBase objectDataBase = objectToObjectDataBase(contactoProyecto);
                    objectDataBase.write();
                    getInstance().commitTransaction();
                    // The object is marked Clean only after the commit succeeds; on any failure it
                    // keeps its previous state.
                    contactoProyecto.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException e)
                {
                    getInstance().rollbackTransaction();
                    // When the persistence error is meant for the UI, it is attached to both key
                    // fields of the object and the rethrown exception is marked Ignore; otherwise
                    // it is marked Rethrow.
                    ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Ignore : ActionOnCatch.Rethrow;
                    if (e.PropagateToUI)
                    {
                        contactoProyecto.AddExternalError("Codigo", e.Message);
                        contactoProyecto.AddExternalError("Linea", e.Message);
                    }
                    throw new OrathorException(e.Message, e, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Determine if the business object has all it's attributes valid.
        /// </summary>
        /// <param name="contactoProyecto">The business object to validate.</param>
        /// <returns>True if all the attributes of the given business object are valid. False if any attribute is invalid.</returns>
        public bool isValidContactoProyecto(ContactoProyecto contactoProyecto)
        {
            // Validation lives on the business object; this method throws if contactoProyecto is
            // null.
            return contactoProyecto.IsValid();
        }

        /// <summary>
        /// Deletes the ContactoProyecto record - identified by the keys - in the persistence layer.
        /// Begins a business transaction. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events.
        /// The methods "deleteObject" should be used internally inside another biz transaction
        /// </summary>
        /// <param name="codigo">codigo</param>
        /// <param name="linea">linea</param>
        public void deleteContactoProyecto(string codigo, int linea)
        {
            try
            { 
                getInstance().beginTransaction();
                ObrContaDataBase objectDataBase = new ObrContaDataBase(dataBaseAccess);
                objectDataBase.setObrCod(codigo);
                objectDataBase.setObrLin(linea);
                objectDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.Ignore : ActionOnCatch.Rethrow;
                throw new OrathorException(e.Message, e, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary> Deletes the ContactoProyecto from the given business object in the persistence layer.
        /// Begins a business transaction. In case of success the business trasation in ended.
        /// Propagate the exceptions produced in the Daos by raising the suited events. 
        /// The methods "deleteObject" can be used internally inside another biz transaction</summary>
        /// <param name="contactoProyecto">The business object to delete which the record is deleted with.</param>
        public void deleteContactoProyecto(ContactoProyecto contactoProyecto)
        {
            // Any failure throws out of the keyed overload before setDeleted runs, so the object
            // is marked deleted only after the row delete has been committed.
            deleteContactoProyecto(contactoProyecto.Codigo, contactoProyecto.Linea);
            contactoProyecto.setDeleted();
        } 

        /// <summary> Lock the row in the persistence layer coresponding with this  object without proceeding a biz transaction.
        /// </summary>
        /// <param name="contactoProyecto">The business object to lock which the record is locked with.</param>
        /// <param name="bUpdate">True if the intention is write</param>
        /// <returns>Locked | NotLocked | Deleted</returns>
        public LockingResult lockContactoProyecto(ContactoProyecto contactoProyecto, bool bUpdate)
        {
            // Every path below assigns result again before returning, so this starting value is
            // never returned as is.
            LockingResult result = LockingResult.Locked;
            try
            {
                // On success this transaction is neither committed nor rolled back here, so the
                // row lock stays held until the caller ends the transaction.
                getInstance().beginTransaction();
                ObrContaDataBase objectDataBase = objectToObjectDataBase(contactoProyecto);
                if (!objectDataBase.Lock())
                {
                    // The transaction is rolled back before the existence check, so that check
                    // runs outside it and no half-open transaction is left behind for a row that
                    // could not be locked.
                    getInstance().rollbackTransaction();
                    // A failed lock means either the row is gone (Deleted) or it still exists but
                    // another session holds it (NotLocked).
                    if (!existsContactoProyecto(contactoProyecto.Codigo, contactoProyecto.Linea))
                    {
                        result = LockingResult.Deleted;
                    }
                    else
                    {
                        result = LockingResult.NotLocked;
                    }
                }
                else
                {
                    result = LockingResult.Locked;
                }
            }
            catch (PersistenceException e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            catch (OrathorException e)
            {
                getInstance().rollbackTransaction();
                // Only a message carrying Oracle's ORA-00054 (resource busy) is read as "row held
                // by another session" and turned into NotLocked; any other OrathorException,
                // including one raised by existsContactoProyecto, is rethrown wrapped.
                if (!e.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(e.Message, e);
                }
                else
                {
                    result = LockingResult.NotLocked;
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
        /// Get the records associated with textSearched</summary>
        /// <param name="searchText">Text on which apply the search</param>
        /// <param name="rows">Max results. If 0 return all results</param>
        /// <returns>A string[][] with the fields of all database records that match</returns>
        public string[][] getContactoProyectoByDesc(string searchText, int rows)
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer objectsDataBases = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer(dataBaseAccess);
                // rows limits the number of matches; 0 asks for all of them.
                objectsDataBases.readByDesc(searchText, rows);

                // The outer array is sized from the container count, so there is one row per
                // record and an empty array when nothing matches.
                string[][] responseMatrix = new string[objectsDataBases.Count][];

                int i = 0;
                foreach (ObrContaDataBase objectDataBase in objectsDataBases)
                {
                    // The column order is fixed: 0 code, 1 line, 2 name, 3 position, 4 phone, 5
                    // email, 6 mobile, 7 fax, 8 secretary name, 9 secretary phone, 10 secretary
                    // email. Callers index by position, so reordering breaks them.
                    string[] responseRow = new string[11];
                    responseRow[0] = objectDataBase.getObrCod();
                    // The line number is returned as text, for example 3 becomes "3".
                    responseRow[1] = objectDataBase.getObrLin().ToString();
                    responseRow[2] = objectDataBase.getObrCNom();
                    responseRow[3] = objectDataBase.getObrCCar();
                    responseRow[4] = objectDataBase.getObrCTel();
                    responseRow[5] = objectDataBase.getObrCMail();
                    responseRow[6] = objectDataBase.getObrCTelM();
                    responseRow[7] = objectDataBase.getObrCFax();
                    responseRow[8] = objectDataBase.getObrCSec();
                    responseRow[9] = objectDataBase.getObrCSecT();
                    responseRow[10] = objectDataBase.getObrCSecE();

                    responseMatrix[i] = responseRow;
                    i++;
                }

                return responseMatrix;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Get the Keys (multiple string array) for all the records</summary>
        /// <returns>A string[][] with the keys for all the records</returns>
        public string[][] getKeysContactoProyecto()
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer objectsDataBases = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer(dataBaseAccess);
                // An empty search text with 0 rows requests every contact record, so the keys
                // cover the whole table.
                objectsDataBases.readByDesc(string.Empty, 0);

                string[][] responseMatrix = new string[objectsDataBases.Count][];

                int i = 0;
                foreach (ObrContaDataBase objectDataBase in objectsDataBases)
                {
                    // Each row holds only the two key columns, code and line, in that order.
                    string[] responseRow = new string[2];
                    responseRow[0] = objectDataBase.getObrCod();
                    responseRow[1] = objectDataBase.getObrLin().ToString();

                    responseMatrix[i] = responseRow;
                    i++;
                }

                return responseMatrix;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Populate a business object ContactoProyecto from an VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBase
        /// </summary>
        /// <param name="obrContaDataBase">The source data base business object</param>
        /// <returns> A new business object ContactoProyecto populated from the dataBase object</returns>
        private ContactoProyecto objectDataBaseToObject(ObrContaDataBase obrContaDataBase)
        {
            ContactoProyecto contactoProyecto = new ContactoProyecto();
            contactoProyecto.Codigo = obrContaDataBase.getObrCod();
            contactoProyecto.Linea = obrContaDataBase.getObrLin();
            contactoProyecto.Nombre = obrContaDataBase.getObrCNom();
            contactoProyecto.Cargo = obrContaDataBase.getObrCCar();
            contactoProyecto.Telefono = obrContaDataBase.getObrCTel();
            contactoProyecto.Email = obrContaDataBase.getObrCMail();
            contactoProyecto.TelefonoMovil = obrContaDataBase.getObrCTelM();
            contactoProyecto.Fax = obrContaDataBase.getObrCFax();
            contactoProyecto.NombreSecretaria = obrContaDataBase.getObrCSec();
            contactoProyecto.TelefonoSecretaria = obrContaDataBase.getObrCSecT();
            contactoProyecto.EmailSecretaria = obrContaDataBase.getObrCSecE();
            // Rows just read from the database start as Clean, so they are not seen as pending
            // changes.
            contactoProyecto.PersistenceState = PersistenceStateEnum.Clean;
            return contactoProyecto;
        }

        /// <summary>
        /// Update the ContactoProyecto object from a business ContactoProyecto
        /// </summary>
        /// <param name="contactoProyecto">The source business object ContactoProyecto</param>
        /// <returns> A new VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBase business object populated from the original ContactoProyecto</returns>
        private ObrContaDataBase objectToObjectDataBase(ContactoProyecto contactoProyecto)
        {
            ObrContaDataBase obrContaDataBase = new ObrContaDataBase(dataBaseAccess);
            obrContaDataBase.setObrCod(contactoProyecto.Codigo);
            obrContaDataBase.setObrLin(contactoProyecto.Linea);
            obrContaDataBase.setObrCNom(contactoProyecto.Nombre);
            obrContaDataBase.setObrCCar(contactoProyecto.Cargo);
            obrContaDataBase.setObrCTel(contactoProyecto.Telefono);
            obrContaDataBase.setObrCMail(contactoProyecto.Email);
            obrContaDataBase.setObrCTelM(contactoProyecto.TelefonoMovil);
            obrContaDataBase.setObrCFax(contactoProyecto.Fax);
            obrContaDataBase.setObrCSec(contactoProyecto.NombreSecretaria);
            obrContaDataBase.setObrCSecT(contactoProyecto.TelefonoSecretaria);
            obrContaDataBase.setObrCSecE(contactoProyecto.EmailSecretaria);
            return obrContaDataBase;
        }

        /// <summary>
        /// Get the ContactoProyecto objects of a given obra</summary>
        /// <param name="codObra">The code of the obra</param>
        /// <returns>BusinessContainer - The collection of ContactoProyecto objects retreived</returns>
        private BusinessContainer<ContactoProyecto> readContactosObra(string codObra)
        {
            try
            {
                VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer objectsDataBases = new VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBaseContainer(dataBaseAccess);
                objectsDataBases.readByObra(codObra);

                BusinessContainer<ContactoProyecto> container = new BusinessContainer<ContactoProyecto>();
                foreach (VelvoRia.Persistence.PresupuestosObra.Obras.ObrContaDataBase objectDataBase in objectsDataBases)
                {
                    // When the obra has no contacts, an empty container is returned, not null.
                    container.Add(objectDataBaseToObject(objectDataBase));
                }
                return container;
            }
            catch (PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        #endregion
    }
}
