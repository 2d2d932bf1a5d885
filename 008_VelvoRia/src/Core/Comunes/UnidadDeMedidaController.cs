/*
 * Maps units of measure, each a code and a description, between the business object UnidadDeMedida
 * and the persistence row objects UniMedDataBase and UniMedDataBaseContainer. Every public method
 * builds a fresh row object over the shared dataBaseAccess and runs one persistence call. Rows
 * that come back are converted through objectDataBaseToObject, so objects read here start in the
 * Saved state. Writes, updates, deletes and locks run inside a transaction taken from
 * base.getInstance() and roll it back on any exception. Failures of any kind leave the class as
 * OrathorException, with the original exception kept as the inner exception.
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
	internal class UnidadDeMedidaController : BaseController
	{
		public UnidadDeMedidaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
		}
		/// <summary>
		/// Nothing touches the database here; the new object is only stored once it is passed to
		/// writeUnidadDeMedida.
		/// </summary>
		public UnidadDeMedida createUnidadDeMedida()
		{
			return new UnidadDeMedida();
		}
		/// <summary>
		/// Checks by code only, so a stored row with the same code but another description still
		/// counts as existing.
		/// </summary>
		public bool existsUnidadDeMedida(UnidadDeMedida unidadDeMedida)
		{
			return this.existsUnidadDeMedida(unidadDeMedida.Codigo);
		}
		/// <summary>
		/// Persistence errors and any other exception are both wrapped in OrathorException, so
		/// callers need to catch only that type.
		/// </summary>
		public bool existsUnidadDeMedida(string codigo)
		{
			bool result;
			try
			{
				UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
				uniMedDataBase.setUmCod(codigo);
				result = uniMedDataBase.exists();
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
		/// The matching rule for searchText belongs to UniMedDataBase.count; its result is returned
		/// unchanged.
		/// </summary>
		public int countUnidadDeMedida(string searchText)
		{
			int result;
			try
			{
				UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
				result = uniMedDataBase.count(searchText);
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
		/// Returns null rather than throwing when no row has the given code; a found row comes back
		/// in the Saved state.
		/// </summary>
		public UnidadDeMedida readUnidadDeMedida(string codigo)
		{
			UnidadDeMedida result;
			try
			{
				UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
				uniMedDataBase.setUmCod(codigo);
				if (!uniMedDataBase.read())
				{
					result = null;
				}
				else
				{
					UnidadDeMedida unidadDeMedida = this.objectDataBaseToObject(uniMedDataBase);
					result = unidadDeMedida;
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
		/// <summary>
		/// Both code and description are set on the row object before readByCodeDesc, which decides
		/// how they are matched; null means no match.
		/// </summary>
		public UnidadDeMedida readUnidadDeMedidaByCodeDesc(string codigo, string descripcion)
		{
			UnidadDeMedida result;
			try
			{
				UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
				uniMedDataBase.setUmCod(codigo);
				uniMedDataBase.setUmDes(descripcion);
				if (!uniMedDataBase.readByCodeDesc())
				{
					result = null;
				}
				else
				{
					result = this.objectDataBaseToObject(uniMedDataBase);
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
		/// <summary>
		/// Update and write call this before opening a transaction, so an object that fails
		/// validation never reaches the database.
		/// </summary>
		public bool isValidUnidadDeMedida(UnidadDeMedida unidadDeMedida)
		{
			unidadDeMedida.CleanExternalErrors();
			return unidadDeMedida.IsValid();
		}
		/// <summary>
		/// The row object is rebuilt from the business object, so every field the mapper copies is
		/// sent, not only the changed ones.
		/// </summary>
		public void updateUnidadDeMedida(UnidadDeMedida unidadDeMedida)
		{
			if (this.isValidUnidadDeMedida(unidadDeMedida))
			{
				try
				{
					base.getInstance().beginTransaction();
					UniMedDataBase uniMedDataBase = this.objectToObjectDataBase(unidadDeMedida);
					uniMedDataBase.update();
					base.getInstance().commitTransaction();
					// The state becomes Saved only after the commit succeeds; on rollback it keeps
					// its previous value.
					unidadDeMedida.PersistenceState = PersistenceStateEnum.Saved;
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
				return;
			}
			// A failed validation attaches a general error with an empty field name and throws an
			// OrathorException with no message or inner exception, so the caller learns the reason
			// only from the object's own errors.
			unidadDeMedida.AddExternalError("", "Objeto inválido");
			throw new OrathorException();
		}
		/// <summary>
		/// Follows the same flow as updateUnidadDeMedida but calls write on the row object; an
		/// invalid object is rejected in the same way.
		/// </summary>
		public void writeUnidadDeMedida(UnidadDeMedida unidadDeMedida)
		{
			if (this.isValidUnidadDeMedida(unidadDeMedida))
			{
				try
				{
					base.getInstance().beginTransaction();
					UniMedDataBase uniMedDataBase = this.objectToObjectDataBase(unidadDeMedida);
					uniMedDataBase.write();
					base.getInstance().commitTransaction();
					unidadDeMedida.PersistenceState = PersistenceStateEnum.Saved;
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
				return;
			}
			unidadDeMedida.AddExternalError("", "Objeto inválido");
			throw new OrathorException();
		}
		/// <summary>
		/// Deletes by code alone; the PropagateToUI flag of a persistence error is carried into the
		/// OrathorException's action, so callers can check it through the exception.
		/// </summary>
		public void deleteUnidadDeMedida(string codigo)
		{
			try
			{
				base.getInstance().beginTransaction();
				UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
				uniMedDataBase.setUmCod(codigo);
				uniMedDataBase.delete();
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
		/// setDeleted runs only after the delete has committed; if the delete throws, the object
		/// keeps its state and the exception goes up unchanged.
		/// </summary>
		public void deleteUnidadDeMedida(UnidadDeMedida unidadDeMedida)
		{
			try
			{
				this.deleteUnidadDeMedida(unidadDeMedida.Codigo);
				unidadDeMedida.setDeleted();
			}
			catch (OrathorException ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// On success the transaction begun here is neither committed nor rolled back, so it stays
		/// open for the caller to end. When Lock returns false, the existence check tells the two
		/// failure cases apart: a code no longer stored gives DataBaseChanged, and a code still
		/// stored gives LockedByAnotherTransaction.
		/// </summary>
		public LockingResult lockUnidadDeMedida(UnidadDeMedida unidadDeMedida, bool bUpdate)
		{
			LockingResult result = LockingResult.LockingError;
			try
			{
				base.getInstance().beginTransaction();
				UniMedDataBase uniMedDataBase = this.objectToObjectDataBase(unidadDeMedida);
				if (!uniMedDataBase.Lock())
				{
					base.getInstance().rollbackTransaction();
					if (!this.existsUnidadDeMedida(unidadDeMedida.Codigo))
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
				// An OrathorException here can come from existsUnidadDeMedida, which wraps its own
				// errors; one whose message contains ORA-00054 becomes LockedByAnotherTransaction
				// instead of being thrown.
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
		/// searchText and rows go straight to readByDesc; each returned row becomes a Saved
		/// business object, in the container's enumeration order.
		/// </summary>
		public BusinessContainer<UnidadDeMedida> readUnidadDeMedida(string searchText, int rows)
		{
			BusinessContainer<UnidadDeMedida> result;
			try
			{
				UniMedDataBaseContainer uniMedDataBaseContainer = new UniMedDataBaseContainer(this.dataBaseAccess);
				uniMedDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<UnidadDeMedida> businessContainer = new BusinessContainer<UnidadDeMedida>();
				IEnumerator enumerator = uniMedDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					UniMedDataBase uniMedDataBase = (UniMedDataBase)enumerator.Current;
					businessContainer.Add(this.objectDataBaseToObject(uniMedDataBase));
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
		/// begin and end are passed unchanged to readPaginationByFilter, whose bounds and filtering
		/// rules apply as given.
		/// </summary>
		public BusinessContainer<UnidadDeMedida> readUnidadDeMedidaPagination(string searchText, int begin, int end)
		{
			BusinessContainer<UnidadDeMedida> result;
			try
			{
				UniMedDataBaseContainer uniMedDataBaseContainer = new UniMedDataBaseContainer(this.dataBaseAccess);
				uniMedDataBaseContainer.readPaginationByFilter(searchText, begin, end);
				BusinessContainer<UnidadDeMedida> businessContainer = new BusinessContainer<UnidadDeMedida>();
				IEnumerator enumerator = uniMedDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					UniMedDataBase uniMedDataBase = (UniMedDataBase)enumerator.Current;
					businessContainer.Add(this.objectDataBaseToObject(uniMedDataBase));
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
		/// Returns plain string pairs instead of business objects; for example, two matching rows
		/// give a two-element outer array whose items are each {code, description}.
		/// </summary>
		public string[][] getUnidadDeMedidaByDesc(string searchText, int rows)
		{
			string[][] result;
			try
			{
				UniMedDataBaseContainer uniMedDataBaseContainer = new UniMedDataBaseContainer(this.dataBaseAccess);
				uniMedDataBaseContainer.readByDesc(searchText, rows);
				// The outer array is sized from Count before enumerating, and num advances once
				// per row, so the slots are filled in order.
				string[][] array = new string[uniMedDataBaseContainer.Count][];
				int num = 0;
				IEnumerator enumerator = uniMedDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					UniMedDataBase uniMedDataBase = (UniMedDataBase)enumerator.Current;
					array[num] = new string[]
					{
						uniMedDataBase.getUmCod(),
						uniMedDataBase.getUmDes()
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
		/// Calls readByDesc with empty text and a row count of zero, and keeps only the code of
		/// each row, as a one-element array.
		/// </summary>
		public string[][] getKeysUnidadDeMedida()
		{
			string[][] result;
			try
			{
				UniMedDataBaseContainer uniMedDataBaseContainer = new UniMedDataBaseContainer(this.dataBaseAccess);
				uniMedDataBaseContainer.readByDesc(string.Empty, 0);
				string[][] array = new string[uniMedDataBaseContainer.Count][];
				int num = 0;
				IEnumerator enumerator = uniMedDataBaseContainer.GetEnumerator();
				while (enumerator.MoveNext())
				{
					UniMedDataBase uniMedDataBase = (UniMedDataBase)enumerator.Current;
					array[num] = new string[]
					{
						uniMedDataBase.getUmCod()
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
		/// Objects built here are marked Saved because they mirror a row that was just read.
		/// </summary>
		private UnidadDeMedida objectDataBaseToObject(UniMedDataBase uniMedDataBase)
		{
			return new UnidadDeMedida
			{
				Codigo = uniMedDataBase.getUmCod(),
				Descripcion = uniMedDataBase.getUmDes(),
				PersistenceState = PersistenceStateEnum.Saved
			};
		}
		/// <summary>
		/// Copies only code and description; the new row object is bound to the controller's
		/// dataBaseAccess.
		/// </summary>
		private UniMedDataBase objectToObjectDataBase(UnidadDeMedida unidadDeMedida)
		{
			UniMedDataBase uniMedDataBase = new UniMedDataBase(this.dataBaseAccess);
			uniMedDataBase.setUmCod(unidadDeMedida.Codigo);
			uniMedDataBase.setUmDes(unidadDeMedida.Descripcion);
			return uniMedDataBase;
		}
	}
}
