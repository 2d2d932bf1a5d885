/*
 * Manages a worker's telephone rows, each addressed by the worker code and a type number. It
 * covers an empty-object factory, existence checks, single and per-worker reads, validated writes
 * and updates, and deletes. Each change begins its own transaction through getInstance(), commits
 * on success and rolls back on any exception. Writes and updates mark the object STORED only after
 * the commit. Rows are converted with the objectDataBaseToObject and objectToObjectDataBase
 * overloads for the telephone types. Failures reach callers as OrathorException, except in
 * processReadTelefonosTrabajador, which returns them inside a failed result.
 */
using System;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;
namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
	internal partial class TrabajadorController: BaseController
	{
		/// <summary>
		/// Returns an object from the parameterless constructor without any database access.
		/// </summary>
		public TelefonoTrabajador createTelefonoTrabajador()
		{
			return new TelefonoTrabajador();
		}
		#region Métodos públicos, fachada de acceso al gestor de persistencia				
		/// <summary>
		/// Método para comprobar si existe en base de datos.
		/// </summary>
		public bool existsTelefonoTrabajador(int codTrabajador, int tipo)
		{
			try
			{
				// Only worker code and type are set before exists(), so the check answers whether
				// that worker has a row of that type.
				Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
				net07TrabajadorTelefonosDataBase.setTraOrden(codTrabajador);
				net07TrabajadorTelefonosDataBase.setTraTelTip(tipo);
				return net07TrabajadorTelefonosDataBase.exists();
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
		public TelefonoTrabajador readTelefonoTrabajador(int codTrabajador,int tipo)
		{
			try
			{
				Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
				net07TrabajadorTelefonosDataBase.setTraOrden(codTrabajador);
				net07TrabajadorTelefonosDataBase.setTraTelTip(tipo);
				// When no row exists for the pair, null is returned instead of throwing.
				if (!net07TrabajadorTelefonosDataBase.read()) 
				{ 
					return null;
				} 
				TelefonoTrabajador telefonoTrabajador;
				telefonoTrabajador = objectDataBaseToObject(net07TrabajadorTelefonosDataBase);
				return telefonoTrabajador;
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
		/// Copies the container into a BusinessReadResult. With 2 telephones, Count is 2, Objects
		/// gets both and IsSuccess is set to true.
		/// </summary>
		public BusinessReadResult<TelefonoTrabajador> processReadTelefonosTrabajador(int codTrabajdor)
		{
			BusinessReadResult<TelefonoTrabajador> result;
			try
			{
				BusinessContainer<TelefonoTrabajador> trabajador = readTelefonosTrabajador(codTrabajdor);
				result = new BusinessReadResult<TelefonoTrabajador>();
				result.Count=trabajador.Count;
				foreach (TelefonoTrabajador t in trabajador)
				{
					result.Objects.Add(t);
				}
				result.IsSuccess=true;
			}
			catch (Exception e)
			{
				// Errors are not thrown: a failed result is built from the translated message, the
				// user code, the connection string and the exception.
				result =
					BusinessResultHelper<TelefonoTrabajador>.GetBusinessReadResult(
						commonAttributes.Translator.Translate("Los telefonos no pudieron leerse, ocurrió un error interno"),
						commonAttributes.UserCode,
						dataBaseAccess.ConnectionString,
						e
					);
			}
			return result;
		}

		public BusinessContainer<TelefonoTrabajador> readTelefonosTrabajador(int codTrabajdor)
		{
			// Created before the query, so a worker without telephones gets an empty container.
			BusinessContainer<TelefonoTrabajador> result = new BusinessContainer<TelefonoTrabajador>();
			try
			{
				Net07TrabajadorTelefonosDataBaseContainer container = new Net07TrabajadorTelefonosDataBaseContainer(dataBaseAccess);
				container.readByCodTrabajador(codTrabajdor);
				foreach (Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase in container)
				{
					result.Add(objectDataBaseToObject(net07TrabajadorTelefonosDataBase));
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
		private bool isValidTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
		{
			// Relies only on the object's IsValid(); no database lookup is made here.
			bool isValid = telefonoTrabajador.IsValid();								
			return isValid;
		}

		public void updateTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
		{	
			// An invalid telephone is skipped silently, with no transaction, no exception and no
			// change to PersistenceState.
			if (isValidTelefonoTrabajador(telefonoTrabajador))
			{
				try
				{
					getInstance().beginTransaction();				
					Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
					net07TrabajadorTelefonosDataBase.update();
					// Marked STORED only after the commit, so a failed update leaves the state
					// untouched.
					getInstance().commitTransaction();	
					telefonoTrabajador.PersistenceState = VelvoRia.Core.PersistenceStateEnum.STORED;					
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
		public void writeTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
		{
			if (isValidTelefonoTrabajador(telefonoTrabajador))
			{
			
				try
				{
					getInstance().beginTransaction();
					Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
					net07TrabajadorTelefonosDataBase.write();
					getInstance().commitTransaction();
					telefonoTrabajador.PersistenceState = VelvoRia.Core.PersistenceStateEnum.STORED;
				}
				 catch (PersistenceException persistenceException)
				{
					getInstance().rollbackTransaction();
					ActionOnCatch actionOnCatch = new ActionOnCatch();
					// PropagateToUI both attaches the message to the CodTrabajador field and sets
					// the rethrown exception's Action to PROPAGATE; otherwise the Action is NONE.
					actionOnCatch = (persistenceException.PropagateToUI ? ActionOnCatch.PROPAGATE : ActionOnCatch.NONE);
					if (persistenceException.PropagateToUI)
					{
						telefonoTrabajador.AddExternalError("CodTrabajador", persistenceException.Message);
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
		/// Deletes by worker code and type in its own transaction, keeping the PropagateToUI choice
		/// in the rethrown exception's Action.
		/// </summary>
		public void deleteTelefonoTrabajador(int codTrabajador,int tipo)
		{
			try
			{
				getInstance().beginTransaction();
				Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
				net07TrabajadorTelefonosDataBase.setTraOrden(codTrabajador);
				net07TrabajadorTelefonosDataBase.setTraTelTip(tipo);
				net07TrabajadorTelefonosDataBase.delete();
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
		public void deleteTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
		{
			try
			{
				// Tipo supplies the second key. setDeleted runs only after a committed delete, and
				// a PROPAGATE failure is also recorded on the object before rethrowing.
				deleteTelefonoTrabajador(telefonoTrabajador.CodTrabajador, telefonoTrabajador.Tipo);
				telefonoTrabajador.setDeleted();
			}
			catch (OrathorException orathorException)
			{
				if (orathorException.Action == ActionOnCatch.PROPAGATE)
				{
					telefonoTrabajador.AddExternalError("CodTrabajador", orathorException.Message);
				}
				throw orathorException;
			}
		}
		#endregion

	}
}
