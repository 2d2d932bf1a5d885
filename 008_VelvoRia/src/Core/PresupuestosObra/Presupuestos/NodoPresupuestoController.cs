/*
 * Turns a tree node (NodoPresupuesto) into reads, writes, updates, deletes, locks and copies of
 * the element it wraps, choosing the operation by TipoNodo and calling it through getInstance().
 * Budget nodes (Capitulo, Descompuesto, Unitario) take their digit counts from the ObraPres row of
 * the obra and presupuesto. Price-database nodes (NivelPrecios, DescompuestoPrecios,
 * UnitarioDescompuestoPrecios) use the fixed count of 6. Writes and updates validate the node and
 * record field problems with AddExternalError; after the type switch, any recorded error becomes
 * an OrathorException. Price changes are pushed to referencing descompuestos in the same
 * transaction, and new or copied descompuestos are checked for circular references with a directed
 * graph of the node's ancestors.
 */
using System;
using System.Collections.Generic;

using NGenerics.DataStructures.General;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Presupuestos.Excepciones;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.PresupuestosObra.Precios;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    // --------------------------
    // controlador	del negocio
    // --------------------------

	internal class NodoPresupuestoController : BaseController
	{
        /// <summary>
        /// Digit count given to every price-database root and root-level node for total cost, total
        /// sale, quantity, unit cost and unit sale. Budget nodes read these counts from ObraPres
        /// instead. The readers of deeper price levels write the literal 6, which equals this
        /// value.
        /// </summary>
        private const int DIGITOS_PRECIOS = 6;

        /// <summary>
        /// Passes the database access and shared attributes to BaseController. The dataBaseAccess
        /// and commonAttributes members used throughout this class come from there.
        /// </summary>
        public NodoPresupuestoController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
		{}

        /// <summary>
        /// create a new NodoPresupuesto.
        /// </summary>
		/// <returns>new NodoPresupuesto instance</returns>
        public NodoPresupuesto createNodoPresupuesto()
        {
			// The node gets type Desconocido and no Elemento, so a caller must supply the element
			// before any type-specific method here can use it.
			NodoPresupuesto _o;

			_o = new NodoPresupuesto(TipoNodoPres.Desconocido);

			return _o;
        }

        public NodoPresupuesto createNodoPresupuesto(TipoNodoPres eTipoNodo)
        {
			// Stays null for types the switch does not list, such as UnitarioDescompuestoPrecios
			// and Desconocido. The returned node then keeps the requested type but has a null
			// Elemento.
			BusinessObject _o = null;

            switch (eTipoNodo)
            {
                case TipoNodoPres.Capitulo:
                    _o = this.getInstance().createCapitulo();
                    break;
                case TipoNodoPres.Descompuesto:
                    _o = this.getInstance().createDescompuesto();
                    break;
                case TipoNodoPres.Unitario:
                    _o = this.getInstance().createUnitario();
                    break;
                case TipoNodoPres.NivelPrecios:
                    _o = this.getInstance().createNivelPrecios();
                    break;
                case TipoNodoPres.DescompuestoPrecios:
                    _o = this.getInstance().createDescompuestoPrecios();
                    break;
            }

			return new NodoPresupuesto(eTipoNodo) {Elemento = _o};
        }

		public NodoPresupuesto createNodoPresupuestoRaiz(string sObra, string sPresupuesto, string sMaestroPrecios, bool presupuesto)
		{
			// The flag chooses which tree to start. When true, the obra is checked with
			// verificarObraOrathor2Inicializada and a budget root chapter is built for the obra
			// and presupuesto. When false, the root level of the price database named by
			// sMaestroPrecios is built. The arguments of the other branch are ignored.
			try
			{
				NodoPresupuesto raiz = null;

				if (presupuesto)
				{
					this.getInstance().verificarObraOrathor2Inicializada(sObra);
					raiz = this.getInstance().createNodoPresupuestoRaiz(sObra, sPresupuesto);
				}
				else
				{
					raiz = this.getInstance().createNodoPresupuestoRaiz(sMaestroPrecios);
				}
				return raiz;
			}
			catch (PersistenceException pe)
			{
				// Persistence failures and any other exception are both rethrown as
				// OrathorException, keeping the original message and inner exception.
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

        public bool isValidNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
            // Clears errors added earlier with AddExternalError before validating, so a node
            // rejected by a previous write or update is judged again only on its own rules. This
            // call therefore changes the node it checks.
            nodoPresupuesto.CleanExternalErrors();

            return nodoPresupuesto.IsValid();
        }

        /// <summary>
        /// update a NodoPresupuesto record in database with properties of current NodoPresupuesto.
        /// </summary>
        public void updateNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
			// An invalid node is rejected before the database is touched. Otherwise the case for
			// the node type saves the element. Any case may add an external error and break out of
			// the switch, and the Error check after the switch then converts that error into an
			// exception.
			if (this.isValidNodoPresupuesto(nodoPresupuesto))
			{
				try
				{
					switch (nodoPresupuesto.TipoNodo)
					{
						case TipoNodoPres.Capitulo:                           
							try
							{
								// The chapter update and the optional subcontract change share one
								// transaction, so a failure in subcontratarUnidadesDeObra also
								// rolls back the chapter update.
								this.getInstance().beginTransaction();
								this.getInstance().updateCapitulo((Capitulo)nodoPresupuesto.Elemento);
								if (nodoPresupuesto.HaySubcontrata)
								{
									// Subcontrata equal to 2 passes false and any other value
									// passes true; for example, 1 passes true. HaySubcontrata is
									// reset so the same change is not applied again on the next
									// update.
									bool subCapSubcontratado = (nodoPresupuesto.Subcontrata == 2) ? false : true;
									this.getInstance().subcontratarUnidadesDeObra((Capitulo) nodoPresupuesto.Elemento, subCapSubcontratado);
									nodoPresupuesto.HaySubcontrata = false;
								}
								this.getInstance().commitTransaction();
							}
							catch (PersistenceException pe)
							{
								this.getInstance().rollbackTransaction();
								throw pe;
							}                            
                            break;
						case TipoNodoPres.Descompuesto:
							Descompuesto descompuesto = (Descompuesto)nodoPresupuesto.Elemento;

							try
							{
								// The unit-of-measure checks run before beginTransaction, so the
								// break leaves the switch with no transaction open, and the Error
								// check below raises the exception. A descompuesto needs a
								// non-empty unit that exists.
								if (nodoPresupuesto.UnidadMedida == string.Empty)
								{
									nodoPresupuesto.AddExternalError("UnidadMedida", "Debe insertar Unidad de Medida.");
									break;
								}

								if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
								{
									nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
									break;
								}

								this.getInstance().beginTransaction();

								this.getInstance().updateDescompuesto(descompuesto);

								if (nodoPresupuesto.HaySubcontrata)
								{
									bool capituloSubcontratado = (nodoPresupuesto.Subcontrata == 2) ? false : true;
									// For a descompuesto, the subcontract change is applied to the
									// parent node's element. This requires the parent to hold a
									// Capitulo, because of the cast.
									this.getInstance().subcontratarCapitulo((Capitulo)nodoPresupuesto.Padre.Elemento, capituloSubcontratado);
									nodoPresupuesto.HaySubcontrata = false;
								}

								if (nodoPresupuesto.HayCambioPrecio)
								{
									// On a price change, the descompuesto's total cost is
									// recomputed with the node's digit counts and passed to
									// updateCostoRealDescompuestos in the open transaction. Tipo
									// "1" identifies the row by CodigoUnidadObra; any other Tipo
									// uses CodigoSubdescompuesto.
									decimal dPrecioCosto =
										this.getInstance().getTotalCosto(descompuesto, nodoPresupuesto.DigitosTotalCosto, nodoPresupuesto.DigitosCantidad, nodoPresupuesto.DigitosPCosto);
									string codigoDescompuesto = descompuesto.Tipo == "1" ? descompuesto.CodigoUnidadObra : descompuesto.CodigoSubdescompuesto;

									this.getInstance().updateCostoRealDescompuestos(
										descompuesto.Obra,
										descompuesto.Presupuesto,
										codigoDescompuesto,
										dPrecioCosto,
										nodoPresupuesto.DigitosTotalCosto,
										nodoPresupuesto.DigitosCantidad,
										nodoPresupuesto.DigitosPCosto);

									// The recomputed cost is stored on the node, and the element
									// is marked Unchanged. HayCambioPrecio is cleared so the next
									// update without a new price change skips this recomputation.
									nodoPresupuesto.PrecioCosto = dPrecioCosto;
									((BusinessObject)descompuesto).PersistenceState = PersistenceStateEnum.Unchanged;
									nodoPresupuesto.HayCambioPrecio = false;
								}

								this.getInstance().commitTransaction();
							}
							catch (PersistenceException pe)
							{
								this.getInstance().rollbackTransaction();
								throw pe;
							}

							break;
						case TipoNodoPres.Unitario:
							Unitario unitario = (Unitario)nodoPresupuesto.Elemento;

							try
							{
								// A unitario accepts an empty unit of measure. Only a non-empty
								// unit is looked up, and an unknown unit stops the update before
								// the transaction starts.
								if (nodoPresupuesto.UnidadMedida != string.Empty)
								{
									if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
										break;
									} 
								}

								this.getInstance().beginTransaction();

								this.getInstance().updateUnitario(unitario);

								if (nodoPresupuesto.HayCambioPrecio)
								{
									// A changed unit price is propagated through
									// updateCostoRealDescompuestosRefUnitario, which receives the
									// unitario's own code and digit counts rather than a
									// precomputed cost. This runs in the same transaction as the
									// unitario update.
									this.getInstance().updateCostoRealDescompuestosRefUnitario(
										unitario.Obra,
										unitario.Presupuesto,
										unitario.Codigo,
										nodoPresupuesto.DigitosTotalCosto,
										nodoPresupuesto.DigitosCantidad,
										nodoPresupuesto.DigitosPCosto); 

									nodoPresupuesto.HayCambioPrecio = false;
								}

								this.getInstance().commitTransaction();
							}
							catch (PersistenceException pe)
							{
								this.getInstance().rollbackTransaction();
								throw pe;	
							}							

							break;

						case TipoNodoPres.NivelPrecios:
							NivelPrecios nivelPrecio = (NivelPrecios)nodoPresupuesto.Elemento;

							// Price levels are updated directly, with no transaction and no unit
							// or price checks.
							this.getInstance().updateNivelPrecios(nivelPrecio);
							break;
						case TipoNodoPres.DescompuestoPrecios:

							// Applies the same unit rules as a budget descompuesto, but the update
							// and the price propagation below run without a beginTransaction in
							// this method.
							if (nodoPresupuesto.UnidadMedida == string.Empty)
							{
								nodoPresupuesto.AddExternalError("UnidadMedida", "Debe insertar Unidad de Medida.");
								break;
							}

							if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
							{
								nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
								break;
							}

							DescompuestoPrecios descomp = (DescompuestoPrecios)nodoPresupuesto.Elemento;
							this.getInstance().updateDescompuestoPrecios(descomp);

							if (nodoPresupuesto.HayCambioPrecio)
							{
								// Propagation in the price database is keyed by IdBaseDatos and
								// IdDescompuesto instead of by codes.
								this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);

								nodoPresupuesto.HayCambioPrecio = false;
							}
							break;

						case TipoNodoPres.UnitarioDescompuestoPrecios:

							// Follows the unitario unit rule: an empty unit is allowed, and a
							// non-empty unit must exist.
							if (nodoPresupuesto.UnidadMedida != string.Empty)
							{
								if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
								{
									nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
									break;
								}
							}

							UnitarioPrecios unitPrecios = (UnitarioPrecios)nodoPresupuesto.Elemento;

							this.getInstance().updateUnitarioPrecios(unitPrecios);

							if (nodoPresupuesto.HayCambioPrecio)
							{
								// Propagation happens only when the unit price sits under a
								// descompuesto. Directly under a NivelPrecios nothing is
								// propagated, and HayCambioPrecio is left set.
								if (nodoPresupuesto.Padre.TipoNodo != TipoNodoPres.NivelPrecios)
								{
									this.getInstance().updateCostoRealDescompuestosPreciosRefUnitario(unitPrecios.IdBaseDatos, unitPrecios.IdUnitario);

									nodoPresupuesto.HayCambioPrecio = false;
								}
							}
							break;
					}

					//validacion del error level de business object
					if (nodoPresupuesto.Error == string.Empty)
					{
						// Only a node with no recorded error is marked Unchanged. An error added
						// by any case raises an OrathorException without a message, so callers
						// read the details from the node's errors.
						nodoPresupuesto.PersistenceState = PersistenceStateEnum.Unchanged;
					}
					else
					{
						throw new OrathorException();
					}

				}
				catch (PersistenceException pe)
				{
					// A persistence failure becomes an OrathorException with its message. An
					// OrathorException raised above passes through unchanged. Any other exception,
					// such as an InvalidCastException from an element of the wrong type, is
					// wrapped.
					throw new OrathorException(pe.Message, pe);
				}
                catch (OrathorException re)
                {
                    throw re;
                }
				catch (Exception e)
				{
					throw new OrathorException(e.Message, e);
				}
			}
			else
			{
				// Reached when IsValid fails. The exception carries no message; the validation
				// errors stay on the node.
				throw new OrathorException();
			}
        }

		/// <summary>
		/// add a new NodoPresupuesto record to database.
		/// </summary>
        public void writeNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
			// Insert flow: validate the node, confirm the parent still exists, require a non-empty
			// code, then run the checks for the node type and write. As in the update, errors
			// added to the node become an OrathorException after the switch.
			if (this.isValidNodoPresupuesto(nodoPresupuesto))
			{
                try
                {
					// existsNodoPresupuesto returns true for a root chapter or root level with an
					// empty code, so inserting directly under a tree root needs no database row
					// for the parent.
					if (this.existsNodoPresupuesto(nodoPresupuesto.Padre))
					{

						// Null and empty codes are both rejected. The error skips the type switch
						// and is raised by the Error check below.
						if (nodoPresupuesto.Codigo == null || nodoPresupuesto.Codigo.Equals(string.Empty))
						{
							nodoPresupuesto.AddExternalError("Codigo", "El código no puede ser vacio");
						}
						else
						{
							switch (nodoPresupuesto.TipoNodo)
							{
								case TipoNodoPres.Capitulo:
									int[] niveles = ((Capitulo)nodoPresupuesto.Elemento).Niveles;
									int nivel = ((Capitulo)nodoPresupuesto.Elemento).Nivel;

									// A chapter code's length must equal niveles[nivel] at every
									// level. For example, with Niveles {2, 4, 6}, a code at nivel
									// 0 needs length 2 and a code at nivel 1 needs length 4. The
									// message for nivel > 0 reports niveles[nivel] - niveles[nivel
									// - 1], which here is 2.
									if (nivel == 0 && nodoPresupuesto.Codigo.Length != niveles[nivel])
									{
										nodoPresupuesto.AddExternalError("Codigo", "El código en este nivel debe ser de largo " + niveles[nivel]);

									}
									else if (nivel > 0 && nodoPresupuesto.Codigo.Length != niveles[nivel])
									{
										nodoPresupuesto.AddExternalError("Codigo", "El código en este nivel debe ser de largo " + (niveles[nivel] - niveles[nivel - 1]));

									}
									else
									{
										// Chapter inserts call writeCapitulo without starting a
										// transaction in this method.
										this.getInstance().writeCapitulo((Capitulo)nodoPresupuesto.Elemento);
									}
									break;
								case TipoNodoPres.Descompuesto:

									Descompuesto descompuesto = (Descompuesto)nodoPresupuesto.Elemento;
									decimal dPrecioCosto;
									// A descompuesto code may have at most 15 characters and needs
									// a non-empty, existing unit of measure. The checks are
									// chained with else-if, so only the first failing rule is
									// reported.
									if (nodoPresupuesto.Codigo.Length > 15)
									{
										nodoPresupuesto.AddExternalError("Codigo", "El largo no puede superar 15 caracteres.");
									}
									else if (nodoPresupuesto.UnidadMedida == string.Empty)
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Debe insertar Unidad de Medida.");
									}
									else if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
									}
									else
									{
										// Builds the directed ancestor graph, starting from the
										// parent and walking upward, and stores it on the element.
										// The cycle checks below run against this graph.
										descompuesto.Grafo = this.getGrafoPadresNodoPresupuesto(nodoPresupuesto.Padre);

										// Only descompuestos of particular origin are checked. The
										// first check is the new parent-to-child edge; then
										// ramaFormaCiclo follows the stored sub-descompuestos
										// below this code. A break here leaves the switch before
										// any transaction starts, and descompuestos of master
										// origin skip both checks.
										if (nodoPresupuesto.Origen == Origen.Particular)
										{
											if (this.getInstance().formaCiclo(descompuesto.Grafo, nodoPresupuesto.Padre.Codigo, descompuesto.Codigo))
											{
												nodoPresupuesto.AddExternalError("Codigo", "Código ilegal, \"" + nodoPresupuesto.Codigo +
														"\" forma una refrencia circular en este presupuesto.");
												break;
											}
											else
											{
												if (this.ramaFormaCiclo(descompuesto))
												{
													nodoPresupuesto.AddExternalError("Codigo", "Código ilegal, la rama del código \"" + nodoPresupuesto.Codigo +
														"\" forma una refrencia circular en este presupuesto.");
													break;
												}
											}
										}

										try
										{
											// The write, the optional copy from the master, and
											// the cost recomputation and propagation share one
											// transaction. A PersistenceException rolls them all
											// back and is rethrown.
											this.getInstance().beginTransaction();

											this.getInstance().writeDescompuesto(descompuesto);

											if (nodoPresupuesto.Origen == Origen.Maestro)
											{
												// For a descompuesto of master origin, the element
												// is written first; then
												// copiarMaestro2ParticularDescompuesto receives the
												// node together with its ElementoDescompuestoPrecio.
												this.getInstance().copiarMaestro2ParticularDescompuesto(nodoPresupuesto, nodoPresupuesto.ElementoDescompuestoPrecio);
											}

											// The cost is recomputed after the write and the
											// optional copy, then propagated under
											// descompuesto.Codigo. The update path instead picks
											// the code by Tipo.
											dPrecioCosto =
													this.getInstance().getTotalCosto(descompuesto, nodoPresupuesto.DigitosTotalCosto, nodoPresupuesto.DigitosCantidad, nodoPresupuesto.DigitosPCosto);

											this.getInstance().updateCostoRealDescompuestos(
												descompuesto.Obra,
												descompuesto.Presupuesto,
												descompuesto.Codigo,
												dPrecioCosto,
												nodoPresupuesto.DigitosTotalCosto,
												nodoPresupuesto.DigitosCantidad,
												nodoPresupuesto.DigitosPCosto);

											nodoPresupuesto.HayCambioPrecio = false;

											this.getInstance().commitTransaction();
										}
										catch (PersistenceException pe)
										{
											this.getInstance().rollbackTransaction();
											throw pe;
										}
									}

									break;
								case TipoNodoPres.Unitario:
									Unitario unitario;
									// A unitario code may have at most 15 characters. An empty
									// unit is allowed; because of &&, the lookup runs only for a
									// non-empty unit.
									if (nodoPresupuesto.Codigo.Length > 15)
									{
										nodoPresupuesto.AddExternalError("Codigo", "El largo no puede superar 15 caracteres.");
									}
									else if (nodoPresupuesto.UnidadMedida != string.Empty && !this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
									}
									else
									{
										try
										{
											this.getInstance().beginTransaction();

											unitario = (Unitario)nodoPresupuesto.Elemento;
											// A unitario of master origin is not passed to
											// writeUnitario. Its Unidades are copied onto
											// ElementoUnitarioPrecio, which goes to
											// copiarMaestro2ParticularUnitario together with the
											// parent node.
											if (nodoPresupuesto.Origen == Origen.Maestro)
											{
												nodoPresupuesto.ElementoUnitarioPrecio.Unidades = unitario.Unidades;
												this.getInstance().copiarMaestro2ParticularUnitario(nodoPresupuesto.Padre, nodoPresupuesto.ElementoUnitarioPrecio);
											}
											else
											{
												this.getInstance().writeUnitario(unitario);
											}

											// The node is marked unchanged as soon as the row is
											// saved, before the cost propagation that follows.
											nodoPresupuesto.setUnchanged();

											this.getInstance().updateCostoRealDescompuestosRefUnitario(
												unitario.Obra,
												unitario.Presupuesto,
												unitario.Codigo,
												nodoPresupuesto.DigitosTotalCosto,
												nodoPresupuesto.DigitosCantidad,
												nodoPresupuesto.DigitosPCosto);

											nodoPresupuesto.HayCambioPrecio = false;

											this.getInstance().commitTransaction();
										}
										catch (PersistenceException pe)
										{
											this.getInstance().rollbackTransaction();
											throw pe;
										}
									}

									break;

								case TipoNodoPres.NivelPrecios:
									NivelPrecios nivelDePrecios = (NivelPrecios)nodoPresupuesto.Elemento;
									// Level codes must be unique within a price database. If
									// readByCodigo returns true for the same IdBaseDatos and
									// Codigo, the insert is refused.
									BDNivelesDataBase nivelPrecioDB = new BDNivelesDataBase(this.dataBaseAccess);

									if (nivelPrecioDB.readByCodigo(nivelDePrecios.IdBaseDatos, nivelDePrecios.Codigo))
									{
										nodoPresupuesto.AddExternalError("Codigo", "Este código pertenece a otro Nivel.");
									}
									else
									{
										this.getInstance().writeNivelPrecios(nivelDePrecios);
									}
									break;

								case TipoNodoPres.DescompuestoPrecios:
									DescompuestoPrecios descomPrecio = (DescompuestoPrecios)nodoPresupuesto.Elemento;

									if (nodoPresupuesto.Codigo.Length > 15)
									{
										nodoPresupuesto.AddExternalError("Codigo", "El largo no puede superar 15 caracteres.");
									}
									else if (nodoPresupuesto.UnidadMedida == string.Empty)
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Debe insertar Unidad de Medida.");
									}
									else if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
									{
										nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
									}
									else
									{
										// Vertices for price descompuestos are their numeric ids
										// as strings. A parent of any other type is named "@" +
										// its code, which matches the chapter and level vertex
										// names built by getGrafoPadresNodoPresupuesto.
										descomPrecio.Grafo = this.getGrafoPadresNodoPresupuesto(nodoPresupuesto.Padre);

										if (nodoPresupuesto.Origen == Origen.Particular)
										{
											string padre;
											if (nodoPresupuesto.Padre.TipoNodo == TipoNodoPres.DescompuestoPrecios)
											{
												padre = ((DescompuestoPrecios)nodoPresupuesto.Padre.Elemento).IdDescompuesto.ToString();
											}
											else
											{
												padre = "@" + nodoPresupuesto.Padre.Codigo;
											}

											// Tests the edge from the parent vertex to this
											// IdDescompuesto. The branch check through
											// ramaFormaCiclo runs only when that edge closes no
											// cycle, and either failure breaks out before the
											// transaction.
											if (this.getInstance().formaCiclo(descomPrecio.Grafo, padre, descomPrecio.IdDescompuesto.ToString()))
											{
												nodoPresupuesto.AddExternalError("Codigo", "Código ilegal, \"" + nodoPresupuesto.Codigo +
													"\" forma una refrencia circular en esta Base de datos.");
												break;
											}
											else
											{
												if (this.ramaFormaCiclo(descomPrecio))
												{
													nodoPresupuesto.AddExternalError("Codigo", "Código ilegal, la rama del código \"" + descomPrecio.Codigo +
														"\" forma una refrencia circular en esta Base de datos.");
													break;
												}
											}
										}

										try
										{
											// The write and the price propagation for the new
											// price descompuesto share one transaction.
											this.getInstance().beginTransaction();

											this.getInstance().writeDescompuestoPrecios(descomPrecio);
											this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(descomPrecio.IdBaseDatos, descomPrecio.IdDescompuesto);

											nodoPresupuesto.HayCambioPrecio = false;

											this.getInstance().commitTransaction();
										}
										catch (PersistenceException pe)
										{
											this.getInstance().rollbackTransaction();
											throw pe;
										}
									}
									break;

								case TipoNodoPres.UnitarioDescompuestoPrecios:
									UnitarioPrecios unitPrecio = (UnitarioPrecios)nodoPresupuesto.Elemento;

									try
									{
										// The unit check sits inside the try but before
										// beginTransaction, so a rejected unit leaves the switch
										// with no transaction open.
										if (nodoPresupuesto.UnidadMedida != string.Empty)
										{
											if (!this.getInstance().existsUnidadDeMedida(nodoPresupuesto.UnidadMedida))
											{
												nodoPresupuesto.AddExternalError("UnidadMedida", "Unidad de Medida inválida.");
												break;
											}
										}

										this.getInstance().beginTransaction();

										// A new unit price is written and propagated by
										// IdBaseDatos and IdUnitario in one transaction, whatever
										// the parent type. The update path, by contrast, skips
										// propagation under a level.
										this.getInstance().writeUnitarioPrecios(unitPrecio);
										this.getInstance().updateCostoRealDescompuestosPreciosRefUnitario(unitPrecio.IdBaseDatos, unitPrecio.IdUnitario);

										nodoPresupuesto.HayCambioPrecio = false;

										this.getInstance().commitTransaction();
									}
									catch (PersistenceException pe)
									{
										this.getInstance().rollbackTransaction();
										throw pe;
									}

									break;
							}
						}

						//validacion del error level de business object
						if (nodoPresupuesto.Error == string.Empty)
						{
							nodoPresupuesto.PersistenceState = PersistenceStateEnum.Unchanged;
						}
						else
						{
							throw new OrathorException();
						}
					}
					else
					{
						// A missing parent is reported twice: on the node under an empty field
						// name, and as the exception message. Callers that only catch the
						// exception still see the reason.
						nodoPresupuesto.AddExternalError(string.Empty, "El padre del nodo actual fue eliminado, deje de trabajar en este nivel.");
						throw new OrathorException("El padre del nodo actual fue eliminado, deje de trabajar en este nivel.");
					}
                }
                catch (PersistenceException)
                {
					// Persistence and unexpected exceptions are replaced by an OrathorException
					// with no message or inner exception. An OrathorException raised above,
					// including the one with the missing-parent text, is rethrown as it is.
					throw new OrathorException();
                }
                catch (OrathorException re)
                {
                    throw re;
                }
                catch (Exception)
                {
					throw new OrathorException();
                }

			}
			else
			{
				// Invalid nodes are rejected with a fixed message; the field errors remain on the
				// node.
				throw new OrathorException("Objeto inválido");
			}
        }
			
		/// <summary>
		/// add a new NodoPresupuesto record to database -> CONTROLLER BUILDER METHOD.
		/// </summary>
		public NodoPresupuesto writeNodoPresupuestoBCtl(NodoPresupuesto nodoPresupuesto)
		{
			// Runs a whole insert inside one outer transaction. For chapters it first assigns a
			// generated code, and for levels it resolves the parent level's id. It then runs
			// writeNodoPresupuesto, which begins its own transactions for some types, and
			// afterwards copies new descompuestos and unitarios into the obra's master price
			// database. Any exception rolls back the outer transaction.
			try
			{
				this.getInstance().beginTransaction();

				Capitulo capitulo;
				Capitulo padre;
				int[] niveles;
				int nivel;
				CapituloDataBase capitDB;
				string codCapitPadre;
				string codCapitulo;

				switch (nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:

						capitulo = nodoPresupuesto.Elemento as Capitulo;
						// The parent element is read with as, so a parent that does not hold a
						// Capitulo yields null. The new chapter is then coded with an empty parent
						// code.
						padre = nodoPresupuesto.Padre.Elemento as Capitulo;
						niveles = capitulo.Niveles;
						nivel = capitulo.Nivel;

						capitDB = new CapituloDataBase(this.dataBaseAccess);
						codCapitPadre = (padre != null) ? padre.Codigo : string.Empty;

						// getNextCod generates the chapter code from the obra, presupuesto, parent
						// code and level layout, replacing any code the caller set. The
						// code-length check in writeNodoPresupuesto then sees the generated value.
						codCapitulo = capitDB.getNextCod(
							capitulo.Obra,
							capitulo.Presupuesto,
							codCapitPadre,
							niveles,
							nivel);

						capitulo.Codigo = codCapitulo;

						break;

					case TipoNodoPres.NivelPrecios:
						// Under a non-root level, the parent is re-read by code to obtain its
						// IdNivel, which becomes the new level's IdNivelPadre; the re-read object
						// also replaces the parent's element. Under the root level, whose code is
						// empty, IdNivelPadre keeps the value it was created with.
						if (nodoPresupuesto.Padre.Codigo != string.Empty)
						{
							NivelPrecios nivelPrecio = nodoPresupuesto.Elemento as NivelPrecios;
							NivelPrecios nivelPadre = nodoPresupuesto.Padre.Elemento as NivelPrecios;

							nivelPadre = this.getInstance().readNivelPrecios(nivelPadre.IdBaseDatos, nivelPadre.Codigo);
							nivelPrecio.IdNivelPadre = nivelPadre.IdNivel;
							nodoPresupuesto.Padre.Elemento = nivelPadre;
						}
						break;
				}

				this.writeNodoPresupuesto(nodoPresupuesto);

				// The obra row, looked up by the node's obra, decides through read() and
				// getMaeUniBDat() whether a master price database is linked. The value is trimmed
				// every time it is used.
				ObrasDataBase objOra = new ObrasDataBase(this.dataBaseAccess);
				objOra.setOBRCOD(nodoPresupuesto.Obra);

				// grabacion de descomps y unit
				switch (nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Descompuesto:
						// The new descompuesto is copied into the master price database only when
						// the obra row exists and its master database value is not blank. The copy
						// is then read back by code and its cost propagated by id.
						if (objOra.read() && (!string.IsNullOrEmpty((objOra.getMaeUniBDat()).Trim())))
						{
							Descompuesto descomp = nodoPresupuesto.Elemento as Descompuesto;
							descomp.IdBaseDatos = objOra.getMaeUniBDat().Trim();
							this.getInstance().copiarDescompuesto2MaestroPrecios(descomp);
							DescompuestoPrecios objDescompPrecios = this.getInstance().readDescompuestoPrecios(objOra.getMaeUniBDat().Trim(), descomp.Codigo);
							this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(objDescompPrecios.IdBaseDatos, objDescompPrecios.IdDescompuesto);
						}
						break;
					case TipoNodoPres.Unitario:
						if (objOra.read() && (!string.IsNullOrEmpty(objOra.getMaeUniBDat().Trim())))
						{
							// For a unitario, both the parent descompuesto and the unitario
							// receive the master database id before copiarUnitario2MaestroPrecios.
							// The copied unit price is then read back by code and its cost
							// propagated.
							Descompuesto descompPadre = nodoPresupuesto.Padre.Elemento as Descompuesto;
							Unitario unit = nodoPresupuesto.Elemento as Unitario;
							descompPadre.IdBaseDatos = objOra.getMaeUniBDat().Trim();
							unit.IdBaseDatos = objOra.getMaeUniBDat().Trim();
							this.getInstance().copiarUnitario2MaestroPrecios(descompPadre, unit);
							UnitarioPrecios objUnitPrecios = this.getInstance().readUnitarioPrecios(objOra.getMaeUniBDat().Trim(), unit.Codigo);
							this.getInstance().updateCostoRealDescompuestosPreciosRefUnitario(objUnitPrecios.IdBaseDatos, objUnitPrecios.IdUnitario);
						}
						break;
				}

				// Committed only after the insert and the master copy have both succeeded.
				this.getInstance().commitTransaction();

				return nodoPresupuesto;
			}
			catch (PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();

				throw new OrathorException(pe.Message, pe);
			}
			catch (OrathorException re)
			{
				// An OrathorException, including the one writeNodoPresupuesto raises for
				// validation errors, rolls back the outer transaction and is rethrown unchanged.
				this.getInstance().rollbackTransaction();

				throw re;
			}
			catch (Exception e)
			{
				this.getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Depth-first walk over the stored sub-descompuestos below objDescomp. Each child's check
		/// uses the graph assigned from objDescomp.Grafo, and the edges formaCiclo adds stay in the
		/// graph it receives. Example: the new B under A gives A → B; B's stored child C gives B →
		/// C; C's stored child A gives C → A, which closes A → B → C → A. Once the result is true,
		/// later recursive calls are skipped because of the short-circuit ||.
		/// </summary>
		private bool ramaFormaCiclo(Descompuesto objDescomp)
		{
			bool formaCiclo = false;

			BusinessContainer<Descompuesto> subDescomposControlador = this.getInstance().readDescompuestosDeDescompuesto(objDescomp);

			foreach (Descompuesto subDesc in subDescomposControlador)
			{
				subDesc.Grafo = objDescomp.Grafo;

				string codigoHijo = subDesc.Codigo;

				if (this.getInstance().formaCiclo(subDesc.Grafo, objDescomp.Codigo, codigoHijo))
				{
					formaCiclo = true;
					break;
				}
				else
				{
					formaCiclo = formaCiclo || this.ramaFormaCiclo(subDesc);
				}
			}

			return formaCiclo;
		}

		/// <summary>
		/// The same walk for price-database descompuestos. Vertices are named by IdDescompuesto, so
		/// they match the vertices added in writeNodoPresupuesto.
		/// </summary>
		private bool ramaFormaCiclo(DescompuestoPrecios objDescomp)
		{
			bool formaCiclo = false;

			BusinessContainer<DescompuestoPrecios> subDescomposControlador = this.getInstance().readDescompuestosPreciosDeDescompuesto(
				objDescomp.IdBaseDatos,
				objDescomp.IdDescompuesto);

			foreach (DescompuestoPrecios subDesc in subDescomposControlador)
			{
				subDesc.Grafo = objDescomp.Grafo;

				string codigoHijo = subDesc.IdDescompuesto.ToString();

				if (this.getInstance().formaCiclo(subDesc.Grafo, objDescomp.IdDescompuesto.ToString(), codigoHijo))
				{
					formaCiclo = true;
					break;
				}
				else
				{
					formaCiclo = formaCiclo || this.ramaFormaCiclo(subDesc);
				}
			}

			return formaCiclo;
		}

        /// <summary>
        /// delete a NodoPresupuesto record from database.
        /// </summary>
        public void deleteNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
			// Deletes the wrapped element according to the node type. Where the deleted item fed a
			// parent descompuesto's cost, that parent's cost is recomputed and propagated in the
			// same transaction. Chapters and levels are deleted without a transaction in this
			// method.
			try
			{
				switch (nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						
						this.getInstance().deleteCapitulo((Capitulo)nodoPresupuesto.Elemento);

						break;
					case TipoNodoPres.Descompuesto:

						try
						{
							this.getInstance().beginTransaction();

							this.getInstance().deleteDescompuesto((Descompuesto)nodoPresupuesto.Elemento);
							// The parent's cost is refreshed only when the parent is itself a
							// descompuesto. A descompuesto directly under a chapter gets no parent
							// recomputation here.
							if (nodoPresupuesto.Padre.TipoNodo == TipoNodoPres.Descompuesto)
							{
								Descompuesto objPadre = (Descompuesto)nodoPresupuesto.Padre.Elemento;

								decimal dPrecioCosto =
									this.getInstance().getTotalCosto(objPadre, nodoPresupuesto.DigitosTotalCosto, nodoPresupuesto.DigitosCantidad, nodoPresupuesto.DigitosPCosto);
								string codigoDescompuesto = objPadre.Tipo == "1" ? objPadre.CodigoUnidadObra : objPadre.CodigoSubdescompuesto;

								this.getInstance().updateCostoRealDescompuestos(
									objPadre.Obra,
									objPadre.Presupuesto,
									codigoDescompuesto,
									dPrecioCosto,
									nodoPresupuesto.DigitosTotalCosto,
									nodoPresupuesto.DigitosCantidad,
									nodoPresupuesto.DigitosPCosto);
							}

							this.getInstance().commitTransaction();
						}
						catch (PersistenceException pe)
						{
							this.getInstance().rollbackTransaction();
							throw new OrathorException(pe.Message, pe);
						}
						break;
					case TipoNodoPres.Unitario:
						try
						{
							this.getInstance().beginTransaction();

							Unitario unitario = (Unitario)nodoPresupuesto.Elemento;
							// BorrarUnitarioDeDescompuesto begins its own transaction after the
							// one begun above and may skip the delete. The parent's cost is
							// recomputed whether or not a row was removed, and the parent element
							// must be a Descompuesto.
							this.BorrarUnitarioDeDescompuesto(unitario);

							Descompuesto objPadre = (Descompuesto)nodoPresupuesto.Padre.Elemento;

							decimal dPrecioCosto =
								this.getInstance().getTotalCosto(objPadre, nodoPresupuesto.DigitosTotalCosto, nodoPresupuesto.DigitosCantidad, nodoPresupuesto.DigitosPCosto);
							string codigoDescompuesto = objPadre.Tipo == "1" ? objPadre.CodigoUnidadObra : objPadre.CodigoSubdescompuesto;

							this.getInstance().updateCostoRealDescompuestos(
								objPadre.Obra,
								objPadre.Presupuesto,
								codigoDescompuesto,
								dPrecioCosto,
								nodoPresupuesto.DigitosTotalCosto,
								nodoPresupuesto.DigitosCantidad,
								nodoPresupuesto.DigitosPCosto);

							this.getInstance().commitTransaction();
						}
						catch (PersistenceException pe)
						{
							this.getInstance().rollbackTransaction();
							throw new OrathorException(pe.Message, pe);
						}
						break;

					case TipoNodoPres.NivelPrecios:
						this.getInstance().deleteNivelPrecios((NivelPrecios)nodoPresupuesto.Elemento);
						break;

					case TipoNodoPres.DescompuestoPrecios:
						DescompuestoPrecios descomp = (DescompuestoPrecios)nodoPresupuesto.Elemento;
						NodoPresupuesto nodoPadre = nodoPresupuesto.Padre;
						try
						{
							this.getInstance().beginTransaction();

							this.getInstance().deleteDescompuestoPrecios(descomp);
							// Only a parent DescompuestoPrecios has its cost refreshed; a
							// descompuesto directly under a level is just removed.
							if (nodoPadre.TipoNodo == TipoNodoPres.DescompuestoPrecios)
							{
								DescompuestoPrecios descompPadre = (DescompuestoPrecios)nodoPadre.Elemento;
								this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(descompPadre.IdBaseDatos, descompPadre.IdDescompuesto);

								nodoPresupuesto.HayCambioPrecio = false;
							}

							this.getInstance().commitTransaction();
						}
						catch (PersistenceException pe)
						{
							this.getInstance().rollbackTransaction();
							throw new OrathorException(pe.Message, pe);
						}
						break;
					case TipoNodoPres.UnitarioDescompuestoPrecios:
						UnitarioPrecios unitPrecio = (UnitarioPrecios)nodoPresupuesto.Elemento;
						// bd de unitarios -> si esta en algun descompuesto borra
						if (nodoPresupuesto.Padre.TipoNodo == TipoNodoPres.NivelPrecios)
						{
							// Under a level, the transaction holds only the delete of the unit
							// price.
							NivelPrecios nivelPrecio = (NivelPrecios)nodoPresupuesto.Padre.Elemento;

							try
							{
								this.getInstance().beginTransaction();

								this.getInstance().deleteUnitarioPrecios(unitPrecio);

								this.getInstance().commitTransaction();
							}
							catch (PersistenceException pe)
							{
								this.getInstance().rollbackTransaction();
								throw new OrathorException(pe.Message, pe);
							}							
						}
						else
						{
							// Otherwise the parent must hold a DescompuestoPrecios, whose cost is
							// propagated by id after the unit price is removed.
							DescompuestoPrecios descPrecio = (DescompuestoPrecios)nodoPresupuesto.Padre.Elemento;

							try
							{
								this.getInstance().beginTransaction();

								this.getInstance().deleteUnitarioPrecios(unitPrecio);
								this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(descPrecio.IdBaseDatos, descPrecio.IdDescompuesto);
								nodoPresupuesto.HayCambioPrecio = false;

								this.getInstance().commitTransaction();
							}
							catch (PersistenceException pe)
							{
								this.getInstance().rollbackTransaction();
								throw new OrathorException(pe.Message, pe);
							}	
						}
						break;
					default:
						break;
				}

				// Reached for every type that gets this far, including types with no case. Nothing
				// is marked when an exception escapes.
				nodoPresupuesto.PersistenceState = PersistenceStateEnum.Deleted;
			}
            catch (PersistenceException pe)
            {
				throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException ex)
            {
				// Every OrathorException, including the ones the inner catch blocks wrap, is
				// copied onto the node under the field name "Error" before being rethrown.
				nodoPresupuesto.AddExternalError("Error", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
				throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// read NodoPresupuesto record from database and send data to despto current NodoPresupuesto.
        /// </summary>
        /// <returns>
        /// boolean true -- the NodoPresupuesto exist in the database
        /// boolean fals -- the NodoPresupuesto not exist in the database
        /// </returns>
        public bool existsNodoPresupuesto(NodoPresupuesto nodoPresupuesto)
        {
            // Answers whether the element behind the node is stored, using a different lookup for
            // each type. writeNodoPresupuesto calls it on the parent to refuse inserts under a
            // deleted node. Types without a case return false.
            bool existe = false;

            try
            {
                switch (nodoPresupuesto.TipoNodo)
                {
                    case TipoNodoPres.Capitulo:

						// An empty chapter code marks the tree root, which has no row of its own,
						// so it counts as existing.
						if (nodoPresupuesto.Codigo == string.Empty)
						{
							existe = true;
						}
						else
						{
							Capitulo capitulo = (Capitulo)nodoPresupuesto.Elemento;
							existe = this.getInstance().existsCapitulo(capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo);
						}
                        break;
                    case TipoNodoPres.Descompuesto:
                        Descompuesto objDescomp = (Descompuesto)nodoPresupuesto.Elemento;
                        PardescoDataBase objParticular = new PardescoDataBase(this.dataBaseAccess);
						objParticular.setObrCod(objDescomp.Obra);
						objParticular.setTPreCod(objDescomp.Presupuesto);
						// Tipo "1" needs both the particular row and the header row of the unidad
						// de obra under its chapter and contract. Other types need the particular
						// row and the parent-child link. Because of &&, the second row is not read
						// when the particular row is missing.
						if (objDescomp.Tipo == "1")
						{
							DescompDataBase objHeader = new DescompDataBase(this.dataBaseAccess);
							objHeader.setObrCod(objDescomp.Obra);
							objHeader.setTpreCod(objDescomp.Presupuesto);
							objHeader.setCapCod(objDescomp.Capitulo);
							objHeader.setPardesCon(objDescomp.Contrato);
							objHeader.setPardesCod(objDescomp.CodigoUnidadObra);

							objParticular.setPardesCod(objDescomp.CodigoUnidadObra);
							existe = objParticular.read() && objHeader.read();
						}
						else
						{
							Pardesc4DataBase objHeader = new Pardesc4DataBase(this.dataBaseAccess);
							objHeader.setObrCod(objDescomp.Obra);
							objHeader.setTPreCod(objDescomp.Presupuesto);
							objHeader.setParDesCoP(objDescomp.CodigoPadreSubdescompuesto);
							objHeader.setParDesCoH(objDescomp.CodigoSubdescompuesto);

							objParticular.setPardesCod(objDescomp.CodigoSubdescompuesto);
							existe = objParticular.read() && objHeader.read();
						}
                        break;
                    case TipoNodoPres.Unitario:
                        Unitario objUnit = (Unitario)nodoPresupuesto.Elemento;
                        // A unitario exists only when both its particular row and its link to
                        // DescompuestoPadre are found.
                        if (this.getInstance().existsParunit(objUnit.Obra, objUnit.Presupuesto, objUnit.Codigo)
                                && this.getInstance().existsParDesc3(objUnit.Obra, objUnit.Presupuesto, objUnit.DescompuestoPadre, objUnit.Codigo))
                        {
                            existe = true;
                        }
                        
                        break;

					case TipoNodoPres.NivelPrecios:
						if (nodoPresupuesto.Codigo == string.Empty)
						{
							existe = true;
						}
						else
						{
							NivelPrecios nivelPrecio = (NivelPrecios)nodoPresupuesto.Elemento;
							existe = this.getInstance().existsNivelPrecios(nivelPrecio.IdBaseDatos, nivelPrecio.Codigo);
						}
						break;

					case TipoNodoPres.DescompuestoPrecios:
						DescompuestoPrecios descomp = null;
						DescompuestoPrecios descompAux = (nodoPresupuesto.Elemento as DescompuestoPrecios);

						// The lookup depends on the parent type. Under a level it searches within
						// the level's code; under a descompuesto it searches within the parent
						// descompuesto's code. Any other parent type leaves the result false.
						switch (nodoPresupuesto.Padre.TipoNodo)
						{
							case TipoNodoPres.NivelPrecios:
								NivelPrecios nodoPadreNivel = (nodoPresupuesto.Padre.Elemento as NivelPrecios);
								descomp = this.getInstance().readDescompuestoPreciosNivel(descompAux.IdBaseDatos, descompAux.Codigo, nodoPadreNivel.Codigo);
								existe = descomp != null;
								break;
							case TipoNodoPres.DescompuestoPrecios:
								DescompuestoPrecios nodoPadreDescomp = (nodoPresupuesto.Padre.Elemento as DescompuestoPrecios);
								descomp = this.getInstance().readDescompuestoPreciosDescomp(descompAux.IdBaseDatos, descompAux.Codigo, nodoPadreDescomp.Codigo);
								existe = descomp != null;
								break;
						}
						break;

					case TipoNodoPres.UnitarioDescompuestoPrecios:
						UnitarioPrecios unitPrecio = (UnitarioPrecios)nodoPresupuesto.Elemento;

						//busco el unitarioPrecios
						UnitarioPrecios unitPrecioEncontrado = this.getInstance().readUnitarioPrecios(unitPrecio.IdBaseDatos, unitPrecio.Codigo);

						// A unit price that cannot be found by code gives false without checking
						// any link. IdDescompuesto -1 selects the level link table; any other
						// value selects the descompuesto link table. Both checks use the
						// IdUnitario of the row found by code.
						if (unitPrecioEncontrado != null)
						{
							// busco la relacion padre unitprecios - para descompuesto de base de precios
							//					idBD | nivel/desc | idDescomp | idUnitario
							if (unitPrecio.IdDescompuesto == -1)
							{
								BDNivelesUnitariosDataBase bdNivelUnit = new BDNivelesUnitariosDataBase(this.dataBaseAccess);
								bdNivelUnit.setIdBaseDatos(unitPrecio.IdBaseDatos);
								bdNivelUnit.setIdUnitario(unitPrecioEncontrado.IdUnitario);
								bdNivelUnit.setIdNivel(unitPrecio.IdNivel);

								existe = bdNivelUnit.exists();
							}
							else
							{
								BDDescompuestosUnitariosDataBase bdDescUnit = new BDDescompuestosUnitariosDataBase(this.dataBaseAccess);
								bdDescUnit.setIdBaseDatos(unitPrecio.IdBaseDatos);
								bdDescUnit.setIdUnitario(unitPrecioEncontrado.IdUnitario);//recibo el codigo pq no se el id
								bdDescUnit.setIdDescompuesto(unitPrecio.IdDescompuesto);

								existe = bdDescUnit.exists();
							}
						}
						break;
                        
                }
                return existe;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch(Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
           
        }

        /// <summary>
        /// Deletes the unitario in its own transaction, only when the parent's particular row is
        /// found and getPardesOPar() is not 1. Otherwise nothing is deleted and no transaction is
        /// begun. Failures are rolled back and rethrown as OrathorException.
        /// </summary>
        private void BorrarUnitarioDeDescompuesto(Unitario objUnit)
        {
            try
            {
                PardescoDataBase objParticularSuperior = this.getInstance().readParDesco(objUnit.Obra, objUnit.Presupuesto, objUnit.DescompuestoPadre);
                if (objParticularSuperior!=null)
                {
                    if ((objParticularSuperior.getPardesOPar()) != 1)
                    {
                        this.getInstance().beginTransaction();

						this.getInstance().deleteUnitario(objUnit);

						this.getInstance().commitTransaction();
                    }

					//si devolvio null es pq era de maestro,se lo ignora
                }
            }
			catch (PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();	
				throw new OrathorException(ex.Message, ex);
			}
        }

		/// <summary>
		/// Locks the element's row for the node type, passing bUpdate through. A type without a
		/// case returns LockingResult.over.
		/// </summary>
		public VelvoRia.Utils.Enums.LockingResult lockNodoPresupuesto(NodoPresupuesto nodoPresupuesto, bool bUpdate)
		{
			LockingResult iRetVal = LockingResult.over;

			try
			{
				switch (nodoPresupuesto.TipoNodo)
				{
					case TipoNodoPres.Capitulo:
						iRetVal = this.getInstance().lockCapitulo((Capitulo)nodoPresupuesto.Elemento, bUpdate);
						break;
					case TipoNodoPres.Descompuesto:
						iRetVal = this.getInstance().lockDescompuesto((Descompuesto)nodoPresupuesto.Elemento, bUpdate);
						break;
					case TipoNodoPres.Unitario:
						iRetVal = this.getInstance().lockUnitario((Unitario)nodoPresupuesto.Elemento, bUpdate);
						break;
					case TipoNodoPres.NivelPrecios:
						iRetVal = this.getInstance().lockNivelPrecios((NivelPrecios)nodoPresupuesto.Elemento, bUpdate);
						break;
					case TipoNodoPres.DescompuestoPrecios:
						iRetVal = this.getInstance().lockDescompuestoPrecios((DescompuestoPrecios)nodoPresupuesto.Elemento, bUpdate);
						break;
					case TipoNodoPres.UnitarioDescompuestoPrecios:
						iRetVal = this.getInstance().lockUnitarioPrecios((UnitarioPrecios)nodoPresupuesto.Elemento, bUpdate);
						break;
				}

				return iRetVal;			
			}

			catch (PersistenceException pe)
			{
				// The rollback happens here only when commonAttributes reports that the caller is
				// not handling the transaction; a transaction managed by the caller is left for
				// the caller to end.
				if (!this.commonAttributes.IsUserHandledTransaction)
				{
					this.dataBaseAccess.rollbackTransaction();
				}
				throw new OrathorException(pe.Message, pe);
			}
			catch (OrathorException pe)
			{
				if (!this.commonAttributes.IsUserHandledTransaction)
				{
					this.dataBaseAccess.rollbackTransaction();
				}

				// An OrathorException whose message contains "ORA-00054" is not rethrown. The
				// method returns LockingResult.locked instead, so callers get a result value
				// rather than an exception in that case.
				if (!pe.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(pe.Message, pe);
				}
				else
				{
					iRetVal = LockingResult.locked;
				}
			}
			catch (Exception e)
			{
				if (!this.commonAttributes.IsUserHandledTransaction)
				{
					this.dataBaseAccess.rollbackTransaction();
				}
				throw new OrathorException(e.Message, e);
			}

			return iRetVal;
		}

		/// <summary>
		/// Pending changes are saved first: Added nodes through writeNodoPresupuesto and Changed
		/// nodes through updateNodoPresupuesto, both reached via getInstance(). Only then is the
		/// cost computed. Types other than the two descompuesto kinds return 0.
		/// </summary>
		public decimal getPrecioCosto(NodoPresupuesto nodo)
		{
			decimal dRetVal = 0;

			try
			{
				// un nodo que tiene addition y no tiene id, es nuevo = acabo de agregarlo!!!
				if (nodo.PersistenceState == PersistenceStateEnum.Added)
				{
					this.getInstance().writeNodoPresupuesto(nodo);
				}
				// un nodo que tiene addition y un id, fue modificado!!!
				else if (nodo.PersistenceState == PersistenceStateEnum.Changed)
				{
					this.getInstance().updateNodoPresupuesto(nodo);
				}

				switch (nodo.TipoNodo)
				{
					case TipoNodoPres.Descompuesto:
						Descompuesto objUnidad = (Descompuesto)nodo.Elemento;
						// Budget descompuestos use the node's digit counts; price descompuestos
						// are totalled by IdBaseDatos and IdDescompuesto without digit counts.
						dRetVal = this.getInstance().getTotalCosto(objUnidad, nodo.DigitosTotalCosto, nodo.DigitosCantidad, nodo.DigitosPCosto);
						break;
					case TipoNodoPres.DescompuestoPrecios:
						DescompuestoPrecios descompPrecio = (DescompuestoPrecios)nodo.Elemento;
						dRetVal = this.getInstance().getTotalCostoDescompuestoPrecio(descompPrecio.IdBaseDatos, descompPrecio.IdDescompuesto);
						break;
				}
			}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}

			return dRetVal;
		}          

		/*  Se usa para presupuesto y maestro de precios, la raiz siempre es un capitulo	*/
		/*  Se llama antes de lanzar readNodosPresupuestoRaiz	*/
		public BusinessReadResult<NodoPresupuesto> processReadAvanceProyectoRaiz(string projectId)
		{
			// Returns a result holding one node, the root chapter for the obra's PresupCod, when
			// the obra exists, or an empty successful result when it does not. Exceptions are not
			// thrown; BusinessResultHelper turns them into a failed result with a translated
			// message, the user code and the connection string.
			BusinessReadResult<NodoPresupuesto> busReadResult;

			try
			{
				ObraBCtl tmpObra = this.getInstance().readObraBCtlConPresupuestos(projectId);

				// Si la Obra no existe, no muestra nada
				if (tmpObra != null)
				{
					//toma un capitulo que se crea en el Repositorio, ese capítulo lo usa la pantalla
					// como raiz del arbol
					NodoPresupuesto busInput = this.createNodoPresupuestoRaiz(projectId, tmpObra.PresupCod);
                    // Count is set by hand to match the single node added to Objects.
                    busReadResult = new BusinessReadResult<NodoPresupuesto>();
                    busReadResult.Count = 1;
                    busReadResult.Objects.Add(busInput);
					busReadResult.IsSuccess = true;					
				}
				else
				{
					busReadResult = new BusinessReadResult<NodoPresupuesto>();
					busReadResult.IsSuccess = true;
				}
			}
			catch (Exception ex)
			{
				busReadResult = BusinessResultHelper<NodoPresupuesto>.GetBusinessReadResult(
					this.commonAttributes.Translator.Translate("El avance de proyecto no pudo leerse, ocurrió un error interno"),
					this.commonAttributes.UserCode,
					this.dataBaseAccess.ConnectionString,
					ex);
			}

			return busReadResult;
		}

		/*      presupuesto    */
		/// <summary>
		/// Create a new NodoPresupuesto particular for Project.
		/// </summary>
		/// <param name="sCodigoObra">
		/// A <see cref="System.String"/> the Project Id (obr_cod)
		/// </param>
		/// <param name="sCodTipoPres">
		/// A <see cref="System.String"/> the Type of Estimate Id (tpre_cod)
		/// </param>
		/// <returns>
		/// A <see cref="NodoPresupuesto"/> a new NodoPresupuesto instance
		/// </returns>
		public NodoPresupuesto createNodoPresupuestoRaiz(string sCodigoObra, string sCodTipoPres)
		{
			// Nivel -1 marks the root chapter, so its children sit at Nivel 0, the value
			// readNodosPresupuesto gives top chapters. Niveles holds the obra's code lengths per
			// level, which the code-length and copy checks read.
			Capitulo objCapitulo = this.getInstance().createCapitulo();
			objCapitulo.Obra = sCodigoObra;
			objCapitulo.Presupuesto = sCodTipoPres;
			objCapitulo.Nivel = -1;

			Obras2DataBaseContainer objObra = new Obras2DataBaseContainer(this.dataBaseAccess);
			objCapitulo.Niveles = objObra.getNiveles(sCodigoObra);

			// createNodoPresupuesto(Capitulo) builds its own Capitulo, which the chapter prepared
			// above then replaces.
			NodoPresupuesto objNodRaiz = this.createNodoPresupuesto(TipoNodoPres.Capitulo);

			objNodRaiz.Elemento = objCapitulo;
			objNodRaiz.Padre = null;

			//before capitulo/parametros de la raiz
			ObraPresDataBase objObraPres = new ObraPresDataBase(this.dataBaseAccess);
			objObraPres.setObrCod(sCodigoObra);
			objObraPres.setTPreCod(sCodTipoPres);

			// Digit counts come from the obra/presupuesto row. If that row is not found, the node
			// keeps whatever defaults NodoPresupuesto has.
			if (objObraPres.read())
			{
				objNodRaiz.DigitosTotalCosto = objObraPres.getObrCosDec();
				objNodRaiz.DigitosTotalVenta = objObraPres.getObrCerDec();

				objNodRaiz.DigitosCantidad = objObraPres.getObrCanDec();

				objNodRaiz.DigitosPCosto = objObraPres.getObrPCosDe();
				objNodRaiz.DigitosPVenta = objObraPres.getObrPVenDe();
			}

			return objNodRaiz;
		}

		/// <summary>
		/// Obtain all instances from database for a specific filter and return them in a BusinessContainer instance.
		/// </summary>
		/// <param name="projectId">
		/// A <see cref="System.String"/> the Project Id
		/// </param>
		/// <param name="estimateId">
		/// A <see cref="System.String"/> the Type of Estimate Id
		/// </param>
		/// <returns>
		/// A <see cref="BusinessReadResult<NodoPresupuesto>"/> a BusinessContainer instance with all NodoPresupuesto instances of database
		/// </returns>
		public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuestoRaiz(
			string projectId,
			string estimateId)
		{
			// Wraps readNodosPresupuesto(obra, presupuesto) in a BusinessReadResult, copying the
			// count and every node. A failure produces a failed result instead of an exception.
			BusinessReadResult<NodoPresupuesto> busReadResult;

			try
			{
				BusinessContainer<NodoPresupuesto> busContainerOut = this.readNodosPresupuesto(projectId, estimateId);
                busReadResult = new BusinessReadResult<NodoPresupuesto>();
                busReadResult.Count = busContainerOut.Count;
				foreach (NodoPresupuesto item in busContainerOut)
				{
					busReadResult.Objects.Add(item);
				}
				busReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				busReadResult = BusinessResultHelper<NodoPresupuesto>.GetBusinessReadResult(
					this.commonAttributes.Translator.Translate("Los presupuestos no pudieron leerse, ocurrió un error interno"),
					this.commonAttributes.UserCode,
					this.dataBaseAccess.ConnectionString,
					ex);
			}

			return busReadResult;
		}

		/// <summary>
		/// Builds one node per top-level chapter, with total sale and total cost computed from the
		/// ObraPres digit counts, which are read once and reused for every chapter. Each chapter
		/// gets Nivel 0 and the obra's Niveles, and the node is marked unchanged after all values
		/// are filled in.
		/// </summary>
		public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string sCodigoObra, string sCodTipoPres)
		{
			BusinessContainer<Capitulo> capitulos = this.getInstance().readCapitulos(sCodigoObra, sCodTipoPres);

			//before capitulo/parametros para todos
			ObraPresDataBase objObraPres = new ObraPresDataBase(this.dataBaseAccess);
			objObraPres.setObrCod(sCodigoObra);
			objObraPres.setTPreCod(sCodTipoPres);
			objObraPres.read();

			int iDigitosTotalCosto = objObraPres.getObrCosDec();
			int iDigitosTotalVenta = objObraPres.getObrCerDec();
			int iDigitosCantidad = objObraPres.getObrCanDec();
			int iDigitosPCosto = objObraPres.getObrPCosDe();
			int iDigitosPVenta = objObraPres.getObrPVenDe();

			Obras2DataBaseContainer Obra = new Obras2DataBaseContainer(this.dataBaseAccess);
			int[] iNiveles = Obra.getNiveles(sCodigoObra);

			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			foreach (Capitulo capitu in capitulos)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Capitulo);

				busOutput.TotalVenta = this.getInstance().getTotalVenta(capitu, iDigitosTotalVenta, iDigitosCantidad, iDigitosPVenta);
				busOutput.TotalCosto = this.getInstance().getTotalCosto(capitu, iDigitosTotalCosto, iDigitosCantidad, iDigitosPCosto);
				busOutput.Elemento = capitu;

				capitu.Nivel = 0;
				capitu.Niveles = iNiveles;
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;

				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			return busContainerOut;
		}

		/// <summary>
		/// Calcula precio de venta basado en el porcentaje pasado como argumento.
		/// </summary>
		/// <param name="nodoPresupuesto">
		/// Nodopresupuesto que se utilizará para el cáclulo, si es otro distinto a capitulo entonces se calcula sobre este nodo
		/// si es del tipo capitulo se calcula sobre todo el presupuesto
		/// </param>
		/// <param name="bSubNiveles">
		/// Indica si el cálculo se aplica sobre subniveles lo que garantiza que el cálculo sea sobre todo el árbol , para esto
		/// el nodopresupuesto debe de ser el raiz
		/// </param>
		public void ajustarPreciosVentaNodoPresupuesto(NodoPresupuesto nodoPresupuesto, decimal dPorcentaje, int nroDecPCosto, int nroDecPVent, bool bSubNiveles)
		{
			// Sets the sale price of each unidad de obra (a descompuesto with Tipo "1") below the
			// node and saves each one through updateNodoPresupuesto. A node without a parent is
			// treated as the tree root, and its top chapters are read by obra and presupuesto; any
			// other node has its children read directly.
			try
			{
				//obtengo los hijos de nodopresupuesto, el caso del árbol raiz el parámetro elemento del nodo
				// es un capitulo, así que el método readNodosPresupuesto actúa de forma distinta
				BusinessContainer<NodoPresupuesto> nodos;
				Capitulo objElem;
				if (nodoPresupuesto.Padre == null)
				{
					objElem = (Capitulo)nodoPresupuesto.Elemento;
					nodos = this.readNodosPresupuesto(objElem.Obra, objElem.Presupuesto);
				}
				else
				{
					nodos = this.readNodosPresupuesto(nodoPresupuesto);
 				}

				//recorro los hijos si es capitulo y el bSubnivel= true hago una llamada recursiva
				//si es un descompuesto, busco el padre para obtener elemento particular
				// asigno el precio de venta, los otros parámetros son deducidos  (?) por la UI
				foreach (NodoPresupuesto hijo in nodos)
				{
					/*					
					casos: se puede actualizar precio de venta desde capitulo, particular u otro nivel
					 
					prarámetros de cada caso:
					 * todo el presupuesto - capitulo de la raiz - % = 0 (costo), % = -1 (costo) !!!
					 * particular - capitulo - %
					 * particular - decompuesto - %
					 * otro nivel - % = 0 (costo), % = -1 (costo) !!!
													
					*/
					switch (hijo.TipoNodo)
					{
						case TipoNodoPres.Capitulo:
							// Sub-chapters are visited only when bSubNiveles is true; otherwise
							// only the descompuestos directly under the node change.
							if (bSubNiveles)
							{
								ajustarPreciosVentaNodoPresupuesto(hijo, dPorcentaje, nroDecPCosto,nroDecPVent, bSubNiveles);	
							}				
							break;
						case TipoNodoPres.Descompuesto:
							Descompuesto desco = (Descompuesto)hijo.Elemento;
							if (desco.Tipo == "1")
							// Solo se tiene en cuenta las unidades de obra
							// Luego se calcular los subdescomponentes en base a la unidad de obra
							{
								// dPorcentaje 0 copies the cost, -1 sets the sale price to zero,
								// and any other value adds that percentage. decimal.Round uses
								// banker's rounding by default. Example: PrecioCosto 10.456 with
								// nroDecPCosto 2, nroDecPVent 2 and dPorcentaje 10 gives 10.46 ×
								// 1.1 = 11.506, stored as 11.51; with dPorcentaje 0 it stores
								// 10.46.
								if (dPorcentaje == 0)
								// Este caso se presenta cuando se quiere sacar el precio de venta basado en el precio de costo
								{
									hijo.PrecioVenta = decimal.Round(decimal.Round(hijo.PrecioCosto, nroDecPCosto), nroDecPVent);
								}
								else
								// Este caso se presenta cuando se quieren sacar con un aumento del porcentaje
								{
									if (dPorcentaje == -1)
									{
										hijo.PrecioVenta = decimal.Round( (decimal) 0, nroDecPVent);
									}
									else
									{
										hijo.PrecioVenta = decimal.Round(decimal.Round(hijo.PrecioCosto, nroDecPCosto) * (1 + (dPorcentaje/(decimal)100)) , nroDecPVent);
									}
								}

								// Each descompuesto is saved at once in its own update. An
								// exception stops the loop, and descompuestos already saved keep
								// their new price.
								this.updateNodoPresupuesto(hijo);
							}
							break;
						default:
							break;
					}
				}
			}
			catch (OrathorException re)
			{
				throw re;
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

		#region maestro de precios

		/*      MP    */
		public NodoPresupuesto createNodoPresupuestoRaiz(string sIdBaseDatos)
		{
			// Root of a price database: IdNivel 0 with IdNivelPadre -1 and no parent node.
			// readNodosPresupuesto(sIdBaseDatos) reads the children of level 0, and every digit
			// count is DIGITOS_PRECIOS.
			NivelPrecios objCapitulo = this.getInstance().createNivelPrecios();

			objCapitulo.IdBaseDatos = sIdBaseDatos;
			objCapitulo.IdNivel = 0;
			objCapitulo.IdNivelPadre = -1;

			NodoPresupuesto objNodRaiz = this.createNodoPresupuesto(TipoNodoPres.NivelPrecios);

			objNodRaiz.Elemento = objCapitulo;
			objNodRaiz.DigitosTotalCosto = DIGITOS_PRECIOS;
			objNodRaiz.DigitosTotalVenta = DIGITOS_PRECIOS;
			objNodRaiz.DigitosCantidad = DIGITOS_PRECIOS;
			objNodRaiz.DigitosPCosto = DIGITOS_PRECIOS;
			objNodRaiz.DigitosPVenta = DIGITOS_PRECIOS;
			objNodRaiz.Padre = null;

			return objNodRaiz;
		}

		/// <summary>
		/// Obtain all instances from database for a specific filter and return them in a BusinessContainer instance.
		/// </summary>
		/// <param name="sIdBaseDatos">
		/// A <see cref="System.String"/> the price database Id
		/// </param>
		/// <returns>
		/// A <see cref="BusinessReadResult<NodoPresupuesto>"/> a BusinessContainer instance with all NodoPresupuesto instances of database
		/// </returns>
		public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuesto(
			string sIdBaseDatos)
		{
			// Wraps the root-level read of a price database the same way the budget readers are
			// wrapped, with its own translated failure message.
			BusinessReadResult<NodoPresupuesto> busReadResult;

			try
			{
				BusinessContainer<NodoPresupuesto> busContainerOut = this.readNodosPresupuesto(sIdBaseDatos);
				busReadResult = new BusinessReadResult<NodoPresupuesto>();
				busReadResult.Count = busContainerOut.Count;
				foreach (NodoPresupuesto item in busContainerOut)
				{
					busReadResult.Objects.Add(item);
				}
				busReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				busReadResult = BusinessResultHelper<NodoPresupuesto>.GetBusinessReadResult(
					this.commonAttributes.Translator.Translate("Las bases de precios no pudieron leerse, ocurrió un error interno"),
					this.commonAttributes.UserCode,
					this.dataBaseAccess.ConnectionString,
					ex);
			}

			return busReadResult;
		}

		/// <summary>
		/// Get the root level NodoPresupuesto instances of a price database and returns them in a BusinessContainer instance.
		/// </summary>
		/// <param name="sIdBaseDatos">
		/// A <see cref="System.String"/> the price database Id
		/// </param>
		/// <returns>
		/// A <see cref="BusinessContainer<NodoPresupuesto>"/> a BusinessContainer instance with the levels and resources of the root level
		/// </returns>
		public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string sIdBaseDatos)
		{
			// Reads the children of root level 0: sub-levels first, with zero totals, then unit
			// prices, whose PrecioCompra becomes the node's cost. These nodes get no Padre.
			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();
			BusinessContainer<NivelPrecios> evolucioneNivelPrecio = new BusinessContainer<NivelPrecios>();
			evolucioneNivelPrecio = this.getInstance().readNivelesPrecios(sIdBaseDatos, 0);

			foreach (NivelPrecios nivelPrecio in evolucioneNivelPrecio)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.NivelPrecios);

				busOutput.TotalVenta = 0;
				busOutput.TotalCosto = 0;
				busOutput.Elemento = nivelPrecio;

				busOutput.DigitosTotalCosto = DIGITOS_PRECIOS;
				busOutput.DigitosTotalVenta = DIGITOS_PRECIOS;
				busOutput.DigitosCantidad = DIGITOS_PRECIOS;
				busOutput.DigitosPCosto = DIGITOS_PRECIOS;
				busOutput.DigitosPVenta = DIGITOS_PRECIOS;

				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			BusinessContainer<UnitarioPrecios> unitariosPrecio = this.getInstance().readUnitariosPreciosDeNivel(sIdBaseDatos, 0);

			foreach (UnitarioPrecios UnitPrecio in unitariosPrecio)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.UnitarioDescompuestoPrecios);

				busOutput.Elemento = UnitPrecio;
				busOutput.SetPrecioCosto((UnitPrecio.PrecioCompra));

				busOutput.DigitosTotalCosto = DIGITOS_PRECIOS;
				busOutput.DigitosTotalVenta = DIGITOS_PRECIOS;
				busOutput.DigitosCantidad = DIGITOS_PRECIOS;
				busOutput.DigitosPCosto = DIGITOS_PRECIOS;
				busOutput.DigitosPVenta = DIGITOS_PRECIOS;

				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			return busContainerOut;
		}
		
		#endregion
		/*      presupuesto    */

		public BusinessReadResult<NodoPresupuesto> processReadNodosPresupuesto(
			string tipoNodo, string obra, string presupuesto, string capitulo, string descompuesto, string tipoDescompuesto)
		{
			BusinessReadResult<NodoPresupuesto> busReadResult;

			try
			{
				// Wraps the key-based child read below; a failure becomes a failed result rather
				// than an exception.
				BusinessContainer<NodoPresupuesto> busContainerOut = this.readNodosPresupuesto(tipoNodo, obra, presupuesto, capitulo, descompuesto, tipoDescompuesto);
				busReadResult = new BusinessReadResult<NodoPresupuesto>();
				busReadResult.Count = busContainerOut.Count;
				foreach (NodoPresupuesto item in busContainerOut)
				{
					busReadResult.Objects.Add(item);
				}
				busReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				busReadResult = BusinessResultHelper<NodoPresupuesto>.GetBusinessReadResult(
					this.commonAttributes.Translator.Translate("Los presupuestos no pudieron leerse, ocurrió un error interno"),
					this.commonAttributes.UserCode,
					this.dataBaseAccess.ConnectionString,
					ex);
			}

			return busReadResult;
		}

		public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(string tipoNodo, string obra, string presupuesto, string capitulo, string descompuesto, string tipoDescompuesto)
		{
			// Builds a parent node from the keys alone, without reading it, and returns its
			// children. After ToUpper, "DIVISION" makes a chapter with the given code. "TASK"
			// makes a descompuesto whose TipoDescompuesto is "1" when tipoDescompuesto is "TASK"
			// and "2" otherwise.
			NodoPresupuesto nodoPadreDescopuesto = null;

			switch (tipoNodo.ToUpper())
			{
				case "DIVISION":
					nodoPadreDescopuesto = new NodoPresupuesto(TipoNodoPres.Capitulo);
					Capitulo capitulo1 = new Capitulo();
					capitulo1.Obra = obra;
					capitulo1.Presupuesto = presupuesto;
					capitulo1.Codigo = capitulo;

					nodoPadreDescopuesto.Elemento = capitulo1;
					break;
				case "TASK":
					nodoPadreDescopuesto = new NodoPresupuesto(TipoNodoPres.Descompuesto);
					Descompuesto desc = new Descompuesto();
					desc.Obra = obra;
					desc.Presupuesto = presupuesto;
					desc.TipoDescompuesto = (tipoDescompuesto == "TASK") ? "1" : "2";
					desc.Codigo = descompuesto;

					nodoPadreDescopuesto.Elemento = desc;
					break;
			}

			return this.readNodosPresupuesto(nodoPadreDescopuesto);
		}

		public BusinessReadResult<NodoPresupuesto> processReadNodosMaestroPrecios(
			string tipoNodo, string codBasePrecios, string codNivel)
		{
			BusinessReadResult<NodoPresupuesto> busReadResult;

			try
			{
				// Wraps readNodosMaestroPrecios; a failure becomes a failed result rather than an
				// exception.
				BusinessContainer<NodoPresupuesto> busContainerOut = this.readNodosMaestroPrecios(tipoNodo, codBasePrecios, codNivel);
				busReadResult = new BusinessReadResult<NodoPresupuesto>();
				busReadResult.Count = busContainerOut.Count;
				foreach (NodoPresupuesto item in busContainerOut)
				{
					busReadResult.Objects.Add(item);
				}
				busReadResult.IsSuccess = true;
			}
			catch (Exception ex)
			{
				busReadResult = BusinessResultHelper<NodoPresupuesto>.GetBusinessReadResult(
					this.commonAttributes.Translator.Translate("Las bases de precios no pudieron leerse, ocurrió un error interno"),
					this.commonAttributes.UserCode,
					this.dataBaseAccess.ConnectionString,
					ex);
			}

			return busReadResult;
		}

		public BusinessContainer<NodoPresupuesto> readNodosMaestroPrecios(string tipoNodo, string codBasePrecios, string codNivel)
		{
			// "LEVEL" reads a level and "RESOURCE" reads a price descompuesto, in both cases using
			// codNivel as the code within codBasePrecios. An unknown tipoNodo or a missing row
			// yields an empty container.
			NodoPresupuesto nodoPadreDescopuesto = null;

			switch (tipoNodo.ToUpper())
			{
				case "LEVEL":
					NivelPrecios objCapitulo = this.getInstance().readNivelPrecios(codBasePrecios, codNivel);
					if (objCapitulo != null)
					{
						nodoPadreDescopuesto = new NodoPresupuesto(TipoNodoPres.NivelPrecios);
						nodoPadreDescopuesto.Elemento = (NivelPrecios)objCapitulo;
					}
					break;
				case "RESOURCE":
					DescompuestoPrecios objDescomp = this.getInstance().readDescompuestoPrecios(codBasePrecios, codNivel);

					if (objDescomp != null)
					{
						nodoPadreDescopuesto = new NodoPresupuesto(TipoNodoPres.DescompuestoPrecios);
						nodoPadreDescopuesto.Elemento = (DescompuestoPrecios)objDescomp;
					}
					break;
			}

			if (nodoPadreDescopuesto != null)
				return this.readNodosPresupuesto(nodoPadreDescopuesto);
			else
				return new BusinessContainer<NodoPresupuesto>();
		}

		/// <summary>
		/// Calls the child reader that matches the parent type and returns null for any other type.
		/// Price parents are first re-read by code, and their numeric IdNivel or IdDescompuesto is
		/// copied back onto the node's element, because the child queries are keyed by those ids.
		/// Callers can therefore pass a node built from codes only.
		/// </summary>
		public BusinessContainer<NodoPresupuesto> readNodosPresupuesto(NodoPresupuesto objPadre)
		{
			BusinessContainer<NodoPresupuesto> hijos = null;

			switch (objPadre.TipoNodo)
			{
				case TipoNodoPres.Capitulo:
					hijos = this.readNodosSubCapsYDescomps(objPadre);
					break;
				case TipoNodoPres.Descompuesto:
					hijos = this.readDescompsYUnitarios(objPadre);
					break;
				case TipoNodoPres.NivelPrecios:
					NivelPrecios nivelPrecios = (objPadre.Elemento as NivelPrecios);

					nivelPrecios = this.getInstance().readNivelPrecios(nivelPrecios.IdBaseDatos, nivelPrecios.Codigo);
					(objPadre.Elemento as NivelPrecios).IdNivel = nivelPrecios.IdNivel;

					hijos = this.readSubNivelesYDescompsPrecio(objPadre);
					break;
				case TipoNodoPres.DescompuestoPrecios:
					DescompuestoPrecios desPre = (objPadre.Elemento as DescompuestoPrecios);
					desPre = this.getInstance().readDescompuestoPrecios(desPre.IdBaseDatos, desPre.Codigo);
					(objPadre.Elemento as DescompuestoPrecios).IdDescompuesto = desPre.IdDescompuesto;

					hijos = this.readDescompsPrecioYUnitariosPrecio(objPadre);
					break;
			}

			return hijos;
		}

		/// <summary>
		/// Reads the sub-chapters first, each with total cost and total sale, then the chapter's
		/// descompuestos without totals. Every child shares the digit counts from the ObraPres row
		/// and points back to objPadre.
		/// </summary>
		private BusinessContainer<NodoPresupuesto> readNodosSubCapsYDescomps(NodoPresupuesto objPadre)
		{
			Capitulo objCapitulo = (Capitulo)objPadre.Elemento;

			//before capitulo/parametros para todos
			string sCodigoObra = objCapitulo.Obra;
			string sCodTipoPres = objCapitulo.Presupuesto;
			string sCodigoCapitulo = objCapitulo.Codigo;

			ObraPresDataBase objObraPres = new ObraPresDataBase(this.dataBaseAccess);
			objObraPres.setObrCod(sCodigoObra);
			objObraPres.setTPreCod(sCodTipoPres);
			objObraPres.read();

			int iDigitosTotalCosto = objObraPres.getObrCosDec();
			int iDigitosTotalVenta = objObraPres.getObrCerDec();

			int iDigitosCantidad = objObraPres.getObrCanDec();

			int iDigitosPCosto = objObraPres.getObrPCosDe();
			int iDigitosPVenta = objObraPres.getObrPVenDe();

			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			BusinessContainer<Capitulo> capitulos = this.getInstance().readSubCapitulos(sCodigoObra, sCodTipoPres, sCodigoCapitulo);

			foreach (Capitulo capitu in capitulos)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Capitulo);

				busOutput.Elemento = capitu;
				busOutput.Padre = objPadre;
				busOutput.TotalCosto = this.getInstance().getTotalCosto(capitu, iDigitosTotalCosto, iDigitosCantidad, iDigitosPCosto);
				busOutput.TotalVenta = this.getInstance().getTotalVenta(capitu, iDigitosTotalVenta, iDigitosCantidad, iDigitosPVenta);
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;

				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			BusinessContainer<Descompuesto> descomps = this.getInstance().readDescompuestosDeCapitulo(sCodigoObra, sCodTipoPres, sCodigoCapitulo);

			foreach (Descompuesto desco in descomps)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Descompuesto);

				busOutput.Elemento = desco;
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;

				busOutput.Padre = objPadre;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			return busContainerOut;
		}

		/// <summary>
		/// Reads the sub-descompuestos, then the unitarios, whose PrecioCompra becomes the node's
		/// cost through SetPrecioCosto. Unitarios are looked up by the parent's code, chosen by
		/// Tipo as in the update path.
		/// </summary>
		private BusinessContainer<NodoPresupuesto> readDescompsYUnitarios(NodoPresupuesto objPadre)
		{
			Descompuesto objDescomp = (Descompuesto)objPadre.Elemento;

			//before capitulo/parametros para todos
			string sCodigoObra = objDescomp.Obra;
			string sCodTipoPres = objDescomp.Presupuesto;
			string sCodigoDescompuesto = (objDescomp.Tipo == "1") ? objDescomp.CodigoUnidadObra : objDescomp.CodigoSubdescompuesto;

			ObraPresDataBase objObraPres = new ObraPresDataBase(this.dataBaseAccess);
			objObraPres.setObrCod(sCodigoObra);
			objObraPres.setTPreCod(sCodTipoPres);
			objObraPres.read();

			int iDigitosTotalCosto = objObraPres.getObrCosDec();
			int iDigitosTotalVenta = objObraPres.getObrCerDec();

			int iDigitosCantidad = objObraPres.getObrCanDec();

			int iDigitosPCosto = objObraPres.getObrPCosDe();
			int iDigitosPVenta = objObraPres.getObrPVenDe();

			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			BusinessContainer<Descompuesto> descomps = this.getInstance().readDescompuestosDeDescompuesto(objDescomp);

			foreach (Descompuesto desco in descomps)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Descompuesto);

				busOutput.Elemento = desco;
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;
				busOutput.Padre = objPadre;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			BusinessContainer<Unitario> unitarios = this.getInstance().readUnitariosDeDescompuesto(sCodigoObra, sCodTipoPres, sCodigoDescompuesto);

			foreach (Unitario unit in unitarios)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Unitario);

				busOutput.Elemento = unit;
				busOutput.SetPrecioCosto(unit.PrecioCompra);
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			return busContainerOut;
		}

		/// <summary>
		/// Takes the keys explicitly. sCodCapitulo is passed as the descompuesto code to
		/// readUnitariosDeDescompuesto, and objPadre is only set as each node's Padre.
		/// </summary>
		public BusinessContainer<NodoPresupuesto> readUnitarios(NodoPresupuesto objPadre, string sCodigoObra, string sCodTipoPres, string sCodCapitulo)
		{
			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			BusinessContainer<Unitario> unitarios = this.getInstance().readUnitariosDeDescompuesto(sCodigoObra, sCodTipoPres, sCodCapitulo);

			//before capitulo/parametros para todos
			ObraPresDataBase objObraPres = new ObraPresDataBase(this.dataBaseAccess);
			objObraPres.setObrCod(sCodigoObra);
			objObraPres.setTPreCod(sCodTipoPres);
			objObraPres.read();

			int iDigitosTotalCosto = objObraPres.getObrCosDec();
			int iDigitosTotalVenta = objObraPres.getObrCerDec();
			int iDigitosCantidad = objObraPres.getObrCanDec();
			int iDigitosPCosto = objObraPres.getObrPCosDe();
			int iDigitosPVenta = objObraPres.getObrPVenDe();

			foreach (Unitario unit in unitarios)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.Unitario);

				busOutput.Elemento = unit;
				busOutput.SetPrecioCosto(unit.PrecioCompra);
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = iDigitosTotalCosto;
				busOutput.DigitosTotalVenta = iDigitosTotalVenta;
				busOutput.DigitosCantidad = iDigitosCantidad;
				busOutput.DigitosPCosto = iDigitosPCosto;
				busOutput.DigitosPVenta = iDigitosPVenta;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}

			return busContainerOut;
		}

		#region pp
		/// <summary>
		/// Reads a price level's children in three groups: sub-levels, descompuestos with
		/// PrecioCompra as their cost, then unit prices. The level's IdNivel must already be filled
		/// in, which readNodosPresupuesto(NodoPresupuesto) does first.
		/// </summary>
		private BusinessContainer<NodoPresupuesto> readSubNivelesYDescompsPrecio(NodoPresupuesto objPadre)
		{
			NivelPrecios objNivel = (NivelPrecios)objPadre.Elemento;

			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			//subneveles
			BusinessContainer<NivelPrecios> nivelesPrecio = this.getInstance().readNivelesPrecios(objNivel.IdBaseDatos, objNivel.IdNivel);

			foreach (NivelPrecios nivelPre in nivelesPrecio)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.NivelPrecios);

				busOutput.Elemento = nivelPre;
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = 6;
				busOutput.DigitosTotalVenta = 6;
				busOutput.DigitosCantidad = 6;
				busOutput.DigitosPCosto = 6;
				busOutput.DigitosPVenta = 6;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}
			//subneveles

			//Descompuestos
			BusinessContainer<DescompuestoPrecios> descompPrecios = this.getInstance().readDescompuestosPreciosDeNivel(objNivel.IdBaseDatos, objNivel.IdNivel);

			foreach (DescompuestoPrecios descompPre in descompPrecios)
			{
				decimal totalCosto = 0;
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.DescompuestoPrecios);

				busOutput.Elemento = descompPre;
				if (busOutput.IsPartida)
				{
					totalCosto = descompPre.PrecioCompra;
				}
				else
				{
					totalCosto = descompPre.PrecioCompra;
				}
				busOutput.PrecioCosto = totalCosto;
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = 6;
				busOutput.DigitosTotalVenta = 6;
				busOutput.DigitosCantidad = 6;
				busOutput.DigitosPCosto = 6;
				busOutput.DigitosPVenta = 6;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}
			//descompuestos

			//unitarios
			BusinessContainer<UnitarioPrecios> unitPrecios = this.getInstance().readUnitariosPreciosDeNivel(
				objNivel.IdBaseDatos,
				objNivel.IdNivel);

			foreach (UnitarioPrecios unitPre in unitPrecios)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.UnitarioDescompuestoPrecios);

				busOutput.Elemento = unitPre;
				busOutput.SetPrecioCosto(unitPre.PrecioCompra);
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = 6;
				busOutput.DigitosTotalVenta = 6;
				busOutput.DigitosCantidad = 6;
				busOutput.DigitosPCosto = 6;
				busOutput.DigitosPVenta = 6;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}			
			//unitarios

			return busContainerOut;
		}


		/// <summary>
		/// Reads a price descompuesto's children: sub-descompuestos, then unit prices, keyed by
		/// IdBaseDatos and IdDescompuesto, with the same cost and digit rules as the level reader.
		/// </summary>
		private BusinessContainer<NodoPresupuesto> readDescompsPrecioYUnitariosPrecio(NodoPresupuesto objPadre)
		{
			DescompuestoPrecios objDescomp = (DescompuestoPrecios)objPadre.Elemento;

			BusinessContainer<NodoPresupuesto> busContainerOut = new BusinessContainer<NodoPresupuesto>();

			//Descompuestos
			BusinessContainer<DescompuestoPrecios> descompsPrecios = this.getInstance().readDescompuestosPreciosDeDescompuesto(objDescomp.IdBaseDatos, objDescomp.IdDescompuesto);

			foreach (DescompuestoPrecios descompPre in descompsPrecios)
			{
				decimal totalCosto = 0;
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.DescompuestoPrecios);

				busOutput.Elemento = descompPre;
				if (busOutput.IsPartida)
				{
					totalCosto = descompPre.PrecioCompra;
				}
				else
				{
					totalCosto = descompPre.PrecioCompra;
				}

				busOutput.PrecioCosto = totalCosto;
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = 6;
				busOutput.DigitosTotalVenta = 6;
				busOutput.DigitosCantidad = 6;
				busOutput.DigitosPCosto = 6;
				busOutput.DigitosPVenta = 6;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}
			//descompuestos

			//unitarios
			BusinessContainer<UnitarioPrecios> unitarioPrecios = this.getInstance().readUnitarioPreciosDeDescompuesto(objDescomp.IdBaseDatos, objDescomp.IdDescompuesto);

			foreach (UnitarioPrecios unitPre in unitarioPrecios)
			{
				NodoPresupuesto busOutput = new NodoPresupuesto(TipoNodoPres.UnitarioDescompuestoPrecios);

				busOutput.Elemento = unitPre;
				busOutput.SetPrecioCosto(unitPre.PrecioCompra);
				busOutput.Padre = objPadre;
				busOutput.DigitosTotalCosto = 6;
				busOutput.DigitosTotalVenta = 6;
				busOutput.DigitosCantidad = 6;
				busOutput.DigitosPCosto = 6;
				busOutput.DigitosPVenta = 6;
				busOutput.setUnchanged();

				busContainerOut.Add(busOutput);
			}
			//unitarios

			return busContainerOut;
		}

		#endregion

		
		/// <summary>
		/// Copies the source nodes under a destination inside one transaction. Each source is first
		/// checked against placement rules, and the first failure stores a message in
		/// resultado.Error. The for condition also stops on that message, because a break inside an
		/// inner switch leaves only that switch. Any error rolls everything back, and the message
		/// is returned rather than thrown.
		/// </summary>
		public ResultadoCopia copiarNodosPresupuesto(NodoPresupuesto objNodoPadreDestino, List<NodoPresupuesto> nodosOrigen, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo, bool copiaLinea)
		{
			ResultadoCopia resultado = new ResultadoCopia();

			try
			{
				this.getInstance().beginTransaction();

				for (int i = 0; i < nodosOrigen.Count && resultado.Error == string.Empty; i++)
				{
					NodoPresupuesto objNodo = nodosOrigen[i];

					// Placement rules: no unitario into a chapter, no descompuesto of either kind
					// into the root chapter (Padre null), and a chapter only onto another chapter.
					if (objNodoPadreDestino.TipoNodo == TipoNodoPres.Capitulo && objNodo.TipoNodo == TipoNodoPres.Unitario)
					{
						resultado.Error = "No es posible copiar un Unitario a un Capítulo.";
						break;
					}	
				
					if (objNodoPadreDestino.TipoNodo == TipoNodoPres.Capitulo && objNodoPadreDestino.Padre == null)
					{
						if (objNodo.TipoNodo == TipoNodoPres.Descompuesto || objNodo.TipoNodo == TipoNodoPres.DescompuestoPrecios)
						{
							resultado.Error = "No es posible copiar un Descompuesto al nivel cero.";
							break;
						}
					}

					if (objNodo.TipoNodo == TipoNodoPres.Capitulo && objNodoPadreDestino.TipoNodo != TipoNodoPres.Capitulo)
					{
						resultado.Error = "Un Capítulo solo se puede copiar sobre otro Capítulo.";
						break;
					}

					if (objNodoPadreDestino.TipoNodo == TipoNodoPres.Capitulo && objNodo.TipoNodo == TipoNodoPres.Capitulo)
					{
						Capitulo objCapitDestino = (Capitulo)objNodoPadreDestino.Elemento;
						Capitulo objCapitOrigen = (Capitulo)objNodo.Elemento;

						// A chapter cannot be copied below the deepest level: with Niveles {2, 4,
						// 6}, a destination at Nivel 2 gives 2 + 1 == 3 and is refused. Otherwise
						// the levels left under the destination must cover the source's depth. A
						// source at Nivel 1 needs 3 - 1 = 2, and a destination at Nivel 0 offers 3
						// - 1 = 2, so the copy passes.
						if (objCapitDestino.Nivel + 1 == objCapitDestino.Niveles.Length)
						{
							resultado.Error = "No es posible copiar un Capítulo a este nivel.";
							break;
						}
						else
						{
							int iDiferOrigen = objCapitOrigen.Niveles.Length - objCapitOrigen.Nivel;
							int iDiferDestino = objCapitDestino.Niveles.Length - (objCapitDestino.Nivel + 1);

							if (iDiferDestino < iDiferOrigen)
							{
								resultado.Error = "La profundidad permitida del Nodo Destino\nes menor que la del Nodo Origen.";
								break;
							}
							else // Ojo que estos rangos son independientes
							{

								int iOrigen = objCapitDestino.Nivel + 1;
								int iDestino = objCapitOrigen.Nivel;
								bool igual = true;

								// Compares code lengths pairwise, starting at the destination's
								// Nivel + 1 and at the source's own Nivel, until the source array
								// ends. In the example above, this checks dest[1] against src[1]
								// and dest[2] against src[2]; any difference refuses the copy.
								while (igual && iDestino < objCapitOrigen.Niveles.Length)
								{
									igual = objCapitDestino.Niveles[iOrigen++] == objCapitOrigen.Niveles[iDestino++];
								}

								if (!igual)
								{
									resultado.Error = "No es posible realizar la copia,\npues el largo de las claves de los Capitulos no coincide.";
									break;
								}
							}
						}
					}

					// similar con niveles

					if (objNodoPadreDestino.TipoNodo == TipoNodoPres.NivelPrecios && objNodoPadreDestino.Padre == null)
					{
						// si es la raiz copio desc unit (nodo 2do nivel) devuelta en error
						if (objNodo.TipoNodo == TipoNodoPres.DescompuestoPrecios || objNodo.TipoNodo == TipoNodoPres.Descompuesto)
						{
							resultado.Error = "No es posible copiar un Descompuesto al nivel cero.";
							break;
						}
					}

					// A price level may be copied only onto another price level.
					if (objNodo.TipoNodo == TipoNodoPres.NivelPrecios && objNodoPadreDestino.TipoNodo != TipoNodoPres.NivelPrecios)
					{
						resultado.Error = "No es posible copiar un Nivel sobre un Capítulo de Presupuesto.\nUn Nivel solo se puede copiar sobre otro Nivel de Base de Precios.";
						break;
					}

					switch (objNodoPadreDestino.TipoNodo)
					{
						case TipoNodoPres.Capitulo:

							Capitulo objCapitulo = (Capitulo)objNodoPadreDestino.Elemento;

							switch (objNodo.TipoNodo)
							{
								case TipoNodoPres.Capitulo:
									Capitulo unCapitulo = (Capitulo)objNodo.Elemento;
									Capitulo capitulo = (Capitulo)objNodoPadreDestino.Elemento;
									// Chapter copies receive the destination chapter's obra,
									// presupuesto and code, along with copiaLinea and
									// sNuevoCodigo.
									this.getInstance().copiarCapitulo(unCapitulo, capitulo.Obra, capitulo.Presupuesto, capitulo.Codigo,
										iDigsCant, iDigsPCosto, iDigsPVenta, copiaLinea, sNuevoCodigo);
									break;
								case TipoNodoPres.Descompuesto:
									Descompuesto unDescompuesto = (Descompuesto)objNodo.Elemento;
									Capitulo capitulo2 = (Capitulo)objNodoPadreDestino.Elemento;

									// A non-empty new code that already has a particular row in
									// the destination obra and presupuesto is refused. The break
									// leaves only the inner switch; the for condition then ends
									// the loop.
									if (sNuevoCodigo != string.Empty && this.getInstance().readParDesco(capitulo2.Obra, capitulo2.Presupuesto, sNuevoCodigo)!=null)
									{
										resultado.Error = "El nuevo código ya existe en el particular del destino.";
										break;
									}

									// The copy is numbered after the destination chapter's current
									// highest line. The destination's ancestor graph is placed on
									// the copied element before copiarDescompuesto runs.
									long iNroLineaDesco = this.getInstance().getMaxNroLineaDescompuesto(capitulo2.Obra, capitulo2.Presupuesto, capitulo2.Codigo);
									unDescompuesto.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);
									
									this.getInstance().copiarDescompuesto(unDescompuesto, capitulo2.Obra, capitulo2.Presupuesto, capitulo2.Codigo,
										iNroLineaDesco, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo, copiaLinea);
									break;
								case TipoNodoPres.DescompuestoPrecios:
									DescompuestoPrecios objReceta = (DescompuestoPrecios)objNodo.Elemento;
									Capitulo capitulo3 = (Capitulo)objNodoPadreDestino.Elemento;

									if (sNuevoCodigo != string.Empty && this.getInstance().readParDesco(capitulo3.Obra, capitulo3.Presupuesto, sNuevoCodigo) != null)
									{
										resultado.Error = "El nuevo código ya existe en el particular del destino.";
										break;
									}

									long iNroLineaDesco2 = this.getInstance().getMaxNroLineaDescompuesto(capitulo3.Obra, capitulo3.Presupuesto, capitulo3.Codigo);
									objReceta.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);

									// A price-database descompuesto can be copied into a budget
									// chapter through copiarDescompuesto, in this case without
									// copiaLinea.
									this.getInstance().copiarDescompuesto(objReceta, capitulo3.Obra, capitulo3.Presupuesto, capitulo3.Codigo,
										iNroLineaDesco2, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
									break;
							}
							break;
						case TipoNodoPres.Descompuesto:
							switch (objNodo.TipoNodo)
							{

								case TipoNodoPres.Unitario:

									// A unitario copied into a descompuesto has its new code
									// checked against the destination's unitarios rather than its
									// particular descompuestos.
									if (objNodo != null && objNodoPadreDestino != null)
									{
										Unitario unitario = (Unitario)objNodo.Elemento;
										Descompuesto descompDestino = (Descompuesto)objNodoPadreDestino.Elemento;
										if (sNuevoCodigo != string.Empty && (this.getInstance().readUnitario(descompDestino.Obra, descompDestino.Presupuesto, sNuevoCodigo)) != null)
										{
											resultado.Error = "El nuevo código ya existe en el particular del destino.";
											break;
										}
										this.getInstance().copiarUnitario(unitario, descompDestino.Obra, descompDestino.Presupuesto, descompDestino.Codigo, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
									}

									break;
								case TipoNodoPres.Descompuesto:

									if (objNodo != null && objNodoPadreDestino != null)
									{
										Descompuesto unDescSubDescomp = (Descompuesto)objNodo.Elemento;
										Descompuesto capitulo2 = (Descompuesto)objNodoPadreDestino.Elemento;

										if (sNuevoCodigo != string.Empty && this.getInstance().readParDesco(capitulo2.Obra, capitulo2.Presupuesto, sNuevoCodigo) != null)
										{
											resultado.Error = "El nuevo código ya existe en el particular del destino.";
											break;
										}

										// Sub-descompuestos use the getMaxNroLineaDescompuesto
										// overload that takes the destination descompuesto itself.
										long iNroLineaDesco = this.getInstance().getMaxNroLineaDescompuesto(capitulo2);
										unDescSubDescomp.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);

										this.getInstance().copiarSubDescompuesto(unDescSubDescomp, capitulo2.Obra, capitulo2.Presupuesto, capitulo2.Codigo,
											iNroLineaDesco, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
									}

									break;
								case TipoNodoPres.DescompuestoPrecios:

									if (objNodo != null && objNodoPadreDestino != null)
									{
										DescompuestoPrecios objReceta = (DescompuestoPrecios)objNodo.Elemento;
										Descompuesto capitulo3 = (Descompuesto)objNodoPadreDestino.Elemento;

										if (sNuevoCodigo != string.Empty && this.getInstance().readParDesco(capitulo3.Obra, capitulo3.Presupuesto, sNuevoCodigo) != null)
										{
											resultado.Error = "El nuevo código ya existe en el particular del destino.";
											break;
										}

										long iNroLineaDesco2 = this.getInstance().getMaxNroLineaDescompuesto(capitulo3);
										objReceta.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);

										this.getInstance().copiarSubDescompuesto(objReceta, capitulo3.Obra, capitulo3.Presupuesto, capitulo3.Codigo,
											iNroLineaDesco2, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
									}

									break;
								// Unit prices from the price database are copied into a budget
								// descompuesto with the same copiarUnitario call used for budget
								// unitarios.
								case TipoNodoPres.UnitarioDescompuestoPrecios:

									if (objNodo != null && objNodoPadreDestino != null)
									{
										UnitarioPrecios unUnitarioRec = (UnitarioPrecios)objNodo.Elemento;
										Descompuesto descompDestino = (Descompuesto)objNodoPadreDestino.Elemento;

										if (sNuevoCodigo != string.Empty && (this.getInstance().readUnitario(descompDestino.Obra, descompDestino.Presupuesto, sNuevoCodigo)) != null)
										{
											resultado.Error = "El nuevo código ya existe en el particular del destino.";
											break;
										}

										this.getInstance().copiarUnitario(unUnitarioRec, descompDestino.Obra, descompDestino.Presupuesto, descompDestino.Codigo,
											iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo);
									}
									break;
							}
							break;
						case TipoNodoPres.NivelPrecios:

							NivelPrecios nivelPrecioDestino = (NivelPrecios)objNodoPadreDestino.Elemento;

							switch (objNodo.TipoNodo)
							{
								case TipoNodoPres.NivelPrecios:
									NivelPrecios objReceta = (NivelPrecios)objNodo.Elemento;
									objReceta.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);

									this.getInstance().copiarNivelPrecios(objReceta, nivelPrecioDestino.IdBaseDatos, nivelPrecioDestino.IdNivel);
									break;
								case TipoNodoPres.DescompuestoPrecios:
									DescompuestoPrecios objReceta2 = (DescompuestoPrecios)objNodo.Elemento;
									objReceta2.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);
									this.getInstance().copiarDescompuestoPrecios(objReceta2, nivelPrecioDestino.IdBaseDatos, nivelPrecioDestino.IdNivel, nivelPrecioDestino.Codigo);									
									break;
								case TipoNodoPres.Descompuesto:
									Descompuesto objReceta3 = (Descompuesto)objNodo.Elemento;
									objReceta3.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);
									this.getInstance().copiarDescompuestoPrecios(objReceta3, nivelPrecioDestino.IdBaseDatos, nivelPrecioDestino.IdNivel, nivelPrecioDestino.Codigo);
									break;
								case TipoNodoPres.UnitarioDescompuestoPrecios:
									UnitarioPrecios unUnitarioRec = (UnitarioPrecios)objNodo.Elemento;
									// Under a level, a copied unit price is stored with
									// descompuesto id -1 and the level's id. Under a price
									// descompuesto it gets that descompuesto's id and level 0.
									// existsNodoPresupuesto reads the same convention when
									// IdDescompuesto is -1.
									this.getInstance().copiarUnitarioPrecios(unUnitarioRec, nivelPrecioDestino.IdBaseDatos, -1, nivelPrecioDestino.IdNivel);
									break;
							}
							break;
						case TipoNodoPres.DescompuestoPrecios:

							DescompuestoPrecios objNodoPrecios = (DescompuestoPrecios)objNodoPadreDestino.Elemento;

							switch (objNodo.TipoNodo)
							{
								case TipoNodoPres.UnitarioDescompuestoPrecios:
									UnitarioPrecios unUnitarioRec = (UnitarioPrecios)objNodo.Elemento;
									this.getInstance().copiarUnitarioPrecios(unUnitarioRec, objNodoPrecios.IdBaseDatos, objNodoPrecios.IdDescompuesto, 0);
									break;
								case TipoNodoPres.DescompuestoPrecios:
									DescompuestoPrecios objReceta2 = (DescompuestoPrecios)objNodo.Elemento;
									objReceta2.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);
									this.getInstance().copiarSubDescompuestoPrecios(objReceta2, objNodoPrecios.IdBaseDatos, objNodoPrecios.IdDescompuesto, objNodoPrecios.Codigo);

									break;
								case TipoNodoPres.Unitario:
									Unitario unitario = (Unitario)objNodo.Elemento;
									this.getInstance().copiarUnitarioPrecios(unitario, objNodoPrecios.IdBaseDatos, objNodoPrecios.IdDescompuesto, 0);
									break;
								case TipoNodoPres.Descompuesto:
									Descompuesto descomp = (Descompuesto)objNodo.Elemento;
									descomp.Grafo = this.getGrafoPadresNodoPresupuesto(objNodoPadreDestino);
									this.getInstance().copiarSubDescompuestoPrecios(descomp, objNodoPrecios.IdBaseDatos, objNodoPrecios.IdDescompuesto, objNodoPrecios.Codigo);
									break;
							}
							break;
					}
				}

				// Only a loop that finished without error commits. A descompuesto destination has
				// its cost recomputed with its own node's digit counts and propagated under
				// Codigo. A price descompuesto is propagated by ids, and chapter and level
				// destinations get no recomputation here.
				if (resultado.Error == string.Empty)
				{

					switch (objNodoPadreDestino.TipoNodo)
					{
						case TipoNodoPres.Descompuesto:
							Descompuesto objDesc = (Descompuesto)objNodoPadreDestino.Elemento;

							decimal dPrecioCostoDest = this.getInstance().getTotalCosto(
								objDesc, objNodoPadreDestino.DigitosTotalCosto, objNodoPadreDestino.DigitosCantidad, objNodoPadreDestino.DigitosPCosto);
							this.getInstance().updateCostoRealDescompuestos(
								objDesc.Obra,
								objDesc.Presupuesto,
								objDesc.Codigo,
								dPrecioCostoDest,
								objNodoPadreDestino.DigitosTotalCosto,
								objNodoPadreDestino.DigitosCantidad,
								objNodoPadreDestino.DigitosPCosto);
							break;

						case TipoNodoPres.DescompuestoPrecios:
							DescompuestoPrecios objReceta = (DescompuestoPrecios)objNodoPadreDestino.Elemento;
							this.getInstance().updateCostoRealDescompuestosPreciosRefDescompuesto(objReceta.IdBaseDatos, objReceta.IdDescompuesto);
							break;
					}

					this.getInstance().commitTransaction();
				}
				else
				{
					this.getInstance().rollbackTransaction();
				}
			}
			catch (CicloDescompuestosException cde)
			{
				// A cycle found during a copy is rolled back and returned as a message containing
				// the offending code from the exception, instead of being thrown.
				this.getInstance().rollbackTransaction();
				resultado.Error = "Copia ilegal, la rama que intenta copiar contiene un nodo de código \"" + cde.Message + "\" que forma una refrencia circular en el destino.";
			}
			catch (PersistenceException pe)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}

			return resultado;
		}

		public ResultadoCopia copiarNodosPresupuestoBCtl(NodoPresupuesto objNodoPadreDestino, List<NodoPresupuesto> nodosOrigen, int iDigsCant, int iDigsPCosto, int iDigsPVenta, string sNuevoCodigo, bool copiaLinea)
		{
			// Checks currencies before copying. The destination currency comes from the ObraPres
			// row for budget nodes, or from the price database's master row otherwise; the source
			// currency is taken from the first source node only.
			ResultadoCopia resultado = null;

			try
			{
				string sMoDest = string.Empty;
				string sMoOrig = string.Empty;

				if (objNodoPadreDestino.IsPresupuesto)
				{
					ObraPresDataBase objDest = new ObraPresDataBase(this.dataBaseAccess);
					objDest.setObrCod(objNodoPadreDestino.Obra);
					objDest.setTPreCod(objNodoPadreDestino.Presupuesto);

					if (objDest.read())
					{
						sMoDest = objDest.getObrMonPC();
					}
				}
				else
				{
					BDMaestroDataBase objDestBD = new BDMaestroDataBase(this.dataBaseAccess);
					objDestBD.setIdBaseDatos(objNodoPadreDestino.IdBaseDatos);

					if (objDestBD.read())
					{
						sMoDest = objDestBD.getMoneda();
					}
				}

				if (nodosOrigen.Count > 0)
				{
					NodoPresupuesto objNodoOri = nodosOrigen[0];

					if (objNodoOri.IsPresupuesto)
					{
						ObraPresDataBase objOri = new ObraPresDataBase(this.dataBaseAccess);
						objOri.setObrCod(objNodoOri.Obra);
						objOri.setTPreCod(objNodoOri.Presupuesto);

						if (objOri.read())
						{
							sMoOrig = objOri.getObrMonPC();
						}
					}
					else
					{
						BDMaestroDataBase objOriBD = new BDMaestroDataBase(this.dataBaseAccess);
						objOriBD.setIdBaseDatos(objNodoOri.IdBaseDatos);

						if (objOriBD.read())
						{
							sMoOrig = objOriBD.getMoneda();
						}
					}

				}

				// The copy runs only when both currencies are non-empty and equal. An empty source
				// list leaves the source currency empty and returns the missing-currency error.
				if (!string.IsNullOrEmpty(sMoOrig) && !string.IsNullOrEmpty(sMoDest))
				{
					if (sMoOrig == sMoDest)
					{
						resultado = this.copiarNodosPresupuesto(objNodoPadreDestino, nodosOrigen, iDigsCant, iDigsPCosto, iDigsPVenta, sNuevoCodigo, copiaLinea);
					}
					else
					{
						resultado = new ResultadoCopia();
						resultado.Error = "No es posible copiar nodos cuando el origen y el destino tienen monedas distintas.";
					}
				}
				else
				{
					resultado = new ResultadoCopia();
					resultado.Error = "No es posible copiar nodos cuando el origen o el destino no tienen moneda asociada.";
				}
			}
			catch (PersistenceException pe)
			{
				throw new OrathorException(pe.Message, pe);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}

			return resultado;
		}


		/// <summary>
		/// Sets a descompuesto's cost by hand. The value is stored and the node is marked as a
		/// partida. HayCambioPrecio then sends updateNodoPresupuesto through its price branch,
		/// which recomputes and propagates the cost in one transaction. Any other node type throws
		/// a plain Exception.
		/// </summary>
		internal void SetPrecioManoAlzada(NodoPresupuesto objNodo, decimal dValue)
		{
			if (objNodo.TipoNodo == TipoNodoPres.Descompuesto)
			{
				objNodo.PrecioCosto = dValue;
				objNodo.SetPartida();
				objNodo.HayCambioPrecio = true;

				this.updateNodoPresupuesto(objNodo);
			}
			else
			{
				throw new Exception("Solo se puede establecer precio a mano alzada para Descompuestos");
			}
		}

		/// <summary>
		/// Removes a hand-set price. The partida mark is cleared, and with HayCambioPrecio false
		/// updateNodoPresupuesto saves the descompuesto without its price branch. The cost is then
		/// recomputed and propagated here, outside that update's transaction, and stored with
		/// SetPrecioCostoDescompuesto. Other node types return 0 and change nothing.
		/// </summary>
		internal decimal QuitarPrecioManoAlzada(NodoPresupuesto objNodo)
		{
			decimal dRetVal = 0;

			if (objNodo.TipoNodo == TipoNodoPres.Descompuesto)
			{
				Descompuesto objDescomp = (Descompuesto)objNodo.Elemento;

				objNodo.QuitarPartida();
				objNodo.HayCambioPrecio = false;

				this.updateNodoPresupuesto(objNodo);

				string codigoDescompuesto = (objDescomp.Tipo == "1") ? objDescomp.CodigoUnidadObra : objDescomp.CodigoSubdescompuesto;

				decimal dPrecioCosto = this.getInstance().getTotalCosto(objDescomp, objNodo.DigitosTotalCosto, objNodo.DigitosCantidad, objNodo.DigitosPCosto);

				this.getInstance().updateCostoRealDescompuestos(
					objDescomp.Obra,
					objDescomp.Presupuesto,
					codigoDescompuesto,
					dPrecioCosto,
					objNodo.DigitosTotalCosto,
					objNodo.DigitosCantidad,
					objNodo.DigitosPCosto);

				objNodo.SetPrecioCostoDescompuesto(dPrecioCosto, false);

				dRetVal = dPrecioCosto;
			}

			return dRetVal;
		}

		/// <summary>
		/// Collects the node and its consecutive descompuesto ancestors of either kind, keyed by
		/// Codigo, stopping at the first chapter, level or missing parent. When a code appears
		/// twice, the entry nearest the node is kept. Other node types return an empty dictionary.
		/// Example: B under A under chapter 01 gives {B, A}.
		/// </summary>
		public Dictionary<string, BusinessObject> getDiccionarioPadresNodoPresupuesto(NodoPresupuesto objNodo)
		{
            Dictionary<string, BusinessObject> grafo = new Dictionary<string, BusinessObject>();

			if (objNodo.TipoNodo == TipoNodoPres.Descompuesto || objNodo.TipoNodo == TipoNodoPres.DescompuestoPrecios)
			{
				NodoPresupuesto auxiliar = objNodo;
				while (auxiliar != null && (auxiliar.TipoNodo == TipoNodoPres.Descompuesto || auxiliar.TipoNodo == TipoNodoPres.DescompuestoPrecios))
				{
					if (!grafo.ContainsKey(auxiliar.Codigo))
					{
						grafo.Add(auxiliar.Codigo, auxiliar.Elemento);
					}

					auxiliar = auxiliar.Padre;
				}
			}

			return grafo;
		}

		public Graph<string> getGrafoPadresNodoPresupuesto(NodoPresupuesto objNodo)
		{
			//Como el construtor busca el ciclo sobre las aristas cargadas el grafo puede regresar "OK" pero ya estará incluido el ciclo en un nodo dentro de las aristas cargadas
			//causando una condición de error que no es tal, a menos que dicho ciclo se concrete de forma definitiva al nodo que se esté intentando cargar
			Graph<string> grafo = new Graph<string>(true);

			Vertex<string> destinoAnterior = null;

			NodoPresupuesto auxiliar = objNodo;
			while (auxiliar != null && auxiliar.Padre != null && (auxiliar.TipoNodo == TipoNodoPres.Descompuesto || auxiliar.TipoNodo == TipoNodoPres.DescompuestoPrecios|| auxiliar.TipoNodo==TipoNodoPres.Capitulo || auxiliar.TipoNodo==TipoNodoPres.NivelPrecios))
			{
				Vertex<string> origen = null;
				if (auxiliar.TipoNodo == TipoNodoPres.Capitulo || auxiliar.TipoNodo == TipoNodoPres.NivelPrecios)
				{
					origen = grafo.AddVertex("@" + auxiliar.Codigo);
				}
				else
				{
					origen = grafo.AddVertex(auxiliar.Codigo);
				}

				if (destinoAnterior != null)
				{
					grafo.AddEdge(origen, destinoAnterior);
				}

				destinoAnterior = origen;

				auxiliar = auxiliar.Padre;
			}

			return grafo;
		}

		public bool formaCiclo(NGenerics.DataStructures.General.Graph<string> g, string sOrigen, string sDestino)
		{
			bool ciclo = false;

			try
			{
				Vertex<string> origen = g.GetVertex(sOrigen);
				Vertex<string> destino = g.GetVertex(sDestino);

				if (origen == null)
				{
					origen = g.AddVertex(sOrigen);
				}

				if (destino == null)
				{
					destino = g.AddVertex(sDestino);
				}

				if (!g.ContainsEdge(origen, destino) && origen.Data != destino.Data)
				{
					g.AddEdge(origen, destino);
					ciclo = g.IsCyclic();                   
				}
				else
				{
					if (g.ContainsEdge(origen, destino))
					{
						ciclo = g.IsCyclic();
					}
					else
					{
						ciclo = true;
					}
				}
			}
			catch (Exception e)
			{
				// Any graph failure is rethrown as an OrathorException with the original message.
				throw new OrathorException(e.Message, e);
			}

			return ciclo;
		}

	}
}
