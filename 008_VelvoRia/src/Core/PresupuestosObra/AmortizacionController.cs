/*
 * Reads, checks, writes, updates, deletes and locks amortization records by translating between
 * the business object Amortizacion and the persistence row AmortizaDataBase. Each record is keyed
 * by a text asset code plus two integer codes. Lookups and deletes set only those three key fields
 * on a fresh row object, while saves and locks first map the whole business object through
 * objectToObjectDataBase. Every write, update and delete runs between a begin and a commit on the
 * shared instance and is rolled back when anything throws. Failures leave as OrathorException,
 * whose action decides whether the message is also attached to the business object for the
 * presentation layer.
 */
using System;
using System.Collections;

using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Contabilidad;
using VelvoRia.Persistence.PresupuestosObra;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.PresupuestosObra
{
	//Controlador del módulo Amortización
	internal class AmortizacionController: BaseController
	{
		public AmortizacionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):base(dataBaseAccess, commonAtributes){}

		/// <summary>
		/// Returns a blank business object; nothing is read from or written to the database.
		/// </summary>
		public Amortizacion createAmortizacion()
		{
			return new Amortizacion();
		}
		
		/// <summary>
		/// Sets only the three key fields on a new row object and asks persistence whether that key
		/// exists, so no other column is involved. Any failure, persistence or not, is wrapped in
		/// OrathorException.
		/// </summary>
		public bool existsAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
		{
			try
			{
				AmortizaDataBase amortizaDataBase = new AmortizaDataBase(dataBaseAccess);
				amortizaDataBase.setINMCOD(codInmovilizado);
				amortizaDataBase.setINMCOML(codLineas);
				amortizaDataBase.setINMCACOD(codAmortizacion);

				return amortizaDataBase.exists();
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Uses the same key setup as existsAmortizacion, but reads the row and maps all nine
		/// mapped columns into a business object marked as persisted.
		/// </summary>
		public Amortizacion readAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
		{			
			try
			{
				AmortizaDataBase amortizaDataBase = new AmortizaDataBase(dataBaseAccess);
				amortizaDataBase.setINMCOD(codInmovilizado);
				amortizaDataBase.setINMCOML(codLineas);
				amortizaDataBase.setINMCACOD(codAmortizacion);

				// A missing key gives null rather than an exception, so callers must test the
				// result.
				if (! amortizaDataBase.read())
				{
					return(null);
				}

				Amortizacion amortizacion = objectDataBaseToObject(amortizaDataBase);				
				return amortizacion;
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// Delegates entirely to the object's own IsValid; updateAmortizacion and writeAmortizacion
		/// both depend on this check.
		/// </summary>
		public bool isValidAmortizacion(Amortizacion amortizacion)
		{
			bool bRes = amortizacion.IsValid();
			return bRes;
		}

		public void updateAmortizacion(Amortizacion amortizacion)
		{
			// An invalid object is skipped silently: no transaction starts, nothing is saved, no
			// exception is raised and the persistence state keeps its previous value.
			if (isValidAmortizacion(amortizacion))
			{
				try
				{
					getInstance().beginTransaction();

					// The row object passed to update carries all nine mapped fields taken from
					// the business object.
					AmortizaDataBase amortizaDataBase = objectToObjectDataBase(amortizacion);
					amortizaDataBase.update();
					
					getInstance().commitTransaction();

					// The state is set to Persisted only after the commit succeeds; on any
					// exception it keeps its previous value.
					amortizacion.PersistenceState = PersistenceStateEnum.Persisted;
				}
				catch(PersistenceException e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch(Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}

		public void writeAmortizacion(Amortizacion amortizacion)
		{
			if (isValidAmortizacion(amortizacion))
			{
				try
				{
					getInstance().beginTransaction();
					
					AmortizaDataBase amortizaDataBase = objectToObjectDataBase(amortizacion);
					amortizaDataBase.write();

					getInstance().commitTransaction();

					amortizacion.PersistenceState = PersistenceStateEnum.Persisted;
				}
				catch(PersistenceException e)
				{
					getInstance().rollbackTransaction();

					// The rollback comes first, so the transaction is closed whichever way the
					// error goes. Persistence errors flagged PropagateToUI are attached to the
					// object's CodInmovilizado field and marked for the presentation layer, and
					// all others are marked Throw.
					ActionOnCatch action = ActionOnCatch.PropagateToPresentationLayer;
					if (! e.PropagateToUI)
					{
						action = ActionOnCatch.Throw;
					}
					else
					{
						amortizacion.AddExternalError("CodInmovilizado", e.Message);
					}
					
					throw new OrathorException(e.Message, e, action);
				}
				catch(Exception e)
				{
					// Non-persistence errors get no action argument and add no field error.
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}
		
		/// <summary>
		/// Deletes by key alone, without reading the row first. The same PropagateToUI rule as
		/// writeAmortizacion picks the action, but no field error is added here because no business
		/// object is in scope.
		/// </summary>
		public void deleteAmortizacion(string codInmovilizado, int codLineas, int codAmortizacion)
		{
			try
			{
				getInstance().beginTransaction();

				AmortizaDataBase amortizaDataBase = new AmortizaDataBase(dataBaseAccess);				
				amortizaDataBase.setINMCOD(codInmovilizado);
				amortizaDataBase.setINMCOML(codLineas);
				amortizaDataBase.setINMCACOD(codAmortizacion);
				amortizaDataBase.delete();

				getInstance().commitTransaction();
			}
			catch(PersistenceException e)
			{
				getInstance().rollbackTransaction();
				
				ActionOnCatch action = ActionOnCatch.PropagateToPresentationLayer;
				if (! e.PropagateToUI)
				{
					action = ActionOnCatch.Throw;
				}

				throw new OrathorException(e.Message, e, action);
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}

		/// <summary>
		/// setDeleted runs only when the key-based delete returned without throwing. On failure,
		/// errors whose action is PropagateToPresentationLayer are attached to CodInmovilizado
		/// here, and then the same exception is rethrown.
		/// </summary>
		public void deleteAmortizacion(Amortizacion amortizacion)
		{
			try
			{
				this.deleteAmortizacion(amortizacion.CodInmovilizado, amortizacion.CodLineas, amortizacion.CodAmortizacion);					
				amortizacion.setDeleted();

			}
			catch (OrathorException e)
			{
				if (e.Action==ActionOnCatch.PropagateToPresentationLayer)
				{
					amortizacion.AddExternalError("CodInmovilizado", e.Message);
				}
				throw e;
			}
		}

		/// <summary>
		/// Opens a transaction and tries to lock the row built from the object. On success the
		/// result is Locked and the transaction begun here is left open, because this method
		/// neither commits nor rolls it back.
		/// </summary>
		public LockingResult lockAmortizacion(Amortizacion amortizacion, bool bUpdate)
		{
			LockingResult lockResult = LockingResult.Undefined;
			try
			{
				getInstance().beginTransaction();				

				AmortizaDataBase amortizaDataBase = objectToObjectDataBase(amortizacion);
				
				// When Lock returns false the transaction is rolled back first. A separate
				// existence check then tells a missing row (NoExist) apart from one that exists
				// but could not be locked (IsLocked).
				if (! amortizaDataBase.Lock())
				{
					getInstance().rollbackTransaction();

					if (! existsAmortizacion(amortizacion.CodInmovilizado, amortizacion.CodLineas, amortizacion.CodAmortizacion))
					{		
						lockResult = LockingResult.NoExist;
					}
					else
					{
						lockResult = LockingResult.IsLocked;
					}
				}
				else
				{
					lockResult = LockingResult.Locked;
				}
			}
			catch(PersistenceException e)
			{
				getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();

				// An OrathorException whose message contains ORA-00054, such as one raised by
				// existsAmortizacion, yields IsLocked instead of an exception. Any other message
				// is wrapped again and thrown.
				if (! e.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(e.Message, e);
				}
				else
				{
					lockResult = LockingResult.IsLocked;
				}
			}
			catch(Exception e)
			{
				getInstance().rollbackTransaction();

				throw new OrathorException(e.Message, e);
			}
			return lockResult;
		}

		/// <summary>
		/// This overload of readAmortizacion maps every row that readByDesc returns for the search
		/// text and row count into a new container, in the container's order.
		/// </summary>
		public BusinessContainer<Amortizacion> readAmortizacion(string searchText, int rows)
		{
			try
			{				
				AmortizaDataBaseContainer amortizaDataBaseContainer = new AmortizaDataBaseContainer(dataBaseAccess);
				amortizaDataBaseContainer.readByDesc(searchText, rows);
				
				BusinessContainer<Amortizacion> amortizacionContainer = new BusinessContainer<Amortizacion>();
				
				foreach(AmortizaDataBase amortizacionDataBase in amortizaDataBaseContainer)
				{
					amortizacionContainer.Add(objectDataBaseToObject(amortizacionDataBase));
				}
				
				return amortizacionContainer;
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}


		/// <summary>
		/// Returns one string triple per row, in container order, with the two integer keys turned
		/// to text; for example, keys "A1", 3 and 7 give ["A1", "3", "7"].
		/// </summary>
		public string[][] getKeysAmortizacion()
		{
			try
			{				
				AmortizaDataBaseContainer amortizaDataBaseContainer = new AmortizaDataBaseContainer(dataBaseAccess);
				amortizaDataBaseContainer.readByDesc(string.Empty, 0);

				// The outer array is sized from Count before iterating, so the enumeration must
				// yield exactly Count rows; otherwise i runs out of range or slots stay null.
				string [][] arrayKeys = new string[amortizaDataBaseContainer.Count][];
				
				int i=0;
				foreach(AmortizaDataBase amortizacionDataBase in amortizaDataBaseContainer)
				{
					//Id: CodInmovilizado, CodLineas, CodAmortizacion
					string [] key = new string[3];
					key[0] = amortizacionDataBase.getINMCOD();
					key[1] = amortizacionDataBase.getINMCOML().ToString();
					key[2] = amortizacionDataBase.getINMCACOD().ToString();
					
					arrayKeys[i] = key;
					i++;
				}
				
				return arrayKeys;
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		 
		/* Convierte un objeto de persistencia AmortizaDataBase en la capa de negocio en un objeto de negocio Amortizacion */
		private Amortizacion objectDataBaseToObject(AmortizaDataBase amortizaDataBase)
		{
			Amortizacion amortizacion = new Amortizacion();
			
			amortizacion.CodInmovilizado = amortizaDataBase.getINMCOD();
			amortizacion.CodLineas = amortizaDataBase.getINMCOML();
			amortizacion.CodAmortizacion = amortizaDataBase.getINMCACOD();
			amortizacion.FechaDesde = amortizaDataBase.getINMCADFEC();
			amortizacion.FechaHasta = amortizaDataBase.getINMCAHFEC();
			amortizacion.Importe = amortizaDataBase.getINMCAIMP();
			amortizacion.Estado = amortizaDataBase.getINMCAESTA();
			amortizacion.Unidades = amortizaDataBase.getINMCALUNID();
			amortizacion.NumAmortizacion = amortizaDataBase.getINMNUMAMOR();

			// Marking the result Persisted records that it came from a stored row.
			amortizacion.PersistenceState = PersistenceStateEnum.Persisted;
			return amortizacion;
		}

		//Convierte un objeto de lanegocio Amortizacion en la capa de negocio en un objeto de persistencia AmortizaDataBase 
		private AmortizaDataBase objectToObjectDataBase(Amortizacion amortizacion)
		{
			 // Builds a fresh row object on each call and is used by update, write and lock, so
			 // any newly mapped field must be added here and in objectDataBaseToObject to
			 // round-trip.
			 AmortizaDataBase amortizaDataBase = new AmortizaDataBase(dataBaseAccess);

			amortizaDataBase.setINMCOD(amortizacion.CodInmovilizado);
			amortizaDataBase.setINMCOML(amortizacion.CodLineas);
			amortizaDataBase.setINMCACOD(amortizacion.CodAmortizacion);
			amortizaDataBase.setINMCADFEC(amortizacion.FechaDesde);
			amortizaDataBase.setINMCAHFEC(amortizacion.FechaHasta);
			amortizaDataBase.setINMCAIMP(amortizacion.Importe);
			amortizaDataBase.setINMCAESTA(amortizacion.Estado);
			amortizaDataBase.setINMCALUNID(amortizacion.Unidades);	
			amortizaDataBase.setINMNUMAMOR(amortizacion.NumAmortizacion);

			return amortizaDataBase;
		}

		#region Objetos de Coste

		/// <summary>
		/// Passes the cost-center type, code, date range and company straight to readAmortizaciones
		/// and returns its ArrayList unchanged; this method adds only the exception wrapping.
		/// </summary>
		public ArrayList getAmortizaciones(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, string empresaCC)
		{
			try
			{				
				AmortizaDataBaseContainer inmoviliAmortiDataBaseContainer = new AmortizaDataBaseContainer(dataBaseAccess);
				return inmoviliAmortiDataBaseContainer.readAmortizaciones(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, empresaCC);
			}
			catch(PersistenceException e)
			{
				throw new OrathorException(e.Message, e);
			}
			catch(Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		#endregion
	}
}
