/*
 * Maps TareasAdminLin business objects, keyed by a numeric id together with a task code, to and
 * from WfTareasAdminLinDataBase rows. It exposes create, read, search, write, update, delete and
 * lock operations over them. Every public operation converts persistence and other failures into
 * OrathorException, and those that change data run inside a transaction from getInstance(),
 * rolling it back before rethrowing. The two private mapping methods at the end are where the five
 * fields are copied in each direction, so a new column has to be added to both.
 */
using System;
using System.Collections;
using VelvoRia.Core.Workflow.Tareas;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Workflow.Tareas;
using VelvoRia.Core.Instances;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Core.Util.Workflow
{
	internal class TareasAdminLinController : BaseController
	{
		public TareasAdminLinController( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes )
			: base( dataBaseAccess, commonAtributes )
		{
		}

		/// <summary>
		/// Builds an empty object in memory only; nothing is read or stored until
		/// writeTareasAdminLin is called.
		/// </summary>
		public TareasAdminLin createTareasAdminLin()
		{
			TareasAdminLin tareasAdminLin = new TareasAdminLin();
			return tareasAdminLin;
		}

		/// <summary>
		/// Both parts of the key are set because a row is identified by the id and the task code
		/// together. Any failure surfaces as an OrathorException carrying the original message.
		/// </summary>
		public Boolean existsTareasAdminLin( int id, String codigoTareaAdmin )
		{
			try
			{
				WfTareasAdminLinDataBase wfTareasAdminLinDataBase = new WfTareasAdminLinDataBase( dataBaseAccess );
				wfTareasAdminLinDataBase.setWFT_Id( id );
				wfTareasAdminLinDataBase.setWFT_CodigoTareaAdmin( codigoTareaAdmin );
				return wfTareasAdminLinDataBase.exists();
			}
			catch ( PersistenceException ex )
			{
				throw new OrathorException( ex.Message, ex );
			}
			catch ( Exception ex2 )
			{
				throw new OrathorException( ex2.Message, ex2 );
			}
		}

		/// <summary>
		/// Returns null rather than throwing when no row matches the id and code pair, so callers
		/// must check for null.
		/// </summary>
		public TareasAdminLin readTareasAdminLin( int id, String codigoTareaAdmin )
		{
			try
			{
				WfTareasAdminLinDataBase wfTareasAdminLinDataBase = new WfTareasAdminLinDataBase( dataBaseAccess );
				wfTareasAdminLinDataBase.setWFT_Id( id );
				wfTareasAdminLinDataBase.setWFT_CodigoTareaAdmin( codigoTareaAdmin );

				if ( !wfTareasAdminLinDataBase.read())
				{
					return null;
				}

				TareasAdminLin tareasAdminLin = objectDataBaseToObject( wfTareasAdminLinDataBase );
				return tareasAdminLin;
			}
			catch ( PersistenceException ex )
			{
				throw new OrathorException( ex.Message, ex );
			}
			catch ( Exception ex2 )
			{
				throw new OrathorException( ex2.Message, ex2 );
			}
		}

		/// <summary>
		/// Delegates entirely to the object's own rules; update and write call this before touching
		/// the database.
		/// </summary>
		public Boolean isValidTareasAdminLin( TareasAdminLin tareasAdminLin )
		{
			Boolean isValid = tareasAdminLin.IsValid();

			return isValid;
		}

		/// <summary>
		/// An object that fails validation is neither stored nor reported: the method returns
		/// without an exception, so callers that need to know must call isValidTareasAdminLin
		/// themselves.
		/// </summary>
		public void updateTareasAdminLin( TareasAdminLin tareasAdminLin )
		{
			if ( isValidTareasAdminLin( tareasAdminLin ) )
			{
				try
				{
					getInstance().beginTransaction();
					WfTareasAdminLinDataBase wfTareasAdminLinDataBase = objectToObjectDataBase( tareasAdminLin );
					wfTareasAdminLinDataBase.update();
					getInstance().commitTransaction();

					// Set only after the commit, so a failed update leaves the earlier persistence
					// state untouched.
					tareasAdminLin.PersistenceState = PersistenceStateEnum.PERSISTENT;
				}
				catch ( PersistenceException ex )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( ex.Message, ex );
				}
				catch ( Exception ex2 )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( ex2.Message, ex2 );
				}
			}
		}

		public void writeTareasAdminLin( TareasAdminLin tareasAdminLin )
		{
			if ( isValidTareasAdminLin( tareasAdminLin ) )
			{
                try
                {
                    getInstance().beginTransaction();
                    WfTareasAdminLinDataBase wfTareasAdminLinDataBase = objectToObjectDataBase(tareasAdminLin);
                    // The next id comes from getNextId scoped to the task code, so ids number
                    // lines within each code. Any id already on the object is overwritten.
                    wfTareasAdminLinDataBase.setWFT_Id(wfTareasAdminLinDataBase.getNextId(tareasAdminLin.CodigoTareaAdmin));
                    wfTareasAdminLinDataBase.write();

                    // The generated id is copied back before the commit so the caller's object
                    // carries its new key.
                    tareasAdminLin.Id = wfTareasAdminLinDataBase.getWFT_Id();
                    getInstance().commitTransaction();
                    tareasAdminLin.PersistenceState = PersistenceStateEnum.PERSISTENT;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    // A persistence error flagged PropagateToUI is rethrown as THROW_EXCEPTION and
                    // also attached to the object's "Id" field; any other persistence error is
                    // marked SHOW_ERROR.
                    ActionOnCatch action = ( ex.PropagateToUI ) ? 
                            ActionOnCatch.THROW_EXCEPTION : ActionOnCatch.SHOW_ERROR;

                    if ( ex.PropagateToUI )
                    {
                        tareasAdminLin.AddExternalError( "Id", ex.Message );
                    }

                    throw new OrathorException( ex.Message, ex, action );
                }
                catch ( Exception ex2 )
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException( ex2.Message, ex2 );
                }
			}
		}

		/// <summary>
		/// Deletes by the composite key inside its own transaction; unlike the object overload, it
		/// attaches no error to any object.
		/// </summary>
		public void deleteTareasAdminLin( int id, String codigoTareaAdmin )
		{
			try
			{
				getInstance().beginTransaction();
				WfTareasAdminLinDataBase wfTareasAdminLinDataBase = new WfTareasAdminLinDataBase( dataBaseAccess );
				wfTareasAdminLinDataBase.setWFT_Id( id );
				wfTareasAdminLinDataBase.setWFT_CodigoTareaAdmin( codigoTareaAdmin );
				wfTareasAdminLinDataBase.delete();
				getInstance().commitTransaction();

			}
			catch ( PersistenceException ex )
			{
				getInstance().rollbackTransaction();
				ActionOnCatch action = ( ex.PropagateToUI ) ? 
						ActionOnCatch.THROW_EXCEPTION : ActionOnCatch.SHOW_ERROR;

				throw new OrathorException( ex.Message, ex, action );
			}
			catch ( Exception ex2 )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( ex2.Message, ex2 );
			}
		}

		/// <summary>
		/// Calls the key-based delete and marks the object deleted only if that call returns
		/// normally. When the failure carries THROW_EXCEPTION, its message is attached to the "Id"
		/// field before the same exception is rethrown.
		/// </summary>
		public void deleteTareasAdminLin( TareasAdminLin tareasAdminLin )
		{
			try
			{
				deleteTareasAdminLin( tareasAdminLin.Id, tareasAdminLin.CodigoTareaAdmin );
				tareasAdminLin.setDeleted();
			}
			catch ( OrathorException ex )
			{
				if ( ex.Action == ActionOnCatch.THROW_EXCEPTION )
				{
					tareasAdminLin.AddExternalError( "Id", ex.Message );
				}
				throw ex;
			}
		}

		/// <summary>
		/// Returns a LockingResult instead of throwing for the expected outcomes. On SUCCESS the
		/// transaction begun here is left open, so the caller has to end it with a commit or a
		/// rollback.
		/// </summary>
		public LockingResult lockTareasAdminLin( TareasAdminLin tareasAdminLin, Boolean bUpdate )
		{
			LockingResult lockingResult = LockingResult.CONNECTION_ERROR;

			try
			{
				getInstance().beginTransaction();
				WfTareasAdminLinDataBase wfTareasAdminLinDataBase = objectToObjectDataBase( tareasAdminLin );
				if ( ! wfTareasAdminLinDataBase.Lock() )
				{
					// The rollback comes before the existence check, so the check runs outside the
					// failed lock's transaction. A missing row gives OBJECT_DELETED and an
					// existing one gives LOCKED.
					getInstance().rollbackTransaction();
					if ( ! existsTareasAdminLin( tareasAdminLin.Id , tareasAdminLin.CodigoTareaAdmin ) )
					{
						lockingResult = LockingResult.OBJECT_DELETED;
					}
					else
					{
						lockingResult = LockingResult.LOCKED;
					}
				}
				else
				{
					lockingResult = LockingResult.SUCCESS;
				}
			}
			catch ( PersistenceException ex)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( ex.Message, ex);
			}
			catch (OrathorException ex2)
			{
				// existsTareasAdminLin rethrows its own failures as OrathorException, so a lock
				// error raised while checking existence also lands here. Only messages containing
				// this code become LOCKED; all others are wrapped again and rethrown.
				getInstance().rollbackTransaction();
				// ORA-00054 es el código para cuando no se puede bloquear un registro
				if ( ex2.Message.Contains( "ORA-00054" ) )
				{
					lockingResult = LockingResult.LOCKED;
				}
				else
				{
					throw new OrathorException( ex2.Message, ex2);
				}
			}
			catch ( Exception ex3)
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( ex3.Message, ex3);
			}

			return lockingResult;
		}

		/// <summary>
		/// Filters rows through readByDesc with searchText and the rows argument, then converts
		/// each one in enumeration order. An empty result gives an empty container, not null.
		/// </summary>
		public BusinessContainer< TareasAdminLin > readTareasAdminLin( String searchText, int rows )
		{
			try
			{
				WfTareasAdminLinDataBaseContainer wfTareasAdminLinDataBaseContainer = new WfTareasAdminLinDataBaseContainer( dataBaseAccess );
				wfTareasAdminLinDataBaseContainer.readByDesc (  searchText, rows);
				BusinessContainer<TareasAdminLin> businessContainer = new BusinessContainer<TareasAdminLin>();

				IEnumerator enumeration = wfTareasAdminLinDataBaseContainer.GetEnumerator();
				while ( enumeration.MoveNext() )
				{
					WfTareasAdminLinDataBase wfTareasAdminLinDataBase = ( WfTareasAdminLinDataBase ) enumeration.Current;
					businessContainer.Add( objectDataBaseToObject( wfTareasAdminLinDataBase ) );
				}

				return businessContainer;
			}
			catch ( PersistenceException ex)
			{
				throw new OrathorException( ex.Message, ex);
			}
			catch ( Exception ex2)
			{
				throw new OrathorException( ex2.Message, ex2);
			}
		}

				/**
		 * Devuelve las claves de todos los TareasAdminLin
		 * @return lista de claves
		 */
		public string[][] getKeysTareasAdminLin()
		{
			try
			{
                WfTareasAdminLinDataBaseContainer WfTareasAdminLins = new WfTareasAdminLinDataBaseContainer(dataBaseAccess);
                WfTareasAdminLins.readByDesc(string.Empty, 0);

				// The outer array is sized from Count before enumerating, so it relies on the
				// enumeration yielding exactly Count rows.
				string[][] keys = new string[WfTareasAdminLins.Count][];
				int i=0;

				IEnumerator enumeration = WfTareasAdminLins.GetEnumerator();

				while(enumeration.MoveNext())
				{
                    WfTareasAdminLinDataBase WfTareasAdminLin = ( WfTareasAdminLinDataBase ) enumeration.Current;
    				// Each entry holds the id as text followed by the task code; for example, a
    				// row with id 7 and code "A" gives {"7", "A"}.
    				string [] sKeys = new string[2];
                    sKeys[0] = WfTareasAdminLin.getWFT_Id().ToString();
                    sKeys[1] = WfTareasAdminLin.getWFT_CodigoTareaAdmin();
    				keys[i] = sKeys;
                    i = i + 1;
				}

				return ( keys );
			}
			catch ( PersistenceException ex )
			{
				throw new OrathorException( ex.Message, ex );
			}
			catch ( Exception ex2 )
			{
				throw new OrathorException( ex2.Message, ex2 );
			}
		}

		/// <summary>
		/// Objects built from rows are marked PERSISTENT because they already exist in the
		/// database.
		/// </summary>
		private TareasAdminLin objectDataBaseToObject( WfTareasAdminLinDataBase wfTareasAdminLinDataBase )
		{
			TareasAdminLin tareasAdminLin = new TareasAdminLin();
			tareasAdminLin.Id = wfTareasAdminLinDataBase.getWFT_Id();
			tareasAdminLin.CodigoTareaAdmin = wfTareasAdminLinDataBase.getWFT_CodigoTareaAdmin();
			tareasAdminLin.NombrePlantilla = wfTareasAdminLinDataBase.getWFT_NombrePlantilla();
			tareasAdminLin.Plantilla = wfTareasAdminLinDataBase.getWFT_Plantilla();
			tareasAdminLin.Comentario = wfTareasAdminLinDataBase.getWFT_Comentario();
			tareasAdminLin.PersistenceState = PersistenceStateEnum.PERSISTENT;

			return tareasAdminLin;
		}

		/// <summary>
		/// Produces a fresh row object bound to this controller's dataBaseAccess and copies the
		/// same five fields. It leaves the object's persistence state unchanged.
		/// </summary>
		private WfTareasAdminLinDataBase objectToObjectDataBase( TareasAdminLin tareasAdminLin )
		{
			WfTareasAdminLinDataBase wfTareasAdminLinDataBase = new WfTareasAdminLinDataBase( dataBaseAccess );
			wfTareasAdminLinDataBase.setWFT_Id( tareasAdminLin.Id );
			wfTareasAdminLinDataBase.setWFT_CodigoTareaAdmin( tareasAdminLin.CodigoTareaAdmin );
			wfTareasAdminLinDataBase.setWFT_NombrePlantilla( tareasAdminLin.NombrePlantilla );
			wfTareasAdminLinDataBase.setWFT_Plantilla( tareasAdminLin.Plantilla );
			wfTareasAdminLinDataBase.setWFT_Comentario( tareasAdminLin.Comentario );

			return wfTareasAdminLinDataBase;
		}
	}
}
