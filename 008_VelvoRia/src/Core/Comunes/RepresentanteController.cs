/*
 * Maps Representante business objects to and from GRepresDataBase records and runs their reads,
 * writes, updates, deletes, locks and searches against the shared dataBaseAccess. Each operation
 * builds a GRepresDataBase and either sets only the key fields emibcod (empresa) and repccod
 * (codigo) or copies every field through objectToObjectDataBase, then calls one persistence method
 * on it. Changing operations run between beginTransaction and commitTransaction on getInstance()
 * and roll back when an exception is caught. Exceptions caught inside the try blocks are rethrown
 * wrapped in an OrathorException, and successful saves set the object's PersistenceState to
 * Persisted.
 */
using System;
using System.Linq;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Core;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.Comunes
{
    class RepresentanteController : BaseController
    {
        public RepresentanteController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

		/// <summary>
		/// Returns a new Representante without touching the database; it is not marked Persisted
		/// here.
		/// </summary>
		public Representante createRepresentante()
		{
			return new Representante();
		}

		/// <summary>
		/// Checks by the key pair (empresa, codigo) without opening a transaction, which lets
		/// lockRepresentante call it after rolling back its own.
		/// </summary>
		public bool existsRepresentante(string empresa,int codigo)
		{
			try
			{
				GRepresDataBase gRepresDataBase = new GRepresDataBase(dataBaseAccess);
				gRepresDataBase.setemibcod(empresa);
				gRepresDataBase.setrepccod(codigo);
				return gRepresDataBase.exists();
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
		/// Returns null when no row matches the key, otherwise a Representante filled from the row
		/// and marked Persisted.
		/// </summary>
		public Representante readRepresentante(string empresa,int codigo)
		{
			try
			{
				GRepresDataBase gRepresDataBase = new GRepresDataBase(dataBaseAccess);
				gRepresDataBase.setemibcod(empresa);
				gRepresDataBase.setrepccod(codigo);
					
				if (!gRepresDataBase.read())
				{
					return null;
				}
				else
				{
					Representante representante = objectDataBaseToObject(gRepresDataBase);
					return representante;
				}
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
		/// Delegates to the object's own IsValid; a null representante throws here, and in update
		/// and write this call sits outside the try, so that exception is not wrapped.
		/// </summary>
		public bool isValidRepresentante(Representante representante)
		{
			return representante.IsValid();
		}

		/// <summary>
		/// When the object is invalid the method returns without writing or raising anything, so a
		/// caller cannot tell from the result whether the update happened.
		/// </summary>
		public void updateRepresentante(Representante representante)
		{
			if (isValidRepresentante(representante))
			{
				try
				{
					getInstance().beginTransaction();
					GRepresDataBase gRepresDataBase = objectToObjectDataBase(representante);
					gRepresDataBase.update();

					getInstance().commitTransaction();
					// The state is set only after the commit succeeds, so a failed update leaves
					// the object's previous state.
					representante.PersistenceState = PersistenceStateEnum.Persisted;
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

		public void writeRepresentante(Representante representante)
		{
			if (isValidRepresentante(representante))
			{
				try
				{
					getInstance().beginTransaction();
					GRepresDataBase gRepresDataBase = objectToObjectDataBase(representante);
					gRepresDataBase.write();
					getInstance().commitTransaction();
					representante.PersistenceState = PersistenceStateEnum.Persisted;
				}
				catch (PersistenceException ex)
				{
					getInstance().rollbackTransaction();
					// A persistence error flagged PropagateToUI is attached to the object's Codigo
					// field and carried on as ShowOnUI; any other persistence error is marked
					// ShowOnLog.
					ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.ShowOnUI : ActionOnCatch.ShowOnLog;
					if (ex.PropagateToUI)
					{
						representante.AddExternalError("Codigo",ex.Message);
					}
					throw new OrathorException(ex.Message, ex, action);
				}
				catch (Exception ex)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Deletes by key alone in its own transaction; the object overload below delegates here.
		/// </summary>
		public void deleteRepresentante(string empresa,int codigo)
		{
			try
			{
				getInstance().beginTransaction();
				GRepresDataBase gRepresDataBase = new GRepresDataBase(dataBaseAccess);
				gRepresDataBase.setemibcod(empresa);
				gRepresDataBase.setrepccod(codigo);
				gRepresDataBase.delete();
				getInstance().commitTransaction();
			}
			catch (PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				bool RepresentanteNoEncontrado = ex.PropagateToUI;
				throw new OrathorException(ex.Message, ex);
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
		}

		public void deleteRepresentante(Representante representante)
		{
			try
			{
				deleteRepresentante( representante.Empresa,  representante.Codigo);
				// setDeleted runs only after the delete committed; on failure the object keeps its
				// state.
				representante.setDeleted();
			}
			catch (OrathorException nex)
			{
				// Only errors whose action is ShowOnUI are attached to the Codigo field before the
				// exception is rethrown.
				if (nex.Action == ActionOnCatch.ShowOnUI)
				{
					representante.AddExternalError("Codigo",nex.Message);
				}
				throw nex;
			}
		}

		/// <summary>
		/// Tries to lock the row described by the object inside a new transaction; on success that
		/// transaction is left open, as this method neither commits nor rolls it back.
		/// </summary>
		public LockingResult lockRepresentante(Representante representante, bool bUpdate)
		{
			LockingResult result = LockingResult.Success;
			try
			{
				getInstance().beginTransaction();
				GRepresDataBase gRepresDataBase = objectToObjectDataBase(representante);
				if (!gRepresDataBase.Lock())
				{
					// The failed lock's transaction is rolled back before existsRepresentante
					// runs, and the existence check then chooses EntityRemoved when the row is
					// gone or EntityLocked when it is still there.
					getInstance().rollbackTransaction();
					if (!existsRepresentante(representante.Empresa,representante.Codigo))
					{
						result = LockingResult.EntityRemoved;
					}
					else
					{
						result = LockingResult.EntityLocked;
					}
				}
				else
				{
				    result = LockingResult.Success;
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
				// An OrathorException can come from any call in the try, such as
				// existsRepresentante; when its message contains the Oracle code ORA-00054 it
				// yields EntityLocked instead of an error.
				if (!ex.Message.Contains("ORA-00054"))
				{
					throw new OrathorException(ex.Message, ex);
				}
				result = LockingResult.EntityLocked;
			}
			catch (Exception ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException(ex.Message, ex);
			}
			return result;
		}

		/// <summary>
		/// Passes the caller's search text and row count to readByDesc and converts each record to
		/// a Persisted Representante in the order the container yields them.
		/// </summary>
		public BusinessContainer<Representante> readByDescRepresentante(string searchText, int rows)
		{
			try
			{
				GRepresDataBaseContainer gRepresDataBaseContainer = new GRepresDataBaseContainer(dataBaseAccess);
				gRepresDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<Representante> container = new BusinessContainer<Representante>();

				foreach (GRepresDataBase gRepresDataBase in gRepresDataBaseContainer)
				{
					container.Add(objectDataBaseToObject(gRepresDataBase));
				}
				return container;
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

		public string[][] getKeysRepresentante()
		{
			try
			{
				GRepresDataBaseContainer gRepresDataBaseContainer = new GRepresDataBaseContainer(dataBaseAccess);
				gRepresDataBaseContainer.readByDesc(string.Empty,0);
				// The array is sized from Count before iterating, so each record fills exactly one
				// slot holding empresa and codigo as text.
				string[][] keys = new string[gRepresDataBaseContainer.Count][];

				int i = 0;
				foreach (GRepresDataBase gRepresDataBase in gRepresDataBaseContainer)
				{
					string[] key = new string[2];
					key[0] = gRepresDataBase.getemibcod();
					key[1] = gRepresDataBase.getrepccod().ToString();					
					keys[i] = key;
					i++;
				}
				return keys;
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
        /// Copies all eight columns into a new object and marks it Persisted, since it reflects a
        /// stored row.
        /// </summary>
        private Representante objectDataBaseToObject(GRepresDataBase gRepresDataBase)
        {
            Representante representante = new Representante();
            representante.Empresa=gRepresDataBase.getemibcod();
            representante.Codigo=gRepresDataBase.getrepccod();
            representante.Nombre=gRepresDataBase.getrepnom();
            representante.Direccion=gRepresDataBase.getrepdir();
            representante.CodPostal=gRepresDataBase.getrepcpc();
            representante.Telefono=gRepresDataBase.getreptfn();
            representante.Nif=gRepresDataBase.getrepnif();
            representante.FechaUltimaVta=gRepresDataBase.getrepuvta();
            representante.PersistenceState = PersistenceStateEnum.Persisted;
            return representante;
        }

        /// <summary>
        /// Copies every field, key included, so update, write and Lock all act on the row named by
        /// Empresa and Codigo.
        /// </summary>
        private GRepresDataBase objectToObjectDataBase(Representante representante)
        {
            GRepresDataBase gRepresDataBase = new GRepresDataBase(dataBaseAccess);
            gRepresDataBase.setemibcod(representante.Empresa);
            gRepresDataBase.setrepccod(representante.Codigo);
            gRepresDataBase.setrepnom(representante.Nombre);
            gRepresDataBase.setrepdir(representante.Direccion);
            gRepresDataBase.setrepcpc(representante.CodPostal);
            gRepresDataBase.setreptfn(representante.Telefono);
            gRepresDataBase.setrepnif(representante.Nif);
            gRepresDataBase.setrepuvta(representante.FechaUltimaVta);
            return gRepresDataBase;
        }
    }
}
