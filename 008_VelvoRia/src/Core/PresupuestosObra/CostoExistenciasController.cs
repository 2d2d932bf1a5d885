/*
 * Reads and writes stock-cost lines (CostoExistencias) keyed by obra code, date and line number.
 * Two private mappers translate between the business object and the CosExis1DataBase record. Reads
 * and the existence check go straight to the record, while write, update, delete and lock run
 * inside a transaction from getInstance() that is rolled back on failure. Failures are rethrown as
 * OrathorException, and write and delete mark them for UI handling when the persistence error asks
 * for that. Objects end in the Stored state after a successful load or save, and are flagged
 * deleted after a delete.
 */
using System;
using System.Linq;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;


namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Holds no fields of its own; each method makes a new CosExis1DataBase record from the
    /// database access given to BaseController.
    /// </summary>
    class CostoExistenciasController : BaseController
    {
        public CostoExistenciasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        { }

        /// <summary>
        /// Sets the three key fields on a new record and asks whether a row with that key exists;
        /// no transaction is opened.
        /// </summary>
        public bool existsCostoExistencias(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                CosExis1DataBase costoExistenciasDataBase = new CosExis1DataBase(dataBaseAccess);
                costoExistenciasDataBase.setCOSEOBR(codObra);
                costoExistenciasDataBase.setCOSEFECH(fecha);
                costoExistenciasDataBase.setCOSECODLIN(codLinea);
                return costoExistenciasDataBase.exists();
            }
            catch (PersistenceException pExc)
            {
                // Persistence errors are wrapped with the original kept as inner exception; the
                // general handler below does the same for anything else.
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when no row matches the key; otherwise it returns a mapped object already
        /// in the Stored state.
        /// </summary>
        public CostoExistencias readCostoExistencias(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                CosExis1DataBase costoExistenciasDataBase = new CosExis1DataBase(dataBaseAccess);
                costoExistenciasDataBase.setCOSEOBR(codObra);
                costoExistenciasDataBase.setCOSEFECH(fecha);
                costoExistenciasDataBase.setCOSECODLIN(codLinea);
                if (!costoExistenciasDataBase.read())
                {
                    return null;
                }

                CostoExistencias costoExistencias = this.objectDataBaseToObject(costoExistenciasDataBase);
                return costoExistencias;
            }
            catch (PersistenceException pExc)
            {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        
        /// <summary>
        /// Does nothing if the object fails IsValid: no transaction and no exception. For a valid
        /// object, the full record is built and updated in one transaction. The state becomes
        /// Stored only after the commit succeeds, so a failed update leaves it unchanged.
        /// </summary>
        public void updateCostoExistencias(CostoExistencias costeExistencias)
        {
            if (isValidCostoExistencias(costeExistencias))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosExis1DataBase costoExistenciasDataBase = objectToObjectDataBase(costeExistencias);
                    costoExistenciasDataBase.update();                    

                    getInstance().commitTransaction();

                    //commitTransaction ok: the BC updates its persistence state
                    costeExistencias.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pExc)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pExc.Message, pExc);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        
        /// <summary>
        /// Follows the same flow as update but inserts through write. When the persistence error is
        /// flagged PropagateToUI, its message is attached to the codObra, Fecha and codLinea fields
        /// of the object. In that case the rethrown exception is marked ManageException instead of
        /// ThrowException.
        /// </summary>
        public void writeCostoExistencias(CostoExistencias costeExistencias)
        {
            if (isValidCostoExistencias(costeExistencias))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosExis1DataBase costoExistenciasDataBase = objectToObjectDataBase(costeExistencias);
                    costoExistenciasDataBase.write();

                    getInstance().commitTransaction();

                    //commitTransaction ok: the BC updates its persistence state
                    costeExistencias.PersistenceState = PersistenceStateEnum.Stored;
                }
                catch (PersistenceException pExc)
                {
                    getInstance().rollbackTransaction();
                    ActionOnCatch actionOnCatch = ActionOnCatch.ThrowException;
                    if (pExc.PropagateToUI)
                    {
                        actionOnCatch = ActionOnCatch.ManageException;
                        costeExistencias.AddExternalError("codObra", pExc.Message);
                        costeExistencias.AddExternalError("Fecha", pExc.Message);
                        costeExistencias.AddExternalError("codLinea", pExc.Message);
                    }

                    throw new OrathorException(pExc.Message, pExc, actionOnCatch);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Delegates to the object's own IsValid; update and write use it as their gate.
        /// </summary>
        public bool isValidCostoExistencias(CostoExistencias costeExistencias)
        {
            return costeExistencias.IsValid();
        }

        /// <summary>
        /// Deletes by key alone inside a transaction. A UI-flagged persistence error is rethrown
        /// marked ManageException, but unlike write it attaches no field errors.
        /// </summary>
        public void deleteCostoExistencias(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                getInstance().beginTransaction();
                CosExis1DataBase costoExistenciasDataBase = new CosExis1DataBase(dataBaseAccess);
                costoExistenciasDataBase.setCOSEOBR(codObra);
                costoExistenciasDataBase.setCOSEFECH(fecha);
                costoExistenciasDataBase.setCOSECODLIN(codLinea);
                costoExistenciasDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pExc)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ActionOnCatch.ThrowException;
                if (pExc.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.ManageException;
                }
                throw new OrathorException(pExc.Message, pExc, actionOnCatch);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// setDeleted runs only if the keyed delete returned without throwing, so a failed delete
        /// leaves the object unflagged.
        /// </summary>
        public void deleteCostoExistencias(CostoExistencias costeExistencias)
        {
            deleteCostoExistencias(costeExistencias.CodObra, costeExistencias.Fecha, costeExistencias.CodLinea);

            //deleteCostoExistencias ok: the BC informs of this.
            costeExistencias.setDeleted();
        }

        /// <summary>
        /// Tries to lock the stored row for this object. On success, the transaction opened here is
        /// left open; this method does not commit it. When Lock returns false, the transaction is
        /// rolled back and an existence check tells RecordDoesNotExist apart from CannotLock.
        /// </summary>
        public LockingResult lockCostoExistencias(CostoExistencias costeExistencias, Boolean bUpdate)
        {
            LockingResult returnValue = LockingResult.RecordLockedButModified;
            try
            {
                getInstance().beginTransaction();
                CosExis1DataBase costoExistenciasDataBase = objectToObjectDataBase(costeExistencias);
                if (costoExistenciasDataBase.Lock())
                {
                    returnValue = LockingResult.RecordLocked;                 
                }
                else
                {
                    getInstance().rollbackTransaction();
                    
                    if (!this.existsCostoExistencias(costeExistencias.CodObra, costeExistencias.Fecha, costeExistencias.CodLinea))
                    {
                        returnValue = LockingResult.RecordDoesNotExist;
                    }
                    else
                    {
                        returnValue = LockingResult.CannotLock;
                    }
                }                
            }
            catch (PersistenceException pExc)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (OrathorException oExc)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message holds ORA-00054 becomes CannotLock instead of
                // being rethrown; existsCostoExistencias can throw such an exception. Any other
                // message is wrapped and rethrown.
                if (!oExc.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(oExc.Message, oExc);
                }
                else
                {
                    returnValue = LockingResult.CannotLock;
                }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return returnValue;
        }

        
        /// <summary>
        /// Passes the search text and rows straight to readByDesc, then maps each record found into
        /// a new container; the container stays empty when nothing is found.
        /// </summary>
        public BusinessContainer<CostoExistencias> readCostoExistencias(String searchText, int rows)
        {
            try
            {
                CosExis1DataBaseContainer costoExistenciasDataBaseContainer = new CosExis1DataBaseContainer(dataBaseAccess);
                costoExistenciasDataBaseContainer.readByDesc(searchText,rows);

                BusinessContainer<CostoExistencias> costoExistencias = new BusinessContainer<CostoExistencias>();
                foreach (CosExis1DataBase costoExistenciasDataBase in costoExistenciasDataBaseContainer)
                {
                    costoExistencias.Add(this.objectDataBaseToObject(costoExistenciasDataBase));
                }

                return costoExistencias;
            }
            catch (PersistenceException pExc)
            {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
 
        }
        /// <summary>
        /// Loads every line stored for sObrCod at the given date and maps each one into a new
        /// container.
        /// </summary>
        public BusinessContainer<CostoExistencias> readCostoExistencias(String sObrCod,DateTime fecha)
        {
            try
            {
                CosExis1DataBaseContainer costoExistenciasDataBaseContainer = new CosExis1DataBaseContainer(dataBaseAccess);
                costoExistenciasDataBaseContainer.readByFecha(sObrCod,fecha);

                BusinessContainer<CostoExistencias> costoExistencias = new BusinessContainer<CostoExistencias>();
                foreach (CosExis1DataBase costoExistenciasDataBase in costoExistenciasDataBaseContainer)
                {
                    costoExistencias.Add(this.objectDataBaseToObject(costoExistenciasDataBase));
                }

                return costoExistencias;
            }
            catch (PersistenceException pExc)
            {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Returns the single decimal the container computes for the obra at that date; no rows are
        /// mapped into objects.
        /// </summary>
        public decimal readCostoExistenciasObra(String sObrCod, DateTime fecha) 
        {
            try
            {
                CosExis1DataBaseContainer costoExistenciasDataBaseContainer = new CosExis1DataBaseContainer(dataBaseAccess);
                return costoExistenciasDataBaseContainer.readCostoExistenciasObra(sObrCod, fecha);
            }
            catch (PersistenceException pExc)
            {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Marks the result Stored because it comes from the database, so callers treat it as
        /// already persisted.
        /// </summary>
        private CostoExistencias objectDataBaseToObject(CosExis1DataBase cOSEXIS1DataBase)
        {
            CostoExistencias costeExistencias = new CostoExistencias();

            costeExistencias.CodObra = cOSEXIS1DataBase.getCOSEOBR();
            costeExistencias.Fecha = cOSEXIS1DataBase.getCOSEFECH();
            costeExistencias.CodLinea = cOSEXIS1DataBase.getCOSECODLIN();
            costeExistencias.CodArticulo = cOSEXIS1DataBase.getCOSEARTCOD();
            costeExistencias.Descripcion = cOSEXIS1DataBase.getCOSEDESCRI();
            costeExistencias.Unidades = cOSEXIS1DataBase.getCOSEUNIDAD();
            costeExistencias.Precio = cOSEXIS1DataBase.getCOSEPRECIO();

            costeExistencias.PersistenceState = PersistenceStateEnum.Stored;

            return costeExistencias;
        }

        /// <summary>
        /// Builds a new record carrying all seven fields, key and data alike; update, write and
        /// lock all use it.
        /// </summary>
        private CosExis1DataBase objectToObjectDataBase(CostoExistencias costeExistencias)
        {
            CosExis1DataBase coSEXIS1DataBase = new CosExis1DataBase(dataBaseAccess);            

            coSEXIS1DataBase.setCOSEOBR(costeExistencias.CodObra);
            coSEXIS1DataBase.setCOSEFECH(costeExistencias.Fecha);
            coSEXIS1DataBase.setCOSECODLIN(costeExistencias.CodLinea);
            coSEXIS1DataBase.setCOSEARTCOD(costeExistencias.CodArticulo);
            coSEXIS1DataBase.setCOSEDESCRI(costeExistencias.Descripcion);
            coSEXIS1DataBase.setCOSEUNIDAD(costeExistencias.Unidades);
            coSEXIS1DataBase.setCOSEPRECIO(costeExistencias.Precio);

            return coSEXIS1DataBase;
        }
    }
}
