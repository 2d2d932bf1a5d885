using System;

using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;

namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Translates between TipoCualificacion business objects and TipCualDataBase rows. Reads,
	/// writes, deletes and locks go through a transaction, and every failure reaches callers as a
	/// OrathorException.
	/// </summary>
	internal class TipoCualificacionController : BaseController
	{
		//---------------------------------------------------------------------
		// Constructors
		//---------------------------------------------------------------------

		/// <summary>
		/// Creates the controller over the given database access and common attributes.
		/// </summary>
		public TipoCualificacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
			: base(dataBaseAccess, commonAtributes)
		{
		}

		//---------------------------------------------------------------------
		// Public methods
		//---------------------------------------------------------------------

		/// <summary>
		/// Creates and returns a new TipoCualificacion instance.
		/// </summary>
		public TipoCualificacion createTipoCualificacion()
		{
			TipoCualificacion tipoCualificacion = new TipoCualificacion();
			return tipoCualificacion;
		}
		
		/// <summary>
		/// Returns true if a record with the specified Codigo exists on the persistence media.
		/// </summary>
		public bool existsTipoCualificacion(string codigo)
		{
			try
			{
				TipCualDataBase tipCualDB = new TipCualDataBase(dataBaseAccess);
				tipCualDB.setPRRCUACOD(codigo);

				return tipCualDB.exists();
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
		/// Returns a instance of TipoCualificacion with persistence data or null if no object exists with the specified keys.
		/// The TipoCualificacion instance state is PersistentClean.
		/// </summary>
		/// <exception cref="OrathorException">Generated if read process fails.</exception>
		public TipoCualificacion readTipoCualificacion(string codigo)
		{
			try
			{
				TipCualDataBase tipCualDB = new TipCualDataBase(dataBaseAccess);
				tipCualDB.setPRRCUACOD(codigo);

				// A missing row gives null, not an exception.
				if (!tipCualDB.read())
				{
					return null;
				}
				TipoCualificacion tipoCualificacion = objectDataBaseToObject(tipCualDB);

				return tipoCualificacion;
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
		/// Returns true if the TipoCualificacion fields are valid.
		/// </summary>
		public bool isValidTipoCualificacion(TipoCualificacion tipoCualificacion)
		{
			return tipoCualificacion.IsValid();
		}
		
		/// <summary>
		/// Updates the TipoCualificacion instance with persistence data.
		/// </summary>
		/// <exception cref="OrathorException">Generated if update process fails.</exception>
		public void updateTipoCualificacion(TipoCualificacion tipoCualificacion)
		{
			// An invalid instance returns without writing and without any exception, so its state
			// is left as it was.
			if (!isValidTipoCualificacion(tipoCualificacion))
			{
				return;
			}
			
			try
			{
				getInstance().beginTransaction();

				TipCualDataBase tipCualDB = objectToObjectDataBase(tipoCualificacion);
				tipCualDB.update();

				getInstance().commitTransaction();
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
			
			// The state becomes PersistentClean only after a commit; a failed update throws before
			// reaching this line.
			tipoCualificacion.PersistenceState = PersistenceStateEnum.PersistentClean;
		}
		
		/// <summary>
		/// Writes the TipoCualificacion instance on the persistence media.
		/// </summary>
		/// <exception cref="OrathorException">Generated if the write process fails.</exception>
		public void writeTipoCualificacion(TipoCualificacion tipoCualificacion)
		{
			// As in update, an invalid instance returns silently and nothing is written.
			if (!isValidTipoCualificacion(tipoCualificacion))
			{
				return;
			}

			try
			{
				getInstance().beginTransaction();

				TipCualDataBase tipCualDB = objectToObjectDataBase(tipoCualificacion);
				tipCualDB.write();

				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();

				// Errors marked PropagateToUI go back as ThrowUser and are also attached to the
				// Codigo field of the instance. All other persistence errors go back as
				// ThrowSystem.
				ActionOnCatch actionOnCatch = (ex.PropagateToUI ? ActionOnCatch.ThrowUser : ActionOnCatch.ThrowSystem);
				if (ex.PropagateToUI)
				{
					tipoCualificacion.AddExternalError("Codigo", ex.Message);
				}

				throw new OrathorException(ex.Message, ex, actionOnCatch);
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			
			tipoCualificacion.PersistenceState = PersistenceStateEnum.PersistentClean;
		}

		/// <summary>
		/// Removes a TipoCualificacion instance from the persistence media.
		/// </summary>
		/// <exception cref="OrathorException">Generated if the delete process fails.</exception>
		public void deleteTipoCualificacion(string codigo)
		{
			try
			{
				getInstance().beginTransaction();

				TipCualDataBase tipCualDB = new TipCualDataBase(dataBaseAccess);
				tipCualDB.setPRRCUACOD(codigo);
				tipCualDB.delete();

				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();

				// The PropagateToUI flag of the persistence error decides whether the wrapped
				// error is ThrowUser or ThrowSystem.
				ActionOnCatch actionOnCatch = (ex.PropagateToUI ? ActionOnCatch.ThrowUser : ActionOnCatch.ThrowSystem);
				throw new OrathorException(ex.Message, ex, actionOnCatch);
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Removes a TipoCualificacion instance from the persistence media.
		/// </summary>
		/// <exception cref="OrathorException">Generated if the delete process fails.</exception>
		public void deleteTipoCualificacion(TipoCualificacion tipoCualificacion)
		{
			try
			{
				deleteTipoCualificacion(tipoCualificacion.Codigo);
				// The instance is marked deleted only after the row delete has been committed.
				tipoCualificacion.setDeleted();
			}
			catch (OrathorException ex)
			{
				// Only ThrowUser errors are attached to the Codigo field; the exception is
				// rethrown in either case.
				if (ex.Action == ActionOnCatch.ThrowUser)
				{
					tipoCualificacion.AddExternalError("Codigo", ex.Message);
				}

				throw ex;
			}
		}

		/// <summary>
		/// Puts a lock to a TipoCualificación based on its properties.
		/// </summary>
		/// <exception cref="OrathorException">Generated if read process fails.</exception>
		public LockingResult lockTipoCualificacion(TipoCualificacion tipoCualificacion, bool bUpdate)
		{
			// Starts as ErrorSystem; every path below either overwrites it or throws.
			LockingResult result = LockingResult.ErrorSystem;

			try
			{
				getInstance().beginTransaction();

				TipCualDataBase tipCualDB = objectToObjectDataBase(tipoCualificacion);
				// On success the transaction is not committed or rolled back here, so the lock
				// taken inside it stays in place after this method returns.
				if (!tipCualDB.Lock())
				{
					// The transaction is rolled back before the existence check, so that check
					// runs outside the failed lock attempt.
					getInstance().rollbackTransaction();
					// A failed lock is split in two: no row with this Codigo gives
					// OcurrencyNotExists, and an existing row gives LockFailed.
					if (!existsTipoCualificacion(tipoCualificacion.Codigo))
					{
						result = LockingResult.OcurrencyNotExists;
					}
					else
					{
						result = LockingResult.LockFailed;
					}
				}
				else
				{
					result = LockingResult.NoError;
				}
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			catch (OrathorException ex)
			{
				getInstance().rollbackTransaction();
				// A OrathorException whose message carries ORA-00054 is reported as LockFailed
				// instead of being thrown. Any other OrathorException is wrapped and rethrown.
				if (!ex.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(ex.Message, ex);
				}
				result = LockingResult.LockFailed;
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}

			return result;
		}

		/// <summary>
		/// Returns a TipoCualificacionContainer with object TipoCualificacion fullfilled with data from persistence media.
		/// The TipoCualificacion state is PersistentClean.
		/// </summary>
		/// <exception cref="OrathorException">Generated if read process fails.</exception>
		public BusinessContainer<TipoCualificacion> readTipoCualificacion(string searchText, int rows)
		{
			try
			{
				TipCualDataBaseContainer tipCualDBContainer = new TipCualDataBaseContainer(dataBaseAccess);
				tipCualDBContainer.readByDesc(searchText, rows);

				BusinessContainer<TipoCualificacion> tipoCualificacionContainer = new BusinessContainer<TipoCualificacion>();
				foreach (TipCualDataBase tipCualDB in tipCualDBContainer) 
				{
					tipoCualificacionContainer.Add(objectDataBaseToObject(tipCualDB));
				}

				return tipoCualificacionContainer;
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
		/// Returns a container with the keys that match with the search paramenter.
		/// </summary>
		/// <exception cref="OrathorException">Generated if read process fails.</exception>
		public string[][] getTipoCualificacionByDesc(string searchText, int rows)
		{
			try 
			{
				TipCualDataBaseContainer tipCualDBContainer = new TipCualDataBaseContainer(dataBaseAccess);
				tipCualDBContainer.readByDesc(searchText, rows);

				// The array is sized from Count before the loop, so i stays inside it. For
				// example, 3 matches give a string[3][] whose rows are each [code, description].
				string[][] output = new string[tipCualDBContainer.Count][];

				int i = 0;
				foreach (TipCualDataBase tipCualDB in tipCualDBContainer) 
				{
					string[] tipoCualificacion = new string[2];
					tipoCualificacion[0] = tipCualDB.getPRRCUACOD();
					tipoCualificacion[1] = tipCualDB.getPRRCUADES();

					output[i] = tipoCualificacion;
					i++;
				}

				return output;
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
		/// Returns a container with the keys of all TipoCualificacion instances.
		/// </summary>
		/// <exception cref="OrathorException">Generated if read process fails.</exception>
		public string[][] getKeysTipoCualificacion()
		{
			try 
			{
				TipCualDataBaseContainer tipCualDBContainer = new TipCualDataBaseContainer(dataBaseAccess);
				// This passes empty search text and a row count of 0 to readByDesc.
				tipCualDBContainer.readByDesc(string.Empty, 0);

				string[][] output = new string[tipCualDBContainer.Count][];

				int i = 0;
				foreach (TipCualDataBase tipCualDB in tipCualDBContainer) 
				{
					// Each row holds a single element, the code.
					string[] tipoCualificacion = new string[1];
					tipoCualificacion[0] = tipCualDB.getPRRCUACOD();
					output[i] = tipoCualificacion;
					i++;
				}
				return output;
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
		
		//---------------------------------------------------------------------
		// Private methods
		//---------------------------------------------------------------------
		
		/// <summary>
		/// Returns a TipoCualificacion from an instance of TipCualDataBase.
		/// </summary>
		private TipoCualificacion objectDataBaseToObject(TipCualDataBase tipCualDataBase)
		{
			TipoCualificacion tipoCualificacion = new TipoCualificacion();
			tipoCualificacion.Codigo = tipCualDataBase.getPRRCUACOD();
			tipoCualificacion.Descripcion = tipCualDataBase.getPRRCUADES();
			// The instance mirrors a stored row, so it starts out as PersistentClean.
			tipoCualificacion.PersistenceState = PersistenceStateEnum.PersistentClean;

			return tipoCualificacion;
		}
		
		/// <summary>
		/// Returns a TipCualDataBase from an instance of TipoCualificacion.
		/// </summary>
		private TipCualDataBase objectToObjectDataBase(TipoCualificacion tipoCualificacion)
		{
			// Only the code and description are copied; the returned row is not yet read from or
			// written to the database.
			TipCualDataBase tipCualDataBase = new TipCualDataBase(dataBaseAccess);

			tipCualDataBase.setPRRCUACOD(tipoCualificacion.Codigo);
			tipCualDataBase.setPRRCUADES(tipoCualificacion.Descripcion);

			return tipCualDataBase;
		}
	}
}
