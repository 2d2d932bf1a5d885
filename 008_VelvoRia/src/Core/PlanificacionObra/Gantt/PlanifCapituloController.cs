/*
 * Moves planning chapter records between the PlanifCapitulo entity and the PLANCAPITULODataBase
 * record, using a four-part key of CodObra, CodPresupuesto, IdVersion and CodCapitulo. Reads set
 * the key on a fresh record, load it and map it into an entity marked NewPersist; two listing
 * methods return chapters as string rows instead of entities. Updates and writes first pass the
 * entity's own validation, then run inside a transaction from getInstance() that commits on
 * success and rolls back before rethrowing. All failures are wrapped in OrathorException, and
 * persistence errors flagged PropagateToUI carry an Interrupt action.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PlanificacionObra.Gantt;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Core;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Holds no state of its own beyond the inherited access objects; each call creates its own
    /// record or container.
    /// </summary>
    internal class PlanifCapituloController : BaseController
    {
        public PlanifCapituloController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

		/// <summary>
		/// Only constructs the entity; the database is not touched.
		/// </summary>
		public PlanifCapitulo createPlanifCapitulo()
        {
			return new PlanifCapitulo();
        }

		public string[][] getPlanifCapitulosObra(string codObra, string codPresupuesto, int codVersion)
		{
			try
			{
				PLANCAPITULODataBaseContainer oPLANCAPITULODataBaseContainer = new PLANCAPITULODataBaseContainer(dataBaseAccess);
				// Loads the chapters for one CodObra, CodPresupuesto and version through the
				// container's own query.
				oPLANCAPITULODataBaseContainer.readCapitulosObra(codObra,codPresupuesto,codVersion);
				// Sized from Count before the loop; each row is two strings, CodCapitulo then
				// DescCapitulo, in container order.
				string [][]result = new string[oPLANCAPITULODataBaseContainer.Count][];
                int i = 0;
				foreach (PLANCAPITULODataBase oPLANCAPITULODataBase in oPLANCAPITULODataBaseContainer)
                {
					result[i] = new string[] { oPLANCAPITULODataBase.getCodCapitulo(),
					                           oPLANCAPITULODataBase.getDescCapitulo() };
                    i++;
                }
                return result;
			}
			catch(PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
		}

        public string [][]getPlanifCapituloByDesc(string searchText, int rows)
        {
            try
            {
				PLANCAPITULODataBaseContainer oPLANCAPITULODataBaseContainer = new PLANCAPITULODataBaseContainer(dataBaseAccess);
                oPLANCAPITULODataBaseContainer.readByDesc(searchText, rows);
                // The array is sized from Count before filling, one slot per container row.
                string [][]result = new string[oPLANCAPITULODataBaseContainer.Count][];
                int i = 0;
                foreach (PLANCAPITULODataBase oPLANCAPITULODataBase in oPLANCAPITULODataBaseContainer)
                {
					// Column order per row: CodObra, CodPresupuesto, IdVersion as text,
					// CodCapitulo, DescCapitulo.
					result[i] = new string[] { oPLANCAPITULODataBase.getCodObra(),
											   oPLANCAPITULODataBase.getCodPresupuesto(),
											   oPLANCAPITULODataBase.getIdVersion().ToString(),
                                               oPLANCAPITULODataBase.getCodCapitulo(),
					                           oPLANCAPITULODataBase.getDescCapitulo() };
                    i++;
                }
                return result;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

		public bool existsPlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            try
            {
                PLANCAPITULODataBase oPLANCAPITULODataBase = new PLANCAPITULODataBase(dataBaseAccess);
                oPLANCAPITULODataBase.setCodObra(codObra);
                oPLANCAPITULODataBase.setCodPresupuesto(codPresupuesto);
                oPLANCAPITULODataBase.setIdVersion(idVersion);
				oPLANCAPITULODataBase.setCodCapitulo(codCapitulo);
				// All four key parts are set before the check; no transaction is opened, and
				// failures come back as OrathorException.
				return oPLANCAPITULODataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

		public PlanifCapitulo readPlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            try
            {
                PLANCAPITULODataBase oPLANCAPITULODataBase = new PLANCAPITULODataBase(dataBaseAccess);
                oPLANCAPITULODataBase.setCodObra(codObra);
                oPLANCAPITULODataBase.setCodPresupuesto(codPresupuesto);
                oPLANCAPITULODataBase.setIdVersion(idVersion);
				oPLANCAPITULODataBase.setCodCapitulo(codCapitulo);
                // A missing row returns null rather than throwing, so callers must check the
                // result.
                if (!oPLANCAPITULODataBase.read()) return null;

                PlanifCapitulo oPlanifCapitulo = objectDataBaseToObject(oPLANCAPITULODataBase);

                return oPlanifCapitulo;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

		public bool isValidPlanifCapitulo(PlanifCapitulo planifCapitulo)
        {
			// Delegates entirely to the entity's IsValid, which gates both update and write.
			bool bOk = planifCapitulo.IsValid();
            return bOk;
        }

		public void updatePlanifCapitulo(PlanifCapitulo planifCapitulo)
        {
			// An invalid chapter is skipped silently: no transaction, no database call, no state
			// change, no exception.
			if (isValidPlanifCapitulo(planifCapitulo))
			{
                try
                {
                    getInstance().beginTransaction();

					PLANCAPITULODataBase oPLANCAPITULODataBase = objectToObjectDataBase(planifCapitulo);
					oPLANCAPITULODataBase.update();

                    getInstance().commitTransaction();

					// Set only after the commit, so a rolled-back update keeps the entity's
					// previous PersistenceState.
					planifCapitulo.PersistenceState = Core.PersistenceStateEnum.NewPersist;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

		public void writePlanifCapitulo(PlanifCapitulo planifCapitulo)
        {
			if (isValidPlanifCapitulo(planifCapitulo))
			{
                try
                {
                    getInstance().beginTransaction();

					PLANCAPITULODataBase oPLANCAPITULODataBase = objectToObjectDataBase(planifCapitulo);
					oPLANCAPITULODataBase.write();

                    getInstance().commitTransaction();

					planifCapitulo.PersistenceState = Core.PersistenceStateEnum.NewPersist;
                }
                catch (PersistenceException exp)
                {
                    getInstance().rollbackTransaction();

                    // PropagateToUI turns into an Interrupt action and the message is stored on
                    // the entity under the CodCapitulo field; otherwise the action is Propagate.
                    ActionOnCatch action = exp.PropagateToUI ? ActionOnCatch.Interrupt : ActionOnCatch.Propagate;
                    if (exp.PropagateToUI)
                    {
						planifCapitulo.AddExternalError("CodCapitulo", exp.Message);
                    }

                    throw new OrathorException(exp.Message, exp, action);
                }
                catch (Exception exp)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(exp.Message, exp);
                }
            }
        }

		public void deletePlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            try
            {
                // The delete uses only the four key parts; there is no entity overload here, so
                // nothing is marked deleted and no field error is attached.
                getInstance().beginTransaction();

				PLANCAPITULODataBase oPLANCAPITULODataBase = new PLANCAPITULODataBase(dataBaseAccess);
                oPLANCAPITULODataBase.setCodObra(codObra);
                oPLANCAPITULODataBase.setCodPresupuesto(codPresupuesto);
                oPLANCAPITULODataBase.setIdVersion(idVersion);
				oPLANCAPITULODataBase.setCodCapitulo(codCapitulo);
                oPLANCAPITULODataBase.delete();

                getInstance().commitTransaction();
            }
            catch (PersistenceException exp)
            {
                getInstance().rollbackTransaction();
                // Passes the action on so callers can tell a PropagateToUI error from other
                // persistence failures.
                ActionOnCatch action = exp.PropagateToUI ? ActionOnCatch.Interrupt : ActionOnCatch.Propagate;
                throw new OrathorException(exp.Message, exp, action);
            }
            catch (Exception exp)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exp.Message, exp);
            }
        }

		private PlanifCapitulo objectDataBaseToObject(PLANCAPITULODataBase pLANCAPITULODataBase)
        {
            // Copies all five columns and marks the entity NewPersist, so chapters built from the
            // database count as already stored.
            PlanifCapitulo oPlanifCapitulo = new PlanifCapitulo();

			oPlanifCapitulo.CodObra = pLANCAPITULODataBase.getCodObra();
			oPlanifCapitulo.CodPresupuesto = pLANCAPITULODataBase.getCodPresupuesto();
			oPlanifCapitulo.IdVersion = pLANCAPITULODataBase.getIdVersion();
			oPlanifCapitulo.CodCapitulo = pLANCAPITULODataBase.getCodCapitulo();
			oPlanifCapitulo.DescCapitulo = pLANCAPITULODataBase.getDescCapitulo();
            oPlanifCapitulo.PersistenceState = Core.PersistenceStateEnum.NewPersist;

            return oPlanifCapitulo;
        }

		private PLANCAPITULODataBase objectToObjectDataBase(PlanifCapitulo planifCapitulo)
        {
			// Inverse of objectDataBaseToObject for the same five columns; PersistenceState is not
			// carried into the record.
			PLANCAPITULODataBase oPLANCAPITULODataBase = new PLANCAPITULODataBase(dataBaseAccess);
			oPLANCAPITULODataBase.setCodObra(planifCapitulo.CodObra);
			oPLANCAPITULODataBase.setCodPresupuesto(planifCapitulo.CodPresupuesto);
			oPLANCAPITULODataBase.setIdVersion(planifCapitulo.IdVersion);
			oPLANCAPITULODataBase.setCodCapitulo(planifCapitulo.CodCapitulo);
			oPLANCAPITULODataBase.setDescCapitulo(planifCapitulo.DescCapitulo);
				
			return oPLANCAPITULODataBase;
        }
    }
}
