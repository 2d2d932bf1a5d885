/*
 * Loads, checks, saves, deletes, locks and lists subcontract detail lines, converting between the
 * SubcontrataDet business object and the SubcofalDatabase record. Every single-row operation
 * identifies the row by a seven-part key: supplier code, invoice number, date, chapter code,
 * decomposed code, subcontract type and document type. Writes, updates, deletes and locks run
 * inside a transaction obtained from getInstance(), which is rolled back on failure. Persistence
 * and other errors are rethrown as OrathorException, and some failures are also attached to the
 * object under "CodProveedor" so a form can show them. Two private mappers do all field copying,
 * so a new column must be added to both.
 */
using System;
using System.Linq;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Controller for one detail line; it reaches the database only through the dataBaseAccess
    /// passed to the base constructor.
    /// </summary>
    class SubcontrataDetController : BaseController
    {
        public SubcontrataDetController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }
        /// <summary>
        /// Builds an empty business object in memory only; nothing is read or written.
        /// </summary>
        public SubcontrataDet createSubcontrataDet()
        {
            return new SubcontrataDet();
        }
        /// <summary>
        /// Sets the seven key fields on a fresh record and asks whether that row exists.
        /// lockSubcontrataDet calls it after a failed lock to tell a locked row from a missing one.
        /// </summary>
        public bool existsSubcontrataDet(Int32 codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto,
            String tipoSubc, String tipoDoc)
        {
            try
            {
                SubcofalDatabase subcofalDatabase = new SubcofalDatabase(dataBaseAccess);

                subcofalDatabase.setPRRCOD(codProveedor);
                subcofalDatabase.setFSGNRO(nroFactura);
                subcofalDatabase.setFSGFEC(fecha);
                subcofalDatabase.setFSCAPCOD(codCapitulo);
                subcofalDatabase.setFSPARDESCOD(codDescompuesto);
                subcofalDatabase.setFSTIPOSUBC(tipoSubc);
                subcofalDatabase.setFSGTIP(tipoDoc);

                return subcofalDatabase.exists();
            } catch (PersistenceException pe) 
            {
                // Persistence errors keep their message and are rethrown as OrathorException with
                // no explicit action.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e) 
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Reads one row by its full key and returns null, not an exception, when no row matches.
        /// </summary>
        public SubcontrataDet readSubcontrataDet(Int32 codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto, 
            String tipoSubc, String tipoDoc)
        {
            try
            {
                SubcofalDatabase subcofalDatabase = new SubcofalDatabase(dataBaseAccess);
              
                subcofalDatabase.setPRRCOD(codProveedor);
                subcofalDatabase.setFSGNRO(nroFactura);
                subcofalDatabase.setFSGFEC(fecha);
                subcofalDatabase.setFSCAPCOD(codCapitulo);
                subcofalDatabase.setFSPARDESCOD(codDescompuesto);
                subcofalDatabase.setFSTIPOSUBC(tipoSubc);
                subcofalDatabase.setFSGTIP(tipoDoc);

                if ( !subcofalDatabase.read() ) return null;  

                // The mapper marks the loaded object Unchanged, so a freshly read line does not
                // count as modified.
                SubcontrataDet subcofal = objectDataBaseToObject(subcofalDatabase);

                return subcofal; 
                
            }
            catch (PersistenceException pe) 
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e) 
            {
                throw new OrathorException(e.Message, e);
            }
        }
        public Boolean isValidSubcontrataDet(SubcontrataDet subcontrataDet)
        {
            // The validation rule lives in SubcontrataDet.IsValid, not in this controller.
            return subcontrataDet.IsValid();
        }
        /// <summary>
        /// Saves an existing row with the values in the object. If the object is not valid, the
        /// method returns without writing and without throwing, so callers must check validity
        /// themselves to detect that case.
        /// </summary>
        public void updateSubcontrataDet(SubcontrataDet subcontrataDet)
        {
            if (isValidSubcontrataDet(subcontrataDet))
            {
                try
                {
                    getInstance().beginTransaction();

                    SubcofalDatabase subcofalDatabase = objectToObjectDataBase(subcontrataDet);

                    subcofalDatabase.update();

                    getInstance().commitTransaction();
                    // The state is reset only after a successful commit; on failure the object
                    // keeps its previous state.
                    subcontrataDet.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pe)
                {
                    // Rollback comes before the wrap, so the open transaction is never left behind
                    // when the error is rethrown.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// Inserts a new row in its own transaction. Like the update, it silently does nothing for
        /// an invalid object.
        /// </summary>
        public void writeSubcontrataDet(SubcontrataDet subcontrataDet)
        {
            if (isValidSubcontrataDet(subcontrataDet))
            {
                try
                {
                    getInstance().beginTransaction();

                    SubcofalDatabase subcofalDatabase = objectToObjectDataBase(subcontrataDet);

                    subcofalDatabase.write();

                    getInstance().commitTransaction();
                    subcontrataDet.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    // PropagateToUI on the persistence error selects PROPAGATE_TO_UI; otherwise
                    // the rethrown exception carries DONE_NOTHING.
                    ActionOnCatch action = (pe.PropagateToUI == true) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.DONE_NOTHING;
                    if (pe.PropagateToUI)
                        subcontrataDet.AddExternalError("CodProveedor", pe.Message);
                    throw new OrathorException(pe.Message, pe, action);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }
        /// <summary>
        /// Deletes by key inside its own transaction. It sets the UI action on the exception, but
        /// it has no object to attach the message to.
        /// </summary>
        public void deleteSubcontrataDet(Int32 codProveedor, String nroFactura, DateTime fecha, String codCapitulo, String codDescompuesto, 
            String tipoSubc, String tipoDoc)
        {
            try
            {
                getInstance().beginTransaction();

                SubcofalDatabase subcofalDatabase = new SubcofalDatabase(dataBaseAccess);

                subcofalDatabase.setPRRCOD(codProveedor);
                subcofalDatabase.setFSGNRO(nroFactura);
                subcofalDatabase.setFSGFEC(fecha);
                subcofalDatabase.setFSCAPCOD(codCapitulo);
                subcofalDatabase.setFSPARDESCOD(codDescompuesto);
                subcofalDatabase.setFSTIPOSUBC(tipoSubc);
                subcofalDatabase.setFSGTIP(tipoDoc);

                subcofalDatabase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                // The action is handed on so the object overload below can decide whether to
                // attach the message.
                ActionOnCatch action = (pe.PropagateToUI == true) ? ActionOnCatch.PROPAGATE_TO_UI : ActionOnCatch.DONE_NOTHING;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Deletes the row matching the object's key and then marks the object deleted. On failure,
        /// an error flagged PROPAGATE_TO_UI is also attached to "CodProveedor" before the exception
        /// is rethrown.
        /// </summary>
        public void deleteSubcontrataDet(SubcontrataDet subcontrataDet)
        {
            try
            {
                deleteSubcontrataDet(subcontrataDet.CodProveedor, subcontrataDet.NroFactura, subcontrataDet.Fecha, subcontrataDet.CodCapitulo,
                     subcontrataDet.CodDescompuesto, subcontrataDet.TipoSubc, subcontrataDet.TipoDoc);
                // Reached only when the delete did not throw, so a failed delete never marks the
                // object deleted.
                subcontrataDet.setDeleted();
            }
            catch (OrathorException oe) 
            {
                if (oe.Action == ActionOnCatch.PROPAGATE_TO_UI)
                    subcontrataDet.AddExternalError("CodProveedor", oe.Message);
                throw oe; 
            }
        }
        // Resultados posibles: LOCKED, ALREADY_LOCKED, NO_EXIST y CANT_LOCK
        public LockingResult lockSubcontrataDet(SubcontrataDet subcontrataDet, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.CANT_LOCK;
            bool bRead = false;
            try
            {
                getInstance().beginTransaction();

                // Only the key fields set by the mapper matter for finding the row. The whole
                // object is mapped because the same mapper serves write and update.
                SubcofalDatabase subcofalDatabase = objectToObjectDataBase(subcontrataDet);
           
                bRead = subcofalDatabase.Lock();

                if (!bRead)
                {
                    // The failed lock attempt is rolled back before the existence check, which
                    // runs outside a transaction.
                    getInstance().rollbackTransaction();
                    bool bFind = this.existsSubcontrataDet(subcontrataDet.CodProveedor, subcontrataDet.NroFactura, subcontrataDet.Fecha,
                        subcontrataDet.CodCapitulo, subcontrataDet.CodDescompuesto, subcontrataDet.TipoSubc, subcontrataDet.TipoDoc);
                    // Example: if Lock returns false and the key is found, the row is held
                    // elsewhere, giving ALREADY_LOCKED; if it is not found, the result is
                    // NO_EXIST.
                    lockingResult = (bFind) ? LockingResult.ALREADY_LOCKED : LockingResult.NO_EXIST;
                }
                else
                {
                    // The transaction begun above is neither committed nor rolled back on this
                    // path. It stays open after the method returns, and the caller must end it.
                    lockingResult = LockingResult.LOCKED;
                }
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            // ORA-00054: el registro ya está bloqueado por otra sesión
            catch (OrathorException oe)
            {
                // This handler catches OrathorException from any call in the try, including the
                // existence check, which wraps its own errors.
                getInstance().rollbackTransaction();

                // Only this message text turns the error into a result. Any other OrathorException
                // is wrapped again and rethrown.
                if (oe.Message.Contains("ORA-00054"))
                    lockingResult = LockingResult.ALREADY_LOCKED;
                else
                    throw new OrathorException(oe.Message, oe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }
        /// <summary>
        /// Text search. Both arguments are passed as given to readByDesc, and each record returned
        /// is converted into a business object marked Unchanged.
        /// </summary>
        public BusinessContainer<SubcontrataDet> readSubcontrataDet(String searchText, int rows)
        {
            try
            {
                SubcofalDataBaseContainer subcofalDataBaseContainer = new SubcofalDataBaseContainer(dataBaseAccess);

                subcofalDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<SubcontrataDet> subContratasDetasContainer = new BusinessContainer<SubcontrataDet>();
                
                foreach (SubcofalDatabase subDatabase in subcofalDataBaseContainer)
                {
                    subContratasDetasContainer.Add(objectDataBaseToObject(subDatabase));
                }

                return subContratasDetasContainer ;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Lists lines for a work, budget type, chapter and decomposed code within a date range.
        /// The filtering itself happens in readSubcofal.
        /// </summary>
        public BusinessContainer<SubcontrataDet> readSubcontrataDet(String sObrCod, String sTPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin)
        {
            try
            {
                SubcofalDataBaseContainer subcofalDataBaseContainer = new SubcofalDataBaseContainer(dataBaseAccess);

                subcofalDataBaseContainer.readSubcofal(sObrCod,sTPreCod, sCapCod, sDesCod,fechaIni, fechaFin);
                BusinessContainer<SubcontrataDet> subContratasDetasContainer = new BusinessContainer<SubcontrataDet>();

                foreach (SubcofalDatabase subDatabase in subcofalDataBaseContainer)
                {
                    subContratasDetasContainer.Add(objectDataBaseToObject(subDatabase));
                }

                return subContratasDetasContainer;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        /// <summary>
        /// Returns a single Decimal from the container's four-argument readSubcofal. This overload
        /// has no try/catch, so persistence errors reach the caller unwrapped.
        /// </summary>
        public Decimal readSubcontrataDet(String sObrCod, String sTPreCod, DateTime fechaIni, DateTime fechaFin)
        {
            SubcofalDataBaseContainer subcofalDataBaseContainer = new SubcofalDataBaseContainer(dataBaseAccess);
            return subcofalDataBaseContainer.readSubcofal(sObrCod, sTPreCod, fechaIni, fechaFin);
        }

        /// <summary>
        /// Returns one string array per row from readByDesc, each holding the seven key values.
        /// </summary>
        public String[][] getKeysSubcontrataDet() {
            try
            {
                SubcofalDataBaseContainer subcofalDBContainer = new SubcofalDataBaseContainer(dataBaseAccess);
                
                subcofalDBContainer.readByDesc(String.Empty, 0);

                // The outer array is sized from the container's Count after the read, and each
                // slot is filled in enumeration order.
                String[][] contracts = new String[subcofalDBContainer.Count][];

                int idx = 0;
                foreach (SubcofalDatabase subcofalDB in subcofalDBContainer)
                {   
                    // The values come in the same order as the key setters. The supplier code and
                    // the date are turned into text with ToString, so the date text follows the
                    // current culture.
                    String[] keys = new String[] { 
                        subcofalDB.getPRRCOD().ToString() ,
                        subcofalDB.getFSGNRO(),
                        subcofalDB.getFSGFEC().ToString(),
                        subcofalDB.getFSCAPCOD(),
                        subcofalDB.getFSPARDESCOD(),subcofalDB.getFSTIPOSUBC(),subcofalDB.getFSGTIP() };
                    
                    contracts[idx] = keys;
                    idx++;
                }

                return contracts;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Copies the seven key fields and the eleven data fields from a record into a new business
        /// object.
        /// </summary>
        private SubcontrataDet objectDataBaseToObject(SubcofalDatabase subcofalDatabase)
        {   
            SubcontrataDet subcontrataDet = new SubcontrataDet();

            subcontrataDet.CodProveedor = subcofalDatabase.getPRRCOD();
            subcontrataDet.NroFactura = subcofalDatabase.getFSGNRO();
            subcontrataDet.Fecha = subcofalDatabase.getFSGFEC();
            subcontrataDet.CodCapitulo = subcofalDatabase.getFSCAPCOD();
            subcontrataDet.CodDescompuesto = subcofalDatabase.getFSPARDESCOD();
            subcontrataDet.TipoSubc = subcofalDatabase.getFSTIPOSUBC();
            subcontrataDet.TipoDoc = subcofalDatabase.getFSGTIP();

            subcontrataDet.CodObra = subcofalDatabase.getOBRCOD();
            subcontrataDet.CodContrato = subcofalDatabase.getSUBCOCOD();
            subcontrataDet.Unidades = subcofalDatabase.getFSGLUNI();
            subcontrataDet.Descuento = subcofalDatabase.getFSGLDTO();
            subcontrataDet.CodIva = subcofalDatabase.getFSGLIVAC();
            subcontrataDet.FechaCPare = subcofalDatabase.getFSGLFECCPARE();
            subcontrataDet.Precio = subcofalDatabase.getFSGLVPRE();
            subcontrataDet.Asiento = subcofalDatabase.getFCGLAST();
            subcontrataDet.Movimiento = subcofalDatabase.getFCGLMOV();
            subcontrataDet.Iva = subcofalDatabase.getFSGLIVA();
            subcontrataDet.BaseImponible = subcofalDatabase.getFSGLBASI();

            // Marked Unchanged last, because the property assignments above may otherwise leave
            // the object flagged as modified.
            subcontrataDet.PersistenceState = PersistenceStateEnum.Unchanged;
            return subcontrataDet;
        }
        /// <summary>
        /// The reverse of the mapper above. It fills a fresh record with the key and all data
        /// fields, and write, update and lock use it.
        /// </summary>
        private SubcofalDatabase objectToObjectDataBase(SubcontrataDet subcontrataDet)
        {
            SubcofalDatabase subcofalDatabase = new SubcofalDatabase(dataBaseAccess);

            subcofalDatabase.setPRRCOD(subcontrataDet.CodProveedor);
            subcofalDatabase.setFSGNRO(subcontrataDet.NroFactura);
            subcofalDatabase.setFSGFEC(subcontrataDet.Fecha);
            subcofalDatabase.setFSCAPCOD(subcontrataDet.CodCapitulo);
            subcofalDatabase.setFSPARDESCOD(subcontrataDet.CodDescompuesto);
            subcofalDatabase.setFSTIPOSUBC(subcontrataDet.TipoSubc);
            subcofalDatabase.setFSGTIP(subcontrataDet.TipoDoc);

            subcofalDatabase.setOBRCOD(subcontrataDet.CodObra);
            subcofalDatabase.setSUBCOCOD(subcontrataDet.CodContrato);
            subcofalDatabase.setFSGLUNI(subcontrataDet.Unidades);
            subcofalDatabase.setFSGLDTO(subcontrataDet.Descuento);
            subcofalDatabase.setFSGLIVAC(subcontrataDet.CodIva);
            subcofalDatabase.setFSGLFECCPARE(subcontrataDet.FechaCPare);
            subcofalDatabase.setFSGLVPRE(subcontrataDet.Precio);
            subcofalDatabase.setFCGLAST(subcontrataDet.Asiento);
            subcofalDatabase.setFCGLMOV(subcontrataDet.Movimiento);
            subcofalDatabase.setFSGLIVA(subcontrataDet.Iva);
            subcofalDatabase.setFSGLBASI(subcontrataDet.BaseImponible);

            return subcofalDatabase;
        }
    }
}
