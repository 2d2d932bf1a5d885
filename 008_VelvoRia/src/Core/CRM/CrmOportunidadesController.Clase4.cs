/*
 * Business-layer operations for three related lookup records, each mapped between a business
 * object and a database row object. Reads, counts and paged searches create a fresh row or
 * container on the shared dataBaseAccess and convert each loaded row through an overloaded
 * objectDataBaseToObject. Writes, updates, deletes and locks are wrapped in a transaction obtained
 * from getInstance(). Every persistence or other failure leaves as an OrathorException that
 * carries the original message and inner exception. The lock methods turn a refused lock into a
 * LockingResult value instead of an exception, so callers can tell a row that is in use from one
 * that is gone.
 */
using System;
using System.Collections;
using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Utils;
using VelvoRia.Persistence.CRM;

namespace VelvoRia.Core.CRM
{
	internal partial class CrmOportunidadesController: BaseController
	{
		/// <summary>
		/// Loads one record by its two-part key. Both ids are set on a new row object before
		/// read(). A false result from read() returns null rather than throwing, so callers must
		/// check for null. A found row goes through objectDataBaseToObject, which marks the result
		/// as Persisted.
		/// </summary>
		public CrmOportunidadesClase3Sub readCrmOportunidadesClase3Sub(long clase3,long subClase3)
		{
		  try
		  {
            CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3(clase3);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3SUB(subClase3);

			if (!(crmOportunidadesClase3SubDataBase.read()))
				return null;

			CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = objectDataBaseToObject(crmOportunidadesClase3SubDataBase);
			return crmOportunidadesClase3Sub;
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			// Both catch branches rethrow with the same message and the caught exception as inner,
			// so callers only need to handle OrathorException.
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// Counts matching rows without opening a transaction. The search text is passed to
		/// countByFilter unchanged, and how it is matched is decided there.
		/// </summary>
		public int countCrmOportunidadesClase3SubByFilter(string searchText)
		{
		  try
		  {
			CrmOportunidadesClase3SubDataBaseContainer crmOportunidadesClase3SubDataBaseContainer = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
			return (crmOportunidadesClase3SubDataBaseContainer.countByFilter(searchText));
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// Returns one page of matches. A new container loads the rows for searchText and the
		/// begin/end bounds, and each row is converted in enumeration order. When no row matches,
		/// the result is an empty BusinessContainer, not null.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase3Sub> readCrmOportunidadesClase3SubByFilterPagination(string searchText, int begin, int end)
		{
		  try
		  {
			CrmOportunidadesClase3SubDataBaseContainer crmOportunidadesClase3SubDataBaseContainer = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
			crmOportunidadesClase3SubDataBaseContainer.readByFilterAndPagination(searchText, begin, end);

			BusinessContainer<CrmOportunidadesClase3Sub> crmOportunidadesPago = new BusinessContainer<CrmOportunidadesClase3Sub>();

			IEnumerator enumerator = crmOportunidadesClase3SubDataBaseContainer.GetEnumerator();

			while(enumerator.MoveNext())
			{
			  // The cast expects every element to be a CrmOportunidadesClase3SubDataBase. Any
			  // other element type raises InvalidCastException, which the generic catch below
			  // wraps.
			  CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = (CrmOportunidadesClase3SubDataBase)enumerator.Current;
			  crmOportunidadesPago.Add(objectDataBaseToObject(crmOportunidadesClase3SubDataBase));
			}
			return crmOportunidadesPago;
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// An object that fails validation is skipped silently: no exception is raised, nothing is
		/// written and PersistenceState keeps its old value. The validity check sits outside the
		/// try, so a null argument throws NullReferenceException unwrapped, and no transaction has
		/// been opened yet.
		/// </summary>
		public void updateCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
			if (isValidCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub))
			{
			  try
			  {
				this.getInstance().beginTransaction();
				CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = objectToObjectDataBase(crmOportunidadesClase3Sub);
				// Both key parts come from the business object as they are, so the row to update
				// is chosen by Clase3 and SubClase3.
				crmOportunidadesClase3SubDataBase.update();
				this.getInstance().commitTransaction();
				// The state is set to Persisted only after the commit succeeds. On failure the
				// transaction is rolled back and the object keeps its previous state.
				crmOportunidadesClase3Sub.PersistenceState = PersistenceStateEnum.Persisted;
			  }
			  catch(VelvoRia.Persistence.PersistenceException exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			  catch(System.Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			}
		}

		/// <summary>
		/// Same flow as the update, but it calls write(). Both key parts must already be set on the
		/// object, because nothing here generates them. Invalid objects are ignored without an
		/// error.
		/// </summary>
		public void writeCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
			if (isValidCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub))
			{
			  try
			  {
				this.getInstance().beginTransaction();
				CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = objectToObjectDataBase(crmOportunidadesClase3Sub);
				crmOportunidadesClase3SubDataBase.write();
				this.getInstance().commitTransaction();
				crmOportunidadesClase3Sub.PersistenceState=PersistenceStateEnum.Persisted;
			  }
			  catch(VelvoRia.Persistence.PersistenceException exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			  catch(Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			}
		}
		  
		/// <summary>
		/// Delegates entirely to the object's own IsValid(). Update and write call it first and
		/// only go on when it returns true.
		/// </summary>
		public bool isValidCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
      return (crmOportunidadesClase3Sub.IsValid());
		}
		
		/// <summary>
		/// Deletes by the two-part key alone. A row object with only the ids set is enough for
		/// delete(), and the delete is committed in its own transaction.
		/// </summary>
		public void deleteCrmOportunidadesClase3Sub(long clase3,long subClase3)
		{
		  try
		  {
			this.getInstance().beginTransaction();
            CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3(clase3);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3SUB(subClase3);
			crmOportunidadesClase3SubDataBase.delete();
			this.getInstance().commitTransaction();
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			this.getInstance().rollbackTransaction();
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			this.getInstance().rollbackTransaction();
			throw new OrathorException(exception.Message, exception);
		  }
		}
		  
		/// <summary>
		/// setDeleted runs only if the id-based delete returned normally. If the delete throws, the
		/// object is not marked deleted.
		/// </summary>
		public void deleteCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
            this.deleteCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub.Clase3,crmOportunidadesClase3Sub.SubClase3);
            crmOportunidadesClase3Sub.setDeleted();
		}

		/// <summary>
		/// Tries to lock the stored row for this object and returns Correct on success. A refused
		/// lock returns Deleted if the row no longer exists and Locked if it still does. bUpdate is
		/// not read here.
		/// </summary>
		public LockingResult lockCrmOportunidadesClase3Sub(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.Error;
		  try
		  {
				// On success the transaction begun here is neither committed nor rolled back in
				// this method, so it stays open for later calls on the same instance.
				this.getInstance().beginTransaction();
				CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = this.objectToObjectDataBase(crmOportunidadesClase3Sub);
				if(!crmOportunidadesClase3SubDataBase.Lock())
				{
					// The failed lock's transaction is rolled back before the existence check, so
					// that check runs after it has ended.
					this.getInstance().rollbackTransaction();
					if (!this.existsCrmOportunidadesClase3Sub(crmOportunidadesClase3Sub.Clase3, crmOportunidadesClase3Sub.SubClase3))
						lockingResult = LockingResult.Deleted;
					else
						lockingResult=LockingResult.Locked;
				}
				else
				{
					lockingResult=LockingResult.Correct;
				}
			}
			catch(VelvoRia.Persistence.PersistenceException exception)
			  {
					this.getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
			  }
			catch(VelvoRia.Core.OrathorException orathorException)
			  {
				this.getInstance().rollbackTransaction();
				// An OrathorException whose message contains this code ends in
				// LockingResult.Locked instead of being thrown. Any other OrathorException is
				// wrapped once more and rethrown. The exists check inside the try raises
				// OrathorException, so its failures also land here.
				if (!orathorException.Message.Contains("ORA-00054"))
				  throw new OrathorException(orathorException.Message, orathorException);
				else
				  lockingResult=LockingResult.Locked;
			  }
			catch(System.Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			return lockingResult;
		}

		/// <summary>
		/// Loads records through readByDesc with the search text and a rows argument, then converts
		/// each row. How rows limits the result is decided by the container.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase3Sub> readCrmOportunidadesClase3Sub(string searchText, int rows)
		{
			try
			{
				CrmOportunidadesClase3SubDataBaseContainer crmOportunidadesClase3SubDataBaseContainer = new CrmOportunidadesClase3SubDataBaseContainer(dataBaseAccess);
				crmOportunidadesClase3SubDataBaseContainer.readByDesc(searchText, rows);

				BusinessContainer<CrmOportunidadesClase3Sub> crmOportunidadesClase3SubContainer = new BusinessContainer<CrmOportunidadesClase3Sub>();

				IEnumerator enumerator = crmOportunidadesClase3SubDataBaseContainer.GetEnumerator();

				while(enumerator.MoveNext())
				{
				  CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase = (CrmOportunidadesClase3SubDataBase)enumerator.Current;
				  crmOportunidadesClase3SubContainer.Add(objectDataBaseToObject(crmOportunidadesClase3SubDataBase));
				}
				return crmOportunidadesClase3SubContainer;
			}
			catch(VelvoRia.Persistence.PersistenceException orathorException)
			{
				throw new OrathorException(orathorException.Message, orathorException);
			}
			catch(System.Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/// <summary>
		/// Copies the key parts and name from the row. Activo is false only when the stored text
		/// equals "N" exactly. String.Equals is case-sensitive, so "S" gives true and so does "n".
		/// The object is marked Persisted because it came from storage.
		/// </summary>
		private CrmOportunidadesClase3Sub objectDataBaseToObject(CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase) 
		{
			CrmOportunidadesClase3Sub crmOportunidadesClase3Sub = new CrmOportunidadesClase3Sub();

            crmOportunidadesClase3Sub.Clase3 = crmOportunidadesClase3SubDataBase.getIDOPORTUNIDADCLASE3();
            crmOportunidadesClase3Sub.SubClase3 = crmOportunidadesClase3SubDataBase.getIDOPORTUNIDADCLASE3SUB();
            crmOportunidadesClase3Sub.Nombre = crmOportunidadesClase3SubDataBase.getNOMBRE();
			crmOportunidadesClase3Sub.Activo = crmOportunidadesClase3SubDataBase.getACTIVO().Equals("N")?false:true;
			
			crmOportunidadesClase3Sub.PersistenceState = PersistenceStateEnum.Persisted;

			return crmOportunidadesClase3Sub;
		}

		/// <summary>
		/// Builds a new row object on dataBaseAccess with every field taken from the business
		/// object. Activo true is stored as "S" and false as "N", which the reverse mapping reads
		/// back as true and false.
		/// </summary>
		private CrmOportunidadesClase3SubDataBase objectToObjectDataBase(CrmOportunidadesClase3Sub crmOportunidadesClase3Sub)
		{
            CrmOportunidadesClase3SubDataBase crmOportunidadesClase3SubDataBase  = new CrmOportunidadesClase3SubDataBase(dataBaseAccess);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3(crmOportunidadesClase3Sub.Clase3);
            crmOportunidadesClase3SubDataBase.setIDOPORTUNIDADCLASE3SUB(crmOportunidadesClase3Sub.SubClase3);
            crmOportunidadesClase3SubDataBase.setNOMBRE(crmOportunidadesClase3Sub.Nombre);
            crmOportunidadesClase3SubDataBase.setACTIVO(crmOportunidadesClase3Sub.Activo ? "S" : "N");

            return (crmOportunidadesClase3SubDataBase);
		}
		
		#region clase 4
        /// <summary>
        /// Counts records that match both the search text and the active flag. The activo argument
        /// is passed to the container as a bool without conversion.
        /// </summary>
        public int CountOportunidadesClase4ByFiltroAndEstado(string searchText, bool activo)
        {
            try
            {
                CrmOportunidadesClase4DataBaseContainer clase4 = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
                return (clase4.countClase4byFiltroAndEstado(searchText, activo));
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }        

        /// <summary>
        /// Paged read filtered by search text and active flag. Each loaded row is converted with
        /// the Clase4 overload of objectDataBaseToObject, which the compiler picks from the row
        /// type.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4> ReadCrmOportunidadesClase4Pagination(string searchText, bool activo, int begin, int end)
        {
            try
            {
                CrmOportunidadesClase4DataBaseContainer clase4 = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
                clase4.readClase4byFiltroAndEstadoPagination(searchText, activo, begin, end);

                BusinessContainer<CrmOportunidadesClase4> crmOportunidadesClase4 = new BusinessContainer<CrmOportunidadesClase4>();

                IEnumerator enumerator = clase4.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase4DataBase databaseClase4 = (CrmOportunidadesClase4DataBase)enumerator.Current;
                    CrmOportunidadesClase4 businessClase4 = objectDataBaseToObject(databaseClase4);
                    crmOportunidadesClase4.Add(businessClase4);
                }
                return crmOportunidadesClase4;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads the active records in one call by reusing the paged query instead of a separate
        /// one.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4> ReadCrmOportunidadesClase4Activos()
        {
            try
            {
                CrmOportunidadesClase4DataBaseContainer clase4 = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
                // The arguments are fixed: string.Empty as search text, activo true, begin 0 and
                // end -1. How the container applies these bounds is decided inside
                // readClase4byFiltroAndEstadoPagination.
                clase4.readClase4byFiltroAndEstadoPagination(string.Empty, true, 0, -1);

                BusinessContainer<CrmOportunidadesClase4> crmOportunidadesClase4 = new BusinessContainer<CrmOportunidadesClase4>();

                IEnumerator enumerator = clase4.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase4DataBase databaseClase4 = (CrmOportunidadesClase4DataBase)enumerator.Current;
                    CrmOportunidadesClase4 businessClase4 = objectDataBaseToObject(databaseClase4);
                    crmOportunidadesClase4.Add(businessClase4);
                }
                return crmOportunidadesClase4;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads by id only; no name is set before read(). A missing row returns null.
        /// </summary>
        public CrmOportunidadesClase4 ReadCrmOportunidadesClase4(long codigo)
        {
            try
            {
                CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
                crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(codigo);

                if (!(crmOportunidadesClase4DataBase.read()))
                    return null;

                CrmOportunidadesClase4 crmOportunidadesClase4 = objectDataBaseToObject(crmOportunidadesClase4DataBase);
                return crmOportunidadesClase4;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// The code arrives as text and is parsed with long.Parse, so "12" becomes 12. Text that is
        /// not numeric or is out of range for long throws FormatException or OverflowException,
        /// which the generic catch turns into an OrathorException. Both the parsed id and the name
        /// are set before readByCodeDesc, and a false result returns null.
        /// </summary>
        public CrmOportunidadesClase4 ReadCrmOportunidadesClase4ByCodDesc(string codigo, string descripcion)
        {
            try
            {
                CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
                crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(long.Parse(codigo));
                crmOportunidadesClase4DataBase.setNOMBRE(descripcion);

                if (!(crmOportunidadesClase4DataBase.readByCodeDesc()))
                    return null;

                return objectDataBaseToObject(crmOportunidadesClase4DataBase);
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns a new, unsaved object without touching the database. No id is assigned until
        /// writeCrmOportunidadesClase4 stores it.
        /// </summary>
        public CrmOportunidadesClase4 createCrmOportunidadesClase4()
        {
            return new CrmOportunidadesClase4();
        }

        /// <summary>
        /// Sets both the id and the name on a new row object before calling exists(). The lock
        /// method below relies on this to tell Deleted from Locked.
        /// </summary>
        public bool existsCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
        {
        try
          {
          CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
          crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(idOportunidadClase4);
          crmOportunidadesClase4DataBase.setNOMBRE(nombre);
          return  crmOportunidadesClase4DataBase.exists();
          }
        catch(VelvoRia.Persistence.PersistenceException exception)
          {
          throw new OrathorException(exception.Message, exception);
          }
        catch(System.Exception exception)
          {
          throw new OrathorException(exception.Message, exception);
          }
        }

		/// <summary>
		/// Unlike ReadCrmOportunidadesClase4(long), this sets both the id and the name before
		/// read(). It also returns null when read() reports no row.
		/// </summary>
		public CrmOportunidadesClase4 readCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
		{
		  try
		  {
			CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
			crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(idOportunidadClase4);
            crmOportunidadesClase4DataBase.setNOMBRE(nombre);

			if (!(crmOportunidadesClase4DataBase.read()))
				return null;

			CrmOportunidadesClase4 crmOportunidadesClase4 = objectDataBaseToObject(crmOportunidadesClase4DataBase);
			return crmOportunidadesClase4;
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// Counts by search text only, with no active flag, through the container's countByFilter.
		/// </summary>
		public int countCrmOportunidadesClase4ByFilter(string searchText)
		{
		  try
		  {
			CrmOportunidadesClase4DataBaseContainer crmOportunidadesClase4DataBaseContainer = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
			return (crmOportunidadesClase4DataBaseContainer.countByFilter(searchText));
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// Same load-and-convert loop as the Clase3Sub paged search, using
		/// readByFilterAndPagination with the given begin/end bounds. An empty match set gives an
		/// empty container.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4ByFilterPagination(string searchText, int begin, int end)
		{
		  try
		  {
			CrmOportunidadesClase4DataBaseContainer crmOportunidadesClase4DataBaseContainer = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
			crmOportunidadesClase4DataBaseContainer.readByFilterAndPagination(searchText, begin, end);

			BusinessContainer<CrmOportunidadesClase4> crmOportunidadesPago = new BusinessContainer<CrmOportunidadesClase4>();

			IEnumerator enumerator = crmOportunidadesClase4DataBaseContainer.GetEnumerator();

			while(enumerator.MoveNext())
			{
			  CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = (CrmOportunidadesClase4DataBase)enumerator.Current;
			  crmOportunidadesPago.Add(objectDataBaseToObject(crmOportunidadesClase4DataBase));
			}
			return crmOportunidadesPago;
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			throw new OrathorException(exception.Message, exception);
		  }
		}

		/// <summary>
		/// Invalid objects are skipped without an error. For a valid object, the update is
		/// committed and the object is then marked Persisted. Any failure rolls back and is
		/// rethrown as OrathorException.
		/// </summary>
		public void updateCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
			if (isValidCrmOportunidadesClase4(crmOportunidadesClase4))
			{
			  try
			  {
				this.getInstance().beginTransaction();
				CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = objectToObjectDataBase(crmOportunidadesClase4);
				crmOportunidadesClase4DataBase.update();
				this.getInstance().commitTransaction();
				crmOportunidadesClase4.PersistenceState = PersistenceStateEnum.Persisted;
			  }
			  catch(VelvoRia.Persistence.PersistenceException exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			  catch(System.Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			}
		}

		/// <summary>
		/// Inserts a new record. Unlike the update, it replaces the object's id with a value from
		/// getNextCod and stores that value back on the object.
		/// </summary>
		public void writeCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
			if (isValidCrmOportunidadesClase4(crmOportunidadesClase4))
			{
			  try
			  {
				this.getInstance().beginTransaction();
				// The id copied here from the business object is replaced on the next line, so any
				// IdOportunidadClase4 the caller set before the insert is ignored.
				CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = objectToObjectDataBase(crmOportunidadesClase4);
                // The code is fetched inside the same transaction as the insert. The generated
                // code is copied back to the business object once the insert is committed.
                crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(crmOportunidadesClase4DataBase.getNextCod());
				crmOportunidadesClase4DataBase.write();
				this.getInstance().commitTransaction();
				// If write or commit fails, this line is never reached. The business object then
				// keeps its old id and state while the transaction is rolled back.
				crmOportunidadesClase4.IdOportunidadClase4 = crmOportunidadesClase4DataBase.getIDOPORTUNIDADCLASE4();
				crmOportunidadesClase4.PersistenceState=PersistenceStateEnum.Persisted;
			  }
			  catch(VelvoRia.Persistence.PersistenceException exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			  catch(Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			}
		}
		  
		/// <summary>
		/// Pure delegation to the object's IsValid(). A null argument throws NullReferenceException
		/// here.
		/// </summary>
		public bool isValidCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
      return (crmOportunidadesClase4.IsValid());
		}
		
		/// <summary>
		/// Sets both the id and the name on the row before delete(), inside its own committed
		/// transaction. A failure rolls back and is rethrown as OrathorException.
		/// </summary>
		public void deleteCrmOportunidadesClase4(long idOportunidadClase4, string nombre)
		{
		  try
		  {
			this.getInstance().beginTransaction();
			CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
			crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(idOportunidadClase4);
            crmOportunidadesClase4DataBase.setNOMBRE(nombre);
			crmOportunidadesClase4DataBase.delete();
			this.getInstance().commitTransaction();
		  }
		  catch(VelvoRia.Persistence.PersistenceException exception)
		  {
			this.getInstance().rollbackTransaction();
			throw new OrathorException(exception.Message, exception);
		  }
		  catch(System.Exception exception)
		  {
			this.getInstance().rollbackTransaction();
			throw new OrathorException(exception.Message, exception);
		  }
		}
		  
		/// <summary>
		/// Deletes using the object's id and name, then marks the object deleted only if that call
		/// did not throw.
		/// </summary>
		public void deleteCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
            this.deleteCrmOportunidadesClase4(crmOportunidadesClase4.IdOportunidadClase4, crmOportunidadesClase4.Nombre);
			crmOportunidadesClase4.setDeleted();
		}

		/// <summary>
		/// Same lock flow as the Clase3Sub version: Correct when Lock() succeeds, otherwise Deleted
		/// or Locked depending on whether the id-and-name exists check still finds the row. On
		/// success the transaction is left open. bUpdate is not read.
		/// </summary>
		public LockingResult lockCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4, bool bUpdate)
		{
			LockingResult lockingResult = LockingResult.Error;
		  try
		  {
				this.getInstance().beginTransaction();
				CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = this.objectToObjectDataBase(crmOportunidadesClase4);
				if(!crmOportunidadesClase4DataBase.Lock())
				{
					this.getInstance().rollbackTransaction();

                    // This runs after the rollback, so existence is checked outside the failed
                    // lock attempt. An error raised by the check arrives as an OrathorException
                    // and is handled by the catch that looks for the error code.
                    if (!this.existsCrmOportunidadesClase4(crmOportunidadesClase4.IdOportunidadClase4, crmOportunidadesClase4.Nombre))
						lockingResult = LockingResult.Deleted;
					else
						lockingResult=LockingResult.Locked;
				}
				else
				{
					lockingResult=LockingResult.Correct;
				}
			}
			catch(VelvoRia.Persistence.PersistenceException exception)
			  {
					this.getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
			  }
			catch(VelvoRia.Core.OrathorException orathorException)
			  {
				this.getInstance().rollbackTransaction();
				// A message containing this code is reported as Locked. Any other OrathorException
				// is wrapped again and rethrown.
				if (!orathorException.Message.Contains("ORA-00054"))
				  throw new OrathorException(orathorException.Message, orathorException);
				else
				  lockingResult=LockingResult.Locked;
			  }
			catch(System.Exception exception)
			  {
				this.getInstance().rollbackTransaction();
				throw new OrathorException(exception.Message, exception);
			  }
			return lockingResult;
		}

		/// <summary>
		/// Loads records through readByDesc with a rows argument and converts each one. An empty
		/// result gives an empty container, not null.
		/// </summary>
		public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4(string searchText, int rows)
		{
			try
			{
				CrmOportunidadesClase4DataBaseContainer crmOportunidadesClase4DataBaseContainer = new CrmOportunidadesClase4DataBaseContainer(dataBaseAccess);
				crmOportunidadesClase4DataBaseContainer.readByDesc(searchText, rows);

				BusinessContainer<CrmOportunidadesClase4> crmOportunidadesClase4Container = new BusinessContainer<CrmOportunidadesClase4>();

				IEnumerator enumerator = crmOportunidadesClase4DataBaseContainer.GetEnumerator();

				while(enumerator.MoveNext())
				{
				  CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = (CrmOportunidadesClase4DataBase)enumerator.Current;
				  crmOportunidadesClase4Container.Add(objectDataBaseToObject(crmOportunidadesClase4DataBase));
				}
				return crmOportunidadesClase4Container;
			}
			catch(VelvoRia.Persistence.PersistenceException orathorException)
			{
				throw new OrathorException(orathorException.Message, orathorException);
			}
			catch(System.Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		/// <summary>
		/// Maps the id and name, and reads Activo as false only when the stored value equals "N"
		/// exactly; any other value, such as "S", gives true. The result is marked Persisted.
		/// </summary>
		private CrmOportunidadesClase4 objectDataBaseToObject(CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase) 
		{
			CrmOportunidadesClase4 crmOportunidadesClase4 = new CrmOportunidadesClase4();

            crmOportunidadesClase4.IdOportunidadClase4 = crmOportunidadesClase4DataBase.getIDOPORTUNIDADCLASE4();
			crmOportunidadesClase4.Nombre = crmOportunidadesClase4DataBase.getNOMBRE();
			crmOportunidadesClase4.Activo = crmOportunidadesClase4DataBase.getACTIVO().Equals("N")?false:true;
			
			crmOportunidadesClase4.PersistenceState = PersistenceStateEnum.Persisted;

			return crmOportunidadesClase4;
		}

		/// <summary>
		/// Reverse of the mapping above: Activo true becomes "S" and false becomes "N". The id is
		/// copied as is; writeCrmOportunidadesClase4 replaces it afterwards.
		/// </summary>
		private CrmOportunidadesClase4DataBase objectToObjectDataBase(CrmOportunidadesClase4 crmOportunidadesClase4)
		{
            CrmOportunidadesClase4DataBase crmOportunidadesClase4DataBase = new CrmOportunidadesClase4DataBase(dataBaseAccess);
            crmOportunidadesClase4DataBase.setIDOPORTUNIDADCLASE4(crmOportunidadesClase4.IdOportunidadClase4);
            crmOportunidadesClase4DataBase.setNOMBRE(crmOportunidadesClase4.Nombre);
			crmOportunidadesClase4DataBase.setACTIVO(crmOportunidadesClase4.Activo ? "S" : "N");

            return crmOportunidadesClase4DataBase;
		}
		#endregion

		#region clase 4 sub
        /// <summary>
        /// Counts the sub-records that match the search text and active flag within the parent
        /// given by clase. No transaction is used.
        /// </summary>
        public int CountOportunidadesClase4SubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            try
            {
                CrmOportunidadesClase4SubDataBaseContainer clase4 = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                return (clase4.countClase4SubFiltroAndEstado(searchText, clase, activo));
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Paged read of sub-records for one parent: searchText, clase, activo and the begin/end
        /// bounds all go to readClase4SubPagination. Each row is converted with the Clase4Sub
        /// overload of objectDataBaseToObject.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> ReadCrmOportunidadesClase4SubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            try
            {                                
                CrmOportunidadesClase4SubDataBaseContainer subClase4 = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                subClase4.readClase4SubPagination(searchText, clase, activo, begin, end);

                BusinessContainer<CrmOportunidadesClase4Sub> crmOportunidadesClase4Sub = new BusinessContainer<CrmOportunidadesClase4Sub>();

                IEnumerator enumerator = subClase4.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase4SubDataBase databaseSubClase4 = (CrmOportunidadesClase4SubDataBase)enumerator.Current;
                    CrmOportunidadesClase4Sub businessSubClase4 = objectDataBaseToObject(databaseSubClase4);
                    crmOportunidadesClase4Sub.Add(businessSubClase4);
                }
                return crmOportunidadesClase4Sub;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Returns the active sub-records of one parent by reusing the paged query with
        /// string.Empty, activo true, and bounds 0 and -1. How those bounds are applied is left to
        /// the container.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> ReadCrmOportunidadesClase4SubActivos(long clase)
        {
            try
            {
                CrmOportunidadesClase4SubDataBaseContainer subClase4 = new CrmOportunidadesClase4SubDataBaseContainer(dataBaseAccess);
                subClase4.readClase4SubPagination(string.Empty, clase, true, 0, -1);

                BusinessContainer<CrmOportunidadesClase4Sub> crmOportunidadesClase4Sub = new BusinessContainer<CrmOportunidadesClase4Sub>();

                IEnumerator enumerator = subClase4.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CrmOportunidadesClase4SubDataBase databaseSubClase4 = (CrmOportunidadesClase4SubDataBase)enumerator.Current;
                    CrmOportunidadesClase4Sub businessSubClase4 = objectDataBaseToObject(databaseSubClase4);
                    crmOportunidadesClase4Sub.Add(businessSubClase4);
                }
                return crmOportunidadesClase4Sub;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Reads one sub-record by its parent id and its own id, both set before read(). A missing
        /// row returns null.
        /// </summary>
        public CrmOportunidadesClase4Sub ReadCrmOportunidadesClase4Sub(long codigoClase, long codigo)
        {
            try
            {
                CrmOportunidadesClase4SubDataBase crmOportunidadesClase4SubDataBase = new CrmOportunidadesClase4SubDataBase(dataBaseAccess);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4(codigoClase);
                crmOportunidadesClase4SubDataBase.setIDOPORTUNIDADCLASE4SUB(codigo);

                if (!(crmOportunidadesClase4SubDataBase.read()))
                    return null;

                CrmOportunidadesClase4Sub crmOportunidadesClase4Sub = objectDataBaseToObject(crmOportunidadesClase4SubDataBase);
                return crmOportunidadesClase4Sub;
            }
            catch (VelvoRia.Persistence.PersistenceException exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
            catch (System.Exception exception)
            {
                throw new OrathorException(exception.Message, exception);
            }
        }

        /// <summary>
        /// Creates a new, unsaved sub-record object without any database access.
        /// </summary>
        public CrmOportunidadesClase4Sub createCrmOportunidadesClase4Sub()
        {
            return new CrmOportunidadesClase4Sub();
        }
		#endregion
	}
}
