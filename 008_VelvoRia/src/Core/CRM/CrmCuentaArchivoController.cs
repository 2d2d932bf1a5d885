/*
 * Bridges CrmCuentasArchivos business objects and CrmCuentasArchivosDataBase persistence rows,
 * which are keyed by account id and file id. It offers reads, existence checks, inserts, updates,
 * deletes and row locking. Each database call builds a fresh persistence object, fills it through
 * setters and asks it to act, and results come back through the two private mapping methods at the
 * end of the class. Public write, update and delete methods open and commit their own transaction
 * through getInstance(), while the Internal variants leave transactions alone. Failures reach
 * callers as OrathorException with the original exception kept as the inner exception.
 */
using System;

using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.CRM;
using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Controller for files attached to CRM accounts. The dataBaseAccess used below is not declared
	/// in this class; it is the one handed to the base constructor and passed to every persistence
	/// object built here.
	/// </summary>
	internal class CrmCuentaArchivoController : BaseController
	{  
		public CrmCuentaArchivoController ( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes )
			: base ( dataBaseAccess, commonAtributes )
		{
		}

		/// <summary>
		/// Returns an empty business object with no keys set; nothing is read or persisted.
		/// </summary>
		public CrmCuentasArchivos createArchivoCrmCuenta()
		{
			return new CrmCuentasArchivos();
		}
    
        /// <summary>
        /// Checks a row by the composite key of account id and file id. Both catch blocks wrap the
        /// same way, so callers only ever see OrathorException from this method and the others
        /// written like it.
        /// </summary>
        public Boolean existsCrmCuentaArchivo( Int64 idcuenta,Int64 idArchivo )
        {
	        try
	        {
				VelvoRia.Persistence.CRM.CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = new CrmCuentasArchivosDataBase( dataBaseAccess );
				crmCuentaArchivoDataBase.setIDCUENTA( idcuenta );
				crmCuentaArchivoDataBase.setIDARCHIVO( idArchivo );
				return crmCuentaArchivoDataBase.exists();
	        }
	        catch ( VelvoRia.Persistence.PersistenceException e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }
	        catch ( Exception e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }        	
        }

		/// <summary>
		/// Only the file-type id is set on the persistence object, so the input to
		/// existsTipoArchivo is the type id alone, with no account or file id supplied.
		/// </summary>
		public Boolean existsTipoArchivoCrmCuenta( Int32 idTipoArchivo )
		{
			try
			{
				VelvoRia.Persistence.CRM.CrmCuentasArchivosDataBase archivo = new CrmCuentasArchivosDataBase ( dataBaseAccess );
				archivo.setIDTIPOARCHIVO( idTipoArchivo );
				return archivo.existsTipoArchivo();
			}
			catch ( VelvoRia.Persistence.PersistenceException e )
			{
				throw new OrathorException ( e.Message,e );
			}
			catch ( Exception e )
			{
				throw new OrathorException ( e.Message,e );
			}
		}
		
        /// <summary>
        /// Returns null rather than throwing when read() reports no row. On success the mapped
        /// object comes back with PersistenceState Updated.
        /// </summary>
        public CrmCuentasArchivos readCrmCuentaArchivo( Int64 idcuenta,Int64 idArchivo )
        {
	        try
	        {
				CrmCuentasArchivosDataBase archivoCrmCuentaDataBase = new CrmCuentasArchivosDataBase ( dataBaseAccess );
				archivoCrmCuentaDataBase.setIDCUENTA ( idcuenta );
				archivoCrmCuentaDataBase.setIDARCHIVO ( idArchivo);
				if ( !archivoCrmCuentaDataBase.read() )
				{
					return null;
				}
				CrmCuentasArchivos crmCuentaArchivo = objectDataBaseToObjectArchCrmCuenta ( archivoCrmCuentaDataBase );
				return crmCuentaArchivo;
	        }
	        catch ( VelvoRia.Persistence.PersistenceException e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }
	        catch ( Exception e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }        	
        }

        /// <summary>
        /// Only the account id is set here; which row counts as the default image is decided inside
        /// readImagenCrmCuentaPorDefecto. Returns null when none is found.
        /// </summary>
        public CrmCuentasArchivos readImagenCrmCuentaPorDefecto(Int64 idcuenta)
        {
            try
            {
                CrmCuentasArchivosDataBase archivoCrmCuentaDataBase = new CrmCuentasArchivosDataBase(dataBaseAccess);
                archivoCrmCuentaDataBase.setIDCUENTA(idcuenta);
                if (!archivoCrmCuentaDataBase.readImagenCrmCuentaPorDefecto())
                {
                    return null;
                }
                CrmCuentasArchivos crmCuentaArchivo = objectDataBaseToObjectArchCrmCuenta(archivoCrmCuentaDataBase);
                return crmCuentaArchivo;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        
        /// <summary>
        /// Overload of the single-row read that searches by text; searchText and rows go unchanged
        /// to readByDesc. No match gives an empty container, never null.
        /// </summary>
        public BusinessContainer < CrmCuentasArchivos > readCrmCuentaArchivo(String searchText, Int32 rows)
	    {
		    try
		    {
				CrmCuentasArchivosDataBaseContainer crmCuentaArchivoDataBaseContainer = new CrmCuentasArchivosDataBaseContainer ( dataBaseAccess );
				crmCuentaArchivoDataBaseContainer.readByDesc( searchText, rows);
				BusinessContainer < CrmCuentasArchivos > container = new BusinessContainer < CrmCuentasArchivos > ();
				foreach ( CrmCuentasArchivosDataBase crmArchivoCuentaDataBase in crmCuentaArchivoDataBaseContainer )
				{
					container.Add( objectDataBaseToObjectArchCrmCuenta( crmArchivoCuentaDataBase ) );
				}				
				return container;
		    }
		    catch ( VelvoRia.Persistence.PersistenceException e )
		    {
			    throw new OrathorException ( e.Message,e );
		    }
		    catch ( Exception e )
		    {
			    throw new OrathorException ( e.Message,e );
		    }        	
        }

        /// <summary>
        /// Looks up by account id only and maps every row the persistence container yields for that
        /// account into a new business object, in the container's iteration order.
        /// </summary>
        public BusinessContainer < CrmCuentasArchivos > readCrmCuentaArchivoById( Int64 idcuenta)
        {
            try
            {
                CrmCuentasArchivosDataBaseContainer crmCuentaArchivoDataBaseContainer = new CrmCuentasArchivosDataBaseContainer(dataBaseAccess);
                crmCuentaArchivoDataBaseContainer.readByCodCuenta(idcuenta);
                BusinessContainer<CrmCuentasArchivos> container = new BusinessContainer<CrmCuentasArchivos>();
                foreach (CrmCuentasArchivosDataBase crmArchivoCuentaDataBase in crmCuentaArchivoDataBaseContainer)
                {
                    container.Add(objectDataBaseToObjectArchCrmCuenta(crmArchivoCuentaDataBase));
                }
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// codigo is passed as the account id together with the type string.
        /// </summary>
        public BusinessContainer<CrmCuentasArchivos> readCrmCuentaArchivoByCodigoAndTipo(Int64 codigo, String tipo)
        {
            try
            {
                CrmCuentasArchivosDataBaseContainer crmCuentaArchivoDataBaseContainer = new CrmCuentasArchivosDataBaseContainer(dataBaseAccess);
                crmCuentaArchivoDataBaseContainer.readByIdCuentaAndTipo(codigo,tipo);
                BusinessContainer<CrmCuentasArchivos> container = new BusinessContainer<CrmCuentasArchivos>();
                foreach (CrmCuentasArchivosDataBase crmArchivoCuentaDataBase in crmCuentaArchivoDataBaseContainer)
                {
                    container.Add(objectDataBaseToObjectArchCrmCuenta(crmArchivoCuentaDataBase));
                }
                return container;
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Validation is left entirely to the business object; a null argument throws
		/// NullReferenceException here.
		/// </summary>
		public Boolean isValidArchivoCrmCuenta( CrmCuentasArchivos archivo )
		{
			return archivo.IsValid();
		}

		/// <summary>
		/// Does nothing when the object is invalid: no transaction, no update, PersistenceState
		/// left as it was, and no error raised.
		/// </summary>
		public void updateCrmCuentaArchivo ( CrmCuentasArchivos crmCuentaArchivo )
		{
			try
			{
				if (isValidArchivoCrmCuenta(crmCuentaArchivo)) {
					// The transaction begins before mapping, so mapping, update and commit form
					// one unit; an exception anywhere in between is rolled back by the catch
					// blocks.
					getInstance().beginTransaction();
					CrmCuentasArchivosDataBase archivoDataBase = objectArchCrmCuentaToObjectDataBase ( crmCuentaArchivo);
					archivoDataBase.update ();
					getInstance().commitTransaction();
					// Marked Updated only after the commit, so a later SaveCrmCuentaArchivo pass
					// skips this object unless its state is changed again.
					crmCuentaArchivo.PersistenceState = PersistenceStateEnum.Updated;
				}
			}
			catch ( VelvoRia.Persistence.PersistenceException e )
			{
				// Rolling back before wrapping keeps the transaction begun above from staying open
				// when the update or the commit fails.
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
			catch ( Exception e )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
		}

        /// <summary>
        /// Same as updateCrmCuentaArchivo, but it begins, commits and rolls back nothing and leaves
        /// PersistenceState unchanged, so transaction boundaries and state tracking are left to the
        /// caller.
        /// </summary>
        public void updateCrmCuentaArchivoInternal ( CrmCuentasArchivos crmCuentaArchivo )
        {
            try
            {
                if (isValidArchivoCrmCuenta(crmCuentaArchivo)) 
                {
                    CrmCuentasArchivosDataBase archivoDataBase = objectArchCrmCuentaToObjectDataBase ( crmCuentaArchivo);
                    archivoDataBase.update ();
                }
            }
            catch ( VelvoRia.Persistence.PersistenceException e )
            {
                throw new OrathorException ( e.Message,e );
            }
            catch ( Exception e )
            {
                throw new OrathorException ( e.Message,e );
            }
        }

		/// <summary>
		/// Inserts through write() inside its own transaction and skips invalid objects silently.
		/// After the commit the object is marked Updated, not left as New, so a second
		/// SaveCrmCuentaArchivo pass will not insert it again.
		/// </summary>
		public void writeCrmCuentaArchivo ( CrmCuentasArchivos crmCuentaArchivo )
		{
			try
			{
				if ( isValidArchivoCrmCuenta ( crmCuentaArchivo) )
				{
					getInstance().beginTransaction();
					CrmCuentasArchivosDataBase archivoDataBase = objectArchCrmCuentaToObjectDataBase ( crmCuentaArchivo);
					archivoDataBase.write ();
					getInstance().commitTransaction();
					crmCuentaArchivo.PersistenceState = PersistenceStateEnum.Updated;
				}
			}
			catch ( VelvoRia.Persistence.PersistenceException e )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
			catch ( Exception e )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
		}

        /// <summary>
        /// Insert without transaction handling, for callers that manage the transaction themselves;
        /// PersistenceState stays as it was, for example New.
        /// </summary>
        public void writeCrmCuentaArchivoInternal(CrmCuentasArchivos crmCuentaArchivo)
        {
            try
            {
                if (isValidArchivoCrmCuenta(crmCuentaArchivo))
                {
                    CrmCuentasArchivosDataBase archivoDataBase = objectArchCrmCuentaToObjectDataBase(crmCuentaArchivo);
                    archivoDataBase.write();
                }
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

		/// <summary>
		/// Dispatches each item by its PersistenceState. Both deleted states use the same delete
		/// path, Modified updates and New inserts; Updated and any other state are skipped. Each
		/// item runs in its own transaction, so if one throws the loop stops, earlier items stay
		/// committed and later items are not touched.
		/// </summary>
		public void SaveCrmCuentaArchivo ( BusinessContainer < CrmCuentasArchivos > crmCuentaArchivo )
		{
			foreach ( CrmCuentasArchivos user in crmCuentaArchivo ) 
			{
				switch ( user.PersistenceState )
				{
					case PersistenceStateEnum.LogicDeleted:
						deleteCrmCuentaArchivo ( user );
						break;
					case PersistenceStateEnum.PhisicalDeleted:
						deleteCrmCuentaArchivo ( user );
						break;
					case PersistenceStateEnum.Modified:
						updateCrmCuentaArchivo ( user );
						break;
					case PersistenceStateEnum.New:
						writeCrmCuentaArchivo ( user );
						break;
        		}
			}			
		}
        
        /// <summary>
        /// Deletes one account-file row by its composite key without any transaction handling.
        /// </summary>
        public void deleteCrmCuentaArchivoInternal ( Int64 idcuenta,Int64 idArchivo  )
        {
	        try
	        {
				VelvoRia.Persistence.CRM.CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = new CrmCuentasArchivosDataBase ( dataBaseAccess);
				crmCuentaArchivoDataBase.setIDCUENTA ( idcuenta );
				crmCuentaArchivoDataBase.setIDARCHIVO ( idArchivo );
				crmCuentaArchivoDataBase.delete();
	        }
	        catch ( VelvoRia.Persistence.PersistenceException e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }
	        catch ( Exception e )
	        {
		        throw new OrathorException ( e.Message,e );
	        }        	
        }

        /// <summary>
        /// Deletes every row for the account through deleteByCuenta, again without beginning or
        /// ending a transaction of its own.
        /// </summary>
        public void deleteCrmCuentaArchivoInternal(Int64 idcuenta)
        {
            try
            {
                VelvoRia.Persistence.CRM.CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = new CrmCuentasArchivosDataBase(dataBaseAccess);
                crmCuentaArchivoDataBase.setIDCUENTA(idcuenta);
                crmCuentaArchivoDataBase.deleteByCuenta();
            }
            catch (VelvoRia.Persistence.PersistenceException e)
            {
                throw new OrathorException(e.Message, e);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Transactional delete by composite key; no business object is involved, so nothing is
        /// marked deleted here.
        /// </summary>
        public void deleteCrmCuentaArchivo ( Int64 idcuenta,Int64 idArchivo  )
        {
	        try
	        {
				getInstance().beginTransaction();
				VelvoRia.Persistence.CRM.CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = new CrmCuentasArchivosDataBase ( dataBaseAccess);
				crmCuentaArchivoDataBase.setIDCUENTA ( idcuenta );
				crmCuentaArchivoDataBase.setIDARCHIVO ( idArchivo );
				crmCuentaArchivoDataBase.delete();
				getInstance().commitTransaction();
	        }
	        catch ( VelvoRia.Persistence.PersistenceException e )
	        {
		        getInstance().rollbackTransaction();
		        throw new OrathorException ( e.Message,e );
	        }
	        catch ( Exception e )
	        {
		        getInstance().rollbackTransaction();
		        throw new OrathorException ( e.Message,e );
	        }        	
        }

		/// <summary>
		/// setDeleted runs only after the delete has committed, so a failed delete leaves the
		/// object's state as it was. Only OrathorException is caught, which is what the id overload
		/// throws; a null argument raises NullReferenceException without wrapping.
		/// </summary>
		public void deleteCrmCuentaArchivo ( CrmCuentasArchivos crmCuentaArchivo )
		{
			try
			{
				deleteCrmCuentaArchivo( crmCuentaArchivo.IdCuenta, crmCuentaArchivo.IdArchivo );
				crmCuentaArchivo.setDeleted();
			}
			catch ( OrathorException e )
			{
				throw new OrathorException ( e.Message,e );
			}
		}

        /// <summary>
        /// Same flow as deleteCrmCuentaArchivo(CrmCuentasArchivos), but it catches every exception,
        /// so a null argument also reaches the caller as OrathorException.
        /// </summary>
        public void deleteArchivoCrmCuenta(CrmCuentasArchivos archivo)
        {
            try
            {
                deleteCrmCuentaArchivo(archivo.IdCuenta, archivo.IdArchivo);
                archivo.setDeleted();
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
		
		/// <summary>
		/// Tries to lock the row matching the given object and reports OK, ObjectDeleted or
		/// ObjectLocked. On OK the transaction begun here is neither committed nor rolled back, so
		/// it is still open when the method returns.
		/// </summary>
		public LockingResult lockCrmCuentaArchivo ( CrmCuentasArchivos crmCuentaArchivo, Boolean bUpdate)
		{
			// OKError is only the starting value; every path that returns normally overwrites it.
			LockingResult result = LockingResult.OKError;
			try
			{
				getInstance().beginTransaction();
				CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = objectArchCrmCuentaToObjectDataBase ( crmCuentaArchivo);

				// When Lock() returns false, the transaction is rolled back first and existence is
				// then checked separately. A missing row gives ObjectDeleted and a present one
				// gives ObjectLocked.
				if ( !crmCuentaArchivoDataBase.Lock() )
				{
					getInstance().rollbackTransaction();
					if ( !existsCrmCuentaArchivo ( crmCuentaArchivo.IdCuenta, crmCuentaArchivo.IdArchivo ) )
					{
						result = LockingResult.ObjectDeleted;
					}
					else
					{
						result = LockingResult.ObjectLocked;
					}
				}
				else
				{
					result = LockingResult.OK;
				}
			}
			catch ( VelvoRia.Persistence.PersistenceException e )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
			catch ( OrathorException e )
			{
				getInstance().rollbackTransaction();
				if ( !e.Message.Contains ( "ORA-00054" ) )
				{
					throw new OrathorException ( e.Message,e );
				}			
				result = LockingResult.ObjectLocked;
			}
			catch ( Exception e )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException ( e.Message,e );
			}
			return result;
		}
		
        /// <summary>
        /// Copies every column into a new business object. PorDefecto is true only for the exact
        /// string "S", so "N", "s" or any other text gives false. The result is marked Updated, so
        /// freshly read objects count as unchanged for SaveCrmCuentaArchivo.
        /// </summary>
        private CrmCuentasArchivos objectDataBaseToObjectArchCrmCuenta(CrmCuentasArchivosDataBase crmCuentaArchivosDataBase)
        {
            CrmCuentasArchivos CrmCuentaArchivo = new CrmCuentasArchivos();
			CrmCuentaArchivo.IdCuenta = crmCuentaArchivosDataBase.getIDCUENTA();
			CrmCuentaArchivo.IdArchivo = crmCuentaArchivosDataBase.getIDARCHIVO();
			CrmCuentaArchivo.Tipo = crmCuentaArchivosDataBase.getTIPO();
			CrmCuentaArchivo.Nombre = crmCuentaArchivosDataBase.getNOMBRE();
			CrmCuentaArchivo.Descripcion = crmCuentaArchivosDataBase.getDESCRIPCION();
			CrmCuentaArchivo.IdTipoArchivo = crmCuentaArchivosDataBase.getIDTIPOARCHIVO();
			CrmCuentaArchivo.FechaAlta = crmCuentaArchivosDataBase.getFECHAALTA();
			CrmCuentaArchivo.PorDefecto = (crmCuentaArchivosDataBase.getPORDEFECTO().Equals("S")? true:false);
			CrmCuentaArchivo.Archivo = crmCuentaArchivosDataBase.getARCHIVO();
			CrmCuentaArchivo.Size_KB = crmCuentaArchivosDataBase.getSIZE_KB();
			CrmCuentaArchivo.Usuario = crmCuentaArchivosDataBase.getUSUARIO();

            CrmCuentaArchivo.PersistenceState = PersistenceStateEnum.Updated;

			return CrmCuentaArchivo;
        }

        /// <summary>
        /// Reverse mapping used before update, write and Lock, building a new persistence object on
        /// each call. PorDefecto is written as "S" for true and "N" for false, so a stored "s" read
        /// and written back becomes "N".
        /// </summary>
        private CrmCuentasArchivosDataBase objectArchCrmCuentaToObjectDataBase(CrmCuentasArchivos archivo)
        {
            CrmCuentasArchivosDataBase crmCuentaArchivoDataBase = new CrmCuentasArchivosDataBase(dataBaseAccess);
			crmCuentaArchivoDataBase.setIDCUENTA( archivo.IdCuenta );
			crmCuentaArchivoDataBase.setIDARCHIVO( archivo.IdArchivo );
			crmCuentaArchivoDataBase.setTIPO( archivo.Tipo );
			crmCuentaArchivoDataBase.setNOMBRE( archivo.Nombre );
			crmCuentaArchivoDataBase.setDESCRIPCION( archivo.Descripcion );
			crmCuentaArchivoDataBase.setIDTIPOARCHIVO( archivo.IdTipoArchivo );
			crmCuentaArchivoDataBase.setFECHAALTA( archivo.FechaAlta );
			crmCuentaArchivoDataBase.setPORDEFECTO ( archivo.PorDefecto?"S":"N" );
			crmCuentaArchivoDataBase.setARCHIVO( archivo.Archivo );
			crmCuentaArchivoDataBase.setSIZE_KB( archivo.Size_KB );
			crmCuentaArchivoDataBase.setUSUARIO( archivo.Usuario );

			return crmCuentaArchivoDataBase;
        }
	}
}
