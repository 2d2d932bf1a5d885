/*
 * Manages price databases and their contents: masters, levels, descompuestos and unitarios. It
 * also moves whole databases in and out as BC3 data through LogicaBC3. Each operation maps the
 * business object to BD* row objects (objectToObjectDataBase*), acts on them with read, write,
 * update, delete or a container query, and maps rows back with objectDataBaseToObject, which marks
 * them Unchanged. Writes sit between beginTransaction and commitTransaction on getInstance(); most
 * failures roll back and surface as OrathorException. Levels hold levels, descompuestos and
 * unitarios, and descompuestos hold sub-descompuestos and unitarios through link tables, so
 * deletes, copies and cost updates walk that graph recursively.
 */
using VelvoRia.Core;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Presupuestos.Excepciones;
using VelvoRia.Core.PresupuestosObra.Precios;
using VelvoRia.Core.PresupuestosObra.Precios.Excepciones;
using VelvoRia.Core.PresupuestosObra.BC3;
using VelvoRia.Core.PresupuestosObra.BC3.Excepciones;
using VelvoRia.Persistence.PresupuestosObra.Precios;
using VelvoRia.Persistence.PresupuestosObra.Obras;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Utils.Enums;
using VelvoRia.Utils;
using BrariTor.Observer;
using System;
using System.IO;

namespace VelvoRia.Core.PresupuestosObra.Precios
{
    /// <summary>
    /// Inherits dataBaseAccess, commonAttributes and getInstance() from BaseController. Every row
    /// object and container created below is built on that same dataBaseAccess, and every
    /// transaction bracket is opened, committed or rolled back through getInstance().
    /// </summary>
    class MaestroPreciosController : BaseController
    {
        /// <summary>
        /// Keeps no state of its own; both arguments go to BaseController, which exposes them to
        /// every method here as dataBaseAccess and commonAttributes.
        /// </summary>
        public MaestroPreciosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        #region BC3
            #region Importar BD

