/*
 * Manages language records (Idiomas) on top of the IdiomasDataBase row object and the
 * IdiomasDataBaseContainer list reader. Most operations come in pairs. The process* method never
 * throws: it turns the outcome into a BusinessResult or BusinessReadResult with a translated
 * message. The inner method does the persistence work and rethrows any failure as
 * OrathorException. Update, insert, delete and lock run inside a transaction started through
 * getInstance(), and reads do not. Two private translators copy fields between Idiomas and the row
 * object, mapping Activo to "S"/"N" and back.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Core.Instances;
using VelvoRia.Core;
using VelvoRia.Utils;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.CRM;
using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.CRM
{
    /// <summary>
    /// Controller for language records that relies on BaseController for dataBaseAccess,
    /// commonAttributes and getInstance(). Every method below uses these inherited members, and
    /// this class declares no fields of its own.
    /// </summary>
    class IdiomasController : BaseController
    {
        #region Constructor
        /// <summary>
        /// Passes both dependencies straight to the base constructor and keeps nothing else. The
        /// controller is only usable through whatever the base stores.
        /// </summary>
        public IdiomasController( DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes )
            : base( dataBaseAccess, commonAtributes )
        { }
        #endregion Constructor

        #region Idiomas Update
        /// <summary>
        /// Answers whether a language row exists by setting both the id and the name on a fresh row
        /// object before calling exists(). lockIdiomas relies on this check to tell a deleted row
        /// apart from one that another session holds.
        /// </summary>
        public bool existsIdiomas( Int64 ididiomas, string nombre )
        {
            try
            {
                IdiomasDataBase idiomasDataBase = new IdiomasDataBase( dataBaseAccess );
                idiomasDataBase.IDIDIOMA = ididiomas;
                idiomasDataBase.NOMBRE = nombre;

                return idiomasDataBase.exists();
            }
            catch( PersistenceException PersEx )
            {
                // Both handlers keep the original message and attach the caught exception as the
                // inner exception. Callers therefore only need to catch OrathorException, whether
                // the failure came from persistence or elsewhere.
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }


        /// <summary>
        /// Runs UpdateIdiomas and reports the result without throwing. On success it returns
        /// IsSuccess true with the key under the name "LangueId". On failure it uses
        /// BusinessResultHelper with the same key, the user code, the connection string and a
        /// translated message. The message depends on whether the exception was an
        /// InvalidObjectException or anything else.
        /// </summary>
        public BusinessResult processUpdateIdiomas( Idiomas idioma )
        {
            BusinessResult result;
            try
            {

                UpdateIdiomas( idioma );
    
                result = new BusinessResult();
                // The key is stored as text, so for example IdIdioma 7 becomes Name "LangueId",
                // Value "7".
                result.PrimaryKey.Add( new FieldValuePair { Name = "LangueId", Value = idioma.IdIdioma.ToString() } );
                result.IsSuccess = true;
            }
            catch( InvalidObjectException invEx )
            {
                // UpdateIdiomas wraps everything thrown inside its try block in OrathorException.
                // An InvalidObjectException can therefore arrive here unwrapped only from
                // isValidIdiomas, which runs before that try block.
                result = BusinessResultHelper<Idiomas>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "LangueId", Value = idioma.IdIdioma.ToString() } },
                                                                           commonAttributes.Translator.Translate( "Idioma es inválido" ),
                                                                           commonAttributes.UserCode,
                                                                           dataBaseAccess.ConnectionString,
                                                                           commonAttributes.Translator,
                                                                           invEx );
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "LangueId", Value = idioma.IdIdioma.ToString() } },
                                                                           commonAttributes.Translator.Translate( "El idioma no se pudo actualizar, ocurrió un error interno" ),
                                                                           commonAttributes.UserCode,
                                                                           dataBaseAccess.ConnectionString,
                                                                           commonAttributes.Translator,
                                                                          ex );
            }

            return result;
        }
        /// <summary>
        /// Validates, opens a transaction, maps the object to a row, updates it and commits, then
        /// marks the object as Recovered. When isValidIdiomas returns false, the method returns
        /// without touching the database and without raising an error.
        /// </summary>
        public void UpdateIdiomas( Idiomas idiomas )
        {
         
            // Validation runs outside the try block, so anything it throws skips the rollback and
            // reaches the caller as thrown.
            if( isValidIdiomas( idiomas ) )
            {
                try
                {
                    // The transaction begins before mapping so that a failure in
                    // objectToObjectDataBase or update() is caught by the handlers below, which
                    // roll it back.
                    getInstance().beginTransaction();

                    IdiomasDataBase IdiomasDataBase = objectToObjectDataBase( idiomas );
                    IdiomasDataBase.update();

                    getInstance().commitTransaction();

                    // PersistenceState changes only after the commit succeeds, so a failed update
                    // leaves the object in its previous state.
                    idiomas.PersistenceState = PersistenceStateEnum.Recovered;
                }
               catch( PersistenceException PersEx )
                {
                    // The rollback must happen before rethrowing. Otherwise the transaction opened
                    // above would stay open while the exception propagates.
                    getInstance().rollbackTransaction();
                    throw new OrathorException( PersEx.Message, PersEx );
                }
                catch( Exception Ex )
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException( Ex.Message, Ex );
                }
            }
        }
        #endregion Idiomas Update

        #region Idiomas Write
        /// <summary>
        /// Same pattern as processUpdateIdiomas, but for inserts. On failure it passes null instead
        /// of a key list to BusinessResultHelper, because a failed insert has no established key to
        /// report.
        /// </summary>
        public BusinessResult processWriteIdiomas( Idiomas idioma )
        {
            BusinessResult result;
            try
            {
                WriteIdiomas( idioma );

                result = new BusinessResult();
                // Reports idioma.IdIdioma as the object holds it after WriteIdiomas. That method
                // assigns the new code to its row object, not to idioma.
                result.PrimaryKey.Add( new FieldValuePair { Name = "LangueId", Value = idioma.IdIdioma.ToString() } );
                result.IsSuccess = true;
            }
            catch( InvalidObjectException invEx )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessResult( null,
                                                                           commonAttributes.Translator.Translate( "Idioma es inválido" ),
                                                                           commonAttributes.UserCode,
                                                                           dataBaseAccess.ConnectionString,
                                                                           commonAttributes.Translator,
                                                                           invEx );
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessResult( null,
                                                                           commonAttributes.Translator.Translate( "El idioma no se pudo guardar, ocurrió un error interno" ),
                                                                           commonAttributes.UserCode,
                                                                           dataBaseAccess.ConnectionString,
                                                                           commonAttributes.Translator,
                                                                          ex );
            }

            return result;
        }
        /// <summary>
        /// Inserts a validated language inside a transaction. The key comes from getNextCod(),
        /// fetched inside the same transaction just before write(). As with UpdateIdiomas, an
        /// invalid object makes the method return silently.
        /// </summary>
        public void WriteIdiomas( Idiomas idiomas )
        {
         
            if( isValidIdiomas( idiomas ) )
            {
                try
                {
                    getInstance().beginTransaction();

                    IdiomasDataBase IdiomasDataBase = objectToObjectDataBase( idiomas );
       
                    // Overwrites whatever id objectToObjectDataBase copied from idiomas, so the
                    // caller's IdIdioma has no effect on the key of the stored row.
                    IdiomasDataBase.IDIDIOMA = IdiomasDataBase.getNextCod();
                    IdiomasDataBase.write();

                    getInstance().commitTransaction();

                    // Marks the object Recovered only after the commit, so a later operation
                    // treats it as loaded.
                    idiomas.PersistenceState = PersistenceStateEnum.Recovered;
                }
               catch( PersistenceException PersEx )
                {
                    // Rolls back before wrapping, so neither a failed getNextCod() nor a failed
                    // write() leaves the insert transaction open.
                    getInstance().rollbackTransaction();
                    throw new OrathorException( PersEx.Message, PersEx );
                }
                catch( Exception Ex )
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException( Ex.Message, Ex );
                }
            }
        }
        #endregion Idiomas Write

        #region Idiomas Delete
        /// <summary>
        /// Deletes by key and reports the outcome without throwing. Every failure goes to a single
        /// handler, which reports the key under "LangueId". The message is passed as given rather
        /// than through Translate.
        /// </summary>
        public BusinessResult processDeleteIdiomas( Int64 idIdioma )
        {
            BusinessResult result; 
            try
            {
                DeleteIdiomas( idIdioma );

                result = new BusinessResult();
                result.PrimaryKey.Add( new FieldValuePair { Name = "LangueId", Value = idIdioma.ToString() } );
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessResult( new List<FieldValuePair> { new FieldValuePair { Name = "LangueId", Value = idIdioma.ToString() } },
                                                                           "El idioma no se pudo borrar, ocurrió un error interno",
                                                                           commonAttributes.UserCode,
                                                                           dataBaseAccess.ConnectionString,
                                                                           commonAttributes.Translator,
                                                                          ex );
            }

            return result;
        }
        /// <summary>
        /// Deletes the row identified only by its id, inside a transaction. There is no validation
        /// step and no existence check before delete(), so the outcome for a missing id is whatever
        /// delete() does.
        /// </summary>
        public void DeleteIdiomas( Int64 ididiomas )
        {
         
            try
            {
                getInstance().beginTransaction();

                IdiomasDataBase IdiomasDataBase = new IdiomasDataBase( dataBaseAccess );
                IdiomasDataBase.IDIDIOMA = ididiomas;
  
                IdiomasDataBase.delete();
                getInstance().commitTransaction();
            }
           catch( PersistenceException PersEx )
            {
                // Rolls back before rethrowing, so a failed delete does not leave the transaction
                // open.
                getInstance().rollbackTransaction();
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                getInstance().rollbackTransaction();
                throw new OrathorException( Ex.Message, Ex );
            }
        }
        #endregion Idiomas Delete

        #region Validate Idiomas
        /// <summary>
        /// Delegates entirely to Idiomas.IsValid(). A null argument throws NullReferenceException
        /// here, before any transaction is opened.
        /// </summary>
        public bool isValidIdiomas( Idiomas idiomas )
        {

            return idiomas.IsValid();
        }
        #endregion Validate Idiomas

        #region Idiomas ReadByPk

        /// <summary>
        /// Wraps ReadIdioma for callers that expect a BusinessReadResult. When the row is found,
        /// Count is 1, the object is added and IsSuccess is set to true. When it is not found, the
        /// freshly constructed result is returned untouched, so a miss is told apart from a hit by
        /// Count and IsSuccess rather than by an error.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdioma( Int64 idIdioma )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                Idiomas idioma = ReadIdioma( idIdioma );

                result = new BusinessReadResult<Idiomas>();
                if( idioma != null )
                {
                    result.Count = 1;
                    result.Objects.Add( idioma );
                    result.IsSuccess = true;
                }
            }
            catch( Exception ex )
            {
                // Read errors go through GetBusinessReadResult, which takes no key list, so the
                // requested id is not echoed back on failure.
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "El idioma no se pudo leer, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }

        /// <summary>
        /// Loads one language by its numeric id. It returns null when read() reports no row, and
        /// otherwise returns a Recovered Idiomas built by objectDataBaseToObject.
        /// </summary>
        public Idiomas ReadIdioma( Int64 idIdioma )
        {       
            try
            {
                IdiomasDataBase idiomasDataBase = new IdiomasDataBase( dataBaseAccess );
                idiomasDataBase.IDIDIOMA = idIdioma;

                // A missing row is signalled by returning null from inside the try block, so "not
                // found" never becomes an OrathorException.
                if( !idiomasDataBase.read() ) { return null; } 

                Idiomas idiomas = objectDataBaseToObject( idiomasDataBase );
  
                return idiomas;
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas ReadByPk

        #region Idiomas Read By Codigo

        /// <summary>
        /// Looks a language up by its CODIGO text instead of its numeric id, and returns null when
        /// readByCodigo() finds nothing. No process* wrapper for it appears in this class.
        /// </summary>
        public Idiomas readIdiomaByCodigo( string codigo )
        {
            try
            {
                IdiomasDataBase Idiomas = new IdiomasDataBase( dataBaseAccess );
                Idiomas.CODIGO = codigo;
  
                if( !Idiomas.readByCodigo() ) { return null; }

                return objectDataBaseToObject( Idiomas );
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Read By Codigo

        #region Idiomas Read By CodDesc
        /// <summary>
        /// Same result shape as processReadIdioma, but the lookup uses the pair of values passed to
        /// ReadIdiomaByCodDesc.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdiomaByCodDesc( string codigo, string nombre )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                Idiomas idioma = ReadIdiomaByCodDesc( codigo, nombre );

                result = new BusinessReadResult<Idiomas>();
                if( idioma != null )
                {
                    result.Count = 1;
                    result.Objects.Add( idioma );
                    result.IsSuccess = true;
                }
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "El idioma no se pudo leer, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }

        /// <summary>
        /// Despite its first parameter's name, this method parses codigo as a number into IDIDIOMA
        /// and sets NOMBRE from nombre. It then asks readByCodeDesc() for the row, returning null
        /// on a miss.
        /// </summary>
        public Idiomas ReadIdiomaByCodDesc( string codigo, string nombre )
        {
       
            try
            {
                IdiomasDataBase idiomas = new IdiomasDataBase( dataBaseAccess );
                // For example, "42" becomes IDIDIOMA 42. A non-numeric string such as "es" throws
                // FormatException, and null throws ArgumentNullException. The final catch block
                // wraps both in OrathorException.
                idiomas.IDIDIOMA = long.Parse( codigo );
                idiomas.NOMBRE = nombre;
                
                if ( !idiomas.readByCodeDesc() ) { return null; }

                return objectDataBaseToObject( idiomas );
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }
        #endregion Idiomas Read By CodDesc

        #region Idiomas Lock
        /// <summary>
        /// Tries to lock the row for the given language and classifies the outcome. On success the
        /// transaction is left open so the lock stays held, and ending it is left to later calls.
        /// When the lock is refused, existsIdiomas decides between HasBeenDeleted and
        /// HasNotBeenLocked. The bUpdate parameter is not read here.
        /// </summary>
        public LockingResult lockIdiomas( Idiomas idiomas, bool bUpdate )
        {
            LockingResult result = LockingResult.Error;
            try
            {
                getInstance().beginTransaction();
                IdiomasDataBase idiomasDataBase = objectToObjectDataBase( idiomas );           
                // Lock() returning false is the only route to the HasBeenDeleted or
                // HasNotBeenLocked results in this branch.
                if( !idiomasDataBase.Lock() )
                {                 
                    // The rollback comes first so the existence check below runs outside the
                    // failed lock's transaction.
                    getInstance().rollbackTransaction();

                    // If the row is no longer found by id and name, it is reported as
                    // HasBeenDeleted. If the row is still there, another session must be holding
                    // it, so the result is HasNotBeenLocked.
                    if( !existsIdiomas( idiomas.IdIdioma, idiomas.Nombre ) )
                    {
                        result = LockingResult.HasBeenDeleted;
                    }
                    else
                    {
                        result = LockingResult.HasNotBeenLocked;
                    }
                }
                else
                {
                    // There is no commit on this path. The transaction opened above stays open and
                    // keeps the lock.
                    result = LockingResult.HasBeenLocked;
                }
            }
            catch( PersistenceException PersEx )
            {
                getInstance().rollbackTransaction();
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( OrathorException oex )
            {
                getInstance().rollbackTransaction();
                // An OrathorException here usually comes from existsIdiomas, which wraps its own
                // errors. If the message carries ORA-00054, the result is HasNotBeenLocked instead
                // of an error. The PersistenceException handler comes first, so a
                // PersistenceException from Lock() carrying that code is rethrown rather than
                // mapped.
                if( oex.Message.Contains( "ORA-00054" ) )
                {
                    result = LockingResult.HasNotBeenLocked;
                }
                else
                {
                    throw new OrathorException( oex.Message, oex );
                }
            }
            catch( Exception Ex )
            {
                getInstance().rollbackTransaction();
                throw new OrathorException( Ex.Message, Ex );
            }

            return result;
        }

        #endregion Idiomas Lock

        #region Idiomas Count By Filtro

        /// <summary>
        /// Returns only a count: Count holds the number and Objects stays empty. It can be paired
        /// with processReadIdiomasByFiltroPagination to know how many pages exist.
        /// </summary>
        public BusinessReadResult<Idiomas> processCountIdiomasByFiltro( string searchText )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                Int32 count = CountIdiomasByFiltro( searchText );

                result = new BusinessReadResult<Idiomas>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }

        /// <summary>
        /// Delegates the count to the container's countByFilter, passing searchText unchanged, with
        /// no transaction.
        /// </summary>
        public int CountIdiomasByFiltro( string searchText )
        {
         
            try
            {
                IdiomasDataBaseContainer Idiomas = new IdiomasDataBaseContainer( dataBaseAccess );
                return Idiomas.countByFilter( searchText );
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Count By Filtro

        #region Idiomas Read By Filtro and Pagination

        /// <summary>
        /// Count here is the number of objects loaded for this page, not the total matching rows.
        /// The total comes from processCountIdiomasByFiltro.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdiomasByFiltroPagination( string searchText, Int32 begin, Int32 end )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                BusinessContainer<Idiomas> IdiomasContainer = ReadIdiomasByFiltroPagination( searchText, begin, end );

                result = new BusinessReadResult<Idiomas>();
                result.Count = IdiomasContainer.Count;
                // Copies every object from the business container into result.Objects, so Count
                // and Objects.Count match on success.
                foreach( Idiomas idiomas in IdiomasContainer )
                {
                    result.Objects.Add( idiomas );
                }
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }
        /// <summary>
        /// Loads one page of languages matching searchText. The begin and end values are passed
        /// through unchanged, and each row is converted to a Recovered Idiomas in the order the
        /// container yields them.
        /// </summary>
        public BusinessContainer<Idiomas> ReadIdiomasByFiltroPagination( string searchText, Int32 begin, Int32 end )
        {
         
            try
            {
                IdiomasDataBaseContainer idiomasContainer = new IdiomasDataBaseContainer( dataBaseAccess );
                idiomasContainer.readByFilterAndPagination( searchText, begin, end );

                BusinessContainer<Idiomas> container = new BusinessContainer<Idiomas>();

                foreach( Object obj in idiomasContainer )
                {
                    // The container is enumerated as plain objects and cast here. An element of
                    // any other type throws InvalidCastException, which the final handler wraps.
                    IdiomasDataBase IdiomasDataBase = (IdiomasDataBase)obj;
                    container.Add( objectDataBaseToObject( IdiomasDataBase ) );
                }

                return container;
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Read By Filtro and Pagination

        #region Idiomas Count By Filtro and Estado
        /// <summary>
        /// Counting counterpart of the filtered, active-state read. Objects stays empty and Count
        /// holds the number.
        /// </summary>
        public BusinessReadResult<Idiomas> processCountIdiomasByFiltroAndEstado( string searchText, bool activo )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                Int32 count = CountIdiomasByFiltroAndEstado( searchText, activo );

                result = new BusinessReadResult<Idiomas>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }
        /// <summary>
        /// Passes both the text filter and the activo flag to countIdiomabyFiltroAndEstado, without
        /// a transaction.
        /// </summary>
        public int CountIdiomasByFiltroAndEstado( string searchText, bool activo )
        {
           
            try
            {
                IdiomasDataBaseContainer Idiomas = new IdiomasDataBaseContainer( dataBaseAccess );
                return Idiomas.countIdiomabyFiltroAndEstado( searchText, activo );
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Count By Filtro and Estado

        #region Idiomas Read By Filtro and Estado and Pagination

        /// <summary>
        /// As with the other paged read, Count is the size of the returned page, not the total. Use
        /// processCountIdiomasByFiltroAndEstado for the total.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdiomasByFiltroAndEstadoPagination( string searchText, bool activo, Int32 begin, Int32 end )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                BusinessContainer<Idiomas> IdiomasContainer = ReadIdiomasByFiltroAndEstadoPagination( searchText, activo, begin, end );

                result = new BusinessReadResult<Idiomas>();
                result.Count = IdiomasContainer.Count;
                foreach( Idiomas idiomas in IdiomasContainer )
                {
                    result.Objects.Add( idiomas );
                }
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }
        /// <summary>
        /// Loads one page of languages filtered by text and activo state, then converts each row
        /// with objectDataBaseToObject.
        /// </summary>
        public BusinessContainer<Idiomas> ReadIdiomasByFiltroAndEstadoPagination( string searchText, bool activo, Int32 begin, Int32 end )
        {
           
            try
            {
                IdiomasDataBaseContainer IdiomasDataBaseContainer = new IdiomasDataBaseContainer( dataBaseAccess );
                IdiomasDataBaseContainer.readIdiomabyFiltroAndEstadoPagination( searchText, activo, begin, end );

                BusinessContainer<Idiomas> container = new BusinessContainer<Idiomas>();

                // The typed foreach performs the same cast as the explicit one in
                // ReadIdiomasByFiltroPagination. A non-IdiomasDataBase element would throw
                // InvalidCastException.
                foreach( IdiomasDataBase idiomaDataBase in IdiomasDataBaseContainer )
                {
                    Idiomas idioma = objectDataBaseToObject( idiomaDataBase );
                    container.Add( idioma );
                }

                return container;
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Read By Filtro and Estado and Pagination

        #region Idiomas Read
        /// <summary>
        /// Wraps ReadIdiomasActivos. Count equals the number of objects copied into the result.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdiomasActivos()
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                BusinessContainer<Idiomas> container = ReadIdiomasActivos();

                result = new BusinessReadResult<Idiomas>();
                result.Count = container.Count;
                foreach( Idiomas item in container )
                {
                    result.Objects.Add( item );
                }
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }

        /// <summary>
        /// Reuses the paged, state-filtered reader rather than a dedicated query, so any change to
        /// that reader's handling of its arguments also changes this list.
        /// </summary>
        public BusinessContainer<Idiomas> ReadIdiomasActivos()
        {
       
            try
            {
                IdiomasDataBaseContainer idiomasDataBaseContainer = new IdiomasDataBaseContainer( dataBaseAccess );
                // Passes an empty filter text, activo true, and the bounds 0 and -1 as given.
                idiomasDataBaseContainer.readIdiomabyFiltroAndEstadoPagination( string.Empty, true, 0, -1 );

                BusinessContainer<Idiomas> container = new BusinessContainer<Idiomas>();

                foreach( IdiomasDataBase idiomaDataBase in idiomasDataBaseContainer )
                {
                    Idiomas idioma = objectDataBaseToObject( idiomaDataBase );
                    container.Add( idioma );
                }

                return container;
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }
        #endregion Idiomas Read


        #region Idiomas Read By Filtro and Pagination

        /// <summary>
        /// Wraps ReadIdiomas. The rows limit is passed straight through, and Count reports how many
        /// objects came back.
        /// </summary>
        public BusinessReadResult<Idiomas> processReadIdiomas( String searchText, Int32 rows )
        {
            BusinessReadResult<Idiomas> result;
            try
            {
                BusinessContainer<Idiomas> IdiomasContainer = ReadIdiomas( searchText, rows );

                result = new BusinessReadResult<Idiomas>();
                result.Count = IdiomasContainer.Count;
                foreach( Idiomas idiomas in IdiomasContainer )
                {
                    result.Objects.Add( idiomas );
                }
                result.IsSuccess = true;
            }
            catch( Exception ex )
            {
                result = BusinessResultHelper<Idiomas>.GetBusinessReadResult( commonAttributes.Translator.Translate( "Los idiomas no pudieron leerse, ocurrió un error interno" ),
                                                                               commonAttributes.UserCode,
                                                                               dataBaseAccess.ConnectionString,
                                                                               ex );
            }

            return result;
        }

        /// <summary>
        /// Reads languages through the container's readByDesc with searchText and rows unchanged,
        /// converting each element as ReadIdiomasByFiltroPagination does.
        /// </summary>
        public BusinessContainer<Idiomas> ReadIdiomas( String searchText, Int32 rows )
        {
         
            try
            {
                IdiomasDataBaseContainer idiomasContainer = new IdiomasDataBaseContainer( dataBaseAccess );
                idiomasContainer.readByDesc( searchText, rows );

                BusinessContainer<Idiomas> container = new BusinessContainer<Idiomas>();

                foreach( Object obj in idiomasContainer )
                {
                    // An element that is not an IdiomasDataBase throws InvalidCastException, which
                    // the final handler wraps.
                    IdiomasDataBase IdiomasDataBase = (IdiomasDataBase)obj;
                    container.Add( objectDataBaseToObject( IdiomasDataBase ) );
                }

                return container;
            }
            catch( PersistenceException PersEx )
            {
                throw new OrathorException( PersEx.Message, PersEx );
            }
            catch( Exception Ex )
            {
                throw new OrathorException( Ex.Message, Ex );
            }
        }

        #endregion Idiomas Read By Filtro and Pagination


        #region Idiomas Translator
        /// <summary>
        /// Builds a new Idiomas from a loaded row. Every read in this class goes through it, which
        /// is why read results always come back marked Recovered.
        /// </summary>
        private Idiomas objectDataBaseToObject( IdiomasDataBase idiomasDataBase )
        {
            Idiomas idioma = new Idiomas();


            idioma.IdIdioma = idiomasDataBase.IDIDIOMA;

            idioma.Codigo = idiomasDataBase.CODIGO;

            idioma.Nombre = idiomasDataBase.NOMBRE;

            // Only the exact value "N" gives false. "S" and any other string give true, and a null
            // ACTIVO throws NullReferenceException on Equals.
            idioma.Activo = idiomasDataBase.ACTIVO.Equals( "N" ) ? false : true ;

            // Marking the object Recovered records that it was loaded from storage rather than
            // newly created.
            idioma.PersistenceState = PersistenceStateEnum.Recovered;

            return idioma;

        }

        /// <summary>
        /// Creates a fresh row object bound to the same dataBaseAccess and copies the four fields
        /// into it. Update, insert and lock all build their row through this method.
        /// </summary>
        private IdiomasDataBase objectToObjectDataBase( Idiomas idiomas )
        {

            IdiomasDataBase idiomasDataBase = new IdiomasDataBase( dataBaseAccess );

            idiomasDataBase.IDIDIOMA = idiomas.IdIdioma;

            idiomasDataBase.CODIGO = idiomas.Codigo;

            idiomasDataBase.NOMBRE = idiomas.Nombre;

            // true maps to "S" and false to "N". A row read with "S" round-trips unchanged, but a
            // row read with any value other than "N" or "S" is written back as "S".
            idiomasDataBase.ACTIVO = idiomas.Activo ? "S" : "N";	
                   
            return idiomasDataBase;
        }
        #endregion Idiomas Translator

    }
}
