using System;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Business controller for Timbre rows, keyed by a single numeric code with no company field.
	/// Every public method wraps failures in a OrathorException that keeps the original as its
	/// inner exception.
	/// </summary>
	internal class TimbreController : BaseController
	{
		// Constructor que recibe el DataBaseAccess por parámetro 
		// para que se pase desde el controlador de la sesión.
		public TimbreController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
		}

		//*******************************************************************************
		/// <summary>
		/// Crea un objeto Timbre vacío.
		/// </summary>
		/// <returns></returns>
		//*******************************************************************************
		public Timbre createTimbre()
		{
			return new Timbre();
		}


	    //*******************************************************************************
		/// <summary>
		/// Comprobar la existencia de un objeto Timbre en la 
		/// base de datos.
		/// </summary>
		/// <param name = "codigo"></param>
		/// <returns>si existe el objeto en la base de datos: true, si no: false.</returns>
		//*******************************************************************************
		public bool existsTimbre(int codigo)
	    {
			try
			{
				// Only the code is set before asking. No transaction is begun here, so lockTimbre
				// can still call this after its own rollback.
				TimbresDataBase TimbresDataBase= new TimbresDataBase(dataBaseAccess);
				
				TimbresDataBase.settimcod(codigo);
				
				return TimbresDataBase.exists();
		    } 
            catch (PersistenceException e)
            {
                // Si se ha producido una excepción se crea una OrathorException 
                // con la excepción original.
                throw new Core.OrathorException (e.Message, e);
            } 
            catch (Exception e) 
            {
                // Si se ha producido una excepción se crea una OrathorException 
                // con la excepción original.
                throw new Core.OrathorException (e.Message, e);
            }
	    }

		
		/// <summary>
		/// Returns whatever the container's getTimbreSec gives, without opening a transaction.
		/// Failures are wrapped the same way as in the other readers.
		/// </summary>
		public int getTimbreSec()
		{
			try
			{
				TimbresDataBaseContainer TimbresDataBaseContainer= new TimbresDataBaseContainer(dataBaseAccess);
				return TimbresDataBaseContainer.getTimbreSec();
		    } 
            catch (PersistenceException e)
            {
                // Si se ha producido una excepción se crea una OrathorException 
                // con la excepción original.
                throw new Core.OrathorException (e.Message, e);
            } 
            catch (Exception e) 
            {
                // Si se ha producido una excepción se crea una OrathorException 
                // con la excepción original.
                throw new Core.OrathorException (e.Message, e);
            }
		}


	    //*******************************************************************************
		/// <summary>
		/// Lee un objeto Timbre de la base de datos cuyos campos clave coinciden 
		/// con los parámetros facilitados en la llamada.
		/// </summary>
		/// <param name = "codigo"></param>
		/// <returns>el objeto Timbre leído, o null si no existe.</returns>
		//*******************************************************************************
		public Timbre readTimbre(int codigo)
		{
			// Se intenta captar algún error de persistencia 
			// o de otro tipo.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Timbre.
				TimbresDataBase TimbresDataBase= new TimbresDataBase(dataBaseAccess);
				// Se establecen los valores de acceso.
				TimbresDataBase.settimcod(codigo);

				// Se trae la entrada.
				if (!TimbresDataBase.read()){
					// A missing row comes back as null, not as an exception.
					return null;
				}

				// Se traen los datos indicados en TimbresDataBase
				// a la variable auxiliar para devolver a la capa de interfaz.
				Timbre Timbre = objectDataBaseToObject(TimbresDataBase);

				// Se devuelve el resultado.
				return Timbre;
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción.
			catch (PersistenceException e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
			// Se captan los errores y se devuelve un control estructurado de 
			// excepciones 
			catch (Exception e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
		}

		
		//*******************************************************************************
		/// <summary>
		/// Si el objeto Timbre está formado correctamente podrá pasar a la BD. 
		/// No se han tenido en cuenta comportamientos relacionados con el acceso a la base 
		/// de datos.
		/// </summary>
		/// <param name = "timbre"></param>
		/// <returns>si el objeto es válido: true si no: false.</returns>
		//*******************************************************************************

		public bool isValidTimbre(Timbre timbre)
		{
			// Validation is left to the object itself, and no database access happens here.
			return timbre.IsValid();
		}
		//*******************************************************************************
		/// <summary>
		/// Actualiza en la base de datos la información contenida en el objeto Timbre 
		/// recibido por parámetros. La función se ha pensado para ser utilizada desde la capa 
		/// de lógica de negocio y no desde las páginas web. Si ocurre un error durante la 
		/// actualización captura dicha excepción y produce una excepción de tipo persistencia 
		/// para poder ser propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "timbre"></param>
		//*******************************************************************************
		public void updateTimbre(Timbre timbre)
		{
			// An invalid object is neither written nor reported. The method returns without
			// touching the database and without throwing, so callers must call isValidTimbre first
			// if they need to know.
			if (isValidTimbre(timbre))
			{
					
				try
				{
					// Begin, update and commit sit in one try so that any failure after
					// beginTransaction reaches a rollback.
					getInstance().beginTransaction();
					
					TimbresDataBase TimbresDataBase = objectToObjectDataBase(timbre);
					TimbresDataBase.update();
					
					// The state becomes PERSISTENTE only after the commit returns. If the commit
					// throws, the object keeps its previous state.
					getInstance().commitTransaction();
					// Se pone el estado persistente del objeto a persistente.
					timbre.PersistenceState = PersistenceStateEnum.PERSISTENTE;
				}
				catch (PersistenceException e)
				{
					getInstance().rollbackTransaction();
					// Si se ha producido una excepción se crea una OrathorException 
					// con la excepción original.
					throw new Core.OrathorException (e.Message, e);
				}
				catch (Exception e)
				{
					getInstance().rollbackTransaction();
					// Si se ha producido una excepción se crea una OrathorException 
					// con la excepción original.
					throw new Core.OrathorException (e.Message, e);
				}
				
			}
		}
		//*******************************************************************************
		/// <summary>
		/// Escribe en la base de datos la información contenida en el objeto Timbre 
		/// recibido como parámetro. La función se ha pensado para ser utilizada desde la capa 
		/// de lógica de negocio y no desde las páginas web. Si ocurre un error durante la 
		/// actualización captura dicha excepción y produce una excepción de tipo persistencia 
		/// para poder ser propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "timbre"></param>
		//*******************************************************************************
		public void writeTimbre(Timbre timbre)
		{
			if (isValidTimbre(timbre))
			{
				try
				{
					getInstance().beginTransaction();
					
					TimbresDataBase TimbresDataBase = objectToObjectDataBase(timbre);
					TimbresDataBase.write();
					
					getInstance().commitTransaction();
					// Se pone el estado persistente del objeto a persistente.
					timbre.PersistenceState = PersistenceStateEnum.PERSISTENTE;
				}
				catch (PersistenceException e)
				{
					getInstance().rollbackTransaction();
					// Si se ha producido una excepción se crea una OrathorException 
					// con la excepción original.
					ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.ADD_EXTERNAL_ERROR : ActionOnCatch.DO_NOTHING;
					// Primero el interfaz lo intenta en el campo Codigo, así que hay 
					// que asegurarse de que el error externo caiga en ese campo.
					if (e.PropagateToUI)
					{
						// The message is attached to the object before the throw, so it is on the
						// Codigo field even if the caller only inspects the object.
						timbre.AddExternalError("Codigo", e.Message);
					}
					throw new Core.OrathorException (e.Message, e, action);
				}
				catch (Exception e)
				{
					// Errors that are not persistence errors carry the default action and are
					// never attached to a field.
					getInstance().rollbackTransaction();
					// Si se ha producido una excepción se crea una OrathorException 
					// con la excepción original.
					throw new Core.OrathorException (e.Message, e);
				}
			}
		}
		//*******************************************************************************
		/// <summary>
		/// Borra un objeto Timbre de la BD que se corresponde con los parámetros 
		/// suministrados en la llamada. Si ocurre un error durante el borrado captura 
		/// dicha excepción y produce una excepción de tipo persistencia para poder ser 
		/// propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "codigo"></param>
		//*******************************************************************************
		public void deleteTimbre(int codigo)
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se comienza la transacción (si lo ha sido ya la primitiva de fichero no la 
				// abrirá aquí).
				getInstance().beginTransaction(); 

				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Timbre.
				TimbresDataBase TimbresDataBase = new TimbresDataBase(dataBaseAccess);
				// Se hace coincidir la clave primaria del objeto a borrar con la 
				// de la posición del objeto en cuestión en la base de datos.
				TimbresDataBase.settimcod(codigo);

				// Se borra la línea.
				TimbresDataBase.delete();

				// Se confirma la escritura en la base de datos.
				getInstance().commitTransaction();
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción.
			catch (PersistenceException e)
			{
				getInstance().rollbackTransaction();
				// Si se ha producido una excepción se crea una OrathorException 
				// con la excepción original.
				ActionOnCatch action = e.PropagateToUI ? ActionOnCatch.ADD_EXTERNAL_ERROR : ActionOnCatch.DO_NOTHING;
				// This overload has no object to put the error on, so it only passes the action
				// on. deleteTimbre(Timbre) adds the field error.
				throw new Core.OrathorException (e.Message, e, action);
			}
			// Se captan los errores y se devuelve un control estructurado de 
			// excepciones 
			catch (Exception e)
			{
				getInstance().rollbackTransaction();
				// Si se ha producido una excepción se crea una OrathorException 
				// con la excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
		}
		
		//*******************************************************************************
		/// <summary>
		/// Borra un objeto Timbre de la BD que se corresponde con los parámetros suministrados 
		/// en la llamada. Si ocurre un error durante el borrado captura dicha excepción y produce 
		/// una excepción de tipo persistencia para poder ser propagada correctamente hasta la 
		/// interfaz de usuario.
		/// </summary>
		/// <param name = "timbre"></param>
		//*******************************************************************************
		public void deleteTimbre(Timbre timbre)
		{
			try
			{
				deleteTimbre(timbre.Codigo);
				// setDeleted runs only after the inner delete has committed. A failed delete
				// leaves the object's state unchanged.
				timbre.setDeleted();
			}
			catch (OrathorException e)
			{
				// Si está definido que se mande el mensaje al UI entonces lo busca en
				// seginda instancia en el campo Codigo.
				if (e.Action == ActionOnCatch.ADD_EXTERNAL_ERROR)
				{
					// The message lands on the Codigo field only when the inner delete marked it
					// ADD_EXTERNAL_ERROR.
					timbre.AddExternalError("Codigo", e.Message);
				}
				// The same exception object is rethrown, so callers still see its Action.
				throw e;
			}
		}
		
		//*******************************************************************************
		/// <summary>
		/// Bloquea un objeto Timbre en la BD bloqueará la linea a la que apunta 
		/// el objeto pasado por parámetros. El objeto busca la posición en la BD 
		/// tomando como referencia los parámetros de su primary key y lo bloquea. 
		/// Si ocurre algún error durante el bloqueo el método captura dicha excepción 
		/// y genera una nueva excepción de persistencia para comunicar el error a 
		/// la página de interfaz de usuario.
		/// </summary>
		/// <param name = "timbre"></param>
		//*******************************************************************************
		public LockingResult lockTimbre(Timbre timbre, Boolean bUpdate)
		{
			// Every branch below either assigns a result or throws. On LOCKING_OK the transaction
			// begun below is left open, and the row lock lasts until the caller commits or rolls
			// back on the same instance. bUpdate is not read.
			LockingResult lockingResult = LockingResult.ERROR_BLOQUEO_ESCRITURA;
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se comienza una transacción.
				getInstance().beginTransaction(); 

				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Timbre.
				TimbresDataBase TimbresDataBase = objectToObjectDataBase(timbre);

				// Se bloquea la línea.
				if (!TimbresDataBase.Lock())
				{
					// Se termina la transacción.
					getInstance().rollbackTransaction(); 
					// Se devuelve el resultado de que la línea no existía y por tanto no se ha 
					// podido bloquear.
					if (!this.existsTimbre(timbre.Codigo))
					{
						// The failed lock's transaction was rolled back first, so existsTimbre
						// reads outside it. Having no row for the code gives NO_EXISTE.
						lockingResult = LockingResult.NO_EXISTE;
					}
					else
					{
						lockingResult = LockingResult.ERROR_BLOQUEO_ESCRITURA;
					}
				}
				else 
				{
					// Se devuelve el resultado del éxito en el bloqueo.
					lockingResult = LockingResult.LOCKING_OK;
				}
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción.
			catch (PersistenceException e)
			{
				// A PersistenceException from Lock() is wrapped and rethrown here and is never
				// mapped to a locking result.
				getInstance().rollbackTransaction(); 
				// Se hace particular el control del error para que salgan los mensajes 
				// de error de ORACLE.
				throw new Core.OrathorException (e.Message, e);
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción como OrathorException.
			catch (Core.OrathorException e)
			{
				// Only a OrathorException thrown inside the try comes here, for example from
				// existsTimbre, which wraps its own errors.
				getInstance().rollbackTransaction(); 
				// Se comprueba si la excepción es por ocupado el registro y se devuelve una 
				// lockingResult de YA_ESTABA_BLOQUEADO y si no se relanza la excepción.
				if (e.Message.Contains("ORA-00054"))
				{
					// Oracle raises ORA-00054 when a row is held by another session's lock. This
					// check works on the message text, so the wrapped message must keep the Oracle
					// code.
					lockingResult = LockingResult.YA_ESTABA_BLOQUEADO;
				}
				else
				{
					throw new Core.OrathorException (e.Message, e);
				}
			}
			// Se captan los errores y se devuelve un control estructurado de 
			// excepciones 
			catch (Exception e)
			{
				getInstance().rollbackTransaction(); 
				// Se controlan las excepciones
				throw new Core.OrathorException (e.Message, e);
			}
			// Se devuelve el resutado del bloqueo.
			return lockingResult;
		}
		//*******************************************************************************
		/// <summary>
		/// Lee una colección de objetos Timbre de la base de datos tomando como referencia 
		/// una descripción y un número máximo de filas.
		/// </summary>
		/// <param name="searchText">si se ha especificado descripción: descripción, si no: string.Empty</param>
		/// <param name="rows">si no se ha especificado el número máximo de filas: 0, si no: filas.</param>
		/// <returns>BusinessContainer con la colección de Timbre leídas de la BD.</returns>
		//*******************************************************************************
		public BusinessContainer<Timbre> readTimbre(string searchText, int rows)
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Timbre.
				TimbresDataBaseContainer TimbresDataBaseContainer = new TimbresDataBaseContainer(dataBaseAccess);
				// Se trae la entrada.
				TimbresDataBaseContainer.readByDesc(searchText, rows);

				// Se crea el container con los datos recuperados.
				BusinessContainer<Timbre> businessContainer = new BusinessContainer<Timbre>();
				// Por cada uno de los datos recuperados se traen los datos 
				// que interesan.
				foreach (TimbresDataBase TimbresDataBase in TimbresDataBaseContainer)
				{
					// Each row becomes a new Timbre marked PERSISTENTE, and an empty result gives
					// an empty container. This overload shares its name with readTimbre(int): a
					// single int reads one row, while a text and an int read a list.
					businessContainer.Add(objectDataBaseToObject(TimbresDataBase));
				}
				// Se devuelve el resultado.
				return businessContainer;
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción.
			catch (PersistenceException e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
			// Se captan los errores y se devuelve un control estructurado de 
			// excepciones 
			catch (Exception e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
		}
		//*******************************************************************************
		/// <summary>
		/// Devuelve las claves de un objeto Timbre dentro de un array de strings de los XML posibles.
		/// </summary>
		/// <returns>array de strings con las primary keys del objeto encapsulados en órdenes de creación de objetos.</returns>
		//*******************************************************************************

		public string[][] getKeysTimbre()
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Timbre.
				TimbresDataBaseContainer TimbresDataBaseContainer = new TimbresDataBaseContainer(dataBaseAccess);
				// Se trae la entrada.
				TimbresDataBaseContainer.readByDesc(string.Empty, 0);

				// Se crea el container con los datos recuperados.
				string[][] keys = new string[TimbresDataBaseContainer.Count][];
				// Empty text and 0 rows are the values the search treats as unspecified, so every
				// row is listed. The array is sized from Count, and no rows gives a zero-length
				// array.
				int cont = 0;
				// Por cada uno de los datos recuperados se traen los datos 
				// que interesan.
				foreach (TimbresDataBase TimbresDataBase in TimbresDataBaseContainer)
				{
					// Each row holds only the code as text, because the code is the whole key.
					// Code 12 gives {"12"}.
					string[] row = new string[1];
					row[0] = TimbresDataBase.gettimcod().ToString();
					keys[cont] = row;
					cont++;
				}
				// Se devuelve el resultado.
				return keys;
			}
			// Si se ha producido un error de acceso a la base de datos se deja 
			// pasar la excepción.
			catch (PersistenceException e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
			// Se captan los errores y se devuelve un control estructurado de 
			// excepciones 
			catch (Exception e)
			{
				// Si se ha producido una excepción se crea una nueva renrerix con la 
				// excepción original.
				throw new Core.OrathorException (e.Message, e);
			}
		}
		

		/// <summary>
		/// Builds a Timbre from a row that was read and marks it PERSISTENTE. The fields must stay
		/// in step with objectToObjectDataBase so that a read followed by a write keeps every
		/// column.
		/// </summary>
		private Timbre objectDataBaseToObject(TimbresDataBase TimbresDataBase)
		{
			Timbre timbre = new Timbre();
			timbre.Codigo = TimbresDataBase.gettimcod();
			timbre.CantidadDesde = TimbresDataBase.gettimdescan();
			timbre.CantidadHasta = TimbresDataBase.gettimhascan();
			timbre.Importe = TimbresDataBase.gettimimpor();
			timbre.CodTablaContadores = TimbresDataBase.getcontcod();
			timbre.PersistenceState = PersistenceStateEnum.PERSISTENTE;
			return timbre;
		}

		/// <summary>
		/// Copies the key and all four data fields. Update, write and Lock use this row object, so
		/// a field left out here would not be set on it.
		/// </summary>
		private TimbresDataBase objectToObjectDataBase(Timbre timbre)
		{
			TimbresDataBase TimbresDataBase = new TimbresDataBase(dataBaseAccess);
			
			TimbresDataBase.settimcod(timbre.Codigo);
			TimbresDataBase.settimdescan(timbre.CantidadDesde);
			TimbresDataBase.settimhascan(timbre.CantidadHasta);
			TimbresDataBase.settimimpor(timbre.Importe);
            TimbresDataBase.setcontcod(timbre.CodTablaContadores);

			return TimbresDataBase;
		}
	}
}
