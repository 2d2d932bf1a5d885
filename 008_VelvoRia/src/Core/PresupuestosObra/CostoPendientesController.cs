/*
 * Maps pending cost lines between CostoPendientes business objects and CosPtes1DataBase row
 * objects, and wraps each database call for them. Every method builds a new row object on
 * this.dataBaseAccess, either from the three key values or from a whole business object through
 * objectToObjectDataBase, and read results come back through objectDataBaseToObject. Write,
 * update, delete and lock begin a transaction on getInstance(). Reads, searches and the total run
 * without one. lockCostoPendientes uses existsCostoPendientes to tell a locked row from a deleted
 * one.
 */
using System;
using System.Linq;


using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.PresupuestosObra;

namespace VelvoRia.Core.PresupuestosObra
{
    /// <summary>
    /// Business controller for pending cost lines. A line is keyed by project code, date and line
    /// number. Every database or other error leaves here as a OrathorException, and write, update,
    /// delete and lock roll back the transaction they opened first.
    /// </summary>
    class CostoPendientesController: BaseController
    {
        /// <summary>
        /// Both arguments go to BaseController; the dataBaseAccess kept there is handed to every
        /// row object and row container created below.
        /// </summary>
        public CostoPendientesController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes) { }

        #region "Generics CRUD Methods"
        
        /// <summary>
        /// Read-only check with no transaction. Any failure is rethrown as a OrathorException.
        /// </summary>
        public bool existsCostoPendientes(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                // A fresh row object carrying only the three key parts is enough for exists(), so
                // no row state is kept between calls.
                CosPtes1DataBase cosPtes1DB = new CosPtes1DataBase(this.dataBaseAccess);
                cosPtes1DB.setCOSOBR(codObra);
                cosPtes1DB.setCOSFECH(fecha);
                cosPtes1DB.setCOSCODLIN(codLinea);
                return cosPtes1DB.exists();
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Returns null when read() finds no row for the key, so callers must check for null.
        /// Otherwise it returns a new business object already marked Persistent.
        /// </summary>
        public CostoPendientes readCostoPendientes(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                
                CosPtes1DataBase cosPtes1DB = new CosPtes1DataBase(this.dataBaseAccess);
                cosPtes1DB.setCOSOBR(codObra);
                cosPtes1DB.setCOSFECH(fecha);
                cosPtes1DB.setCOSCODLIN(codLinea);
                if (!cosPtes1DB.read())
                    return null;
                else
                    return objectDataBaseToObject(cosPtes1DB);
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// When IsValid() is false the method does nothing: no transaction, no exception, no change
        /// of state. The caller cannot tell this from a successful update and must check validity
        /// itself.
        /// </summary>
        public void updateCostoPendientes(CostoPendientes costesPendientes)
        {
            if (isValidCostoPendientes(costesPendientes))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosPtes1DataBase cosPtes1DB = objectToObjectDataBase(costesPendientes);
                    cosPtes1DB.update();
                    getInstance().commitTransaction();
                    // The state is set only after the commit succeeds, so on any failure the
                    // object keeps its previous PersistenceState.
                    costesPendientes.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pEx)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pEx.Message, pEx);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }


        /// <summary>
        /// Same flow as updateCostoPendientes but inserts through write(). A persistence error
        /// marked for the UI is also attached to the object as field errors.
        /// </summary>
        public void writeCostoPendientes(CostoPendientes costesPendientes)
        {
            if (isValidCostoPendientes(costesPendientes))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosPtes1DataBase cosPtes1DB = objectToObjectDataBase(costesPendientes);
                    cosPtes1DB.write();
                    getInstance().commitTransaction();
                    costesPendientes.PersistenceState = PersistenceStateEnum.Persistent;
                }
                catch (PersistenceException pEx)
                {
                    getInstance().rollbackTransaction();
                    // A persistence error flagged PropagateToUI becomes a business controller
                    // message; any other one is only logged. Non-persistence errors use the
                    // default action.
                    ActionOnCatch actionOnCatch = pEx.PropagateToUI ? ActionOnCatch.AddBusinessControllerMessage : ActionOnCatch.SaveLog;
                    if (pEx.PropagateToUI)
                    {
                        // The same message is attached to all three key fields, because the error
                        // is reported for the key as a whole and not for one part of it.
                        costesPendientes.AddExternalError("codObra", pEx.Message);
                        costesPendientes.AddExternalError("fecha", pEx.Message);
                        costesPendientes.AddExternalError("codLinea", pEx.Message);
                    }
                    throw new OrathorException(pEx.Message, pEx, actionOnCatch);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }


