/*
 * Maps contract rows and annulled-contract rows between their persistence row objects
 * (G7ContraDataBase, G7ContraAnuladosDataBase, G7ProConDataBase) and business objects, and offers
 * exists, read, write, update, delete, lock and key-listing operations for each. The methods that
 * touch the database catch PersistenceException and any other exception and rethrow them as
 * OrathorException with the same message. Each modifying path opens a transaction on the instance
 * returned by getInstance(), commits on success and rolls back in every catch. anularContrato
 * chains four writes across different tables inside one transaction. A report section builds
 * per-supplier rows that compare budgeted unit prices with supplier offers, caching supplier
 * details so each supplier is read once per report.
 */
using System;
using System.Collections;

using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.ImputacionCostos.GestionDeCompras;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Terceros;

namespace VelvoRia.Core.ImputacionCostos.GestionDeCompras
{
    /// <summary>
    /// Uses dataBaseAccess and getInstance() from BaseController. Every method builds fresh row
    /// objects for each call, so the controller keeps no row data between calls; only the
    /// transaction on getInstance() is shared across calls.
    /// </summary>
    internal class ContratosController : BaseController
    {
        /// <summary>
        /// Passes both arguments straight to BaseController. The dataBaseAccess stored there is
        /// handed to every row object and container created below.
        /// </summary>
        public ContratosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

		/// <summary>
		/// Returns a new, empty Contratos. Nothing is read or stored here, so the object only
		/// reaches the database through writeContratos or updateContratos.
		/// </summary>
		public Contratos createContratos()
		{
			return new Contratos();
		}