                /**
                 * Importa a la base de datos un BC3 de una ruta path dada
                 * Posibles errores que puede generar:
                 *  - BC3FileNotFoundException
                 *  - BC3ErrorDeLectura
                 *  - BC3RaizDuplicada
                 *  - BC3RegistroDuplicado 
                 *  - BC3DemasiadosNiveles
                 *  - BC3NoDescompuestos
                 *  - BC3NoUnitarios
                 *  - BC3NoConceptos
                 *  - BC3NoMediciones
                 *  - OrathorException
                 **/
                public EstadoImportarBC3 importarMaestroPreciosBC3(String sPath, String sIdBaseDatos, String sUsuario, String sEmpresa, IObserverProgressBar observer)
                {
                    // The steps run in a fixed order inside one transaction: user log entry,
                    // removal of the old data for sIdBaseDatos, file load, import and commit. The
                    // old data is removed before the file is even read, so after a bad file the
                    // earlier contents depend on the rollback in the handlers below.
                    try
                    {
                        getInstance().beginTransaction();

                        //Registro del log de usuario
                        LogsSgDataBase log = new LogsSgDataBase(dataBaseAccess);
                        // Date and short time text are stored as two separate log fields, each
                        // read from DateTime.Now on its own call.
                        log.setLogsFec(DateTime.Now);
                        log.setLogsHor(DateTime.Now.ToShortTimeString());
                        log.setUserCod(sUsuario);
                        log.setLogsEmp(sEmpresa);
                        // IMPORT_BD_BC3 is the program code recorded with the user and company, so
                        // this import can be found among the other log entries.
                        log.setProgCod("IMPORT_BD_BC3");
                        log.write();

                        // The observer is used without a null check here and in every handler, so
                        // this overload needs a non-null observer. Text and progress are reset to
                        // 0 at each stage, so the bar restarts for each phase.
                        observer.notifyTexto("Eliminando Base de Datos antigua.");
                        observer.notifyProgreso(0);
                        // Empties every child table of the target database but keeps its master
                        // row, so the import fills an empty structure under an id that already
                        // exists.
                        deleteMaestroPreciosInternal(sIdBaseDatos);
                        observer.notifyTexto("Leyendo archivo BC3");
                        observer.notifyProgreso(0);
                        // LogicaBC3 shares this controller's getInstance() and dataBaseAccess.
                        // cargarArchivo must run before importarMaestroPrecios, which writes the
                        // records and reports progress to the observer.
                        LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                        logicaBC3.cargarArchivo(sPath);
                        EstadoImportarBC3 estadoImportarBC3 = logicaBC3.importarMaestroPrecios(sIdBaseDatos, observer);
                        // Commit happens only after the importer returns. Its status value, which
                        // may be something other than Correcto, is handed back unchanged.
                        getInstance().commitTransaction();

                        return estadoImportarBC3;
                    }
                    catch (BC3Exception ex)
                    {
                        // A BC3 format error resets the observer, rolls back and is rethrown with
                        // its own type, so callers can tell it apart from the wrapped errors
                        // below. Because it is rethrown with throw ex, the stack trace starts
                        // again in this method.
                        observer.notifyTexto(String.Empty);
                        observer.notifyProgreso(0);
                        getInstance().rollbackTransaction();
                        throw ex;
                    }
                    catch (PersistenceException ex)
                    {
                        // Persistence errors lose their type here: the message is kept and the
                        // original becomes the inner exception of a new OrathorException.
                        observer.notifyTexto(String.Empty);
                        observer.notifyProgreso(0);
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    catch (OrathorException ex)
                    {
                        // An OrathorException passes through as is, after the observer is reset
                        // and the transaction rolled back.
                        observer.notifyTexto(String.Empty);
                        observer.notifyProgreso(0);
                        getInstance().rollbackTransaction();
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure is wrapped the same way. As a result, BC3Exception and
                        // OrathorException are the only types callers need to handle from this
                        // overload.
                        observer.notifyTexto(String.Empty);
                        observer.notifyProgreso(0);
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                }

                /**
                 * Importa a la base de datos el byte[] correspondiente de una plantilla BC3
                 **/
                public EstadoImportarBC3 importarMaestroPreciosBC3(byte[] data, String sIdBaseDatos, String sUsuario, String sEmpresa)
                {
                    // Same sequence as the path overload, minus the user log entry and progress
                    // reporting: clear the database, load the bytes through cargarMemoryStream,
                    // import and commit.
                    try
                    {
                        getInstance().beginTransaction();
                        deleteMaestroPreciosInternal(sIdBaseDatos);
                        LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                        logicaBC3.cargarMemoryStream(data);
                        // null goes in as the observer, and the state the importer returns is
                        // dropped. Whenever nothing throws, this overload answers Correcto.
                        logicaBC3.importarMaestroPrecios(sIdBaseDatos, null);
                        getInstance().commitTransaction();
                        return EstadoImportarBC3.Correcto;
                    }
                    catch (BC3Exception ex)
                    {
                        // The handlers mirror the path overload: each one rolls back, BC3Exception
                        // and OrathorException keep their type, and everything else is wrapped in
                        // OrathorException.
                        getInstance().rollbackTransaction();
                        throw ex;
                    }
                    catch (PersistenceException ex)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    catch (OrathorException ex)
                    {
                        getInstance().rollbackTransaction();
                        throw ex;
                    }
                    catch (Exception ex)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                }



                //Esto solo se utiliza en aquellos casos en los que el BC3 de entrada provenga de un fichero ZIP
                public EstadoImportarBC3 importarMaestroPreciosBC3(String sPath, String sIdBaseDatos, String sUsuario, String sEmpresa)
                {

                    // files stays null until Directory.GetFiles succeeds. The finally block uses
                    // that to decide whether the directory may be removed.
                    String[] files = null;
                    try
                    {
                        // sPath names a directory holding the unpacked archive, not a file. Only
                        // the first entry GetFiles returns is imported; any further files are
                        // ignored and then deleted with the directory.
                        files = Directory.GetFiles(sPath);
                        // An empty directory returns NoSeEncontroNingunFichero before any
                        // transaction begins and before anything is cleared, and the finally block
                        // leaves that directory in place.
                        if (files.Length > 0)
                        {
                            String sFichero = (String)files[0];

                            // The transaction starts only once a file is known to exist. The old
                            // data is cleared inside it, so a failed load can restore it by
                            // rollback.
                            getInstance().beginTransaction();
                            deleteMaestroPreciosInternal(sIdBaseDatos);
                            LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                            // The inner handlers turn four BC3 errors into status codes after a
                            // rollback, so for these the caller gets a return value instead of an
                            // exception. Other BC3 exceptions, such as the missing-concept ones,
                            // reach the outer Exception handler and come out as OrathorException.
                            try
                            {
                                logicaBC3.cargarArchivo(sFichero);
                                EstadoImportarBC3 estadoImportarBC3 = logicaBC3.importarMaestroPrecios(sIdBaseDatos, null);
                                getInstance().commitTransaction();
                                return estadoImportarBC3;
                            }
                            catch (BC3ErrorDeLectura)
                            {
                                // Mapping used here: BC3ErrorDeLectura to ErrorDeLectura,
                                // BC3RegistroDuplicado to RegistroNoUnico, BC3RaizDuplicada to
                                // RaizNoUnica, and BC3DemasiadosNiveles to DemasiadosNiveles.
                                getInstance().rollbackTransaction();
                                return EstadoImportarBC3.ErrorDeLectura;
                            }
                            catch (BC3RegistroDuplicado)
                            {
                                getInstance().rollbackTransaction();
                                return EstadoImportarBC3.RegistroNoUnico;
                            }
                            catch (BC3RaizDuplicada)
                            {
                                getInstance().rollbackTransaction();
                                return EstadoImportarBC3.RaizNoUnica;
                            }
                            catch (BC3DemasiadosNiveles)
                            {
                                getInstance().rollbackTransaction();
                                return EstadoImportarBC3.DemasiadosNiveles;
                            }
                        }
                        else
                        {
                            return EstadoImportarBC3.NoSeEncontroNingunFichero;
                        }
                    }
                    catch (PersistenceException ex)
                    {
                        // Failures outside the four mapped BC3 cases, including those raised by
                        // Directory.GetFiles, roll back and are wrapped in OrathorException.
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    catch (Exception ex)
                    {
                        getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    finally
                    {
                        // Runs on every exit: success, the status returns above and thrown errors
                        // alike. The unpacked directory is therefore removed recursively whenever
                        // it held files. An exception from Directory.Delete here would replace the
                        // value or exception already on its way out.
                        if (files != null && files.Length > 0)
                        {
                            Directory.Delete(sPath, true);
                        }
                    }
                }
            #endregion

            #region Exportar BD
                /**
                 * Crea un fichero BC3 a partir de una base de datos existente
                 * Posibles excepciones que puede generar - BC3NoConceptos: si no existen descompuestas de nivel 0
                 *                                        - BC3NoMedicines : si la presupuesto no existe
                 *                                        - BC3Exception: error generíco
                 */
                public void exportarMaestroPreciosBC3(String sPath, String sIdBaseDatos)
                {
                    // grabarArchivo reads the existing data for sIdBaseDatos and writes it as a
                    // BC3 file at sPath. No bracket is opened here, but each handler still calls
                    // rollbackTransaction before rethrowing: BC3Exception keeps its type, the rest
                    // are wrapped.
                    try
                    {
                        LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                        logicaBC3.grabarArchivo(sPath, sIdBaseDatos);
                    }
                    catch (BC3Exception ex)
                    {
                        getInstance().rollbackTransaction();
                        throw ex;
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

                /**
                 * Crea un MemoryStream a partir de una base de datos existente
                 * Posibles excepciones que puede generar - BC3NoConceptos: si no existen descompuestas de nivel 0
                 *                                        - BC3NoMedicines : si la presupuesto no existe
                 *                                        - BC3Exception: error generíco
                 */
                public byte[] exportarMaestroPreciosBC3(String sIdBaseDatos)
                {
                    // data stays null only when an exception escapes, and every handler rethrows.
                    // A normal return therefore carries whatever grabarMemoryStream produced.
                    byte[] data = null;
                    try
                    {
                        LogicaBC3 logicaBC3 = new LogicaBC3(getInstance(), dataBaseAccess);
                        data = logicaBC3.grabarMemoryStream(sIdBaseDatos);
                    }
                    catch (BC3Exception ex)
                    {
                        getInstance().rollbackTransaction();
                        throw ex;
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
                    return data;
                }
            #endregion
        #endregion

        #region Maestro Precios
        /// <summary>
        /// Returns a blank object; nothing is read or written until writeMaestroPrecios is called
        /// with it.
        /// </summary>
        public MaestroPrecios createMaestroPrecios()
        {
            return new MaestroPrecios();
        }

        /// <summary>
        /// Builds an unsaved object from the given id and description; existence of that id is not
        /// checked.
        /// </summary>
        public MaestroPrecios createMaestroPrecios(String idBaseDatos, String sDescripcion)
        {
            return new MaestroPrecios(idBaseDatos, sDescripcion, "");
        }

        /// <summary>
        /// Only the id is set before exists(), so this is a primary-key check. Both handlers wrap,
        /// so callers see OrathorException for any failure.
        /// </summary>
        public Boolean existsMaestroPrecios(String idBaseDatos)
        {
            try
            {
                BDMaestroDataBase dataBase = new BDMaestroDataBase(dataBaseAccess);
                dataBase.setIdBaseDatos(idBaseDatos);
                return dataBase.exists();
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
        /// Never throws. An error becomes a failure result from BusinessResultHelper carrying the
        /// translated message, the user code, the connection string and the exception. When no row
        /// exists, the result comes back with an empty Objects list and Count and IsSuccess not set
        /// by this method.
        /// </summary>
        public BusinessReadResult<MaestroPrecios> processReadMaestroPrecios(String codigo)
        {
            BusinessReadResult<MaestroPrecios> businessReadResult;

            try
            {
                MaestroPrecios mp = this.readMaestroPrecios(codigo);

                businessReadResult = new BusinessReadResult<MaestroPrecios>();

                if (mp != null)
                {
                    // A hit always holds exactly one object, which is why Count is fixed at 1.
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(mp);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<MaestroPrecios>.GetBusinessReadResult(commonAttributes.Translator.Translate("La base de precios no pudo leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Returns null when read() finds no row for the id. Otherwise it returns a mapped object
        /// already marked Unchanged.
        /// </summary>
        public MaestroPrecios readMaestroPrecios(String idBaseDatos)
        {
            try
            {
                BDMaestroDataBase bdMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
                bdMaestroDataBase.setIdBaseDatos(idBaseDatos);


                if (bdMaestroDataBase.read())
                {
                    MaestroPrecios maestroPrecios = objectDataBaseToObject(bdMaestroDataBase);
                    return maestroPrecios;
                }

                return null;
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
        /// Delegates to the object's own IsValid(). Update and write call it before opening a
        /// transaction.
        /// </summary>
        public Boolean isValidMaestroPrecios(MaestroPrecios maestroPrecios)
        {
            return maestroPrecios.IsValid();
        }

        /// <summary>
        /// Validation comes first. An invalid object throws OrathorException with no message and no
        /// database work is done, so the caller has to read the object's own errors.
        /// </summary>
        public void updateMaestroPrecios(MaestroPrecios maestroPrecios)
        {
            if (isValidMaestroPrecios(maestroPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    BDMaestroDataBase bdMaestroDataBase = objectToObjectDataBase(maestroPrecios);
                    bdMaestroDataBase.update();
                    getInstance().commitTransaction();
                    // The state is reset only after commit, so a failed update leaves the object
                    // marked as it was and it can be retried.
                    maestroPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// write() inserts using the id the object already carries. Unlike the level, descompuesto
        /// and unitario writers, no id is generated here.
        /// </summary>
        public void writeMaestroPrecios(MaestroPrecios maestroPrecios)
        {
            if (isValidMaestroPrecios(maestroPrecios))
            {
                try
                {

                    getInstance().beginTransaction();
                    BDMaestroDataBase bdMaestroDataBase = objectToObjectDataBase(maestroPrecios);

                    bdMaestroDataBase.write();

                    getInstance().commitTransaction();
                    maestroPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException();
            }
        }

        /// <summary>
        /// Removes only the master row. The child tables cleared by deleteMaestroPreciosInternal
        /// are not touched here; deleteMaestroPreciosAndHijos does both.
        /// </summary>
        public void deleteMaestroPrecios(String idBaseDatos)
        {
            try
            {
                getInstance().beginTransaction();
                BDMaestroDataBase bdMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
                bdMaestroDataBase.setIdBaseDatos(idBaseDatos);
                

                bdMaestroDataBase.delete();

                getInstance().commitTransaction();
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

        /// <summary>
        /// The object is marked deleted only after the delete by id returns normally; on failure
        /// its state is left as it was.
        /// </summary>
        public void deleteMaestroPrecios(MaestroPrecios maestroPrecios)
        {
            try
            {
                deleteMaestroPrecios(maestroPrecios.IdBaseDatos);
                maestroPrecios.setDeleted();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        /**
         * Esta función debe dejar de utilizarse debido a los cambios en la alfa 0.2.8
         */
        public void deleteMaestroPreciosAndHijos(MaestroPrecios maestroPrecios)
        {
            // The delete goes ahead only when no obra refers to this master.
            // countObrasRelacionadasMaestro gives that number before any transaction is opened.
            try
            {
                ObrasDataBaseContainer obrasDataBase = new ObrasDataBaseContainer(dataBaseAccess);

                int iRelacionados = obrasDataBase.countObrasRelacionadasMaestro(maestroPrecios.IdBaseDatos);

                if (iRelacionados == 0)
                {
                    // Children are cleared before the master row, inside one transaction, so a
                    // failure at either step rolls back both.
                    getInstance().beginTransaction();

                    deleteMaestroPreciosInternal(maestroPrecios.IdBaseDatos);

                    BDMaestroDataBase bdMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
                    bdMaestroDataBase.setIdBaseDatos(maestroPrecios.IdBaseDatos);
                    bdMaestroDataBase.delete();

                    getInstance().commitTransaction();
                }
                else
                {
                    // The message is attached to the object for display, then an OrathorException
                    // is thrown. That exception is caught by the handlers below, so the caller
                    // receives it after a rollback, wrapped in another OrathorException.
                    maestroPrecios.AddExternalError("", "No es posible borrar pues hay datos relacionados");
                    throw new OrathorException();
                }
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

        /// <summary>
        /// Locking scheme shared by all four lock methods: open a transaction and call Lock() on
        /// the row built from the object. On success the transaction is left open, with no commit
        /// or rollback here, and Correcto is returned; ending it is left to a later commit or
        /// rollback.
        /// </summary>
        public LockingResult lockMaestroPrecios(MaestroPrecios maestroPrecios, Boolean bUpdate)
        {
            // This starting value is never returned: every path below either sets another result
            // or throws.
            LockingResult lockingResult = LockingResult.ErrorDuranteLaActualizacion;

            try
            {
                getInstance().beginTransaction();

                BDMaestroDataBase bdMaestroDataBase = objectToObjectDataBase(maestroPrecios);

                if (!bdMaestroDataBase.Lock())
                {
                    // A failed lock is rolled back first. The existence check then separates a row
                    // that is gone (ObjetoEliminado) from one that exists but could not be locked
                    // (ObjetoBloqueado).
                    getInstance().rollbackTransaction();

                    if (!existsMaestroPrecios(maestroPrecios.IdBaseDatos))
                    {
                        lockingResult = LockingResult.ObjetoEliminado;
                    }
                    else
                    {
                        lockingResult = LockingResult.ObjetoBloqueado;
                    }
                }
                else
                {
                    lockingResult = LockingResult.Correcto;
                }
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException whose message contains ORA-00054 is treated as lock
                // contention and becomes ObjetoBloqueado instead of an error. Any other message is
                // rethrown inside a new OrathorException.
                getInstance().rollbackTransaction();
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    lockingResult = LockingResult.ObjetoBloqueado;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /*
         * Lee todos los maestros que coincidan con la cadena de busqueda.
         * El parametro rows no está operativo
         */
        public BusinessContainer<MaestroPrecios> readMaestroPrecios(String searchText, int rows)
        {
            try
            {
                BDMaestroDataBaseContainer bdMaestroDataBaseContainer = new BDMaestroDataBaseContainer(dataBaseAccess);
                bdMaestroDataBaseContainer.readByDesc(searchText, rows);

                BusinessContainer<MaestroPrecios> maestrosPrecios = new BusinessContainer<MaestroPrecios>();

                // Each row goes through objectDataBaseToObject, which already marks it Unchanged,
                // so the returned objects can be edited and saved directly.
                foreach (BDMaestroDataBase bdMaestroDataBase in bdMaestroDataBaseContainer)
                {
                    maestrosPrecios.Add(objectDataBaseToObject(bdMaestroDataBase));
                }

                return maestrosPrecios;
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
        /// Never throws; a failure becomes a result built by BusinessResultHelper. On success only
        /// Count and IsSuccess are filled and Objects stays empty, which suits a pager that wants
        /// the total before fetching a page.
        /// </summary>
        public BusinessReadResult<MaestroPrecios> processCountMaestroPrecios(String searchText)
        {
            BusinessReadResult<MaestroPrecios> businessReadResult;

            try
            {
                int iCount = this.countMaestroPreciosByFilter(searchText);

                businessReadResult = new BusinessReadResult<MaestroPrecios>();
                businessReadResult.Count = iCount;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<MaestroPrecios>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las bases de precios no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }
        /*
         * Cuenta todos los maestros que coincidan con la cadena de busqueda
         */
        public Int32 countMaestroPreciosByFilter(String searchText)
        {
            // Returns the container's count for the search text as is. Both handlers wrap, so
            // callers see OrathorException on any failure.
            try
            {
                BDMaestroDataBaseContainer bdMaestroDataBaseContainer = new BDMaestroDataBaseContainer(dataBaseAccess);
                return bdMaestroDataBaseContainer.countByDesc(searchText);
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
        /// Count here is the number of rows in the requested page, not the total matching rows; the
        /// total comes from processCountMaestroPrecios with the same search text.
        /// </summary>
        public BusinessReadResult<MaestroPrecios> processReadMaestroPreciosPagination(String searchText, Int32 begin, Int32 end)
        {
            BusinessReadResult<MaestroPrecios> businessReadResult;

            try
            {
                BusinessContainer<MaestroPrecios> bcMaestroPrecios = this.readMaestroPreciosByFilterAndPagination(searchText, begin, end);

                businessReadResult = new BusinessReadResult<MaestroPrecios>();
                businessReadResult.Count = bcMaestroPrecios.Count;

                foreach (MaestroPrecios mp in bcMaestroPrecios)
                {
                    businessReadResult.Objects.Add(mp);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<MaestroPrecios>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las bases de precios no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return businessReadResult;
        }

        /*
         * Lee todos los maestros que coincidan con la cadena de busqueda.
         */
        public BusinessContainer<MaestroPrecios> readMaestroPreciosByFilterAndPagination(String searchText, Int32 begin, Int32 end)
        {
            try
            {
                BDMaestroDataBaseContainer bdMaestroDataBaseContainer = new BDMaestroDataBaseContainer(dataBaseAccess);
                bdMaestroDataBaseContainer.readByDescPagination(searchText, begin, end);

                BusinessContainer<MaestroPrecios> maestrosPrecios = new BusinessContainer<MaestroPrecios>();

                foreach (BDMaestroDataBase bdMaestroDataBase in bdMaestroDataBaseContainer)
                {
                    MaestroPrecios mp = objectDataBaseToObject(bdMaestroDataBase);
                    // setUnchanged() repeats what objectDataBaseToObject has already set, so these
                    // objects come back Unchanged either way.
                    mp.setUnchanged();
                    maestrosPrecios.Add(mp);
                }

                return maestrosPrecios;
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
        /// Builds one single-element key array per master row, each holding that row's id. For
        /// three rows the result is three arrays of length one, in the order the container yields
        /// them.
        /// </summary>
        public String[][] getKeysMaestroPrecios()
        {
            try
            {
                BDMaestroDataBaseContainer bdMaestroDataBaseContainer = new BDMaestroDataBaseContainer(dataBaseAccess);
                bdMaestroDataBaseContainer.readByDesc(String.Empty, 0);

                // The outer array is sized from Count before the loop, so the enumeration must
                // produce exactly Count rows to fill every slot.
                String[][] keys = new String[bdMaestroDataBaseContainer.Count][];

                Int32 iIndex = 0;
                foreach (BDMaestroDataBase bdMaestroDataBase in bdMaestroDataBaseContainer)
                {
                    String[] key = new String[1];
                    key[0] = bdMaestroDataBase.getIdBaseDatos();
                    keys[iIndex] = key;
                    iIndex++;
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
        /// Only id, description and currency are carried over. The result is marked Unchanged
        /// because it mirrors a stored row.
        /// </summary>
        private MaestroPrecios objectDataBaseToObject(BDMaestroDataBase bDMaestroDataBase)
        {
            MaestroPrecios maestroPrecios = new MaestroPrecios();
            maestroPrecios.IdBaseDatos = bDMaestroDataBase.getIdBaseDatos();
            maestroPrecios.Descripcion = bDMaestroDataBase.getDescripcion();
            maestroPrecios.Moneda = bDMaestroDataBase.getMoneda();
            maestroPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
            return maestroPrecios;
        }

        /// <summary>
        /// Builds a fresh row object with the three persisted fields. Update, write and lock act on
        /// it, never on a row previously read.
        /// </summary>
        private BDMaestroDataBase objectToObjectDataBase(MaestroPrecios maestroPrecios)
        {
            BDMaestroDataBase bDMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
            bDMaestroDataBase.setIdBaseDatos(maestroPrecios.IdBaseDatos);
            bDMaestroDataBase.setDescripcion(maestroPrecios.Descripcion);
            bDMaestroDataBase.setMoneda(maestroPrecios.Moneda);
            return bDMaestroDataBase;
        }

        /**
         * Borra todos los datos que cuelgan de un maestro
         */
        private void deleteMaestroPreciosInternal(String sIdBaseDatos)
        {
            try
            {
                // Clears the rows for sIdBaseDatos in seven tables: first the four link tables
                // (descompuesto-unitario, sub-descompuesto, level-descompuesto, level-unitario),
                // then unitarios, descompuestos and levels. The master row stays. No transaction
                // is opened here, so the importers and deleteMaestroPreciosAndHijos wrap it in
                // theirs.
                BDDescompuestosUnitariosDataBaseContainer bdDescUnitContainer = new BDDescompuestosUnitariosDataBaseContainer(dataBaseAccess);
                bdDescUnitContainer.deleteByBaseDatos(sIdBaseDatos);

                BDDescompuestosSubDescompDataBaseContainer bdSubDescContainer = new BDDescompuestosSubDescompDataBaseContainer(dataBaseAccess);
                bdSubDescContainer.deleteByBaseDatos(sIdBaseDatos);

                BDNivelesDescompuestosDataBaseContainer bdNivelDescompuestosContainer = new BDNivelesDescompuestosDataBaseContainer(dataBaseAccess);
                bdNivelDescompuestosContainer.deleteByBaseDatos(sIdBaseDatos);

                BDNivelesUnitariosDataBaseContainer bdNivelesUnitariosContainer = new BDNivelesUnitariosDataBaseContainer(dataBaseAccess);
                bdNivelesUnitariosContainer.deleteByBaseDatos(sIdBaseDatos);

                BDUnitariosDataBaseContainer bdUnitariosContainer = new BDUnitariosDataBaseContainer(dataBaseAccess);
                bdUnitariosContainer.deleteByBaseDatos(sIdBaseDatos);

                BDDescompuestosDataBaseContainer bdDescompuestosContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                bdDescompuestosContainer.deleteByBaseDatos(sIdBaseDatos);

                BDNivelesDataBaseContainer bdNivelesContainer = new BDNivelesDataBaseContainer(dataBaseAccess);
                bdNivelesContainer.deleteByBaseDatos(sIdBaseDatos);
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
        #endregion

        #region Niveles Precios
        /// <summary>
        /// Returns a blank level; writeNivelPrecios assigns its id when it is stored.
        /// </summary>
        public NivelPrecios createNivelPrecios()
        {
            return new NivelPrecios();
        }

        /// <summary>
        /// Looks up by database and level id together, so the same id in another database does not
        /// count.
        /// </summary>
        public Boolean existsNivelPrecios(String idBaseDatos, Int64 idNivel)
        {
            try
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                bdNivelesDataBase.setIdBaseDatos(idBaseDatos);
                bdNivelesDataBase.setIdNivel(idNivel);
                return bdNivelesDataBase.exists();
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
        /// Looks up by code within the database. The boolean from readByCodigo is returned and the
        /// loaded row is discarded.
        /// </summary>
        public Boolean existsNivelPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                return bdNivelesDataBase.readByCodigo(idBaseDatos, sCodigo);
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
        /// Returns null when no row matches the database and level id; otherwise returns a mapped
        /// object marked Unchanged.
        /// </summary>
        public NivelPrecios readNivelPrecios(String idBaseDatos, Int64 idNivel)
        {
            try
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                bdNivelesDataBase.setIdBaseDatos(idBaseDatos);
                bdNivelesDataBase.setIdNivel(idNivel);


                if (bdNivelesDataBase.read())
                {
                    NivelPrecios nivelPrecios = objectDataBaseToObject(bdNivelesDataBase);
                    return nivelPrecios;
                }

                return null;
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
        /// Same as the id overload, but the row is located by code within the database.
        /// </summary>
        public NivelPrecios readNivelPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);

                if (bdNivelesDataBase.readByCodigo(idBaseDatos, sCodigo))
                {
                    NivelPrecios nivelPrecios = objectDataBaseToObject(bdNivelesDataBase);
                    return nivelPrecios;
                }

                return null;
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

        public Boolean isValidNivelPrecios(NivelPrecios nivelPrecios)
        {
            return nivelPrecios.IsValid();
        }

        /// <summary>
        /// The row is addressed by the ids the object carries; code, description and parent are
        /// overwritten from the object.
        /// </summary>
        public void updateNivelPrecios(NivelPrecios nivelPrecios)
        {
            if (isValidNivelPrecios(nivelPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    BDNivelesDataBase bdNivelesDataBase = objectToObjectDataBase(nivelPrecios);
                    bdNivelesDataBase.update();
                    getInstance().commitTransaction();
                    nivelPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                // Invalid objects are rejected with the message Objeto inválido before any
                // transaction begins.
                throw new OrathorException("Objeto inválido");
            }
        }


        public void writeNivelPrecios(NivelPrecios nivelPrecios)
        {
            if (isValidNivelPrecios(nivelPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    BDNivelesDataBase bdNivelesDataBase = objectToObjectDataBase(nivelPrecios);
                    // The new id is one more than the current maximum: if getMaxId() returns 41,
                    // the level is stored as 42. Whatever id the object carried is replaced.
                    bdNivelesDataBase.setIdNivel(bdNivelesDataBase.getMaxId() + 1);

                    bdNivelesDataBase.write();
                    // The generated id is copied back to the object before commit, so the caller
                    // can link children to it right away.
                    nivelPrecios.IdNivel = bdNivelesDataBase.getIdNivel();
                    getInstance().commitTransaction();
                    nivelPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        public void deleteNivelPrecios(NivelPrecios nivelPrecios)
        {
            try
            {
                // Depth-first removal: child levels first, each recursing the same way, then the
                // descompuestos and unitarios hanging from this level, and finally the level row.
                // Every recursive and per-item delete begins and commits its own bracket inside
                // this one.
                getInstance().beginTransaction();

                // Eliminar los hijos que sean niveles.
                BusinessContainer<NivelPrecios> bcHijos = this.readNivelesPrecios(nivelPrecios.IdBaseDatos, nivelPrecios.IdNivel);
                foreach (NivelPrecios np in bcHijos)
                {
                    this.deleteNivelPrecios(np);
                }

                // Eliminar los que sean de tipo descompuesto
                BusinessContainer<DescompuestoPrecios> bcDescompuestosHijos = this.readDescompuestosPreciosDeNivel(nivelPrecios.IdBaseDatos, nivelPrecios.IdNivel);
                foreach (DescompuestoPrecios dp in bcDescompuestosHijos)
                {
                    // deleteDescompuestoPrecios removes the link to this level. It deletes the
                    // descompuesto itself only when this level was its only parent, so
                    // descompuestos used elsewhere survive.
                    this.deleteDescompuestoPrecios(dp);
                }

                // Eliminar los que sean de tipo unitario
                BusinessContainer<UnitarioPrecios> bcUnitariosHijos = this.readUnitariosPreciosDeNivel(nivelPrecios.IdBaseDatos, nivelPrecios.IdNivel);
                foreach (UnitarioPrecios up in bcUnitariosHijos)
                {
                    // Unitarios read by level carry IdDescompuesto -1, so the level link is
                    // removed. The unitario row is deleted only when no descompuesto or level
                    // still refers to it.
                    this.deleteUnitarioPrecios(up);
                }

                // Y borramos el nivel
                deleteNivelPreciosInternal(nivelPrecios.IdBaseDatos, nivelPrecios.IdNivel);

                // The object is marked deleted before the commit. If the commit fails, the object
                // stays marked deleted.
                nivelPrecios.setDeleted();

                getInstance().commitTransaction();
            }
            catch (OrathorException ex)
            {
                // Only OrathorException is caught, and it is rethrown without a rollback here.
                // Rollbacks happen in the handlers of the deletes called above.
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the level row by id only: no children are touched and no bracket is opened.
        /// Failures still roll back on getInstance() and are wrapped.
        /// </summary>
        public void deleteNivelPreciosInternal(String idBaseDatos, Int64 idNivel)
        {
            try
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                bdNivelesDataBase.setIdBaseDatos(idBaseDatos);
                bdNivelesDataBase.setIdNivel(idNivel);

                bdNivelesDataBase.delete();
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


        /// <summary>
        /// Same locking scheme as lockMaestroPrecios, applied to the level row; on failure,
        /// existence is rechecked by database and level id.
        /// </summary>
        public LockingResult lockNivelPrecios(NivelPrecios nivelPrecios, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.ErrorDuranteLaActualizacion;

            try
            {
                getInstance().beginTransaction();

                BDNivelesDataBase bdNivelesDataBase = objectToObjectDataBase(nivelPrecios);

                if (!bdNivelesDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsNivelPrecios(nivelPrecios.IdBaseDatos, nivelPrecios.IdNivel))
                    {
                        lockingResult = LockingResult.ObjetoEliminado;
                    }
                    else
                    {
                        lockingResult = LockingResult.ObjetoBloqueado;
                    }
                }
                else
                {
                    lockingResult = LockingResult.Correcto;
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
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    lockingResult = LockingResult.ObjetoBloqueado;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /**
         *  Lee los hijos de un nivel
         */
        public BusinessContainer<NivelPrecios> readNivelesPrecios(String sIdBaseDatos, Int64 idNivelPadre)
        {
            // Reads only the direct children of idNivelPadre. deleteNivelPrecios and
            // copiarNivelPrecios recurse over this result to walk the whole subtree.
            try
            {
                BusinessContainer<NivelPrecios> bcObjs = new BusinessContainer<NivelPrecios>();

                BDNivelesDataBaseContainer bdNivelesDataBaseHijos = new BDNivelesDataBaseContainer(dataBaseAccess);
                bdNivelesDataBaseHijos.readHijos(sIdBaseDatos, idNivelPadre);

                foreach (BDNivelesDataBase bdNivelesDataBase in bdNivelesDataBaseHijos)
                {
                    bcObjs.Add(objectDataBaseToObject(bdNivelesDataBase));
                }

                return bcObjs;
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
        /// Carries ids, parent, code and description, and marks the object Unchanged because it
        /// mirrors a stored row.
        /// </summary>
        private NivelPrecios objectDataBaseToObject(BDNivelesDataBase bDNivelesDataBase)
        {
            NivelPrecios nivelPrecios = new NivelPrecios();
            nivelPrecios.IdBaseDatos = bDNivelesDataBase.getIdBaseDatos();
            nivelPrecios.IdNivel = bDNivelesDataBase.getIdNivel();
            nivelPrecios.IdNivelPadre = bDNivelesDataBase.getIdNivelPadre();
            nivelPrecios.Codigo = bDNivelesDataBase.getCodigo();
            nivelPrecios.Descripcion = bDNivelesDataBase.getDescripcion();
            nivelPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
            return nivelPrecios;
        }

        /// <summary>
        /// Copies the level id as well, so update, delete and lock address the row the object
        /// names. copiarNivelPrecios overwrites it when it creates a new row.
        /// </summary>
        private BDNivelesDataBase objectToObjectDataBase(NivelPrecios nivelPrecios)
        {
            BDNivelesDataBase bDNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
            bDNivelesDataBase.setIdBaseDatos(nivelPrecios.IdBaseDatos);
            bDNivelesDataBase.setIdNivel(nivelPrecios.IdNivel);
            bDNivelesDataBase.setIdNivelPadre(nivelPrecios.IdNivelPadre);
            bDNivelesDataBase.setCodigo(nivelPrecios.Codigo);
            bDNivelesDataBase.setDescripcion(nivelPrecios.Descripcion);
            return bDNivelesDataBase;
        }

        /// <summary>
        /// No try block and no transaction: persistence exceptions propagate unwrapped, and the
        /// caller supplies the transaction around the whole copy.
        /// </summary>
        public void copiarNivelPrecios(NivelPrecios objNivel, String sIdBaseDatosDst, Int64 idNivelDst)
        {
            // Cycle check on the graph attached to the object. Level nodes are named with a
            // leading @, here the source level id and the destination parent id. If formaCiclo
            // reports a cycle, CicloDescompuestosException is thrown before anything is written.
            if (getInstance().formaCiclo(objNivel.Grafo, "@" + objNivel.IdNivel, "@" + idNivelDst))
            {
                throw new CicloDescompuestosException(objNivel.Codigo);
            }

            BDNivelesDataBase dstNivelBaseDatos = new BDNivelesDataBase(dataBaseAccess);

            // The destination is matched by level code. A missing code gets a copy with id max+1
            // under idNivelDst.
            if (!dstNivelBaseDatos.readByCodigo(sIdBaseDatosDst, objNivel.Codigo))
            {
                dstNivelBaseDatos = objectToObjectDataBase(objNivel);
                dstNivelBaseDatos.setIdBaseDatos(sIdBaseDatosDst);
                dstNivelBaseDatos.setIdNivelPadre(idNivelDst);
                dstNivelBaseDatos.setIdNivel(dstNivelBaseDatos.getMaxId() + 1);
                dstNivelBaseDatos.write();
            }
            else
            {
                // A level with this code already exists in the destination: it is moved under
                // idNivelDst and takes the source description, but keeps its own id and code.
                dstNivelBaseDatos.setIdNivelPadre(idNivelDst);
                dstNivelBaseDatos.setDescripcion(objNivel.Descripcion);
                dstNivelBaseDatos.update();
            }

            // Descompuestos hijos de tipo descompuestos
            BusinessContainer<DescompuestoPrecios> bcDescompuestosHijos = this.readDescompuestosPreciosDeNivel(objNivel.IdBaseDatos, objNivel.IdNivel);
            // Children are copied in order: descompuestos, then unitarios, then child levels. Each
            // descompuesto receives the level's Grafo so its cycle check runs on the same graph,
            // and it is linked by the destination level id and checked against the destination
            // level code.
            foreach (DescompuestoPrecios dp in bcDescompuestosHijos)
            {
                dp.Grafo = objNivel.Grafo;
                copiarDescompuestoPrecios(dp, sIdBaseDatosDst, dstNivelBaseDatos.getIdNivel(), dstNivelBaseDatos.getCodigo());
            }

            // Descompuesto hijos de tipo unitario
            BusinessContainer<UnitarioPrecios> bcUnitariosHijos = this.readUnitariosPreciosDeNivel(objNivel.IdBaseDatos, objNivel.IdNivel);
            foreach (UnitarioPrecios up in bcUnitariosHijos)
            {
                // -1L as the descompuesto id makes copiarUnitarioPrecios write a level-unitario
                // link to the destination level instead of a descompuesto link.
                copiarUnitarioPrecios(up, sIdBaseDatosDst, -1L, dstNivelBaseDatos.getIdNivel());
            }

            // nodos hijos de tipo nivel
            BusinessContainer<NivelPrecios> bcNivelesHijos = this.readNivelesPrecios(objNivel.IdBaseDatos, objNivel.IdNivel);
            foreach (NivelPrecios np in bcNivelesHijos)
            {
                // Child levels share the parent's Grafo and recurse with the destination id just
                // written or found, so the subtree keeps its shape in the target database.
                np.Grafo = objNivel.Grafo;
                copiarNivelPrecios(np, sIdBaseDatosDst, dstNivelBaseDatos.getIdNivel());
            }
        }
        #endregion

        #region Descompuestos Precios
        public DescompuestoPrecios createDescompuestoPrecios()
        {
            return new DescompuestoPrecios();
        }

        /// <summary>
        /// Key lookup by database and descompuesto id. Both handlers wrap, so callers see
        /// OrathorException for any failure.
        /// </summary>
        public Boolean existsDescompuestoPrecios(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
                bdDescompuestosDataBase.setIdBaseDatos(idBaseDatos);
                bdDescompuestosDataBase.setIdDescompuesto(idDescompuesto);
                return bdDescompuestosDataBase.exists();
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
        /// Looks up by code within the database; only the boolean from readByCodigo is kept.
        /// </summary>
        public Boolean existsDescompuestoPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
                return bdDescompuestosDataBase.readByCodigo(idBaseDatos, sCodigo);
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
        /// Returns null when no row matches. Only the descompuesto row is mapped: Tipo, IdNivel,
        /// IdDescompuestoPadre and Unidades are left unset.
        /// </summary>
        public DescompuestoPrecios readDescompuestoPrecios(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
                bdDescompuestosDataBase.setIdBaseDatos(idBaseDatos);
                bdDescompuestosDataBase.setIdDescompuesto(idDescompuesto);


                if (bdDescompuestosDataBase.read())
                {
                    DescompuestoPrecios descompuestoPrecios = objectDataBaseToObject(bdDescompuestosDataBase);
                    return descompuestoPrecios;
                }

                return null;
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
        /// Same as the id overload, located by code; link-dependent fields stay unset.
        /// </summary>
        public DescompuestoPrecios readDescompuestoPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);

                if (bdDescompuestosDataBase.readByCodigo(idBaseDatos, sCodigo))
                {
                    DescompuestoPrecios descompuestoPrecios = objectDataBaseToObject(bdDescompuestosDataBase);
                    return descompuestoPrecios;
                }

                return null;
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
        /// Returns the descompuesto only when three lookups all succeed: the descompuesto by code,
        /// the level by code, and the link row joining the two. Any miss gives null. The result
        /// carries the level id, but Tipo is not set here.
        /// </summary>
        public DescompuestoPrecios readDescompuestoPreciosNivel(String idBaseDatos, String sCodigo, String cCodigoNivelPadre)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);

                if (bdDescompuestosDataBase.readByCodigo(idBaseDatos, sCodigo))
                {
                    BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);

                    if (bdNivelesDataBase.readByCodigo(idBaseDatos, cCodigoNivelPadre))
                    {
                        BDNivelesDescompuestosDataBase bdNDD = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                        bdNDD.setIdBaseDatos(idBaseDatos);
                        bdNDD.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                        bdNDD.setIdNivel(bdNivelesDataBase.getIdNivel());

                        if (bdNDD.read())
                        {
                            DescompuestoPrecios descompuestoPrecios = objectDataBaseToObject(bdDescompuestosDataBase);
                            descompuestoPrecios.IdNivel = bdNDD.getIdNivel();
                            return descompuestoPrecios;
                        }
                    }
                }

                return null;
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
        /// Same three-step lookup as the level variant, with the parent descompuesto by code and
        /// the sub-descompuesto link row in between. The result carries the parent id but no
        /// Unidades or Tipo.
        /// </summary>
        public DescompuestoPrecios readDescompuestoPreciosDescomp(String idBaseDatos, String sCodigo, String cCodigoPadre)
        {
            try
            {
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);

                if (bdDescompuestosDataBase.readByCodigo(idBaseDatos, sCodigo))
                {
                    BDDescompuestosDataBase bdDescompuestosPadreDataBase = new BDDescompuestosDataBase(dataBaseAccess);

                    if (bdDescompuestosPadreDataBase.readByCodigo(idBaseDatos, cCodigoPadre))
                    {
                        BDDescompuestosSubDescompDataBase bdSDD = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                        bdSDD.setIdBaseDatos(idBaseDatos);
                        bdSDD.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                        bdSDD.setIdDescompuestoPadre(bdDescompuestosPadreDataBase.getIdDescompuesto());

                        if (bdSDD.read())
                        {
                            DescompuestoPrecios descompuestoPrecios = objectDataBaseToObject(bdDescompuestosDataBase);
                            descompuestoPrecios.IdDescompuestoPadre = bdDescompuestosPadreDataBase.getIdDescompuesto();
                            return descompuestoPrecios;
                        }
                    }
                }
                return null;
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

        public Boolean isValidDescompuestoPrecios(DescompuestoPrecios descompuestoPrecios)
        {
            return descompuestoPrecios.IsValid();
        }

        public void updateDescompuestoPrecios(DescompuestoPrecios descompuestoPrecios)
        {
            if (isValidDescompuestoPrecios(descompuestoPrecios))
            {
                try
                {
                    getInstance().beginTransaction();

                    BDDescompuestosDataBase bdDescompuestosDataBase = objectToObjectDataBase(descompuestoPrecios);
                    bdDescompuestosDataBase.update();
                    // Tipo 1 marks a descompuesto reached through a level
                    // (readDescompuestosPreciosDeNivel sets it), so the level link is updated. Any
                    // other value is treated as a sub-descompuesto, and its parent link, which
                    // holds Unidades, is updated instead.
                    if (descompuestoPrecios.Tipo == "1")
                    {
                        BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = objectToObjectDataBase3(descompuestoPrecios);
                        bdNivelesDescompuestosDataBase.update();
                    }
                    else
                    {
                        BDDescompuestosSubDescompDataBase bdDescompuestosSubDescompDataBase = objectToObjectDataBase2(descompuestoPrecios);
                        bdDescompuestosSubDescompDataBase.update();
                    }
                    getInstance().commitTransaction();
                    descompuestoPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        public void writeDescompuestoPrecios(DescompuestoPrecios descompuestoPrecios)
        {
            if (isValidDescompuestoPrecios(descompuestoPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    BDDescompuestosDataBase bdDescompuestosDataBase = objectToObjectDataBase(descompuestoPrecios);
                    // Upsert on the id the object carries: an existing row is updated, otherwise a
                    // row is inserted with id max+1. The link row then takes the final id, so it
                    // points at the row just written.
                    if (bdDescompuestosDataBase.exists())
                    {
                        bdDescompuestosDataBase.update();
                    }
                    else
                    {
                        bdDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getMaxId() + 1);
                        bdDescompuestosDataBase.write();
                    }

                    // The link kind follows Tipo as in updateDescompuestoPrecios: a level link for
                    // 1, a sub-descompuesto link with Unidades for anything else.
                    if (descompuestoPrecios.Tipo == "1")
                    {
                        BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = objectToObjectDataBase3(descompuestoPrecios);
                        bdNivelesDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                        bdNivelesDescompuestosDataBase.write();
                    }
                    else
                    {
                        BDDescompuestosSubDescompDataBase bdDescompuestosSubDescompDataBase = objectToObjectDataBase2(descompuestoPrecios);
                        bdDescompuestosSubDescompDataBase.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                        bdDescompuestosSubDescompDataBase.write();
                    }
                    // The final id goes back to the object before commit, so later update or
                    // delete calls on it address the stored row.
                    descompuestoPrecios.IdDescompuesto = bdDescompuestosDataBase.getIdDescompuesto();
                    getInstance().commitTransaction();
                    descompuestoPrecios.PersistenceState = PersistenceStateEnum.Unchanged;

                }
                catch (PersistenceException pe)
                {
                    // A PersistenceException leaves this method with its own type after the
                    // rollback. The other writers in this class wrap it in OrathorException
                    // instead.
                    getInstance().rollbackTransaction();
                    throw pe;
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        public void deleteDescompuestoPrecios(DescompuestoPrecios descompuestoPrecios)
        {
            try
            {
                getInstance().beginTransaction();

                /*
                 * Si el descompuesto que se está borrando es el único nivel al que pertenece, se borran también los 
                 * lazos que tenga con sus hijos.
                 * Si ocurre el caso contrario, no se borran.
                 */
                BDNivelesDataBaseContainer bdNivelesDataBaseDescompuesto = new BDNivelesDataBaseContainer(dataBaseAccess);
                // Parent counts are read before anything is removed: the levels and the
                // descompuestos that contain this one. These counts drive both decisions below.
                bdNivelesDataBaseDescompuesto.readPadresDescompuesto(descompuestoPrecios.IdBaseDatos, descompuestoPrecios.IdDescompuesto);

                BDDescompuestosDataBaseContainer bdDescompuestosDataBaseDescompuesto = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                bdDescompuestosDataBaseDescompuesto.readPadresDescompuesto(descompuestoPrecios.IdBaseDatos, descompuestoPrecios.IdDescompuesto);

                // Exactly one parent in total means the link being deleted is the last one, so the
                // descompuesto is deleted completely. With more parents only this link goes. One
                // level and no parent descompuesto gives a full delete; one level plus one parent
                // descompuesto removes just the link; zero parents runs neither branch.
                if ((bdNivelesDataBaseDescompuesto.Count == 1 && bdDescompuestosDataBaseDescompuesto.Count == 0)
                    || (bdNivelesDataBaseDescompuesto.Count == 0 && bdDescompuestosDataBaseDescompuesto.Count == 1))
                {
                    BusinessContainer<DescompuestoPrecios> bcDescompuestoHijos = this.readDescompuestosPreciosDeDescompuesto(descompuestoPrecios.IdBaseDatos, descompuestoPrecios.IdDescompuesto);
                    foreach (DescompuestoPrecios dp in bcDescompuestoHijos)
                    {
                        // Child descompuestos are processed first, each under the same rule, so
                        // children shared with other parents survive.
                        this.deleteDescompuestoPrecios(dp);
                    }
                }

                // The link to remove depends on Tipo: level and descompuesto ids for 1, or
                // descompuesto and parent ids for the sub-descompuesto link.
                if (descompuestoPrecios.Tipo == "1")
                {
                    BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                    bdNivelesDescompuestosDataBase.setIdBaseDatos(descompuestoPrecios.IdBaseDatos);
                    bdNivelesDescompuestosDataBase.setIdNivel(descompuestoPrecios.IdNivel);
                    bdNivelesDescompuestosDataBase.setIdDescompuesto(descompuestoPrecios.IdDescompuesto);
                    bdNivelesDescompuestosDataBase.delete();
                }
                else
                {
                    BDDescompuestosSubDescompDataBase bdDescompuestosSubDescompDataBase = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                    bdDescompuestosSubDescompDataBase.setIdBaseDatos(descompuestoPrecios.IdBaseDatos);
                    bdDescompuestosSubDescompDataBase.setIdDescompuesto(descompuestoPrecios.IdDescompuesto);
                    bdDescompuestosSubDescompDataBase.setIdDescompuestoPadre(descompuestoPrecios.IdDescompuestoPadre);
                    bdDescompuestosSubDescompDataBase.delete();
                }

                // The same test, still based on the counts taken at the start, decides whether the
                // row and its unitarios are deleted as well.
                if ((bdNivelesDataBaseDescompuesto.Count == 1 && bdDescompuestosDataBaseDescompuesto.Count == 0)
                    || (bdNivelesDataBaseDescompuesto.Count == 0 && bdDescompuestosDataBaseDescompuesto.Count == 1))
                {
                    deleteDescompuestoPreciosInternal(descompuestoPrecios.IdBaseDatos, descompuestoPrecios.IdDescompuesto);
                }

                descompuestoPrecios.setDeleted();

                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (OrathorException ex)
            {
                // An OrathorException from the nested deletes passes through without another
                // rollback here; the nested handlers have already rolled back.
                throw ex;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        private void deleteDescompuestoPreciosInternal(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                // Deletes the descompuesto row first, then deletes each unitario found for this id
                // through readUnitarioPreciosDeDescompuesto. Each of those deletes removes the
                // link and drops the unitario row when nothing else refers to it. No bracket is
                // opened here.
                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
                bdDescompuestosDataBase.setIdBaseDatos(idBaseDatos);
                bdDescompuestosDataBase.setIdDescompuesto(idDescompuesto);
                bdDescompuestosDataBase.delete();

                BusinessContainer<UnitarioPrecios> bcHijos = this.readUnitarioPreciosDeDescompuesto(idBaseDatos, idDescompuesto);
                foreach (UnitarioPrecios up in bcHijos)
                {
                    deleteUnitarioPrecios(up);
                }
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

        /// <summary>
        /// Same locking scheme as lockMaestroPrecios, applied to the descompuesto row; existence is
        /// rechecked by database and descompuesto id.
        /// </summary>
        public LockingResult lockDescompuestoPrecios(DescompuestoPrecios descompuestoPrecios, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.ErrorDuranteLaActualizacion;

            try
            {
                getInstance().beginTransaction();

                BDDescompuestosDataBase bdDescompuestosDataBase = objectToObjectDataBase(descompuestoPrecios);

                if (!bdDescompuestosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsDescompuestoPrecios(descompuestoPrecios.IdBaseDatos, descompuestoPrecios.IdDescompuesto))
                    {
                        lockingResult = LockingResult.ObjetoEliminado;
                    }
                    else
                    {
                        lockingResult = LockingResult.ObjetoBloqueado;
                    }
                }
                else
                {
                    lockingResult = LockingResult.Correcto;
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
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    lockingResult = LockingResult.ObjetoBloqueado;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /**
         * Lee todos los descompuestos hijos de tipo descompuesto del nivel indicado
         */
        public BusinessContainer<DescompuestoPrecios> readDescompuestosPreciosDeNivel(String idBaseDatos, Int64 idNivel)
        {
            try
            {
                BDDescompuestosDataBaseContainer bdDescompuestosDataBaseHijos = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                bdDescompuestosDataBaseHijos.readHijosNivel(idBaseDatos, idNivel);

                BusinessContainer<DescompuestoPrecios> bcObjs = new BusinessContainer<DescompuestoPrecios>();

                foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseHijos)
                {
                    // Each row is tagged Tipo 1 with the level id, so a later update or delete of
                    // it picks the level-descompuesto link.
                    DescompuestoPrecios dp = objectDataBaseToObject(bdDescompuestosDataBase);
                    dp.Tipo = "1";
                    dp.IdNivel = idNivel;
                    bcObjs.Add(dp);
                }

                return bcObjs;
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

        /**
         * Lee todos los unitarios hijos de tipo unitario del nivel indicado
         */
        public BusinessContainer<UnitarioPrecios> readUnitariosPreciosDeNivel(String idBaseDatos, Int64 idNivel)
        {
            try
            {
                BDUnitariosDataBaseContainer bdUnitariosDataBaseHijos = new BDUnitariosDataBaseContainer(dataBaseAccess);
                bdUnitariosDataBaseHijos.readHijosNivel(idBaseDatos, idNivel);

                BusinessContainer<UnitarioPrecios> bcObjs = new BusinessContainer<UnitarioPrecios>();

                foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseHijos)
                {
                    // Unidades come from the row read here. IdDescompuesto -1 marks membership in
                    // a level, which is the value updateUnitarioPrecios, writeUnitarioPrecios and
                    // deleteUnitarioPreciosInternal test.
                    UnitarioPrecios up = objectDataBaseToObject(bdUnitariosDataBase);
                    up.Unidades = bdUnitariosDataBase.getUnidades();
                    up.IdNivel = idNivel;
                    up.IdDescompuesto = -1L;
                    bcObjs.Add(up);
                }

                return bcObjs;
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

        /**
         * Lee todos los descompuestos hijos de tipo descompuesto del descompuesto indicado
         */
        public BusinessContainer<DescompuestoPrecios> readDescompuestosPreciosDeDescompuesto(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                BDDescompuestosDataBaseContainer bdDescompuestosDataBaseHijos = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                bdDescompuestosDataBaseHijos.readHijosDescompuesto(idBaseDatos, idDescompuesto);

                BusinessContainer<DescompuestoPrecios> bcObjs = new BusinessContainer<DescompuestoPrecios>();

                foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseHijos)
                {
                    // Each row is tagged Tipo 2 with the parent id, and Unidades come from the row
                    // read for this parent, so update and delete address the sub-descompuesto
                    // link.
                    DescompuestoPrecios dp = objectDataBaseToObject(bdDescompuestosDataBase);
                    dp.Unidades = bdDescompuestosDataBase.getUnidades();
                    dp.Tipo = "2";
                    dp.IdDescompuestoPadre = idDescompuesto;
                    bcObjs.Add(dp);
                }

                return bcObjs;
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

        /**
         * Obtiene el total costo de un descompuesto
         */
        public decimal getTotalCostoDescompuestoPrecio(String idBaseDatos, Int64 idDescompuesto)
        {
            // Delegates to the private helper, which asks the descompuesto row object for the
            // total cost of its children. Nothing is cached or written.
            return getTotalCostoHijosDescompuestoPrecio(idBaseDatos, idDescompuesto);
        }

        /**
         * Obtiene el total costo de los hijos de un descompuesto
         */
        private decimal getTotalCostoHijosDescompuestoPrecio(String idBaseDatos, Int64 idDescompuesto)
        {
            // A throwaway row object serves only to run getTotalCosto with the given ids; its own
            // fields are never set.
            BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
            return bdDescompuestosDataBase.getTotalCosto(idBaseDatos, idDescompuesto);
        }

        /// <summary>
        /// Recomputes a descompuesto's stored purchase price from its children, then repeats for
        /// every descompuesto containing it, climbing to the top. With C containing B and B
        /// containing A, a call for A updates A, then B, then C. A descompuesto with Partida 1 is
        /// not recomputed and its parents are not reached through it.
        /// </summary>
        public void updateCostoRealDescompuestosPreciosRefDescompuesto(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                // Each recursive call begins and commits its own bracket inside the caller's
                // bracket.
                getInstance().beginTransaction();

                BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
                bdDescompuestosDataBase.setIdBaseDatos(idBaseDatos);
                bdDescompuestosDataBase.setIdDescompuesto(idDescompuesto);
                if (bdDescompuestosDataBase.read())
                {
                    if (bdDescompuestosDataBase.getPartida() != 1)
                    {
                        // Se actualiza el costo
                        decimal dCosto = getTotalCostoHijosDescompuestoPrecio(idBaseDatos, idDescompuesto);
                        // The child's new price is stored before any parent is recomputed, so each
                        // parent's total already includes it.
                        bdDescompuestosDataBase.updatePrecioCompra(idBaseDatos, idDescompuesto, dCosto);

                        // Se recuperan todas las descompuestos padre para actualizar su precio de coste
                        BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                        // Parents are found through the sub-descompuesto links; a descompuesto
                        // that hangs only from levels ends the climb.
                        bdDescompuestosDataBaseContainer.readPadresDescompuesto(idBaseDatos, idDescompuesto);

                        foreach (BDDescompuestosDataBase item in bdDescompuestosDataBaseContainer)
                        {
                            this.updateCostoRealDescompuestosPreciosRefDescompuesto(item.getIdBaseDatos(), item.getIdDescompuesto());
                        }
                    }
                }
                getInstance().commitTransaction();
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

        /// <summary>
        /// Entry point after a unitario changes. Every descompuesto that holds the unitario
        /// directly and does not have Partida 1 is recomputed, and each recalculation climbs on
        /// through its own parents.
        /// </summary>
        public void updateCostoRealDescompuestosPreciosRefUnitario(String idBaseDatos, Int64 idUnitario)
        {
            try
            {
                getInstance().beginTransaction();

                BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                bdDescompuestosDataBaseContainer.readPadresUnitario(idBaseDatos, idUnitario);

                foreach (BDDescompuestosDataBase item in bdDescompuestosDataBaseContainer)
                {
                    if (item.getPartida() != 1)
                    {
                        this.updateCostoRealDescompuestosPreciosRefDescompuesto(item.getIdBaseDatos(), item.getIdDescompuesto());
                    }
                }
                getInstance().commitTransaction();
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

        public decimal ajustarRendimientosDescompuesto(DescompuestoPrecios descomp, Int32 iDigitosCantidad)
        {
            try
            {
                // Returns the cost of the rescaled MAQ and MAO lines only; lines of other natures
                // are neither changed nor counted.
                decimal dTotal = new decimal(0);

                getInstance().beginTransaction();

                decimal dVal = descomp.ProduccionDiaria;

                BDDescompuestosDataBase ddb = objectToObjectDataBase(descomp);
                // When dVal is zero (it is the divisor below) or the row is not found, nothing
                // changes and 0 is returned; the transaction is still committed.
                if (dVal != decimal.Zero && ddb.read())
                {
                    if (ddb.getProduccionDiaria() != decimal.Zero)
                    {
                        // One link object is reused for every line. Its keys are set again on each
                        // pass before read().
                        BDDescompuestosUnitariosDataBase dbuddb = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
                        BDUnitariosDataBaseContainer buddbc = new BDUnitariosDataBaseContainer(dataBaseAccess);
                        buddbc.readHijosDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);

                        foreach (BDUnitariosDataBase bddb in buddbc)
                        {
                            String cNaturaleza = bddb.getNaturaleza();

                            if (cNaturaleza == "MAQ" || cNaturaleza == "MAO")
                            {
                                // New quantity = output ddb holds after read() × current quantity
                                // ÷ dVal, the object's daily output. For example 10 × 2 ÷ 5 = 4
                                // units; at price 12.5 with 2 digits, 50.00 is added to the total.
                                decimal dUnidades = (ddb.getProduccionDiaria() * bddb.getUnidades()) / dVal;
                                // The line cost uses the unrounded quantity, rounded away from
                                // zero to iDigitosCantidad digits. The stored quantity is rounded
                                // to 3 decimals afterwards. Example: 10 × 1 ÷ 3 = 3.3333…; its
                                // cost at 1.5 is 4.9999… and becomes 5.00, while 3.333 is stored.
                                dTotal = dTotal + System.Math.Round(dUnidades * bddb.getPrecioCompra(), iDigitosCantidad, MidpointRounding.AwayFromZero);
                                dUnidades = Decimal.Round(dUnidades, 3);
                                dbuddb.setIdBaseDatos(descomp.IdBaseDatos);
                                dbuddb.setIdDescompuesto(descomp.IdDescompuesto);
                                dbuddb.setIdUnitario(bddb.getIdUnitario());

                                // Only an existing descompuesto-unitario link is rewritten; a
                                // missing link creates nothing, though its cost was already added
                                // to the total.
                                if (dbuddb.read())
                                {
                                    dbuddb.setUnidades(dUnidades);
                                    dbuddb.update();
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a stored daily output of zero there is no ratio to rescale by, so
                        // the object's own purchase price is returned instead.
                        dTotal = descomp.PrecioCompra;
                    }
                }
                getInstance().commitTransaction();
                // Decimal.Round with no mode rounds midpoints to even, unlike the per-line
                // rounding above, which rounds them away from zero.
                return Decimal.Round(dTotal, iDigitosCantidad);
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


        /// <summary>
        /// Copies a descompuesto and everything below it into sIdBaseDatosDst under level
        /// idNivelDst. Matching is by code: a new code gets id max+1, while an existing one is
        /// overwritten from the source and keeps its id. No transaction is begun here; the caller
        /// brackets the copy.
        /// </summary>
        public void copiarDescompuestoPrecios(DescompuestoPrecios descomp, String sIdBaseDatosDst, long idNivelDst, String sCodNivelDst)
        {
            try
            {
                // The check runs only when a graph is attached. The level node is named @ plus the
                // destination level code, and the descompuesto node by its code.
                if (descomp.Grafo != null && getInstance().formaCiclo(descomp.Grafo, "@" + sCodNivelDst, descomp.Codigo))
                {
                    throw new CicloDescompuestosException(descomp.Codigo);
                }

                BDDescompuestosDataBase target = new BDDescompuestosDataBase(dataBaseAccess);

                if (!target.readByCodigo(sIdBaseDatosDst, descomp.Codigo))
                {
                    // The mapped row carries the source id, which is replaced by the destination's
                    // next id before write().
                    target = objectToObjectDataBase(descomp);
                    target.setIdBaseDatos(sIdBaseDatosDst);
                    target.setIdDescompuesto(target.getMaxId() + 1);
                    target.write();
                }
                else
                {
                    target.setCodigo(descomp.Codigo);
                    target.setDescripcion(descomp.Descripcion);
                    target.setPrecioCompra(descomp.PrecioCompra);
                    target.setPrecioVenta(descomp.PrecioVenta);
                    target.setUnidadMedida(descomp.UnidadMedida);
                    target.setPartida(descomp.Partida);
                    target.setProduccionDiaria(descomp.ProduccionDiaria);
                    target.setDescripcionLarga(descomp.DescripcionLarga);
                    target.update();
                }

                // The level link is written only when absent, so copying the same descompuesto
                // into the same level twice adds no duplicate.
                BDNivelesDescompuestosDataBase ndd = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                ndd.setIdBaseDatos(sIdBaseDatosDst);
                ndd.setIdNivel(idNivelDst);
                ndd.setIdDescompuesto(target.getIdDescompuesto());
                if (!ndd.read())
                {
                    ndd.write();
                }


                // Buscamos si tiene unitarios asociados y los insertamos
                BusinessContainer<UnitarioPrecios> bcUnitarios = readUnitarioPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);
                foreach (UnitarioPrecios up in bcUnitarios)
                {
                    // 0L as level is ignored here: a descompuesto id other than -1 selects the
                    // descompuesto-unitario link, which stores the source quantity.
                    copiarUnitarioPrecios(up, sIdBaseDatosDst, target.getIdDescompuesto(), 0L);
                }

                // Buscamos sus descompuestos
                BusinessContainer<DescompuestoPrecios> bcDescompuestos = readDescompuestosPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);
                foreach (DescompuestoPrecios dp in bcDescompuestos)
                {
                    dp.Grafo = descomp.Grafo;
                    // Sub-descompuestos share the same graph and recurse under the destination id
                    // and code, so their cycle checks see the new parent.
                    copiarSubDescompuestoPrecios(dp, sIdBaseDatosDst, target.getIdDescompuesto(), target.getCodigo());
                }
            }
            catch (CicloDescompuestosException ex)
            {
                // The cycle exception keeps its type, so callers can tell a cycle from other
                // failures, which are wrapped.
                throw ex;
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
        /// Copies a descompuesto as a child of idDescompDst (code sCodDescompDst) in the
        /// destination, then copies its own unitarios and sub-descompuestos recursively. There is
        /// no transaction of its own.
        /// </summary>
        public void copiarSubDescompuestoPrecios(DescompuestoPrecios descomp, String sIdBaseDatosDst, Int64 idDescompDst, String sCodDescompDst)
        {
            try
            {
                if (descomp.Grafo != null && getInstance().formaCiclo(descomp.Grafo, sCodDescompDst, descomp.Codigo))
                {
                    throw new CicloDescompuestosException(descomp.Codigo);
                }

                // bddsd describes the reverse link: idDescompDst as a child of the existing copy
                // of this code. Its id is meaningful only when bExiste is true.
                BDDescompuestosSubDescompDataBase bddsd = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                bddsd.setIdBaseDatos(sIdBaseDatosDst);
                bddsd.setIdDescompuesto(idDescompDst);
                BDDescompuestosDataBase existente = new BDDescompuestosDataBase(dataBaseAccess);
                Boolean bExiste = existente.readByCodigo(sIdBaseDatosDst, descomp.Codigo);
                bddsd.setIdDescompuestoPadre(existente.getIdDescompuesto());

                // If that reverse link exists, adding this one would make the two contain each
                // other. A code equal to the parent's would make it contain itself. Both cases
                // throw CicloDescompuestosException before any write.
                if ((bExiste && bddsd.exists()) || descomp.Codigo == sCodDescompDst)
                {
                    throw new CicloDescompuestosException(descomp.Codigo);
                }
                else
                {
                    // An existing copy is reused and overwritten from the source, keeping its id;
                    // a missing one is created with id max+1.
                    BDDescompuestosDataBase target = existente;
                    if (!bExiste)
                    {
                        target = objectToObjectDataBase(descomp);
                        target.setIdBaseDatos(sIdBaseDatosDst);
                        target.setIdDescompuesto(target.getMaxId() + 1);
                        target.write();
                    }
                    else
                    {

                        target.setCodigo(descomp.Codigo);
                        target.setDescripcion(descomp.Descripcion);
                        target.setPrecioCompra(descomp.PrecioCompra);
                        target.setPrecioVenta(descomp.PrecioVenta);
                        target.setUnidadMedida(descomp.UnidadMedida);
                        target.setPartida(descomp.Partida);
                        target.setProduccionDiaria(descomp.ProduccionDiaria);
                        target.setDescripcionLarga(descomp.DescripcionLarga);
                        target.update();
                    }

                    // The parent link is upserted. Both branches store the source Unidades, so a
                    // repeated copy refreshes the quantity.
                    BDDescompuestosSubDescompDataBase sdd = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                    sdd.setIdBaseDatos(sIdBaseDatosDst);
                    sdd.setIdDescompuestoPadre(idDescompDst);
                    sdd.setIdDescompuesto(target.getIdDescompuesto());
                    if (!sdd.read())
                    {
                        sdd.setUnidades(descomp.Unidades);
                        sdd.write();
                    }
                    else
                    {
                        sdd.setUnidades(descomp.Unidades);
                        sdd.update();
                    }

                    BusinessContainer<UnitarioPrecios> bcUnitarios = readUnitarioPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);
                    foreach (UnitarioPrecios up in bcUnitarios)
                    {
                        copiarUnitarioPrecios(up, sIdBaseDatosDst, target.getIdDescompuesto(), 0L);
                    }


                    BusinessContainer<DescompuestoPrecios> bcDescompuestos = readDescompuestosPreciosDeDescompuesto(descomp.IdBaseDatos, descomp.IdDescompuesto);
                    foreach (DescompuestoPrecios dp in bcDescompuestos)
                    {
                        dp.Grafo = descomp.Grafo;
                        copiarSubDescompuestoPrecios(dp, sIdBaseDatosDst, target.getIdDescompuesto(), target.getCodigo());
                    }
                }
            }
            catch (CicloDescompuestosException ex)
            {
                throw ex;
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

        /**
         * Lo mismo que copiarDescompuestoPrecios pero con servidores distintos: destino-MaestroPrecios, origen-Desc. Presupuestos Espejo
         */
        public void copiarDescompuestoPrecios(Descompuesto descomp, String sIdBaseDatosDst, long idNivelDst, String sCodNivelDst)
        {
            // Follows the DescompuestoPrecios overload step by step, but the source is a budget
            // Descompuesto. Its children come from getInstance() by obra, presupuesto and code.
            // Fields are renamed on the way: PrecioCostoPartida to purchase price,
            // PrecioVentaPartida to sale price, TipoDescompuesto to unit of measure, EsPartida to
            // Partida, ProduccionDiara to daily output.
            try
            {
                if (descomp.Grafo != null && getInstance().formaCiclo(descomp.Grafo, "@" + sCodNivelDst, descomp.Codigo))
                {
                    throw new CicloDescompuestosException(descomp.Codigo);
                }

                BDDescompuestosDataBase target = new BDDescompuestosDataBase(dataBaseAccess);

                // The match is by code in the destination, as in the other overload;
                // objectToObjectDataBase sets no id, so a new row gets max+1.
                if (!target.readByCodigo(sIdBaseDatosDst, descomp.Codigo))
                {
                    target = objectToObjectDataBase(descomp);
                    target.setIdBaseDatos(sIdBaseDatosDst);
                    target.setIdDescompuesto(target.getMaxId() + 1);
                    target.write();
                }
                else
                {
                    target.setCodigo(descomp.Codigo);
                    target.setDescripcion(descomp.Descripcion);
                    target.setPrecioCompra(descomp.PrecioCostoPartida);
                    target.setPrecioVenta(descomp.PrecioVentaPartida);
                    target.setUnidadMedida(descomp.TipoDescompuesto);
                    target.setPartida(descomp.EsPartida);
                    target.setProduccionDiaria(descomp.ProduccionDiara);
                    target.setDescripcionLarga(descomp.DescripcionLarga);
                    target.update();
                }

                BDNivelesDescompuestosDataBase ndd = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                ndd.setIdBaseDatos(sIdBaseDatosDst);
                ndd.setIdNivel(idNivelDst);
                ndd.setIdDescompuesto(target.getIdDescompuesto());

                if (!ndd.read())
                {
                    ndd.write();
                }

                // Buscamos si tiene unitarios asociados y los insertamos
                BusinessContainer<Unitario> bcUnitarios = getInstance().readUnitariosDeDescompuesto(descomp.Obra, descomp.Presupuesto, descomp.Codigo);
                foreach (Unitario up in bcUnitarios)
                {
                    // Budget unitarios become descompuesto-unitario links under the copied
                    // descompuesto, each carrying the budget quantity.
                    copiarUnitarioPrecios(up, sIdBaseDatosDst, target.getIdDescompuesto(), 0L);
                }

                // Buscamos sus descompuestos
                BusinessContainer<Descompuesto> bcDescompuestos = getInstance().readDescompuestosDeDescompuesto(descomp);
                // Budget sub-descompuestos share the graph and recurse through the Descompuesto
                // overload of copiarSubDescompuestoPrecios.
                foreach (Descompuesto dp in bcDescompuestos)
                {
                    dp.Grafo = descomp.Grafo;
                    copiarSubDescompuestoPrecios(dp, sIdBaseDatosDst, target.getIdDescompuesto(), target.getCodigo());
                }
            }
            catch (CicloDescompuestosException ex)
            {
                throw ex;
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

        /**
         * Lo mismo que copiarSubDescompuestoPrecios pero con servidores distintos: destino-MaestroPrecios, origen-Desc. Presupuestos Espejo
         */
        public void copiarSubDescompuestoPrecios(Descompuesto descomp, String sIdBaseDatosDst, long idDescompDst, String sCodDescompDst)
        {
            try
            {
                if (descomp.Grafo != null && getInstance().formaCiclo(descomp.Grafo, sCodDescompDst, descomp.Codigo))
                {
                    throw new CicloDescompuestosException(descomp.Codigo);
                }

                BDDescompuestosDataBase target = new BDDescompuestosDataBase(dataBaseAccess);

                // The code is looked up twice: this first read only feeds the reverse-link cycle
                // test, as in the DescompuestoPrecios overload, and target2 then performs the
                // upsert.
                if (target.readByCodigo(sIdBaseDatosDst, descomp.Codigo))
                {
                    BDDescompuestosSubDescompDataBase bddsd = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                    bddsd.setIdBaseDatos(sIdBaseDatosDst);
                    bddsd.setIdDescompuesto(idDescompDst);
                    bddsd.setIdDescompuestoPadre(target.getIdDescompuesto());

                    // A reverse link to the destination parent, or a code equal to the parent's,
                    // means a cycle, and the method stops before writing.
                    if (bddsd.exists() || descomp.Codigo == sCodDescompDst)
                    {
                        throw new CicloDescompuestosException(descomp.Codigo);
                    }
                }

                BDDescompuestosDataBase target2 = new BDDescompuestosDataBase(dataBaseAccess);

                if (!target2.readByCodigo(sIdBaseDatosDst, descomp.Codigo))
                {
                    target2 = objectToObjectDataBase(descomp);
                    target2.setIdBaseDatos(sIdBaseDatosDst);
                    target2.setIdDescompuesto(target2.getMaxId() + 1);
                    target2.write();
                }
                else
                {
                    target2.setCodigo(descomp.Codigo);
                    target2.setDescripcion(descomp.Descripcion);
                    target2.setPrecioCompra(descomp.PrecioCostoPartida);
                    target2.setPrecioVenta(descomp.PrecioVentaPartida);
                    target2.setUnidadMedida(descomp.TipoDescompuesto);
                    target2.setPartida(descomp.EsPartida);
                    target2.setProduccionDiaria(descomp.ProduccionDiara);
                    target2.setDescripcionLarga(descomp.DescripcionLarga);
                    target2.update();
                }

                // The parent link is upserted with the budget quantity in both branches.
                BDDescompuestosSubDescompDataBase sDDst = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
                sDDst.setIdBaseDatos(sIdBaseDatosDst);
                sDDst.setIdDescompuestoPadre(idDescompDst);
                sDDst.setIdDescompuesto(target2.getIdDescompuesto());

                if (!sDDst.read())
                {
                    sDDst.setUnidades(descomp.Unidades);
                    sDDst.write();
                }
                else
                {
                    sDDst.setUnidades(descomp.Unidades);
                    sDDst.update();
                }

                BusinessContainer<Unitario> bcUnitarios = getInstance().readUnitariosDeDescompuesto(descomp.Obra, descomp.Presupuesto, descomp.Codigo);
                foreach (Unitario up in bcUnitarios)
                {
                    copiarUnitarioPrecios(up, sIdBaseDatosDst, target2.getIdDescompuesto(), 0L);
                }

                BusinessContainer<Descompuesto> bcDescompuestos = getInstance().readDescompuestosDeDescompuesto(descomp);
                foreach (Descompuesto dp in bcDescompuestos)
                {
                    dp.Grafo = descomp.Grafo;
                    copiarSubDescompuestoPrecios(dp, sIdBaseDatosDst, target2.getIdDescompuesto(), target2.getCodigo());
                }
            }
            catch (CicloDescompuestosException ex)
            {
                throw ex;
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

        /**
         * Crea una copia en la base de precios a partir del descompuesto presupuesto 
         */
        public void copiarDescompuesto2MaestroPrecios(Descompuesto descomp)
        {
            try
            {
                getInstance().beginTransaction();

                // Nos aseguramos que existe el maestro precios
                BDMaestroDataBase bdMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
                bdMaestroDataBase.setIdBaseDatos(descomp.IdBaseDatos);

                // Every write below depends on the master row for descomp.IdBaseDatos existing.
                // Without it nothing is written and the empty transaction is committed.
                if (bdMaestroDataBase.read())
                {
                    // Creamos el descompuesto siempre y cuando no exista ya
                    BDDescompuestosDataBase bdDescompuestosDataBase = objectToObjectDataBase(descomp);

                    // An existing descompuesto with this code is reused and not refreshed from the
                    // budget. readByCodigo fills its id, which the link below uses.
                    if (!bdDescompuestosDataBase.readByCodigo(descomp.IdBaseDatos, descomp.Codigo))
                    {
                        bdDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getMaxId() + 1);
                        bdDescompuestosDataBase.write();
                    }

                    // Nos aseguramos de que exista el nivel 'XX'
                    BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);

                    // Level XX, with description General and parent 0, is where descompuestos
                    // copied from a budget are hung. It is created once with id max+1 and found by
                    // code afterwards.
                    if (!bdNivelesDataBase.readByCodigo(descomp.IdBaseDatos, "XX"))
                    {
                        bdNivelesDataBase.setIdBaseDatos(descomp.IdBaseDatos);
                        bdNivelesDataBase.setCodigo("XX");
                        bdNivelesDataBase.setIdNivelPadre(0L);
                        bdNivelesDataBase.setIdNivel(bdNivelesDataBase.getMaxId() + 1);
                        bdNivelesDataBase.setDescripcion("General");
                        bdNivelesDataBase.write();
                    }

                    // Colgamos el descompuesto del nivel 'XX'
                    BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                    // The link joins the descompuesto found or created above with level XX found
                    // or created above.
                    bdNivelesDescompuestosDataBase.setIdBaseDatos(descomp.IdBaseDatos);
                    bdNivelesDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                    bdNivelesDescompuestosDataBase.setIdNivel(bdNivelesDataBase.getIdNivel());

                    // Miramos que no esté ya para no provocar error
                    if (!bdNivelesDescompuestosDataBase.exists())
                    {
                        bdNivelesDescompuestosDataBase.write();
                    }
                }

                getInstance().commitTransaction();
            }
            catch (MaestroInexistenteException ex)
            {
                // MaestroInexistenteException passes through without a rollback. Other failures
                // roll back and are wrapped in OrathorException.
                throw ex;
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

        /// <summary>
        /// The search methods from here on have no try block: persistence exceptions reach the
        /// caller unwrapped and no transaction is involved. Results are bare rows, without Tipo,
        /// Unidades or parent ids.
        /// </summary>
        public BusinessContainer<DescompuestoPrecios> readDescompuestoPreciosByFilter(String sIdBaseDatos, String sCodigo, String sDescripcion, String sUnidadMedida, Int32 rows)
        {
            BusinessContainer<DescompuestoPrecios> bcDescompuestosPrecios = new BusinessContainer<DescompuestoPrecios>();

            BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
            bdDescompuestosDataBaseContainer.readSearchDescompuesto(sIdBaseDatos, sCodigo, sDescripcion, sUnidadMedida, rows);

            foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseContainer)
            {
                bcDescompuestosPrecios.Add(objectDataBaseToObject(bdDescompuestosDataBase));
            }

            return bcDescompuestosPrecios;
        }

        /// <summary>
        /// Same as readDescompuestoPreciosByFilter, but runs readSearchDescompuestoByBd on the same
        /// arguments.
        /// </summary>
        public BusinessContainer<DescompuestoPrecios> readDescompuestoPreciosByFilterByBD(String sIdBaseDatos, String sCodigo, String sDescripcion, String sUnidadMedida, Int32 rows)
        {
            BusinessContainer<DescompuestoPrecios> bcDescompuestosPrecios = new BusinessContainer<DescompuestoPrecios>();

            BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
            bdDescompuestosDataBaseContainer.readSearchDescompuestoByBd(sIdBaseDatos, sCodigo, sDescripcion, sUnidadMedida, rows);

            foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseContainer)
            {
                bcDescompuestosPrecios.Add(objectDataBaseToObject(bdDescompuestosDataBase));
            }

            return bcDescompuestosPrecios;
        }

        /// <summary>
        /// Pairs with readDescompuestoPreciosByFilterAndPagination: both take the same moneda and
        /// search values, so a pager can fetch the total here and then pages there.
        /// </summary>
        public int countDescompuestoPreciosByFilter(String moneda, String search)
        {
            BDDescompuestosDataBase dataBase = new BDDescompuestosDataBase(dataBaseAccess);
            return dataBase.countDescompuestos(moneda, search);
        }

        /// <summary>
        /// begin and end go unchanged to readSearchDescompuestoPagination; each returned row is
        /// mapped like the unpaged searches.
        /// </summary>
        public BusinessContainer<DescompuestoPrecios> readDescompuestoPreciosByFilterAndPagination(String moneda,  String search, int begin, int end)
        {
            BusinessContainer<DescompuestoPrecios> bcDescompuestosPrecios = new BusinessContainer<DescompuestoPrecios>();
            BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
            bdDescompuestosDataBaseContainer.readSearchDescompuestoPagination(moneda, search, begin, end);

            foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseContainer)
            {
                bcDescompuestosPrecios.Add(objectDataBaseToObject(bdDescompuestosDataBase));
            }

            return bcDescompuestosPrecios;
        }

        /// <summary>
        /// Pairs with readDescompuestoPreciosByFilterByBdAndPagination for paging within one
        /// database.
        /// </summary>
        public int countDescompuestoPreciosByFilterByBd(String sIdBaseDatos, String search)
        {
            BDDescompuestosDataBase dataBase = new BDDescompuestosDataBase(dataBaseAccess);
            return dataBase.countDescompuestosByBd(sIdBaseDatos, search);
        }

        /// <summary>
        /// Paged variant of the search by database; the rows are mapped without link data.
        /// </summary>
        public BusinessContainer<DescompuestoPrecios> readDescompuestoPreciosByFilterByBdAndPagination(String sIdBaseDatos, String search, int begin, int end)
        {
            BusinessContainer<DescompuestoPrecios> bcDescompuestosPrecios = new BusinessContainer<DescompuestoPrecios>();

            BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
            bdDescompuestosDataBaseContainer.readSearchDescompuestoByBdPagination(sIdBaseDatos, search, begin, end);

            foreach (BDDescompuestosDataBase bdDescompuestosDataBase in bdDescompuestosDataBaseContainer)
            {
                bcDescompuestosPrecios.Add(objectDataBaseToObject(bdDescompuestosDataBase));
            }
            return bcDescompuestosPrecios;
        }

        /// <summary>
        /// Carries only the descompuesto row. Tipo, IdNivel, IdDescompuestoPadre and Unidades
        /// depend on the link the row was reached through, so the callers that know it set them.
        /// </summary>
        private DescompuestoPrecios objectDataBaseToObject(BDDescompuestosDataBase bDDescompuestosDataBase)
        {
            DescompuestoPrecios descompuestoPrecios = new DescompuestoPrecios();
            descompuestoPrecios.IdBaseDatos = bDDescompuestosDataBase.getIdBaseDatos();
            descompuestoPrecios.IdDescompuesto = bDDescompuestosDataBase.getIdDescompuesto();
            descompuestoPrecios.Codigo = bDDescompuestosDataBase.getCodigo();
            descompuestoPrecios.Descripcion = bDDescompuestosDataBase.getDescripcion();
            descompuestoPrecios.PrecioCompra = bDDescompuestosDataBase.getPrecioCompra();
            descompuestoPrecios.PrecioVenta = bDDescompuestosDataBase.getPrecioVenta();
            descompuestoPrecios.UnidadMedida = bDDescompuestosDataBase.getUnidadMedida();
            descompuestoPrecios.Partida = bDDescompuestosDataBase.getPartida();
            descompuestoPrecios.ProduccionDiaria = bDDescompuestosDataBase.getProduccionDiaria();
            descompuestoPrecios.DescripcionLarga = bDDescompuestosDataBase.getDescripcionLarga();

            descompuestoPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
            return descompuestoPrecios;
        }

        /// <summary>
        /// Copies the id too, so update, lock and read address the row the object names. The copy
        /// methods overwrite it when they create a row.
        /// </summary>
        private BDDescompuestosDataBase objectToObjectDataBase(DescompuestoPrecios descompuestoPrecios)
        {
            BDDescompuestosDataBase bDDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
            bDDescompuestosDataBase.setIdBaseDatos(descompuestoPrecios.IdBaseDatos);
            bDDescompuestosDataBase.setIdDescompuesto(descompuestoPrecios.IdDescompuesto);
            bDDescompuestosDataBase.setCodigo(descompuestoPrecios.Codigo);
            bDDescompuestosDataBase.setDescripcion(descompuestoPrecios.Descripcion);
            bDDescompuestosDataBase.setPrecioCompra(descompuestoPrecios.PrecioCompra);
            bDDescompuestosDataBase.setPrecioVenta(descompuestoPrecios.PrecioVenta);
            bDDescompuestosDataBase.setUnidadMedida(descompuestoPrecios.UnidadMedida);
            bDDescompuestosDataBase.setPartida(descompuestoPrecios.Partida);
            bDDescompuestosDataBase.setProduccionDiaria(descompuestoPrecios.ProduccionDiaria);
            bDDescompuestosDataBase.setDescripcionLarga(descompuestoPrecios.DescripcionLarga);
            return bDDescompuestosDataBase;
        }

        /// <summary>
        /// No id is set. Callers fill it through readByCodigo on a match or assign getMaxId() + 1
        /// before writing.
        /// </summary>
        private BDDescompuestosDataBase objectToObjectDataBase(Descompuesto descompuesto)
        {
            BDDescompuestosDataBase bDDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);
            bDDescompuestosDataBase.setIdBaseDatos(descompuesto.IdBaseDatos);
            bDDescompuestosDataBase.setCodigo(descompuesto.Codigo);
            bDDescompuestosDataBase.setDescripcion(descompuesto.Descripcion);
            bDDescompuestosDataBase.setPrecioCompra(descompuesto.PrecioCostoPartida);
            bDDescompuestosDataBase.setPrecioVenta(descompuesto.PrecioVentaPartida);
            bDDescompuestosDataBase.setUnidadMedida(descompuesto.TipoDescompuesto);
            bDDescompuestosDataBase.setPartida(descompuesto.EsPartida);
            bDDescompuestosDataBase.setProduccionDiaria(descompuesto.ProduccionDiara);
            bDDescompuestosDataBase.setDescripcionLarga(descompuesto.DescripcionLarga);
            return bDDescompuestosDataBase;
        }

        /// <summary>
        /// Sub-descompuesto link: child id, parent id and the quantity of the child inside the
        /// parent.
        /// </summary>
        private BDDescompuestosSubDescompDataBase objectToObjectDataBase2(DescompuestoPrecios descompuestoPrecios)
        {
            BDDescompuestosSubDescompDataBase bDDescompuestosSubDescompDataBase = new BDDescompuestosSubDescompDataBase(dataBaseAccess);
            bDDescompuestosSubDescompDataBase.setIdBaseDatos(descompuestoPrecios.IdBaseDatos);
            bDDescompuestosSubDescompDataBase.setIdDescompuesto(descompuestoPrecios.IdDescompuesto);
            bDDescompuestosSubDescompDataBase.setIdDescompuestoPadre(descompuestoPrecios.IdDescompuestoPadre);
            bDDescompuestosSubDescompDataBase.setUnidades(descompuestoPrecios.Unidades);
            return bDDescompuestosSubDescompDataBase;
        }

        /// <summary>
        /// Level link: level id and descompuesto id, with no quantity.
        /// </summary>
        private BDNivelesDescompuestosDataBase objectToObjectDataBase3(DescompuestoPrecios descompuestoPrecios)
        {
            BDNivelesDescompuestosDataBase bDNivelesDescompuestosDataBase = new BDNivelesDescompuestosDataBase(dataBaseAccess);
            bDNivelesDescompuestosDataBase.setIdBaseDatos(descompuestoPrecios.IdBaseDatos);
            bDNivelesDescompuestosDataBase.setIdNivel(descompuestoPrecios.IdNivel);
            bDNivelesDescompuestosDataBase.setIdDescompuesto(descompuestoPrecios.IdDescompuesto);
            return bDNivelesDescompuestosDataBase;
        }
        #endregion

        #region Unitarios Precios
        /// <summary>
        /// Returns a blank unitario. writeUnitarioPrecios assigns its id and, depending on
        /// IdDescompuesto, its link.
        /// </summary>
        public UnitarioPrecios createUnitarioPrecios()
        {
            return new UnitarioPrecios();
        }

        /// <summary>
        /// Key lookup by database and unitario id; both handlers wrap.
        /// </summary>
        public Boolean existsUnitarioPrecios(String idBaseDatos, Int64 idUnitario)
        {
            try
            {
                BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
                bdUnitariosDataBase.setIdBaseDatos(idBaseDatos);
                bdUnitariosDataBase.setIdUnitario(idUnitario);
                return bdUnitariosDataBase.exists();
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
        /// Looks up by code within the database; only the boolean from readByCodigo is kept.
        /// </summary>
        public Boolean existsUnitarioPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
                return bdUnitariosDataBase.readByCodigo(idBaseDatos, sCodigo);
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
        /// Returns null when no row matches; link-dependent fields (Unidades, IdNivel,
        /// IdDescompuesto) stay unset.
        /// </summary>
        public UnitarioPrecios readUnitarioPrecios(String idBaseDatos, Int64 idUnitario)
        {
            try
            {
                BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
                bdUnitariosDataBase.setIdBaseDatos(idBaseDatos);
                bdUnitariosDataBase.setIdUnitario(idUnitario);


                if (bdUnitariosDataBase.read())
                {
                    UnitarioPrecios unitarioPrecios = objectDataBaseToObject(bdUnitariosDataBase);
                    return unitarioPrecios;
                }

                return null;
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
        /// Same as the id overload, located by code.
        /// </summary>
        public UnitarioPrecios readUnitarioPrecios(String idBaseDatos, String sCodigo)
        {
            try
            {
                BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
                if (bdUnitariosDataBase.readByCodigo(idBaseDatos, sCodigo))
                {
                    UnitarioPrecios unitarioPrecios = objectDataBaseToObject(bdUnitariosDataBase);
                    return unitarioPrecios;
                }

                return null;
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

        public Boolean isValidUnitarioPrecios(UnitarioPrecios unitarioPrecios)
        {
            return unitarioPrecios.IsValid();
        }

        public void updateUnitarioPrecios(UnitarioPrecios unitarioPrecios)
        {
            if (isValidUnitarioPrecios(unitarioPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    // Actualizamos la tabla NIVELESUNITARIOS o DESCOMPUESTOSUNITARIOS y UNITARIOS
                    if (unitarioPrecios.IdDescompuesto == -1)
                    {
                        // IdDescompuesto -1 means the unitario was reached through a level, as set
                        // by readUnitariosPreciosDeNivel, so the level link is chosen.
                        BDNivelesUnitariosDataBase bdNivelesUnitariosDataBase = objectToObjectDataBase3(unitarioPrecios);
                        bdNivelesUnitariosDataBase.update();
                    }
                    else
                    {
                        BDDescompuestosUnitariosDataBase bdDescompuestosUnitariosDataBase = objectToObjectDataBase2(unitarioPrecios);
                        bdDescompuestosUnitariosDataBase.update();
                    }

                    // The unitario row is updated after its link, within the same bracket, so a
                    // failure in either rolls back both.
                    BDUnitariosDataBase bdUnitariosDataBase = objectToObjectDataBase(unitarioPrecios);
                    bdUnitariosDataBase.update();
                    getInstance().commitTransaction();
                    unitarioPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }


        public void writeUnitarioPrecios(UnitarioPrecios unitarioPrecios)
        {
            if (isValidUnitarioPrecios(unitarioPrecios))
            {
                try
                {
                    getInstance().beginTransaction();
                    BDUnitariosDataBase bdUnitariosDataBase = objectToObjectDataBase(unitarioPrecios);
                    // Upsert on the id the object carries: an existing row is updated, otherwise a
                    // row is inserted with id max+1.
                    if (bdUnitariosDataBase.exists())
                    {
                        bdUnitariosDataBase.update();
                    }
                    else
                    {
                        bdUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getMaxId() + 1);
                        bdUnitariosDataBase.write();
                    }

                    // The link kind follows IdDescompuesto: -1 gives a level link, any other value
                    // a descompuesto link with Unidades.
                    if (unitarioPrecios.IdDescompuesto == -1)
                    {
                        // Vemos si existe el nivel cero
                        BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                        if (!bdNivelesDataBase.readByCodigo(unitarioPrecios.IdBaseDatos, -1L))
                        {
                            // The level row found by -1L must exist before a level link is
                            // written. writeDummyUnitarios adds it for this database when missing.
                            bdNivelesDataBase.writeDummyUnitarios(unitarioPrecios.IdBaseDatos);
                        }
                        BDNivelesUnitariosDataBase bdNivelesUnitariosDataBase = objectToObjectDataBase3(unitarioPrecios);
                        bdNivelesUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getIdUnitario());
                        bdNivelesUnitariosDataBase.write();
                    }
                    else
                    {
                        BDDescompuestosUnitariosDataBase bdDescompuestosUnitariosDataBase = objectToObjectDataBase2(unitarioPrecios);
                        bdDescompuestosUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getIdUnitario());
                        bdDescompuestosUnitariosDataBase.write();
                    }

                    // The final id goes back to the object before commit, so the object can be
                    // updated or deleted afterwards.
                    unitarioPrecios.IdUnitario = bdUnitariosDataBase.getIdUnitario();
                    getInstance().commitTransaction();
                    unitarioPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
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
            else
            {
                throw new OrathorException("Objeto inválido");
            }
        }

        public void deleteUnitarioPrecios(UnitarioPrecios unitarioPrecios)
        {
            try
            {
                getInstance().beginTransaction();
                // The internal delete chooses the link from IdDescompuesto and IdNivel as the
                // object carries them. The object is marked deleted and the bracket committed only
                // after it returns; its failures roll back inside it and pass through here.
                deleteUnitarioPreciosInternal(unitarioPrecios.IdBaseDatos, unitarioPrecios.IdUnitario, unitarioPrecios.IdDescompuesto, unitarioPrecios.IdNivel);

                unitarioPrecios.setDeleted();
                getInstance().commitTransaction();
            }
            catch (OrathorException ex)
            {
                throw ex;
            }
        }

        private void deleteUnitarioPreciosInternal(String idBaseDatos, Int64 idUnitario, Int64 idDescompuesto, Int64 idNivel)
        {
            try
            {
                BDNivelesUnitariosDataBase bdNivelesUnitariosDataBase;
                BDDescompuestosUnitariosDataBase bdDescompuestosUnitariosDataBase;



                // The link is removed first, chosen by IdDescompuesto as in update: -1 gives the
                // level link, anything else the descompuesto link.
                if (idDescompuesto == -1)
                {
                    bdNivelesUnitariosDataBase = new BDNivelesUnitariosDataBase(dataBaseAccess);
                    bdNivelesUnitariosDataBase.setIdBaseDatos(idBaseDatos);
                    bdNivelesUnitariosDataBase.setIdNivel(idNivel);
                    bdNivelesUnitariosDataBase.setIdUnitario(idUnitario);
                    bdNivelesUnitariosDataBase.delete();
                }
                else
                {
                    bdDescompuestosUnitariosDataBase = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
                    bdDescompuestosUnitariosDataBase.setIdBaseDatos(idBaseDatos);
                    bdDescompuestosUnitariosDataBase.setIdDescompuesto(idDescompuesto);
                    bdDescompuestosUnitariosDataBase.setIdUnitario(idUnitario);
                    bdDescompuestosUnitariosDataBase.delete();
                }

                // Comprobamos si hay que borrar el unitario
                BDDescompuestosDataBaseContainer bdDescompuestosDataBaseContainer = new BDDescompuestosDataBaseContainer(dataBaseAccess);
                // Remaining descompuesto parents and level parents are counted after the link is
                // gone, so the counts describe what still refers to the unitario.
                bdDescompuestosDataBaseContainer.readPadresUnitario(idBaseDatos, idUnitario);


                BDNivelesDataBaseContainer bdNivelesDataBaseContainer = new BDNivelesDataBaseContainer(dataBaseAccess);
                bdNivelesDataBaseContainer.readPadresUnitario(idBaseDatos, idUnitario);

                // The row goes only when nothing refers to it any more. A unitario used by two
                // descompuestos keeps its row when one of those links is removed.
                if (bdDescompuestosDataBaseContainer.Count == 0 && bdNivelesDataBaseContainer.Count == 0)
                {
                    BDUnitariosDataBase bdUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
                    bdUnitariosDataBase.setIdBaseDatos(idBaseDatos);
                    bdUnitariosDataBase.setIdUnitario(idUnitario);
                    bdUnitariosDataBase.delete();
                }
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

        /// <summary>
        /// Same locking scheme as lockMaestroPrecios, applied to the unitario row; existence is
        /// rechecked by database and unitario id.
        /// </summary>
        public LockingResult lockUnitarioPrecios(UnitarioPrecios unitarioPrecios, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.ErrorDuranteLaActualizacion;

            try
            {
                getInstance().beginTransaction();

                BDUnitariosDataBase bdUnitariosDataBase = objectToObjectDataBase(unitarioPrecios);

                if (!bdUnitariosDataBase.Lock())
                {
                    getInstance().rollbackTransaction();

                    if (!existsUnitarioPrecios(unitarioPrecios.IdBaseDatos, unitarioPrecios.IdUnitario))
                    {
                        lockingResult = LockingResult.ObjetoEliminado;
                    }
                    else
                    {
                        lockingResult = LockingResult.ObjetoBloqueado;
                    }
                }
                else
                {
                    lockingResult = LockingResult.Correcto;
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
                if (!ex.Message.Contains("ORA-00054"))
                {
                    throw new OrathorException(ex.Message, ex);
                }
                else
                {
                    lockingResult = LockingResult.ObjetoBloqueado;
                }
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }

            return lockingResult;
        }

        /**
         * Lee todos los Unitarios hijas del descompuesto indicado
         */
        public BusinessContainer<UnitarioPrecios> readUnitarioPreciosDeDescompuesto(String idBaseDatos, Int64 idDescompuesto)
        {
            try
            {
                BDUnitariosDataBaseContainer bdUnitariosDataBaseHijos = new BDUnitariosDataBaseContainer(dataBaseAccess);
                bdUnitariosDataBaseHijos.readHijosDescompuesto(idBaseDatos, idDescompuesto);

                BusinessContainer<UnitarioPrecios> bcObjs = new BusinessContainer<UnitarioPrecios>();
                foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseHijos)
                {
                    // Each unitario takes its quantity from the row read and the parent id, so
                    // update and delete address the descompuesto-unitario link.
                    UnitarioPrecios up = objectDataBaseToObject(bdUnitariosDataBase);
                    up.Unidades = bdUnitariosDataBase.getUnidades();
                    up.IdDescompuesto = idDescompuesto;
                    bcObjs.Add(up);
                }
                return bcObjs;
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

        /**
         * Inserta un unitario en un determinado descDst
         */
        public void copiarUnitarioPrecios(UnitarioPrecios unitario, String idBaseDatosDst, Int64 idDescompDst, Int64 idNivelDst)
        {
            // Copies a unitario into another database and links it under a descompuesto or a level
            // there. No try block and no transaction: the caller brackets the copy.
            BDUnitariosDataBase unitarioTarget = new BDUnitariosDataBase(dataBaseAccess);

            // A destination unitario with the same code is reused without changing its fields.
            // Only a missing code creates a new row, with id max+1.
            if (!unitarioTarget.readByCodigo(idBaseDatosDst, unitario.Codigo))
            {
                unitarioTarget = objectToObjectDataBase(unitario);
                unitarioTarget.setIdBaseDatos(idBaseDatosDst);
                unitarioTarget.setIdUnitario(unitarioTarget.getMaxId() + 1);
                unitarioTarget.write();
            }

            // -1 selects a level link under idNivelDst. The level row found by -1L is created
            // first when absent, as in writeUnitarioPrecios.
            if (idDescompDst == -1)
            {
                BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);
                if (!bdNivelesDataBase.readByCodigo(idBaseDatosDst, -1L))
                {
                    bdNivelesDataBase.writeDummyUnitarios(idBaseDatosDst);
                }

                BDNivelesUnitariosDataBase nud = new BDNivelesUnitariosDataBase(dataBaseAccess);
                nud.setIdBaseDatos(idBaseDatosDst);
                nud.setIdNivel(idNivelDst);
                nud.setIdUnitario(unitarioTarget.getIdUnitario());

                // The level link holds only keys, so update() on an existing link rewrites the
                // same values; write() creates it otherwise.
                if (nud.read())
                {
                    nud.update();
                }
                else
                {
                    nud.write();
                }
            }
            else
            {
                BDDescompuestosUnitariosDataBase dud = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
                dud.setIdBaseDatos(idBaseDatosDst);
                dud.setIdDescompuesto(idDescompDst);
                dud.setIdUnitario(unitarioTarget.getIdUnitario());

                // The descompuesto link is upserted with the source quantity, so copying twice
                // leaves the latest quantity.
                if (dud.read())
                {
                    dud.setUnidades(unitario.Unidades);
                    dud.update();
                }
                else
                {
                    dud.setUnidades(unitario.Unidades);
                    dud.write();
                }
            }
        }

        /// <summary>
        /// Budget Unitario version with the same steps, except that the level row found by -1L is
        /// neither checked nor created before a level link is written.
        /// </summary>
        public void copiarUnitarioPrecios(Unitario unitario, String idBaseDatosDst, Int64 idDescompDst, Int64 idNivelDst)
        {
            BDUnitariosDataBase unitarioTarget = new BDUnitariosDataBase(dataBaseAccess);

            if (!unitarioTarget.readByCodigo(idBaseDatosDst, unitario.Codigo))
            {
                unitarioTarget = objectToObjectDataBase(unitario);
                unitarioTarget.setIdBaseDatos(idBaseDatosDst);
                unitarioTarget.setIdUnitario(unitarioTarget.getMaxId() + 1);
                unitarioTarget.write();
            }

            if (idDescompDst == -1)
            {
                BDNivelesUnitariosDataBase nud = new BDNivelesUnitariosDataBase(dataBaseAccess);
                nud.setIdBaseDatos(idBaseDatosDst);
                nud.setIdNivel(idNivelDst);
                nud.setIdUnitario(unitarioTarget.getIdUnitario());

                if (nud.read())
                {
                    nud.update();
                }
                else
                {
                    nud.write();
                }
            }
            else
            {
                BDDescompuestosUnitariosDataBase dud = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
                dud.setIdBaseDatos(idBaseDatosDst);
                dud.setIdDescompuesto(idDescompDst);
                dud.setIdUnitario(unitarioTarget.getIdUnitario());

                if (dud.read())
                {
                    dud.setUnidades(unitario.Unidades);
                    dud.update();
                }
                else
                {
                    dud.setUnidades(unitario.Unidades);
                    dud.write();
                }
            }
        }

        /**
         * Inserta un unitariode un descompuesto de Presupuesto en la gestion de maestroPrecio
         */
        public void copiarUnitario2MaestroPrecios(Descompuesto descomp, Unitario unitario)
        {
            // Adds a budget unitario to the price database of unitario.IdBaseDatos, creating what
            // is missing. That means the unitario itself, level XX, the parent descompuesto
            // (looked up by unitario.DescompuestoPadre and built from descomp), the XX link, and
            // the descompuesto-unitario link with its quantity. Nothing is written when the master
            // row is absent, yet the transaction is committed.
            try
            {
                getInstance().beginTransaction();

                // Nos aseguramos que existe el maestro precios
                BDMaestroDataBase bdMaestroDataBase = new BDMaestroDataBase(dataBaseAccess);
                bdMaestroDataBase.setIdBaseDatos(unitario.IdBaseDatos);

                if (bdMaestroDataBase.read())
                {
                    // Creamos el unitario siempre y cuando no exista ya
                    BDUnitariosDataBase bdUnitariosDataBase = objectToObjectDataBase(unitario);
                    // An existing unitario with this code is reused as it is; readByCodigo fills
                    // its id for the link below.
                    if (!bdUnitariosDataBase.readByCodigo(unitario.IdBaseDatos, unitario.Codigo))
                    {
                        bdUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getMaxId() + 1);
                        bdUnitariosDataBase.write();
                    }

                    // Nos aseguramos de que exista el nivel 'XX'
                    BDNivelesDataBase bdNivelesDataBase = new BDNivelesDataBase(dataBaseAccess);

                    if (!bdNivelesDataBase.readByCodigo(unitario.IdBaseDatos, "XX"))
                    {
                        bdNivelesDataBase.setIdBaseDatos(unitario.IdBaseDatos);
                        bdNivelesDataBase.setCodigo("XX");
                        bdNivelesDataBase.setIdNivelPadre(0L);
                        bdNivelesDataBase.setIdNivel(bdNivelesDataBase.getMaxId() + 1);
                        bdNivelesDataBase.setDescripcion("General");
                        bdNivelesDataBase.write();
                    }

                    BDDescompuestosDataBase bdDescompuestosDataBase = new BDDescompuestosDataBase(dataBaseAccess);

                    if (!bdDescompuestosDataBase.readByCodigo(unitario.IdBaseDatos, unitario.DescompuestoPadre))
                    {
                        // When no descompuesto matches that code, one is built from descomp's
                        // fields, stored in the unitario's database and given id max+1.
                        bdDescompuestosDataBase = objectToObjectDataBase(descomp);
                        bdDescompuestosDataBase.setIdBaseDatos(unitario.IdBaseDatos);
                        bdDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getMaxId() + 1);
                        bdDescompuestosDataBase.write();
                    }

                    // Colgamos el descompuesto del nivel 'XX'
                    BDNivelesDescompuestosDataBase bdNivelesDescompuestosDataBase = new BDNivelesDescompuestosDataBase(dataBaseAccess);
                    bdNivelesDescompuestosDataBase.setIdBaseDatos(unitario.IdBaseDatos);
                    bdNivelesDescompuestosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                    bdNivelesDescompuestosDataBase.setIdNivel(bdNivelesDataBase.getIdNivel());

                    // Miramos que no esté ya para no provocar error
                    if (!bdNivelesDescompuestosDataBase.exists())
                    {
                        bdNivelesDescompuestosDataBase.write();
                    }

                    // The link carries the budget quantity. The upsert below either writes it new
                    // or updates the existing link with it.
                    BDDescompuestosUnitariosDataBase bdDescompuestosUnitariosDataBase = new BDDescompuestosUnitariosDataBase(dataBaseAccess);

                    bdDescompuestosUnitariosDataBase.setIdBaseDatos(unitario.IdBaseDatos);
                    bdDescompuestosUnitariosDataBase.setIdDescompuesto(bdDescompuestosDataBase.getIdDescompuesto());
                    bdDescompuestosUnitariosDataBase.setIdUnitario(bdUnitariosDataBase.getIdUnitario());
                    bdDescompuestosUnitariosDataBase.setUnidades(unitario.Unidades);

                    if (!bdDescompuestosUnitariosDataBase.exists())
                    {
                        bdDescompuestosUnitariosDataBase.write();
                    }
                    else
                    {
                        bdDescompuestosUnitariosDataBase.update();
                    }
                }
                getInstance().commitTransaction();
            }
            catch (MaestroInexistenteException ex)
            {
                throw ex;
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

        /// <summary>
        /// Like the descompuesto searches: no try block, and bare rows without Unidades, IdNivel or
        /// IdDescompuesto.
        /// </summary>
        public BusinessContainer<UnitarioPrecios> readUnitarioPreciosByFilter(String sIdBaseDatos, String sCodigo, String sDescripcion, String sTipo, Int32 rows)
        {
            BusinessContainer<UnitarioPrecios> bcUnitarioPrecios = new BusinessContainer<UnitarioPrecios>();

            BDUnitariosDataBaseContainer bdUnitariosDataBaseContainer = new BDUnitariosDataBaseContainer(dataBaseAccess);
            bdUnitariosDataBaseContainer.readSearchUnitario(sIdBaseDatos, sCodigo, sDescripcion, sTipo, rows);

            foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseContainer)
            {
                bcUnitarioPrecios.Add(objectDataBaseToObject(bdUnitariosDataBase));
            }

            return bcUnitarioPrecios;
        }

        /// <summary>
        /// Same arguments as readUnitarioPreciosByFilter, but runs readSearchByCodigoUnitario.
        /// </summary>
        public BusinessContainer<UnitarioPrecios> readUnitarioPreciosByFilterByBD(String sIdBaseDatos, String sCodigo, String sDescripcion, String sTipo, Int32 rows)
        {
            BusinessContainer<UnitarioPrecios> bcUnitarioPrecios = new BusinessContainer<UnitarioPrecios>();

            BDUnitariosDataBaseContainer bdUnitariosDataBaseContainer = new BDUnitariosDataBaseContainer(dataBaseAccess);
            bdUnitariosDataBaseContainer.readSearchByCodigoUnitario(sIdBaseDatos, sCodigo, sDescripcion, sTipo, rows);

            foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseContainer)
            {
                bcUnitarioPrecios.Add(objectDataBaseToObject(bdUnitariosDataBase));
            }

            return bcUnitarioPrecios;
        }

        /// <summary>
        /// Pairs with readUnitarioPreciosByFilterAndPagination, which takes the same moneda and
        /// search values, so a pager can fetch the total before the pages.
        /// </summary>
        public int countUnitarioPreciosByFilter(String moneda, String search)
        {          
            BDUnitariosDataBase dataBase = new BDUnitariosDataBase(dataBaseAccess);
            return dataBase.countSearchUnitario(moneda, search);
        }

        public BusinessContainer<UnitarioPrecios> readUnitarioPreciosByFilterAndPagination(String moneda, String search, int begin, int end)
        {
            BusinessContainer<UnitarioPrecios> bcUnitarioPrecios = new BusinessContainer<UnitarioPrecios>();
            BDUnitariosDataBaseContainer bdUnitariosDataBaseContainer = new BDUnitariosDataBaseContainer(dataBaseAccess);
            bdUnitariosDataBaseContainer.readSearchUnitarioPagination(moneda, search, begin, end);

            foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseContainer)
            {
                bcUnitarioPrecios.Add(objectDataBaseToObject(bdUnitariosDataBase));
            }

            return bcUnitarioPrecios;
        }

        /// <summary>
        /// Pairs with readUnitarioPreciosByFilterByBdAndPagination for paging within one database.
        /// </summary>
        public int countUnitarioPreciosByFilterByBd(String sIdBaseDatos, String search)
        {
            BDUnitariosDataBase dataBase = new BDUnitariosDataBase(dataBaseAccess);
            return dataBase.countSearchUnitarioByBd(sIdBaseDatos, search);
        }

        public BusinessContainer<UnitarioPrecios> readUnitarioPreciosByFilterByBdAndPagination(String sIdBaseDatos, String search, int begin, int end)
        {
            BusinessContainer<UnitarioPrecios> bcUnitarioPrecios = new BusinessContainer<UnitarioPrecios>();

            BDUnitariosDataBaseContainer bdUnitariosDataBaseContainer = new BDUnitariosDataBaseContainer(dataBaseAccess);
            bdUnitariosDataBaseContainer.readSearchUnitarioByBdAndPagination(sIdBaseDatos, search, begin, end);

            foreach (BDUnitariosDataBase bdUnitariosDataBase in bdUnitariosDataBaseContainer)
            {
                bcUnitarioPrecios.Add(objectDataBaseToObject(bdUnitariosDataBase));
            }
            return bcUnitarioPrecios;
        }

        /// <summary>
        /// Carries the unitario row only. Unidades, IdNivel and IdDescompuesto come from the link
        /// the row was reached through, and the callers that know it set them.
        /// </summary>
        private UnitarioPrecios objectDataBaseToObject(BDUnitariosDataBase bDUnitariosDataBase)
        {
            UnitarioPrecios unitarioPrecios = new UnitarioPrecios();
            unitarioPrecios.IdBaseDatos = bDUnitariosDataBase.getIdBaseDatos();
            unitarioPrecios.IdUnitario = bDUnitariosDataBase.getIdUnitario();
            unitarioPrecios.Codigo = bDUnitariosDataBase.getCodigo();
            unitarioPrecios.Descripcion = bDUnitariosDataBase.getDescripcion();
            unitarioPrecios.PrecioCompra = bDUnitariosDataBase.getPrecioCompra();
            unitarioPrecios.PrecioVenta = bDUnitariosDataBase.getPrecioVenta();
            unitarioPrecios.Naturaleza = bDUnitariosDataBase.getNaturaleza();
            unitarioPrecios.Familia = bDUnitariosDataBase.getFamilia();
            unitarioPrecios.SubFamilia = bDUnitariosDataBase.getSubFamilia();
            unitarioPrecios.DescripcionLarga = bDUnitariosDataBase.getDescripcionLarga();
            unitarioPrecios.UnidadMedida = bDUnitariosDataBase.getUnidadMedida();

            unitarioPrecios.PersistenceState = PersistenceStateEnum.Unchanged;
            return unitarioPrecios;
        }

        /// <summary>
        /// Copies the id too, so writes, updates and locks address the row the object names.
        /// </summary>
        private BDUnitariosDataBase objectToObjectDataBase(UnitarioPrecios unitarioPrecios)
        {
            BDUnitariosDataBase bDUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
            bDUnitariosDataBase.setIdBaseDatos(unitarioPrecios.IdBaseDatos);
            bDUnitariosDataBase.setIdUnitario(unitarioPrecios.IdUnitario);
            bDUnitariosDataBase.setCodigo(unitarioPrecios.Codigo);
            bDUnitariosDataBase.setDescripcion(unitarioPrecios.Descripcion);
            bDUnitariosDataBase.setPrecioCompra(unitarioPrecios.PrecioCompra);
            bDUnitariosDataBase.setPrecioVenta(unitarioPrecios.PrecioVenta);
            bDUnitariosDataBase.setNaturaleza(unitarioPrecios.Naturaleza);
            bDUnitariosDataBase.setFamilia(unitarioPrecios.Familia);
            bDUnitariosDataBase.setSubFamilia(unitarioPrecios.SubFamilia);
            bDUnitariosDataBase.setDescripcionLarga(unitarioPrecios.DescripcionLarga);
            bDUnitariosDataBase.setUnidadMedida(unitarioPrecios.UnidadMedida);
            return bDUnitariosDataBase;
        }

        /// <summary>
        /// No id is set. The copy methods fill it through readByCodigo or assign getMaxId() + 1.
        /// </summary>
        private BDUnitariosDataBase objectToObjectDataBase(Unitario unitario)
        {
            BDUnitariosDataBase bDUnitariosDataBase = new BDUnitariosDataBase(dataBaseAccess);
            bDUnitariosDataBase.setIdBaseDatos(unitario.IdBaseDatos);
            bDUnitariosDataBase.setCodigo(unitario.Codigo);
            bDUnitariosDataBase.setDescripcion(unitario.Descripcion);
            bDUnitariosDataBase.setPrecioCompra(unitario.PrecioCompra);
            bDUnitariosDataBase.setPrecioVenta(unitario.PrecioVenta);
            bDUnitariosDataBase.setNaturaleza(unitario.Naturaleza);
            bDUnitariosDataBase.setFamilia(unitario.Familia);
            bDUnitariosDataBase.setSubFamilia(unitario.SubFamilia);
            bDUnitariosDataBase.setDescripcionLarga(unitario.DescripcionLarga);
            bDUnitariosDataBase.setUnidadMedida(unitario.UnidadMedida);
            return bDUnitariosDataBase;
        }

        /// <summary>
        /// Descompuesto-unitario link: descompuesto id, unitario id and the quantity of the
        /// unitario inside the descompuesto.
        /// </summary>
        private BDDescompuestosUnitariosDataBase objectToObjectDataBase2(UnitarioPrecios unitarioPrecios)
        {
            BDDescompuestosUnitariosDataBase bDDescompuestosUnitariosDataBase = new BDDescompuestosUnitariosDataBase(dataBaseAccess);
            bDDescompuestosUnitariosDataBase.setIdBaseDatos(unitarioPrecios.IdBaseDatos);
            bDDescompuestosUnitariosDataBase.setIdDescompuesto(unitarioPrecios.IdDescompuesto);
            bDDescompuestosUnitariosDataBase.setIdUnitario(unitarioPrecios.IdUnitario);
            bDDescompuestosUnitariosDataBase.setUnidades(unitarioPrecios.Unidades);
            return bDDescompuestosUnitariosDataBase;
        }

        /// <summary>
        /// Level-unitario link: keys only, with no quantity.
        /// </summary>
        private BDNivelesUnitariosDataBase objectToObjectDataBase3(UnitarioPrecios unitarioPrecios)
        {
            BDNivelesUnitariosDataBase bDNivelesUnitariosDataBase = new BDNivelesUnitariosDataBase(dataBaseAccess);
            bDNivelesUnitariosDataBase.setIdBaseDatos(unitarioPrecios.IdBaseDatos);
            bDNivelesUnitariosDataBase.setIdNivel(unitarioPrecios.IdNivel);
            bDNivelesUnitariosDataBase.setIdUnitario(unitarioPrecios.IdUnitario);
            return bDNivelesUnitariosDataBase;
        }
        #endregion
    }
}
