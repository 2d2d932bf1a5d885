/*
 * Moves planning header records between the PlanifCabezal business entity and the
 * PLANCABEZALDataBase persistence record, keyed by CodObra, CodPres and IdVersion. Reads fill the
 * key setters on a fresh record, load it and map it back into an entity marked NewPersist. Writes,
 * updates and deletes run inside a transaction reached through getInstance(), committing on
 * success and rolling back before rethrowing. Every failure is wrapped in OrathorException;
 * persistence errors flagged PropagateToUI carry an Interrupt action and may be attached to the
 * entity as a field error. Listing helpers return rows as string arrays, and a lock call reports
 * Ok, Locked or NoExist.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PlanificacionObra.Gantt;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PlanificacionObra.Gantt
{
	/// <summary>
	/// Every public call builds its own PLANCABEZALDataBase record from the inherited
	/// dataBaseAccess, so no record state is kept between calls.
	/// </summary>
	internal class PlanifCabezalController : BaseController
	{
		public PlanifCabezalController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
			: base(dataBaseAccess, commonAtributes)
		{
		}

		/// <summary>
		/// Only constructs the entity; the database is not touched.
		/// </summary>
		public PlanifCabezal createPlanifCabezal()
		{
			return new PlanifCabezal();
		}

		/// <summary>
		/// Sets only the three key fields and asks the record whether the row exists, without
		/// opening a transaction; any failure comes back as OrathorException with the original as
		/// inner exception.
		/// </summary>
		public bool existsPlanifCabezal(string codObra, string codPres, int idVersion)
		{
			try
			{
				PLANCABEZALDataBase oPLANCABEZALDataBase = new PLANCABEZALDataBase(dataBaseAccess);
				oPLANCABEZALDataBase.setCodObra(codObra);
				oPLANCABEZALDataBase.setCodPres(codPres);
				oPLANCABEZALDataBase.setIdVersion(idVersion);

				return oPLANCABEZALDataBase.exists();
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

		public PlanifCabezal readPlanifCabezal(string codObra, string codPres, int idVersion)
		{
			try
			{
				PLANCABEZALDataBase oPLANCABEZALDataBase = new PLANCABEZALDataBase(dataBaseAccess);
				oPLANCABEZALDataBase.setCodObra(codObra);
				oPLANCABEZALDataBase.setCodPres(codPres);
				oPLANCABEZALDataBase.setIdVersion(idVersion);
				// A missing row returns null instead of throwing, so callers must check the
				// result.
				if (!oPLANCABEZALDataBase.read()) return null;

				PlanifCabezal oPlanifCabezal = objectDataBaseToObject(oPLANCABEZALDataBase);

				return oPlanifCabezal;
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

		/// <summary>
		/// Delegates entirely to the entity's IsValid; update and write use this as their gate.
		/// </summary>
		public bool isValidPlanifCabezal(PlanifCabezal planifCabezal)
		{
			bool bOk = planifCabezal.IsValid();
			return bOk;
		}

		public void updatePlanifCabezal(PlanifCabezal planifCabezal)
		{
			// If validation fails the method returns silently: no transaction, no database call,
			// no state change and no exception.
			if (isValidPlanifCabezal(planifCabezal))
			{
				try
				{
					getInstance().beginTransaction();

					PLANCABEZALDataBase oPLANCABEZALDataBase = objectToObjectDataBase(planifCabezal);
					oPLANCABEZALDataBase.update();

					getInstance().commitTransaction();

					// Set only after the commit succeeds, so a failed save leaves the entity's
					// earlier PersistenceState untouched.
					planifCabezal.PersistenceState = Core.PersistenceStateEnum.NewPersist;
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

		public void writePlanifCabezal(PlanifCabezal planifCabezal)
		{
			if (isValidPlanifCabezal(planifCabezal))
			{
				try
				{
					getInstance().beginTransaction();

					PLANCABEZALDataBase oPLANCABEZALDataBase = objectToObjectDataBase(planifCabezal);
					oPLANCABEZALDataBase.write();

					getInstance().commitTransaction();

					planifCabezal.PersistenceState = Core.PersistenceStateEnum.NewPersist;
				}
				catch (PersistenceException exp)
				{
					getInstance().rollbackTransaction();

					// A persistence error flagged PropagateToUI becomes an Interrupt action and is
					// also stored on the entity under the CodObra field; any other persistence
					// error becomes Propagate. Other exceptions are wrapped without an explicit
					// action.
					ActionOnCatch action = exp.PropagateToUI ? ActionOnCatch.Interrupt : ActionOnCatch.Propagate;
					if (exp.PropagateToUI)
					{
						planifCabezal.AddExternalError("CodObra", exp.Message);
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

		public void deletePlanifCabezal(string codObra, string codPres, int idVersion)
		{
			try
			{
				getInstance().beginTransaction();

				// Only the key fields are set, so the delete is driven by CodObra, CodPres and
				// IdVersion alone.
				PLANCABEZALDataBase oPLANCABEZALDataBase = new PLANCABEZALDataBase(dataBaseAccess);
				oPLANCABEZALDataBase.setCodObra(codObra);
				oPLANCABEZALDataBase.setCodPres(codPres);
				oPLANCABEZALDataBase.setIdVersion(idVersion);
				oPLANCABEZALDataBase.delete();

				getInstance().commitTransaction();
			}
			catch (PersistenceException exp)
			{
				getInstance().rollbackTransaction();
				// This overload has no entity to attach the message to, so it only passes the
				// action on to the caller.
				ActionOnCatch action = exp.PropagateToUI ? ActionOnCatch.Interrupt : ActionOnCatch.Propagate;
				throw new OrathorException(exp.Message, exp, action);
			}
			catch (Exception exp)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exp.Message, exp);
			}
		}

		public void deletePlanifCabezal(PlanifCabezal planifCabezal)
		{
			try
			{
				// The key overload owns the transaction; setDeleted runs only when that delete
				// committed without throwing.
				deletePlanifCabezal(planifCabezal.CodObra, planifCabezal.CodPres, planifCabezal.IdVersion);
				planifCabezal.setDeleted();
			}
			catch (OrathorException exp)
			{
				// An Interrupt action, set by the key overload for PropagateToUI errors, adds the
				// message to the entity under CodObra before the exception is rethrown.
				if (ActionOnCatch.Interrupt == exp.Action)
				{
					planifCabezal.AddExternalError("CodObra", exp.Message);
				}
				throw exp;
			}
		}

		public LockingResult lockPlanifCabezal(PlanifCabezal planifCabezal, bool bUpdate)
		{
			// LockError is only the starting value: every path that returns assigns Ok, Locked or
			// NoExist, and the rest throw.
			LockingResult result = LockingResult.LockError;
			try
			{
				getInstance().beginTransaction();

				PLANCABEZALDataBase oPLANCABEZALDataBase = objectToObjectDataBase(planifCabezal);
				// All fields are copied, though Lock is the only call made on the record. On
				// success the transaction begun above is left open, and ending it is left to later
				// calls.
				if (!oPLANCABEZALDataBase.Lock())
				{
					getInstance().rollbackTransaction();

					// After the rollback, an existence check separates a row that is gone
					// (NoExist) from one that could not be locked (Locked).
					if (!existsPlanifCabezal(planifCabezal.CodObra, planifCabezal.CodPres, planifCabezal.IdVersion))
					{
						result = LockingResult.NoExist;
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
			catch (PersistenceException exp)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exp.Message, exp);
			}
			catch (OrathorException exp)
			{
				getInstance().rollbackTransaction();
				// This catch also receives OrathorException from existsPlanifCabezal above. A
				// message containing the Oracle code ORA-00054 is reported as Locked instead of
				// thrown; any other is wrapped again.
				if (!exp.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(exp.Message, exp);
				}
				result = LockingResult.Locked;
			}
			catch (Exception exp)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(exp.Message, exp);
			}
			return result;
		}

		public BusinessContainer<PlanifCabezal> readPlanifCabezal(string searchText, int rows)
		{
			try
			{
				PLANCABEZALDataBaseContainer oPLANCABEZALDataBaseContainer = new PLANCABEZALDataBaseContainer(dataBaseAccess);
				oPLANCABEZALDataBaseContainer.readByDesc(searchText, rows);

				BusinessContainer<PlanifCabezal> planifCabezalContainer = new BusinessContainer<PlanifCabezal>();
				foreach (PLANCABEZALDataBase oPLANCABEZALDataBase in oPLANCABEZALDataBaseContainer)
				{
					// Each row goes through objectDataBaseToObject, so every returned entity is
					// marked NewPersist.
					planifCabezalContainer.Add(objectDataBaseToObject(oPLANCABEZALDataBase));
				}
				return planifCabezalContainer;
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

		public string[][] getPlanifCabezalByDesc(string searchText, int rows)
		{
			try
			{
				PLANCABEZALDataBaseContainer oPLANCABEZALDataBaseContainer = new PLANCABEZALDataBaseContainer(dataBaseAccess);
				oPLANCABEZALDataBaseContainer.readByDesc(searchText, rows);
				// The array is sized from Count before the loop, and each container row fills one
				// slot in iteration order.
				string[][] result = new string[oPLANCABEZALDataBaseContainer.Count][];
				int i = 0;
				foreach (PLANCABEZALDataBase oPLANCABEZALDataBase in oPLANCABEZALDataBaseContainer)
				{
					// Column order per row: CodObra, CodPres, IdVersion, DescObra, Fecha,
					// FechaIniPj, FechaFinPj, LineaBase; non-string values are turned into text
					// with ToString.
					result[i] = new string[] { oPLANCABEZALDataBase.getCodObra(),
											   oPLANCABEZALDataBase.getCodPres(),
											   oPLANCABEZALDataBase.getIdVersion().ToString(),
					                           oPLANCABEZALDataBase.getDescObra(),
					                           oPLANCABEZALDataBase.getFecha().ToString(),
					                           oPLANCABEZALDataBase.getFechaIniPj().ToString(),
					                           oPLANCABEZALDataBase.getFechaFinPj().ToString(),
					                           oPLANCABEZALDataBase.getLineaBase().ToString()};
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

		public string[][] getKeysPlanifCabezal()
		{
			try
			{
				PLANCABEZALDataBaseContainer oPLANCABEZALDataBaseContainer = new PLANCABEZALDataBaseContainer(dataBaseAccess);
				// Runs the same description search with an empty text and a row count of 0,
				// keeping only CodObra, CodPres and IdVersion per row, in that order.
				oPLANCABEZALDataBaseContainer.readByDesc(string.Empty, 0);
				string[][] result = new string[oPLANCABEZALDataBaseContainer.Count][];
				int i = 0;
				foreach (PLANCABEZALDataBase oPLANCABEZALDataBase in oPLANCABEZALDataBaseContainer)
				{
					result[i] = new string[] { oPLANCABEZALDataBase.getCodObra(),
											   oPLANCABEZALDataBase.getCodPres(),
											   oPLANCABEZALDataBase.getIdVersion().ToString()};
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


		/// <summary>
		/// Copies all eight columns into a new entity and marks it NewPersist, so entities built
		/// from the database count as already stored; FechaIniPj and FechaFinPj feed FechaIni and
		/// FechaFin, and LineaBase feeds EsLineaBase.
		/// </summary>
		private PlanifCabezal objectDataBaseToObject(PLANCABEZALDataBase pLANCABEZALDataBase)
		{
			PlanifCabezal oPlanifCabezal = new PlanifCabezal();

			oPlanifCabezal.CodObra = pLANCABEZALDataBase.getCodObra();
			oPlanifCabezal.CodPres = pLANCABEZALDataBase.getCodPres();
			oPlanifCabezal.IdVersion = pLANCABEZALDataBase.getIdVersion();
			oPlanifCabezal.DescObra = pLANCABEZALDataBase.getDescObra();
			oPlanifCabezal.Fecha = pLANCABEZALDataBase.getFecha();
			oPlanifCabezal.FechaIni = pLANCABEZALDataBase.getFechaIniPj();
			oPlanifCabezal.FechaFin = pLANCABEZALDataBase.getFechaFinPj();
			oPlanifCabezal.EsLineaBase = pLANCABEZALDataBase.getLineaBase();
			oPlanifCabezal.PersistenceState = Core.PersistenceStateEnum.NewPersist;

			return oPlanifCabezal;
		}

		/// <summary>
		/// Inverse of objectDataBaseToObject for the same eight columns; PersistenceState is not
		/// carried into the record.
		/// </summary>
		private PLANCABEZALDataBase objectToObjectDataBase(PlanifCabezal planifCabezal)
		{
			PLANCABEZALDataBase oPLANCABEZALDataBase = new PLANCABEZALDataBase(dataBaseAccess);
			oPLANCABEZALDataBase.setCodObra(planifCabezal.CodObra);
			oPLANCABEZALDataBase.setCodPres(planifCabezal.CodPres);
			oPLANCABEZALDataBase.setIdVersion(planifCabezal.IdVersion);
			oPLANCABEZALDataBase.setDescObra(planifCabezal.DescObra);
			oPLANCABEZALDataBase.setFecha(planifCabezal.Fecha);
			oPLANCABEZALDataBase.setFechaIniPj(planifCabezal.FechaIni);
			oPLANCABEZALDataBase.setFechaFinPj(planifCabezal.FechaFin);
			oPLANCABEZALDataBase.setLineaBase(planifCabezal.EsLineaBase);
				
			return oPLANCABEZALDataBase;
		}
	}
}
