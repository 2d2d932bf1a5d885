/*
 * Business-layer controller that maps the activity table and its note, attachment and contact
 * child tables to CRMActividad, CRMActividadNota, CRMActividadArchivo and CRMActividadContacto
 * objects and back, and validates, writes, deletes and locks them. Each public read or write
 * builds a fresh persistence object on the shared dataBaseAccess, calls it, and converts through a
 * private objectDataBaseToObject or objectToObjectDataBase overload. The non-process methods
 * rethrow any caught exception as OrathorException. The process* methods sit above them and turn
 * any exception into a BusinessReadResult or BusinessResult carrying a translated message, so they
 * do not throw. Writes, deletes and locks, except the two *Internal methods, run inside a
 * transaction begun and ended through getInstance(), which also serves the user, account,
 * opportunity and contact lookups.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Util;

namespace VelvoRia.Core.CRM
{
	/// <summary>
	/// Inherits dataBaseAccess, commonAttributes and getInstance() from BaseController and declares
	/// no fields of its own. Every call therefore depends only on that inherited state and its own
	/// arguments.
	/// </summary>
	internal class CRMActividadController: BaseController
	{
		/// <summary>
		/// Both arguments go straight to BaseController. The dataBaseAccess given here is the
		/// connection that every persistence object in this class is built on. commonAtributes
		/// supplies the Translator and UserCode that the process* methods put into failed results.
		/// </summary>
		public CRMActividadController( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes ) : base( dataBaseAccess, commonAtributes ) { }

		#region CRMActividad methods
		public CRMActividad createCRMActividad()
		{
			// Returns a new activity with only the defaults the CRMActividad constructor sets.
			// Nothing is read from or written to the database.
			return new CRMActividad();
		}
		//*********************************************************************
		public Boolean existsCRMActividad( Int64 idActividad )
		{
			try
			{
				// Only the key is set before exists(), so the check is by IdActividad alone.
				// lockCRMActividad calls this after a failed lock to tell a deleted row from a
				// changed one.
				CRMActividadesDataBase cRMActividadesDataBase = new CRMActividadesDataBase( dataBaseAccess );
				cRMActividadesDataBase.setIdActividad( idActividad );
				return cRMActividadesDataBase.exists();
			}
			catch ( PersistenceException exception )
			{
				// Both catch blocks wrap the error in an OrathorException with the same message
				// and keep the original as inner exception. The same pair appears in every
				// non-process method of this class.
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividad( Int64 idActividad )
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// readCRMActividad returns null when no row matches, and that is not treated as an
				// error here. The result is then built with no objects, and Count and IsSuccess
				// keep whatever defaults BusinessReadResult gives them.
				CRMActividad cRMActividad = readCRMActividad( idActividad );
				result = new BusinessReadResult<CRMActividad>();
				if ( cRMActividad != null )
				{
					// On a hit Count is 1 and the only object is the fully loaded activity, with
					// notes, files, contacts and display names.
					result.Count = 1;
					result.Objects.Add( cRMActividad );
					result.IsSuccess = true;
				}
			}
			catch ( Exception exception )
			{
				// Any exception, including the OrathorException rethrown by readCRMActividad,
				// becomes a failed result. It carries the translated message, the user code, the
				// connection string and the exception, and nothing is thrown to the caller.
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult( commonAttributes.Translator.Translate( "La actividad no se pudo leer, ocurrió un error interno" ),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception );
			}
			return result;
		}
		//*********************************************************************
		public CRMActividad readCRMActividad( Int64 idActividad )
		{
			try
			{
				CRMActividadesDataBase cRMActividadesDataBase = new CRMActividadesDataBase( dataBaseAccess );
				cRMActividadesDataBase.setIdActividad( idActividad );
				// read() fills the persistence object from the row with this IdActividad and
				// returns false when there is none, so a missing activity gives null instead of an
				// exception.
				if ( !cRMActividadesDataBase.read() )
					return null;
				CRMActividad cRMActividad = objectDataBaseToObject( cRMActividadesDataBase );
				// Unlike the filter, contact, opportunity and account list readers, which only
				// call readDescripcionAsociados, this single-row read also fills the notes,
				// images, other files, contacts and default image.
				readObjetosAsociados( cRMActividad );
				readDescripcionAsociados( cRMActividad );
				return cRMActividad;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************

		public CRMActividad ReadCrmActividadByCodeDesc(String code, String description)
		{
			try
			{
				CRMActividadesDataBase cRMActividadesDataBase = new CRMActividadesDataBase(dataBaseAccess);
				// code must be a decimal integer string: "42" sets IdActividad 42. A non-numeric
				// or out-of-range code makes Int64.Parse throw, and the catch below rethrows that
				// as OrathorException.
				cRMActividadesDataBase.setIdActividad(Int64.Parse(code));
				// readByDesc receives the description on top of the id already set, and a false
				// return yields null.
				if (!cRMActividadesDataBase.readByDesc(description))
					return null;
				// Only the activity row is mapped. No notes, files, contacts, user name or
				// relation name are loaded, unlike readCRMActividad.
				CRMActividad cRMActividad = objectDataBaseToObject(cRMActividadesDataBase);
				return cRMActividad;
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		private void readDescripcionAsociados( CRMActividad cRMActividad )
		{
			// The user lookup runs only for a non-empty Usuario. An unknown user gives an empty
			// UsuarioNombre rather than null.
			if ( !String.IsNullOrEmpty( cRMActividad.Usuario ) )
			{
				UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl( cRMActividad.Usuario );
				cRMActividad.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : String.Empty;
			}
			// TipoRelacion selects the record that supplies NombreRelacion. "CUE" reads the
			// account and also copies its CodigoUsuario into CodigoCuenta. "OPO" reads the active
			// version of the opportunity. Any other value leaves NombreRelacion and CodigoCuenta
			// as they were.
			if ( cRMActividad.TipoRelacion == "CUE" )
			{
				CrmCuentas cuenta = getInstance().readCrmCuentas( cRMActividad.IdCuenta );
				cRMActividad.NombreRelacion = cuenta != null ? cuenta.Nombre : String.Empty;
				// CodigoCuenta is overwritten only when the account exists. A missing account
				// therefore keeps the previous CodigoCuenta while NombreRelacion becomes empty.
				if ( cuenta != null )
					cRMActividad.CodigoCuenta = cuenta.CodigoUsuario;
			}
			else if ( cRMActividad.TipoRelacion == "OPO" )
			{
				CrmOportunidades oportunidad = getInstance().readCrmOportunidadesVersionActivaBase( cRMActividad.IdOportunidad );
				cRMActividad.NombreRelacion = oportunidad != null ? oportunidad.Nombre : String.Empty;
			}
			// Runs after the display fields above are assigned, so the activity ends in Read
			// state.
			cRMActividad.PersistenceState = PersistenceStateEnum.Read;
		}
		//*********************************************************************
		private void readObjetosAsociados(CRMActividad cRMActividad)
		{
			// Each child collection is replaced by a fresh read keyed by IdActividad. Unsaved
			// changes in the previous collections on this object are dropped.
			cRMActividad.Notas = readCRMActividadNotaByActividad( cRMActividad.IdActividad );
			// Attachments are split by the type string passed to the reader: the "Imagen" read
			// fills Imagenes and the "Otros" read fills Archivos.
			cRMActividad.Imagenes = readCRMActividadArchivoByActividad( cRMActividad.IdActividad, "Imagen" );
			cRMActividad.Archivos = readCRMActividadArchivoByActividad( cRMActividad.IdActividad, "Otros" );
			cRMActividad.Contactos = readCRMActividadContactoByActividad( cRMActividad.IdActividad );
			// readCRMActividadArchivoPorDefecto returns one image row or null. Only its file
			// content (Archivo) is copied, and when there is none ImagenPorDefecto keeps its
			// current value.
			CRMActividadArchivo archivo = readCRMActividadArchivoPorDefecto(cRMActividad.IdActividad, "Imagen");
            if (archivo != null)
            {
                cRMActividad.ImagenPorDefecto = archivo.Archivo;
            }
            
			// Set last, so the activity is in Read state after its collections are reassigned.
			cRMActividad.PersistenceState = PersistenceStateEnum.Read;
		}
		//*********************************************************************
		public BusinessReadResult<CRMActividad> processCountCRMActividadByFilter(String searchText)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// Only a number is returned. Count carries the match total and Objects stays
				// empty, which suits pairing with processReadCRMActividadByFilterPagination for
				// paged lists.
				Int32 count = countCRMActividadByFilter( searchText );
				result = new BusinessReadResult<CRMActividad>();
				result.Count = count;
				result.IsSuccess = true;
			}
			catch ( Exception exception )
			{
				// Same failure shape as processReadCRMActividad: the exception becomes a failed
				// result with the translated message instead of being thrown.
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Las actividades no pudieron leerse, ocurrió un error interno" ),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception );
			}
			return result;
		}
		//*********************************************************************
		public Int32 countCRMActividadByFilter( String searchText )
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				// How searchText filters is decided inside countByFilter. This layer only wraps
				// errors.
				return cRMActividadesDataBaseContainer.countByFilter( searchText );
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividadByFilterPagination( String searchText, int begin, int end )
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				BusinessContainer<CRMActividad> businessContainer = readCRMActividadByFilterPagination( searchText, begin, end );
				result = new BusinessReadResult<CRMActividad>();
				// Count here is the number of activities on the requested page, not the total
				// match count, which comes from processCountCRMActividadByFilter.
				result.Count = businessContainer.Count;
				// Copies the page into the result in the order the container returned it.
				foreach ( CRMActividad cRMActividad in businessContainer )
				{
					result.Objects.Add( cRMActividad );
				}
				result.IsSuccess = true;
			}
			catch ( Exception exception )
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Las actividades no pudieron leerse, ocurrió un error interno" ),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividadByFilterPagination( String searchText, int begin, int end )
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				// begin and end go unchanged to readByFilterAndPagination, which decides the row
				// range. Each returned row is mapped and given its user and relation names, but no
				// child collections.
				cRMActividadesDataBaseContainer.readByFilterAndPagination( searchText, begin, end );
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					CRMActividad cRMActividad = objectDataBaseToObject( cRMActividadesDataBase );
					// readDescripcionAsociados can make one user read and one account or
					// opportunity read per row, so a page of n rows costs up to 2n extra reads.
					readDescripcionAsociados( cRMActividad );
					businessContainer.Add( cRMActividad );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		////*********************************************************************
		public BusinessReadResult<CRMActividad> processCountCRMActividadByFilters(List<string> lista, List<DateTime> listaFechas)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// Same as the single-filter count, but the filter is the two lists lista (strings)
				// and listaFechas (dates), handed unchanged to countByFilters.
				Int32 count = countCRMActividadByFilters(lista, listaFechas);
				result = new BusinessReadResult<CRMActividad>();
				result.Count = count;
				result.IsSuccess = true;
			}
			catch (Exception exception)
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las actividades no pudieron leerse, ocurrió un error interno"),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception);
			}
			return result;
		}

		public Int32 countCRMActividadByFilters(List<string> lista, List<DateTime> listaFechas)
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				// Only wraps errors; what the two lists mean is decided in countByFilters.
				return cRMActividadesDataBaseContainer.countByFilters(lista, listaFechas);
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}
		////*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividadByFiltersPagination(List<string> lista, List<DateTime> listaFechas, int begin, int end)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// The read is completed before the result is created, so a failure leaves no
				// partial page in the result.
				BusinessContainer<CRMActividad> businessContainer = readCRMActividadByFiltersPagination(lista, listaFechas, begin, end);
				result = new BusinessReadResult<CRMActividad>();
				// As with the single-filter version, Count is the size of this page only.
				result.Count = businessContainer.Count;
				foreach (CRMActividad cRMActividad in businessContainer)
				{
					result.Objects.Add(cRMActividad);
				}
				result.IsSuccess = true;
			}
			catch (Exception exception)
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las actividades no pudieron leerse, ocurrió un error interno"),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception);
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividadByFiltersPagination(List<string> lista, List<DateTime> listaFechas, int begin, int end)
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				// Mirrors readCRMActividadByFilterPagination: rows get display names but not
				// notes, files or contacts.
				cRMActividadesDataBaseContainer.readByFiltersAndPagination(lista, listaFechas, begin, end);
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach (CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer)
				{
					CRMActividad cRMActividad = objectDataBaseToObject(cRMActividadesDataBase);
					readDescripcionAsociados(cRMActividad);
					businessContainer.Add(cRMActividad);
				}
				return businessContainer;
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		//*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividadByContacto(Int64 IdContacto)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// An empty list is still a success, with Count 0 and no objects.
				BusinessContainer<CRMActividad> businessContainer = readCRMActividadByContacto(IdContacto);
				result = new BusinessReadResult<CRMActividad>();
				result.Count = businessContainer.Count;
				foreach (CRMActividad cRMActividad in businessContainer)
				{
					result.Objects.Add(cRMActividad);
				}
				result.IsSuccess = true;
			}
			catch (Exception exception)
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las actividades no pudieron leerse, ocurrió un error interno"),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception);
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividadByContacto(Int64 idContacto)
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				// Rows come from readByContacto, and each row is given display names only.
				cRMActividadesDataBaseContainer.readByContacto( idContacto );
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					CRMActividad cRMActividad = objectDataBaseToObject( cRMActividadesDataBase );
					readDescripcionAsociados( cRMActividad );
					businessContainer.Add( cRMActividad );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}

		//*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividadByOportunidad(Int64 IdOportunidad)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// Same shape as the contact variant: an empty match is a success with Count 0.
				BusinessContainer<CRMActividad> businessContainer = readCRMActividadByOportunidad( IdOportunidad );
				result = new BusinessReadResult<CRMActividad>();
				result.Count = businessContainer.Count;
				foreach ( CRMActividad cRMActividad in businessContainer )
				{
					result.Objects.Add( cRMActividad );
				}
				result.IsSuccess = true;
			}
			catch ( Exception exception )
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Las actividades no pudieron leerse, ocurrió un error interno" ),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividadByOportunidad( Int64 idOportunidad )
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				// Rows come from readByOportunidad and get user and relation names through
				// readDescripcionAsociados.
				cRMActividadesDataBaseContainer.readByOportunidad( idOportunidad );
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					CRMActividad cRMActividad = objectDataBaseToObject( cRMActividadesDataBase );
					readDescripcionAsociados( cRMActividad );
					businessContainer.Add( cRMActividad );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessReadResult<CRMActividad> processReadCRMActividadByCuenta(Int64 IdCuenta)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// Same shape as the contact and opportunity variants, built on
				// readCRMActividadByCuenta.
				BusinessContainer<CRMActividad> businessContainer = readCRMActividadByCuenta(IdCuenta);
				result = new BusinessReadResult<CRMActividad>();
				result.Count = businessContainer.Count;
				foreach (CRMActividad cRMActividad in businessContainer)
				{
					result.Objects.Add(cRMActividad);
				}
				result.IsSuccess = true;
			}
			catch (Exception exception)
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las actividades no pudieron leerse, ocurrió un error interno"),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception);
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividadByCuenta(Int64 idCuenta)
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				// Rows come from readByCuenta and each gets user and relation names.
				cRMActividadesDataBaseContainer.readByCuenta(idCuenta);
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach (CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer)
				{
					CRMActividad cRMActividad = objectDataBaseToObject(cRMActividadesDataBase);
					readDescripcionAsociados(cRMActividad);
					businessContainer.Add(cRMActividad);
				}
				return businessContainer;
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}
		//*********************************************************************

		public BusinessContainer<CRMActividad> readCRMActividadByCuentaInternal(Int64 idCuenta)
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				// Same query as readCRMActividadByCuenta, but rows are only mapped. UsuarioNombre,
				// NombreRelacion and CodigoCuenta stay unset, and no user, account or opportunity
				// reads are made.
				cRMActividadesDataBaseContainer.readByCuenta(idCuenta);
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach (CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer)
				{
					CRMActividad cRMActividad = objectDataBaseToObject(cRMActividadesDataBase);
					businessContainer.Add(cRMActividad);
				}
				return businessContainer;
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		//*********************************************************************
		public BusinessResult processUpdateCRMActividad( CRMActividad cRMActividad )
		{
			BusinessResult result;
			try
			{
				// updateCRMActividad throws InvalidObjectException outside its try block.
				// Validation failures therefore reach the first catch unwrapped, while database
				// errors arrive as OrathorException and fall to the second.
				updateCRMActividad( cRMActividad );
				result = new BusinessResult();
				// On success the key is reported under the name ActivityId with the existing
				// IdActividad as text, so 57 becomes "57".
				result.PrimaryKey.Add( new FieldValuePair { Name = "ActivityId", Value = cRMActividad.IdActividad.ToString() } );
				result.IsSuccess = true;
			}
			catch ( InvalidObjectException exception )
			{
				// Both failure results carry the same ActivityId key and differ only in the
				// translated message, so a caller can tell an invalid activity from an internal
				// error.
				result = BusinessResultHelper<CRMActividad>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "ActivityId", Value = cRMActividad.IdActividad.ToString() } },
																			   commonAttributes.Translator.Translate( "Actividad es inválida" ),
																			   commonAttributes.UserCode,
																			   dataBaseAccess.ConnectionString,
																			   commonAttributes.Translator,
																			   exception );
			}
			catch ( Exception exception )
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "ActivityId", Value = cRMActividad.IdActividad.ToString() } },
																			   commonAttributes.Translator.Translate( "La actividad no se pudo actualizar, ocurrió un error interno" ),
																			   commonAttributes.UserCode,
																			   dataBaseAccess.ConnectionString,
																			   commonAttributes.Translator,
																			   exception );
			}
			return result;
		}
		//*********************************************************************
		public void updateCRMActividad( CRMActividad cRMActividad )
		{
			// Validation runs first and outside any transaction. When it fails nothing is written,
			// and the broken rules of the activity are thrown in an InvalidObjectException.
			if ( isValidCRMActividad( cRMActividad ) )
			{
				try
				{
					// The activity row and every child change are written in one transaction, so a
					// failure on any child also rolls back the parent update.
					getInstance().beginTransaction();
					CRMActividadesDataBase cRMActividadesDataBase = objectToObjectDataBase( cRMActividad );
					// The parent row is updated whatever its own PersistenceState is.
					cRMActividadesDataBase.update();
					// Notas is iterated without a null check, so it must be non-null here.
					// Contactos is guarded and may be null.
					foreach ( CRMActividadNota cRMActividadNota in cRMActividad.Notas )
					{
						CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
						// Each note is handled by its own state. Notes in Read or any other state
						// are mapped but not sent to the database.
						switch ( cRMActividadNota.PersistenceState )
						{
							case PersistenceStateEnum.Add:
								cRMActividadesNotasDataBase.setIdActividad( cRMActividad.IdActividad );
								// A new note is tied to this activity and given the next id before
								// write(), and the stored id is then copied back. For example, if
								// getNextIdNota returns 3, the object ends with IdNota 3.
								cRMActividadesNotasDataBase.setIdNota( cRMActividadesNotasDataBase.getNextIdNota() );
								cRMActividadesNotasDataBase.write();
								cRMActividadNota.IdNota = cRMActividadesNotasDataBase.getIdNota();
								break;
							case PersistenceStateEnum.Modify:
								cRMActividadesNotasDataBase.update();
								break;
							case PersistenceStateEnum.Delete:
								cRMActividadesNotasDataBase.delete();
								break;
						}
					}
					if (cRMActividad.Contactos != null)
					{
						foreach (CRMActividadContacto cRMActividadContacto in cRMActividad.Contactos)
						{
							CRMActividadesContactosDataBase cRMActividadesContactosDataBase = objectToObjectDataBase(cRMActividadContacto);
							switch (cRMActividadContacto.PersistenceState)
							{
								case PersistenceStateEnum.Add:
									// Added contacts get the parent id on the persistence copy
									// only. The CRMActividadContacto object keeps whatever
									// IdActividad it had.
									cRMActividadesContactosDataBase.setIdActividad(cRMActividad.IdActividad);
									cRMActividadesContactosDataBase.write();
									break;
								case PersistenceStateEnum.Modify:
									cRMActividadesContactosDataBase.update();
									break;
								case PersistenceStateEnum.Delete:
									cRMActividadesContactosDataBase.delete();
									break;
							}
						}
					}
					// Images and other files are handled only in Modify and Delete state, so a
					// file in Add state is not inserted by this method. Imagenes and Archivos must
					// be non-null.
					foreach ( CRMActividadArchivo cRMActividadArchivo in cRMActividad.Imagenes )
					{
						CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = objectToObjectDataBase( cRMActividadArchivo );
						switch ( cRMActividadArchivo.PersistenceState )
						{
							case PersistenceStateEnum.Modify:
								cRMActividadesArchivosDataBase.update();
								break;
							case PersistenceStateEnum.Delete:
								cRMActividadesArchivosDataBase.delete();
								break;
						}
					}
					foreach ( CRMActividadArchivo cRMActividadArchivo in cRMActividad.Archivos )
					{
						CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = objectToObjectDataBase( cRMActividadArchivo );
						switch ( cRMActividadArchivo.PersistenceState )
						{
							case PersistenceStateEnum.Modify:
								cRMActividadesArchivosDataBase.update();
								break;
							case PersistenceStateEnum.Delete:
								cRMActividadesArchivosDataBase.delete();
								break;
						}
					}
					// Client-side states are reset only after the commit returns. If any write
					// throws, the objects keep their pending states and can be saved again.
					getInstance().commitTransaction();
					cRMActividad.PersistenceState = PersistenceStateEnum.Read;
					// Notes, contacts and files that were deleted move to Deleted, which no case
					// of the switches above handles. Every other child, including one just added,
					// becomes Read.
					foreach ( CRMActividadNota cRMActividadNota in cRMActividad.Notas )
					{
						if ( cRMActividadNota.PersistenceState == PersistenceStateEnum.Delete )
						{
							cRMActividadNota.PersistenceState = PersistenceStateEnum.Deleted;
						}
						else
						{
							cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
						}
					}
					if (cRMActividad.Contactos != null)
					{
						foreach (CRMActividadContacto cRMActividadContacto in cRMActividad.Contactos)
						{
							if (cRMActividadContacto.PersistenceState == PersistenceStateEnum.Delete)
							{
								cRMActividadContacto.PersistenceState = PersistenceStateEnum.Deleted;
							}
							else
							{
								cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
							}
						}
					}
					foreach ( CRMActividadArchivo cRMActividadArchivo in cRMActividad.Imagenes )
					{
						if ( cRMActividadArchivo.PersistenceState == PersistenceStateEnum.Delete )
						{
							cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Deleted;
						}
						else
						{
							cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Read;
						}
					}
					foreach ( CRMActividadArchivo cRMActividadArchivo in cRMActividad.Archivos )
					{
						if ( cRMActividadArchivo.PersistenceState == PersistenceStateEnum.Delete )
						{
							cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Deleted;
						}
						else
						{
							cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Read;
						}
					}
				}
				catch ( PersistenceException exception )
				{
					// The transaction is rolled back before the error is wrapped and rethrown, in
					// both catch blocks.
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				// Thrown outside the try, so it is neither wrapped nor rolled back. No transaction
				// has been begun on this path.
				throw new InvalidObjectException( cRMActividad.GetBrokenRules() );
			}
		}
		//*********************************************************************
		public BusinessResult processWriteCRMActividad( CRMActividad cRMActividad )
		{
			BusinessResult result;
			try
			{
				// On success the IdActividad assigned inside writeCRMActividad is reported as the
				// ActivityId key.
				writeCRMActividad( cRMActividad );
				result = new BusinessResult();
				result.PrimaryKey.Add( new FieldValuePair { Name = "ActivityId", Value = cRMActividad.IdActividad.ToString() } );
				result.IsSuccess = true;
			}
			catch ( InvalidObjectException exception )
			{
				// Failure results pass null as the key list, whereas processUpdateCRMActividad
				// reports the existing id.
				result = BusinessResultHelper<CRMActividad>.GetBusinessResult( null,
																			   commonAttributes.Translator.Translate( "Actividad es inválida" ),
																			   commonAttributes.UserCode,
																			   dataBaseAccess.ConnectionString,
																			   commonAttributes.Translator,
																			   exception );
			}
			catch ( Exception exception )
			{
				result = BusinessResultHelper<CRMActividad>.GetBusinessResult( null,
																			   commonAttributes.Translator.Translate( "La actividad no se pudo guardar, ocurrió un error interno" ),
																			   commonAttributes.UserCode,
																			   dataBaseAccess.ConnectionString,
																			   commonAttributes.Translator,
																			   exception );
			}
			return result;
		}
		//*********************************************************************
		public Int64 writeCRMActividad( CRMActividad cRMActividad )
		{
			// Uses the same validation as updateCRMActividad. An invalid activity is rejected
			// before any transaction starts.
			if (isValidCRMActividad(cRMActividad))
			{
				try
				{
					getInstance().beginTransaction();
					CRMActividadesDataBase cRMActividadesDataBase = objectToObjectDataBase(cRMActividad);
					// The id comes from getNextId on the persistence object before the insert. The
					// id read back after write() is copied to the activity so that children and
					// the caller see it.
					cRMActividadesDataBase.setIdActividad(cRMActividadesDataBase.getNextId());
					cRMActividadesDataBase.write();
					cRMActividad.IdActividad = cRMActividadesDataBase.getIdActividad();
					// Every note is inserted whatever its PersistenceState, after taking the new
					// activity id and its own id from getNextIdNota. Notas must be non-null.
					foreach (CRMActividadNota cRMActividadNota in cRMActividad.Notas)
					{
						cRMActividadNota.IdActividad = cRMActividad.IdActividad;
						CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase(cRMActividadNota);
						cRMActividadesNotasDataBase.setIdNota(cRMActividadesNotasDataBase.getNextIdNota());
						cRMActividadesNotasDataBase.write();
						cRMActividadNota.IdNota = cRMActividadesNotasDataBase.getIdNota();
					}
					// Contacts are inserted with the new activity id set on the persistence copy
					// only. Attachments in Imagenes and Archivos are not written by this method.
					if (cRMActividad.Contactos != null)
					{
						foreach (CRMActividadContacto cRMActividadContacto in cRMActividad.Contactos)
						{
							CRMActividadesContactosDataBase cRMActividadesContactosDataBase = objectToObjectDataBase(cRMActividadContacto);
							cRMActividadesContactosDataBase.setIdActividad(cRMActividad.IdActividad);
							cRMActividadesContactosDataBase.write();
						}
					}
					// The parent, notes and contacts commit together, and a failure at any step
					// rolls all of them back in the catch blocks.
					getInstance().commitTransaction();
					cRMActividad.PersistenceState = PersistenceStateEnum.Read;
					// The state reset mirrors updateCRMActividad: Delete becomes Deleted, and
					// anything else becomes Read.
					foreach (CRMActividadNota cRMActividadNota in cRMActividad.Notas)
					{
						if (cRMActividadNota.PersistenceState == PersistenceStateEnum.Delete)
						{
							cRMActividadNota.PersistenceState = PersistenceStateEnum.Deleted;
						}
						else
						{
							cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
						}
					}
					if (cRMActividad.Contactos != null)
					{
						foreach (CRMActividadContacto cRMActividadContacto in cRMActividad.Contactos)
						{
							if (cRMActividadContacto.PersistenceState == PersistenceStateEnum.Delete)
							{
								cRMActividadContacto.PersistenceState = PersistenceStateEnum.Deleted;
							}
							else
							{
								cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
							}
						}
					}
					// Returns the committed id, which is also now stored in
					// cRMActividad.IdActividad.
					return cRMActividad.IdActividad;
				}
				catch (PersistenceException exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
				catch (Exception exception)
				{
					getInstance().rollbackTransaction();
					throw new OrathorException(exception.Message, exception);
				}
			}
			else
			{
				throw new InvalidObjectException(cRMActividad.GetBrokenRules());
			}
		}

		//*********************************************************************
		public Boolean isValidCRMActividad(CRMActividad cRMActividad)
		{
			// Errors from earlier runs are cleared first, so the result reflects only this check
			// plus the rules IsValid applies on the object. Each failing rule adds an external
			// error and checking continues, so one call can report several fields.
			cRMActividad.CleanExternalErrors();
			// controles:
			// TipoActividad "TAR", "EVE", "LLA"?
			if (cRMActividad.TipoActividad != "TAR" && cRMActividad.TipoActividad != "EVE" && cRMActividad.TipoActividad != "LLA")
			{
				// Any other type, including null or lower-case "tar", fails here. It also skips
				// both contact checks below, because neither branch matches it.
				cRMActividad.AddExternalError("ActivityType", "Tipo de actividad es incorrecto");
			}
			// Assigned indica un usuario
			if (!getInstance().existsUsuarioBCtl(cRMActividad.Asignada))
			{
				// Asignada has to name an existing user; existsUsuarioBCtl decides that through
				// getInstance().
				cRMActividad.AddExternalError("Assigned", "Usuario asignado no existe");
			}
			// Si es Tarea o Llamado debe identificar un contacto (ContactId).
			if (cRMActividad.TipoActividad == "TAR" || cRMActividad.TipoActividad == "LLA")
			{
				// A task or call needs IdContacto to exist as a contact. The Contactos list is not
				// checked for these two types.
				if (!getInstance().existeCrmContacto(cRMActividad.IdContacto))
				{
					cRMActividad.AddExternalError("ContactId", "Contacto asociado no existe");
				}
			}
			// Si es Evento debe identificar al menos un contacto en la lista.
			else if (cRMActividad.TipoActividad == "EVE")
			{
				// An event is checked on its Contactos list instead. Entries in Delete or Deleted
				// state are ignored, and the first unknown or repeated contact id adds one error
				// and ends the scan.
				if (cRMActividad.Contactos != null)
				{
					bool errorReportado = false;
					// Collects the live contact ids seen so far. This is what detects a repeat,
					// such as the same id both in Read and in Add state.
					List<Int64> lista = new List<Int64>();
					foreach (CRMActividadContacto contacto in cRMActividad.Contactos)
					{
						if (contacto.PersistenceState != PersistenceStateEnum.Delete && contacto.PersistenceState != PersistenceStateEnum.Deleted)
						{
							if (!getInstance().existeCrmContacto(contacto.IdContacto))
							{
								cRMActividad.AddExternalError("Contacts", "Contacto asociado no existe");
								errorReportado = true;
								break;
							}
							else if (lista.Contains(contacto.IdContacto))
							{
								cRMActividad.AddExternalError("Contacts", "Contacto duplicado");
								errorReportado = true;
								break;
							}
							else
							{
								lista.Add(contacto.IdContacto);
							}
						}
					}
					// errorReportado stops a second message when the first live contact is
					// unknown. With [9 Add] and contact 9 missing, lista is still empty, but only
					// "Contacto asociado no existe" is added. With only [7 Delete], lista stays
					// empty and "No hay contactos asociados" is added.
					if (lista.Count == 0 && !errorReportado)
					{
						cRMActividad.AddExternalError("Contacts", "No hay contactos asociados");
					}
				}
				else
				{
					// A null Contactos list counts as having no contacts for an event.
					cRMActividad.AddExternalError("Contacts", "No hay contactos asociados");
				}
			}

			// RelationType indica una cuenta o una oportunidad (CUE u OPO)
			if (cRMActividad.TipoRelacion == "CUE")
			{
				// "CUE" requires IdCuenta to name an existing account. IdOportunidad is not
				// checked in this case.
				if (!getInstance().existeCrmCuentas(cRMActividad.IdCuenta))
				{
					cRMActividad.AddExternalError("AccountId", "Cuenta asociada no existe");
				}
			}
			else if (cRMActividad.TipoRelacion == "OPO")
			{
				// "OPO" requires an existing active version of the opportunity. IdCuenta is not
				// checked in this case.
				if (!getInstance().existsCrmOportunidadesVersionActivaBase(cRMActividad.IdOportunidad))
				{
					cRMActividad.AddExternalError("OpportunityId", "Oportunidad asociada no existe");
				}
			}
			else
			{
				// Reached for any TipoRelacion other than the two codes, such as null or an empty
				// string.
				cRMActividad.AddExternalError("RelationType", "Tipo de relación es incorrecto");
			}
			// Description debe estar cargado para los tres tipos de actividades.
			if (String.IsNullOrEmpty(cRMActividad.Descripcion) || cRMActividad.Descripcion.Trim() == String.Empty)
			{
				// The Trim test also rejects a description made only of spaces, such as "   ",
				// which IsNullOrEmpty alone would accept.
				cRMActividad.AddExternalError("Description", "Descripción de la actividad es vacía");
			}
			// Sentido, solo si es el tipo de llamada, serán: "ENT" y "SAL"
			if (cRMActividad.TipoActividad == "LLA" && cRMActividad.Sentido != "ENT" && cRMActividad.Sentido != "SAL")
			{
				// Direction is checked only for calls. For tasks and events Sentido may hold any
				// value.
				cRMActividad.AddExternalError("Direction", "Sentido del llamado es incorrecto");
			}
			// Priority debe ser: "00" "30" "60"
			if (cRMActividad.Prioridad != "00" && cRMActividad.Prioridad != "30" && cRMActividad.Prioridad != "60")
			{
				// Priority must match one of the three codes exactly, so "0" or "30 " with a
				// trailing space fails.
				cRMActividad.AddExternalError("Priority", "Prioridad es incorrecta");
			}
			// State indica un estado válido: "PROC", "COMP", "NOIN"
			if (cRMActividad.Estado != "PROC" && cRMActividad.Estado != "COMP" && cRMActividad.Estado != "NOIN")
			{
				// State is compared exactly against the three codes, case included.
				cRMActividad.AddExternalError("State", "Estado es incorrecto");
			}
			if (String.IsNullOrEmpty(cRMActividad.Usuario) || cRMActividad.Usuario.Trim() == String.Empty)
			{
				// The same blank test as for Description, applied to the creating user.
				cRMActividad.AddExternalError("User", "Usuario creador está vacío");
			}
			// Returns whatever IsValid reports after the external errors above are recorded.
			// updateCRMActividad and writeCRMActividad then read the messages through
			// GetBrokenRules.
			return cRMActividad.IsValid();
		}
		//*********************************************************************
		public BusinessResult processDeleteCRMActividad( Int64 idActividad )
		{
			BusinessResult result;
			try
			{
				// The ActivityId key is reported on both success and failure, taken from the
				// requested id.
				deleteCRMActividad( idActividad );
				result = new BusinessResult();
				result.PrimaryKey.Add( new FieldValuePair { Name = "ActivityId", Value = idActividad.ToString() } );
				result.IsSuccess = true;
			}
			catch ( Exception exception )
			{
				// On failure the key list carries the requested id, so the caller knows which
				// delete failed.
				result = BusinessResultHelper<CRMActividad>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "ActivityId", Value = idActividad.ToString() } },
																			   "La actividad no se pudo borrar, ocurrió un error interno",
																			   commonAttributes.UserCode,
																			   dataBaseAccess.ConnectionString,
																			   commonAttributes.Translator,
																			   exception );
			}
			return result;
		}
		//*********************************************************************
		public void deleteCRMActividad( Int64 idActividad )
		{
			try
			{
				// Notes, files and contact links are deleted by activity id before the activity
				// row itself. All of it runs in one transaction, so a failure at any step undoes
				// every delete.
				getInstance().beginTransaction();
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				cRMActividadesNotasDataBaseContainer.deleteByActividad( idActividad );
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				cRMActividadesArchivosDataBaseContainer.deleteByActividad( idActividad );
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.deleteByActividad( idActividad );
				CRMActividadesDataBase cRMActividadesDataBase = new CRMActividadesDataBase( dataBaseAccess );
				cRMActividadesDataBase.setIdActividad( idActividad );
				// Only the key is set, so the delete targets the row with this IdActividad.
				cRMActividadesDataBase.delete();
				getInstance().commitTransaction();
			}
			catch ( PersistenceException exception )
			{
				// Rolled back before wrapping, as in the other transactional methods.
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void deleteCRMActividad( CRMActividad cRMActividad )
		{
			// The object is marked deleted only after the database delete returns. If the delete
			// throws, setDeleted is never reached and the object keeps its state.
			this.deleteCRMActividad( cRMActividad.IdActividad );
			cRMActividad.setDeleted();
		}
		//*********************************************************************
		public LockingResult lockCRMActividad( CRMActividad cRMActividad, Boolean bUpdate )
		{
			// LockingError is only the starting value. Every return path below sets one of the
			// other outcomes or throws first.
			LockingResult result = LockingResult.LockingError;
			try
			{
				// The transaction begun here is not ended on the Locked path. The caller has to
				// commit or roll it back through getInstance().
				getInstance().beginTransaction();
				// The whole object is mapped, so Lock() receives the current field values as well
				// as the key.
				CRMActividadesDataBase cRMActividadesDataBase = objectToObjectDataBase( cRMActividad );
				if ( !cRMActividadesDataBase.Lock() )
				{
					// On a failed lock the transaction is rolled back first, and then
					// existsCRMActividad decides the outcome. No row gives ObjectAlreadyDeleted,
					// and a row that still exists gives HasBeenUpdated.
					getInstance().rollbackTransaction();
					if ( !this.existsCRMActividad( cRMActividad.IdActividad ) )
					{
						result = LockingResult.ObjectAlreadyDeleted;
					}
					else
					{
						result = LockingResult.HasBeenUpdated;
					}
				}
				else
				{
					result = LockingResult.Locked;
				}
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( OrathorException exception )
			{
				// An OrathorException can arrive here from existsCRMActividad or from other calls
				// in the try. A message containing "ORA-00054" is reported as HasBeenUpdated
				// instead of being thrown, and any other message is rethrown wrapped.
				getInstance().rollbackTransaction();
				if ( !exception.Message.Contains( "ORA-00054" ) )
				{
					throw new OrathorException( exception.Message, exception );
				}
				result = LockingResult.HasBeenUpdated;
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividad> readCRMActividad( String searchText, int rows )
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				// searchText and the row limit go unchanged to readByDesc. Each match is then
				// fully loaded with children and display names, so every row costs several extra
				// reads.
				cRMActividadesDataBaseContainer.readByDesc( searchText, rows );
				BusinessContainer<CRMActividad> businessContainer = new BusinessContainer<CRMActividad>();
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					CRMActividad cRMActividad = objectDataBaseToObject( cRMActividadesDataBase );
					// Children are loaded before the display names, as in readCRMActividad.
					readObjetosAsociados( cRMActividad );
					readDescripcionAsociados(cRMActividad);	
					businessContainer.Add( cRMActividad );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getCRMActividadByDesc( String searchText, int rows )
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				cRMActividadesDataBaseContainer.readByDesc( searchText, rows );
				// The outer array is sized from the container Count after the read, and num fills
				// it in iteration order, so row i of the result is the i-th row returned by
				// readByDesc.
				String[][] array = new String[cRMActividadesDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					// Each row is a fixed 24-column array in this order: id, type, assigned user,
					// contact id, relation type, account id, opportunity id, description, start
					// date, start hour, start minute, end date, end hour, end minute, duration
					// hours, duration minutes, comment, phone, direction, place, priority, state,
					// user and creation date.
					String[] array2 = new String[24];
					array2[0] = cRMActividadesDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesDataBase.getTipoActividad();
					array2[2] = cRMActividadesDataBase.getAsignada();
					array2[3] = cRMActividadesDataBase.getIdContacto().ToString();
					array2[4] = cRMActividadesDataBase.getTipoRelacion();
					array2[5] = cRMActividadesDataBase.getIdCuenta().ToString();
					array2[6] = cRMActividadesDataBase.getIdOportunidad().ToString();
					array2[7] = cRMActividadesDataBase.getDescripcion();
					// Dates and numbers are turned into text with the default ToString of the
					// current culture, so a caller that parses them back must use the same
					// culture.
					array2[8] = cRMActividadesDataBase.getFechaInicio().ToString();
					array2[9] = cRMActividadesDataBase.getHoraInicio();
					array2[10] = cRMActividadesDataBase.getMinutoInicio();
					array2[11] = cRMActividadesDataBase.getFechaFin().ToString();
					array2[12] = cRMActividadesDataBase.getHoraFin();
					array2[13] = cRMActividadesDataBase.getMinutoFin();
					array2[14] = cRMActividadesDataBase.getHoraDuracion();
					array2[15] = cRMActividadesDataBase.getMinutoDuracion();
					array2[16] = cRMActividadesDataBase.getComentario();
					array2[17] = cRMActividadesDataBase.getTelefono();
					array2[18] = cRMActividadesDataBase.getSentido();
					array2[19] = cRMActividadesDataBase.getLugar();
					array2[20] = cRMActividadesDataBase.getPrioridad();
					array2[21] = cRMActividadesDataBase.getEstado();
					array2[22] = cRMActividadesDataBase.getUsuario();
					array2[23] = cRMActividadesDataBase.getFechaAlta().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getKeysCRMActividad()
		{
			try
			{
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer( dataBaseAccess );
				// Reads with an empty search text and a row limit of 0, and keeps only the id of
				// each returned row as a one-element array.
				cRMActividadesDataBaseContainer.readByDesc( string.Empty, 0 );
				String[][] array = new String[cRMActividadesDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer )
				{
					String[] array2 = new String[1];
					array2[0] = cRMActividadesDataBase.getIdActividad().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		private CRMActividad objectDataBaseToObject(CRMActividadesDataBase cRMActividadesDataBase)
		{
			// Copies the row field by field. The display fields and child collections are left to
			// readDescripcionAsociados and readObjetosAsociados.
			CRMActividad cRMActividad = new CRMActividad();
			cRMActividad.IdActividad = cRMActividadesDataBase.getIdActividad();
			cRMActividad.TipoActividad = cRMActividadesDataBase.getTipoActividad();
			cRMActividad.Asignada = cRMActividadesDataBase.getAsignada();
			cRMActividad.IdContacto = cRMActividadesDataBase.getIdContacto();
			cRMActividad.TipoRelacion = cRMActividadesDataBase.getTipoRelacion();
			cRMActividad.IdCuenta = cRMActividadesDataBase.getIdCuenta();
			cRMActividad.IdOportunidad = cRMActividadesDataBase.getIdOportunidad();
			cRMActividad.Descripcion = cRMActividadesDataBase.getDescripcion();
			cRMActividad.FechaInicio = cRMActividadesDataBase.getFechaInicio();
			cRMActividad.HoraInicio = cRMActividadesDataBase.getHoraInicio();
			cRMActividad.MinutoInicio = cRMActividadesDataBase.getMinutoInicio();
			cRMActividad.FechaFin = cRMActividadesDataBase.getFechaFin();
			cRMActividad.HoraFin = cRMActividadesDataBase.getHoraFin();
			cRMActividad.MinutoFin = cRMActividadesDataBase.getMinutoFin();
			cRMActividad.HoraDuracion = cRMActividadesDataBase.getHoraDuracion();
			cRMActividad.MinutoDuracion = cRMActividadesDataBase.getMinutoDuracion();
			cRMActividad.Comentario = cRMActividadesDataBase.getComentario();
			cRMActividad.Telefono = cRMActividadesDataBase.getTelefono();
			cRMActividad.Sentido = cRMActividadesDataBase.getSentido();
			cRMActividad.Lugar = cRMActividadesDataBase.getLugar();
			cRMActividad.Prioridad = cRMActividadesDataBase.getPrioridad();
			cRMActividad.Estado = cRMActividadesDataBase.getEstado();
			cRMActividad.Usuario = cRMActividadesDataBase.getUsuario();
            cRMActividad.FechaAlta = DateUtil.NullValueGenexus;
            // SpecifyKind only marks the value as UTC without shifting it: a stored 10:00 stays
            // 10:00, but later conversions such as ToLocalTime treat it as UTC.
            cRMActividad.FechaAlta = DateTime.SpecifyKind( cRMActividadesDataBase.getFechaAlta(), DateTimeKind.Utc);
			// A freshly mapped row counts as unchanged.
			cRMActividad.PersistenceState = PersistenceStateEnum.Read;
			return cRMActividad;
		}
		//*********************************************************************
		private CRMActividadesDataBase objectToObjectDataBase( CRMActividad cRMActividad )
		{
			// The reverse mapping, used for insert, update and lock. It copies the same 24 columns
			// and none of the display or child fields. IdActividad is copied even for a new
			// activity, where writeCRMActividad then replaces it with getNextId.
			CRMActividadesDataBase cRMActividadesDataBase = new CRMActividadesDataBase( dataBaseAccess );
			cRMActividadesDataBase.setIdActividad( cRMActividad.IdActividad );
			cRMActividadesDataBase.setTipoActividad( cRMActividad.TipoActividad );
			cRMActividadesDataBase.setAsignada( cRMActividad.Asignada );
			cRMActividadesDataBase.setIdContacto( cRMActividad.IdContacto );
			cRMActividadesDataBase.setTipoRelacion( cRMActividad.TipoRelacion );
			cRMActividadesDataBase.setIdCuenta( cRMActividad.IdCuenta );
			cRMActividadesDataBase.setIdOportunidad( cRMActividad.IdOportunidad );
			cRMActividadesDataBase.setDescripcion( cRMActividad.Descripcion );
			cRMActividadesDataBase.setFechaInicio( cRMActividad.FechaInicio );
			cRMActividadesDataBase.setHoraInicio( cRMActividad.HoraInicio );
			cRMActividadesDataBase.setMinutoInicio( cRMActividad.MinutoInicio );
			cRMActividadesDataBase.setFechaFin( cRMActividad.FechaFin );
			cRMActividadesDataBase.setHoraFin( cRMActividad.HoraFin );
			cRMActividadesDataBase.setMinutoFin( cRMActividad.MinutoFin );
			cRMActividadesDataBase.setHoraDuracion( cRMActividad.HoraDuracion );
			cRMActividadesDataBase.setMinutoDuracion( cRMActividad.MinutoDuracion );
			cRMActividadesDataBase.setComentario( cRMActividad.Comentario );
			cRMActividadesDataBase.setTelefono( cRMActividad.Telefono );
			cRMActividadesDataBase.setSentido( cRMActividad.Sentido );
			cRMActividadesDataBase.setLugar( cRMActividad.Lugar );
			cRMActividadesDataBase.setPrioridad( cRMActividad.Prioridad );
			cRMActividadesDataBase.setEstado( cRMActividad.Estado );
			cRMActividadesDataBase.setUsuario( cRMActividad.Usuario );
			cRMActividadesDataBase.setFechaAlta( cRMActividad.FechaAlta );
			return cRMActividadesDataBase;
		}
		//*********************************************************************
		public void writeCRMActividadInternal( CRMActividad cRMActividad )
		{
			try
			{
				// An insert path with no validation and no beginTransaction, commit or rollback,
				// so transaction control is left to the caller. Errors are only wrapped.
				CRMActividadesDataBase cRMActividadesDataBase = objectToObjectDataBase( cRMActividad );
				cRMActividadesDataBase.setIdActividad( cRMActividadesDataBase.getNextId() );
				cRMActividadesDataBase.write();
				cRMActividad.IdActividad = cRMActividadesDataBase.getIdActividad();
				// Like writeCRMActividad it inserts every note with a fresh IdNota. Unlike it,
				// contacts are not written and no PersistenceState is reset.
				foreach ( CRMActividadNota cRMActividadNota in cRMActividad.Notas )
				{
					cRMActividadNota.IdActividad = cRMActividad.IdActividad;
					CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
					cRMActividadesNotasDataBase.setIdNota( cRMActividadesNotasDataBase.getNextIdNota() );
					cRMActividadesNotasDataBase.write();
					cRMActividadNota.IdNota = cRMActividadesNotasDataBase.getIdNota();
				}
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void updateCRMActividadInternal( CRMActividad cRMActividad )
		{
			try
			{
				// Updates the activity row with no validation and no transaction of its own; the
				// caller owns both.
				CRMActividadesDataBase cRMActividadesDataBase = objectToObjectDataBase( cRMActividad );
				cRMActividadesDataBase.update();
				// Only notes in Add state are written; notes to modify or delete are skipped. Each
				// takes the parent's IdActividad, and no state is reset afterwards.
				foreach ( CRMActividadNota cRMActividadNota in cRMActividad.Notas )
				{
					if ( cRMActividadNota.PersistenceState == PersistenceStateEnum.Add )
					{
						cRMActividadNota.IdActividad = cRMActividad.IdActividad;
						CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
						cRMActividadesNotasDataBase.setIdNota( cRMActividadesNotasDataBase.getNextIdNota() );
						cRMActividadesNotasDataBase.write();
						cRMActividadNota.IdNota = cRMActividadesNotasDataBase.getIdNota();
					}
				}
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		#endregion

		#region CRMActividadArchivo methods
		public CRMActividadArchivo createCRMActividadArchivo()
		{
			// Returns a new attachment with constructor defaults only.
			return new CRMActividadArchivo();
		}
		//*********************************************************************
		public Boolean existsCRMActividadArchivo( Int64 idActividad, Int64 idArchivo )
		{
			try
			{
				// An attachment is identified by the pair IdActividad and IdArchivo, and both must
				// be set before exists().
				CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = new CRMActividadesArchivosDataBase( dataBaseAccess );
				cRMActividadesArchivosDataBase.setIdActividad( idActividad );
				cRMActividadesArchivosDataBase.setIdArchivo( idArchivo );
				return cRMActividadesArchivosDataBase.exists();
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************

		public CRMActividadArchivo readCRMActividadArchivo( Int64 idActividad, Int64 idArchivo )
		{
			try
			{
				CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = new CRMActividadesArchivosDataBase( dataBaseAccess );
				cRMActividadesArchivosDataBase.setIdActividad( idActividad );
				cRMActividadesArchivosDataBase.setIdArchivo( idArchivo );
				// read() returning false gives null, as with the other single-row readers.
				if ( !cRMActividadesArchivosDataBase.read() )
					return null;
				CRMActividadArchivo cRMActividadArchivo = objectDataBaseToObject( cRMActividadesArchivosDataBase );
				return cRMActividadArchivo;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public CRMActividadArchivo readCRMActividadArchivoPorDefecto(Int64 idActividad, String tipoAdjunto)
		{
			try
			{
				CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = new CRMActividadesArchivosDataBase(dataBaseAccess);
				cRMActividadesArchivosDataBase.setIdActividad(idActividad);
				// The lookup uses the activity id plus the attachment type string, such as
				// "Imagen" from readObjetosAsociados. readPorDefecto returning false gives null.
				cRMActividadesArchivosDataBase.setTipo(tipoAdjunto);
				if (!cRMActividadesArchivosDataBase.readPorDefecto())
					return null;
				// The returned object includes the file content in Archivo, which
				// readObjetosAsociados copies to ImagenPorDefecto.
				CRMActividadArchivo cRMActividadArchivo = objectDataBaseToObject(cRMActividadesArchivosDataBase);
				return cRMActividadArchivo;
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}
		//*********************************************************************
		public Int32 countCRMActividadArchivoByFilter(String searchText)
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				// Only wraps errors; how searchText filters is decided inside countByFilter.
				return cRMActividadesArchivosDataBaseContainer.countByFilter( searchText );
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivoByFilterPagination( String searchText, int begin, int end )
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				cRMActividadesArchivosDataBaseContainer.readByFilterAndPagination( searchText, begin, end );
				BusinessContainer<CRMActividadArchivo> businessContainer = new BusinessContainer<CRMActividadArchivo>();
				foreach ( CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase in cRMActividadesArchivosDataBaseContainer )
				{
					// Attachments are mapped with no user or activity lookups.
					businessContainer.Add( objectDataBaseToObject( cRMActividadesArchivosDataBase ) );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void updateCRMActividadArchivo( CRMActividadArchivo cRMActividadArchivo )
		{
			// Validation here only clears external errors and calls IsValid, so only the entity's
			// own rules can reject the attachment.
			if ( isValidCRMActividadArchivo( cRMActividadArchivo ) )
			{
				try
				{
					// A single-row update still runs in its own transaction, so it should not be
					// called while another transaction begun through getInstance() is open.
					getInstance().beginTransaction();
					CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = objectToObjectDataBase( cRMActividadArchivo );
					cRMActividadesArchivosDataBase.update();
					getInstance().commitTransaction();
					cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				// On rejection a generic error with an empty field name is added, and an
				// OrathorException with no message or inner exception is thrown. No transaction
				// has been begun on this path.
				cRMActividadArchivo.AddExternalError( string.Empty, "Objeto Inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************
		public void writeCRMActividadArchivo( CRMActividadArchivo cRMActividadArchivo )
		{
			if ( isValidCRMActividadArchivo( cRMActividadArchivo ) )
			{
				try
				{
					getInstance().beginTransaction();
					CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = objectToObjectDataBase( cRMActividadArchivo );
					// The new file id comes from getNextIdArchivo and is copied back after the
					// insert. IdActividad must already be set on the object, because nothing here
					// assigns it.
					cRMActividadesArchivosDataBase.setIdArchivo( cRMActividadesArchivosDataBase.getNextIdArchivo() );
					cRMActividadesArchivosDataBase.write();
					cRMActividadArchivo.IdArchivo = cRMActividadesArchivosDataBase.getIdArchivo();
					getInstance().commitTransaction();
					cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				cRMActividadArchivo.AddExternalError( string.Empty, "Objeto Inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************

		public Boolean isValidCRMActividadArchivo( CRMActividadArchivo cRMActividadArchivo )
		{
			// Clears earlier external errors, so only IsValid's own rules decide.
			cRMActividadArchivo.CleanExternalErrors();
			return cRMActividadArchivo.IsValid();
		}
		//*********************************************************************
		public void deleteCRMActividadArchivo( Int64 idActividad, Int64 idArchivo )
		{
			try
			{
				// Deletes one attachment by its pair of ids inside its own transaction.
				getInstance().beginTransaction();
				CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = new CRMActividadesArchivosDataBase( dataBaseAccess );
				cRMActividadesArchivosDataBase.setIdActividad( idActividad );
				cRMActividadesArchivosDataBase.setIdArchivo( idArchivo );
				cRMActividadesArchivosDataBase.delete();
				getInstance().commitTransaction();
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void deleteCRMActividadArchivo( CRMActividadArchivo cRMActividadArchivo )
		{
			// setDeleted runs only if the delete did not throw.
			this.deleteCRMActividadArchivo( cRMActividadArchivo.IdActividad, cRMActividadArchivo.IdArchivo );
			cRMActividadArchivo.setDeleted();
		}
		//*********************************************************************
		public LockingResult lockCRMActividadArchivo( CRMActividadArchivo cRMActividadArchivo, Boolean bUpdate )
		{
			LockingResult result = LockingResult.LockingError;
			try
			{
				// Follows the same locking steps as lockCRMActividad, with the existence check
				// done on the IdActividad and IdArchivo pair. On success the transaction stays
				// open for the caller to end.
				getInstance().beginTransaction();
				CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = objectToObjectDataBase( cRMActividadArchivo );
				if ( !cRMActividadesArchivosDataBase.Lock() )
				{
					getInstance().rollbackTransaction();
					if ( !this.existsCRMActividadArchivo( cRMActividadArchivo.IdActividad, cRMActividadArchivo.IdArchivo ) )
					{
						result = LockingResult.ObjectAlreadyDeleted;
					}
					else
					{
						result = LockingResult.HasBeenUpdated;
					}
				}
				else
				{
					result = LockingResult.Locked;
				}
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( OrathorException exception )
			{
				getInstance().rollbackTransaction();
				// Only a message containing "ORA-00054" is turned into HasBeenUpdated; any other
				// message is rethrown wrapped.
				if ( !exception.Message.Contains( "ORA-00054" ) )
				{
					throw new OrathorException( exception.Message, exception );
				}
				result = LockingResult.HasBeenUpdated;
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivo( String searchText, int rows )
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				// Returns mapped attachments including their file content, with no further
				// lookups.
				cRMActividadesArchivosDataBaseContainer.readByDesc( searchText, rows );
				BusinessContainer<CRMActividadArchivo> businessContainer = new BusinessContainer<CRMActividadArchivo>();
				foreach ( CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase in cRMActividadesArchivosDataBaseContainer )
				{
					businessContainer.Add( objectDataBaseToObject( cRMActividadesArchivosDataBase ) );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivoByActividad( Int64 idActividad, String tipoAdjunto )
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				// tipoAdjunto goes to the container along with the id. readObjetosAsociados calls
				// this with "Imagen" and with "Otros".
				cRMActividadesArchivosDataBaseContainer.readByActividad( idActividad, tipoAdjunto );
				BusinessContainer<CRMActividadArchivo> businessContainer = new BusinessContainer<CRMActividadArchivo>();
				foreach ( CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase in cRMActividadesArchivosDataBaseContainer )
				{
					businessContainer.Add( objectDataBaseToObject( cRMActividadesArchivosDataBase ) );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getCRMActividadArchivoByDesc( String searchText, int rows )
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				cRMActividadesArchivosDataBaseContainer.readByDesc( searchText, rows );
				String[][] array = new String[cRMActividadesArchivosDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase in cRMActividadesArchivosDataBaseContainer )
				{
					// Ten columns per row: activity id, file id, type, name, description, file
					// type id, the default flag as its raw stored string, size in KB, user and
					// creation date. The file content is not included.
					String[] array2 = new String[10];
					array2[0] = cRMActividadesArchivosDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesArchivosDataBase.getIdArchivo().ToString();
					array2[2] = cRMActividadesArchivosDataBase.getTipo();
					array2[3] = cRMActividadesArchivosDataBase.getNombre();
					array2[4] = cRMActividadesArchivosDataBase.getDescripcion();
					array2[5] = cRMActividadesArchivosDataBase.getIdTipoArchivo().ToString();
					array2[6] = cRMActividadesArchivosDataBase.getPorDefecto();
					array2[7] = cRMActividadesArchivosDataBase.getSize_KB().ToString();
					array2[8] = cRMActividadesArchivosDataBase.getUsuario();
					array2[9] = cRMActividadesArchivosDataBase.getFechaAlta().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getKeysCRMActividadArchivo()
		{
			try
			{
				CRMActividadesArchivosDataBaseContainer cRMActividadesArchivosDataBaseContainer = new CRMActividadesArchivosDataBaseContainer( dataBaseAccess );
				cRMActividadesArchivosDataBaseContainer.readByDesc( string.Empty, 0 );
				String[][] array = new String[cRMActividadesArchivosDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase in cRMActividadesArchivosDataBaseContainer )
				{
					// Each key row holds the two parts of the composite key, activity id then file
					// id.
					String[] array2 = new String[2];
					array2[0] = cRMActividadesArchivosDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesArchivosDataBase.getIdArchivo().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		private CRMActividadArchivo objectDataBaseToObject(CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase)
		{
			CRMActividadArchivo cRMActividadArchivo = new CRMActividadArchivo();
			cRMActividadArchivo.IdActividad = cRMActividadesArchivosDataBase.getIdActividad();
			cRMActividadArchivo.IdArchivo = cRMActividadesArchivosDataBase.getIdArchivo();
			cRMActividadArchivo.Tipo = cRMActividadesArchivosDataBase.getTipo();
			cRMActividadArchivo.Nombre = cRMActividadesArchivosDataBase.getNombre();
			cRMActividadArchivo.Descripcion = cRMActividadesArchivosDataBase.getDescripcion();
			cRMActividadArchivo.IdTipoArchivo = cRMActividadesArchivosDataBase.getIdTipoArchivo();
			// The stored flag is text. Only exactly "S" gives true; anything else, including "s",
			// "N" or null, gives false.
			cRMActividadArchivo.PorDefecto = ( cRMActividadesArchivosDataBase.getPorDefecto() == "S" ? true : false );
			cRMActividadArchivo.Size_KB = cRMActividadesArchivosDataBase.getSize_KB();
			cRMActividadArchivo.Archivo = cRMActividadesArchivosDataBase.getArchivo();
			cRMActividadArchivo.Usuario = cRMActividadesArchivosDataBase.getUsuario();
			cRMActividadArchivo.FechaAlta = cRMActividadesArchivosDataBase.getFechaAlta();
			// A freshly mapped attachment counts as unchanged.
			cRMActividadArchivo.PersistenceState = PersistenceStateEnum.Read;
			return cRMActividadArchivo;
		}
		//*********************************************************************
		private CRMActividadesArchivosDataBase objectToObjectDataBase( CRMActividadArchivo cRMActividadArchivo )
		{
			CRMActividadesArchivosDataBase cRMActividadesArchivosDataBase = new CRMActividadesArchivosDataBase( dataBaseAccess );
			cRMActividadesArchivosDataBase.setIdActividad( cRMActividadArchivo.IdActividad );
			cRMActividadesArchivosDataBase.setIdArchivo( cRMActividadArchivo.IdArchivo );
			cRMActividadesArchivosDataBase.setTipo( cRMActividadArchivo.Tipo );
			cRMActividadesArchivosDataBase.setNombre( cRMActividadArchivo.Nombre );
			cRMActividadesArchivosDataBase.setDescripcion( cRMActividadArchivo.Descripcion );
			cRMActividadesArchivosDataBase.setIdTipoArchivo( cRMActividadArchivo.IdTipoArchivo );
			// Writes back "S" for true and "N" for false, so a row read with a null or any other
			// flag is saved as "N".
			cRMActividadesArchivosDataBase.setPorDefecto( ( cRMActividadArchivo.PorDefecto ? "S" : "N" ) );
			cRMActividadesArchivosDataBase.setSize_KB( cRMActividadArchivo.Size_KB );
			cRMActividadesArchivosDataBase.setArchivo( cRMActividadArchivo.Archivo );
			cRMActividadesArchivosDataBase.setUsuario( cRMActividadArchivo.Usuario );
			cRMActividadesArchivosDataBase.setFechaAlta( cRMActividadArchivo.FechaAlta );
			return cRMActividadesArchivosDataBase;
		}
		#endregion

		#region CRMActividadNota methods
		public CRMActividadNota createCRMActividadNota()
		{
			// Returns a new note with constructor defaults only.
			return new CRMActividadNota();
		}
		//*********************************************************************
		public Boolean existsCRMActividadNota( Int64 idActividad, Int64 idNota )
		{
			try
			{
				// A note is keyed by the pair of activity id and note id.
				CRMActividadesNotasDataBase cRMActividadesNotasDataBase = new CRMActividadesNotasDataBase( dataBaseAccess );
				cRMActividadesNotasDataBase.setIdActividad( idActividad );
				cRMActividadesNotasDataBase.setIdNota( idNota );
				return cRMActividadesNotasDataBase.exists();
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public CRMActividadNota readCRMActividadNota( Int64 idActividad, Int64 idNota )
		{
			try
			{
				CRMActividadesNotasDataBase cRMActividadesNotasDataBase = new CRMActividadesNotasDataBase( dataBaseAccess );
				cRMActividadesNotasDataBase.setIdActividad( idActividad );
				cRMActividadesNotasDataBase.setIdNota( idNota );
				if ( !cRMActividadesNotasDataBase.read() )
					return null;
				CRMActividadNota cRMActividadNota = objectDataBaseToObject( cRMActividadesNotasDataBase );
				// The author is read through readUsuarioBCtl with no empty-user guard, unlike
				// readDescripcionAsociados. An unknown user leaves UsuarioNombre empty.
				UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl( cRMActividadNota.Usuario );
				cRMActividadNota.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : String.Empty;
				cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
				return cRMActividadNota;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public Int32 countCRMActividadNotaByFilter(String searchText)
		{
			try
			{
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				// Only wraps errors; how searchText filters is decided inside countByFilter.
				return cRMActividadesNotasDataBaseContainer.countByFilter( searchText );
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadNota> readCRMActividadNotaByFilterPagination(String searchText, int begin, int end )
		{
			try
			{
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				cRMActividadesNotasDataBaseContainer.readByFilterAndPagination( searchText, begin, end );
				BusinessContainer<CRMActividadNota> businessContainer = new BusinessContainer<CRMActividadNota>();
				foreach ( CRMActividadesNotasDataBase cRMActividadesNotasDataBase in cRMActividadesNotasDataBaseContainer )
				{
					CRMActividadNota cRMActividadNota = objectDataBaseToObject( cRMActividadesNotasDataBase );
					// One user read per note, so a page of n notes makes n extra reads.
					UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl( cRMActividadNota.Usuario );
					cRMActividadNota.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : String.Empty;
					cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
					businessContainer.Add( cRMActividadNota );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void updateCRMActividadNota(CRMActividadNota cRMActividadNota)
		{
			// Validation is only the entity's own IsValid after clearing external errors.
			if ( isValidCRMActividadNota( cRMActividadNota ) )
			{
				try
				{
					// A single note update runs in its own transaction, separate from
					// updateCRMActividad's note loop.
					getInstance().beginTransaction();
					CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
					cRMActividadesNotasDataBase.update();
					getInstance().commitTransaction();
					cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				// Same rejection as for attachments: an error with an empty field name, then an
				// OrathorException with no message.
				cRMActividadNota.AddExternalError( string.Empty, "Objeto Inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************
		public void writeCRMActividadNota( CRMActividadNota cRMActividadNota )
		{
			if ( isValidCRMActividadNota( cRMActividadNota ) )
			{
				try
				{
					getInstance().beginTransaction();
					CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
					// The note is inserted with the IdActividad and IdNota already on the object.
					// Unlike the note loop in writeCRMActividad, no id is taken from getNextIdNota
					// here.
					cRMActividadesNotasDataBase.write();
					getInstance().commitTransaction();
					cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				cRMActividadNota.AddExternalError( string.Empty, "Objeto Inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************
		public Boolean isValidCRMActividadNota(CRMActividadNota cRMActividadNota)
		{
			// Clears earlier external errors before asking IsValid.
			cRMActividadNota.CleanExternalErrors();
			return cRMActividadNota.IsValid();
		}
		//*********************************************************************
		public void deleteCRMActividadNota( Int64 idActividad, Int64 idNota )
		{
			try
			{
				// Deletes one note by its pair of ids inside its own transaction.
				getInstance().beginTransaction();
				CRMActividadesNotasDataBase cRMActividadesNotasDataBase = new CRMActividadesNotasDataBase( dataBaseAccess );
				cRMActividadesNotasDataBase.setIdActividad( idActividad );
				cRMActividadesNotasDataBase.setIdNota( idNota );
				cRMActividadesNotasDataBase.delete();
				getInstance().commitTransaction();
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void deleteCRMActividadNota( CRMActividadNota cRMActividadNota )
		{
			// setDeleted runs only if the delete did not throw.
			this.deleteCRMActividadNota( cRMActividadNota.IdActividad, cRMActividadNota.IdNota );
			cRMActividadNota.setDeleted();
		}
		//*********************************************************************
		public LockingResult lockCRMActividadNota(CRMActividadNota cRMActividadNota, Boolean bUpdate )
		{
			LockingResult result = LockingResult.LockingError;
			try
			{
				// Follows the same locking steps as lockCRMActividad, with the existence check on
				// the note's two ids. On success the transaction stays open for the caller.
				getInstance().beginTransaction();
				CRMActividadesNotasDataBase cRMActividadesNotasDataBase = objectToObjectDataBase( cRMActividadNota );
				if ( !cRMActividadesNotasDataBase.Lock() )
				{
					getInstance().rollbackTransaction();
					if ( !this.existsCRMActividadNota( cRMActividadNota.IdActividad, cRMActividadNota.IdNota ) )
					{
						result = LockingResult.ObjectAlreadyDeleted;
					}
					else
					{
						result = LockingResult.HasBeenUpdated;
					}
				}
				else
				{
					result = LockingResult.Locked;
				}
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( OrathorException exception )
			{
				getInstance().rollbackTransaction();
				// Only a message containing "ORA-00054" is turned into HasBeenUpdated; any other
				// message is rethrown wrapped.
				if ( !exception.Message.Contains( "ORA-00054" ) )
				{
					throw new OrathorException( exception.Message, exception );
				}
				result = LockingResult.HasBeenUpdated;
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadNota> readCRMActividadNota( String searchText, int rows )
		{
			try
			{
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				// Each matched note gets its author name and Read state, with one user read per
				// row.
				cRMActividadesNotasDataBaseContainer.readByDesc( searchText, rows );
				BusinessContainer<CRMActividadNota> businessContainer = new BusinessContainer<CRMActividadNota>();
				foreach ( CRMActividadesNotasDataBase cRMActividadesNotasDataBase in cRMActividadesNotasDataBaseContainer )
				{
					CRMActividadNota cRMActividadNota = objectDataBaseToObject( cRMActividadesNotasDataBase );
					UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl( cRMActividadNota.Usuario );
					cRMActividadNota.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : String.Empty;
					cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
					businessContainer.Add( cRMActividadNota );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadNota> readCRMActividadNotaByActividad( Int64 idActividad )
		{
			try
			{
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				// readObjetosAsociados uses this to fill Notas. Each note gets its author name and
				// Read state.
				cRMActividadesNotasDataBaseContainer.readByActividad( idActividad );
				BusinessContainer<CRMActividadNota> businessContainer = new BusinessContainer<CRMActividadNota>();
				foreach ( CRMActividadesNotasDataBase cRMActividadesNotasDataBase in cRMActividadesNotasDataBaseContainer )
				{
					CRMActividadNota cRMActividadNota = objectDataBaseToObject( cRMActividadesNotasDataBase );
					UsuarioBCtl usuarioBCtl = getInstance().readUsuarioBCtl( cRMActividadNota.Usuario );
					cRMActividadNota.UsuarioNombre = usuarioBCtl != null ? usuarioBCtl.Nombre : String.Empty;
					cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
					businessContainer.Add( cRMActividadNota );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getCRMActividadNotaByDesc( String searchText, int rows )
		{
			try
			{
				CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer( dataBaseAccess );
				cRMActividadesNotasDataBaseContainer.readByDesc( searchText, rows );
				String[][] array = new String[cRMActividadesNotasDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesNotasDataBase cRMActividadesNotasDataBase in cRMActividadesNotasDataBaseContainer )
				{
					// Five columns per row: activity id, note id, date as text in the current
					// culture, user and note text.
					String[] array2 = new String[5];
					array2[0] = cRMActividadesNotasDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesNotasDataBase.getIdNota().ToString();
					array2[2] = cRMActividadesNotasDataBase.getFecha().ToString();
					array2[3] = cRMActividadesNotasDataBase.getUsuario();
					array2[4] = cRMActividadesNotasDataBase.getNota();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getKeysCRMActividadNota()
		{
			try
			{
                CRMActividadesNotasDataBaseContainer cRMActividadesNotasDataBaseContainer = new CRMActividadesNotasDataBaseContainer(dataBaseAccess);
                cRMActividadesNotasDataBaseContainer.readByDesc(string.Empty, 0);
				String[][] array = new String[cRMActividadesNotasDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesNotasDataBase cRMActividadesNotasDataBase in cRMActividadesNotasDataBaseContainer )
				{
					// Each key row holds the activity id then the note id.
					String[] array2 = new String[2];
					array2[0] = cRMActividadesNotasDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesNotasDataBase.getIdNota().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		private CRMActividadNota objectDataBaseToObject(CRMActividadesNotasDataBase cRMActividadesNotasDataBase)
		{
			// Only stored columns are mapped. UsuarioNombre is filled by the callers.
			CRMActividadNota cRMActividadNota = new CRMActividadNota();
			cRMActividadNota.IdActividad = cRMActividadesNotasDataBase.getIdActividad();
			cRMActividadNota.IdNota = cRMActividadesNotasDataBase.getIdNota();
			cRMActividadNota.Fecha = cRMActividadesNotasDataBase.getFecha();
			cRMActividadNota.Usuario = cRMActividadesNotasDataBase.getUsuario();
			cRMActividadNota.Nota = cRMActividadesNotasDataBase.getNota();
			cRMActividadNota.PersistenceState = PersistenceStateEnum.Read;
			return cRMActividadNota;
		}
		//*********************************************************************
		private CRMActividadesNotasDataBase objectToObjectDataBase(CRMActividadNota cRMActividadNota)
		{
			// UsuarioNombre is display-only and is not copied back.
			CRMActividadesNotasDataBase cRMActividadesNotasDataBase = new CRMActividadesNotasDataBase( dataBaseAccess );
			cRMActividadesNotasDataBase.setIdActividad( cRMActividadNota.IdActividad );
			cRMActividadesNotasDataBase.setIdNota( cRMActividadNota.IdNota );
			cRMActividadesNotasDataBase.setFecha( cRMActividadNota.Fecha );
			cRMActividadesNotasDataBase.setUsuario( cRMActividadNota.Usuario );
			cRMActividadesNotasDataBase.setNota( cRMActividadNota.Nota );
			return cRMActividadesNotasDataBase;
		}
		#endregion

		#region CRMActividadContacto methods
		public CRMActividadContacto createCRMActividadContacto()
		{
			// Returns a new contact link with constructor defaults only.
			return new CRMActividadContacto();
		}
		//*********************************************************************
		public Boolean existsCRMActividadContacto( Int64 idActividad, Int64 idContacto )
		{
			try
			{
				// A contact link is keyed by the activity id and the contact id together, so one
				// contact can be linked to several activities and each link is checked on its own.
				CRMActividadesContactosDataBase cRMActividadesContactosDataBase = new CRMActividadesContactosDataBase( dataBaseAccess );
				cRMActividadesContactosDataBase.setIdActividad( idActividad );
				cRMActividadesContactosDataBase.setIdContacto( idContacto );
				return cRMActividadesContactosDataBase.exists();
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public CRMActividadContacto readCRMActividadContacto( Int64 idActividad, Int64 idContacto )
		{
			try
			{
				CRMActividadesContactosDataBase cRMActividadesContactosDataBase = new CRMActividadesContactosDataBase( dataBaseAccess );
				cRMActividadesContactosDataBase.setIdActividad( idActividad );
				cRMActividadesContactosDataBase.setIdContacto( idContacto );
				if ( !cRMActividadesContactosDataBase.read() )
					return null;
				CRMActividadContacto cRMActividadContacto = objectDataBaseToObject( cRMActividadesContactosDataBase );
				// The link row holds only the two ids. Phone, mobile, mail, department, position
				// and language name are copied from the contact record, and they stay unset when
				// that record is missing.
				CrmContacto crmContacto = getInstance().readCrmContacto( cRMActividadContacto.IdContacto );
				if ( crmContacto != null )
				{
					cRMActividadContacto.Telefono = crmContacto.Telefono;
					cRMActividadContacto.TelMovil = crmContacto.TelMovil;
					cRMActividadContacto.Mail = crmContacto.Mail;
					cRMActividadContacto.Departamento = crmContacto.Departamento;
					cRMActividadContacto.Cargo = crmContacto.Cargo;
					cRMActividadContacto.Idioma = crmContacto.NombreIdioma;
					// Reset to Read after the copied details are assigned. Without a contact
					// record the state is the Read set by objectDataBaseToObject.
					cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
				}
				return cRMActividadContacto;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public Int32 countCRMActividadContactoByFilter(String searchText)
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				// Only wraps errors; how searchText filters is decided inside countByFilter.
				return cRMActividadesContactosDataBaseContainer.countByFilter( searchText );
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadContacto> readCRMActividadContactoByFilterPagination(String searchText, int begin, int end )
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.readByFilterAndPagination( searchText, begin, end );
				BusinessContainer<CRMActividadContacto> businessContainer = new BusinessContainer<CRMActividadContacto>();
				foreach ( CRMActividadesContactosDataBase cRMActividadesContactosDataBase in cRMActividadesContactosDataBaseContainer )
				{
					CRMActividadContacto cRMActividadContacto = objectDataBaseToObject( cRMActividadesContactosDataBase );
					// One contact read per link, so a page of n links makes n extra reads.
					CrmContacto crmContacto = getInstance().readCrmContacto( cRMActividadContacto.IdContacto );
					if ( crmContacto != null )
					{
						cRMActividadContacto.Telefono = crmContacto.Telefono;
						cRMActividadContacto.TelMovil = crmContacto.TelMovil;
						cRMActividadContacto.Mail = crmContacto.Mail;
						cRMActividadContacto.Departamento = crmContacto.Departamento;
						cRMActividadContacto.Cargo = crmContacto.Cargo;
						cRMActividadContacto.Idioma = crmContacto.NombreIdioma;
					cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
					}
					businessContainer.Add( cRMActividadContacto );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void updateCRMActividadContacto( CRMActividadContacto cRMActividadContacto )
		{
			if ( isValidCRMActividadContacto( cRMActividadContacto ) )
			{
				try
				{
					getInstance().beginTransaction();
					// Only the two key values are set on the persistence object before update().
					CRMActividadesContactosDataBase cRMActividadesContactosDataBase = objectToObjectDataBase( cRMActividadContacto );
					cRMActividadesContactosDataBase.update();
					getInstance().commitTransaction();
					cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				// Rejected links get an error with an empty field name and an OrathorException
				// with no message.
				cRMActividadContacto.AddExternalError( string.Empty, "Objeto inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************
		public void writeCRMActividadContacto( CRMActividadContacto cRMActividadContacto )
		{
			if ( isValidCRMActividadContacto( cRMActividadContacto ) )
			{
				try
				{
					getInstance().beginTransaction();
					CRMActividadesContactosDataBase cRMActividadesContactosDataBase = objectToObjectDataBase( cRMActividadContacto );
					// Inserts the link with the IdActividad already on the object.
					// writeCRMActividad and updateCRMActividad instead set it on their own
					// persistence copies.
					cRMActividadesContactosDataBase.write();
					getInstance().commitTransaction();
					cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
				}
				catch ( PersistenceException exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
				catch ( Exception exception )
				{
					getInstance().rollbackTransaction();
					throw new OrathorException( exception.Message, exception );
				}
			}
			else
			{
				cRMActividadContacto.AddExternalError( string.Empty, "Objeto inválido" );
				throw new OrathorException();
			}
		}
		//*********************************************************************
		public Boolean isValidCRMActividadContacto(CRMActividadContacto cRMActividadContacto)
		{
			// Clears earlier external errors before asking IsValid.
			cRMActividadContacto.CleanExternalErrors();
			return cRMActividadContacto.IsValid();
		}
		//*********************************************************************
		public void deleteCRMActividadContacto( Int64 idActividad, Int64 idContacto )
		{
			try
			{
				// Deletes one link by its pair of ids inside its own transaction.
				getInstance().beginTransaction();
				CRMActividadesContactosDataBase cRMActividadesContactosDataBase = new CRMActividadesContactosDataBase( dataBaseAccess );
				cRMActividadesContactosDataBase.setIdActividad( idActividad );
				cRMActividadesContactosDataBase.setIdContacto( idContacto );
				cRMActividadesContactosDataBase.delete();
				getInstance().commitTransaction();
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public void deleteCRMActividadContacto( CRMActividadContacto cRMActividadContacto )
		{
			// setDeleted runs only if the delete did not throw.
			this.deleteCRMActividadContacto( cRMActividadContacto.IdActividad, cRMActividadContacto.IdContacto );
			cRMActividadContacto.setDeleted();
		}
		//*********************************************************************
		public LockingResult lockCRMActividadContacto( CRMActividadContacto cRMActividadContacto, Boolean bUpdate )
		{
			LockingResult result = LockingResult.LockingError;
			try
			{
				// Follows the same locking steps as lockCRMActividad, with the existence check on
				// the link's two ids. On success the transaction stays open for the caller.
				getInstance().beginTransaction();
				CRMActividadesContactosDataBase cRMActividadesContactosDataBase = objectToObjectDataBase( cRMActividadContacto );
				if ( !cRMActividadesContactosDataBase.Lock() )
				{
					getInstance().rollbackTransaction();
					if ( !this.existsCRMActividadContacto( cRMActividadContacto.IdActividad, cRMActividadContacto.IdContacto ) )
					{
						result = LockingResult.ObjectAlreadyDeleted;
					}
					else
					{
						result = LockingResult.HasBeenUpdated;
					}
				}
				else
				{
					result = LockingResult.Locked;
				}
			}
			catch ( PersistenceException exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			catch ( OrathorException exception )
			{
				getInstance().rollbackTransaction();
				// Only a message containing "ORA-00054" is turned into HasBeenUpdated; any other
				// message is rethrown wrapped.
				if ( !exception.Message.Contains( "ORA-00054" ) )
				{
					throw new OrathorException( exception.Message, exception );
				}
				result = LockingResult.HasBeenUpdated;
			}
			catch ( Exception exception )
			{
				getInstance().rollbackTransaction();
				throw new OrathorException( exception.Message, exception );
			}
			return result;
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadContacto> readCRMActividadContacto( String searchText, int rows )
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.readByDesc( searchText, rows );
				BusinessContainer<CRMActividadContacto> businessContainer = new BusinessContainer<CRMActividadContacto>();
				foreach ( CRMActividadesContactosDataBase cRMActividadesContactosDataBase in cRMActividadesContactosDataBaseContainer )
				{
					CRMActividadContacto cRMActividadContacto = objectDataBaseToObject( cRMActividadesContactosDataBase );
					// Contact details are copied only when readCrmContacto finds the contact.
					CrmContacto crmContacto = getInstance().readCrmContacto( cRMActividadContacto.IdContacto );
					if ( crmContacto != null )
					{
						cRMActividadContacto.Telefono = crmContacto.Telefono;
						cRMActividadContacto.TelMovil = crmContacto.TelMovil;
						cRMActividadContacto.Mail = crmContacto.Mail;
						cRMActividadContacto.Departamento = crmContacto.Departamento;
						cRMActividadContacto.Cargo = crmContacto.Cargo;
						cRMActividadContacto.Idioma = crmContacto.NombreIdioma;
						cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
					}
					businessContainer.Add( cRMActividadContacto );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public BusinessContainer<CRMActividadContacto> readCRMActividadContactoByActividad( Int64 idActividad )
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.readByActividad( idActividad );
				BusinessContainer<CRMActividadContacto> businessContainer = new BusinessContainer<CRMActividadContacto>();
				foreach ( CRMActividadesContactosDataBase cRMActividadesContactosDataBase in cRMActividadesContactosDataBaseContainer )
				{
					CRMActividadContacto cRMActividadContacto = objectDataBaseToObject( cRMActividadesContactosDataBase );
					CrmContacto crmContacto = getInstance().readCrmContacto( cRMActividadContacto.IdContacto );
					if ( crmContacto != null )
					{
						// Only this reader also copies NombreCompuesto; the other contact readers
						// leave it unset.
						cRMActividadContacto.NombreCompuesto = crmContacto.NombreCompuesto;
						cRMActividadContacto.Telefono = crmContacto.Telefono;
						cRMActividadContacto.TelMovil = crmContacto.TelMovil;
						cRMActividadContacto.Mail = crmContacto.Mail;
						cRMActividadContacto.Departamento = crmContacto.Departamento;
						cRMActividadContacto.Cargo = crmContacto.Cargo;
						cRMActividadContacto.Idioma = crmContacto.NombreIdioma;
						cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
					}
					businessContainer.Add( cRMActividadContacto );
				}
				return businessContainer;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getCRMActividadContactoByDesc( String searchText, int rows )
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.readByDesc( searchText, rows );
				String[][] array = new String[cRMActividadesContactosDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesContactosDataBase cRMActividadesContactosDataBase in cRMActividadesContactosDataBaseContainer )
				{
					// Returns the same two key columns as getKeysCRMActividadContacto, but limited
					// by searchText and rows.
					String[] array2 = new String[2];
					array2[0] = cRMActividadesContactosDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesContactosDataBase.getIdContacto().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		public String[][] getKeysCRMActividadContacto()
		{
			try
			{
				CRMActividadesContactosDataBaseContainer cRMActividadesContactosDataBaseContainer = new CRMActividadesContactosDataBaseContainer( dataBaseAccess );
				cRMActividadesContactosDataBaseContainer.readByDesc( string.Empty, 0 );
				String[][] array = new String[cRMActividadesContactosDataBaseContainer.Count][];
				int num = 0;
				foreach ( CRMActividadesContactosDataBase cRMActividadesContactosDataBase in cRMActividadesContactosDataBaseContainer )
				{
					// Each key row holds the activity id then the contact id.
					String[] array2 = new String[2];
					array2[0] = cRMActividadesContactosDataBase.getIdActividad().ToString();
					array2[1] = cRMActividadesContactosDataBase.getIdContacto().ToString();
					array[num] = array2;
					num += 1;
				}
				return array;
			}
			catch ( PersistenceException exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
			catch ( Exception exception )
			{
				throw new OrathorException( exception.Message, exception );
			}
		}
		//*********************************************************************
		private CRMActividadContacto objectDataBaseToObject(CRMActividadesContactosDataBase cRMActividadesContactosDataBase)
		{
			// Only the two ids are mapped. Contact details are filled by the callers from
			// readCrmContacto.
			CRMActividadContacto cRMActividadContacto = new CRMActividadContacto();
			cRMActividadContacto.IdActividad = cRMActividadesContactosDataBase.getIdActividad();
			cRMActividadContacto.IdContacto = cRMActividadesContactosDataBase.getIdContacto();
			cRMActividadContacto.PersistenceState = PersistenceStateEnum.Read;
			return cRMActividadContacto;
		}
		//*********************************************************************
		private CRMActividadesContactosDataBase objectToObjectDataBase(CRMActividadContacto cRMActividadContacto)
		{
			// Only the two key columns are set; the copied contact details are not written back.
			CRMActividadesContactosDataBase cRMActividadesContactosDataBase = new CRMActividadesContactosDataBase( dataBaseAccess );
			cRMActividadesContactosDataBase.setIdActividad( cRMActividadContacto.IdActividad );
			cRMActividadesContactosDataBase.setIdContacto( cRMActividadContacto.IdContacto );
			return cRMActividadesContactosDataBase;
		}
		#endregion

		internal int CountCRMInformesActividades(List<string> lista, List<DateTime> listaFechas)
		{
			try
			{
				// Counts through CountCrmInformesPaginado, the counting counterpart of the
				// ReadCrmInformesPaginado call below, with the same lista and listaFechas
				// arguments.
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				return cRMActividadesDataBaseContainer.CountCrmInformesPaginado(lista, listaFechas);
			}
			catch (PersistenceException exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
			catch (Exception exception)
			{
				throw new OrathorException(exception.Message, exception);
			}
		}

		internal BusinessReadResult<CRMActividad> ReadCRMInformesActividades(List<string> lista, List<DateTime> listaFechas, int begin, int end)
		{
			BusinessReadResult<CRMActividad> result;
			try
			{
				// The result is created before the read, but any exception replaces it in the
				// catch with a failed result, so partly filled rows are never returned.
				result = new BusinessReadResult<CRMActividad>();
				CRMActividadesDataBaseContainer cRMActividadesDataBaseContainer = new CRMActividadesDataBaseContainer(dataBaseAccess);
				cRMActividadesDataBaseContainer.ReadCrmInformesPaginado(lista, listaFechas, begin, end);
				// Count is the number of rows on this page as held by the container, not a total.
				result.Count = cRMActividadesDataBaseContainer.Count;
				foreach (CRMActividadesDataBase cRMActividadesDataBase in cRMActividadesDataBaseContainer)
				{
					// Each row carries report columns beyond the activity table. They are copied
					// from properties of the persistence object, with no further reads.
					CRMActividad cRMActividad = objectDataBaseToObject(cRMActividadesDataBase);
					cRMActividad.CodigoContacto = cRMActividadesDataBase.CodigoContacto;
					cRMActividad.NombreContacto = cRMActividadesDataBase.NombreContacto;
					cRMActividad.Apellido1Contacto = cRMActividadesDataBase.Apellido1Contacto;
					cRMActividad.Apellido2Contacto = cRMActividadesDataBase.Apellido2Contacto;
					cRMActividad.TelefonoFijoContacto = cRMActividadesDataBase.TelefonoFijoContacto;
					cRMActividad.TelefonoMovilContacto = cRMActividadesDataBase.TelefonoMovilContacto;
					cRMActividad.MailContacto = cRMActividadesDataBase.MailContacto;
					cRMActividad.CodigoRelacion = cRMActividadesDataBase.CodigoRelacion;
					cRMActividad.NombreRelacion = cRMActividadesDataBase.NombreRelacion;
					// The note columns come in as NombreNota and UsuarioNota and are stored as
					// Nota and AutorNota.
					cRMActividad.Nota = cRMActividadesDataBase.NombreNota;
					cRMActividad.FechaNota = cRMActividadesDataBase.FechaNota;
					cRMActividad.AutorNota = cRMActividadesDataBase.UsuarioNota;
					// CodigoPais is stored in IdPais, next to the country name and the language
					// id.
					cRMActividad.IdPais = cRMActividadesDataBase.CodigoPais;
					cRMActividad.NombrePais = cRMActividadesDataBase.NombrePais;
					cRMActividad.IdIdioma = cRMActividadesDataBase.IdIdioma;
					result.Objects.Add(cRMActividad);
				}
				result.IsSuccess = true;
			}
			catch (Exception exception)
			{
				// Like the other process* methods, a failure becomes a failed result with a
				// translated message instead of an exception.
				result = BusinessResultHelper<CRMActividad>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los registros no pudieron leerse, ocurrió un error interno"),
																				   commonAttributes.UserCode,
																				   dataBaseAccess.ConnectionString,
																				   exception);
			}
			return result;
		}
	}
}