        /// <summary>
        /// Only delegates to IsValid(). A null argument throws NullReferenceException here, and in
        /// update and write this call sits outside the try, so that exception is not wrapped.
        /// </summary>
        public bool isValidCostoPendientes(CostoPendientes costesPendientes)
        {
            return costesPendientes.IsValid();
        }


        /// <summary>
        /// The row object gets only the key, so the delete is decided by project code, date and
        /// line number alone.
        /// </summary>
        public void deleteCostoPendientes(string codObra, DateTime fecha, int codLinea)
        {
            try
            {
                getInstance().beginTransaction();
                CosPtes1DataBase cosPtes1DB = new CosPtes1DataBase(this.dataBaseAccess);
                cosPtes1DB.setCOSOBR(codObra);
                cosPtes1DB.setCOSFECH(fecha);
                cosPtes1DB.setCOSCODLIN(codLinea);
                cosPtes1DB.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pEx)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = pEx.PropagateToUI ? ActionOnCatch.AddBusinessControllerMessage : ActionOnCatch.SaveLog;
                throw new OrathorException(pEx.Message, pEx, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

      
        /// <summary>
        /// setDeleted runs only when the keyed delete returned without throwing, so a failed delete
        /// leaves the object's state unchanged.
        /// </summary>
        public void deleteCostoPendientes(CostoPendientes costesPendientes)
        {
            deleteCostoPendientes(costesPendientes.CodObra, costesPendientes.Fecha, costesPendientes.CodLinea);
            costesPendientes.setDeleted();
        }


        /// <summary>
        /// Tries to lock the row for the given object inside a new transaction and reports Success,
        /// Locked or Deleted. Errors other than an ORA-00054 message are rethrown.
        /// </summary>
        public LockingResult lockCostoPendientes(CostoPendientes costesPendientes, bool bUpdate)
        {
            // Each branch below either assigns a result or throws, so Error is only the starting
            // value.
            LockingResult lockingResult = LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                CosPtes1DataBase cosPtes1DB = objectToObjectDataBase(costesPendientes);
                // When Lock() fails, the transaction is rolled back first and existence is then
                // checked outside it. For example, a row removed by another session gives false
                // from exists and the result is Deleted; a row still present but held gives
                // Locked.
                if (!cosPtes1DB.Lock())
                {
                    getInstance().rollbackTransaction();
                    // Failures inside existsCostoPendientes come out as OrathorException, so they
                    // reach the OrathorException handler below rather than the
                    // PersistenceException one.
                    if (!existsCostoPendientes(costesPendientes.CodObra, costesPendientes.Fecha, costesPendientes.CodLinea)) 
                        lockingResult = LockingResult.Deleted;
                    else
                        lockingResult = LockingResult.Locked;
                }
                else
                    lockingResult = LockingResult.Success;
            }
            catch (PersistenceException pEx)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (OrathorException oEx)
            {
                getInstance().rollbackTransaction();
                // A message containing ORA-00054 is reported as Locked instead of being rethrown.
                // Any other OrathorException is wrapped again.
                if (oEx.Message.Contains("ORA-00054"))
                    lockingResult = LockingResult.Locked;
                else
                    throw new OrathorException(oEx.Message, oEx);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockingResult;
        }


        #endregion
        #region "Particular CRUD methods"

        /// <summary>
        /// Passes searchText and the row limit to readByDesc and converts each row found. No match
        /// gives an empty container rather than null, and every item comes back marked Persistent.
        /// </summary>
        public BusinessContainer<CostoPendientes> readCostoPendientes(string searchText, int rows)
        {
            try
            {
                CosPtes1DataBaseContainer cosPtes1DBContainer = new CosPtes1DataBaseContainer(this.dataBaseAccess);
                cosPtes1DBContainer.readByDesc(searchText, rows);
                BusinessContainer<CostoPendientes> costesPendientesBusinessContainer = new BusinessContainer<CostoPendientes>();
                foreach (CosPtes1DataBase cosPtes1DB in cosPtes1DBContainer)
                    costesPendientesBusinessContainer.Add(objectDataBaseToObject(cosPtes1DB));
                return costesPendientesBusinessContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads the lines of one project on one date through readByFecha and converts each row, as
        /// in the text search above.
        /// </summary>
        public BusinessContainer<CostoPendientes> readCostoPendientes(String sObrCod, DateTime fecha)
        {
            try
            {
                CosPtes1DataBaseContainer cosPtes1DBContainer = new CosPtes1DataBaseContainer(this.dataBaseAccess);
                cosPtes1DBContainer.readByFecha(sObrCod, fecha);
                BusinessContainer<CostoPendientes> costesPendientesBusinessContainer = new BusinessContainer<CostoPendientes>();
                foreach (CosPtes1DataBase cosPtes1DB in cosPtes1DBContainer)
                    costesPendientesBusinessContainer.Add(objectDataBaseToObject(cosPtes1DB));
                return costesPendientesBusinessContainer;
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the decimal value computed by the container's readCostoPendientesObra for the
        /// project and date, with no conversion here.
        /// </summary>
        public Decimal readCostoPendientesObra(String sObrCod, DateTime fecha)
        {
            try
            {
                CosPtes1DataBaseContainer cosPtes1DBContainer = new CosPtes1DataBaseContainer(this.dataBaseAccess);
                return cosPtes1DBContainer.readCostoPendientesObra(sObrCod, fecha);
            }
            catch (PersistenceException pEx)
            {
                throw new OrathorException(pEx.Message, pEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion
        #region "DataBase - BusinessObject Methods"

        /// <summary>
        /// Copies all six columns, key and data alike, and marks the result Persistent because it
        /// reflects a stored row.
        /// </summary>
        private CostoPendientes objectDataBaseToObject(CosPtes1DataBase cOSPTES1DataBase)
        {
            CostoPendientes costesPendientes = new CostoPendientes();
            costesPendientes.CodObra = cOSPTES1DataBase.getCOSOBR();
            costesPendientes.Fecha = cOSPTES1DataBase.getCOSFECH();
            costesPendientes.CodLinea = cOSPTES1DataBase.getCOSCODLIN();
            costesPendientes.Descripcion = cOSPTES1DataBase.getCOSDES();
            costesPendientes.Unidades = cOSPTES1DataBase.getCOSUNIDADE();
            costesPendientes.Precio = cOSPTES1DataBase.getCOSPRECIO();
            costesPendientes.PersistenceState = PersistenceStateEnum.Persistent;
            return costesPendientes;
        }


        /// <summary>
        /// Copies the same six values in the other direction and creates a new row object on each
        /// call. It leaves PersistenceState alone, which update and write set themselves after
        /// committing.
        /// </summary>
        private CosPtes1DataBase objectToObjectDataBase(CostoPendientes costesPendientes)
        {
            CosPtes1DataBase cOSPTES1DataBase = new CosPtes1DataBase(this.dataBaseAccess);
            cOSPTES1DataBase.setCOSOBR(costesPendientes.CodObra);
            cOSPTES1DataBase.setCOSFECH(costesPendientes.Fecha);
            cOSPTES1DataBase.setCOSCODLIN(costesPendientes.CodLinea);
            cOSPTES1DataBase.setCOSDES(costesPendientes.Descripcion);
            cOSPTES1DataBase.setCOSUNIDADE(costesPendientes.Unidades);
            cOSPTES1DataBase.setCOSPRECIO(costesPendientes.Precio);
            return cOSPTES1DataBase;
        }

        #endregion
    }
}
