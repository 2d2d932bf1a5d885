/*
 * Manages currency configuration records, each keyed by an origin and a destination currency code
 * and holding a sign. Each public method builds a GMonConfDataBase or GMonConfDataBaseContainer
 * over the inherited dataBaseAccess, sets the key codes, and runs one persistence call. Rows are
 * turned into MonedaConfiguracion objects by objectDataBaseToObject, and objects are turned back
 * into rows by objectToObjectDataBase. Write, update, delete and lock run inside a transaction
 * from getInstance(), which is rolled back when an exception is caught. Write and update run
 * isValidMonedaConfiguracion first, so its checks, including a database existence query for new
 * objects, come before the transaction starts.
 */
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Comunes;

namespace VelvoRia.Core.Comunes
{
	/// <summary>
	/// Uses the dataBaseAccess field and getInstance() inherited from BaseController for all
	/// database and transaction work.
	/// </summary>
	class MonedaConfiguracionController : BaseController
	{
		#region Constructors

		public MonedaConfiguracionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
		{
		}
		#endregion

		/// <summary>
		/// Only constructs the business object; nothing is read from or written to the database.
		/// </summary>
		public MonedaConfiguracion createMonedaConfiguracion()
		{
			return new MonedaConfiguracion();
		}
		/// <summary>
		/// Returns true when a row matches both codes exactly. Persistence and other exceptions are
		/// rethrown as OrathorException, with the original kept as the inner exception.
		/// </summary>
		public bool existsMonedaConfiguracion(string monedaOrigen, string monedaDestino)
		{
			try
			{
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
				objMonedaConfiguracionDataBase.setMonCodO(monedaOrigen);
				objMonedaConfiguracionDataBase.setMonCodD(monedaDestino);
				return objMonedaConfiguracionDataBase.exists();
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}

		}
		/// <summary>
		/// Returns true if the code appears as the origin of any row, or else as the destination of
		/// any row. Example: a code stored only as the destination of one pair fails the first
		/// check, passes the second, and returns true.
		/// </summary>
		public bool existsMonedaConfiguracion(string moneda)
		{
			try
			{

				bool existsMoneda = false;
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
				objMonedaConfiguracionDataBase.setMonCodO(moneda);
				if (objMonedaConfiguracionDataBase.existsByMonedaOrigen(moneda))
				{
					existsMoneda = true;
				}
				if (!existsMoneda)
				{
					// The origin is reset to empty so the reused lookup object carries only the
					// destination code for the second query.
					objMonedaConfiguracionDataBase.setMonCodO(string.Empty);
					objMonedaConfiguracionDataBase.setMonCodD(moneda);
					if (objMonedaConfiguracionDataBase.existsByMonedaDestino(moneda))
					{
						existsMoneda = true;
					}
				}
				return existsMoneda;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}

		}
		/// <summary>
		/// The argument is dereferenced outside any try block, so a null object raises
		/// NullReferenceException rather than OrathorException.
		/// </summary>
		public bool existsMonedaConfiguracion(MonedaConfiguracion objMonedaConfiguracion)
		{
			return existsMonedaConfiguracion(objMonedaConfiguracion.MonedaOrigen, objMonedaConfiguracion.MonedaDestino);
		}
		public int countMonedaConfiguracion(string searchText)
		{
			try
			{
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
				// Passes an empty destination, the same value
				// readMonedaConfiguracionPagination(searchText, begin, end) uses, so this count
				// and that page query use matching arguments.
				return objMonedaConfiguracionDataBase.count(string.Empty, searchText);
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}

		}
		/// <summary>
		/// Takes the same destination and search arguments as the four-argument
		/// readMonedaConfiguracionPagination, so the two can be used together for paging.
		/// </summary>
		public int countMonedaConfiguracion(string monedaDestino, string searchText)
		{
			try
			{
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
				return objMonedaConfiguracionDataBase.count(monedaDestino, searchText);
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}

		}
		public MonedaConfiguracion readMonedaConfiguracion(string monedaOrigen, string monedaDestino)
		{
			try
			{
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
				objMonedaConfiguracionDataBase.setMonCodO(monedaOrigen);
				objMonedaConfiguracionDataBase.setMonCodD(monedaDestino);
				// A missing pair yields null rather than an exception, so callers must check the
				// result.
				if (!objMonedaConfiguracionDataBase.read()) return null;

				MonedaConfiguracion monedaConfiguracion = objectDataBaseToObject(objMonedaConfiguracionDataBase);

				return monedaConfiguracion;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Errors from an earlier validation are cleared first, so only the errors from this run
		/// stay on the object.
		/// </summary>
		public bool isValidMonedaConfiguracion(MonedaConfiguracion monedaConf)
		{
			monedaConf.CleanExternalErrors();
			bool validResult = true;
			// Example: origin "X" and destination "X" adds an error under "MonedaOrigen". A null
			// MonedaOrigen would throw here.
			if (monedaConf.MonedaOrigen.Equals(monedaConf.MonedaDestino))
			{
				monedaConf.AddExternalError("MonedaOrigen", "La moneda origen y destino es la misma");
				validResult = false;
			}

			// The duplicate check runs only for New objects, so an existing record being edited is
			// not reported as a duplicate of itself.
			if (monedaConf.PersistenceState.Equals(PersistenceStateEnum.New) && existsMonedaConfiguracion(monedaConf.MonedaOrigen, monedaConf.MonedaDestino))
			{
				monedaConf.AddExternalError("MonedaOrigen", "La configuracion de moneda ya existe");
				validResult = false;
			}
			// Returns false if the object's own IsValid fails or if either check above failed;
			// both error messages may be added in one call.
			return monedaConf.IsValid() && validResult;

		}
		/// <summary>
		/// When validation fails, this method returns without throwing, and the validation errors
		/// stay on the object.
		/// </summary>
		public void updateMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
		{
			if (isValidMonedaConfiguracion(monedaConfiguracion))
				try
				{
					getInstance().beginTransaction();
					GMonConfDataBase objMonedaConfiguracionDataBase = objectToObjectDataBase(monedaConfiguracion);
					objMonedaConfiguracionDataBase.update();
					getInstance().commitTransaction();
					// The state is marked Unchanged only after the commit succeeds, so a failed
					// update leaves the object's state as it was.
					monedaConfiguracion.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (PersistenceException PE)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(PE.Message, PE);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
		}

		public void writeMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
		{
			if (isValidMonedaConfiguracion(monedaConfiguracion))
				try
				{
					getInstance().beginTransaction();
					GMonConfDataBase monedaConfiguracionDataBase = objectToObjectDataBase(monedaConfiguracion);
					monedaConfiguracionDataBase.write();
					getInstance().commitTransaction();
					monedaConfiguracion.PersistenceState = PersistenceStateEnum.Unchanged;
				}
				catch (PersistenceException PE)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(PE.Message, PE);
				}
				catch (System.Exception e)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			else
			{
				// Unlike update, invalid input here adds a generic error and throws an
				// OrathorException with no message.
				monedaConfiguracion.AddExternalError(string.Empty, "Objeto Inválido");
				throw new OrathorException();
			}
		}
		/// <summary>
		/// Deletes by key pair inside its own transaction.
		/// </summary>
		public void deleteMonedaConfiguracion(string monedaOrigen, string monedaDestino)
		{

			try
			{
				this.getInstance().beginTransaction();
				GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);

				objMonedaConfiguracionDataBase.setMonCodO(monedaOrigen);
				objMonedaConfiguracionDataBase.setMonCodD(monedaDestino);
				objMonedaConfiguracionDataBase.delete();
				this.getInstance().commitTransaction();
			}
			catch (PersistenceException PE)
			{
				this.getInstance().rollbackTransaction();
				// The PropagateToUI flag on the persistence error decides which display action the
				// rethrown exception carries.
				ActionOnCatch action = PE.PropagateToUI ? ActionOnCatch.PopUpMessage : ActionOnCatch.ShowMessage;
				throw new OrathorException(PE.Message, PE, action);
			}
			catch (System.Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Wraps the key-based delete and marks the object deleted only after that call returns
		/// without throwing.
		/// </summary>
		public void deleteMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion)
		{

			try
			{
				deleteMonedaConfiguracion(monedaConfiguracion.MonedaOrigen, monedaConfiguracion.MonedaDestino);
				monedaConfiguracion.setDeleted();
			}
			catch (OrathorException e)
			{
				// Errors meant for a pop-up are also attached to the object under the "Codigo" key
				// before the exception is rethrown.
				if (e.Action == ActionOnCatch.PopUpMessage)
					monedaConfiguracion.AddExternalError("Codigo", e.Message);
				throw e;
			}
		}

		public LockingResult lockMonedaConfiguracion(MonedaConfiguracion monedaConfiguracion, bool bUpdate)
		{
			LockingResult result = LockingResult.Unexpected;
			try
			{
				// When the lock succeeds, the transaction is neither committed nor rolled back
				// here, so it stays open after this method returns with Logged.
				this.getInstance().beginTransaction();
				GMonConfDataBase objMonedaConfiguracionDataBase = objectToObjectDataBase(monedaConfiguracion);

				if (!objMonedaConfiguracionDataBase.Lock())
				{
					// The rollback happens before the existence query, so that query runs outside
					// the failed lock's transaction.
					this.getInstance().rollbackTransaction();
					// A failed lock is reported as Removed when the pair no longer exists, and as
					// Locked when it is still there.
					if (!existsMonedaConfiguracion(monedaConfiguracion.MonedaOrigen, monedaConfiguracion.MonedaDestino))
						result = LockingResult.Removed;
					else
						result = LockingResult.Locked;
				}
				else
				{
					result = LockingResult.Logged;
				}
			}
			catch (PersistenceException PE)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(PE.Message, PE);
			}
			catch (OrathorException ex)
			{
				this.getInstance().rollbackTransaction();
				// An OrathorException whose message contains the Oracle code ORA-00054 is turned
				// into a Locked result instead of being rethrown.
				if (!ex.Message.Contains("ORA-00054"))
					throw new OrathorException(ex.Message, ex);
				else
					result = LockingResult.Locked;
			}
			catch (System.Exception e)
			{
				this.getInstance().rollbackTransaction();
				throw new OrathorException(e.Message, e);
			}
			return result;
		}

		/// <summary>
		/// Returns at most the number of rows the container reads for the search text. Unlike the
		/// other list reads, it does not add currency details and does not call SetUnchanged.
		/// </summary>
		public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracion(string searchText, int rows)
		{
			try
			{
				GMonConfDataBaseContainer container = new GMonConfDataBaseContainer(dataBaseAccess);
				container.readByDesc(searchText, rows);

				BusinessContainer<MonedaConfiguracion> businessArray = new BusinessContainer<MonedaConfiguracion>();

				foreach (GMonConfDataBase objMonedaConfiguracionDataBase in container)
				{
					businessArray.Add(objectDataBaseToObject(objMonedaConfiguracionDataBase));
				}
				return businessArray;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracionPagination(string searchText, int begin, int end)
		{
			try
			{
				GMonConfDataBaseContainer container = new GMonConfDataBaseContainer(dataBaseAccess);
				// An empty destination argument is passed, matching
				// countMonedaConfiguracion(searchText).
				container.readPagination(string.Empty, searchText, begin, end);

				BusinessContainer<MonedaConfiguracion> businessArray = new BusinessContainer<MonedaConfiguracion>();

				foreach (GMonConfDataBase objMonedaConfiguracionDataBase in container)
				{
					MonedaConfiguracion business = objectDataBaseToObject(objMonedaConfiguracionDataBase);
					// Description, symbol and units are copied from the origin currency. If
					// getMonedaByCodigo returns null, those fields are left unset and the record
					// is still added.
					Moneda moneda = getInstance().getMonedaByCodigo(business.MonedaOrigen);
					if (moneda != null)
					{
						business.DescripcionMoneda = moneda.Descripcion;
						business.Simbolo = moneda.Simbolo;
						business.Unidades = moneda.Unidades;
					}
					businessArray.Add(business);
				}
				return businessArray;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		/// <summary>
		/// Fills the same fields as the three-argument pagination and also sets separate origin and
		/// destination descriptions.
		/// </summary>
		public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracionPagination(string monedaDestino, string searchText, int begin, int end)
		{
			try
			{
				GMonConfDataBaseContainer container = new GMonConfDataBaseContainer(dataBaseAccess);
				container.readPagination(monedaDestino, searchText, begin, end);

				BusinessContainer<MonedaConfiguracion> businessArray = new BusinessContainer<MonedaConfiguracion>();

				foreach (GMonConfDataBase objMonedaConfiguracionDataBase in container)
				{
					MonedaConfiguracion business = objectDataBaseToObject(objMonedaConfiguracionDataBase);
					Moneda moneda = getInstance().getMonedaByCodigo(business.MonedaOrigen);
					if (moneda != null)
					{
						business.MonedaOrigenDesc = moneda.Descripcion;
						business.DescripcionMoneda = moneda.Descripcion;
						business.Simbolo = moneda.Simbolo;
						business.Unidades = moneda.Unidades;
					}
					// Only the description is taken from the destination currency; symbol and
					// units always come from the origin.
					moneda = getInstance().getMonedaByCodigo(business.MonedaDestino);
					if (moneda != null)
					{
						business.MonedaDestinoDesc = moneda.Descripcion;
					}
					businessArray.Add(business);
				}
				return businessArray;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		public BusinessContainer<MonedaConfiguracion> readMonedaConfiguracion(string monedaDestino, string searchText, int rows)
		{
			try
			{
				GMonConfDataBaseContainer container = new GMonConfDataBaseContainer(dataBaseAccess);
				container.readByMonedaDestino(monedaDestino, searchText, rows);

				BusinessContainer<MonedaConfiguracion> businessArray = new BusinessContainer<MonedaConfiguracion>();

				foreach (GMonConfDataBase objMonedaConfiguracionDataBase in container)
				{
					MonedaConfiguracion business = objectDataBaseToObject(objMonedaConfiguracionDataBase);
					Moneda moneda = getInstance().getMonedaByCodigo(business.MonedaOrigen);
					if (moneda != null)
					{
						business.DescripcionMoneda = moneda.Descripcion;
						business.Simbolo = moneda.Simbolo;
						business.Unidades = moneda.Unidades;
					}
					businessArray.Add(business);
				}
				// Only this list read resets the container's change tracking after filling it.
				businessArray.SetUnchanged();
				return businessArray;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		public string[][] getKeysMonedaConfiguracion()
		{
			try
			{
				GMonConfDataBaseContainer container = new GMonConfDataBaseContainer(dataBaseAccess);
				// Reads with an empty search text and a row argument of 0.
				container.readByDesc(string.Empty, 0);

				// The array is sized to the number of rows read, and each entry is a two-element
				// {origin, destination} pair. Example: two rows give two pairs in container order.
				string[][] keysArray = new string[container.Count][];
				int cont = 0;
				foreach (GMonConfDataBase objMonedaConfiguracionDataBase in container)
				{
					keysArray[cont] = new string[] { objMonedaConfiguracionDataBase.getMonCodO(), objMonedaConfiguracionDataBase.getMonCodD() };
					cont++;
				}
				return keysArray;
			}
			catch (PersistenceException PE)
			{
				throw new OrathorException(PE.Message, PE);
			}
			catch (System.Exception e)
			{
				throw new OrathorException(e.Message, e);
			}
		}
		private MonedaConfiguracion objectDataBaseToObject(GMonConfDataBase gMonConfDataBase)
		{
			MonedaConfiguracion monedaConfiguracion = new MonedaConfiguracion();
			monedaConfiguracion.MonedaOrigen = gMonConfDataBase.getMonCodO();
			monedaConfiguracion.MonedaDestino = gMonConfDataBase.getMonCodD();
            // A null or empty stored sign becomes "/", so every object read from the database has
            // a non-empty Signo.
            monedaConfiguracion.Signo = string.IsNullOrEmpty(gMonConfDataBase.getMonSigno()) ? "/" : gMonConfDataBase.getMonSigno();

			// Objects loaded from the database are marked Unchanged, so isValidMonedaConfiguracion
			// skips the duplicate check for them.
			monedaConfiguracion.PersistenceState = PersistenceStateEnum.Unchanged;
			return monedaConfiguracion;
		}
		/// <summary>
		/// Builds a new row object from the key codes and sign; write, update and lock all use it
		/// before their database call.
		/// </summary>
		private GMonConfDataBase objectToObjectDataBase(MonedaConfiguracion monedaConfiguracion)
		{
			GMonConfDataBase objMonedaConfiguracionDataBase = new GMonConfDataBase(dataBaseAccess);
			objMonedaConfiguracionDataBase.setMonCodO(monedaConfiguracion.MonedaOrigen);
			objMonedaConfiguracionDataBase.setMonCodD(monedaConfiguracion.MonedaDestino);
			objMonedaConfiguracionDataBase.setMonSigno(monedaConfiguracion.Signo);

			return objMonedaConfiguracionDataBase;
		}
	}

}
