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
	/// Business controller for Tarifa rows, keyed by company and code. Every public method turns
	/// persistence errors and any other error into a OrathorException that keeps the original as
	/// its inner exception, so callers only need to catch that one type.
	/// </summary>
	internal class TarifaController : BaseController
	{
		// Constructor que recibe el DataBaseAccess por parámetro 
		// para que se pase desde el controlador de la sesión.
		public TarifaController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
		{
		}

	    //*******************************************************************************
		/// <summary>
		/// Crea un objeto Tarifa vacío.
		/// </summary>
		/// <returns></returns>
		//*******************************************************************************
		public Tarifa createTarifa()
		{
			return new Tarifa();
		}


	    //*******************************************************************************
		/// <summary>
		/// Comprobar la existencia de un objeto Tarifa en la 
		/// base de datos.
		/// </summary>
		/// <param name = "empresa"></param>
		/// <param name = "codigo"></param>
		/// <returns>si existe el objeto en la base de datos: true, si no: false.</returns>
		//*******************************************************************************
		public bool existsTarifa(string empresa, int codigo)
	    {
			try
			{
				// Only the two key fields, company and code, are set before asking. No transaction
				// is begun here, so lockTarifa can still call this after its own rollback.
				GTarifasDataBase gTarifasDataBase= new GTarifasDataBase(dataBaseAccess);
				
				gTarifasDataBase.setemibcod(empresa);
				gTarifasDataBase.settarcod(codigo);
				
				return gTarifasDataBase.exists();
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
		/// Lee un objeto Tarifa de la base de datos cuyos campos clave coinciden 
		/// con los parámetros facilitados en la llamada.
		/// </summary>
		/// <param name = "empresa"></param>
		/// <param name = "codigo"></param>
		/// <returns>el objeto Tarifa leído, o null si no existe.</returns>
		//*******************************************************************************
		public Tarifa readTarifa(string empresa, int codigo)
		{
			// Se intenta captar algún error de persistencia 
			// o de otro tipo.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Tarifa.
				GTarifasDataBase gTarifasDataBase= new GTarifasDataBase(dataBaseAccess);
				// Se establecen los valores de acceso.
				gTarifasDataBase.setemibcod(empresa);
				gTarifasDataBase.settarcod(codigo);

				// Se trae la entrada.
				if (!gTarifasDataBase.read()){
					// A missing row comes back as null, not as an exception, so callers must check
					// the result before using it.
					return null;
				}

				// Se traen los datos indicados en gTarifasDataBase
				// a la variable auxiliar para devolver a la capa de interfaz.
				Tarifa tarifa = objectDataBaseToObject(gTarifasDataBase);

				// Se devuelve el resultado.
				return tarifa;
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
		/// Si el objeto Tarifa está formado correctamente podrá pasar a la BD. 
		/// No se han tenido en cuenta comportamientos relacionados con el acceso a la base 
		/// de datos.
		/// </summary>
		/// <param name = "tarifa"></param>
		/// <returns>si el objeto es válido: true si no: false.</returns>
		//*******************************************************************************

		public bool isValidTarifa(Tarifa tarifa)
		{
			// Validation is left to the object itself, and no database access happens here.
			return tarifa.IsValid();
		}
		//*******************************************************************************
		/// <summary>
		/// Actualiza en la base de datos la información contenida en el objeto Tarifa 
		/// recibido por parámetros. La función se ha pensado para ser utilizada desde la capa 
		/// de lógica de negocio y no desde las páginas web. Si ocurre un error durante la 
		/// actualización captura dicha excepción y produce una excepción de tipo persistencia 
		/// para poder ser propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "tarifa"></param>
		//*******************************************************************************
		public void updateTarifa(Tarifa tarifa)
		{
			// An invalid object is neither written nor reported. The method returns without
			// touching the database and without throwing, so a caller that needs to know must call
			// isValidTarifa first.
			if (isValidTarifa(tarifa))
			{
					
				try
				{
					// Begin, update and commit sit in one try so that any failure after
					// beginTransaction reaches a rollback.
					getInstance().beginTransaction();
					
					GTarifasDataBase gTarifasDataBase = objectToObjectDataBase(tarifa);
					gTarifasDataBase.update();
					
					// The state becomes PERSISTENTE only after the commit returns. If the commit
					// throws, the object keeps its previous state.
					getInstance().commitTransaction();
					// Se pone el estado persistente del objeto a persistente.
					tarifa.PersistenceState = PersistenceStateEnum.PERSISTENTE;
				}
				catch (PersistenceException e)
				{
					// The rollback runs before wrapping so the instance's transaction is not left
					// open for the next call.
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
		/// Escribe en la base de datos la información contenida en el objeto Tarifa 
		/// recibido como parámetro. La función se ha pensado para ser utilizada desde la capa 
		/// de lógica de negocio y no desde las páginas web. Si ocurre un error durante la 
		/// actualización captura dicha excepción y produce una excepción de tipo persistencia 
		/// para poder ser propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "tarifa"></param>
		//*******************************************************************************
		public void writeTarifa(Tarifa tarifa)
		{
			if (isValidTarifa(tarifa))
			{
				try
				{
					getInstance().beginTransaction();
					
					GTarifasDataBase gTarifasDataBase = objectToObjectDataBase(tarifa);
					gTarifasDataBase.write();
					
					getInstance().commitTransaction();
					// Se pone el estado persistente del objeto a persistente.
					tarifa.PersistenceState = PersistenceStateEnum.PERSISTENTE;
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
						// The message is attached to the object before the throw, so it is already
						// on the Codigo field even if the caller only inspects the object.
						tarifa.AddExternalError("Codigo", e.Message);
					}
					throw new Core.OrathorException (e.Message, e, action);
				}
				catch (Exception e)
				{
					// Errors that are not persistence errors always carry the default action, so
					// they are never attached to a field.
					getInstance().rollbackTransaction();
					// Si se ha producido una excepción se crea una OrathorException 
					// con la excepción original.
					throw new Core.OrathorException (e.Message, e);
				}
			}
		}
		//*******************************************************************************
		/// <summary>
		/// Borra un objeto Tarifa de la BD que se corresponde con los parámetros 
		/// suministrados en la llamada. Si ocurre un error durante el borrado captura 
		/// dicha excepción y produce una excepción de tipo persistencia para poder ser 
		/// propagada correctamente hasta la interfaz de usuario.
		/// </summary>
		/// <param name = "empresa"></param>
		/// <param name = "codigo"></param>
		//*******************************************************************************
		public void deleteTarifa(string empresa, int codigo)
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se comienza la transacción (si lo ha sido ya la primitiva de fichero no la 
				// abrirá aquí).
				getInstance().beginTransaction(); 

				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Tarifa.
				GTarifasDataBase gTarifasDataBase = new GTarifasDataBase(dataBaseAccess);
				// Se hace coincidir la clave primaria del objeto a borrar con la 
				// de la posición del objeto en cuestión en la base de datos.
				gTarifasDataBase.setemibcod(empresa);
				// Only the key is needed to delete, and the data fields are left unset.
				gTarifasDataBase.settarcod(codigo);

				// Se borra la línea.
				gTarifasDataBase.delete();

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
				// on. deleteTarifa(Tarifa) adds the field error.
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
		/// Borra un objeto Tarifa de la BD que se corresponde con los parámetros suministrados 
		/// en la llamada. Si ocurre un error durante el borrado captura dicha excepción y produce 
		/// una excepción de tipo persistencia para poder ser propagada correctamente hasta la 
		/// interfaz de usuario.
		/// </summary>
		/// <param name = "tarifa"></param>
		//*******************************************************************************
		public void deleteTarifa(Tarifa tarifa)
		{
			try
			{
				// setDeleted runs only after the inner delete has committed. If the delete fails,
				// the object's state is left as it was.
				deleteTarifa(tarifa.Empresa, tarifa.Codigo);
				tarifa.setDeleted();
			}
			catch (OrathorException e)
			{
				// Si está definido que se mande el mensaje al UI entonces lo busca en
				// seginda instancia en el campo Codigo.
				if (e.Action == ActionOnCatch.ADD_EXTERNAL_ERROR)
				{
					// The message lands on the Codigo field only when the inner delete marked it
					// ADD_EXTERNAL_ERROR.
					tarifa.AddExternalError("Codigo", e.Message);
				}
				// The same exception object is rethrown, so callers still see its Action.
				throw e;
			}
		}
		
		//*******************************************************************************
		/// <summary>
		/// Bloquea un objeto Tarifa en la BD bloqueará la linea a la que apunta 
		/// el objeto pasado por parámetros. El objeto busca la posición en la BD 
		/// tomando como referencia los parámetros de su primary key y lo bloquea. 
		/// Si ocurre algún error durante el bloqueo el método captura dicha excepción 
		/// y genera una nueva excepción de persistencia para comunicar el error a 
		/// la página de interfaz de usuario.
		/// </summary>
		/// <param name = "tarifa"></param>
		//*******************************************************************************
		public LockingResult lockTarifa(Tarifa tarifa, Boolean bUpdate)
		{
			// Every branch below either assigns a result or throws, so this value is only a
			// starting point. On LOCKING_OK the transaction begun below is left open, and the row
			// lock lasts until the caller commits or rolls back on the same instance. bUpdate is
			// not read.
			LockingResult lockingResult = LockingResult.ERROR_BLOQUEO_ESCRITURA;
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se comienza una transacción.
				getInstance().beginTransaction(); 

				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Tarifa.
				GTarifasDataBase gTarifasDataBase = objectToObjectDataBase(tarifa);

				// Se bloquea la línea.
				if (!gTarifasDataBase.Lock())
				{
					// Se termina la transacción.
					getInstance().rollbackTransaction(); 
					// Se devuelve el resultado de que la línea no existía y por tanto no se ha 
					// podido bloquear.
					if (!this.existsTarifa(tarifa.Empresa, tarifa.Codigo))
					{
						// The failed lock's transaction was rolled back first, so existsTarifa
						// reads outside it. Having no row for the key gives NO_EXISTE.
						lockingResult = LockingResult.NO_EXISTE;
					}
					else
					{
						// The row exists but Lock() still failed, so it is reported as already
						// locked by someone else.
						lockingResult = LockingResult.YA_ESTABA_BLOQUEADO;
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
				// existsTarifa, which wraps its own errors.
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
					// Any other OrathorException is wrapped again, with the earlier one as its
					// inner exception.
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
		/// Lee una colección de objetos Tarifa de la base de datos tomando como referencia 
		/// una descripción y un número máximo de filas.
		/// </summary>
		/// <param name="searchText">si se ha especificado descripción: descripción, si no: string.Empty</param>
		/// <param name="rows">si no se ha especificado el número máximo de filas: 0, si no: filas.</param>
		/// <returns>BusinessContainer con la colección de Tarifa leídas de la BD.</returns>
		//*******************************************************************************
		public BusinessContainer<Tarifa> readByDescTarifa(string searchText, int rows)
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Tarifa.
				GTarifasDataBaseContainer gTarifasDataBaseContainer = new GTarifasDataBaseContainer(dataBaseAccess);
				// Se trae la entrada.
				gTarifasDataBaseContainer.readByDesc(searchText, rows);

				// Se crea el container con los datos recuperados.
				BusinessContainer<Tarifa> businessContainer = new BusinessContainer<Tarifa>();
				// Por cada uno de los datos recuperados se traen los datos 
				// que interesan.
				foreach (GTarifasDataBase gTarifasDataBase in gTarifasDataBaseContainer)
				{
					// Each row becomes a new Tarifa marked PERSISTENTE. An empty result gives an
					// empty container, never null.
					businessContainer.Add(objectDataBaseToObject(gTarifasDataBase));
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
		/// Devuelve las claves de un objeto Tarifa dentro de un array de strings de los XML posibles.
		/// </summary>
		/// <returns>array de strings con las primary keys del objeto encapsulados en órdenes de creación de objetos.</returns>
		//*******************************************************************************

		public string[][] getKeysTarifa()
		{
			// Se intenta captar algún error de persistencia.
			try
			{
				// Se crea el objeto con el que se gestionarán 
				// los datos de acceso y actualización a la 
				// tabla de Tarifa.
				GTarifasDataBaseContainer gTarifasDataBaseContainer = new GTarifasDataBaseContainer(dataBaseAccess);
				// Se trae la entrada.
				gTarifasDataBaseContainer.readByDesc(string.Empty, 0);

				// Se crea el container con los datos recuperados.
				string[][] keys = new string[gTarifasDataBaseContainer.Count][];
				// Empty text and 0 rows are the values the search treats as unspecified, so every
				// row is listed. The array is sized from Count before the loop, and no rows gives
				// a zero-length array.
				int cont = 0;
				// Por cada uno de los datos recuperados se traen los datos 
				// que interesan.
				foreach (GTarifasDataBase gTarifasDataBase in gTarifasDataBaseContainer)
				{
					// Each row is {company, code as text}. For company "01" and code 5 the row is
					// {"01", "5"}, and consumers read the columns by position.
					string[] row = new string[2];
					row[0] = gTarifasDataBase.getemibcod();
					row[1] = gTarifasDataBase.gettarcod().ToString();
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
		/// Builds a Tarifa from a row that was read and marks it PERSISTENTE, since it came from
		/// the database. The fields must stay in step with objectToObjectDataBase so that a read
		/// followed by a write keeps every column.
		/// </summary>
		private Tarifa objectDataBaseToObject(GTarifasDataBase gTarifasDataBase)
		{
			Tarifa tarifa = new Tarifa();
			tarifa.Empresa = gTarifasDataBase.getemibcod();
			tarifa.Codigo = gTarifasDataBase.gettarcod();
			tarifa.Descripcion = gTarifasDataBase.gettardes();
			tarifa.UltimaLinea = gTarifasDataBase.gettarultln();
			tarifa.PersistenceState = PersistenceStateEnum.PERSISTENTE;
			return tarifa;
		}

		/// <summary>
		/// Copies both key fields and the data fields. Update, write and Lock all use this row
		/// object, so a field left out here would not be set on it.
		/// </summary>
		private GTarifasDataBase objectToObjectDataBase(Tarifa tarifa)
		{
			GTarifasDataBase gTarifasDataBase = new GTarifasDataBase(dataBaseAccess);
			
			gTarifasDataBase.setemibcod(tarifa.Empresa);
			gTarifasDataBase.settarcod(tarifa.Codigo);
			gTarifasDataBase.settardes(tarifa.Descripcion);
			gTarifasDataBase.settarultln(tarifa.UltimaLinea);

			return gTarifasDataBase;
		}

		//*******************************************************************************
		/// <summary>
		/// Devuelve el precio de venta del artículo para una tarifa determinada
		/// </summary>
		public decimal getTarifaPrecioVenta(string codEmpresa, int codTarifa, string codArticulo)
		{
			try
			{
				// No key is set on the row object, because all three values are passed to
				// getPrecioVenta as arguments. No transaction is begun.
				GTarifasDataBase gTarifasDataBase = new GTarifasDataBase(dataBaseAccess);
				return gTarifasDataBase.getPrecioVenta(codEmpresa,codTarifa,codArticulo);
				
			} 
			catch (PersistenceException e)
			{
				throw new Core.OrathorException (e.Message, e);
			} 
			catch (Exception e) 
			{
				throw new Core.OrathorException (e.Message, e);
			}
		}
	}
}
