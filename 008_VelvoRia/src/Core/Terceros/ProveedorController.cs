/*
 * Business logic for suppliers, split into two models that share one supplier table:
 * ProveedorOrathor, which carries company accounts, financial rows and delegations and can be
 * pushed to a CRM, and ProveedorBCtl, whose operations also come wrapped as BusinessResult
 * objects. Each read maps a ReProDataBase row through readCommonAttributesFromObjectDataBase and
 * then fills postal, province, country and description text in ReadExternalAttributes. Each save
 * validates, opens a transaction through getInstance(), writes the supplier row, applies every
 * child by its PersistenceState, commits, and only then marks the objects Unchanged. Contacts,
 * accounts, financial rows, addresses and SRI rows also have their own exists, read, write, delete
 * and lock methods.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using VelvoRia.Core;
using VelvoRia.Core.API;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

using Zalvovex.WcfBusinessLogicClientAccess;

#endregion

namespace VelvoRia.Core.Terceros
{
	/// <summary>
	/// Lógica de negocio de la clase Proveedor
	/// </summary>
	internal class ProveedorController : BaseController
	{
        #region Contructor

        /// <summary>
        /// Passes both arguments to BaseController; every persistence object built in the methods
        /// below is created with this.dataBaseAccess, and the API controllers and result helpers
        /// also receive this.commonAttributes.
        /// </summary>
        public ProveedorController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
            
        }

        #endregion

        #region ProveedorOrathor

		#region Exists/Read

		/// <summary>
		/// Returns a new, unsaved supplier; writeProveedorOrathorWithoutCRMCall later assigns its
		/// Codigo from the supplier sequence, so any code set on it before the write is replaced.
		/// </summary>
		public ProveedorOrathor createProveedorOrathor()
		{
			return new ProveedorOrathor();
		}

		/// <summary>
		/// Both overloads test only whether a supplier row with this code exists, through
		/// existsProveedor; children, validation state and the CRM are not looked at.
		/// </summary>
		public bool existsProveedorOrathor(ProveedorOrathor proveedor)
		{
			return this.existsProveedor(proveedor.Codigo);
		}

		public bool existsProveedorOrathor(int codigo)
		{
			return this.existsProveedor(codigo);
		}

        /// <summary>
        /// Passes the code and the fiscal ID together to existsProveedorByDni, which hands both to
        /// ReProDataBase.exists2; how the pair is matched is decided inside that persistence
        /// method.
        /// </summary>
        public bool existsProveedorOrathorByDni(int codigo,string dni)
        {
            return this.existsProveedorByDni(codigo,dni);
        }
		#endregion

		#region Read

		/// <summary>
		/// Reads by the object's Codigo alone; every other value on the passed object is ignored
		/// and a new, fully loaded object is returned in its place.
		/// </summary>
		public ProveedorOrathor readProveedorOrathor(ProveedorOrathor objProveedor)
		{
			return this.readProveedorOrathor(objProveedor.Codigo);
		}

		/// <summary>
		/// Returns null when no supplier row has this code. Otherwise the header is loaded first,
		/// then the six child collections, then the postal and description text, and setUnchanged
		/// is called last, so the values filled while loading do not leave the object looking
		/// edited to the save methods.
		/// </summary>
		public ProveedorOrathor readProveedorOrathor(int codigo)
		{
			try
			{
				// readProveedor builds its object through objectDataBaseToObject(ReProDataBase),
				// which always creates a ProveedorOrathor, so this cast holds for every row it
				// returns.
				ProveedorOrathor proveedor = (ProveedorOrathor)this.readProveedor(codigo);

				if (proveedor != null)
				{
					proveedor.ProveedorContactos = this.readContactosByProveedor(codigo);
					proveedor.ProveedorRentas    = this.readRentasByProveedor(codigo);
					// Files are read through the instance object rather than through a method of
					// this class, unlike the other five lists.
					proveedor.ProveedorArchivos  = this.getInstance().readProveedorArchivoByProveedor(codigo);
					proveedor.ProveedorCuentas   = this.readCuentasByProveedor(codigo);
					proveedor.ProveedorFinancieros  = this.readFinancierosByProveedor(codigo);
					// Addresses are loaded into ProveedorDelegaciones, the list that the Orathor
					// validation, save and delete loops walk by state.
					proveedor.ProveedorDelegaciones = this.readDelegacionesByProveedor(codigo);

					this.ReadExternalAttributes(proveedor);
					
					proveedor.setUnchanged();
				}

				return proveedor;
			}
			catch (PersistenceException persEx)
			{
				// Both catches wrap the error in OrathorException, so a caller sees one exception
				// type whether the database layer or a lookup failed.
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}
		#endregion

		#region Validation

		/// <summary>
		/// Validates every child in the account, financial and delegation lists that is neither
		/// Unchanged nor Deleted, so New, Changed and MarkedForDeletion children are all checked
		/// here. The flag is only ever lowered and the loops never stop early, so each invalid
		/// child records its own errors before the supplier itself is checked.
		/// </summary>
		public bool isValidProveedorOrathor(ProveedorOrathor proveedor)
		{
			bool objValidos = true;

			// The three lists are walked without null checks, and foreach over a null list throws,
			// so the supplier has to arrive with all three set, as readProveedorOrathor leaves
			// them.
			foreach (ProveedorCuenta pro in proveedor.ProveedorCuentas)
			{
				if (pro.PersistenceState != PersistenceStateEnum.Deleted
					&& pro.PersistenceState != PersistenceStateEnum.Unchanged)
				{
					// Calls the account's own IsValid, not isValidProveedorCuenta, so the company,
					// tax, bank and agency lookups run later, inside writeProveedorCuentaInternal
					// and updateProveedorCuentaInternal.
					if (!pro.IsValid())
						objValidos = false;
				}
			}

			foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
			{
				if (fin.PersistenceState != PersistenceStateEnum.Deleted
					&& fin.PersistenceState != PersistenceStateEnum.Unchanged)
				{
					if (!fin.IsValid())
						objValidos = false;
				}
			}

			foreach (ProveedorDireccion pro in proveedor.ProveedorDelegaciones)
			{
				if (pro.PersistenceState != PersistenceStateEnum.Deleted
					&& pro.PersistenceState != PersistenceStateEnum.Unchanged)
				{
					if (!pro.IsValid())
						objValidos = false;
				}
			}

			// The child result is passed in so isValidProveedor can add the contact, SRI and
			// header checks to it; a failing header returns false whatever the children gave.
			objValidos = this.isValidProveedor(proveedor, objValidos);

			return objValidos;
		}
		#endregion

		#region Update

        /// <summary>
        /// Validates, saves through updateProveedorOrathorWithoutCRMCall and then sends to the CRM
        /// on the caller's thread, so the caller waits for the CRM. An invalid supplier is
        /// neither saved nor sent, and no exception is raised; the errors stay on the object.
        /// </summary>
        public void updateProveedorOrathor(ProveedorOrathor proveedor)
        {
            if (this.isValidProveedorOrathor(proveedor))
            {
                try
                {
					// The database work is finished and committed before the CRM push starts, so
					// nothing that happens during the push can undo the saved supplier.
					this.updateProveedorOrathorWithoutCRMCall(proveedor);

                    // Elegemos en que momento nos salimos deviendo a si tenemos la api on o off, sin que el cliente se de cuenta.
                    // Asi de esta forma, que no tiene por que utilizar la api, el cliente no se entera.
                    // The CRM push runs on the caller's thread, so this method returns after it
                    // ends. The caller's object is handed to the push, which copies it before
                    // using it.
                    this.ApiExecuteSupplierOrathorSave(proveedor);
                }
                catch (PersistenceException persEx)
                {
                    // Errors from updateProveedorOrathorWithoutCRMCall arrive here already rolled
                    // back and wrapped as OrathorException; they land in the general catch, which
                    // rolls back again and wraps them a second time.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Saves the whole Orathor supplier graph in one transaction without any CRM call, so data
        /// that came from the CRM is not sent back to it. Steps: keep the stored external code when
        /// the caller's is blank, resolve the postal code, open the transaction, update the header,
        /// apply contacts, addresses, SRI rows, images and files, then accounts, financial rows and
        /// delegations by state, commit, mark everything Unchanged and refresh the lookup text. An
        /// invalid supplier returns without writing or throwing.
        /// </summary>
        public void updateProveedorOrathorWithoutCRMCall(ProveedorOrathor proveedor)
        {
            if (this.isValidProveedorOrathor(proveedor))
            {
                try
                {
					// A blank external code, either empty or a single space, is replaced by the
					// one stored for this supplier, so a caller that never loaded CodigoExterno
					// does not write a blank over the CRM link. A null CodigoExterno does not
					// match either test and is written as it is.
					if (proveedor.CodigoExterno == "" || proveedor.CodigoExterno == " ")
						proveedor.CodigoExterno = this.readProveedorOrathor(proveedor.Codigo).CodigoExterno;

                    // Runs before beginTransaction, outside the transaction opened next, so the
                    // supplier row written below already carries the resolved CodPostal id.
                    this.savePostalCode(proveedor);

                    this.getInstance().beginTransaction();

                    //Proveedor
                    ReProDataBase proveedorDataBase = this.objectToObjectDataBase(proveedor);
                    // The header row is built from every mapped field, including the Orathor-only
                    // ones and, through objectToObjectDataBase, a generated fiscal ID when Dni is
                    // blank.
                    proveedorDataBase.update();
                    // Applies contacts, ProveedorDirecciones, SRI rows, images and files by their
                    // state before the three Orathor-only lists below.
                    this.updateProveedorInternal(proveedor);

                    //ProveedorCuenta
                    foreach (ProveedorCuenta cue in proveedor.ProveedorCuentas)
                    {
                        // Deleted and MarkedForDeletion both remove the row keyed by supplier and
                        // company; Changed updates, New inserts, and Unchanged or any other state
                        // is left alone. The same four-way dispatch is used for the financial rows
                        // and delegations below.
                        switch (cue.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                this.deleteProveedorCuentaInternal(cue.CodProveedor, cue.CodEmpresa);
                                break;
                            case PersistenceStateEnum.MarkedForDeletion:
                                this.deleteProveedorCuentaInternal(cue.CodProveedor, cue.CodEmpresa);
                                break;
                            case PersistenceStateEnum.Changed:
                                // updateProveedorCuentaInternal runs isValidProveedorCuenta again
                                // and skips the update when it fails, with no exception, so the
                                // transaction still commits without that account's changes.
                                this.updateProveedorCuentaInternal(cue);
                                break;
                            case PersistenceStateEnum.New:
                                // The insert happens only when no account row exists yet for this
                                // supplier and company and the supplier row itself exists; in any
                                // other case nothing is written.
                                this.writeProveedorCuentaInternal(cue);
                                break;
                            default:
                                break;
                        }
                    }

                    //ProveedorFinanciero
                    foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
                    {
                        switch (fin.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                // Financial rows, like accounts, are keyed by supplier code and
                                // company code, so one supplier holds at most one such row per
                                // company.
                                this.deleteProveedorFinancieroInternal(fin.CodProveedor, fin.CodEmpresa);
                                break;
                            case PersistenceStateEnum.MarkedForDeletion:
                                this.deleteProveedorFinancieroInternal(fin.CodProveedor, fin.CodEmpresa);
                                break;
                            case PersistenceStateEnum.Changed:
                                this.updateProveedorFinancieroInternal(fin);
                                break;
                            case PersistenceStateEnum.New:
                                this.writeProveedorFinancieroInternal(fin);
                                break;
                            default:
                                break;
                        }
                    }

                    //ProveedorDelegacion
                    foreach (ProveedorDireccion del in proveedor.ProveedorDelegaciones)
                    {
                        switch (del.PersistenceState)
                        {
                            case PersistenceStateEnum.Deleted:
                                // Delegations are keyed by supplier code and CodDireccion, so two
                                // delegations with the same CodDireccion act on the same row.
                                this.deleteProveedorDireccionInternal(del.CodProveedor, del.CodDireccion);
                                break;
                            case PersistenceStateEnum.MarkedForDeletion:
                                this.deleteProveedorDireccionInternal(del.CodProveedor, del.CodDireccion);
                                break;
                            case PersistenceStateEnum.Changed:
                                this.updateProveedorDireccionInternal(del);
                                break;
                            case PersistenceStateEnum.New:
                                // Like accounts, a new delegation is inserted only when its key is
                                // free and the supplier row exists.
                                this.writeProveedorDireccionInternal(del);
                                break;
                            default:
                                break;
                        }
                    }

                    // States are reset only after commit, so a failure leaves every object with
                    // its pending state and the same save can be called again.
                    this.getInstance().commitTransaction();
                    // Every child below becomes Unchanged whatever its previous state, including
                    // children whose rows were just deleted, which stay in their lists.
                    proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

                    foreach (ProveedorCuenta cue in proveedor.ProveedorCuentas)
                    {
                        cue.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
                    {
                        fin.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ProveedorDireccion del in proveedor.ProveedorDelegaciones)
                    {
                        del.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    // Contacts, SRI rows and files were saved by updateProveedorInternal, so their
                    // states are reset here together with the Orathor lists.
                    foreach (ProveedorContacto pro in proveedor.ProveedorContactos)
                    {
                        pro.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ProveedorSRI pro in proveedor.ProveedorRentas)
                    {
                        pro.PersistenceState = PersistenceStateEnum.Unchanged;
                    }

                    foreach (ArchivoTercero pro in proveedor.ProveedorArchivos)
                    {
                        pro.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                    
                    //Lectura final de objetos.
                    this.ReadExternalAttributes(proveedor);
                }
                catch (PersistenceException persEx)
                {
                    // Any failure rolls back the whole graph; since the states were not reset yet,
                    // the object still shows what was pending.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        
		#endregion

		#region Write/Delete

		/// <summary>
		/// Inserts through writeProveedorOrathorWithoutCRMCall, then validates again and, if valid,
		/// pushes to the CRM. The write step assigns Codigo first, so the push sees the new code;
		/// an invalid supplier is neither written nor pushed and its errors stay on the object.
		/// </summary>
		public void writeProveedorOrathor(ProveedorOrathor proveedor)
		{
			// Elegemos en que momento nos salimos deviendo a si tenemos la api on o off, sin que el cliente se de cuenta.
			// Asi de esta forma, que no tiene por que utilizar la api, el cliente no se entera.
			this.writeProveedorOrathorWithoutCRMCall(proveedor);

			// The second check sees the same object as the first, so a supplier that was refused
			// by the write step is not pushed either.
			if (this.isValidProveedorOrathor(proveedor))
			{
				try
				{
					// The CRM push runs on the caller's thread, as with update.
					this.ApiExecuteSupplierOrathorSave(proveedor);
				}
				catch (PersistenceException persEx)
				{
					this.getInstance().rollbackTransaction();
					// PropagateToUI selects the action: SHOW_MESSAGE, with the message also added
					// as an error on Codigo, or THROW_TO_LOG, where it is only passed on for
					// logging.
					ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

					if (persEx.PropagateToUI)
						proveedor.AddExternalError("Codigo", persEx.Message);
					throw new OrathorException(persEx.Message, persEx, action);
				}
				catch (Exception ex)
				{
					this.getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Inserts a new Orathor supplier and its New children in one transaction with no CRM call.
		/// Only children in state New are written, each first given the supplier code, and the
		/// supplier counter row is set to the new code in the same transaction. Other child states
		/// are ignored, since nothing exists yet to update or delete.
		/// </summary>
		public void writeProveedorOrathorWithoutCRMCall(ProveedorOrathor proveedor)
		{
			// The sequence is read outside any transaction and before validation, so even a
			// supplier that then fails validation has its Codigo replaced on the object.
			int proSec = this.getProveedorSec();

			// A sequence value of 0 gives code 1; any other value is used as it is, so 57 gives
			// Codigo 57.
			proveedor.Codigo = proSec == 0 ? 1 : proSec;

			if (this.isValidProveedorOrathor(proveedor))
			{
				try
				{
					// Resolves the postal id before the transaction opens, as on the update path.
					this.savePostalCode(proveedor);

					this.getInstance().beginTransaction();

					//Proveedor
					ReProDataBase proveedorDataBase = this.objectToObjectDataBase(proveedor);
					// write() inserts the header; objectToObjectDataBase fills a generated fiscal
					// ID when Dni is blank, so a supplier can be saved without one.
					proveedorDataBase.write();
					// Writes the new code into the counter row (CONTPRO) inside the same
					// transaction as the insert.
					this.updateContadorProveedorInternal(proveedor);
					// Inserts contacts, ProveedorDirecciones, SRI rows and files; contacts and SRI
					// rows receive numbers from their sequences, replacing the 1, 2, 3 assigned
					// inside writeProveedorInternal.
					this.writeProveedorInternal(proveedor);

					//Cuenta
					foreach (ProveedorCuenta cue in proveedor.ProveedorCuentas)
					{
						// Children in any other state are skipped on insert, since a new supplier
						// has no existing child rows to update or delete.
						if (cue.PersistenceState == PersistenceStateEnum.New)
						{
							// The child receives the code assigned above just before its insert; a
							// code set earlier by the caller is replaced.
							cue.CodProveedor = proveedor.Codigo;
							this.writeProveedorCuentaInternal(cue);
						}
					}

					//Financiero
					foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
					{
						if (fin.PersistenceState == PersistenceStateEnum.New)
						{
							fin.CodProveedor = proveedor.Codigo;
							this.writeProveedorFinancieroInternal(fin);
						}
					}

					//Delegacione
					foreach (ProveedorDireccion del in proveedor.ProveedorDelegaciones)
					{
						if (del.PersistenceState == PersistenceStateEnum.New)
						{
							del.CodProveedor = proveedor.Codigo;
							this.writeProveedorDireccionInternal(del);
						}
					}

					// EL REST SE GRABA, TAMBIEN PARA DEJAR LOS OBJETOS EN ESTADO UNCHANGED
					this.getInstance().commitTransaction();
					// Unlike the update path, only children that were New change state; a child
					// that was Changed or MarkedForDeletion keeps that state after the insert.
					proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

					foreach (ProveedorCuenta cue in proveedor.ProveedorCuentas)
					{
						if (cue.PersistenceState == PersistenceStateEnum.New)
						{
							cue.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
					{
						if (fin.PersistenceState == PersistenceStateEnum.New)
						{
							fin.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					foreach (ProveedorDireccion del in proveedor.ProveedorDelegaciones)
					{
						if (del.PersistenceState == PersistenceStateEnum.New)
						{
							del.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					foreach (ProveedorContacto pro in proveedor.ProveedorContactos)
					{
						if (pro.PersistenceState == PersistenceStateEnum.New)
						{
							pro.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					foreach (ProveedorSRI pro in proveedor.ProveedorRentas)
					{
						if (pro.PersistenceState == PersistenceStateEnum.New)
						{
							pro.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					foreach (ArchivoTercero pro in proveedor.ProveedorArchivos)
					{
						if (pro.PersistenceState == PersistenceStateEnum.New)
						{
							pro.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					//Lectura final de objetos.
					this.ReadExternalAttributes(proveedor);
				}
				catch (PersistenceException persEx)
				{
					// Same handling as writeProveedorOrathor: the message is attached to Codigo
					// only when the exception is meant for the user.
					this.getInstance().rollbackTransaction();
					ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

					if (persEx.PropagateToUI)
						 proveedor.AddExternalError("Codigo", persEx.Message);

					throw new OrathorException(persEx.Message, persEx, action);
				}
				catch (Exception ex)
				{
					this.getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Makes sure CodPostal holds a postal-code id before the row is written. With a non-zero
		/// id the postal code, town, province and country text is reloaded from that id, replacing
		/// whatever the caller typed; with id 0 the typed text goes to saveDataCodigoPostal and the
		/// returned id and text are copied back.
		/// </summary>
		private void savePostalCode(ProveedorOrathor proveedorOrathor)
		{
			try
			{
				if (proveedorOrathor.CodPostal != 0)
				{
					// ReadExternalAttributes also calls setUnchanged on the supplier when the
					// postal code is found; the save methods that call this write the row whatever
					// the state.
					this.ReadExternalAttributes(proveedorOrathor);
				}
				else
				{
					// Example: CodPostal 0 with CodigoPostal, CodigoPais and Poblacion typed in;
					// the call returns a CodigoPostalInfo whose CodigoPostalId becomes the
					// CodPostal stored on the supplier row.
					CodigoPostalInfo codigoPostalInfo = new CodigoPostalInfo();

					codigoPostalInfo.CodigoPostal = proveedorOrathor.CodigoPostal;
					codigoPostalInfo.CodPais = proveedorOrathor.CodigoPais;
					codigoPostalInfo.NomPais = proveedorOrathor.Pais;
					codigoPostalInfo.CodProvincia = proveedorOrathor.CodigoProvincia;
					codigoPostalInfo.NomProvincia = proveedorOrathor.Provincia;
					codigoPostalInfo.Poblacion = proveedorOrathor.Poblacion;

					codigoPostalInfo = this.getInstance().saveDataCodigoPostal(codigoPostalInfo);
					proveedorOrathor.CodPostal = codigoPostalInfo.CodigoPostalId;

					// The text fields are copied back from the result as well, so the supplier
					// carries the same values as the postal-code record it now points to.
					proveedorOrathor.CodigoPostal = codigoPostalInfo.CodigoPostal;
					proveedorOrathor.CodigoPais = codigoPostalInfo.CodPais;
					proveedorOrathor.Pais = codigoPostalInfo.NomPais;
					proveedorOrathor.CodigoProvincia = codigoPostalInfo.CodProvincia;
					proveedorOrathor.Provincia = codigoPostalInfo.NomProvincia;
					proveedorOrathor.Poblacion = codigoPostalInfo.Poblacion;
				}
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Runs on the caller's thread after a save. It works on a new ProveedorOrathor filled by
		/// Copy, not on the caller's object. Nothing is sent unless the API object
		/// SupplierOrathor/Save is enabled. Any failure goes to EnviarEmailErrorApi and is never
		/// rethrown, so the save that called it is not failed by the CRM.
		/// </summary>
		private void ApiExecuteSupplierOrathorSave(ProveedorOrathor proveedorTemp)
		{
			// Created outside the try so the catch can still name the supplier in the error mail,
			// even when Copy itself fails.
			ProveedorOrathor proveedorOrathor = new ProveedorOrathor();

			try
			{
				proveedorOrathor.Copy(proveedorTemp);

				//Lectura final de objetos.
				this.ReadExternalAttributes(proveedorOrathor);

				#region AccountOrathor - Envía a crm cuentas al guardar la ficha de proveedor

				// isEnabledApiObjects("SupplierOrathor", "Save") is the switch; when it is off,
				// this method only makes the copy and fills its lookup text, and sends nothing.
				if (this.getInstance().isEnabledApiObjects("SupplierOrathor", "Save"))
				{
					// saveCuentaCrm returns IsSuccess false without calling the CRM when the
					// stored account already matches, so no row update follows in that case.
					BusinessResult result = this.saveCuentaCrm(proveedorOrathor);

					if (result.IsSuccess)
					{
						// The first primary-key value returned by the CRM becomes the external
						// code; only the copy receives it, so the caller's object keeps its old
						// CodigoExterno until it is read again.
						proveedorOrathor.CodigoExterno = result.PrimaryKey[0].Value;

						ReProDataBase proveedorDataBase = this.objectToObjectDataBase(proveedorOrathor);
						// Rewrites the whole supplier row from the copy, not only the external
						// code, and this method opens no transaction around the write.
						proveedorDataBase.update();
					}
				}
				#endregion
			}
			catch (Exception e)
			{
				ApiObjectsController accessApi = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes);
				// The message uses <br> tags as line breaks, so it is built to be read as HTML.
				accessApi.EnviarEmailErrorApi("SaveAccountFromSupplierOrathorUpdate: <br>Account has not been saved sucesfully. <br><br> Exception.Message: " + e.Message + "<br>Supplier: " + proveedorOrathor.NombreCompleto);
			}
		}

		/// <summary>
		/// Removes the CRM account linked through CodigoExterno when the API object
		/// SupplierOrathor/Delete is enabled. deleteProveedorOrathor starts it through BeginInvoke
		/// after the local delete has committed, and it works on a copy made at its start.
		/// Exceptions are mailed through EnviarEmailErrorApi and never rethrown.
		/// </summary>
		private void ApiExecuteSupplierOrathorDelete(ProveedorOrathor proveedorTemp)
		{
			ProveedorOrathor proveedorOrathor = new ProveedorOrathor();

			try
			{
				proveedorOrathor.Copy(proveedorTemp);

				#region AccountOrathor - Elimina la Cuenta de crm cuentas al eliminar el proveedor
				if (this.getInstance().isEnabledApiObjects("SupplierOrathor", "Delete"))
				{
					// The URL comes from this controller, and the API key from a second
					// ApiObjectsController built on the same access and attributes.
					ApiObjectsController accessApi = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes);

					// Eliminamos la Cuenta
					ServiceAccess.BrickControlService(accessApi.getUrlApiBrickControl()).AccountsDelete(proveedorOrathor.CodigoExterno, new ApiObjectsController(this.dataBaseAccess, this.commonAttributes).getApiKey());
				}
				#endregion
			}
			catch (Exception e)
			{
				ApiObjectsController accessApi = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes);
				accessApi.EnviarEmailErrorApi("DeleteAccountFromSupplierOrathor: <br>Account has not been deleted sucesfully. <br><br> Exception.Message: " + e.Message + "<br>Supplier: " + proveedorOrathor.NombreCompleto);
			}
		}

		/// <summary>
		/// Builds the CRM account for a supplier and sends it with AccountsSave. With an external
		/// code the current CRM account is fetched and updated; without one, or when the fetch
		/// reports no success, a new account is built with the local supplier code as its external
		/// code and the account type from parameters. If the fetched account already matches all
		/// eleven compared fields, nothing is sent and IsSuccess false is returned.
		/// </summary>
		private BusinessResult saveCuentaCrm(ProveedorOrathor proveedorOrathor)
		{
			try
			{
				BusinessReadResult<CrmCuentas> businessResult = new BusinessReadResult<CrmCuentas>();
				CrmCuentas crmCuenta;

				ApiObjectsController accessApi = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes);

				// Trim is called on CodigoExterno directly, so a null external code throws here;
				// the exception is wrapped and, when this runs from ApiExecuteSupplierOrathorSave,
				// ends up in the error mail.
				if (proveedorOrathor.CodigoExterno.Trim() != "")
				{
					businessResult = ServiceAccess.BrickControlService(accessApi.getUrlApiBrickControl()).AccountsGet(proveedorOrathor.CodigoExterno, accessApi.getApiKey());
				}
				else
				{
					// Forcing IsSuccess false sends a supplier with no link down the new-account
					// branch below.
					businessResult.IsSuccess = false;
				}

				if (businessResult.IsSuccess)
				{
					//Lectura final de objetos.
					this.ReadExternalAttributes(proveedorOrathor);

					// Only the first returned account is used.
					crmCuenta = businessResult.Objects[0];
					// Values are compared trimmed, so extra spaces alone never cause a send. Web
					// is compared with the supplier's Telex field, the same pairing used in the
					// mapping below.
					if ((crmCuenta.Nombre.Trim() == proveedorOrathor.NombreCompleto.Trim())
						&& (crmCuenta.IdFiscal.Trim() == proveedorOrathor.Dni.Trim())
						&& (crmCuenta.DireccionFactura.Trim() == proveedorOrathor.Direccion.Trim())
						&& (crmCuenta.FacturaCodigoPostalReal.Trim() == proveedorOrathor.CodigoPostal.Trim())
						&& (crmCuenta.FacturaPoblacion.Trim() == proveedorOrathor.Poblacion.Trim())
						&& (crmCuenta.FacturaNombreProvincia.Trim() == proveedorOrathor.Provincia.Trim())
						&& (crmCuenta.FacturaNombrePais.Trim() == proveedorOrathor.Pais.Trim())
						&& (crmCuenta.Telefono.Trim() == proveedorOrathor.Telefono.Trim())
						&& (crmCuenta.Fax.Trim() == proveedorOrathor.Fax.Trim())
						&& (crmCuenta.Mail.Trim() == proveedorOrathor.Email.Trim())
						&& (crmCuenta.Web.Trim() == proveedorOrathor.Telex.Trim())
						)
						return new BusinessResult { IsSuccess = false };
				}
				else
				{
					crmCuenta = new CrmCuentas();
					// The parameter value is split on '|' and only its first part is used; for a
					// value "12|x" the account type becomes 12. An empty first part leaves
					// TipoCuenta as the new object set it, while a non-numeric first part makes
					// TryParse give 0, which is then assigned.
					string[] paramsType = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes).getApiObjectsParameters("Account", "AccountType-SuppliersID").Split('|');
					long accountType;
					long.TryParse(paramsType[0], out accountType);
					if (paramsType[0] != "")
						crmCuenta.TipoCuenta = accountType;

					// Gives the CRM the local supplier code as its external code;
					// saveProveedorOrathorFromAccount and deleteProveedorOrathorFromAccount parse
					// it back to find the supplier.
					crmCuenta.CodigoExterno = Convert.ToString(proveedorOrathor.Codigo);
				}

				// Both branches overwrite the same fields, so a fetched account keeps its other
				// CRM values while a new one carries only these and, possibly, the account type.
				crmCuenta.Nombre = proveedorOrathor.NombreCompleto;
				crmCuenta.IdFiscal = proveedorOrathor.Dni;
				crmCuenta.DireccionFactura = proveedorOrathor.Direccion;
				crmCuenta.FacturaCodigoPostalReal = proveedorOrathor.CodigoPostal;
				crmCuenta.FacturaPoblacion = proveedorOrathor.Poblacion;
				crmCuenta.FacturaCodigoProvincia = proveedorOrathor.CodigoProvincia;
				crmCuenta.FacturaNombreProvincia = proveedorOrathor.Provincia;
				crmCuenta.FacturaCodigoPais = proveedorOrathor.CodigoPais;
				crmCuenta.FacturaNombrePais = proveedorOrathor.Pais;
				crmCuenta.Telefono = proveedorOrathor.Telefono;
				crmCuenta.Fax = proveedorOrathor.Fax;
				crmCuenta.Mail = proveedorOrathor.Email;
				crmCuenta.Web = proveedorOrathor.Telex;
				// The postal-code id on the account is always sent as 0; the location travels only
				// as the text and codes set just above.
				crmCuenta.CodPostalFactura = 0;

				// The CRM's own result is returned as it is, so the caller reads success and the
				// primary key straight from it.
				return ServiceAccess.BrickControlService(accessApi.getUrlApiBrickControl()).AccountsSave(crmCuenta, accessApi.getApiKey());
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Applies an account coming from the CRM to the local supplier it is linked to, or creates
		/// one. The account's CodigoExterno is read as the local supplier code; if that supplier
		/// exists it is loaded, otherwise a new one is prepared with the account's own Codigo as
		/// external code and the default tax from parameters. Nothing is saved when all compared
		/// fields already match. A newly created supplier is sent back to the CRM so the account
		/// learns its local code.
		/// </summary>
		public void saveProveedorOrathorFromAccount(CrmCuentas crmCuenta)
		{
			try
			{
				ProveedorOrathor proveedorOrathor;

				bool exist = false;

				// Empty or single-space codes mean no link yet; any other value goes through
				// Convert.ToInt32, and a non-numeric one throws and is rethrown as
				// OrathorException.
				if(crmCuenta.CodigoExterno != "" && crmCuenta.CodigoExterno != " ")
					exist =	this.existsProveedorOrathor(Convert.ToInt32(crmCuenta.CodigoExterno));

				if (exist)
				{
					proveedorOrathor = this.readProveedorOrathor(Convert.ToInt32(crmCuenta.CodigoExterno));
				}
				else
				{
					proveedorOrathor = new ProveedorOrathor();
					proveedorOrathor.CodigoExterno = Convert.ToString(crmCuenta.Codigo);
					proveedorOrathor.IvaDefecto = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes).getApiObjectsParameters("Account", "Tax");
				}

				// When the CRM has no fiscal ID and the local one starts with SINCIF, the local
				// value is copied onto the account, so the comparison below sees no difference
				// there and the local ID is kept.
				if (crmCuenta.IdFiscal.Trim().Equals("") && proveedorOrathor.Dni.StartsWith("SINCIF"))
				{
					crmCuenta.IdFiscal = proveedorOrathor.Dni;
				}

				// CodigoPostal is the only local field given a null guard before the Trim calls
				// that follow.
				if (proveedorOrathor.CodigoPostal == null)
				{
					proveedorOrathor.CodigoPostal = "";
				}
				// Any single difference among the eleven trimmed fields replaces all of them; with
				// no difference the method ends without writing anything.
				if ((proveedorOrathor.Dni.Trim() != crmCuenta.IdFiscal.Trim())
					|| (proveedorOrathor.Direccion.Trim() != crmCuenta.DireccionFactura.Trim())
					|| (proveedorOrathor.CodigoPostal.Trim() != crmCuenta.FacturaCodigoPostalReal.Trim())
					|| (proveedorOrathor.Poblacion.Trim() != crmCuenta.FacturaPoblacion.Trim())
					|| (proveedorOrathor.Provincia.Trim() != crmCuenta.FacturaNombreProvincia.Trim())
					|| (proveedorOrathor.Pais.Trim() != crmCuenta.FacturaNombrePais.Trim())
					|| (proveedorOrathor.Telefono.Trim() != crmCuenta.Telefono.Trim())
					|| (proveedorOrathor.Fax.Trim() != crmCuenta.Fax.Trim())
					|| (proveedorOrathor.Email.Trim() != crmCuenta.Mail.Trim())
					|| (proveedorOrathor.Telex.Trim() != crmCuenta.Web.Trim())
					|| (proveedorOrathor.NombreCompleto.Trim() != crmCuenta.Nombre.Trim())
					)
				{
					// The account name is stored in Empresa and the three personal name parts are
					// cleared, so the supplier is held under a company name only.
					proveedorOrathor.Empresa = crmCuenta.Nombre;
					proveedorOrathor.Nombre = "";
					proveedorOrathor.Apellido1 = "";
					proveedorOrathor.Apellido2 = "";
					proveedorOrathor.Dni = crmCuenta.IdFiscal;
					proveedorOrathor.Direccion = crmCuenta.DireccionFactura;
					proveedorOrathor.CodigoPostal = crmCuenta.FacturaCodigoPostalReal;
					proveedorOrathor.Poblacion = crmCuenta.FacturaPoblacion;
					proveedorOrathor.CodigoProvincia = crmCuenta.FacturaCodigoProvincia;
					proveedorOrathor.Provincia = crmCuenta.FacturaNombreProvincia;
					proveedorOrathor.CodigoPais = crmCuenta.FacturaCodigoPais;
					proveedorOrathor.Pais = crmCuenta.FacturaNombrePais;
					proveedorOrathor.Telefono = crmCuenta.Telefono;
					proveedorOrathor.Fax = crmCuenta.Fax;
					proveedorOrathor.Email = crmCuenta.Mail;
					proveedorOrathor.Telex = crmCuenta.Web;
					// Setting CodPostal to 0 makes savePostalCode resolve or create the postal
					// code from the new text, instead of reloading the text of the old id.
					proveedorOrathor.CodPostal = 0;

					if (exist)
					{
						// The WithoutCRMCall variants save locally without pushing the same data
						// back to the CRM it came from.
						this.updateProveedorOrathorWithoutCRMCall(proveedorOrathor);
					}
					else
					{
						this.writeProveedorOrathorWithoutCRMCall(proveedorOrathor);

						// Valid after the write means the row was inserted and Codigo holds the
						// new code; an invalid supplier is not written and the account is not sent
						// back.
						if (this.isValidProveedorOrathor(proveedorOrathor))
						{
							// Sends the account back with CodigoExterno set to the new local code,
							// so the next call with this account takes the exists branch.
							crmCuenta.CodigoExterno = Convert.ToString(proveedorOrathor.Codigo);
							ApiObjectsController accessApi = new ApiObjectsController(this.dataBaseAccess, this.commonAttributes);
							ServiceAccess.BrickControlService(accessApi.getUrlApiBrickControl()).AccountsSave(crmCuenta, accessApi.getApiKey());
						}
					}
				}
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// A CodigoExterno that is not a number means the account was never linked locally, and
		/// nothing is done.
		/// </summary>
		public void deleteProveedorOrathorFromAccount(CrmCuentas crmCuenta)
		{
			try
			{
				int codigoProveedor;
				if (!Int32.TryParse(crmCuenta.CodigoExterno, out codigoProveedor)) return;

				if (this.existsProveedorOrathor(codigoProveedor))
				{
					// Loaded in full, with its children, because
					// deleteProveedorOrathorWithoutCRMCall removes each child row it finds on the
					// object.
					ProveedorOrathor proveedorOrathor = this.readProveedorOrathor(codigoProveedor);
					proveedorOrathor.CodigoExterno = "";
					// This save commits on its own before the delete starts, so it stays in place
					// even if the delete is then refused by the chart-of-accounts check.
					this.updateProveedorOrathorWithoutCRMCall(proveedorOrathor);
					this.deleteProveedorOrathorWithoutCRMCall(proveedorOrathor);
				}
			}
			catch (Exception e)
			{
				throw e;
			}
		}
				
		/// <summary>
		/// Deletes an Orathor supplier and, after commit, starts the CRM delete in the background.
		/// A supplier referenced in the chart of accounts is not deleted; the transaction is rolled
		/// back and an error is added on Codigo, with no exception.
		/// </summary>
		public void deleteProveedorOrathor(ProveedorOrathor proveedor)
		{
			try
			{
				this.getInstance().beginTransaction();

				PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(this.dataBaseAccess);
				// The supplier code is set on the chart-of-accounts object so that
				// existsByProveedor can look for an account row that uses it.
				planCtasDataBase.setCtaTPro(proveedor.Codigo);

				if (!planCtasDataBase.existsByProveedor(proveedor.Codigo))
				{

					// deleteProveedorOrathorWithoutCRMCall repeats the same check and opens and
					// commits a transaction of its own while the one opened here is still active.
					this.deleteProveedorOrathorWithoutCRMCall(proveedor);
					this.getInstance().commitTransaction();

					// Y lanzamos en segundo plano el envio a las api.
					DelegateApi Delegate = new DelegateApi(this.ApiExecuteSupplierOrathorDelete);
					// BeginInvoke runs ApiExecuteSupplierOrathorDelete on a thread-pool thread, so
					// this method returns without waiting for the CRM.
					Delegate.BeginInvoke(proveedor, null, null);
				}
				else
				{
					this.getInstance().rollbackTransaction();
					// The message is stored as written; its \n splits it into two lines wherever
					// it is displayed.
					proveedor.AddExternalError("Codigo", "El proveedor existe en el plan de cuentas.\nNo se puede eliminar");
				}
			}
			catch (PersistenceException persEx)
			{
				this.getInstance().rollbackTransaction();
				ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

				throw new OrathorException(persEx.Message, persEx, action);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Deletes every account, financial row, delegation, contact, address, SRI row, image and
		/// file held on the object, whatever their state, and then the supplier row, in one
		/// transaction. Only rows listed on the object are removed, so its lists need to be loaded,
		/// as readProveedorOrathor does, for all child rows to go. The chart-of-accounts check here
		/// is the same as in deleteProveedorOrathor.
		/// </summary>
		public void deleteProveedorOrathorWithoutCRMCall(ProveedorOrathor proveedor)
		{
			try
			{
				this.getInstance().beginTransaction();

				PlanCtasDataBase planCtasDataBase = new PlanCtasDataBase(this.dataBaseAccess);
				planCtasDataBase.setCtaTPro(proveedor.Codigo);

				if (!planCtasDataBase.existsByProveedor(proveedor.Codigo))
				{

					//Cuenta
					foreach (ProveedorCuenta cue in proveedor.ProveedorCuentas)
					{
						// Deletes by the child's own CodProveedor rather than by the supplier's
						// Codigo, so each child carries its key as it was read.
						this.deleteProveedorCuentaInternal(cue.CodProveedor, cue.CodEmpresa);
					}

					//Financiero
					foreach (ProveedorFinanciero fin in proveedor.ProveedorFinancieros)
					{
						this.deleteProveedorFinancieroInternal(fin.CodProveedor, fin.CodEmpresa);
					}

					//Delegaciones
					foreach (ProveedorDireccion del in proveedor.ProveedorDelegaciones)
					{
						this.deleteProveedorDireccionInternal(del.CodProveedor, del.CodDireccion);
					}

					//Proveedor
					this.deleteProveedorInternal(proveedor);

					ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
					proveedorDataBase.setPRRCOD(proveedor.Codigo);
					// The supplier row is deleted by code alone, after all of its child rows.
					proveedorDataBase.delete();

					this.getInstance().commitTransaction();
				}
				else
				{
					this.getInstance().rollbackTransaction();
					proveedor.AddExternalError("Codigo", "El proveedor existe en el plan de cuentas.\nNo se puede eliminar");
				}
			}
			catch (PersistenceException persEx)
			{
				this.getInstance().rollbackTransaction();
				ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

				throw new OrathorException(persEx.Message, persEx, action);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}
		#endregion

		#region Lock

		/// <summary>
		/// Tries to lock the supplier row inside a new transaction. OK means the lock was taken and
		/// the transaction is left open for the caller to finish; NONEXISTS means the row is gone;
		/// UPDATED means it exists but could not be locked. EXCLUDED is only the starting value,
		/// since every path either sets another result or throws.
		/// </summary>
		public LockingResult lockProveedorOrathor(ProveedorOrathor proveedor, bool bUpdate)
		{
			LockingResult result = LockingResult.EXCLUDED;

			try
			{
				this.getInstance().beginTransaction();

				ReProDataBase proveedorDataBase = this.objectToObjectDataBase(proveedor);
				// Intentamos bloquear el objeto
				if (!proveedorDataBase.Lock())
				{
					// Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
					this.getInstance().rollbackTransaction();

					// The existence check runs after the rollback, outside the transaction in
					// which the lock failed.
					if (!this.existsProveedorOrathor(proveedor.Codigo))
						result = LockingResult.NONEXISTS;
					else
						result = LockingResult.UPDATED;
				}
				// Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
				// , pero al menos no se ha borrado)
				else
				{
					// The transaction is not committed or rolled back here, so the lock stays held
					// until the caller ends it.
					result = LockingResult.OK;
				}
			}
			catch (PersistenceException persEx)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (OrathorException orEx)
			{
				this.getInstance().rollbackTransaction();
				// ORA-00054 is Oracle's resource-busy error, raised when another session holds the
				// row; it is reported as UPDATED instead of being thrown.
				if (!orEx.Message.Contains("ORA-00054"))
					throw new OrathorException(orEx.Message, orEx);
				result = LockingResult.UPDATED;
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}

			return result;
		}

		#endregion

		#region ReadByFilters

        /// <summary>
        /// Searches suppliers through readByDesc with the text and the row limit, and maps each row
        /// with the Orathor mapper plus ReadExternalAttributes; no children are loaded.
        /// </summary>
        public BusinessContainer<ProveedorOrathor> readProveedorOrathor(string searchText, int rows)
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                proveedorContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorOrathor> proveedores = new BusinessContainer<ProveedorOrathor>();
                IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
                    ProveedorOrathor proveedor = this.objectDataBaseToObject(proveedorOpport);
                    this.ReadExternalAttributes(proveedor);

                    proveedores.Add(proveedor);
                }

                return proveedores;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
		#endregion

		#region BDEEspecífico
        public bool esResidenteProveedorOrathor(ProveedorOrathor proveedor, string codEmpresa)
        {
            bool residente = false;

            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                proveedorDataBase.setPRRCOD(proveedor.Codigo);

                if (!proveedorDataBase.read())
                {
                    return residente;
                }

                return residente;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
		#endregion

		#region Private

		/// <summary>
		/// Maps the Orathor-only columns, then the shared ones through
		/// readCommonAttributesFromObjectDataBase, which also marks the object Unchanged.
		/// </summary>
		private ProveedorOrathor objectDataBaseToObject(ReProDataBase reproDataBase)
		{
			ProveedorOrathor proveedorOrathor = new ProveedorOrathor();

			proveedorOrathor.InicioGeneral = reproDataBase.getPRRIDEF();
			proveedorOrathor.CodRetencion = reproDataBase.getPRRETECOD();
			proveedorOrathor.CodProvinciaRet = reproDataBase.getPRRETEPROV();
			proveedorOrathor.PtjeRetencionFactura = reproDataBase.getPRRIRET();
			proveedorOrathor.TipoIdentificador = reproDataBase.getPRRDOCTI();
			proveedorOrathor.TipoIva = reproDataBase.getPRRTIPIVA();
			proveedorOrathor.Domiciliacion = reproDataBase.getPRRDOM();
			proveedorOrathor.Cualificado = reproDataBase.getPRRCUACOD();
			// PRRCUA "S" gives TipoCualificacion true; any other stored value, including a
			// lowercase "s", gives false.
			proveedorOrathor.TipoCualificacion = reproDataBase.getPRRCUA() == "S" ? true : false;

			this.readCommonAttributesFromObjectDataBase(proveedorOrathor, reproDataBase);

			return proveedorOrathor;
		}

		/// <summary>
		/// Reverse of objectDataBaseToObject(ReProDataBase), used for update, insert and lock of
		/// Orathor suppliers.
		/// </summary>
		private ReProDataBase objectToObjectDataBase(ProveedorOrathor proveedor)
        {
            ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

            proveedorDataBase.setPRRIDEF(proveedor.InicioGeneral);
            proveedorDataBase.setPRRETECOD(proveedor.CodRetencion);
            proveedorDataBase.setPRRETEPROV(proveedor.CodProvinciaRet);
            proveedorDataBase.setPRRIRET(proveedor.PtjeRetencionFactura);
            proveedorDataBase.setPRRDOCTI(proveedor.TipoIdentificador);
            proveedorDataBase.setPRRTIPIVA(proveedor.TipoIva);
            proveedorDataBase.setPRRDOM(proveedor.Domiciliacion);
			proveedorDataBase.setPRRCUACOD(proveedor.Cualificado);
			// TipoCualificacion true is stored as "S" and false as "N", the values the read mapper
			// expects.
			proveedorDataBase.setPRRCUA(proveedor.TipoCualificacion == true ? "S" : "N");

			this.writeCommonAttributesToObjectDataBase(proveedor, proveedorDataBase);

			// A blank or whitespace Dni is replaced on the row, not on the object, by
			// getNextCifAuto; the object keeps its blank Dni until it is read again.
			if (proveedor.Dni.Trim().Equals(""))
			{
				proveedorDataBase.setPRRDNI(proveedorDataBase.getNextCifAuto());
			}

            return proveedorDataBase;
        }

        /// <summary>
        /// Returns one array per matching supplier with six strings: code, fiscal ID, full name and
        /// three empty strings.
        /// </summary>
        public string[][] getProveedorOrathorByDesc(string filter, int rows)
		{
			try
			{
				ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
				proveedorContainer.readByDesc(filter, rows);
				// The outer array is sized from the container's Count before the loop, so its
				// length equals the number of rows read.
				string[][] i = new string[proveedorContainer.Count][];
				int j = 0;

				IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
				while (enumerator.MoveNext())
				{
					ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
					i[j] = new string[] { proveedorOpport.getPRRCOD().ToString(), proveedorOpport.getPRRDNI(), proveedorOpport.getNombreCompleto(), "", "", "" };
					j++;
				}
				return i;
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

        #endregion

        #endregion

        #region ProveedorBackOffice

        #region Exists/Read

        #region Create
        /// <summary>
        /// Returns a new, unsaved back-office supplier; processWriteProveedorBCtl assigns its code
        /// when it is written.
        /// </summary>
        public ProveedorBCtl createProveedorBCtl()
        {
            return new ProveedorBCtl();
        }

        #endregion

        #region Exists

        /// <summary>
        /// Tests only whether a supplier row with this code exists; processSaveProveedorBCtl uses
        /// it to choose between update and insert.
        /// </summary>
        public bool existsProveedorBCtl(int codigo)
        {
            return this.existsProveedor(codigo);
        }

        /// <summary>
        /// Indica si existe un codigo de proveedor en la base de datos (devuelve true) si no es asi devuelve false  
        /// </summary>
        /// <param name="newCode">Codigo de proveedor</param>
        /// <returns></returns>
        public bool existsNewCodeProveedor(string newCode, int code)
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                // isValidProveedorBCtl calls the same persistence check with 0 for a new supplier
                // and with the supplier's own code for a changed one.
                if (proveedorDataBase.existsNewCodeProveedor(newCode, code))
                    return true;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            // Reached only when the check returned false; an exception is wrapped and rethrown,
            // never turned into false.
            return false;
        }

        /// <summary>
        /// Indica si existe un Identificador Fiscal en la base de datos (devuelve true) si no es asi devuelve false  
        /// </summary>
        /// <param name="identificadorfiscal">Identificador Fiscal</param>
        /// <returns></returns>
        public bool existsIdentificadorFiscalProveedor(string identificadorfiscal, int codigoproveedor)
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

                // Same argument pattern as in isValidProveedorBCtl: 0 for a new supplier, the
                // supplier's own code for a changed one.
                if (proveedorDataBase.ExisteDNI(identificadorfiscal, codigoproveedor))
                    return true;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            return false;
        }
        
        public bool ExistsProveedorGenerico()
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

                // ExisteGenerico is called with 0, the same argument isValidProveedorBCtl uses
                // when a new supplier asks to be generic.
                return  proveedorDataBase.ExisteGenerico(0);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Indica si existe un proveedor en la base de datos (devuelve true) si no es asi devuelve false  
        /// </summary>
        /// <param name="codigo">Código de proveedor</param>
        /// <returns></returns>
        public bool existsProveedorBCtlByDni(int codigo, string dni)
        {
            // Shares existsProveedorByDni with the Orathor model, since both models use the same
            // supplier table.
            return this.existsProveedorByDni(codigo, dni);
        }

        #endregion

        #region Read

        /// <summary>
        /// Reads by the object's Codigo alone and returns a new object, or null when no row has
        /// that code.
        /// </summary>
        public ProveedorBCtl readProveedorBCtl(ProveedorBCtl objProveedorBCtl)
        {
            return this.readProveedorBCtl(objProveedorBCtl.Codigo);
        }

        #endregion

        #region ReadGeneric

        /// <summary>
        /// Reads the supplier flagged generic and returns only its header, without children, postal
        /// text or GenericoEditable; null when no supplier is flagged.
        /// </summary>
        public ProveedorBCtl readProveedorBCtlGeneric()
        {
            try
            {
                ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                // PRRGEN "S" is the value the validation below treats as generic, and readGenerico
                // looks for the row carrying it.
                proveedor.setPRRGEN("S");

                if (!proveedor.readGenerico())
                {
                    return null;
                }
                ProveedorBCtl proveedorBCtl = this.objectDataBaseToObjectBCtl(proveedor);

                return proveedorBCtl;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Wraps readProveedorBCtl in a BusinessReadResult. A found supplier gives Count 1, one
        /// object and IsSuccess true; a missing one gives the result as constructed, with no
        /// object. An exception becomes an error result with a translated message instead of being
        /// thrown.
        /// </summary>
        public BusinessReadResult<ProveedorBCtl> processReadProveedorBCtl(int supplierId)
        {
            BusinessReadResult<ProveedorBCtl> businessResult;
            try
            {
                ProveedorBCtl proveedorBCtl = this.readProveedorBCtl(supplierId);
                businessResult = new BusinessReadResult<ProveedorBCtl>();
                if (proveedorBCtl != null)
                {
                    businessResult.Count = 1;
                    businessResult.Objects.Add(proveedorBCtl);
                    businessResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The error result receives the user code, the connection string and the exception
                // so that the helper can record them.
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("El proveedor no pudo leerse, ocurrió un error interno"),
                                                                                            this.commonAttributes.UserCode,
                                                                                            this.dataBaseAccess.ConnectionString,
                                                                                            ex);
            }
            return businessResult;
        }

		/// <summary>
		/// Lee un proveedor en concreto según el código que se le pase como parámetro.
		/// </summary>
		/// <param name="codigo"></param>
		/// <returns></returns>
		public ProveedorBCtl readProveedorBCtl(int codigo)
		{
			try
			{
				// Loads the header, contacts, addresses and the two file lists; images and other
				// files come from the same read filtered by type "Imagen" or "Otros".
				ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
				proveedor.setPRRCOD(codigo);

				if (!proveedor.read())
				{
					return null;
				}

				ProveedorBCtl proveedorBCtl = this.objectDataBaseToObjectBCtl(proveedor);
				proveedorBCtl.ProveedorContactos = this.readContactosByProveedor(codigo);
				proveedorBCtl.ProveedorDirecciones = this.readDelegacionesByProveedor(codigo);
				proveedorBCtl.ProveedorImagenes = this.getInstance().ReadProveedorArchivoByCodigoAndTipo(codigo, "Imagen");
				proveedorBCtl.ProveedorArchivos = this.getInstance().ReadProveedorArchivoByCodigoAndTipo(codigo, "Otros");
				// GenericoEditable starts false and becomes true only when ExisteGenerico(codigo)
				// is false and no CosfaocDataBase row exists for this code; isValidProveedorBCtl
				// applies the same two tests when the flag is changed.
				proveedorBCtl.GenericoEditable = false;

				if (!proveedor.ExisteGenerico(codigo))
				{
					CosfaocDataBase costesDataBase = new CosfaocDataBase(this.dataBaseAccess);

					if (!costesDataBase.exists(proveedorBCtl.Codigo))
					{
						proveedorBCtl.GenericoEditable = true;
					}
				}

				// Runs last, after the flag is set; when the postal code is found it also calls
				// setUnchanged on the object.
				this.ReadExternalAttributes(proveedorBCtl);

				return proveedorBCtl;
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Same load as readProveedorBCtl, plus ImagenPorDefecto from readImagenProveedorPorDefecto
		/// when one exists; updateProveedorBCtl returns this method's result after a save.
		/// </summary>
		public ProveedorBCtl ReadProveedorBCtlConImagenPorDefecto(int codigo)
		{
			try
			{
				ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
				proveedor.setPRRCOD(codigo);

				if (!proveedor.read())
				{
					return null;
				}

				ProveedorBCtl proveedorBCtl = this.objectDataBaseToObjectBCtl(proveedor);
				proveedorBCtl.ProveedorContactos = this.readContactosByProveedor(codigo);
				proveedorBCtl.ProveedorDirecciones = this.readDelegacionesByProveedor(codigo);
				proveedorBCtl.ProveedorImagenes = this.getInstance().ReadProveedorArchivoByCodigoAndTipo(codigo, "Imagen");
				proveedorBCtl.ProveedorArchivos = this.getInstance().ReadProveedorArchivoByCodigoAndTipo(codigo, "Otros");

				// Si hay una imagen por defecto la asignamos.
				ArchivoTercero imagenArticulo = this.getInstance().readImagenProveedorPorDefecto(codigo);
				// Without a default image, ImagenPorDefecto keeps whatever value the new object
				// started with.
				if (imagenArticulo != null)
				{
					proveedorBCtl.ImagenPorDefecto = imagenArticulo.Archivo;
				}

				proveedorBCtl.GenericoEditable = false;

				if (!proveedor.ExisteGenerico(codigo))
				{
					CosfaocDataBase costesDataBase = new CosfaocDataBase(this.dataBaseAccess);

					if (!costesDataBase.exists(proveedorBCtl.Codigo))
					{
						proveedorBCtl.GenericoEditable = true;
					}
				}

				this.ReadExternalAttributes(proveedorBCtl);

				return proveedorBCtl;
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

        /// <summary>
        /// Lee solo la parte de cabezal de un proveedor en concreto según el código que se le pase como parámetro
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public ProveedorBCtl readCabezalProveedor(int codigo)
        {
            try
            {
                // Header only: no children, no postal or description text and no GenericoEditable
                // computation.
                ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
                proveedor.setPRRCOD(codigo);

                if (!proveedor.read())
                {
                    return null;
                }
                ProveedorBCtl proveedorBCtl = this.objectDataBaseToObjectBCtl(proveedor);

                return proveedorBCtl;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee un proveedor en concreto según el nuevo código que se le pase como parámetro.
        /// </summary>
        /// <param name="newCodProveedor"></param>
        /// <returns></returns>
        public ProveedorBCtl readProveedorBCtlByNewCode(string newCodProveedor)
        {
            // This method has no try block, so a persistence error reaches the caller as it was
            // raised rather than as OrathorException.
            ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
            proveedor.setPRRCODM(newCodProveedor);

            if (!proveedor.readByNewCode())
            {
                return null;
            }
            ProveedorBCtl proveedorBCtl = this.objectDataBaseToObjectBCtl(proveedor);

            this.ReadExternalAttributes(proveedorBCtl);

            return proveedorBCtl;
        }

        /// <summary>
        /// Searches like the Orathor text search but maps to ProveedorBCtl and fills postal code,
        /// town, province name and country name itself instead of calling ReadExternalAttributes,
        /// so province and country codes and the tax, currency and payment descriptions stay unset.
        /// </summary>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtl(string searchText, int rows)
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                proveedorContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorBCtl> proveedores = new BusinessContainer<ProveedorBCtl>();
                IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
                    ProveedorBCtl proveedor = this.objectDataBaseToObjectBCtl(proveedorOpport);

                    // The province lookup runs only when the postal code is found, and the country
                    // lookup only when the province is found.
                    CodigoPostal codigoPostal = this.getInstance().readCodigoPostal(proveedor.CodPostal);

                    if (codigoPostal != null)
                    {
                        proveedor.CodigoPostal = codigoPostal.CodPos;
                        proveedor.Poblacion = codigoPostal.Poblacion;

                        Provincia provincia = this.getInstance().readProvincia(codigoPostal.Provincia);
                        if (provincia != null)
                        {
                            proveedor.Provincia = provincia.REGIDEN;

                            Pais pais = this.getInstance().readPais(provincia.PAISCOD);
                            if (pais != null)
                                proveedor.Pais = pais.Nombre;
                        }
                    }

                    proveedores.Add(proveedor);
                }

                return proveedores;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Runs the shared checks, then database checks chosen by PersistenceState: for New,
        /// duplicate fiscal ID, duplicate PrrCodM and a second generic supplier; for Changed, the
        /// same duplicate checks given the supplier's own code, plus a rule on changing the generic
        /// flag. Any other state gets only the shared checks. Each failure adds an error and lowers
        /// the flag, so all problems are reported together.
        /// </summary>
        public bool isValidProveedorBCtl(ProveedorBCtl proveedor)
        {
            bool objValidos = true;

            objValidos = this.isValidProveedor(proveedor, objValidos);

            ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

            if (proveedor.PersistenceState == PersistenceStateEnum.New)
            {
                // A new supplier passes 0 as its code, while a changed one passes its own Codigo
                // in the checks that follow.
                if (proveedorDataBase.ExisteDNI(proveedor.Dni,0))
                {
                    proveedor.AddExternalError("DNI", ("Identificador Fiscal duplicado"));
                    objValidos = false;
                }
            }
            if (proveedor.PersistenceState == PersistenceStateEnum.Changed)
            {
                if (proveedorDataBase.ExisteDNI(proveedor.Dni,proveedor.Codigo))
                {
                    proveedor.AddExternalError("DNI", ("Identificador Fiscal duplicado"));
                    objValidos = false;
                }
            }
            if (proveedor.PersistenceState == PersistenceStateEnum.New)
            {
                if (proveedorDataBase.existsNewCodeProveedor(proveedor.PrrCodM, 0))
                {
                    proveedor.AddExternalError("ProviderCode", ("El código ya existe en la base de datos"));
                    // ProviderCodeExist carries the clashing PrrCodM value itself rather than a
                    // message.
                    proveedor.AddExternalError("ProviderCodeExist", proveedor.PrrCodM);
                    objValidos = false;
                }
            }
            if (proveedor.PersistenceState == PersistenceStateEnum.Changed)
            {
                if (proveedorDataBase.existsNewCodeProveedor(proveedor.PrrCodM, proveedor.Codigo))
                {
                    proveedor.AddExternalError("ProviderCode", ("El código ya existe en la base de datos"));
                    proveedor.AddExternalError("ProviderCodeExist", proveedor.PrrCodM);
                    objValidos = false;
                }
            }
            if (proveedor.PersistenceState == PersistenceStateEnum.New)
            {
                // Only a new supplier asking to be generic ("S") is checked, and it is refused
                // when ExisteGenerico(0) reports one already.
                if (proveedor.Generico == "S")
                {
                    if (proveedorDataBase.ExisteGenerico(0))
                    {
                        proveedor.AddExternalError("Generico", ("Ya existe un proveedor generico"));
                        objValidos = false;
                    }
                }
            }
            if (proveedor.PersistenceState == PersistenceStateEnum.Changed)
            {
                // The stored PRRGEN value is compared with the requested one; the generic rules
                // below run only when the flag is being changed.
                string existeGenericoBd = proveedorDataBase.ObtenerCampoGenerico(proveedor.Codigo);

                if (existeGenericoBd != proveedor.Generico)
                {
                    // A change needs ExisteGenerico(Codigo) to be false and no CosfaocDataBase row
                    // for this supplier; the first failing gives "Ya existe un proveedor
                    // generico", the second the associated-data message.
                    if (!proveedorDataBase.ExisteGenerico(proveedor.Codigo))
                    {
                        CosfaocDataBase costesDataBase = new CosfaocDataBase(this.dataBaseAccess);

                        if (!costesDataBase.exists(proveedor.Codigo))
                        {
                            // A permitted change also marks the flag as editable on the object
                            // being validated.
                            proveedor.GenericoEditable = true;
                        }
                        else
                        {
                            proveedor.AddExternalError("Generico", ("No de puede cambiar el estado Generico debido a que el registro tiene datos asociados"));
                            objValidos = false;
                        }
                    }
                    else
                    {
                        proveedor.AddExternalError("Generico", ("Ya existe un proveedor generico"));
                        objValidos = false;
                    }
                }
            }

            return objValidos;
        }

        #endregion

        #region Save

        /// <summary>
        /// Chooses update or insert by whether a row exists for proveedor.Codigo; a code with no
        /// row, including an unset one, takes the insert path, which assigns a fresh code.
        /// </summary>
        public BusinessResult processSaveProveedorBCtl(ProveedorBCtl proveedor)
        {
            try
            {
                if (this.existsProveedorBCtl(proveedor.Codigo))
                {
                    return this.processUpdateProveedorBCtl(proveedor);
                }
                else
                {
                    return this.processWriteProveedorBCtl(proveedor);
                }
            }
            catch (Exception ex)
            {
                // A failure of the existence check itself becomes an error result keyed by
                // SupplierId rather than an exception.
                return BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "SupplierId", Value = proveedor.Codigo.ToString() } },
                                                                             this.commonAttributes.Translator.Translate("SupplierId") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                                             this.commonAttributes.UserCode, 
                                                                             this.dataBaseAccess.ConnectionString,
                                                                             this.commonAttributes.Translator,
                                                                             ex);
            }
        }
        
        /// <summary>
        /// Runs updateProveedorBCtl and puts the re-read supplier in Other and SupplierId in the
        /// primary key. An InvalidObjectException becomes a result saying the object is not valid,
        /// any other failure a result saying the update failed; both hand the exception to the
        /// helper.
        /// </summary>
        public BusinessResult processUpdateProveedorBCtl(ProveedorBCtl proveedor)
        {
            BusinessResult businessResult;
            try
            {
                businessResult = new BusinessResult();
                businessResult.Other = this.updateProveedorBCtl(proveedor);
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "SupplierId", Value = proveedor.Codigo.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException objEx)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "SupplierId", Value = proveedor.Codigo.ToString() } },
                                                                                       this.commonAttributes.Translator.Translate("Proveedor") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"),
                                                                                       this.commonAttributes.UserCode,
                                                                                       this.dataBaseAccess.ConnectionString,
                                                                                       this.commonAttributes.Translator,
                                                                                       objEx);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "SupplierId", Value = proveedor.Codigo.ToString() } },
                                                                                       this.commonAttributes.Translator.Translate("Proveedor") + ": " + this.commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                                                                                       this.commonAttributes.UserCode,
                                                                                       this.dataBaseAccess.ConnectionString,
                                                                                       this.commonAttributes.Translator,
                                                                                       ex);
            }
            return businessResult;
        }

		/// <summary>
		/// PrrCodM defaults to the numeric code; code 125 with an empty PrrCodM stores "125".
		/// Children receive the supplier code before validation so that their checks and writes use
		/// it. When validation fails nothing is written and InvalidObjectException is thrown with
		/// the broken rules. Otherwise the return value is the supplier as re-read from the database,
		/// with its default image, not the object passed in.
		/// </summary>
		public ProveedorBCtl updateProveedorBCtl(ProveedorBCtl proveedor)
		{
			try
			{
				// The transaction is opened before validation, so the catch below rolls it back
				// when validation throws InvalidObjectException.
				this.getInstance().beginTransaction();
				ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

				// Example: Codigo 42 with an empty or null PrrCodM stores PrrCodM "42".
				if (string.IsNullOrEmpty(proveedor.PrrCodM))
				{
					proveedor.PrrCodM = proveedor.Codigo.ToString();
				}

				// Null lists are skipped here and in every later step, so a supplier without
				// contacts or addresses can be saved.
				if (proveedor.ProveedorContactos != null)
				{
					foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
					{
						contacto.CodProveedor = proveedor.Codigo;
					}
				}

				if (proveedor.ProveedorDirecciones != null)
				{
					foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
					{
						delegacion.CodProveedor = proveedor.Codigo;
					}
				}

				if (this.isValidProveedorBCtl(proveedor))
				{
					proveedorDataBase = this.objectToObjectDataBase(proveedor);
					proveedorDataBase.update();
					// Uses the BCtl child helper, which saves changed and new images and files
					// through updateProveedorArchivoBCtl and writeProveedorArchivoBCtl.
					this.updateProveedorInternalBCtl(proveedor);
					this.getInstance().commitTransaction();
					proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

					if (proveedor.ProveedorContactos != null)
					{
						foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
						{
							contacto.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}

					if (proveedor.ProveedorDirecciones != null)
					{
						foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
						{
							delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
						}
					}
				}
				else
				{
					throw new InvalidObjectException(proveedor.GetBrokenRules());
				}

				// The read runs after the commit, so it returns what the database now holds.
				ProveedorBCtl proveedorBack = this.ReadProveedorBCtlConImagenPorDefecto(proveedor.Codigo);

				return proveedorBack;
			}
			catch (PersistenceException persEx)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();
				// InvalidObjectException is rethrown unchanged, so processUpdateProveedorBCtl can
				// tell a validation failure from an internal error.
				if (ex is InvalidObjectException)
				{
					throw;
				}
				throw new OrathorException(ex.Message, ex);
			}
		}

        /// <summary>
        /// Assigns the next code from getNextPrrCod, defaults PrrCodM to it, writes through
        /// writeProveedorBCtl and returns the stored supplier in Other. Example: getNextPrrCod
        /// returns 42 and PrrCodM is empty, so the code is 42 and PrrCodM "42". The key here is
        /// named ProviderId, while update and delete results use SupplierId.
        /// </summary>
        public BusinessResult processWriteProveedorBCtl(ProveedorBCtl objProveedorBCtl)
        {
            BusinessResult businessResult;

            try
            {
                businessResult = new BusinessResult();
                // Obtenemos el próximo codigo
                ReProDataBase proDataBase = new ReProDataBase(this.dataBaseAccess);
                // The code is taken before any transaction and before validation, so a rejected
                // supplier still has it on the object.
                int codigo = proDataBase.getNextPrrCod();

                objProveedorBCtl.Codigo = codigo;

                if (string.IsNullOrEmpty(objProveedorBCtl.PrrCodM))
                {
                    objProveedorBCtl.PrrCodM = codigo.ToString();
                }

                businessResult.Other = this.writeProveedorBCtl(objProveedorBCtl);

                // On failure the error results carry null as key list, since a rejected insert has
                // no stored row to point to.
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "ProviderId", Value = objProveedorBCtl.Codigo.ToString() });

                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException objEx)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(null,
                                                                                       this.commonAttributes.Translator.Translate("Proveedor") + ": " + this.commonAttributes.Translator.Translate("El objeto no es valido"),
                                                                                       this.commonAttributes.UserCode,
                                                                                       this.dataBaseAccess.ConnectionString,
                                                                                       this.commonAttributes.Translator,
                                                                                       objEx);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(null,
                                                                                       this.commonAttributes.Translator.Translate("Proveedor") + ": " + this.commonAttributes.Translator.Translate("No se pudo guardar, ocurrió un error interno"),
                                                                                       this.commonAttributes.UserCode,
                                                                                       this.dataBaseAccess.ConnectionString,
                                                                                       this.commonAttributes.Translator,
                                                                                       ex);
            }

            return businessResult;

        }

		/// <summary>
		/// Inserts a back-office supplier and its children in one transaction after validation,
		/// then returns it as read back from the database. An invalid supplier raises
		/// InvalidObjectException inside the try; the general catch rolls back and rethrows it
		/// unchanged only if it is an OrathorException, otherwise wrapped in one.
		/// </summary>
		public ProveedorBCtl writeProveedorBCtl(ProveedorBCtl proveedor)
		{
			try
			{
				this.getInstance().beginTransaction();
				ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

				// Validation runs inside the open transaction, so its duplicate and generic
				// lookups see the same connection as the insert.
				if (this.isValidProveedorBCtl(proveedor))
				{
					proveedorDataBase = this.objectToObjectDataBase(proveedor);
					proveedorDataBase.write();
					// Inserts contacts, addresses, SRI rows and files under the new code; contacts
					// and SRI rows take numbers from their sequences.
					this.writeProveedorInternal(proveedor);
					this.getInstance().commitTransaction();
					proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

					if (proveedor.ProveedorContactos != null)
					{
						foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
						{
							if (contacto.PersistenceState == PersistenceStateEnum.New)
							{
								contacto.PersistenceState = PersistenceStateEnum.Unchanged;
							}
						}
					}

					if (proveedor.ProveedorDirecciones != null)
					{
						foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
						{
							if (delegacion.PersistenceState == PersistenceStateEnum.New)
							{
								delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
							}
						}
					}

					// Returns the supplier as stored, with children and GenericoEditable, rather
					// than the object passed in.
					return this.readProveedorBCtl(proveedor.Codigo);
				}

				throw new InvalidObjectException(proveedor.GetBrokenRules());
			}
			catch (PersistenceException persEx)
			{
				this.getInstance().rollbackTransaction();
				ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

				if (persEx.PropagateToUI)
					proveedor.AddExternalError("Codigo", persEx.Message);

				throw new OrathorException(persEx.Message, persEx, action);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();

				// An OrathorException, such as one already wrapped by a child writer, is rethrown
				// as it is, so it is not wrapped twice.
				if (ex is OrathorException)
				{
					throw ex;
				}

				throw new OrathorException(ex.Message, ex);
			}
		}
        #endregion

        #region Delete

        /// <summary>
        /// Reads the supplier by id, deletes it and reports success with SupplierId. When no row
        /// exists, readProveedorBCtl returns null and the delete fails on it, which comes back here
        /// as an error result.
        /// </summary>
        public BusinessResult processDeleteProveedorBCtl(int supplierId)
        {
            BusinessResult businessResult = new BusinessResult();

            try
            {
                // The delete works on the freshly read object, so every stored child is on it and
                // gets removed.
                this.deleteProveedorBCtl(this.readProveedorBCtl(supplierId));
                businessResult.PrimaryKey.Add(new FieldValuePair { Name = "SupplierId", Value = supplierId.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult.IsSuccess = false;
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessResult(new List<FieldValuePair> { new FieldValuePair { Name = "SupplierId", Value = supplierId.ToString() } },
                                                                                       this.commonAttributes.Translator.Translate("Proveedor") + ": " + this.commonAttributes.Translator.Translate("No se pudo borrar, ocurrió un error interno"),
                                                                                       this.commonAttributes.UserCode,
                                                                                       this.dataBaseAccess.ConnectionString,
                                                                                       this.commonAttributes.Translator,
                                                                                       ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Deletes the children held on the object and then the supplier row, in one transaction;
        /// there is no chart-of-accounts check and no CRM call, unlike the Orathor delete.
        /// </summary>
        public void deleteProveedorBCtl(ProveedorBCtl proveedorBCtl)
        {
            try
            {
                this.getInstance().beginTransaction();

                // deleteProveedorInternal removes contacts, addresses, SRI rows, images and files
                // listed on the object, so they need to be loaded, as readProveedorBCtl does.
                this.deleteProveedorInternal(proveedorBCtl);

                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                proveedorDataBase.setPRRCOD(proveedorBCtl.Codigo);
                proveedorDataBase.delete();

                this.getInstance().commitTransaction();
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Lock
        
        /// <summary>
        /// Same locking protocol as lockProveedorOrathor, built with the BCtl mapping; OK leaves
        /// the transaction open for the caller.
        /// </summary>
        public LockingResult lockProveedorBCtl(ProveedorBCtl proveedor, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                ReProDataBase proveedorDataBase = this.objectToObjectDataBase(proveedor);
                // Intentamos bloquear el objeto
                if (!proveedorDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorBCtl(proveedor.Codigo))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                // ORA-00054, the resource-busy error, again counts as UPDATED instead of being
                // thrown.
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region ReadByFilters

        /// <summary>
        /// Lee todos los proveedores
        /// </summary>
        public BusinessContainer<ProveedorBCtl> readAllProveedorBCtl(string searchText, int rows)
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                proveedorContainer.readByDesc(string.Empty,-1);

                BusinessContainer<ProveedorBCtl> proveedores = new BusinessContainer<ProveedorBCtl>();
                IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
                    ProveedorBCtl proveedor = this.objectDataBaseToObjectBCtl(proveedorOpport);
                    this.ReadExternalAttributes(proveedor);

                    proveedores.Add(proveedor);
                }

                return proveedores;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region BDEEspecífico
        public bool esResidenteProveedorBCtl(ProveedorBCtl proveedor, string codEmpresa)
        {
            bool residente = false;

            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                proveedorDataBase.setPRRCOD(proveedor.Codigo);

                if (!proveedorDataBase.read())
                {
                    return residente;
                }

                return residente;

            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Counts matching suppliers and returns the number in Count with no objects; an exception
        /// becomes an error result.
        /// </summary>
        public BusinessReadResult<ProveedorBCtl> processCountProveedorBCtl(string searchText, string estado)
        {
            BusinessReadResult<ProveedorBCtl> businessResult;
            try
            {
                int count = this.countProveedorBCtl(searchText, estado);
                businessResult = new BusinessReadResult<ProveedorBCtl>();
                // Count here is the total number of matches, which a caller can pair with the
                // paged read below.
                businessResult.Count = count;
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los proveedores no pudieron leerse, ocurrió un error interno"),
                                                                                           this.commonAttributes.UserCode,
                                                                                           this.dataBaseAccess.ConnectionString,
                                                                                           ex);
            }
            return businessResult;
        }

        public int countProveedorBCtl(string searchText, string estado)
        {
            try
            {
                ReProDataBase proDataBase = new ReProDataBase(this.dataBaseAccess);
                return proDataBase.count(searchText, estado);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// The arguments are reordered: begin and end come before estado here, but
        /// readProveedorBCtlPagination takes estado first.
        /// </summary>
        public BusinessReadResult<ProveedorBCtl> processReadProveedorBCtlPagination(string searchText, int begin, int end, string estado)
        {
            BusinessReadResult<ProveedorBCtl> businessResult;
            try
            {
                BusinessContainer<ProveedorBCtl> proveedores = this.readProveedorBCtlPagination(searchText, estado, begin, end);
                businessResult = new BusinessReadResult<ProveedorBCtl>();
                // Count is the number of suppliers on this page, not the total;
                // processCountProveedorBCtl gives the total.
                businessResult.Count = proveedores.Count;
                foreach (ProveedorBCtl proveedor in proveedores)
                {
                    businessResult.Objects.Add(proveedor);
                }
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<ProveedorBCtl>.GetBusinessReadResult(this.commonAttributes.Translator.Translate("Los proveedores no pudieron leerse, ocurrió un error interno"),
                                                                                           this.commonAttributes.UserCode,
                                                                                           this.dataBaseAccess.ConnectionString,
                                                                                           ex);
            }
            return businessResult;
        }

        /// <summary>
        /// Lee los proveedores que cumplan con el filtro (activos o no)
        /// </summary>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtlPagination(string searchText, string estado, int begin, int end)
        {
            try
            {
                // begin and end are handed to readPagination as given; which rows they select is
                // decided there.
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                proveedorContainer.readPagination(searchText, begin, end, estado);

                BusinessContainer<ProveedorBCtl> proveedores = new BusinessContainer<ProveedorBCtl>();
                IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
                    ProveedorBCtl proveedor = this.objectDataBaseToObjectBCtl(proveedorOpport);
                    this.ReadExternalAttributes(proveedor);

                    proveedores.Add(proveedor);
                }

                return proveedores;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Filtrado por Código postal/población/provincia/país

        /// <summary>
        /// Counts by country, province, town, postal code and state through the container; how
        /// empty filters are treated is decided there.
        /// </summary>
        public int countProveedorBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado)
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);

                return proveedorContainer.countByFiltro(codPais, codProvincia, codPoblacion, codPostal, estado);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same filters as countProveedorBCtlByFiltro plus the page bounds; each supplier gets its
        /// lookup text through ReadExternalAttributes.
        /// </summary>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtlByFiltroAndPagination(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado, int begin, int end)
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                proveedorContainer.readByFiltroAndPagination(codPais, codProvincia, codPoblacion, codPostal, estado, begin, end);

                BusinessContainer<ProveedorBCtl> proveedores = new BusinessContainer<ProveedorBCtl>();
                IEnumerator enumerator = ((IEnumerable)proveedorContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProDataBase proveedorOpport = (ReProDataBase)enumerator.Current;
                    ProveedorBCtl proveedor = this.objectDataBaseToObjectBCtl(proveedorOpport);
                    this.ReadExternalAttributes(proveedor);

                    proveedores.Add(proveedor);
                }

                return proveedores;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
		#endregion

		#region Import

		/// <summary>
		/// Finds one supplier by fiscal ID, company or name, as readByFilter decides, and returns
		/// only the shared attributes with lookup text. PrrCodM and Activo are not mapped;
		/// importProveedorBCtl uses only the returned Codigo.
		/// </summary>
		public ProveedorBCtl readProveedorBCtlByFilter(string sDni, string sEmpresa, string sNombre)
		{
			try
			{
				ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

				if (!proveedor.readByFilter(sDni, sEmpresa, sNombre))
				{
					return null;
				}

				// A ProveedorBCtl is filled only through the shared mapper, not through
				// objectDataBaseToObjectBCtl.
				ProveedorBCtl proveedorbck = new ProveedorBCtl();
				this.readCommonAttributesFromObjectDataBase(proveedorbck, proveedor);

				this.ReadExternalAttributes(proveedorbck);

				return proveedorbck;
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

		#endregion

		#region Private

		/// <summary>
		/// Maps PrrCodM and Activo, then the shared fields, which leave the object Unchanged.
		/// </summary>
		private ProveedorBCtl objectDataBaseToObjectBCtl(ReProDataBase reProDataBase)
		{
			ProveedorBCtl proveedor;
			proveedor = new ProveedorBCtl();

			proveedor.PrrCodM = reProDataBase.getPRRCODM();
			// ACTIVO "S" gives Activo true; any other stored value gives false.
			proveedor.Activo = (reProDataBase.getACTIVO().Equals("S")) ? true : false;

			this.readCommonAttributesFromObjectDataBase(proveedor, reProDataBase);

			return proveedor;
		}

		/// <summary>
		/// Unlike the Orathor overload, a blank Dni is stored as it is; no automatic fiscal ID is
		/// generated.
		/// </summary>
		private ReProDataBase objectToObjectDataBase(ProveedorBCtl proveedor)
		{
			ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

			proveedorDataBase.setPRRCODM(proveedor.PrrCodM);
			proveedorDataBase.setACTIVO(proveedor.Activo == true ? "S" : "N");

			this.writeCommonAttributesToObjectDataBase(proveedor, proveedorDataBase);

			return proveedorDataBase;
		}

		#region Lectura de datos de Proveedor para rellenar JSon legacy
		/// <summary>
		/// Returns the string rows from readByFilterCustomData unchanged; their column layout is
		/// set by that method.
		/// </summary>
		public string[][] readProveedorBCtlDataByFilter(string searchText, int rows)
		{
			try
			{
                ReProDataBaseContainer articlesContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                string[][] IdArticles = articlesContainer.readByFilterCustomData(searchText, rows);

				return IdArticles;
			}
			catch (PersistenceException persEx)
			{
				throw new OrathorException(persEx.Message, persEx);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}
		#endregion

        #region Importacion

        /// <summary>
        /// Imports a batch in a single transaction. Each supplier is matched by fiscal ID, else
        /// company, else built full name, using the first non-empty one; a match is updated under
        /// the found code, no match is inserted under a new code. An error on one supplier is
        /// caught, its message appended to sMessages, and the loop goes on; the transaction is
        /// committed once at the end.
        /// </summary>
        public void importProveedorBCtl(BusinessContainer<ProveedorBCtl> proveedores)
        {
            StringBuilder sMessages = new StringBuilder();
            ProveedorBCtl proveedorbck = null;

            // One transaction covers the whole batch; the per-supplier helpers open none of their
            // own.
            this.getInstance().beginTransaction();

            foreach (ProveedorBCtl proveedor in proveedores)
            {
                try
                {
                    string sNombre = string.Empty;

                    // Builds the name from the non-empty surnames. Example: Nombre "X", Apellido1
                    // blank and Apellido2 "Z" give "X Z"; with both surnames blank it is just
                    // Nombre.
                    if (!proveedor.Apellido1.Trim().Equals(string.Empty))
                    {
                        if (!proveedor.Apellido2.Trim().Equals(string.Empty))
                        {
                            sNombre = proveedor.Nombre + " " + proveedor.Apellido1 + " " + proveedor.Apellido2;
                        }
                        else
                        {
                            sNombre = proveedor.Nombre + " " + proveedor.Apellido1;
                        }
                    }
                    else if (!proveedor.Apellido2.Trim().Equals(string.Empty))
                    {
                        sNombre = proveedor.Nombre + " " + proveedor.Apellido2;
                    }
                    else
                    {
                        sNombre = proveedor.Nombre;
                    }

                    proveedorbck = null;
                    // Only the first non-empty key is tried; a fiscal ID that matches nothing does
                    // not fall back to company or name.
                    if (proveedor.Dni.Trim().Length > 0)
                        proveedorbck = this.readProveedorBCtlByFilter(proveedor.Dni, string.Empty, string.Empty);
                    else if (proveedor.Empresa.ToString().Trim().Length > 0)
                        proveedorbck = this.readProveedorBCtlByFilter(string.Empty, proveedor.Empresa, string.Empty);
                    else if (sNombre.Trim().Length > 0)
                        proveedorbck = this.readProveedorBCtlByFilter(string.Empty, string.Empty, sNombre);

                    if (proveedorbck == null)
                    {
                        this.writeProveedorBCtlImport(proveedor);
                    }
                    else
                    {
                        proveedor.Codigo = proveedorbck.Codigo;
                        // The found code and state Changed make isValidProveedorBCtl apply the
                        // Changed-state checks against the existing row.
                        proveedor.PersistenceState = PersistenceStateEnum.Changed;
                        this.updateProveedorBCtlImport(proveedor);
                    }
                }
                catch (PersistenceException persEx)
                {
                    // Failures are gathered and the loop continues, so one bad supplier does not
                    // stop the rest of the batch.
                    sMessages.Append(persEx.Message);
                }
                catch (Exception ex)
                {
                    sMessages.Append(ex.Message);
                }
            }

            // The commit covers every supplier written or updated in the loop, including those
            // processed after a caught error.
            this.getInstance().commitTransaction();
        }

        /// <summary>
        /// Inserts one imported supplier inside the import's transaction. The code comes from
        /// getNextPrrCod and PrrCodM is always set to it, even when the input supplied one. An
        /// invalid supplier is skipped without an exception.
        /// </summary>
        private void writeProveedorBCtlImport(ProveedorBCtl proveedor)
        {
            ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

            // Obtenemos el próximo codigo
            int codigo = proveedorDataBase.getNextPrrCod();
            proveedor.Codigo = codigo;
            proveedor.PrrCodM = codigo.ToString();

            // Validation uses the New-state rules, since imported new suppliers arrive in state
            // New for these checks to apply.
            if (this.isValidProveedorBCtl(proveedor))
            {
                proveedorDataBase = this.objectToObjectDataBase(proveedor);
                proveedorDataBase.write();
                this.writeProveedorBCtlImportInternal(proveedor);
                proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

                if (proveedor.ProveedorContactos != null)
                {
                    foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
                    {
                        if (contacto.PersistenceState == PersistenceStateEnum.New)
                        {
                            contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }

                if (proveedor.ProveedorDirecciones != null)
                {
                    foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
                    {
                        if (delegacion.PersistenceState == PersistenceStateEnum.New)
                        {
                            delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes only contacts and addresses; SRI rows and files of an imported supplier are not
        /// written. Contacts and addresses in state Deleted or MarkedForDeletion are skipped.
        /// </summary>
        private void writeProveedorBCtlImportInternal(Proveedor proveedor)
        {
            int linea = 1;

            foreach (ProveedorContacto proveedorContacto in proveedor.ProveedorContactos)
            {
                if (proveedorContacto.PersistenceState != PersistenceStateEnum.Deleted
                        && proveedorContacto.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                {
                    proveedorContacto.CodProveedor = proveedor.Codigo;
                    // This numbering is replaced inside writeProveedorContactoImportInternal by
                    // getProveedorContactoSec.
                    proveedorContacto.Linea = linea;
                    this.writeProveedorContactoImportInternal(proveedorContacto);
                    linea = linea + 1;
                }
            }

            foreach (ProveedorDireccion proveedorDireccion in proveedor.ProveedorDirecciones)
            {
                if (proveedorDireccion.PersistenceState != PersistenceStateEnum.Deleted
                        && proveedorDireccion.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                {
                    proveedorDireccion.CodProveedor = proveedor.Codigo;
                    this.writeProveedorDireccionImportInternal(proveedorDireccion);
                }
            }
        }

        /// <summary>
        /// Takes the next Linea for the supplier and writes the contact only when it is valid; an
        /// invalid one is skipped without error.
        /// </summary>
        private void writeProveedorContactoImportInternal(ProveedorContacto proveedorContacto)
        {
            proveedorContacto.Linea = this.getProveedorContactoSec(proveedorContacto.CodProveedor);

            if (this.isValidProveedorContacto(proveedorContacto))
            {
                ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                proveedorContactoDataBase.write();
            }
        }

        /// <summary>
        /// Written only when the address key is free and the supplier row exists; otherwise nothing
        /// happens.
        /// </summary>
        private void writeProveedorDireccionImportInternal(ProveedorDireccion proveedorDireccion)
        {
            TeProDirDataBase proveedorDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
            ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
            proveedor.setPRRCOD(proveedorDireccion.CodProveedor);
            if (!proveedorDireccionDataBase.exists() && proveedor.exists())
            {
                proveedorDireccionDataBase.write();
            }
        }

        /// <summary>
        /// Update counterpart for imports: children receive the found code, validation applies the
        /// Changed-state rules, and contacts and addresses are applied by state, with no
        /// transaction of its own.
        /// </summary>
        private void updateProveedorBCtlImport(ProveedorBCtl proveedor)
        {
            ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);


            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
                {
                    contacto.CodProveedor = proveedor.Codigo;
                }
            }

            if (proveedor.ProveedorDirecciones != null)
            {
                foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
                {
                    delegacion.CodProveedor = proveedor.Codigo;
                }
            }

            // An invalid supplier is skipped without an exception, so the import keeps going with
            // no message for it.
            if (this.isValidProveedorBCtl(proveedor))
            {
                proveedorDataBase = this.objectToObjectDataBase(proveedor);
                proveedorDataBase.update();
                this.updateProveedorInternalBCtlImport(proveedor);
                proveedor.PersistenceState = PersistenceStateEnum.Unchanged;

                if (proveedor.ProveedorContactos != null)
                {
                    foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
                    {
                        contacto.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                }

                if (proveedor.ProveedorDirecciones != null)
                {
                    foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
                    {
                        delegacion.PersistenceState = PersistenceStateEnum.Unchanged;
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch as updateProveedorInternal, but for contacts and addresses only and
        /// through the import helpers, which do not wrap exceptions.
        /// </summary>
        private void updateProveedorInternalBCtlImport(Proveedor proveedor)
        {
            foreach (ProveedorContacto proveedorContacto in proveedor.ProveedorContactos)
            {
                PersistenceStateEnum persistenceState = proveedorContacto.PersistenceState;
                switch (persistenceState)
                {
                    case PersistenceStateEnum.Deleted:
                        // Imported contacts are deleted by supplier code and Linea, so the Linea
                        // on the object has to match the stored one for the right row to go.
                        this.deleteProveedorContactoImportInternal(proveedorContacto.CodProveedor, proveedorContacto.Linea);
                        break;
                    case PersistenceStateEnum.MarkedForDeletion:
                        this.deleteProveedorContactoImportInternal(proveedorContacto.CodProveedor, proveedorContacto.Linea);
                        break;
                    case PersistenceStateEnum.Changed:
                        this.updateProveedorContactoImportInternal(proveedorContacto);
                        break;
                    case PersistenceStateEnum.New:
                        this.writeProveedorContactoImportInternal(proveedorContacto);
                        break;
                    default:
                        break;
                }
            }

            foreach (ProveedorDireccion proveedorDireccion in proveedor.ProveedorDirecciones)
            {
                switch (proveedorDireccion.PersistenceState)
                {
                    case PersistenceStateEnum.Deleted:
                        this.deleteProveedorDireccionImportInternal(proveedorDireccion.CodProveedor, proveedorDireccion.CodDireccion);
                        break;
                    case PersistenceStateEnum.MarkedForDeletion:
                        this.deleteProveedorDireccionImportInternal(proveedorDireccion.CodProveedor, proveedorDireccion.CodDireccion);
                        break;
                    case PersistenceStateEnum.Changed:
                        this.updateProveedorDireccionImportInternal(proveedorDireccion);
                        break;
                    case PersistenceStateEnum.New:
                        this.writeProveedorDireccionImportInternal(proveedorDireccion);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Updates the contact row as mapped, with no validation and no wrapping of errors.
        /// </summary>
        private void updateProveedorContactoImportInternal(ProveedorContacto proveedorContacto)
        {
            ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
            proveedorContactoDataBase.update();
        }

        private void updateProveedorDireccionImportInternal(ProveedorDireccion proveedorDireccion)
        {
            TeProDirDataBase proveedorDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
            proveedorDireccionDataBase.update();
        }

        /// <summary>
        /// Deletes one contact by supplier code and Linea, letting any persistence error reach the
        /// import loop.
        /// </summary>
        private void deleteProveedorContactoImportInternal(int codProveedor, int linea)
        {
            ProContaDataBase proveedorContactoDataBase = new ProContaDataBase(this.dataBaseAccess);
            proveedorContactoDataBase.setPRRCOD(codProveedor);
            proveedorContactoDataBase.setPRRLIN(linea);
            proveedorContactoDataBase.delete();
        }

        private void deleteProveedorDireccionImportInternal(int codProveedor, string codDireccion)
        {
            TeProDirDataBase proveedorDireccionDataBase = new TeProDirDataBase(this.dataBaseAccess);
            proveedorDireccionDataBase.setPRRCOD(codProveedor);
            proveedorDireccionDataBase.setPRRDICOD(codDireccion);
            proveedorDireccionDataBase.delete();
        }
        #endregion
        #region Privadas

        /// <summary>
        /// Tests a supplier row by code only; errors are wrapped as OrathorException.
        /// </summary>
        private bool existsProveedor(int codigo)
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                proveedorDataBase.setPRRCOD(codigo);

                return proveedorDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Both code and fiscal ID are set on the row object before exists2 is asked.
        /// </summary>
        private bool existsProveedorByDni(int codigo,string dni)
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                proveedorDataBase.setPRRCOD(codigo);
                proveedorDataBase.setPRRDNI(dni);


                return proveedorDataBase.exists2();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        private Proveedor readProveedorGenerico()
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);
                Proveedor proveedor = this.objectDataBaseToObject(proveedorDataBase);
                return proveedor;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Public because readProveedorOrathor casts its result; returns null when no row has the
        /// code, otherwise a ProveedorOrathor with header fields only.
        /// </summary>
        public Proveedor readProveedor(int codigo)
        {
            try
            {
                ReProDataBase proveedorDataBase = new ReProDataBase(this.dataBaseAccess);

                proveedorDataBase.setPRRCOD(codigo);

                if (!proveedorDataBase.read())
                {
                    return null;
                }

                Proveedor proveedor = this.objectDataBaseToObject(proveedorDataBase);
                return proveedor;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the next supplier code from the container; writeProveedorOrathorWithoutCRMCall
        /// turns a 0 into 1.
        /// </summary>
        private int getProveedorSec()
        {
            try
            {
                ReProDataBaseContainer proveedorContainer = new ReProDataBaseContainer(this.dataBaseAccess);
                return proveedorContainer.getProveedorSec();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Checks contacts that are New or Changed and SRI rows that are neither Deleted nor
        /// Unchanged, then the supplier itself; null lists are skipped. The incoming flag is only
        /// ever lowered, and a failing header returns false regardless of it.
        /// </summary>
        private bool isValidProveedor(Proveedor proveedor, bool objValidos)
        {
            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto cont in proveedor.ProveedorContactos)
                {
                    // Contacts skip MarkedForDeletion as well as Deleted and Unchanged; SRI rows
                    // below skip only Deleted and Unchanged.
                    if (cont.PersistenceState != PersistenceStateEnum.Deleted
                        && cont.PersistenceState != PersistenceStateEnum.MarkedForDeletion
                        && cont.PersistenceState != PersistenceStateEnum.Unchanged
                        && !cont.IsValid())
                    {
                        objValidos = false;
                    }
                }
            }

            if (proveedor.ProveedorRentas != null)
            {
                foreach (ProveedorSRI sri in proveedor.ProveedorRentas)
                {
                    if (sri.PersistenceState != PersistenceStateEnum.Deleted
                        && sri.PersistenceState != PersistenceStateEnum.Unchanged
                        && !sri.IsValid())
                    {
                        objValidos = false;
                    }
                }
            }

            // The header's own IsValid runs after the children, so the child errors are recorded
            // even when the header fails.
            if (!proveedor.IsValid())
                return false;

            return objValidos;
        }
        /// <summary>
        /// Applies contacts, addresses (ProveedorDirecciones), SRI rows, images and files by
        /// PersistenceState, each list only when not null: Deleted and MarkedForDeletion delete,
        /// Changed updates, New inserts. It opens no transaction; callers open and commit one
        /// around it.
        /// </summary>
        private void updateProveedorInternal(Proveedor proveedor)
        {
            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
                {
                    PersistenceStateEnum persistenceState = contacto.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorContactoInternal(contacto.CodProveedor, contacto.Linea);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorContactoInternal(contacto.CodProveedor, contacto.Linea);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorContactoInternal(contacto);
                            break;
                        case PersistenceStateEnum.New:
                            // writeProveedorContactoInternal takes the Linea from
                            // getProveedorContactoSec, so a new contact's own Linea is ignored.
                            this.writeProveedorContactoInternal(contacto);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorDirecciones != null)
            {
                foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
                {
                    PersistenceStateEnum persistenceState = delegacion.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorDireccionInternal(delegacion.CodProveedor, delegacion.CodDireccion);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorDireccionInternal(delegacion.CodProveedor, delegacion.CodDireccion);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorDireccionInternal(delegacion);
                            break;
                        case PersistenceStateEnum.New:
                            this.writeProveedorDireccionInternal(delegacion);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorRentas != null)
            {
                foreach (ProveedorSRI sri in proveedor.ProveedorRentas)
                {
                    PersistenceStateEnum persistenceState = sri.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorSRIInternal(sri.CodProveedor, sri.SriCodigo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorSRIInternal(sri.CodProveedor, sri.SriCodigo);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorSRIInternal(sri);
                            break;
                        case PersistenceStateEnum.New:
                            // writeProveedorSRIInternal likewise replaces SriCodigo from
                            // getProveedorSRISec.
                            this.writeProveedorSRIInternal(sri);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorImagenes != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorImagenes)
                {
                    PersistenceStateEnum persistenceState = archivo.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // Images and files go through the instance object with the non-BCtl
                            // update and write methods.
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.getInstance().updateProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.New:
                            this.getInstance().writeProveedorArchivo(archivo);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorArchivos != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorArchivos)
                {
                    switch (archivo.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.getInstance().updateProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.New:
                            this.getInstance().writeProveedorArchivo(archivo);
                            break;
                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Same dispatch as updateProveedorInternal; only Changed and New images and files differ,
        /// going through updateProveedorArchivoBCtl and writeProveedorArchivoBCtl.
        /// </summary>
        private void updateProveedorInternalBCtl(Proveedor proveedor)
        {
            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto contacto in proveedor.ProveedorContactos)
                {
                    PersistenceStateEnum persistenceState = contacto.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorContactoInternal(contacto.CodProveedor, contacto.Linea);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorContactoInternal(contacto.CodProveedor, contacto.Linea);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorContactoInternal(contacto);
                            break;
                        case PersistenceStateEnum.New:
                            this.writeProveedorContactoInternal(contacto);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorDirecciones != null)
            {
                foreach (ProveedorDireccion delegacion in proveedor.ProveedorDirecciones)
                {
                    PersistenceStateEnum persistenceState = delegacion.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorDireccionInternal(delegacion.CodProveedor, delegacion.CodDireccion);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorDireccionInternal(delegacion.CodProveedor, delegacion.CodDireccion);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorDireccionInternal(delegacion);
                            break;
                        case PersistenceStateEnum.New:
                            this.writeProveedorDireccionInternal(delegacion);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorRentas != null)
            {
                foreach (ProveedorSRI sri in proveedor.ProveedorRentas)
                {
                    PersistenceStateEnum persistenceState = sri.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.deleteProveedorSRIInternal(sri.CodProveedor, sri.SriCodigo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.deleteProveedorSRIInternal(sri.CodProveedor, sri.SriCodigo);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.updateProveedorSRIInternal(sri);
                            break;
                        case PersistenceStateEnum.New:
                            this.writeProveedorSRIInternal(sri);
                            break;
                        default:
                            break;
                    }
                }
            }


            if (proveedor.ProveedorImagenes != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorImagenes)
                {
                    PersistenceStateEnum persistenceState = archivo.PersistenceState;
                    switch (persistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.Changed:
                            // This BCtl file method is used for both images and other files.
                            this.getInstance().updateProveedorArchivoBCtl(archivo);
                            break;
                        case PersistenceStateEnum.New:
                            this.getInstance().writeProveedorArchivoBCtl(archivo);
                            break;
                        default:
                            break;
                    }
                }
            }

            if (proveedor.ProveedorArchivos != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorArchivos)
                {
                    switch (archivo.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.MarkedForDeletion:
                            this.getInstance().deleteProveedorArchivo(archivo);
                            break;
                        case PersistenceStateEnum.Changed:
                            this.getInstance().updateProveedorArchivoBCtl(archivo);
                            break;
                        case PersistenceStateEnum.New:
                            this.getInstance().writeProveedorArchivoBCtl(archivo);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Reads the counter row, sets CONTPRO to this supplier's code and updates it; read()
        /// receives no key here, so which row it loads is decided inside ContTerDataBase.
        /// </summary>
        private void updateContadorProveedorInternal(Proveedor proveedor)
        {
            ContTerDataBase contTerDataBase = new ContTerDataBase(this.dataBaseAccess);
            contTerDataBase.read();

            contTerDataBase.setCONTPRO(proveedor.Codigo);
            contTerDataBase.update();
        }

        /// <summary>
        /// Inserts the children of a new supplier, skipping any in state Deleted or
        /// MarkedForDeletion, and gives each the supplier code. Files are written whatever their
        /// state, and ProveedorImagenes is not written here.
        /// </summary>
        private void writeProveedorInternal(Proveedor proveedor)
        {
            int linea = 1;

            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto cont in proveedor.ProveedorContactos)
                {
                    if (cont.PersistenceState != PersistenceStateEnum.Deleted
                        && cont.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                    {
                        cont.CodProveedor = proveedor.Codigo;
                        // Contacts and SRI rows are numbered 1, 2, 3 here, but the internal
                        // writers replace those numbers from their sequences.
                        cont.Linea = linea;
                        this.writeProveedorContactoInternal(cont);
                        linea = linea + 1;
                    }
                }
            }

            if (proveedor.ProveedorDirecciones != null)
            {
                foreach (ProveedorDireccion del in proveedor.ProveedorDirecciones)
                {
                    if (del.PersistenceState != PersistenceStateEnum.Deleted
                        && del.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                    {
                        del.CodProveedor = proveedor.Codigo;
                        this.writeProveedorDireccionInternal(del);
                    }
                }
            }

            // The counter restarts at 1 for SRI rows, separate from the contact numbering.
            linea = 1;

            if (proveedor.ProveedorRentas != null)
            {
                foreach (ProveedorSRI sri in proveedor.ProveedorRentas)
                {
                    if (sri.PersistenceState != PersistenceStateEnum.Deleted
                        && sri.PersistenceState != PersistenceStateEnum.MarkedForDeletion)
                    {
                        sri.CodProveedor = proveedor.Codigo;
                        sri.SriCodigo = linea;
                        this.writeProveedorSRIInternal(sri);
                        linea = linea + 1;
                    }
                }
            }

            if (proveedor.ProveedorArchivos != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorArchivos)
                {
                    // Files carry their own supplier key; this loop does not set it.
                    this.getInstance().writeProveedorArchivoInternal(archivo);
                }
            }
        }

        /// <summary>
        /// Deletes every contact, address, SRI row, image and file on the object by its own key,
        /// without looking at PersistenceState; null lists are skipped.
        /// </summary>
        private void deleteProveedorInternal(Proveedor proveedor)
        {
            if (proveedor.ProveedorContactos != null)
            {
                foreach (ProveedorContacto cont in proveedor.ProveedorContactos)
                {
                    this.deleteProveedorContactoInternal(cont.CodProveedor, cont.Linea);
                }
            }

            if (proveedor.ProveedorDirecciones != null)
            {
                foreach (ProveedorDireccion del in proveedor.ProveedorDirecciones)
                {
                    this.deleteProveedorDireccionInternal(del.CodProveedor, del.CodDireccion);
                }
            }

            if (proveedor.ProveedorRentas != null)
            {
                foreach (ProveedorSRI sri in proveedor.ProveedorRentas)
                {
                    this.deleteProveedorSRIInternal(sri.CodProveedor, sri.SriCodigo);
                }
            }

            if (proveedor.ProveedorImagenes != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorImagenes)
                {
                    this.getInstance().deleteProveedorArchivo(archivo);
                }
            }

            if (proveedor.ProveedorArchivos != null)
            {
                foreach (ArchivoTercero archivo in proveedor.ProveedorArchivos)
                {
                    this.getInstance().deleteProveedorArchivo(archivo);
                }
            }
        }
        #endregion

        #region writeCommonAttributes/readCommonAttributes
        /// <summary>
        /// Copies the shared supplier fields onto the row object; both supplier models use it. The
        /// row stores only the numeric postal id, CodPostal; postal code text, town, province and
        /// country are rebuilt on read.
        /// </summary>
        protected void writeCommonAttributesToObjectDataBase(Proveedor baseProveedor, ReProDataBase reproDataBase)
        {
            reproDataBase.setPRRCOD(baseProveedor.Codigo);
            reproDataBase.setPREFECH(baseProveedor.Fecha);
            reproDataBase.setPRRDNI(baseProveedor.Dni);
            reproDataBase.setPRRNOM(baseProveedor.Nombre);
            reproDataBase.setPRRAPE1(baseProveedor.Apellido1);
            reproDataBase.setPRRAPE2(baseProveedor.Apellido2);
            reproDataBase.setPRREMPR(baseProveedor.Empresa);
            reproDataBase.setPRRDIR(baseProveedor.Direccion);
            // CodPostal is the id that savePostalCode resolves; 0 stands for no postal code in the
            // lookups.
            reproDataBase.setPRRCP(baseProveedor.CodPostal);
            reproDataBase.setPRRTEL(baseProveedor.Telefono);
            reproDataBase.setPRRFAX(baseProveedor.Fax);
            reproDataBase.setPRRMAIL(baseProveedor.Email);
            reproDataBase.setPRRTLEX(baseProveedor.Telex);
            reproDataBase.setPRRCON(baseProveedor.NroContactos);
            reproDataBase.setPRRANO(baseProveedor.ApoderadoNom);
            reproDataBase.setPRRAA1(baseProveedor.ApoderadoApe1);
            reproDataBase.setPRRAA2(baseProveedor.ApoderadoApe2);
            reproDataBase.setPRRADI(baseProveedor.ApoderadoDir);
            reproDataBase.setPRRACP(baseProveedor.ApoderadoCodPostal);
            reproDataBase.setPRRACA(baseProveedor.ApoderadoCargo);
            reproDataBase.setPRRANOT(baseProveedor.ApoderadoNotario);
            reproDataBase.setPRRAFPOD(baseProveedor.ApoderadoFechaPoder);
            reproDataBase.setPRRANESC(baseProveedor.ApoderadoNroEscritura);
            reproDataBase.setPRRIIVAC(baseProveedor.IvaDefecto);
            reproDataBase.setPRRIRETF(baseProveedor.PtjeRetencionDefecto);
            reproDataBase.setPRRIFPC(baseProveedor.FpDefecto);
            reproDataBase.setCONTCOD(baseProveedor.CodTablaContadores);
            // CodActividad goes to PRRACTDSC and DescrActividad to PRRACTCOD;
            // readCommonAttributesFromObjectDataBase reads them back with the same pairing, so the
            // values round-trip.
            reproDataBase.setPRRACTDSC(baseProveedor.CodActividad);
            reproDataBase.setPRRACTCOD(baseProveedor.DescrActividad); 
            reproDataBase.setFECHAALTA(baseProveedor.FechaAlta);
            reproDataBase.setPRRMONCOD(baseProveedor.MonedaLegal);
            reproDataBase.setPRRNOMCOM(baseProveedor.NombreComercial);
            reproDataBase.setPRRGEN(baseProveedor.Generico);
			reproDataBase.setCodigoExterno(baseProveedor.CodigoExterno);
        }

        /// <summary>
        /// Reverse of writeCommonAttributesToObjectDataBase; ProveedorOrathor and ProveedorBCtl
        /// both load their shared fields here.
        /// </summary>
        protected void readCommonAttributesFromObjectDataBase(Proveedor baseProveedor, ReProDataBase reproDataBase)
        {
            baseProveedor.Codigo = reproDataBase.getPRRCOD();
            baseProveedor.Fecha = reproDataBase.getPREFECH();
            baseProveedor.Dni = reproDataBase.getPRRDNI();
            baseProveedor.Nombre = reproDataBase.getPRRNOM();
            baseProveedor.Apellido1 = reproDataBase.getPRRAPE1();
            baseProveedor.Apellido2 = reproDataBase.getPRRAPE2();
            baseProveedor.Empresa = reproDataBase.getPRREMPR();
            baseProveedor.Direccion = reproDataBase.getPRRDIR();
            baseProveedor.CodPostal = reproDataBase.getPRRCP();
            baseProveedor.Telefono = reproDataBase.getPRRTEL();
            baseProveedor.Fax = reproDataBase.getPRRFAX();
            baseProveedor.Email = reproDataBase.getPRRMAIL();
            baseProveedor.Telex = reproDataBase.getPRRTLEX();
            baseProveedor.NroContactos = reproDataBase.getPRRCON();
            baseProveedor.ApoderadoNom = reproDataBase.getPRRANO();
            baseProveedor.ApoderadoApe1 = reproDataBase.getPRRAA1();
            baseProveedor.ApoderadoApe2 = reproDataBase.getPRRAA2();
            baseProveedor.ApoderadoDir = reproDataBase.getPRRADI();
            baseProveedor.ApoderadoCodPostal = reproDataBase.getPRRACP();
            baseProveedor.ApoderadoCargo = reproDataBase.getPRRACA();
            baseProveedor.ApoderadoNotario = reproDataBase.getPRRANOT();
            baseProveedor.ApoderadoFechaPoder = reproDataBase.getPRRAFPOD();
            baseProveedor.ApoderadoNroEscritura = reproDataBase.getPRRANESC();
            baseProveedor.IvaDefecto = reproDataBase.getPRRIIVAC();
            baseProveedor.PtjeRetencionDefecto = reproDataBase.getPRRIRETF();
            baseProveedor.FpDefecto = reproDataBase.getPRRIFPC();
            baseProveedor.CodTablaContadores = reproDataBase.getCONTCOD();
            baseProveedor.CodActividad = reproDataBase.getPRRACTDSC();
            baseProveedor.DescrActividad = reproDataBase.getPRRACTCOD();
            baseProveedor.FechaAlta = reproDataBase.getFECHAALTA();
            baseProveedor.MonedaLegal = reproDataBase.getPRRMONCOD();
            baseProveedor.NombreComercial = reproDataBase.getPRRNOMCOM();
            baseProveedor.Generico = reproDataBase.getPRRGEN();
			baseProveedor.CodigoExterno = reproDataBase.getCodigoExterno();

            // Marking the object Unchanged last means a supplier just read counts as not edited,
            // even though its setters ran above.
            baseProveedor.PersistenceState = PersistenceStateEnum.Unchanged;
        }
        #endregion

        #region ReadExternalAttributes

        /// <summary>
        /// Fills display text from lookup tables. The postal id gives postal code and town, its
        /// province gives province code and name, and that province's country gives country code
        /// and name; each step runs only when the previous lookup returned a row.
        /// </summary>
        private void ReadExternalAttributes(Proveedor baseProveedor)
        {

            CodigoPostal codigoPostal = this.getInstance().readCodigoPostal(baseProveedor.CodPostal);

            if (codigoPostal != null)
            {
                baseProveedor.CodigoPostal = codigoPostal.CodPos;
                baseProveedor.Poblacion = codigoPostal.Poblacion;

                // The province lookup uses the province held on the postal-code record, not any
                // value already on the supplier.
                Provincia provincia = this.getInstance().readProvincia(codigoPostal.Provincia);
                if (provincia != null)
                {
                    baseProveedor.CodigoProvincia = provincia.REGIACOD;
                    baseProveedor.Provincia = provincia.REGIDEN;

                    Pais pais = this.getInstance().readPais(provincia.PAISCOD);
                    if (pais != null)
                    {
                        baseProveedor.CodigoPais = pais.Codigo;
                        baseProveedor.Pais = pais.Nombre;
                    }
                }

                // Tax, currency and payment descriptions are looked up only inside the postal-code
                // branch, so with no matching postal code they stay unset; each lookup is also
                // skipped for a null or blank code.
                if (baseProveedor.IvaDefecto != null && baseProveedor.IvaDefecto.Trim() != "")
                {
                    TipoIva tipoIva = this.getInstance().readTipoIva(baseProveedor.IvaDefecto);
                    if (tipoIva != null)
                        baseProveedor.DescripcionTipoIVA = tipoIva.Descripcion;
                }

                if (baseProveedor.MonedaLegal != null && baseProveedor.MonedaLegal.Trim() != "")
                {
                    Moneda moneda = this.getInstance().readMoneda(baseProveedor.MonedaLegal);
                    if (moneda != null)
                        baseProveedor.DescripcionMoneda = moneda.Descripcion;
                }

                if (baseProveedor.FpDefecto != null && baseProveedor.FpDefecto.Trim() != "")
                {
                    FormaDePago formaPago = this.getInstance().readFormaDePago(baseProveedor.FpDefecto);
                    if (formaPago != null)
                        baseProveedor.DescripcionFormaPago = formaPago.Descripcion;
                }

                // Called only when the postal code was found, so a supplier without one keeps its
                // current state.
                baseProveedor.setUnchanged();
            }
        }
        #endregion

        #endregion

        #endregion
        
        #region Contacto

        #region Create/Exists/Read

        public ProveedorContacto createProveedorContacto()
        {
            return new ProveedorContacto();
        }

        /// <summary>
        /// Contacts are keyed by supplier code and Linea.
        /// </summary>
        public bool existsProveedorContacto(int codProveedor, int linea)
        {
            try
            {
                ProContaDataBase proveedorContactoDataBase = new ProContaDataBase(this.dataBaseAccess);
                proveedorContactoDataBase.setPRRCOD(codProveedor);
                proveedorContactoDataBase.setPRRLIN(linea);

                return proveedorContactoDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when no contact has this key.
        /// </summary>
        public ProveedorContacto readProveedorContacto(int codProveedor, int linea)
        {
            try
            {
                ProContaDataBase proveedorContactoDataBase = new ProContaDataBase(this.dataBaseAccess);

                proveedorContactoDataBase.setPRRCOD(codProveedor);
                proveedorContactoDataBase.setPRRLIN(linea);

                if (!proveedorContactoDataBase.read())
                {
                    return null;
                }

                ProveedorContacto proveedorContacto = this.objectDataBaseToObject(proveedorContactoDataBase);
                return proveedorContacto;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Only the contact's own rules; no database lookups are made.
        /// </summary>
        public bool isValidProveedorContacto(ProveedorContacto proveedorContacto)
        {
            return proveedorContacto.IsValid();
        }
        #endregion

        #region Update

        /// <summary>
        /// Standalone update in its own transaction; an invalid contact returns without saving or
        /// throwing.
        /// </summary>
        public void updateProveedorContacto(ProveedorContacto proveedorContacto)
        {
            if (this.isValidProveedorContacto(proveedorContacto))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                    proveedorContactoDataBase.update();

                    this.getInstance().commitTransaction();
                    proveedorContacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        private void updateProveedorContactoInternal(ProveedorContacto proveedorContacto)
        {
            try
            {
                ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                proveedorContactoDataBase.update();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region Write/Delete

        /// <summary>
        /// Standalone insert using the Linea already on the contact, unlike
        /// writeProveedorContactoInternal. The row is written only if the supplier exists, and the
        /// contact becomes Unchanged after commit even when nothing was written.
        /// </summary>
        public void writeProveedorContacto(ProveedorContacto proveedorContacto)
        {
            if (this.isValidProveedorContacto(proveedorContacto))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                    proveedor.setPRRCOD(proveedorContacto.CodProveedor);

                    // The supplier-exists test runs inside the open transaction, on the same
                    // connection as the insert.
                    if (proveedor.exists())
                    {
                        proveedorContactoDataBase.write();
                    }

                    this.getInstance().commitTransaction();
                    proveedorContacto.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorContacto.AddExternalError("CodProveedor", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Used inside a caller's transaction. Linea is taken from getProveedorContactoSec for the
        /// contact's supplier before validation, replacing any value the caller set; an invalid
        /// contact is skipped without error.
        /// </summary>
        private void writeProveedorContactoInternal(ProveedorContacto proveedorContacto)
        {
            try
            {
                proveedorContacto.Linea = this.getProveedorContactoSec(proveedorContacto.CodProveedor);
                if (this.isValidProveedorContacto(proveedorContacto))
                {
                    ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                    proveedorContactoDataBase.write();
                }
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                if (persEx.PropagateToUI)
                    proveedorContacto.AddExternalError("CodProveedor", persEx.Message);

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Opens no transaction of its own; PropagateToUI sets the action carried by the
        /// OrathorException.
        /// </summary>
        private void deleteProveedorContactoInternal(int codProveedor, int linea)
        {
            try
            {
                ProContaDataBase proveedorContactoDataBase = new ProContaDataBase(this.dataBaseAccess);
                proveedorContactoDataBase.setPRRCOD(codProveedor);
                proveedorContactoDataBase.setPRRLIN(linea);
                proveedorContactoDataBase.delete();
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes in its own transaction and marks the contact deleted only after commit; only
        /// OrathorException is caught here.
        /// </summary>
        public void deleteProveedorContacto(ProveedorContacto proveedorContacto)
        {
            try
            {
                this.getInstance().beginTransaction();
                this.deleteProveedorContactoInternal(proveedorContacto.CodProveedor, proveedorContacto.Linea);
                this.getInstance().commitTransaction();
                proveedorContacto.setDeleted();
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                // A SHOW_MESSAGE exception also becomes an error on CodProveedor before it is
                // rethrown.
                if (oex.Action == ActionOnCatch.SHOW_MESSAGE)
                    proveedorContacto.AddExternalError("CodProveedor", oex.Message);
                throw oex;
            }
        }
        #endregion

        #region Lock

        /// <summary>
        /// Same lock protocol as the supplier locks, keyed by supplier code and Linea.
        /// </summary>
        public LockingResult lockProveedorContacto(ProveedorContacto proveedorContacto, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                ProContaDataBase proveedorContactoDataBase = this.objectToObjectDataBase(proveedorContacto);
                // Intentamos bloquear el objeto
                if (!proveedorContactoDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorContacto(proveedorContacto.CodProveedor, proveedorContacto.Linea))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region ReadByFilters

        /// <summary>
        /// Text search over contacts of all suppliers, limited to the given number of rows.
        /// </summary>
        public BusinessContainer<ProveedorContacto> readProveedorContacto(string searchText, int rows)
        {
            try
            {
                ProContaDataBaseContainer proContaContainer = new ProContaDataBaseContainer(this.dataBaseAccess);
                proContaContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorContacto> proveedorContactos = new BusinessContainer<ProveedorContacto>();
                IEnumerator enumerator = ((IEnumerable)proContaContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProContaDataBase proveedorOpport = (ProContaDataBase)enumerator.Current;
                    proveedorContactos.Add(this.objectDataBaseToObject(proveedorOpport));
                }
                return proveedorContactos;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// All contacts of one supplier, each marked Unchanged by the mapper.
        /// </summary>
        public BusinessContainer<ProveedorContacto> readContactosByProveedor(int codProveedor)
        {
            try
            {
                ProContaDataBaseContainer proContaContainer = new ProContaDataBaseContainer(this.dataBaseAccess);
                proContaContainer.readByProveedor(codProveedor);

                BusinessContainer<ProveedorContacto> proveedorContactos = new BusinessContainer<ProveedorContacto>();

                IEnumerator enumerator = ((IEnumerable)proContaContainer).GetEnumerator();

                while (enumerator.MoveNext())
                {
                    ProContaDataBase proveedorOpport = (ProContaDataBase)enumerator.Current;
                    proveedorContactos.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorContactos;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Secuencia

        /// <summary>
        /// Next Linea for this supplier, as the container computes it.
        /// </summary>
        public int getProveedorContactoSec(int codProveedor)
        {
            try
            {
                ProContaDataBaseContainer proContaContainer = new ProContaDataBaseContainer(this.dataBaseAccess);
                return proContaContainer.getProveedorContactoSec(codProveedor);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Maps every contact column and marks the result Unchanged.
        /// </summary>
        private ProveedorContacto objectDataBaseToObject(ProContaDataBase proContaDataBase)
        {
            ProveedorContacto proveedorContacto = new ProveedorContacto();

            proveedorContacto.CodProveedor = proContaDataBase.getPRRCOD();
            proveedorContacto.Linea = proContaDataBase.getPRRLIN();
            proveedorContacto.Nombre = proContaDataBase.getPRRCNOM();
            proveedorContacto.Cargo = proContaDataBase.getPRRCCAR();
            proveedorContacto.Telefono = proContaDataBase.getPRRCTEL();
            proveedorContacto.Mail = proContaDataBase.getPRRCMAIL();
            proveedorContacto.TelMovil = proContaDataBase.getPRRCTELM();
            proveedorContacto.Fax = proContaDataBase.getPRRCFAX();
            proveedorContacto.Secretaria = proContaDataBase.getPRRCSEC();
            proveedorContacto.TelSecretaria = proContaDataBase.getPRRCSECT();
            proveedorContacto.EMailSecretaria = proContaDataBase.getPRRCSECE();

            proveedorContacto.PersistenceState = PersistenceStateEnum.Unchanged;

            return proveedorContacto;
        }

        private ProContaDataBase objectToObjectDataBase(ProveedorContacto proveedorContacto)
        {
            ProContaDataBase proveedorContactoDataBase = new ProContaDataBase(this.dataBaseAccess);

            proveedorContactoDataBase.setPRRCOD(proveedorContacto.CodProveedor);
            proveedorContactoDataBase.setPRRLIN(proveedorContacto.Linea);
            proveedorContactoDataBase.setPRRCNOM(proveedorContacto.Nombre);
            proveedorContactoDataBase.setPRRCCAR(proveedorContacto.Cargo);
            proveedorContactoDataBase.setPRRCTEL(proveedorContacto.Telefono);
            proveedorContactoDataBase.setPRRCMAIL(proveedorContacto.Mail);
            proveedorContactoDataBase.setPRRCTELM(proveedorContacto.TelMovil);
            proveedorContactoDataBase.setPRRCFAX(proveedorContacto.Fax);
            proveedorContactoDataBase.setPRRCSEC(proveedorContacto.Secretaria);
            proveedorContactoDataBase.setPRRCSECT(proveedorContacto.TelSecretaria);
            proveedorContactoDataBase.setPRRCSECE(proveedorContacto.EMailSecretaria);

            return proveedorContactoDataBase;
        }

        #endregion

        #endregion

        #region Cuenta

        #region Create/Exists/Read

        public ProveedorCuenta createProveedorCuenta()
        {
            return new ProveedorCuenta();
        }

        /// <summary>
        /// Account rows are keyed by supplier code and company code.
        /// </summary>
        public bool existsProveedorCuenta(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProCtaDataBase proveedorCuentaDataBase = new TeProCtaDataBase(this.dataBaseAccess);

                proveedorCuentaDataBase.setPRRCOD(codProveedor);
                proveedorCuentaDataBase.setPRRCIEM(codEmpresa);

                return proveedorCuentaDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public ProveedorCuenta readProveedorCuenta(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProCtaDataBase proveedorCuentaDataBase = new TeProCtaDataBase(this.dataBaseAccess);

                proveedorCuentaDataBase.setPRRCOD(codProveedor);
                proveedorCuentaDataBase.setPRRCIEM(codEmpresa);

                if (!proveedorCuentaDataBase.read())
                {
                    return null;
                }

                ProveedorCuenta proveedorCuenta = this.objectDataBaseToObject(proveedorCuentaDataBase);
                return proveedorCuenta;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// Standalone update in its own transaction; validation includes the company, tax, bank and
        /// agency lookups.
        /// </summary>
        public void updateProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            if (this.isValidProveedorCuenta(proveedorCuenta))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProCtaDataBase proveedorCuentaDataBase = this.objectToObjectDataBase(proveedorCuenta);
                    proveedorCuentaDataBase.update();

                    this.getInstance().commitTransaction();
                    proveedorCuenta.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Used inside a caller's transaction; an invalid account is skipped without error and its
        /// errors stay on the object.
        /// </summary>
        private void updateProveedorCuentaInternal(ProveedorCuenta proveedorCuenta)
        {
            try
            {
                if (this.isValidProveedorCuenta(proveedorCuenta))
                {
                    TeProCtaDataBase proveedorCuentaDataBase = this.objectToObjectDataBase(proveedorCuenta);
                    proveedorCuentaDataBase.update();
                }
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Write/Delete

        /// <summary>
        /// Standalone insert: the row is written only when no row has this supplier and company and
        /// the supplier exists; otherwise the commit goes through with nothing written, and the
        /// account still becomes Unchanged.
        /// </summary>
        public void writeProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            if (this.isValidProveedorCuenta(proveedorCuenta))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProCtaDataBase proveedorCuentaDataBase = this.objectToObjectDataBase(proveedorCuenta);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                    proveedor.setPRRCOD(proveedorCuenta.CodProveedor);

                    // The existence tests run inside the open transaction.
                    if (!proveedorCuentaDataBase.exists() && proveedor.exists())
                    {
                        proveedorCuentaDataBase.write();
                    }

                    this.getInstance().commitTransaction();
                    proveedorCuenta.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorCuenta.AddExternalError("CodProveedor", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Same existence rules as writeProveedorCuenta, inside the caller's transaction; a failing
        /// validation skips the write without error.
        /// </summary>
        private void writeProveedorCuentaInternal(ProveedorCuenta proveedorCuenta)
        {
            if (this.isValidProveedorCuenta(proveedorCuenta))
            {
                try
                {
                    TeProCtaDataBase proveedorCuentaDataBase = this.objectToObjectDataBase(proveedorCuenta);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
                    proveedor.setPRRCOD(proveedorCuenta.CodProveedor);

                    if (!proveedorCuentaDataBase.exists() && proveedor.exists())
                    {
                        proveedorCuentaDataBase.write();
                    }
                }
                catch (PersistenceException persEx)
                {
                    // This catch rolls back the transaction itself before rethrowing, although the
                    // caller opened it.
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorCuenta.AddExternalError("CodProveedor", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }
        /// <summary>
        /// Valida el proveedor cuenta
        /// </summary>
        private bool isValidProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            bool objValidos = true;

            // Earlier external errors are cleared first, so only the results of this run stay on
            // the object.
            proveedorCuenta.CleanExternalErrors();

			// Null codes become empty and an empty code skips its lookup; for example, bank "B1"
			// with an empty agency checks only the bank.
			string codEmpresa = proveedorCuenta.CodEmpresa == null ? string.Empty : proveedorCuenta.CodEmpresa.Trim();
			string codIvaEmpresa = proveedorCuenta.IVAEmpresa == null ? string.Empty : proveedorCuenta.IVAEmpresa.Trim();
			string codBanco = proveedorCuenta.Banco == null ? string.Empty : proveedorCuenta.Banco.Trim();
			string codAgencia = proveedorCuenta.Agencia == null ? string.Empty : proveedorCuenta.Agencia.Trim();

			if (!string.IsNullOrEmpty(codEmpresa) && !getInstance().existsEmpresaOrathor(codEmpresa))
            {
                proveedorCuenta.AddExternalError("Empresa", ("Código de empresa no existe"));
                objValidos = false;
            }

			if (!string.IsNullOrEmpty(codIvaEmpresa) && !getInstance().existsTipoIva(codIvaEmpresa))
            {
                proveedorCuenta.AddExternalError("IVAEmpresa", ("Código de iva no existe"));
                objValidos = false;
            }

			if (!string.IsNullOrEmpty(codBanco) && !getInstance().existsBanco(codBanco))
            {
                proveedorCuenta.AddExternalError("Banco", ("Código de banco no existe"));
                objValidos = false;
            }

			// The agency is looked up together with the bank code, so with an empty bank it is
			// looked up under an empty bank code.
			if (!string.IsNullOrEmpty(codAgencia) && !getInstance().existsAgencia(codBanco, codAgencia))
            {
                proveedorCuenta.AddExternalError("Agencia", ("Código de agencia no existe"));
                objValidos = false;
            }

            // The account's own IsValid runs last; a failure there returns false whatever the
            // lookups gave.
            if (!proveedorCuenta.IsValid())
                return false;

            return objValidos;
        }

        /// <summary>
        /// Deletes one account by supplier code and company code, with no transaction of its own.
        /// </summary>
        private void deleteProveedorCuentaInternal(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProCtaDataBase proveedorCuentaDataBase = new TeProCtaDataBase(this.dataBaseAccess);

                proveedorCuentaDataBase.setPRRCOD(codProveedor);
                proveedorCuentaDataBase.setPRRCIEM(codEmpresa);
                proveedorCuentaDataBase.delete();
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes in its own transaction and marks the account deleted only after commit; a
        /// SHOW_MESSAGE error is added on CodProveedor before rethrowing.
        /// </summary>
        public void deleteProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            try
            {
                this.getInstance().beginTransaction();
                this.deleteProveedorCuentaInternal(proveedorCuenta.CodProveedor, proveedorCuenta.CodEmpresa);
                this.getInstance().commitTransaction();
                proveedorCuenta.setDeleted();
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                if (oex.Action == ActionOnCatch.SHOW_MESSAGE)
                    proveedorCuenta.AddExternalError("CodProveedor", oex.Message);
                throw oex;
            }
        }
        #endregion

        #region Lock

        /// <summary>
        /// Same lock protocol as the supplier locks, keyed by supplier and company.
        /// </summary>
        public LockingResult lockProveedorCuenta(ProveedorCuenta proveedorCuenta, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                TeProCtaDataBase proveedorCuentaDataBase = this.objectToObjectDataBase(proveedorCuenta);

                // Intentamos bloquear el objeto
                if (!proveedorCuentaDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorCuenta(proveedorCuenta.CodProveedor, proveedorCuenta.CodEmpresa))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region ReadByFilters

        /// <summary>
        /// Text search over accounts of all suppliers, limited to the given number of rows.
        /// </summary>
        public BusinessContainer<ProveedorCuenta> readProveedorCuenta(string searchText, int rows)
        {
            try
            {
                TeProCtaDataBaseContainer proCuentaContainer = new TeProCtaDataBaseContainer(this.dataBaseAccess);
                proCuentaContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorCuenta> proveedorCuentas = new BusinessContainer<ProveedorCuenta>();
                IEnumerator enumerator = ((IEnumerable)proCuentaContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TeProCtaDataBase proveedorOpport = (TeProCtaDataBase)enumerator.Current;
                    proveedorCuentas.Add(this.objectDataBaseToObject(proveedorOpport));
                }
                return proveedorCuentas;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// All accounts of one supplier, each marked Unchanged by the mapper.
        /// </summary>
        public BusinessContainer<ProveedorCuenta> readCuentasByProveedor(int codProveedor)
        {
            try
            {
                TeProCtaDataBaseContainer proCuentaContainer = new TeProCtaDataBaseContainer(this.dataBaseAccess);
                proCuentaContainer.readByProveedor(codProveedor);

                BusinessContainer<ProveedorCuenta> proveedorCuentas = new BusinessContainer<ProveedorCuenta>();

                IEnumerator enumerator = ((IEnumerable)proCuentaContainer).GetEnumerator();

                while (enumerator.MoveNext())
                {
                    TeProCtaDataBase proveedorOpport = (TeProCtaDataBase)enumerator.Current;
                    proveedorCuentas.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorCuentas;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Maps every account column, among them Banco, Agencia, DigitoControl, CtaBancaria,
        /// IbanPais, IbanDC and Bic, and marks the result Unchanged.
        /// </summary>
        private ProveedorCuenta objectDataBaseToObject(TeProCtaDataBase teProCtaDataBase)
        {
            ProveedorCuenta proveedorCuenta = new ProveedorCuenta();

            proveedorCuenta.CodProveedor = teProCtaDataBase.getPRRCOD();
            proveedorCuenta.CodEmpresa = teProCtaDataBase.getPRRCIEM();
            proveedorCuenta.Inicio = teProCtaDataBase.getPRRCICO();
            proveedorCuenta.IVAEmpresa = teProCtaDataBase.getPRRCIVAC();
            proveedorCuenta.Retencion = teProCtaDataBase.getPRRCIRET();
            proveedorCuenta.RetencionFactura = teProCtaDataBase.getPRRCIRETF();
            proveedorCuenta.FPEmpresa = teProCtaDataBase.getPRRCIFPC();
            proveedorCuenta.Banco = teProCtaDataBase.getPRRCBANC();
            proveedorCuenta.Agencia = teProCtaDataBase.getPRRCAGEC();
            proveedorCuenta.DigitoControl = teProCtaDataBase.getPRRCDC();
            proveedorCuenta.CtaBancaria = teProCtaDataBase.getPRRCCTAB();
            proveedorCuenta.IbanPais = teProCtaDataBase.getPRRCIBPA();
            proveedorCuenta.IbanDC = teProCtaDataBase.getPRRCIBDC();
            proveedorCuenta.Bic = teProCtaDataBase.getPRRCBIC();

            proveedorCuenta.PersistenceState = PersistenceStateEnum.Unchanged;

            return proveedorCuenta;
        }

        private TeProCtaDataBase objectToObjectDataBase(ProveedorCuenta proveedorCuenta)
        {
            TeProCtaDataBase proveedorCuentaDataBase = new TeProCtaDataBase(this.dataBaseAccess);

            proveedorCuentaDataBase.setPRRCOD(proveedorCuenta.CodProveedor);
            proveedorCuentaDataBase.setPRRCIEM(proveedorCuenta.CodEmpresa);
            proveedorCuentaDataBase.setPRRCICO(proveedorCuenta.Inicio);
            proveedorCuentaDataBase.setPRRCIVAC(proveedorCuenta.IVAEmpresa);
            proveedorCuentaDataBase.setPRRCIRET(proveedorCuenta.Retencion);
            proveedorCuentaDataBase.setPRRCIRETF(proveedorCuenta.RetencionFactura);
            proveedorCuentaDataBase.setPRRCIFPC(proveedorCuenta.FPEmpresa);
            proveedorCuentaDataBase.setPRRCBANC(proveedorCuenta.Banco);
            proveedorCuentaDataBase.setPRRCAGEC(proveedorCuenta.Agencia);
            proveedorCuentaDataBase.setPRRCDC(proveedorCuenta.DigitoControl);
            proveedorCuentaDataBase.setPRRCCTAB(proveedorCuenta.CtaBancaria);
            proveedorCuentaDataBase.setPRRCIBPA(proveedorCuenta.IbanPais);
            proveedorCuentaDataBase.setPRRCIBDC(proveedorCuenta.IbanDC);
            proveedorCuentaDataBase.setPRRCBIC(proveedorCuenta.Bic);

            return proveedorCuentaDataBase;
        }

        #endregion

        #endregion

        #region Financiero

        #region Create/Exists/Read

        public ProveedorFinanciero createProveedorFinanciero()
        {
            return new ProveedorFinanciero();
        }

        /// <summary>
        /// Financial rows are keyed by supplier code and company code.
        /// </summary>
        public bool existsProveedorFinanciero(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProFiDataBase proveedorFinancieroDataBase = new TeProFiDataBase(this.dataBaseAccess);

                proveedorFinancieroDataBase.setPRRCOD(codProveedor);
                proveedorFinancieroDataBase.setPRRFIEM(codEmpresa);

                return proveedorFinancieroDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public ProveedorFinanciero readProveedorFinanciero(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProFiDataBase proveedorFinancieroDataBase = new TeProFiDataBase(this.dataBaseAccess);

                proveedorFinancieroDataBase.setPRRCOD(codProveedor);
                proveedorFinancieroDataBase.setPRRFIEM(codEmpresa);

                if (!proveedorFinancieroDataBase.read())
                {
                    return null;
                }

                ProveedorFinanciero proveedorFinanciero = this.objectDataBaseToObject(proveedorFinancieroDataBase);
                return proveedorFinanciero;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Valida el proveedor financiero
        /// </summary>
        public bool isValidProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            bool objValidos = true;

            // Earlier external errors are cleared first. CodEmpresa and FormaPago are trimmed
            // without a null check, so both have to be non-null; an empty value skips its lookup.
            proveedorFinanciero.CleanExternalErrors();

            // The company is looked up with the untrimmed CodEmpresa, while the emptiness test
            // uses the trimmed one.
            if (proveedorFinanciero.CodEmpresa.Trim() != string.Empty && !getInstance().existsEmpresaOrathor(proveedorFinanciero.CodEmpresa))
            {
                proveedorFinanciero.AddExternalError("CodEmpresa", ("Código de empresa no existe"));
                objValidos = false;
            }

            if (proveedorFinanciero.FormaPago.Trim() != string.Empty && !getInstance().existsFormaDePago(proveedorFinanciero.FormaPago))
            {
                proveedorFinanciero.AddExternalError("FormaPago", ("Código de forma de pago no existe"));
                objValidos = false;
            }

            // The row's own IsValid runs last and overrides the lookup result when it fails.
            if (!proveedorFinanciero.IsValid())
                return false;

            return objValidos;
        }
        #endregion

        #region Update

        /// <summary>
        /// Standalone update in its own transaction; an invalid row returns without saving or
        /// throwing.
        /// </summary>
        public void updateProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            if (this.isValidProveedorFinanciero(proveedorFinanciero))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProFiDataBase proveedorFinancieroDataBase = this.objectToObjectDataBase(proveedorFinanciero);
                    proveedorFinancieroDataBase.update();

                    this.getInstance().commitTransaction();
                    proveedorFinanciero.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Used inside a caller's transaction, with no validation of its own;
        /// isValidProveedorOrathor has already called the row's IsValid.
        /// </summary>
        private void updateProveedorFinancieroInternal(ProveedorFinanciero proveedorFinanciero)
        {
            try
            {
                TeProFiDataBase proveedorFinancieroDataBase = this.objectToObjectDataBase(proveedorFinanciero);
                proveedorFinancieroDataBase.update();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region Write/Delete

        /// <summary>
        /// Standalone insert written only if the supplier exists; no check is made for an existing
        /// financial row before the insert, unlike accounts and addresses.
        /// </summary>
        public void writeProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            if (this.isValidProveedorFinanciero(proveedorFinanciero))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProFiDataBase proveedorFinancieroDataBase = this.objectToObjectDataBase(proveedorFinanciero);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                    proveedor.setPRRCOD(proveedorFinanciero.CodProveedor);

                    // When the supplier is missing, nothing is written but the row still becomes
                    // Unchanged after commit.
                    if (proveedor.exists())
                    {
                        proveedorFinancieroDataBase.write();
                    }

                    this.getInstance().commitTransaction();
                    proveedorFinanciero.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorFinanciero.AddExternalError("CodProveedor", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inside a caller's transaction; no validation here, only the same supplier-exists test.
        /// </summary>
        private void writeProveedorFinancieroInternal(ProveedorFinanciero proveedorFinanciero)
        {
            try
            {
                TeProFiDataBase proveedorFinancieroDataBase = this.objectToObjectDataBase(proveedorFinanciero);
                ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
                proveedor.setPRRCOD(proveedorFinanciero.CodProveedor);

                if (proveedor.exists())
                {
                    proveedorFinancieroDataBase.write();
                }
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                if (persEx.PropagateToUI)
                    proveedorFinanciero.AddExternalError("CodProveedor", persEx.Message);

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes one financial row by supplier and company, with no transaction of its own.
        /// </summary>
        private void deleteProveedorFinancieroInternal(int codProveedor, string codEmpresa)
        {
            try
            {
                TeProFiDataBase proveedorFinancieroDataBase = new TeProFiDataBase(this.dataBaseAccess);

                proveedorFinancieroDataBase.setPRRCOD(codProveedor);
                proveedorFinancieroDataBase.setPRRFIEM(codEmpresa);
                proveedorFinancieroDataBase.delete();
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes in its own transaction and marks the row deleted only after commit; a
        /// SHOW_MESSAGE error is added on CodProveedor before rethrowing.
        /// </summary>
        public void deleteProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            try
            {
                this.getInstance().beginTransaction();
                this.deleteProveedorFinancieroInternal(proveedorFinanciero.CodProveedor, proveedorFinanciero.CodEmpresa);
                this.getInstance().commitTransaction();
                proveedorFinanciero.setDeleted();
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                if (oex.Action == ActionOnCatch.SHOW_MESSAGE)
                    proveedorFinanciero.AddExternalError("CodProveedor", oex.Message);
                throw oex;
            }
        }
        #endregion

        #region Lock

        /// <summary>
        /// Same lock protocol as the supplier locks, keyed by supplier and company.
        /// </summary>
        public LockingResult lockProveedorFinanciero(ProveedorFinanciero proveedorFinanciero, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                TeProFiDataBase proveedorFinancieroDataBase = this.objectToObjectDataBase(proveedorFinanciero);

                // Intentamos bloquear el objeto
                if (!proveedorFinancieroDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorFinanciero(proveedorFinanciero.CodProveedor, proveedorFinanciero.CodEmpresa))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region ReadByFilters

        public BusinessContainer<ProveedorFinanciero> readProveedorFinanciero(string searchText, int rows)
        {
            try
            {
                TeProFiDataBaseContainer proFiContainer = new TeProFiDataBaseContainer(this.dataBaseAccess);
                proFiContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorFinanciero> proveedorFinancieros = new BusinessContainer<ProveedorFinanciero>();
                IEnumerator enumerator = ((IEnumerable)proFiContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TeProFiDataBase proveedorOpport = (TeProFiDataBase)enumerator.Current;
                    proveedorFinancieros.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorFinancieros;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// All financial rows of one supplier, each marked Unchanged by the mapper.
        /// </summary>
        public BusinessContainer<ProveedorFinanciero> readFinancierosByProveedor(int codProveedor)
        {
            try
            {
                TeProFiDataBaseContainer proFiContainer = new TeProFiDataBaseContainer(this.dataBaseAccess);
                proFiContainer.readByProveedor(codProveedor);

                BusinessContainer<ProveedorFinanciero> proveedorFinancieros = new BusinessContainer<ProveedorFinanciero>();
                IEnumerator enumerator = ((IEnumerable)proFiContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TeProFiDataBase proveedorOpport = (TeProFiDataBase)enumerator.Current;
                    proveedorFinancieros.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorFinancieros;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Maps supplier, company, payment method and Domiciliacion, and marks the result
        /// Unchanged.
        /// </summary>
        private ProveedorFinanciero objectDataBaseToObject(TeProFiDataBase teProFiDataBase)
        {
            ProveedorFinanciero proveedorFinanciero = new ProveedorFinanciero();

            proveedorFinanciero.CodProveedor = teProFiDataBase.getPRRCOD();
            proveedorFinanciero.CodEmpresa = teProFiDataBase.getPRRFIEM();
            proveedorFinanciero.FormaPago = teProFiDataBase.getPRRCIFPC();
            proveedorFinanciero.Domiciliacion = teProFiDataBase.getPRREDOM();

            proveedorFinanciero.PersistenceState = PersistenceStateEnum.Unchanged;

            return proveedorFinanciero;
        }

        /// <summary>
        /// Reverse of the financial mapper, writing the same four columns.
        /// </summary>
        private TeProFiDataBase objectToObjectDataBase(ProveedorFinanciero proveedorFinanciero)
        {
            TeProFiDataBase proveedorFinancieroDataBase = new TeProFiDataBase(this.dataBaseAccess);

            proveedorFinancieroDataBase.setPRRCOD(proveedorFinanciero.CodProveedor);
            proveedorFinancieroDataBase.setPRRFIEM(proveedorFinanciero.CodEmpresa);
            proveedorFinancieroDataBase.setPRRCIFPC(proveedorFinanciero.FormaPago);
            proveedorFinancieroDataBase.setPRREDOM(proveedorFinanciero.Domiciliacion);

            return proveedorFinancieroDataBase;
        }

        #endregion

        #endregion

        #region Direccion

        #region Create/Exists/Read

        public ProveedorDireccion createProveedorDireccion()
        {
            return new ProveedorDireccion();
        }

        /// <summary>
        /// Addresses are keyed by supplier code and CodDireccion.
        /// </summary>
        public bool existsProveedorDireccion(int codProveedor, string codDireccion)
        {
            try
            {
                TeProDirDataBase proDireccionDataBase = new TeProDirDataBase(this.dataBaseAccess);

                proDireccionDataBase.setPRRCOD(codProveedor);
                proDireccionDataBase.setPRRDICOD(codDireccion);

                return proDireccionDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public ProveedorDireccion readProveedorDireccion(int codProveedor, string codDireccion)
        {
            try
            {
                TeProDirDataBase proDireccionDataBase = new TeProDirDataBase(this.dataBaseAccess);

                proDireccionDataBase.setPRRCOD(codProveedor);
                proDireccionDataBase.setPRRDICOD(codDireccion);

                if (!proDireccionDataBase.read())
                {
                    return null;
                }

                ProveedorDireccion proveedorDireccion = this.objectDataBaseToObject(proDireccionDataBase);
                return proveedorDireccion;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Clears earlier errors, then checks a non-zero CodPostal against the postal table; 0
        /// means no postal code and is not looked up.
        /// </summary>
        public bool isValidProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            bool objValidos = true;
            proveedorDireccion.CleanExternalErrors();

            // The error is keyed CodAPostal, the field that objectDataBaseToObject fills with the
            // postal code text.
            if (proveedorDireccion.CodPostal != 0)
                if (!getInstance().existsCodigoPostal(proveedorDireccion.CodPostal))
                {
                    proveedorDireccion.AddExternalError("CodAPostal", ("Código postal no existe"));
                    objValidos = false;
                }

            if (!proveedorDireccion.IsValid())
                return false;

            return objValidos;
        }
        #endregion

        #region Update

        /// <summary>
        /// Standalone update in its own transaction; an invalid address returns without saving or
        /// throwing.
        /// </summary>
        public void updateProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            if (this.isValidProveedorDireccion(proveedorDireccion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProDirDataBase proDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
                    proDireccionDataBase.update();

                    this.getInstance().commitTransaction();
                    proveedorDireccion.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inside a caller's transaction, without validation.
        /// </summary>
        private void updateProveedorDireccionInternal(ProveedorDireccion proveedorDireccion)
        {
            try
            {
                TeProDirDataBase proDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
                proDireccionDataBase.update();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region Write/Delete

        /// <summary>
        /// Standalone insert: written only when the key is free and the supplier exists; the
        /// address becomes Unchanged after commit either way.
        /// </summary>
        public void writeProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            if (this.isValidProveedorDireccion(proveedorDireccion))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    TeProDirDataBase proDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                    proveedor.setPRRCOD(proveedorDireccion.CodProveedor);

                    if (!proDireccionDataBase.exists() && proveedor.exists())
                    {
                        proDireccionDataBase.write();
                    }

                    this.getInstance().commitTransaction();
                    proveedorDireccion.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorDireccion.AddExternalError("CodProveedor", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inside a caller's transaction, with the same two existence tests and no validation.
        /// </summary>
        private void writeProveedorDireccionInternal(ProveedorDireccion proveedorDireccion)
        {
            try
            {
                TeProDirDataBase proDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
                ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);
                proveedor.setPRRCOD(proveedorDireccion.CodProveedor);

                if (!proDireccionDataBase.exists() && proveedor.exists())
                {
                    proDireccionDataBase.write();
                }
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                if (persEx.PropagateToUI)
                    proveedorDireccion.AddExternalError("CodProveedor", persEx.Message);

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes one address by supplier and CodDireccion, with no transaction of its own.
        /// </summary>
        private void deleteProveedorDireccionInternal(int codProveedor, string codDireccion)
        {
            try
            {
                TeProDirDataBase proDireccionDataBase = new TeProDirDataBase(this.dataBaseAccess);

                proDireccionDataBase.setPRRCOD(codProveedor);
                proDireccionDataBase.setPRRDICOD(codDireccion);
                proDireccionDataBase.delete();
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes in its own transaction and marks the address deleted only after commit; a
        /// SHOW_MESSAGE error is added on CodProveedor before rethrowing.
        /// </summary>
        public void deleteProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            try
            {
                this.getInstance().beginTransaction();
                this.deleteProveedorDireccionInternal(proveedorDireccion.CodProveedor, proveedorDireccion.CodDireccion);
                this.getInstance().commitTransaction();
                proveedorDireccion.setDeleted();
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                if (oex.Action == ActionOnCatch.SHOW_MESSAGE)
                    proveedorDireccion.AddExternalError("CodProveedor", oex.Message);
                throw oex;
            }
        }
        #endregion

        #region Lock

        /// <summary>
        /// Same lock protocol as the supplier locks, keyed by supplier and CodDireccion.
        /// </summary>
        public LockingResult lockProveedorDireccion(ProveedorDireccion proveedorDireccion, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                TeProDirDataBase proDireccionDataBase = this.objectToObjectDataBase(proveedorDireccion);
                // Intentamos bloquear el objeto
                if (!proDireccionDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorDireccion(proveedorDireccion.CodProveedor, proveedorDireccion.CodDireccion))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region Readby Filters

        public BusinessContainer<ProveedorDireccion> readProveedorDireccion(string searchText, int rows)
        {
            try
            {
                TeProDirDataBaseContainer proDireccionContainer = new TeProDirDataBaseContainer(this.dataBaseAccess);
                proDireccionContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorDireccion> proveedorDirecciones = new BusinessContainer<ProveedorDireccion>();
                IEnumerator enumerator = ((IEnumerable)proDireccionContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TeProDirDataBase proveedorOpport = (TeProDirDataBase)enumerator.Current;
                    proveedorDirecciones.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorDirecciones;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads the supplier's addresses and adds postal code, town, province name and country
        /// name; the province and country lookups run only when the previous one returned a row.
        /// </summary>
        public BusinessContainer<ProveedorDireccion> readDelegacionesByProveedor(int codProveedor)
        {
            try
            {
                TeProDirDataBaseContainer proDireccionContainer = new TeProDirDataBaseContainer(this.dataBaseAccess);
                proDireccionContainer.readByProveedor(codProveedor);

                BusinessContainer<ProveedorDireccion> proveedorDirecciones = new BusinessContainer<ProveedorDireccion>();

                IEnumerator enumerator = ((IEnumerable)proDireccionContainer).GetEnumerator();

                while (enumerator.MoveNext())
                {
                    TeProDirDataBase proveedorOpport = (TeProDirDataBase)enumerator.Current;

                    ProveedorDireccion proveedorDireccion = this.objectDataBaseToObject(proveedorOpport);

                    // CPostal receives the postal text here, while objectDataBaseToObject has
                    // already put the same text in CodAPostal.
                    CodigoPostal codigoPostal = this.getInstance().readCodigoPostal(proveedorOpport.getPRRDICPC());
                    if (codigoPostal != null)
                    {
                        proveedorDireccion.CPostal = codigoPostal.CodPos;
                        proveedorDireccion.Poblacion = codigoPostal.Poblacion;

                        Provincia provincia = this.getInstance().readProvincia(codigoPostal.Provincia);
                        if (provincia != null)
                        {
                            proveedorDireccion.Provincia = provincia.REGIDEN;

                            Pais pais = this.getInstance().readPais(provincia.PAISCOD);
                            if (pais != null)
                                proveedorDireccion.Pais = pais.Nombre;
                        }
                    }

                    // setUnchanged is called after the text is filled, so these lookups do not
                    // count as edits.
                    proveedorDireccion.setUnchanged();
                    proveedorDirecciones.Add(proveedorDireccion);
                }

                return proveedorDirecciones;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Maps the stored columns and, when the postal id is found, puts its text in CodAPostal;
        /// the result is marked Unchanged.
        /// </summary>
        private ProveedorDireccion objectDataBaseToObject(TeProDirDataBase teProDirDataBase)
        {
            ProveedorDireccion proveedorDireccion = new ProveedorDireccion();

            proveedorDireccion.CodProveedor = teProDirDataBase.getPRRCOD();
            proveedorDireccion.CodDireccion = teProDirDataBase.getPRRDICOD();
            proveedorDireccion.Descripcion = teProDirDataBase.getPRRDIDES();
            proveedorDireccion.Direccion = teProDirDataBase.getPRRDIDIR();
            proveedorDireccion.CodPostal = teProDirDataBase.getPRRDICPC();

            // A postal id with no record leaves CodAPostal as the new object set it.
            CodigoPostal codigoPostal = this.getInstance().readCodigoPostal(teProDirDataBase.getPRRDICPC());
            if (codigoPostal != null)
            {
                proveedorDireccion.CodAPostal = codigoPostal.CodPos;
            }

            proveedorDireccion.PersistenceState = PersistenceStateEnum.Unchanged;

            return proveedorDireccion;
        }

        /// <summary>
        /// Writes the numeric CodPostal only; CodAPostal and the other display text are not stored
        /// on the address row.
        /// </summary>
        private TeProDirDataBase objectToObjectDataBase(ProveedorDireccion proveedorDireccion)
        {
            TeProDirDataBase proDireccionDataBase = new TeProDirDataBase(this.dataBaseAccess);

            proDireccionDataBase.setPRRCOD(proveedorDireccion.CodProveedor);
            proDireccionDataBase.setPRRDICOD(proveedorDireccion.CodDireccion);
            proDireccionDataBase.setPRRDIDES(proveedorDireccion.Descripcion);
            proDireccionDataBase.setPRRDIDIR(proveedorDireccion.Direccion);
            proDireccionDataBase.setPRRDICPC(proveedorDireccion.CodPostal);

            return proDireccionDataBase;
        }
        #endregion

        #endregion

        #region SRI

        #region Create/Exists/Read

        public ProveedorSRI createProveedorSRI()
        {
            return new ProveedorSRI();
        }

        /// <summary>
        /// SRI rows are keyed by supplier code and SriCodigo.
        /// </summary>
        public bool existsProveedorSRI(int codProveedor, int sriCodigo)
        {
            try
            {
                ReProSRIDataBase proveedorSRIDataBase = new ReProSRIDataBase(this.dataBaseAccess);

                proveedorSRIDataBase.setPRRCOD(codProveedor);
                proveedorSRIDataBase.setPRRSRICOD(sriCodigo);

                return proveedorSRIDataBase.exists();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public ProveedorSRI readProveedorSRI(int codProveedor, int sriCodigo)
        {
            try
            {
                ReProSRIDataBase proveedorSRIDataBase = new ReProSRIDataBase(this.dataBaseAccess);

                proveedorSRIDataBase.setPRRCOD(codProveedor);
                proveedorSRIDataBase.setPRRSRICOD(sriCodigo);

                if (!proveedorSRIDataBase.read())
                {
                    return null;
                }

                ProveedorSRI proveedorSRI = this.objectDataBaseToObject(proveedorSRIDataBase);
                return proveedorSRI;
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Only the row's own rules; no database lookups are made.
        /// </summary>
        public bool isValidProveedorSRI(ProveedorSRI proveedorSRI)
        {
            return proveedorSRI.IsValid();
        }
        #endregion

        #region Update

        public void updateProveedorSRI(ProveedorSRI proveedorSRI)
        {
            if (this.isValidProveedorSRI(proveedorSRI))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ReProSRIDataBase proveedorSRIDataBase = this.objectToObjectDataBase(proveedorSRI);
                    proveedorSRIDataBase.update();

                    this.getInstance().commitTransaction();
                    proveedorSRI.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persEx.Message, persEx);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        private void updateProveedorSRIInternal(ProveedorSRI proveedorSRI)
        {
            try
            {
                ReProSRIDataBase proveedorSRIDataBase = this.objectToObjectDataBase(proveedorSRI);
                proveedorSRIDataBase.update();
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        #region Write/Delete

        /// <summary>
        /// Standalone insert using the SriCodigo already on the object, written only if the
        /// supplier exists; the row becomes Unchanged after commit either way.
        /// </summary>
        public void writeProveedorSRI(ProveedorSRI proveedorSRI)
        {
            if (this.isValidProveedorSRI(proveedorSRI))
            {
                try
                {
                    this.getInstance().beginTransaction();

                    ReProSRIDataBase proveedorSRIDataBase = this.objectToObjectDataBase(proveedorSRI);
                    ReProDataBase proveedor = new ReProDataBase(this.dataBaseAccess);

                    proveedor.setPRRCOD(proveedorSRI.CodProveedor);

                    if (proveedor.exists())
                    {
                        proveedorSRIDataBase.write();
                    }

                    this.getInstance().commitTransaction();
                    proveedorSRI.PersistenceState = PersistenceStateEnum.Unchanged;
                }
                catch (PersistenceException persEx)
                {
                    this.getInstance().rollbackTransaction();
                    ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                    if (persEx.PropagateToUI)
                        proveedorSRI.AddExternalError("SriCodigo", persEx.Message);

                    throw new OrathorException(persEx.Message, persEx, action);
                }
                catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inside a caller's transaction; an invalid row is skipped without error.
        /// </summary>
        private void writeProveedorSRIInternal(ProveedorSRI proveedorSRI)
        {
            try
            {
                // SriCodigo comes from getProveedorSRISec before validation, replacing any number
                // the caller set.
                proveedorSRI.SriCodigo = this.getProveedorSRISec(proveedorSRI.CodProveedor);
                if (this.isValidProveedorSRI(proveedorSRI))
                {
                    ReProSRIDataBase proveedorSRIDataBase = this.objectToObjectDataBase(proveedorSRI);
                    proveedorSRIDataBase.write();
                }
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                if (persEx.PropagateToUI)
                    proveedorSRI.AddExternalError("SriCodigo", persEx.Message);

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes one SRI row by supplier and SriCodigo, with no transaction of its own.
        /// </summary>
        private void deleteProveedorSRIInternal(int codProveedor, int sriCodigo)
        {
            try
            {
                ReProSRIDataBase proveedorSRIDataBase = new ReProSRIDataBase(this.dataBaseAccess);

                proveedorSRIDataBase.setPRRCOD(codProveedor);
                proveedorSRIDataBase.setPRRSRICOD(sriCodigo);
                proveedorSRIDataBase.delete();
            }
            catch (PersistenceException persEx)
            {
                ActionOnCatch action = persEx.PropagateToUI ? ActionOnCatch.SHOW_MESSAGE : ActionOnCatch.THROW_TO_LOG;

                throw new OrathorException(persEx.Message, persEx, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes in its own transaction and marks the row deleted only after commit; a
        /// SHOW_MESSAGE error is added on SriCodigo before rethrowing.
        /// </summary>
        public void deleteProveedorSRI(ProveedorSRI proveedorSRI)
        {
            try
            {
                this.getInstance().beginTransaction();
                this.deleteProveedorSRIInternal(proveedorSRI.CodProveedor, proveedorSRI.SriCodigo);
                this.getInstance().commitTransaction();
                proveedorSRI.setDeleted();
            }
            catch (OrathorException oex)
            {
                this.getInstance().rollbackTransaction();
                if (oex.Action == ActionOnCatch.SHOW_MESSAGE)
                    proveedorSRI.AddExternalError("SriCodigo", oex.Message);
                throw oex;
            }
        }
        #endregion

        #region Lock

        /// <summary>
        /// Same lock protocol as the supplier locks, keyed by supplier and SriCodigo.
        /// </summary>
        public LockingResult lockProveedorSRI(ProveedorSRI proveedorSRI, bool bUpdate)
        {
            LockingResult result = LockingResult.EXCLUDED;

            try
            {
                this.getInstance().beginTransaction();

                ReProSRIDataBase proveedorSRIDataBase = this.objectToObjectDataBase(proveedorSRI);

                // Intentamos bloquear el objeto
                if (!proveedorSRIDataBase.Lock())
                {
                    // Si no se obtiene, es o que el objeto ya no existe, o que esta bloqueado
                    this.getInstance().rollbackTransaction();

                    if (!this.existsProveedorSRI(proveedorSRI.CodProveedor, proveedorSRI.SriCodigo))
                        result = LockingResult.NONEXISTS;
                    else
                        result = LockingResult.UPDATED;
                }
                // Si se obtiene (aunque sea para update) es que el objeto existe (puede que haya sido modificado en la base de datos
                // , pero al menos no se ha borrado)
                else
                {
                    result = LockingResult.OK;
                }
            }
            catch (PersistenceException persEx)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (OrathorException orEx)
            {
                this.getInstance().rollbackTransaction();
                if (!orEx.Message.Contains("ORA-00054"))
                    throw new OrathorException(orEx.Message, orEx);
                result = LockingResult.UPDATED;
            }
            catch (Exception ex)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        #endregion

        #region ReadByFilters

        public BusinessContainer<ProveedorSRI> readProveedorSRI(string searchText, int rows)
        {
            try
            {
                ReProSRIDataBaseContainer proSRIContainer = new ReProSRIDataBaseContainer(this.dataBaseAccess);
                proSRIContainer.readByDesc(searchText, rows);

                BusinessContainer<ProveedorSRI> proveedorSRIs = new BusinessContainer<ProveedorSRI>();
                IEnumerator enumerator = ((IEnumerable)proSRIContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProSRIDataBase proveedorOpport = (ReProSRIDataBase)enumerator.Current;
                    proveedorSRIs.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorSRIs;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// All SRI rows of one supplier, each marked Unchanged by the mapper.
        /// </summary>
        public BusinessContainer<ProveedorSRI> readRentasByProveedor(int codProveedor)
        {
            try
            {
                ReProSRIDataBaseContainer proSRIContainer = new ReProSRIDataBaseContainer(this.dataBaseAccess);
                proSRIContainer.readByProveedor(codProveedor);

                BusinessContainer<ProveedorSRI> proveedorSRIs = new BusinessContainer<ProveedorSRI>();
                IEnumerator enumerator = ((IEnumerable)proSRIContainer).GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ReProSRIDataBase proveedorOpport = (ReProSRIDataBase)enumerator.Current;
                    proveedorSRIs.Add(this.objectDataBaseToObject(proveedorOpport));
                }

                return proveedorSRIs;
            }

            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Secuencia

        /// <summary>
        /// Next SriCodigo for this supplier, as the container computes it.
        /// </summary>
        public int getProveedorSRISec(int codProveedor)
        {
            try
            {
                ReProSRIDataBaseContainer proSRIContainer = new ReProSRIDataBaseContainer(this.dataBaseAccess);
                return proSRIContainer.getProveedorSRISec(codProveedor);
            }
            catch (PersistenceException persEx)
            {
                throw new OrathorException(persEx.Message, persEx);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        #endregion

        #region Private

        /// <summary>
        /// Maps every SRI column, including Tipo, Serie1, Serie2, the registration, issue and
        /// expiry dates, NumAutorizacion and Activo, and marks the result Unchanged.
        /// </summary>
        private ProveedorSRI objectDataBaseToObject(ReProSRIDataBase reProSRIDataBase)
        {
            ProveedorSRI proveedorSRI = new ProveedorSRI();

            proveedorSRI.CodProveedor = reProSRIDataBase.getPRRCOD();
            proveedorSRI.SriCodigo = reProSRIDataBase.getPRRSRICOD();
            proveedorSRI.Tipo = reProSRIDataBase.getPRRSRITIPDOC();
            proveedorSRI.Serie1 = reProSRIDataBase.getPRRSRISEREST();
            proveedorSRI.Serie2 = reProSRIDataBase.getPRRSRISERPVT();
            proveedorSRI.FechaRegistro = reProSRIDataBase.getPRRSRIFREG();
            proveedorSRI.NumAutorizacion = reProSRIDataBase.getPRRSRINAUT();
            proveedorSRI.FechaEmision = reProSRIDataBase.getPRRSRIFEMI();
            proveedorSRI.FechaCaducidad = reProSRIDataBase.getPRRSRIFCAD();
            proveedorSRI.Activo = reProSRIDataBase.getPRRSRIACT();

            proveedorSRI.PersistenceState = PersistenceStateEnum.Unchanged;

            return proveedorSRI;
        }

        /// <summary>
        /// Reverse of the SRI mapper, writing the same ten columns.
        /// </summary>
        private ReProSRIDataBase objectToObjectDataBase(ProveedorSRI proveedorSRI)
        {
            ReProSRIDataBase proveedorSRIDataBase = new ReProSRIDataBase(this.dataBaseAccess);

            proveedorSRIDataBase.setPRRCOD(proveedorSRI.CodProveedor);
            proveedorSRIDataBase.setPRRSRICOD(proveedorSRI.SriCodigo);
            proveedorSRIDataBase.setPRRSRITIPDOC(proveedorSRI.Tipo);
            proveedorSRIDataBase.setPRRSRISEREST(proveedorSRI.Serie1);
            proveedorSRIDataBase.setPRRSRISERPVT(proveedorSRI.Serie2);
            proveedorSRIDataBase.setPRRSRIFREG(proveedorSRI.FechaRegistro);
            proveedorSRIDataBase.setPRRSRINAUT(proveedorSRI.NumAutorizacion);
            proveedorSRIDataBase.setPRRSRIFEMI(proveedorSRI.FechaEmision);
            proveedorSRIDataBase.setPRRSRIFCAD(proveedorSRI.FechaCaducidad);
            proveedorSRIDataBase.setPRRSRIACT(proveedorSRI.Activo);

            return proveedorSRIDataBase;
        }

        #endregion  

        #endregion

        #region Delegates

        /// <summary>
        /// Target of the BeginInvoke call that sends a supplier delete to the CRM on a thread-pool
        /// thread. EndInvoke is never called, so nothing observes an exception that escapes the
        /// target. ApiExecuteSupplierOrathorSave and ApiExecuteSupplierOrathorDelete therefore
        /// catch every exception themselves and report it through EnviarEmailErrorApi.
        /// </summary>
        private delegate void DelegateApi(ProveedorOrathor proveedorOrathor);

        #endregion
   }
}
