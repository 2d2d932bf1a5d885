/*
 * Maps zones, each a code and a denomination, between the business object Zona and the persistence
 * row objects ZonasDataBase and ZonasDataBaseContainer, in the same pattern as the unit-of-measure
 * controller. Each call builds a new row object over dataBaseAccess. Changes run inside a
 * transaction from base.getInstance(), which is rolled back on any exception before an
 * OrathorException is thrown. Unlike units of measure, an invalid zone makes update and write
 * return without saving or throwing. Persistence errors flagged PropagateToUI on write or delete
 * are attached to the zone's Codigo field.
 */
using NGenerics.DataStructures.General;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;
using System;
using System.Collections;
namespace VelvoRia.Core.Comunes
{
	internal class ZonaController : BaseController
	{
		public ZonaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
		}
		public Zona createZona()
		{
			return new Zona();
		}
		/// <summary>
		/// Besides outside callers, lockZona uses this after a failed lock to tell a vanished row
		/// from a held one; any failure comes out as OrathorException.
		/// </summary>
		public bool existsZona(string codigo)
		{
			bool result;
			try
			{
				ZonasDataBase zonasDataBase = new ZonasDataBase(this.dataBaseAccess);
				zonasDataBase.setzoncod(codigo);
				result = zonasDataBase.exists();
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex2)
			{
				throw new OrathorException(ex2.Message, ex2);
			}
			return result;
		}
		/// <summary>
		/// Returns null when no row has the code; otherwise the zone comes back in the Saved state.
		/// </summary>
		public Zona readZona(string codigo)
		{
			Zona result;
			try
			{
				ZonasDataBase zonasDataBase = new ZonasDataBase(this.dataBaseAccess);
				zonasDataBase.setzoncod(codigo);
				if (!zonasDataBase.read())
				{
					result = null;
				}
				else
				{
					Zona zona = this.objectDataBaseToObject(zonasDataBase);
					result = zona;
				}
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex2)
			{
				throw new OrathorException(ex2.Message, ex2);
			}
			return result;
		}
		public bool isValidZona(Zona zona)
		{
			// As with units of measure, errors attached by an earlier failed save or delete are
			// cleared first, so only the current values decide validity.
			zona.CleanExternalErrors();
			return zona.IsValid();
		}
		/// <summary>
		/// An invalid zone returns here with no exception and no added error, so callers must check
		/// the zone's validity or persistence state to know that nothing was saved.
		/// </summary>
		public void updateZona(Zona zona)
		{
			if (!this.isValidZona(zona))
			{
				return;
			}
			try
			{
				base.getInstance().beginTransaction();
				ZonasDataBase zonasDataBase = this.objectToObjectDataBase(zona);
				zonasDataBase.update();
				base.getInstance().commitTransaction();
				// Saved is set only after the commit; a failed update leaves the previous state.
				zona.PersistenceState = PersistenceStateEnum.Saved;
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex2)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex2.Message, ex2);
			}
		}
		/// <summary>
		/// As in updateZona, an invalid zone returns silently without being saved.
		/// </summary>
		public void writeZona(Zona zona)
		{
			if (!this.isValidZona(zona))
			{
				return;
			}
			try
			{
				base.getInstance().beginTransaction();
				ZonasDataBase zonasDataBase = this.objectToObjectDataBase(zona);
				zonasDataBase.write();
				base.getInstance().commitTransaction();
				zona.PersistenceState = PersistenceStateEnum.Saved;
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				base.getInstance().rollbackTransaction();
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.ThrowNew;
				// A persistence error flagged PropagateToUI adds its message as an error on the
				// Codigo field before the rethrow, so the zone itself carries the reason after a
				// failed insert.
				if (ex.PropagateToUI)
				{
					zona.AddExternalError("Codigo", ex.Message);
				}
				throw new OrathorException(ex.Message, ex, action);
			}
			catch (Exception ex2)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex2.Message, ex2);
			}
		}
		/// <summary>
		/// Deletes by code alone; the error's PropagateToUI flag becomes the exception's Action,
		/// which deleteZona(Zona) reads.
		/// </summary>
		public void deleteZona(string codigo)
		{
			try
			{
				base.getInstance().beginTransaction();
				ZonasDataBase zonasDataBase = new ZonasDataBase(this.dataBaseAccess);
				zonasDataBase.setzoncod(codigo);
				zonasDataBase.delete();
				base.getInstance().commitTransaction();
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				base.getInstance().rollbackTransaction();
				ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.PropagateToUI : ActionOnCatch.ThrowNew;
				throw new OrathorException(ex.Message, ex, action);
			}
			catch (Exception ex2)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex2.Message, ex2);
			}
		}
		/// <summary>
		/// setDeleted is reached only after the delete commits.
		/// </summary>
		public void deleteZona(Zona zona)
		{
			try
			{
				this.deleteZona(zona.Codigo);
				zona.setDeleted();
			}
			catch (OrathorException ex)
			{
				// Only errors whose action is PropagateToUI are attached to the Codigo field;
				// every error is rethrown either way.
				if (ex.Action == ActionOnCatch.PropagateToUI)
				{
					zona.AddExternalError("Codigo", ex.Message);
				}
				throw ex;
			}
		}
		/// <summary>
		/// Has the same three outcomes as the unit-of-measure lock: LockingSuccess leaves the
		/// transaction open, a failed Lock with the code no longer stored gives DataBaseChanged,
		/// and one with the code still stored gives LockedByAnotherTransaction.
		/// </summary>
		public LockingResult lockZona(Zona zona, bool bUpdate)
		{
			LockingResult result = LockingResult.LockingError;
			try
			{
				base.getInstance().beginTransaction();
				ZonasDataBase zonasDataBase = this.objectToObjectDataBase(zona);
				if (!zonasDataBase.Lock())
				{
					base.getInstance().rollbackTransaction();
					if (!this.existsZona(zona.Codigo))
					{
						result = LockingResult.DataBaseChanged;
					}
					else
					{
						result = LockingResult.LockedByAnotherTransaction;
					}
				}
				else
				{
					result = LockingResult.LockingSuccess;
				}
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			catch (OrathorException ex2)
			{
				base.getInstance().rollbackTransaction();
				// An OrathorException, for example one from existsZona, whose message contains
				// ORA-00054 is reported as LockedByAnotherTransaction rather than thrown.
				if (!ex2.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(ex2.Message, ex2);
				}
				result = LockingResult.LockedByAnotherTransaction;
			}
			catch (Exception ex3)
			{
				base.getInstance().rollbackTransaction();
				throw new OrathorException(ex3.Message, ex3);
			}
			return result;
		}
		/// <summary>
		/// Each row found by readByDesc becomes a Saved Zona, kept in enumeration order.
		/// </summary>
		public BusinessContainer<Zona> readZona(string searchText, int rows)
		{
			BusinessContainer<Zona> result;
			try
			{
				ZonasDataBaseContainer zonasDataBaseContainer = new ZonasDataBaseContainer(this.dataBaseAccess);
				zonasDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<Zona> businessContainer = new BusinessContainer<Zona>();
				IEnumerator enumerator = zonasDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ZonasDataBase zonasDataBase = (ZonasDataBase)enumerator.Current;
					businessContainer.Add(this.objectDataBaseToObject(zonasDataBase));
				}
				result = businessContainer;
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex2)
			{
				throw new OrathorException(ex2.Message, ex2);
			}
			return result;
		}
		/// <summary>
		/// Empty text and zero rows go to readByDesc; the result holds one one-element array per
		/// row with just its code, so three rows give {{c1},{c2},{c3}}.
		/// </summary>
		public string[][] getKeysZona()
		{
			string[][] result;
			try
			{
				ZonasDataBaseContainer zonasDataBaseContainer = new ZonasDataBaseContainer(this.dataBaseAccess);
				zonasDataBaseContainer.readByDesc(string.Empty, 0);
				string[][] array = new string[zonasDataBaseContainer.Count][];
				int num = 0;
				IEnumerator enumerator = zonasDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					ZonasDataBase zonasDataBase = (ZonasDataBase)enumerator.Current;
					array[num] = new string[]
					{
						zonasDataBase.getzoncod()
					};
					num++;
				}
				result = array;
			}
			catch (VelvoRia.Persistence.PersistenceException ex)
			{
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex2)
			{
				throw new OrathorException(ex2.Message, ex2);
			}
			return result;
		}
		/// <summary>
		/// Copies code and denomination and marks the zone Saved because it mirrors a stored row.
		/// </summary>
		private Zona objectDataBaseToObject(ZonasDataBase zonasDataBase)
		{
			Zona zona = new Zona();
			zona.Codigo = zonasDataBase.getzoncod();
			zona.Denominacion = zonasDataBase.getzonden();
			zona.PersistenceState = PersistenceStateEnum.Saved;
			return zona;
		}
		/// <summary>
		/// Only code and denomination are copied, so the row object handed to update, write and
		/// Lock carries just these two values.
		/// </summary>
		private ZonasDataBase objectToObjectDataBase(Zona zona)
		{
			ZonasDataBase zonasDataBase = new ZonasDataBase(this.dataBaseAccess);
			zonasDataBase.setzoncod(zona.Codigo);
			zonasDataBase.setzonden(zona.Denominacion);
			return zonasDataBase;
		}
	}
}