		/// <summary>
		/// A contract row is identified by five values together: contrato, obra, proveedor,
		/// fechaContrato and estado. The same contract code with a different estado or date counts
		/// as a different row, so a lookup with an outdated estado answers false.
		/// </summary>
		public bool existsContratos(long contrato, string obra, int proveedor, System.DateTime fechaContrato, string estado)
		{
			try
			{
				// A new row object is created for each call, so no key values carry over from
				// earlier calls.
				G7ContraDataBase g7ContraDataBase = new G7ContraDataBase(dataBaseAccess);
				g7ContraDataBase.setCONTRCOD(contrato);
				g7ContraDataBase.setOBRCOD(obra);
				g7ContraDataBase.setPRRCOD(proveedor);
				g7ContraDataBase.setFECONTRA(fechaContrato); 
				g7ContraDataBase.setESTADO(estado);

				// No transaction is opened for this read-only check. Errors raised by exists() are
				// caught below and rethrown wrapped.
				return g7ContraDataBase.exists();
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch(Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Same five-part key as existsContratos. If no row matches, the method returns null
		/// instead of throwing, so callers must check for null before use.
		/// </summary>
		public Contratos readContratos(long contrato, string obra, int proveedor, System.DateTime fechaContrato, string estado)
		{
			try
			{
				G7ContraDataBase g7ContraDataBase  = new G7ContraDataBase(dataBaseAccess);
				g7ContraDataBase.setCONTRCOD(contrato);
				g7ContraDataBase.setOBRCOD(obra);
				g7ContraDataBase.setPRRCOD(proveedor);
                g7ContraDataBase.setFECONTRA(fechaContrato);
				g7ContraDataBase.setESTADO(estado);

                // read() fills the row object in place and reports whether a row was found. The
                // getters used by objectDataBaseToObject are only meaningful after a true result.
                if (!g7ContraDataBase.read())
                    return null;

                // The mapper sets PersistenceState to Updated, which marks the returned object as
                // matching the stored row.
                Contratos contratos = objectDataBaseToObject(g7ContraDataBase);

				return contratos;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch(Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Delegates entirely to Contratos.IsValid(). updateContratos and writeContratos use this
		/// result as a gate before touching the database.
		/// </summary>
		public bool isValidContratos(Contratos contratos)
		{
            bool retorno = contratos.IsValid();
	        return retorno;
		}

		/// <summary>
		/// When the object is invalid, the method returns without opening a transaction, writing or
		/// throwing, so the caller gets no signal from here that nothing was saved.
		/// </summary>
		public void updateContratos(Contratos contratos)
		{
			if(isValidContratos(contratos))
			{
				try
				{
					// The transaction opens before the row object is built, so any failure in
					// mapping or in update() reaches a catch block that rolls it back.
					getInstance().beginTransaction();
					
					G7ContraDataBase g7ContraDataBase = objectToObjectDataBase(contratos);
					g7ContraDataBase.update();
                    getInstance().commitTransaction();

					// PersistenceState changes only after the commit succeeds. If update() or the
					// commit throws, the object keeps its previous state.
					contratos.PersistenceState = PersistenceStateEnum.Updated;
				}
				catch(PersistenceException persistenceException)
				{
					// Rollback comes before the rethrow so that the open transaction is closed
					// even though the caller only sees the OrathorException.
					getInstance().rollbackTransaction();
					throw new OrathorException(persistenceException.Message, persistenceException);
				}
				catch(Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Inserts a new row through write(), with the same validity gate as updateContratos.
		/// Unlike the update path, a persistence error can be routed to the user interface.
		/// </summary>
		public void writeContratos(Contratos contratos)
		{
			if(isValidContratos(contratos))
			{
				try
				{
					getInstance().beginTransaction();
					
					G7ContraDataBase g7ContraDataBase = objectToObjectDataBase(contratos);
                    g7ContraDataBase.write();
					getInstance().commitTransaction();
					// After a successful insert the object is marked Updated rather than given a
					// separate state. A later save on the same object can then go through
					// updateContratos.
					contratos.PersistenceState = PersistenceStateEnum.Updated;
                }
				catch(PersistenceException persistenceException)
				{
					getInstance().rollbackTransaction();
					// When the persistence layer flags the error with PropagateToUI, the action
					// CustomManagementMessages tells upper layers to show the message itself.
					// Otherwise the generic create-error action for BaseController is attached.
					ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.CustomManagementMessages : ActionOnCatch.BaseController_CreateException_PersistenceException;
					// The message is also stored on the object as an external error under
					// "Contrato", so a form bound to the object can show it next to that field
					// before the exception arrives.
					if (persistenceException.PropagateToUI)
						contratos.AddExternalError("Contrato", persistenceException.Message);
					throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
				}
				catch(Exception ex)
				{
					getInstance().rollbackTransaction();

                    throw new OrathorException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Deletes by the full five-part key inside its own transaction. PersistenceException is
		/// tagged with an action the same way writeContratos tags it, but using the delete-specific
		/// generic action.
		/// </summary>
		public void deleteContratos(long contrato, string obra, int proveedor, DateTime fechaContrato, string estado)
		{
			try
			{
				getInstance().beginTransaction();
					
				G7ContraDataBase g7ContraDataBase  = new G7ContraDataBase(dataBaseAccess);
				g7ContraDataBase.setCONTRCOD(contrato);
				g7ContraDataBase.setOBRCOD(obra);
				g7ContraDataBase.setPRRCOD(proveedor);
				g7ContraDataBase.setFECONTRA(fechaContrato);
				g7ContraDataBase.setESTADO(estado);
				// All five key setters run before delete(), because the row object identifies the
				// row only from those values.
				g7ContraDataBase.delete();
				getInstance().commitTransaction();
			}
			catch(PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
				// PropagateToUI selects CustomManagementMessages; otherwise the generic
				// delete-error action is used. No external error is added here, because this
				// overload has no business object.
				ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.CustomManagementMessages : ActionOnCatch.BaseController_DeleteException_PersistenceException;
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch(Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Deletes using the key fields of a business object and then updates that object. The key
		/// overload does the transaction and rollback work.
		/// </summary>
		public void deleteContratos(Contratos contratos)
		{
            try
            {
			    this.deleteContratos(contratos.Contrato, contratos.Obra, contratos.Proveedor, contratos.FechaContrato, contratos.Estado); 
			    // setDeleted runs only after the delete has been committed. If the call above
			    // throws, the object keeps its previous state.
			    contratos.setDeleted();
            }
            catch(OrathorException oe)
            {
                // Only errors tagged CustomManagementMessages are copied onto the object as an
                // external error under "Contrato". The rollback has already happened inside the
                // key overload.
                if (oe.Action == ActionOnCatch.CustomManagementMessages)
                    contratos.AddExternalError("Contrato", oe.Message);
                // The same OrathorException is thrown again, so its Action value reaches the
                // caller unchanged.
                throw oe;
            }

		}

		/// <summary>
		/// Tries to lock the row for the object's key and reports the outcome as a LockingResult
		/// instead of throwing for the usual failures.
		/// </summary>
		public LockingResult lockContratos(Contratos contratos, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.ErrorLock;
			try
			{
				// The transaction begun here is rolled back on every failure path, but on NoError
				// nothing in this method commits or rolls it back, so it stays open for the
				// caller.
				getInstance().beginTransaction();

				// All seven fields are mapped, but the key setters are the ones that identify the
				// row to lock.
				G7ContraDataBase g7ContraDataBase = objectToObjectDataBase(contratos);
				// When Lock() returns false, the transaction is rolled back first, and then the
				// code checks whether the row still exists to tell the two failure causes apart.
				if (!g7ContraDataBase.Lock())
				{
					getInstance().rollbackTransaction();
					// This check runs after the rollback, outside any transaction. A missing row
					// gives ErrorExists; a row that exists but could not be locked gives
					// ErrorLockOtherUser.
					if (!existsContratos(contratos.Contrato, contratos.Obra, contratos.Proveedor, contratos.FechaContrato, contratos.Estado))
						lockingResult = LockingResult.ErrorExists;
					else
						lockingResult = LockingResult.ErrorLockOtherUser; 
				}
				else
					lockingResult = LockingResult.NoError;
			}
			catch(PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch (OrathorException oe)
			{
				getInstance().rollbackTransaction();
				// An OrathorException here comes from existsContratos, which wraps its own errors.
				// A message containing the Oracle code "ORA-00054" is treated as the row being
				// held elsewhere and returned as ErrorLockOtherUser; any other message is wrapped
				// again and thrown.
				if (!oe.Message.Contains("ORA-00054"))
					throw new OrathorException(oe.Message, oe);
				else
					lockingResult = LockingResult.ErrorLockOtherUser;
			}
			catch(Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			// Every path that does not throw sets lockingResult before it is returned.
			return lockingResult;
		}

		/// <summary>
		/// Loads rows that match searchText, with rows passed through to readByDesc; the filtering
		/// and the meaning of rows are handled by the container. Each row is mapped to a Contratos
		/// marked Updated, in the order the container yields them.
		/// </summary>
		public BusinessContainer<Contratos> readContratos(string searchText, int rows)
		{
			try
			{
				G7ContraDataBaseContainer g7ContraDataBaseContainer = new G7ContraDataBaseContainer(dataBaseAccess);
				// The container fills itself in place; its enumerator then walks the rows that
				// were loaded.
				g7ContraDataBaseContainer.readByDesc(searchText, rows);

				BusinessContainer<Contratos> businessContainer = new BusinessContainer<Contratos>();
				// The enumerator is non-generic, so each element is cast to G7ContraDataBase. An
				// element of any other type would throw InvalidCastException, which the general
				// catch wraps.
				IEnumerator enumerator = g7ContraDataBaseContainer.GetEnumerator();
				while(enumerator.MoveNext())
				{
					G7ContraDataBase g7ContraDataBase = (G7ContraDataBase) enumerator.Current;
					businessContainer.Add(objectDataBaseToObject(g7ContraDataBase));
				}

				return businessContainer;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch(Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
 		}

  		/// <summary>
  		/// Returns one string array per contract row. Each array holds the five key parts in the
  		/// same order as the parameters of readContratos and deleteContratos.
  		/// </summary>
  		public String[][] getKeysContratos()
		{
			try
			{
				G7ContraDataBaseContainer g7ContraDataBaseContainer = new G7ContraDataBaseContainer(dataBaseAccess);
				// The call passes empty search text and zero rows; the container decides which
				// rows that loads.
				g7ContraDataBaseContainer.readByDesc(string.Empty, 0);

				// The outer array is sized from Count after the read. The loop fills one slot per
				// enumerated row, so Count and the enumeration must agree.
				string[][] keysContratos = new string[g7ContraDataBaseContainer.Count][];
				int indiceContratos = 0;
				IEnumerator enumerator = g7ContraDataBaseContainer.GetEnumerator();
				while(enumerator.MoveNext())
				{
					G7ContraDataBase g7ContraDataBase = (G7ContraDataBase) enumerator.Current;
					// The key parts are stored in order: contract code, obra, proveedor, contract
					// date and estado.
					string[] clavesContratos = new string[5];
					clavesContratos[0] = g7ContraDataBase.getCONTRCOD().ToString();
					clavesContratos[1] = g7ContraDataBase.getOBRCOD();
					clavesContratos[2] = g7ContraDataBase.getPRRCOD().ToString();
					// DateTime.ToString() without a format uses the current culture. Turning this
					// string back into the key for readContratos needs parsing with the same
					// culture.
					clavesContratos[3] = g7ContraDataBase.getFECONTRA().ToString();
					clavesContratos[4] = g7ContraDataBase.getESTADO();
					keysContratos[indiceContratos] = clavesContratos;
					indiceContratos++;
				}
				return keysContratos;
			}
			catch(PersistenceException persistenceException)
			{
				throw new OrathorException(persistenceException.Message, persistenceException);
			}
			catch(Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}
		/// <summary>
		/// Copies the five key fields plus NombreAval and FicheroAval into a new Contratos. The
		/// result is marked Updated because it mirrors a row already read from the database.
		/// </summary>
		private Contratos objectDataBaseToObject(G7ContraDataBase g7ContraDataBase)
		{
			Contratos contratos = new Contratos();
			contratos.Contrato = g7ContraDataBase.getCONTRCOD();
			contratos.Obra = g7ContraDataBase.getOBRCOD();
			contratos.Proveedor = g7ContraDataBase.getPRRCOD();
			contratos.FechaContrato = g7ContraDataBase.getFECONTRA(); 
			contratos.Estado = g7ContraDataBase.getESTADO();
			contratos.NombreAval = g7ContraDataBase.getNOMAVAL();
			contratos.FicheroAval = g7ContraDataBase.getFICHAVAL(); 
			contratos.PersistenceState = PersistenceStateEnum.Updated;
			return contratos;
		}

		/// <summary>
		/// Builds a fresh row object from all seven fields of the business object. updateContratos,
		/// writeContratos and lockContratos all go through this mapping, so they identify the row
		/// with the same key values.
		/// </summary>
		private G7ContraDataBase objectToObjectDataBase(Contratos contratos)
		{
			G7ContraDataBase g7ContraDataBase = new G7ContraDataBase(dataBaseAccess);
			g7ContraDataBase.setCONTRCOD(contratos.Contrato);
			g7ContraDataBase.setOBRCOD(contratos.Obra);
			g7ContraDataBase.setPRRCOD(contratos.Proveedor);
			g7ContraDataBase.setFECONTRA(contratos.FechaContrato);
			g7ContraDataBase.setESTADO(contratos.Estado);
			g7ContraDataBase.setNOMAVAL(contratos.NombreAval);
			g7ContraDataBase.setFICHAVAL(contratos.FicheroAval);
			return g7ContraDataBase;
		}

        /// <summary>
        /// Asks G7ContraDataBase directly by contract code and obra, without setting the other key
        /// parts. The query itself is defined in the row class.
        /// </summary>
        public bool existsContratoAnulado(long iCodContrato, string sCodObra)
        {
            try
            {
                G7ContraDataBase g7ContraDataBase = new G7ContraDataBase(dataBaseAccess);
                return g7ContraDataBase.existsContratoAnulado(iCodContrato, sCodObra);
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a new, empty ContratosAnulados. Nothing is read or stored until a write or
        /// update call.
        /// </summary>
        public ContratosAnulados createContratosAnulados()
        {
            return new ContratosAnulados();
        }

        /// <summary>
        /// An annulled-contract row is identified by three values: contrato, empresa and articulo.
        /// This is a different key from the five-part one used for Contratos.
        /// </summary>
        public bool existsContratosAnulados(long contrato, string empresa, string articulo)
        {
            try
            {
                G7ContraAnuladosDataBase g7ContraAnuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
                g7ContraAnuladosDataBase.setCONTRCOD(contrato);
                g7ContraAnuladosDataBase.setEMIBCOD(empresa);
                g7ContraAnuladosDataBase.setARTCOD(articulo);

                return g7ContraAnuladosDataBase.exists();
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when no row matches the three-part key. Otherwise the mapped object comes
        /// back marked Updated.
        /// </summary>
        public ContratosAnulados readContratosAnulados(long contrato, string empresa, string articulo)
        {
            try
            {
                G7ContraAnuladosDataBase g7ContraAnuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
                g7ContraAnuladosDataBase.setCONTRCOD(contrato);
                g7ContraAnuladosDataBase.setEMIBCOD(empresa);
                g7ContraAnuladosDataBase.setARTCOD(articulo);

                // read() reports whether a row was found and fills the getters read by the mapper.
                if (!g7ContraAnuladosDataBase.read())
                    return null;

                ContratosAnulados contratos = objectDataBaseToObject(g7ContraAnuladosDataBase);

                return contratos;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Delegates to ContratosAnulados.IsValid(). updateContratosAnulados and
        /// writeContratosAnulados use it as a gate.
        /// </summary>
        public bool isValidContratosAnulados(ContratosAnulados contratos)
        {
            bool retorno = contratos.IsValid();
            return retorno;
        }

        /// <summary>
        /// Same flow as updateContratos: an invalid object is skipped silently, and a valid one is
        /// updated in a transaction that is rolled back on any error.
        /// </summary>
        public void updateContratosAnulados(ContratosAnulados contratosAnulados)
        {
            if (isValidContratosAnulados(contratosAnulados))
            {
                try
                {
                    getInstance().beginTransaction();

                    // All eighteen fields are mapped, so update() writes every column the row
                    // object holds.
                    G7ContraAnuladosDataBase g7ContraAnuladosDataBase = objectToObjectDataBase(contratosAnulados);
                    g7ContraAnuladosDataBase.update();
                    getInstance().commitTransaction();

                    // Marked Updated only after the commit succeeds.
                    contratosAnulados.PersistenceState = PersistenceStateEnum.Updated;
                }
                catch (PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceException.Message, persistenceException);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts an annulled-contract row under the validity gate. Persistence errors flagged
        /// PropagateToUI are attached to the object before the rethrow.
        /// </summary>
        public void writeContratosAnulados(ContratosAnulados contratosAnulados)
        {
            if (isValidContratosAnulados(contratosAnulados))
            {
                try
                {
                    getInstance().beginTransaction();

                    G7ContraAnuladosDataBase g7ContraAnuladosDataBase = objectToObjectDataBase(contratosAnulados);
                    g7ContraAnuladosDataBase.write();
                    getInstance().commitTransaction();
                    contratosAnulados.PersistenceState = PersistenceStateEnum.Updated;
                }
                catch (PersistenceException persistenceException)
                {
                    getInstance().rollbackTransaction();
                    // Chooses CustomManagementMessages when the error is meant for the user, and
                    // the generic create-error action otherwise, the same rule writeContratos
                    // uses.
                    ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.CustomManagementMessages : ActionOnCatch.BaseController_CreateException_PersistenceException;
                    // The external error is keyed "Contrato", the same field name the Contratos
                    // paths use.
                    if (persistenceException.PropagateToUI)
                        contratosAnulados.AddExternalError("Contrato", persistenceException.Message);
                    throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Deletes by the three-part key in its own transaction and tags persistence errors with a
        /// delete action.
        /// </summary>
        public void deleteContratosAnulados(long contrato, string empresa, string articulo)
        {
            try
            {
                getInstance().beginTransaction();

                G7ContraAnuladosDataBase g7ContraAnuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
                g7ContraAnuladosDataBase.setCONTRCOD(contrato);
                g7ContraAnuladosDataBase.setEMIBCOD(empresa);
                g7ContraAnuladosDataBase.setARTCOD(articulo);
                g7ContraAnuladosDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = persistenceException.PropagateToUI ? ActionOnCatch.CustomManagementMessages : ActionOnCatch.BaseController_DeleteException_PersistenceException;
                throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes using the object's key fields. setDeleted and the external error follow the same
        /// rules as deleteContratos(Contratos).
        /// </summary>
        public void deleteContratosAnulados(ContratosAnulados contratosAnulados)
        {
            try
            {
                this.deleteContratosAnulados(contratosAnulados.Contrato, contratosAnulados.Empresa, contratosAnulados.Articulo);
                // setDeleted runs only after the key overload has committed.
                contratosAnulados.setDeleted();
            }
            catch (OrathorException oe)
            {
                // The key overload has already rolled back; this handler only copies user-facing
                // messages onto the object and rethrows.
                if (oe.Action == ActionOnCatch.CustomManagementMessages)
                    contratosAnulados.AddExternalError("Contrato", oe.Message);
                throw oe;
            }

        }

        /// <summary>
        /// Same locking scheme as lockContratos, using the three-part annulled key. On NoError the
        /// transaction opened here is left open.
        /// </summary>
        public LockingResult lockContratosAnulados(ContratosAnulados contratosAnulados, bool bUpdate)
        {
            LockingResult lockingResult = LockingResult.ErrorLock;
            try
            {
                getInstance().beginTransaction();

                G7ContraAnuladosDataBase g7ContraAnuladosDataBase = objectToObjectDataBase(contratosAnulados);
                if (!g7ContraAnuladosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // Runs after the rollback. A missing row gives ErrorExists; an existing row
                    // that could not be locked gives ErrorLockOtherUser.
                    if (!existsContratosAnulados(contratosAnulados.Contrato, contratosAnulados.Empresa, contratosAnulados.Articulo))
                        lockingResult = LockingResult.ErrorExists;
                    else
                        lockingResult = LockingResult.ErrorLockOtherUser;
                }
                else
                    lockingResult = LockingResult.NoError;
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // Exceptions from existsContratosAnulados arrive already wrapped. Messages
                // containing "ORA-00054" become ErrorLockOtherUser, and all others are wrapped
                // again and thrown.
                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                else
                    lockingResult = LockingResult.ErrorLockOtherUser;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return lockingResult;
        }

        /// <summary>
        /// Search by text with a row argument handled by readByDesc. Each row is mapped to a
        /// ContratosAnulados marked Updated.
        /// </summary>
        public BusinessContainer<ContratosAnulados> readContratosAnulados(string searchText, int rows)
        {
            try
            {
                G7ContraAnuladosDataBaseContainer g7ContraAnuladosDataBaseContainer = new G7ContraAnuladosDataBaseContainer(dataBaseAccess);
                g7ContraAnuladosDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<ContratosAnulados> businessContainer = new BusinessContainer<ContratosAnulados>();
                IEnumerator enumerator = g7ContraAnuladosDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    G7ContraAnuladosDataBase g7ContraAnuladosDataBase = (G7ContraAnuladosDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(g7ContraAnuladosDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads the annulled rows the container's readContratosAnulados query returns for one
        /// contract code, instead of a text search.
        /// </summary>
        public BusinessContainer<ContratosAnulados> readContratosAnulados(long icontrato)
        {
            try
            {
                G7ContraAnuladosDataBaseContainer g7ContraAnuladosDataBaseContainer = new G7ContraAnuladosDataBaseContainer(dataBaseAccess);
                // This query takes only the contract code, so the result can hold several rows
                // that differ in empresa and articulo.
                g7ContraAnuladosDataBaseContainer.readContratosAnulados(icontrato);

                BusinessContainer<ContratosAnulados> businessContainer = new BusinessContainer<ContratosAnulados>();
                IEnumerator enumerator = g7ContraAnuladosDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    G7ContraAnuladosDataBase g7ContraAnuladosDataBase = (G7ContraAnuladosDataBase)enumerator.Current;
                    businessContainer.Add(objectDataBaseToObject(g7ContraAnuladosDataBase));
                }

                return businessContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns one three-part key per annulled row, in the order contrato, empresa, articulo,
        /// which matches the parameters of readContratosAnulados and deleteContratosAnulados.
        /// </summary>
        public String[][] getKeysContratosAnulados()
        {
            try
            {
                G7ContraAnuladosDataBaseContainer g7ContraAnuladosDataBaseContainer = new G7ContraAnuladosDataBaseContainer(dataBaseAccess);
                g7ContraAnuladosDataBaseContainer.readByDesc(string.Empty, 0);

                // Sized from Count after the read, with one slot filled per enumerated row.
                string[][] keysContratos = new string[g7ContraAnuladosDataBaseContainer.Count][];
                int indiceContratos = 0;
                IEnumerator enumerator = g7ContraAnuladosDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    G7ContraAnuladosDataBase g7ContraAnuladosDataBase = (G7ContraAnuladosDataBase)enumerator.Current;
                    string[] clavesContratos = new string[3];
                    clavesContratos[0] = g7ContraAnuladosDataBase.getCONTRCOD().ToString();
                    clavesContratos[1] = g7ContraAnuladosDataBase.getEMIBCOD();
                    clavesContratos[2] = g7ContraAnuladosDataBase.getARTCOD();
                    keysContratos[indiceContratos] = clavesContratos;
                    indiceContratos++;
                }
                return keysContratos;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies all eighteen columns into a new ContratosAnulados, including the ordered,
        /// received and pending unit counts, and marks it Updated.
        /// </summary>
        private ContratosAnulados objectDataBaseToObject(G7ContraAnuladosDataBase g7ContraAnuladosDataBase)
        {
            ContratosAnulados contratos = new ContratosAnulados();
            contratos.Contrato = g7ContraAnuladosDataBase.getCONTRCOD();
            contratos.Empresa = g7ContraAnuladosDataBase.getEMIBCOD();
            contratos.Articulo = g7ContraAnuladosDataBase.getARTCOD();
            contratos.Obra = g7ContraAnuladosDataBase.getOBRCOD();
            contratos.Proveedor = g7ContraAnuladosDataBase.getPRRCOD();
            contratos.FormaPago = g7ContraAnuladosDataBase.getFPCOD();
            contratos.Descuento = g7ContraAnuladosDataBase.getDESCUENT();
            contratos.Iva = g7ContraAnuladosDataBase.getIVA();
            contratos.Retencion = g7ContraAnuladosDataBase.getRETENCIO();
            contratos.Anticipo = g7ContraAnuladosDataBase.getANTICIPO();
            contratos.UnidadesContratadas = g7ContraAnuladosDataBase.getUNIDADES();
            contratos.Precio = g7ContraAnuladosDataBase.getPRECIO();
            contratos.Aval = g7ContraAnuladosDataBase.getAVAL();
            contratos.Observacion1 = g7ContraAnuladosDataBase.getPREOBSER();
            contratos.Observacion2 = g7ContraAnuladosDataBase.getPOSOBSER();
            contratos.UnidadesPedidas = g7ContraAnuladosDataBase.getUNIDADES_PEDIDAS();
            contratos.UnidadesRecibidas = g7ContraAnuladosDataBase.getUNIDADES_RECIBIDAS();
            contratos.UnidadesPendientes = g7ContraAnuladosDataBase.getUNIDADES_PENDIENTES();
            contratos.PersistenceState = PersistenceStateEnum.Updated;

            return contratos;
        }

        /// <summary>
        /// Reverse of the mapper above, field for field. update, write and lock all use it.
        /// </summary>
        private G7ContraAnuladosDataBase objectToObjectDataBase(ContratosAnulados contratosAnulados)
        {
            G7ContraAnuladosDataBase g7ContraAnuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
            g7ContraAnuladosDataBase.setCONTRCOD(contratosAnulados.Contrato);
            g7ContraAnuladosDataBase.setEMIBCOD(contratosAnulados.Empresa);
            g7ContraAnuladosDataBase.setARTCOD(contratosAnulados.Articulo);
            g7ContraAnuladosDataBase.setOBRCOD(contratosAnulados.Obra);
            g7ContraAnuladosDataBase.setPRRCOD(contratosAnulados.Proveedor);
            g7ContraAnuladosDataBase.setFPCOD(contratosAnulados.FormaPago);
            g7ContraAnuladosDataBase.setDESCUENT(contratosAnulados.Descuento);
            g7ContraAnuladosDataBase.setIVA(contratosAnulados.Iva);
            g7ContraAnuladosDataBase.setRETENCIO(contratosAnulados.Retencion);
            g7ContraAnuladosDataBase.setANTICIPO(contratosAnulados.Anticipo);
            g7ContraAnuladosDataBase.setUNIDADES(contratosAnulados.UnidadesContratadas);
            g7ContraAnuladosDataBase.setPRECIO(contratosAnulados.Precio);
            g7ContraAnuladosDataBase.setAVAL(contratosAnulados.Aval);
            g7ContraAnuladosDataBase.setPREOBSER(contratosAnulados.Observacion1);
            g7ContraAnuladosDataBase.setPOSOBSER(contratosAnulados.Observacion2);
            g7ContraAnuladosDataBase.setUNIDADES_PEDIDAS(contratosAnulados.UnidadesPedidas);
            g7ContraAnuladosDataBase.setUNIDADES_RECIBIDAS(contratosAnulados.UnidadesRecibidas);
            g7ContraAnuladosDataBase.setUNIDADES_PENDIENTES(contratosAnulados.UnidadesPendientes);
            return g7ContraAnuladosDataBase;
        }

        /// <summary>
        /// Builds an annulled-contract row from a live G7ProCon record. Unidades goes to UNIDADES
        /// and the three unit counters are copied as they are, so the annulled row holds the
        /// record's values at the moment of annulment.
        /// </summary>
        private G7ContraAnuladosDataBase objectToObjectDataBase2(G7ProCon proveedorContratos)
        {
            G7ContraAnuladosDataBase g7ContraAnuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
            g7ContraAnuladosDataBase.setCONTRCOD(proveedorContratos.ContrCod);
            g7ContraAnuladosDataBase.setEMIBCOD(proveedorContratos.EmibCod);
            g7ContraAnuladosDataBase.setARTCOD(proveedorContratos.ArtCod);
            g7ContraAnuladosDataBase.setOBRCOD(proveedorContratos.ObrCod);
            g7ContraAnuladosDataBase.setPRRCOD(proveedorContratos.PrrCod);
            g7ContraAnuladosDataBase.setFPCOD(proveedorContratos.FpCod);
            g7ContraAnuladosDataBase.setDESCUENT(proveedorContratos.DesCuent);
            g7ContraAnuladosDataBase.setIVA(proveedorContratos.Iva);
            g7ContraAnuladosDataBase.setRETENCIO(proveedorContratos.Retencio);
            g7ContraAnuladosDataBase.setANTICIPO(proveedorContratos.Anticipo);
            g7ContraAnuladosDataBase.setUNIDADES(proveedorContratos.Unidades);
            g7ContraAnuladosDataBase.setPRECIO(proveedorContratos.Precio);
            g7ContraAnuladosDataBase.setAVAL(proveedorContratos.Aval);
            g7ContraAnuladosDataBase.setPREOBSER(proveedorContratos.PreObser);
            g7ContraAnuladosDataBase.setPOSOBSER(proveedorContratos.PosObser);
            g7ContraAnuladosDataBase.setUNIDADES_PEDIDAS(proveedorContratos.UnidadesPedidas);
            g7ContraAnuladosDataBase.setUNIDADES_RECIBIDAS(proveedorContratos.UnidadesRecibidas);
            g7ContraAnuladosDataBase.setUNIDADES_PENDIENTES(proveedorContratos.UnidadesPendientes);
            return g7ContraAnuladosDataBase;
        }

        /// <summary>
        /// Passes the call to readContratosAnulados(long). That method already wraps its errors in
        /// OrathorException, so those errors are caught by the general handler here and wrapped
        /// once more.
        /// </summary>
        public BusinessContainer<ContratosAnulados> getContratosAnulados(long icontrato)
        {
            try
            {
                return readContratosAnulados(icontrato);
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lists the G7ProCon rows that the container's readContratosAnularse query returns for a
        /// contract code. These are the records anularContrato can take one at a time.
        /// </summary>
        public BusinessContainer<G7ProCon> readContratosAnularse(long icontrato)
        {
            G7ProConDataBaseContainer g7proconDataBaseContainer;
            try
            {
                g7proconDataBaseContainer = new G7ProConDataBaseContainer(dataBaseAccess);
                g7proconDataBaseContainer.readContratosAnularse(icontrato);

                BusinessContainer<G7ProCon> businessContainer = new BusinessContainer<G7ProCon>();
                IEnumerator enumerator = g7proconDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    G7ProConDataBase g7ProConDataBase = (G7ProConDataBase)enumerator.Current;                    
                    // Uses the G7ProCon overload of objectDataBaseToObject; overload resolution
                    // picks it from the G7ProConDataBase argument type.
                    businessContainer.Add(objectDataBaseToObject(g7ProConDataBase));
                }
                return businessContainer;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Annuls one supplier-contract record in four steps inside one transaction: write the
        /// annulled copy, delete the live record, adjust units through AcopNeceDataBase, and set
        /// the contract's estado to "Anulado". An error in any step rolls back all of them.
        /// </summary>
        public void anularContrato(G7ProCon proveedorContratos)
        {
            try
            {
                getInstance().beginTransaction();

                // The copy is built from the argument's own fields, not from a fresh read, so it
                // stores whatever values the caller's object holds.
                G7ContraAnuladosDataBase g7ContraAnuladosDataBase = objectToObjectDataBase2(proveedorContratos);
                g7ContraAnuladosDataBase.write();

                // The delete is keyed only by obra, empresa and articulo; ContrCod and PrrCod are
                // not set on this row object, so which rows deleteContrato removes depends on
                // those three values.
                G7ProConDataBase g7ProConDataBase = new G7ProConDataBase(dataBaseAccess);
                g7ProConDataBase.setObrCod(proveedorContratos.ObrCod);
                g7ProConDataBase.setEmibCod(proveedorContratos.EmibCod);
                g7ProConDataBase.setArtCod(proveedorContratos.ArtCod);
                g7ProConDataBase.deleteContrato();

                AcopNeceDataBase acopNeceDataBase = new AcopNeceDataBase(dataBaseAccess);
                // The record's pending units are passed to updateUnidadesPedidas together with
                // obra, empresa and articulo.
                acopNeceDataBase.setAnUnidad(proveedorContratos.UnidadesPendientes);
                acopNeceDataBase.setObrCod(proveedorContratos.ObrCod);
                // AnCapCod and AnDesCod are set to a single space and AnDesCon to 0 before the
                // update; these values are passed to updateUnidadesPedidas along with the others.
                acopNeceDataBase.setAnCapCod(" ");
                acopNeceDataBase.setAnDesCod(" ");
                acopNeceDataBase.setAnDesCon(0);
                acopNeceDataBase.setAnEmpCod(proveedorContratos.EmibCod);
                acopNeceDataBase.setAnArtCod(proveedorContratos.ArtCod);
                acopNeceDataBase.updateUnidadesPedidas();

                // Only CONTRCOD and ESTADO are set, so updateContrato works from the contract code
                // alone, without the date, obra or proveedor parts of the full key.
                G7ContraDataBase g7ContraDataBase = new G7ContraDataBase(dataBaseAccess);
                g7ContraDataBase.setCONTRCOD(proveedorContratos.ContrCod);
                g7ContraDataBase.setESTADO("Anulado");
                g7ContraDataBase.updateContrato();

                // The single commit makes the four steps take effect together. The catches below
                // roll back on any error thrown before this point.
                getInstance().commitTransaction();
            }
            catch (PersistenceException persistenceException)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /*
         * Se crean los métodos que hacen referencia a G7ProCon.
        */
        #region G7ProCons relacionados

        private G7ProCon objectDataBaseToObject(G7ProConDataBase g7ProConDataBase)
        {
            // Copies the G7ProCon row's columns into a new G7ProCon, covering codes, dates,
            // delivery days, payment terms, price, guarantee fields and observations, and marks it
            // Updated.
            G7ProCon proveedorContratos = new G7ProCon();
            proveedorContratos.ObrCod = g7ProConDataBase.getObrCod();
            proveedorContratos.PrrCod = g7ProConDataBase.getPrrCod();
            proveedorContratos.EmibCod = g7ProConDataBase.getEmibCod();
            proveedorContratos.ArtCod = g7ProConDataBase.getArtCod();
            proveedorContratos.ContrCod = g7ProConDataBase.getContrCod();
            proveedorContratos.FepeTiCi = g7ProConDataBase.getFepeTiCi();
            proveedorContratos.FereCePc = g7ProConDataBase.getFereCePc();
            proveedorContratos.DiasEntr = g7ProConDataBase.getDiasEntr();
            proveedorContratos.FpCod = g7ProConDataBase.getFpCod();
            proveedorContratos.DesCuent = g7ProConDataBase.getDesCuent();
            proveedorContratos.Iva = g7ProConDataBase.getIva();
            proveedorContratos.Retencio = g7ProConDataBase.getRetencio();
            proveedorContratos.Anticipo = g7ProConDataBase.getAnticipo();
            proveedorContratos.Unidades = g7ProConDataBase.getUnidades();
            proveedorContratos.Precio = g7ProConDataBase.getPrecio();
            proveedorContratos.Aval = g7ProConDataBase.getAval();
            proveedorContratos.AvalaCep = g7ProConDataBase.getAvalaCep();
            proveedorContratos.Propuest = g7ProConDataBase.getPropuest();
            proveedorContratos.Autoriza = g7ProConDataBase.getAutoriza();
            proveedorContratos.PreObser = g7ProConDataBase.getPreObser();
            proveedorContratos.PosObser = g7ProConDataBase.getPosObser();
            proveedorContratos.PersistenceState = PersistenceStateEnum.Updated;

            return proveedorContratos;
        }

        #endregion

        #region Reportes

        /// <summary>
        /// Builds a SortedList keyed by supplier code as Int64, in ascending order, whose value is
        /// an ArrayList of 18-column string arrays, one per article the supplier is linked to for
        /// the given obra and empresa.
        /// </summary>
        public System.Collections.SortedList getReporteComparativoProveedores(string codObra, string codEmpresa)
        {
            try
            {
                // The production budget code for the obra is fetched once and reused for every
                // price lookup below.
                System.Collections.SortedList lstRetorno = new System.Collections.SortedList();
                // Se obtiene el 'TPreCod' relacionado con la obra actual
                ObraPresDataBaseContainer obraPresDataBaseContainer = new ObraPresDataBaseContainer(dataBaseAccess);
                // codPresupuesto feeds the budget key of both the ParUnit and Pardesco lookups, so
                // every price comes from the same budget.
                string codPresupuesto = obraPresDataBaseContainer.getPresuProduccion(codObra);
                // Se cargan los proveedores, y sus propuestas, relacionados con los artículos presupuestados
                G7ProConDataBaseContainer pConDataBaseContainer = new G7ProConDataBaseContainer(dataBaseAccess);
                // The result maps each supplier code to an ArrayList of Elemento entries holding
                // article, unit code, type and unit quantity.
                System.Collections.SortedList lstProveedoresArticulos = pConDataBaseContainer.getProveedoresArticulos(codObra, codEmpresa);

                // Lista auxiliar para no repetir conexiones a DB
                System.Collections.SortedList lstUsados = new System.Collections.SortedList();

                // Runs in the key order of lstProveedoresArticulos, since it is a SortedList.
                foreach (System.Collections.DictionaryEntry dictionaryEntry in lstProveedoresArticulos)
                {
                    System.Collections.ArrayList lstArticulosProveedor = (System.Collections.ArrayList)dictionaryEntry.Value;
                    string codPrr = dictionaryEntry.Key.ToString();
                    // Lista con los presupuestos para el proveedor codPrr relacionados con esta obra
                    System.Collections.ArrayList lstPresupuestos = new System.Collections.ArrayList();
                    // Produces one output row per Elemento, so the number of rows per supplier
                    // equals the number of its articles.
                    for (int i = 0; i < lstArticulosProveedor.Count; i++)
                    {
                        Elemento elemento = (Elemento)lstArticulosProveedor[i];
                        string codArticulo = elemento.Articulo;
                        string codUnitario = elemento.Unitario;
                        string tipoUnitario = elemento.Tipo;
                        string unidades = elemento.Unidad;
                        // Obtencion de la informacion
                        ParUnitDataBase parUnitDataBase = new ParUnitDataBase(dataBaseAccess);
                        // New row objects for each article, so no values from the previous article
                        // remain in them.
                        PardescoDataBase pardescoDataBase = new PardescoDataBase(dataBaseAccess);
                        GArticulDataBase gArticulDataBase = new GArticulDataBase(dataBaseAccess);
                        // desUnitario and pPC2 keep these defaults when the budget lookup finds
                        // nothing; the budget total in column 5 then comes out as 0.
                        string desUnitario = string.Empty;
                        decimal pPC2 = 0;
                        // Obtencion de los precios de los unitarios o partidas
                        if (tipoUnitario != "PAR")
                        {
                            // Type "PAR" is read from Pardesco with getPardesPC2; any other type
                            // is read from ParUnit with getParUniPc. Both lookups use obra, budget
                            // code and unit code as the key.
                            parUnitDataBase.setObrCod(codObra);
                            parUnitDataBase.setTpreCod(codPresupuesto);
                            parUnitDataBase.setParUniCod(codUnitario);
                            if (parUnitDataBase.read())
                            {
                                desUnitario = parUnitDataBase.getParUniDes();
                                pPC2 = parUnitDataBase.getParUniPc();
                            }
                        }
                        else
                        {
                            pardescoDataBase.setObrCod(codObra);
                            pardescoDataBase.setTPreCod(codPresupuesto);
                            pardescoDataBase.setPardesCod(codUnitario);
                            if (pardescoDataBase.read())
                            {
                                desUnitario = pardescoDataBase.getPardesDes();
                                pPC2 = pardescoDataBase.getPardesPC2();
                            }
                        }

                        // Obtencion de la descripcion del articulo
                        string desArticulo = string.Empty;
                        // The article description is read by empresa and article code; when no
                        // article row exists it stays empty.
                        gArticulDataBase.setEMIBCOD(codEmpresa);
                        gArticulDataBase.setARTCOD(codArticulo);
                        if (gArticulDataBase.read())
                            desArticulo = gArticulDataBase.getARTDES();
                        // Información del proveedor
                        System.Collections.ArrayList lstDatosProveedor = new System.Collections.ArrayList();
                        // lstUsados caches supplier details by Int64 code, so getDatosProveedor
                        // runs at most once per supplier for the whole report. A non-numeric
                        // codPrr throws FormatException, which the general catch wraps.
                        if (lstUsados.ContainsKey(Convert.ToInt64(codPrr)))
                            lstDatosProveedor = (System.Collections.ArrayList)lstUsados[Convert.ToInt64(codPrr)];
                        else
                        {
                            lstDatosProveedor = getDatosProveedor(codPrr);
                            lstUsados.Add(Convert.ToInt64(codPrr), lstDatosProveedor);
                        }

                        // Obtención de la información de la propuesta del proveedor
                        G7ProConDataBase g7ProConDataBase = new G7ProConDataBase(dataBaseAccess);
                        // The supplier's offer is read by obra, supplier, empresa and article.
                        // Int32.Parse throws if the code does not fit in an int.
                        g7ProConDataBase.setObrCod(codObra);
                        g7ProConDataBase.setPrrCod(Int32.Parse(codPrr));
                        g7ProConDataBase.setEmibCod(codEmpresa);
                        g7ProConDataBase.setArtCod(codArticulo);
                        decimal dPrecio = 0;
                        decimal dDescuento = 0;
                        int iPropuesta = 0;
                        string sCodPago = string.Empty;
                        decimal dRetencion = 0;
                        decimal dAval = 0;

                        // When no offer row exists, price, discount, retention and guarantee stay
                        // 0, the proposal number stays 0 and the payment code stays empty, so the
                        // row still appears with zero totals.
                        if (g7ProConDataBase.read())
                        {
                            dPrecio = g7ProConDataBase.getPrecio();
                            dDescuento = g7ProConDataBase.getDesCuent();
                            iPropuesta = g7ProConDataBase.getPropuest();
                            sCodPago = g7ProConDataBase.getFpCod();
                            dRetencion = g7ProConDataBase.getRetencio();
                            dAval = g7ProConDataBase.getAval();
                        }

                        // Column positions are fixed, 0 to 17, as listed in the comments beside
                        // each assignment. Whatever reads the report depends on this order.
                        string[] elem = new string[18];
                        elem[0] = codArticulo;          // 0.Ref. Articulo       (Ej: PC01)
                        elem[1] = desArticulo;          // 1.Des. Articulo       (Ej: Partida Presupuestaria 1)
                        elem[2] = codUnitario;          // 2.Ref. Unitario       (Ej: C12N11)
                        elem[3] = desUnitario;          // 3.Des. Unitario       (Ej: Excavación en zanjas y pozos)
                        // Decimal.Parse uses the current culture, so the unit text must use that
                        // culture's decimal separator. For example, "3" with pPC2 = 50 gives a
                        // budget total of 150.
                        decimal iUnidades = Decimal.Parse(unidades);
                        decimal dTotalPC2 = iUnidades * pPC2;
                        elem[4] = unidades;             // 4.Unidades            (Ej: 48.26)
                        elem[5] = dTotalPC2.ToString(); // 5.Total Proveedor Cli (Ej: --)
                        elem[6] = codPrr;               // 6.Ref. Proveedor
                        elem[7] = (string)lstDatosProveedor[0];  // 7.Nombre Proveedor
                        elem[8] = (string)lstDatosProveedor[1];  // 8.Telefono Proveedor
                        elem[9] = (string)lstDatosProveedor[2];  // 9.Fax Proveedor
                        elem[10] = (string)lstDatosProveedor[3]; // 10.Contacto Proveedor (Ej: --) 
                        elem[11] = dPrecio.ToString();           // 11.Precio             (Ej: 239.40)
                        elem[12] = dDescuento.ToString();        // 12.Descuento          (Ej: 5)
                        // Descuento is treated as a percentage: with price 200 and discount 10,
                        // the discounted price is 200 × (1 − 10/100) = 180, and with 3 units the
                        // supplier total is 540.
                        decimal dPrecioDescuento = dPrecio * (1 - dDescuento / 100);
                        decimal dTotalProveedor = iUnidades * dPrecioDescuento;
                        elem[13] = dTotalProveedor.ToString();   // 13.Total Proveedor    (Ej: 10558.29)
                        elem[14] = iPropuesta.ToString();        // 14.Propuesta          (Ej: --)
                        elem[15] = sCodPago;                     // 15.Ref. Forma pago    (Ej: 2)
                        elem[16] = dRetencion.ToString();        // 16.Retencion          (Ej: 0.25)
                        elem[17] = dAval.ToString();             // 17.Aval               (Ej: 0)
                        lstPresupuestos.Add(elem);
                    }

                    // SortedList.Add throws ArgumentException on a duplicate key. Each key here
                    // comes from a separate entry of lstProveedoresArticulos converted to Int64.
                    lstRetorno.Add(Convert.ToInt64(codPrr), lstPresupuestos);
                }

                return lstRetorno;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Retorna los datos del proveedor indicado como parámetro
        /// </summary>
        /// <param name="codProveedor">Referencia del proveedor</param>
        /// <returns>ArrayList. 0.Nombre proveedores, 1.Telf., 2.Fax, 3.Persona de contacto (Comercial)</returns>
        private System.Collections.ArrayList getDatosProveedor(string codProveedor)
        {
            // Always returns exactly four strings in the order name, phone, fax, contact. Missing
            // data gives empty strings, so the report can index 0 to 3 without checking.
            try
            {
                System.Collections.ArrayList lstRetorno = new System.Collections.ArrayList();
                string sNomProveedor = string.Empty;
                string sTelfProveedor = string.Empty;
                string sFaxProveedor = string.Empty;
                string sContacto = string.Empty;

                // Obtención de la información del proveedor
                ReProDataBase reProDataBase = new ReProDataBase(dataBaseAccess);
                // Int32.Parse throws on a code that is non-numeric or out of range; the general
                // catch wraps that error.
                reProDataBase.setPRRCOD(Int32.Parse(codProveedor));
                // When the supplier row is missing, all four values stay empty and the contact
                // lookup is skipped.
                if (reProDataBase.read())
                {
                    sNomProveedor = reProDataBase.getNombreCompleto();
                    sTelfProveedor = reProDataBase.getPRRTEL();
                    sFaxProveedor = reProDataBase.getPRRFAX();
                    // The contact is only looked up once the supplier row has been found.
                    sContacto = getContactoProveedor(codProveedor);                    
                }

                lstRetorno.Add(sNomProveedor);
                lstRetorno.Add(sTelfProveedor);
                lstRetorno.Add(sFaxProveedor);
                lstRetorno.Add(sContacto);

                return lstRetorno;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Obtiene el nombre de la persona de contacto del proveedor para suministrar
        /// </summary>
        /// <param name="codProvedor">Código de proveedor</param>
        /// <returns>string. El nombre de la persona de contacto (en principio, debería ser a nivel Comercial/Suministros)</returns>
        private string getContactoProveedor(string codProvedor)
        {
            // Returns the first contact name that is not empty among the rows the container loads
            // for the supplier, or an empty string when there is none.
            try
            {
                // Busqueda del compercail con el que se ha contactado
                ProContaDataBaseContainer proContaDataBaseContainer = new ProContaDataBaseContainer(dataBaseAccess);
                // The container fills itself with the supplier's contact rows, which the indexer
                // then reads by position.
                proContaDataBaseContainer.getContactoProveedor(int.Parse(codProvedor));
                // The rows are checked in the container's order, and the loop stops at the first
                // non-empty PRRCNOM, so later contacts are never examined.
                for (int j = 0; j < proContaDataBaseContainer.Count; j++)
                {
                    ProContaDataBase proContaDataBase = (ProContaDataBase)proContaDataBaseContainer[j];
                    // Si hay un comercial con el que se ha contactado se obtiene y fuera el bucle
                    if (!proContaDataBase.getPRRCNOM().Equals(string.Empty))
                        return proContaDataBase.getPRRCNOM();
                }

                // Reached when there are no rows or every name is empty; the report then shows an
                // empty contact column.
                return string.Empty;
            }
            catch (PersistenceException persistenceException)
            {
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion
    }
}
