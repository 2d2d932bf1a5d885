/*
 * Manages a worker's observation rows, each addressed by the worker code and an observation
 * number. It covers creating an empty object, checking existence, reading, validated writing and
 * updating, deleting, locking and looking up the next number. The public write, update and delete
 * methods each begin a transaction through getInstance(), map the ObservacionTrabajador onto a
 * Net07TrabajadorObservacionesDataBase row, run the operation and commit, rolling back on any
 * exception. The Internal variants do the same database work but leave transactions to the caller.
 * Failures reach callers as OrathorException, whose Action tells whether the message should be
 * shown to the user.
 */
using System;
using System.Linq;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
	internal partial class TrabajadorController: BaseController
	{
	
		/// <summary>
		/// Returns an object from the parameterless constructor; nothing is read from or written to
		/// the database.
		/// </summary>
		public ObservacionTrabajador createObservacionTrabajador()
		{
			return new ObservacionTrabajador();
		}
		#region Métodos públicos, fachada de acceso al gestor de persistencia				
		/// <summary>
		/// Método para comprobar si existe en base de datos.
		/// </summary>
		public bool existsObservacionTrabajador(int codTrabajador, int nroObservacion)
		{
			try
			{
				// Only the key pair, worker code and observation number, is set on a fresh row
				// before exists() queries it; no transaction is opened for this check.
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
				net07TrabajadorObservacionesDataBase.setTraOrden(codTrabajador);
				net07TrabajadorObservacionesDataBase.setTraObsNro(nroObservacion);
				return net07TrabajadorObservacionesDataBase.exists();
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}

		/// <summary>
		/// Método para recuperar de la base de datos
		/// </summary>
		public ObservacionTrabajador readObservacionTrabajador(int codTrabajador,int nroObservacion)
		{
			try
			{
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
				net07TrabajadorObservacionesDataBase.setTraOrden(codTrabajador);
				net07TrabajadorObservacionesDataBase.setTraObsNro(nroObservacion);
				// A missing row gives null rather than an exception, so callers must check the
				// result before using it.
				if (!net07TrabajadorObservacionesDataBase.read()) 
				{ 
					return null;
				} 
				ObservacionTrabajador observacionTrabajador;
				observacionTrabajador = objectDataBaseToObject(net07TrabajadorObservacionesDataBase);
				return observacionTrabajador;
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}		

		/// <summary>
		/// Same wrapping as for course rows. If readObservacionesTrabajador returns 2 observations,
		/// Count is 2, Objects holds both and IsSuccess is set to true.
		/// </summary>
		public BusinessReadResult<ObservacionTrabajador> processReadObservacionesTrabajador(int codTrabajdor)
		{
			BusinessReadResult<ObservacionTrabajador> result;
			try
			{
				BusinessContainer<ObservacionTrabajador> trabajador = readObservacionesTrabajador(codTrabajdor);
				result = new BusinessReadResult<ObservacionTrabajador>();
				result.Count=trabajador.Count;
				foreach (ObservacionTrabajador t in trabajador)
				{
					result.Objects.Add(t);
				}
				result.IsSuccess=true;
			}
			catch (Exception e)
			{
				// Any exception becomes a failed result built from the translated message, the
				// user code, the connection string and the exception, so this method reports
				// errors without throwing them.
				result =
					BusinessResultHelper<ObservacionTrabajador>.GetBusinessReadResult(
						commonAttributes.Translator.Translate("Las observaciones no pudieron leerse, ocurrió un error interno"),
						commonAttributes.UserCode,
						dataBaseAccess.ConnectionString,
						e
					);
			}
			return result;
		}

		public BusinessContainer<ObservacionTrabajador> readObservacionesTrabajador(int codTrabajdor)
		{
			// The container is created before the query, so a worker with no observations yields
			// an empty container, not null.
			BusinessContainer<ObservacionTrabajador> result = new BusinessContainer<ObservacionTrabajador>();
			try
			{
				Net07TrabajadorObservacionesDataBaseContainer container = new Net07TrabajadorObservacionesDataBaseContainer(dataBaseAccess);
				container.readByCodTrabajador(codTrabajdor);
				foreach (Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase in container)
				{
					result.Add(objectDataBaseToObject(net07TrabajadorObservacionesDataBase));
				}
				return result;
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}			

		/// <summary>
		/// Método para realiza la validación de datos antes de la actualización en base de datos
		/// </summary> 
		private bool isValidObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
		{
			// Validation depends entirely on the object's own IsValid(); no database lookup is
			// made here.
			bool isValid = observacionTrabajador.IsValid();								
			return isValid;
		}

		/// <summary>
		/// If validation fails, the method returns without starting a transaction, without writing
		/// and without throwing, and PersistenceState keeps its previous value.
		/// </summary>
		public void updateObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
		{	
			if (isValidObservacionTrabajador(observacionTrabajador))
			{
				try
				{
					getInstance().beginTransaction();				
					Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = objectToObjectDataBase(observacionTrabajador);
					net07TrabajadorObservacionesDataBase.update();
					// STORED is set only after the commit succeeds, so an update that is rolled
					// back leaves the object's state as it was.
					getInstance().commitTransaction();	
					observacionTrabajador.PersistenceState = VelvoRia.Core.PersistenceStateEnum.STORED;					
				}
				catch (PersistenceException e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
				catch (Exception e) 
				{ 
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e); 
				} 
			}
		}
		/// <summary>
		/// Validation works as in the update; an invalid object is skipped with no error raised.
		/// </summary>
		public void writeObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
		{
			if (isValidObservacionTrabajador(observacionTrabajador))
			{
			
				try
				{
					getInstance().beginTransaction();
					Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = objectToObjectDataBase(observacionTrabajador);
					net07TrabajadorObservacionesDataBase.write();
					getInstance().commitTransaction();
					observacionTrabajador.PersistenceState = VelvoRia.Core.PersistenceStateEnum.STORED;
				}
				 catch (PersistenceException persistenceException)
				{
					getInstance().rollbackTransaction();
					ActionOnCatch actionOnCatch = new ActionOnCatch();
					// PropagateToUI decides two things: whether the message is attached to the
					// object's CodTrabajador field, and whether the rethrown OrathorException
					// carries PROPAGATE or NONE.
					actionOnCatch = (persistenceException.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.NONE);
					if (persistenceException.PropagateToUI)
					{
						observacionTrabajador.AddExternalError("CodTrabajador", persistenceException.Message);
					}
					throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
				}
				catch (Exception e) 
				{ 
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e); 
				} 
			}
		}

		/// <summary>
		/// Deletes by key alone in its own transaction. A PersistenceException's PropagateToUI flag
		/// survives as the Action of the rethrown exception, which the object overload relies on.
		/// </summary>
		public void deleteObservacionTrabajador(int codTrabajador,int nroObservacion)
		{
			try
			{
				getInstance().beginTransaction();
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
				net07TrabajadorObservacionesDataBase.setTraOrden(codTrabajador);
				net07TrabajadorObservacionesDataBase.setTraObsNro(nroObservacion);
				net07TrabajadorObservacionesDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException persistenceException)
			{
				getInstance().rollbackTransaction();
				ActionOnCatch actionOnCatch = new ActionOnCatch();
				actionOnCatch = (persistenceException.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.NONE);
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch (Exception e) 
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e); 
			} 
		}	
		/// <summary>
		/// setDeleted runs only when the key overload has committed. Because that overload wraps
		/// every failure in OrathorException, this catch sees all of them: it records PROPAGATE
		/// messages on the object's CodTrabajador field and then rethrows.
		/// </summary>
		public void deleteObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
		{
			try
			{
				deleteObservacionTrabajador(observacionTrabajador.CodTrabajador, observacionTrabajador.NroObservacion);
				observacionTrabajador.setDeleted();
			}
			catch (OrathorException orathorException)
			{
				if (orathorException.Action == ActionOnCatch.PROPAGATE)
				{
					observacionTrabajador.AddExternalError("CodTrabajador", orathorException.Message);
				}
				throw orathorException;
			}
		}
		/// <summary>
		/// Does not begin, commit or roll back a transaction, and does not set PersistenceState;
		/// transaction handling is left to the caller.
		/// </summary>
		private void writeObservacionTrabajadorInternal(ObservacionTrabajador observacionTrabajador)
		{
			try
			{
				// The number is assigned before validation. Any NroObservacion the caller set is
				// replaced by getObservacionTrabajadorSec for that worker, even when validation
				// then fails and nothing is written.
				observacionTrabajador.NroObservacion = getObservacionTrabajadorSec(observacionTrabajador.CodTrabajador);
				if (isValidObservacionTrabajador(observacionTrabajador))
				{
				
					Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = objectToObjectDataBase(observacionTrabajador);
					net07TrabajadorObservacionesDataBase.write();
				}
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e) 
			{ 
				throw new OrathorException(e.Message, e); 
			} 
		}

		/// <summary>
		/// Updates with no validation, no transaction and no PersistenceState change.
		/// </summary>
		private void updateObservacionTrabajadorInternal(ObservacionTrabajador observacionTrabajador)
		{
			try
			{
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = objectToObjectDataBase(observacionTrabajador);
				net07TrabajadorObservacionesDataBase.update();
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e) 
			{ 
				throw new OrathorException(e.Message, e); 
			} 
		}
		/// <summary>
		/// Performs the same delete as the public key overload but without a transaction.
		/// PropagateToUI is still turned into the exception's Action.
		/// </summary>
		private void deleteObservacionTrabajadorInternal(int codTrabajador,int nroObservacion)
		{
			try
			{
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
				net07TrabajadorObservacionesDataBase.setTraOrden(codTrabajador);
				net07TrabajadorObservacionesDataBase.setTraObsNro(nroObservacion);
				net07TrabajadorObservacionesDataBase.delete();
				}
			catch (PersistenceException persistenceException)
			{
				ActionOnCatch actionOnCatch = new ActionOnCatch();
				actionOnCatch = (persistenceException.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.NONE);
				throw new OrathorException(persistenceException.Message, persistenceException, actionOnCatch);
			}
			catch (Exception e) 
			{
				throw new OrathorException(e.Message, e); 
			} 
		}	
		
		/// <summary>
		/// Método para bloquear una observación del trabajador
		/// </summary>
		public LockingResult lockObservacionTrabajador(ObservacionTrabajador observacionTrabajador, bool bUpdate)
		{
			// Uses the same locking scheme as the course rows: on SUCCESS the transaction stays
			// open for the caller, and a failed Lock() is classified by whether the observation
			// still exists.
			LockingResult result = LockingResult.FAILURE;
		
			try
			{
				getInstance().beginTransaction();
				Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = objectToObjectDataBase(observacionTrabajador);
				// Example: if Lock() fails and no row remains for worker 8, observation 3, the
				// result is OBJECT_LOCKED_BY_MODIFICATION_TIMEOUT; if the row exists, the result
				// is OBJECT_LOCKED_YET.
				if (!net07TrabajadorObservacionesDataBase.Lock())
				{
					getInstance().rollbackTransaction();
		        
					//verificamos la causa del error
					if (!existsObservacionTrabajador(observacionTrabajador.CodTrabajador, observacionTrabajador.NroObservacion))
					{				
						result = LockingResult.OBJECT_LOCKED_BY_MODIFICATION_TIMEOUT;
					}
					else
					{										
						result = LockingResult.OBJECT_LOCKED_YET;
					}
				}
				else
				{
					result = LockingResult.SUCCESS;
				}

			}
			catch (PersistenceException e)
			{
            getInstance().rollbackTransaction();
            throw new OrathorException(e.Message, e);
			}
			catch (OrathorException e)
			{
				getInstance().rollbackTransaction();
				// A message containing ORA-00054 is turned into OBJECT_LOCKED_YET and returned
				// normally; any other OrathorException is wrapped and rethrown.
				if (e.Message.Contains("ORA-00054"))
				{
					//Caso particular de Oracle, cuando es ORA-00054
					result = LockingResult.OBJECT_LOCKED_YET;
				}
				else
				{
					throw new OrathorException(e.Message, e);
				}
			}
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
				
			return result;
		}
		
		/// <summary>
		/// Método público para leer las filas de observaciones del trabajador
		/// </summary>
		/// <param name="searchText">Parametro para el filtrado mediante consulta de la forma "columna1=valor1 and columna2=valor2"</param>
		/// <returns>Conjunto de filas recuperadas</returns>
		public BusinessContainer<ObservacionTrabajador> readObservacionTrabajador(string searchText, int rows)
		{		
			try
			{
				Net07TrabajadorObservacionesDataBaseContainer net07TrabajadorObservacionesDataBaseContainer = new Net07TrabajadorObservacionesDataBaseContainer(dataBaseAccess);
				// The filter goes to readByDesc unchanged along with rows. This overload returns a
				// container, while the key overload of the same name returns one object or null.
				net07TrabajadorObservacionesDataBaseContainer.readByDesc(searchText, rows); 
				BusinessContainer<ObservacionTrabajador> observacionTrabajadorContainer = new BusinessContainer<ObservacionTrabajador>();
				foreach (Net07TrabajadorObservacionesDataBase net07TrabajadorObservaciones in net07TrabajadorObservacionesDataBaseContainer)
				{
					observacionTrabajadorContainer.Add(objectDataBaseToObject(net07TrabajadorObservaciones));
				}

				return observacionTrabajadorContainer;
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}
		#endregion 
		#region Métodos privados auxiliares
		/// <summary>
		/// Método privado empleado para conversión de objetos
		/// </summary>
		private ObservacionTrabajador objectDataBaseToObject(Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase)
		{
			ObservacionTrabajador observacionTrabajador = new ObservacionTrabajador();
			observacionTrabajador.CodTrabajador = net07TrabajadorObservacionesDataBase.getTraOrden();
			observacionTrabajador.NroObservacion = net07TrabajadorObservacionesDataBase.getTraObsNro();
			observacionTrabajador.Texto = net07TrabajadorObservacionesDataBase.getTraObsTex();
			observacionTrabajador.Fecha = net07TrabajadorObservacionesDataBase.getTraObsFec();
			// Loaded observations are marked STORED to show they already exist in the database.
			observacionTrabajador.PersistenceState = PersistenceStateEnum.STORED;

			return observacionTrabajador;
		}
		/// <summary>
		/// Método privado para conversión de objetos.
		/// </summary>
		private Net07TrabajadorObservacionesDataBase objectToObjectDataBase(ObservacionTrabajador observacionTrabajador)
		{
			// Copies the four mapped fields onto a new row bound to dataBaseAccess;
			// PersistenceState is not carried across.
			Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
			net07TrabajadorObservacionesDataBase.setTraOrden(observacionTrabajador.CodTrabajador);
			net07TrabajadorObservacionesDataBase.setTraObsNro(observacionTrabajador.NroObservacion);
			net07TrabajadorObservacionesDataBase.setTraObsTex(observacionTrabajador.Texto);
			net07TrabajadorObservacionesDataBase.setTraObsFec(observacionTrabajador.Fecha);

			return net07TrabajadorObservacionesDataBase;
		}	
		public int getObservacionTrabajadorSec(int codTrabajador)
		{
			try
			{
				Net07TrabajadorObservacionesDataBaseContainer net07TrabajadorObservacionesDataBaseContainer = new Net07TrabajadorObservacionesDataBaseContainer(dataBaseAccess);
				// The value comes from the container's query for the worker;
				// writeObservacionTrabajadorInternal stores it as the NroObservacion of a new
				// observation.
				return net07TrabajadorObservacionesDataBaseContainer.getObservacionTrabajadorSec(codTrabajador);
			}
			catch (PersistenceException e)
			{
            throw new OrathorException(e.Message, e);
			}
			catch (Exception e)
			{ 
				throw new OrathorException(e.Message, e);
			} 
		}
		#endregion 


	}
}
