/*
 * Passes worker operations to the controller returned by getTrabajadorController. These cover the
 * worker record and its files, company history, medical history, courses, phones and observations.
 * Fixed-asset, asset-report, planning-header and planning-chapter operations go to their own
 * controllers. Every public method apart from the controller getters makes one forwarding call and
 * returns the controller's result unchanged. The getters shown here create a controller on first
 * use from the class's dataBaseAccess and commonAttributes, store it in controllersInstances under
 * a string key, and return that same instance on later calls.
 */
using System;
using VelvoRia.Persistence.Access;

using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.Util.Inmovilizados;
using VelvoRia.Core.Inmovilizados;
using VelvoRia.Core.PlanificacionObra.Gantt;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// Local Core Facade Client.
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        /// <summary>
        /// Gives the controller's BusinessReadResult wrapper for this orden, while
        /// readTrabajadorBCtl below returns the bare TrabajadorBCtl. The facade adds no checks of
        /// its own, so callers see exactly what the controller produces, including how a missing
        /// orden is reported.
        /// </summary>
        public BusinessReadResult<TrabajadorBCtl> processReadTrabajadorBCtl(int orden)
        {
            return getTrabajadorController().processReadTrabajadorBCtl(orden);
        }

        public TrabajadorBCtl readTrabajadorBCtl(int orden)
        {
            return getTrabajadorController().readTrabajadorBCtl(orden);
        }

        /// <summary>
        /// Looks the worker up by a string code rather than the int orden that the other
        /// single-record reads take; the string is passed as given, without trimming.
        /// </summary>
        public TrabajadorBCtl readTrabajadorBCtlByNewCode(string newCode)
        {
            return getTrabajadorController().readTrabajadorBCtlByNewCode(newCode);
        }

        /// <summary>
        /// Takes the same orden key as readTrabajadorBCtl but goes through the controller's
        /// default-image variant; the facade itself never reads or sets any image.
        /// </summary>
        public TrabajadorBCtl ReadTrabajadorBCtlConImagenPorDefecto(int orden)
        {
            return getTrabajadorController().ReadTrabajadorBCtlConImagenPorDefecto(orden);
        }

        /// <summary>
        /// The key here is a long codigo, a different type and field from the int orden, so the two
        /// cannot be swapped at a call site without a conversion.
        /// </summary>
        public TrabajadorBCtl readTrabajadorBCtlByCodigo(long codigo)
        {
            return getTrabajadorController().readTrabajadorBCtlByCodigo(codigo);
        }

        /// <summary>
        /// Passes the three filter strings on in the same order: DNI, social security number, name.
        /// All three are strings, so swapping two arguments still compiles but filters the wrong
        /// field. Empty or null filters reach the controller unchanged.
        /// </summary>
        public TrabajadorBCtl readTrabajadorBCtlByFilter(string sDni, string sNroSS, string sNombre)
        {
            return getTrabajadorController().readTrabajadorBCtlByFilter(sDni, sNroSS, sNombre);
        }

        /// <summary>
        /// Forwards to the controller's Base read for the same orden key; any difference from
        /// readTrabajadorBCtl lies entirely in the controller.
        /// </summary>
        public TrabajadorBCtl readTrabajadorBCtlBase(int orden)
        {
            return getTrabajadorController().readTrabajadorBCtlBase(orden);
        }

        /// <summary>
        /// The save path reports through a BusinessResult, whereas updateTrabajadorBCtl below hands
        /// back a TrabajadorBCtl.
        /// </summary>
        public BusinessResult processSaveTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            return getTrabajadorController().processSaveTrabajadorBCtl(trabajador);
        }

        /// <summary>
        /// Returns the TrabajadorBCtl that the controller's update gives back, not the argument, so
        /// callers that need the stored state should use the return value.
        /// </summary>
        public TrabajadorBCtl updateTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            return getTrabajadorController().updateTrabajadorBCtl(trabajador);
        }

        /// <summary>
        /// The public name is writeTrabajadorBCtl but the call goes to processWriteTrabajadorBCtl,
        /// so callers get that process-style method's BusinessResult. Keep this mapping if the
        /// interface member is renamed.
        /// </summary>
        public BusinessResult writeTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            return getTrabajadorController().processWriteTrabajadorBCtl(trabajador);
        }

        /// <summary>
        /// This delete returns a BusinessResult. The two deleteTrabajadorBCtl overloads below
        /// return nothing, so any failure from them can only arrive as an exception.
        /// </summary>
        public BusinessResult processDeleteTrabajadorBCtl(int orden)
        {
            return getTrabajadorController().processDeleteTrabajadorBCtl(orden);
        }

        public void deleteTrabajadorBCtl(int orden)
        {
            getTrabajadorController().deleteTrabajadorBCtl(orden);
        }

        /// <summary>
        /// Overload taking the whole object instead of its orden; the object reference is passed
        /// through as is.
        /// </summary>
        public void deleteTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            getTrabajadorController().deleteTrabajadorBCtl(trabajador);
        }

        /// <summary>
        /// bUpdate is forwarded untouched and the controller's LockingResult is returned directly;
        /// every lock method in this file follows the same pattern.
        /// </summary>
        public LockingResult lockTrabajadorBCtl(TrabajadorBCtl trabajador, bool bUpdate)
        {
            return getTrabajadorController().lockTrabajadorBCtl(trabajador, bUpdate);
        }

        /// <summary>
        /// searchText and rows are passed as given; how rows limits or pages the result is decided
        /// by the controller.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtl(string searchText, int rows)
        {
            return getTrabajadorController().readTrabajadoresBCtl(searchText, rows);
        }

        /// <summary>
        /// Same parameters as readTrabajadoresBCtl but routed to the controller's readAll variant,
        /// so the two can return different sets for identical input.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readAllTrabajadoresBCtl(string searchText, int rows)
        {
            return getTrabajadorController().readAllTrabajadoresBCtl(searchText, rows);
        }

        /// <summary>
        /// begin and end mark the page window and usuario travels alongside; this process variant
        /// wraps the page in a BusinessReadResult, unlike the container-returning method that
        /// follows.
        /// </summary>
        public BusinessReadResult<TrabajadorBCtl> processReadTrabajadorBCtlPagination(string searchText, int begin, int end, string usuario)
        {
            return getTrabajadorController().processReadTrabajadorBCtlPagination(searchText, begin, end, usuario);
        }

        public BusinessContainer<TrabajadorBCtl> readTrabajadorBCtlPagination(string searchText, int begin, int end, string usuario)
        {
            return getTrabajadorController().readTrabajadorBCtlPagination(searchText, begin, end, usuario);
        }

        /// <summary>
        /// Adds an Estado filter to the paginated search. searchText, usuario and Estado are all
        /// strings, so their position is the only thing that tells them apart.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> ReadTrabajadorBCtlPaginationByFiltroAndEstado(string searchText, int begin, int end, string usuario, string Estado)
        {
            return getTrabajadorController().ReadTrabajadorBCtlPaginationByFiltroAndEstado(searchText, begin, end, usuario, Estado);
        }

        /// <summary>
        /// Variant of the search with the same searchText and rows, routed to the controller's
        /// personnel-expense listing.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtlGastoPersonal(string searchText, int rows)
        {
            return getTrabajadorController().readTrabajadoresBCtlGastoPersonal(searchText, rows);
        }

        /// <summary>
        /// Pages the personnel-expense listing by begin and end only, with no search text.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtlGastoPersonalPagination(int begin, int end)
        {
            return getTrabajadorController().readTrabajadoresBCtlGastoPersonalPagination(begin, end);
        }


        /// <summary>
        /// Forwards ten arguments in declaration order. Eight of them are strings, so reordering
        /// any two still compiles but queries the wrong field. Keep this list aligned with the
        /// controller method's parameters.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadorBCtlByFiltroAndPagination(string codPais,
            string codProvincia, string codPoblacion, string codPostal, string usuario, string estado,
            string categoria, string nomEmpresa, int begin, int end)
        {
            return getTrabajadorController().readTrabajadorBCtlByFiltroAndPagination(codPais, codProvincia,
                codPoblacion, codPostal, usuario, estado, categoria, nomEmpresa, begin, end);
        }

        /// <summary>
        /// Import takes a whole container and returns void, so a caller learns about a failed
        /// import only through an exception from the controller.
        /// </summary>
        public void importTrabajadorBCtl(BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl)
        {
            getTrabajadorController().importTrabajadorBCtl(containerTrabajadorBCtl);
        }

        /// <summary>
        /// Chart data for usuario, returned as the controller's NodoDatosGrafico container.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readTrabajadoresGrafico(string usuario)
        {
            return getTrabajadorController().readTrabajadoresGrafico(usuario);
        }

        /// <summary>
        /// Monthly chart variant, keyed by the same usuario string.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readTrabajadoresMesGrafico(string usuario)
        {
            return getTrabajadorController().readTrabajadoresMesGrafico(usuario);
        }

        /// <summary>
        /// Chart variant grouped by company and category, again for usuario.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readTrabajadPorEmpCatGrafico(string usuario)
        {
            return getTrabajadorController().readTrabajadPorEmpCatGrafico(usuario);
        }


        /// <summary>
        /// Worker files start here, all still served by the worker controller; create returns a new
        /// object and does not store it.
        /// </summary>
        public ArchivoTrabajador createArchivoTrabajador()
        {
            return getTrabajadorController().createArchivoTrabajador();
        }

        /// <summary>
        /// A worker file is identified by the pair nroOrden (int) and codArchivo (long); exists,
        /// read, delete and the key-based overloads below all take that pair in this order.
        /// </summary>
        public bool existsArchivoTrabajador(int nroOrden, long codArchivo)
        {
            return getTrabajadorController().existsArchivoTrabajador(nroOrden, codArchivo);
        }

        /// <summary>
        /// The single-file read by key pair; the overloads at the search and nroOrden positions
        /// return containers instead.
        /// </summary>
        public ArchivoTrabajador readArchivoTrabajador(int nroOrden, long codArchivo)
        {
            return getTrabajadorController().readArchivoTrabajador(nroOrden, codArchivo);
        }

        /// <summary>
        /// updateArchivoTrabajador, writeArchivoTrabajador and their BCtl-suffixed forms call four
        /// distinct controller methods, each mapped one to one to its namesake.
        /// </summary>
        public void updateArchivoTrabajador(ArchivoTrabajador trabajadorArchivos)
        {
            getTrabajadorController().updateArchivoTrabajador(trabajadorArchivos);
        }

        public void writeArchivoTrabajador(ArchivoTrabajador trabajadorArchivos)
        {
            getTrabajadorController().writeArchivoTrabajador(trabajadorArchivos);
        }

        /// <summary>
        /// The BCtl-suffixed update is a separate controller entry from updateArchivoTrabajador
        /// even though both take the same ArchivoTrabajador argument.
        /// </summary>
        public void updateArchivoTrabajadorBCtl(ArchivoTrabajador trabajadorArchivos)
        {
            getTrabajadorController().updateArchivoTrabajadorBCtl(trabajadorArchivos);
        }

        /// <summary>
        /// BCtl-suffixed write, likewise distinct from writeArchivoTrabajador.
        /// </summary>
        public void writeArchivoTrabajadorBCtl(ArchivoTrabajador trabajadorArchivos)
        {
            getTrabajadorController().writeArchivoTrabajadorBCtl(trabajadorArchivos);
        }

        /// <summary>
        /// Delete by key pair; the overload that follows deletes by passing the object itself.
        /// </summary>
        public void deleteArchivoTrabajador(int nroOrden, long codArchivo)
        {
            getTrabajadorController().deleteArchivoTrabajador(nroOrden, codArchivo);
        }

        public void deleteArchivoTrabajador(ArchivoTrabajador trabajadorArchivos)
        {
            getTrabajadorController().deleteArchivoTrabajador(trabajadorArchivos);
        }

        /// <summary>
        /// Locks a single worker file, with bUpdate and the LockingResult passed straight through.
        /// </summary>
        public LockingResult lockArchivoTrabajador(ArchivoTrabajador trabajadorArchivos, bool bUpdate)
        {
            return getTrabajadorController().lockArchivoTrabajador(trabajadorArchivos, bUpdate);
        }

        /// <summary>
        /// One of three readArchivoTrabajador overloads: the key pair returns one file, searchText
        /// with rows returns a container, and nroOrden alone returns a container.
        /// </summary>
        public BusinessContainer<ArchivoTrabajador> readArchivoTrabajador(string searchText, int rows)
        {
            return getTrabajadorController().readArchivoTrabajador(searchText, rows);
        }

        /// <summary>
        /// Process-style read of one worker's files by nroOrden, wrapped in a BusinessReadResult.
        /// </summary>
        public BusinessReadResult<ArchivoTrabajador> processReadArchivosTrabajador(int nroOrden)
        {
            return getTrabajadorController().processReadArchivosTrabajador(nroOrden);
        }

        /// <summary>
        /// Container read of one worker's files by nroOrden, without the result wrapper.
        /// </summary>
        public BusinessContainer<ArchivoTrabajador> readArchivoTrabajador(int nroOrden)
        {
            return getTrabajadorController().readArchivoTrabajador(nroOrden);
        }

        /// <summary>
        /// Filters files by a long codigo and a tipo string, both forwarded unchanged.
        /// </summary>
        public BusinessContainer<ArchivoTrabajador> ReadTrabajadorArchivoByCodigoAndTipo(long codigo, string tipo)
        {
            return getTrabajadorController().ReadTrabajadorArchivoByCodigoAndTipo(codigo, tipo);
        }


        /// <summary>
        /// Company history records are keyed by the worker code and fechaAlta. The DateTime is
        /// passed through exactly as supplied.
        /// </summary>
        public HistorialEmpresa createHistorialEmpresa()
        {
            return getTrabajadorController().createHistorialEmpresa();
        }

        public bool existsHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            return getTrabajadorController().existsHistorialEmpresa(codTrabajdor, fechaAlta);
        }

        public HistorialEmpresa readHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            return getTrabajadorController().readHistorialEmpresa(codTrabajdor, fechaAlta);
        }

        /// <summary>
        /// Overload with only the worker code that returns a single HistorialEmpresa; which record
        /// it picks is decided by the controller.
        /// </summary>
        public HistorialEmpresa readHistorialEmpresa(int codTrabajdor)
        {
            return getTrabajadorController().readHistorialEmpresa(codTrabajdor);
        }

        /// <summary>
        /// Process-style read of all company history for nroOrden, wrapped in a BusinessReadResult.
        /// </summary>
        public BusinessReadResult<HistorialEmpresa> processReadHistorialEmpresas(int nroOrden)
        {
            return getTrabajadorController().processReadHistorialEmpresas(nroOrden);
        }

        /// <summary>
        /// The plain container form of the same per-worker history read.
        /// </summary>
        public BusinessContainer<HistorialEmpresa> readHistorialEmpresas(int codTrabajdor)
        {
            return getTrabajadorController().readHistorialEmpresas(codTrabajdor);
        }

        /// <summary>
        /// Update and write are separate controller calls; the facade does not choose between them
        /// based on whether the record exists.
        /// </summary>
        public void updateHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            getTrabajadorController().updateHistorialEmpresa(trabajador1);
        }

        public void writeHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            getTrabajadorController().writeHistorialEmpresa(trabajador1);
        }

        /// <summary>
        /// Delete by worker code and fechaAlta; the next overload deletes by object.
        /// </summary>
        public void deleteHistorialEmpresa(int codTrabajdor, DateTime fechaAlta)
        {
            getTrabajadorController().deleteHistorialEmpresa(codTrabajdor, fechaAlta);
        }

        public void deleteHistorialEmpresa(HistorialEmpresa trabajador1)
        {
            getTrabajadorController().deleteHistorialEmpresa(trabajador1);
        }

        public LockingResult lockHistorialEmpresa(HistorialEmpresa trabajador1, bool bUpdate)
        {
            return getTrabajadorController().lockHistorialEmpresa(trabajador1, bUpdate);
        }

        /// <summary>
        /// Free-text search over company history, with rows forwarded as given.
        /// </summary>
        public BusinessContainer<HistorialEmpresa> readHistorialEmpresa(string searchText, int rows)
        {
            return getTrabajadorController().readHistorialEmpresa(searchText, rows);
        }

        /// <summary>
        /// Medical history records are keyed by codTrabajador and an int linea, as used by exists,
        /// read and delete.
        /// </summary>
        public HistorialMedico createHistorialMedico()
        {
            return getTrabajadorController().createHistorialMedico();
        }

        public bool existsHistorialMedico(int codTrabajador, int linea)
        {
            return getTrabajadorController().existsHistorialMedico(codTrabajador, linea);
        }

        /// <summary>
        /// Process-style read of the medical history for nroOrden.
        /// </summary>
        public BusinessReadResult<HistorialMedico> processReadHistorialMedicos(int nroOrden)
        {
            return getTrabajadorController().processReadHistorialMedicos(nroOrden);
        }

        public HistorialMedico readHistorialMedico(int codTrabajador, int linea)
        {
            return getTrabajadorController().readHistorialMedico(codTrabajador, linea);
        }

        /// <summary>
        /// The container form of the per-worker medical history read.
        /// </summary>
        public BusinessContainer<HistorialMedico> readHistorialMedicos(int codTrabajdor)
        {
            return getTrabajadorController().readHistorialMedicos(codTrabajdor);
        }

        /// <summary>
        /// Update, write, both deletes and lock all forward the HistorialMedico object unchanged.
        /// </summary>
        public void updateHistorialMedico(HistorialMedico trabajador3)
        {
            getTrabajadorController().updateHistorialMedico(trabajador3);
        }

        public void writeHistorialMedico(HistorialMedico trabajador3)
        {
            getTrabajadorController().writeHistorialMedico(trabajador3);
        }

        public void deleteHistorialMedico(int codTrabajador, int linea)
        {
            getTrabajadorController().deleteHistorialMedico(codTrabajador, linea);
        }

        public void deleteHistorialMedico(HistorialMedico trabajador3)
        {
            getTrabajadorController().deleteHistorialMedico(trabajador3);
        }

        public LockingResult lockHistorialMedico(HistorialMedico trabajador3, bool bUpdate)
        {
            return getTrabajadorController().lockHistorialMedico(trabajador3, bUpdate);
        }

        /// <summary>
        /// Free-text search over medical history.
        /// </summary>
        public BusinessContainer<HistorialMedico> readHistorialMedico(string searchText, int rows)
        {
            return getTrabajadorController().readHistorialMedico(searchText, rows);
        }

        /// <summary>
        /// Worker courses use the same codTrabajador plus linea key shape as medical history.
        /// </summary>
        public CursoTrabajador createCursoTrabajador()
        {
            return getTrabajadorController().createCursoTrabajador();
        }

        public bool existsCursoTrabajador(int codTrabajador, int linea)
        {
            return getTrabajadorController().existsCursoTrabajador(codTrabajador, linea);
        }

        public CursoTrabajador readCursoTrabajador(int codTrabajador, int linea)
        {
            return getTrabajadorController().readCursoTrabajador(codTrabajador, linea);
        }

        /// <summary>
        /// Update and write of a course are separate controller calls taking the same object.
        /// </summary>
        public void updateCursoTrabajador(CursoTrabajador trabajador4)
        {
            getTrabajadorController().updateCursoTrabajador(trabajador4);
        }

        public void writeCursoTrabajador(CursoTrabajador trabajador4)
        {
            getTrabajadorController().writeCursoTrabajador(trabajador4);
        }

        /// <summary>
        /// Delete by key; the overload below deletes by object.
        /// </summary>
        public void deleteCursoTrabajador(int codTrabajador, int linea)
        {
            getTrabajadorController().deleteCursoTrabajador(codTrabajador, linea);
        }

        public void deleteCursoTrabajador(CursoTrabajador trabajador4)
        {
            getTrabajadorController().deleteCursoTrabajador(trabajador4);
        }

        public LockingResult lockCursoTrabajador(CursoTrabajador trabajador4, bool bUpdate)
        {
            return getTrabajadorController().lockCursoTrabajador(trabajador4, bUpdate);
        }

        /// <summary>
        /// Free-text search over courses with rows passed as given.
        /// </summary>
        public BusinessContainer<CursoTrabajador> readCursoTrabajador(string searchText, int rows)
        {
            return getTrabajadorController().readCursoTrabajador(searchText, rows);
        }

        /// <summary>
        /// Process-style read of one worker's courses by nroOrden; readCursosTrabajador below
        /// returns the unwrapped container.
        /// </summary>
        public BusinessReadResult<CursoTrabajador> processReadCursosTrabajador(int nroOrden)
        {
            return getTrabajadorController().processReadCursosTrabajador(nroOrden);
        }

        public BusinessContainer<CursoTrabajador> readCursosTrabajador(int codTrabajador)
        {
            return getTrabajadorController().readCursosTrabajador(codTrabajador);
        }


        /// <summary>
        /// Worker phones are keyed by codTrabajador and an int tipo, so a worker has at most one
        /// phone per tipo value under this key.
        /// </summary>
        public TelefonoTrabajador createTelefonoTrabajador()
        {
            return getTrabajadorController().createTelefonoTrabajador();
        }

        public bool existsTelefonoTrabajador(int codTrabajador, int tipo)
        {
            return getTrabajadorController().existsTelefonoTrabajador(codTrabajador, tipo);
        }

        public TelefonoTrabajador readTelefonoTrabajador(int codTrabajador, int tipo)
        {
            return getTrabajadorController().readTelefonoTrabajador(codTrabajador, tipo);
        }

        /// <summary>
        /// Process-style read of all phones for nroOrden.
        /// </summary>
        public BusinessReadResult<TelefonoTrabajador> processReadTelefonosTrabajador(int nroOrden)
        {
            return getTrabajadorController().processReadTelefonosTrabajador(nroOrden);
        }

        public BusinessContainer<TelefonoTrabajador> readTelefonosTrabajador(int codTrabajador)
        {
            return getTrabajadorController().readTelefonosTrabajador(codTrabajador);
        }

        /// <summary>
        /// Update, write, delete and lock forward the TelefonoTrabajador object unchanged.
        /// </summary>
        public void updateTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
        {
            getTrabajadorController().updateTelefonoTrabajador(telefonoTrabajador);
        }

        public void writeTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
        {
            getTrabajadorController().writeTelefonoTrabajador(telefonoTrabajador);
        }

        public void deleteTelefonoTrabajador(int codTrabajador, int tipo)
        {
            getTrabajadorController().deleteTelefonoTrabajador(codTrabajador, tipo);
        }

        public void deleteTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador)
        {
            getTrabajadorController().deleteTelefonoTrabajador(telefonoTrabajador);
        }

        public LockingResult lockTelefonoTrabajador(TelefonoTrabajador telefonoTrabajador, bool bUpdate)
        {
            return getTrabajadorController().lockTelefonoTrabajador(telefonoTrabajador, bUpdate);
        }

        /// <summary>
        /// Free-text search over phones.
        /// </summary>
        public BusinessContainer<TelefonoTrabajador> readTelefonoTrabajador(string searchText, int rows)
        {
            return getTrabajadorController().readTelefonoTrabajador(searchText, rows);
        }

        /// <summary>
        /// Worker observations are keyed by codTrabajador and nroObservacion.
        /// </summary>
        public ObservacionTrabajador createObservacionTrabajador()
        {
            return getTrabajadorController().createObservacionTrabajador();
        }

        public bool existsObservacionTrabajador(int codTrabajador, int nroObservacion)
        {
            return getTrabajadorController().existsObservacionTrabajador(codTrabajador, nroObservacion);
        }

        public ObservacionTrabajador readObservacionTrabajador(int codTrabajador, int nroObservacion)
        {
            return getTrabajadorController().readObservacionTrabajador(codTrabajador, nroObservacion);
        }

        /// <summary>
        /// Process-style read of one worker's observations by nroOrden.
        /// </summary>
        public BusinessReadResult<ObservacionTrabajador> processReadObservacionesTrabajador(int nroOrden)
        {
            return getTrabajadorController().processReadObservacionesTrabajador(nroOrden);
        }

        public BusinessContainer<ObservacionTrabajador> readObservacionesTrabajador(int codTrabajador)
        {
            return getTrabajadorController().readObservacionesTrabajador(codTrabajador);
        }

        /// <summary>
        /// Update and write are separate controller operations on the same object.
        /// </summary>
        public void updateObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
        {
            getTrabajadorController().updateObservacionTrabajador(observacionTrabajador);
        }

        public void writeObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
        {
            getTrabajadorController().writeObservacionTrabajador(observacionTrabajador);
        }

        public void deleteObservacionTrabajador(int codTrabajador, int nroObservacion)
        {
            getTrabajadorController().deleteObservacionTrabajador(codTrabajador, nroObservacion);
        }

        public void deleteObservacionTrabajador(ObservacionTrabajador observacionTrabajador)
        {
            getTrabajadorController().deleteObservacionTrabajador(observacionTrabajador);
        }

        public LockingResult lockObservacionTrabajador(ObservacionTrabajador observacionTrabajador, bool bUpdate)
        {
            return getTrabajadorController().lockObservacionTrabajador(observacionTrabajador, bUpdate);
        }

        /// <summary>
        /// Free-text search over observations.
        /// </summary>
        public BusinessContainer<ObservacionTrabajador> readObservacionTrabajador(string searchText, int rows)
        {
            return getTrabajadorController().readObservacionTrabajador(searchText, rows);
        }




        /// <summary>
        /// On the first call for "InmovilizadoController" this creates the controller and stores it
        /// in controllersInstances. Later calls cast and return that stored instance, so every
        /// fixed-asset method below shares one controller. For example, createInmovilizado and then
        /// readInmovilizado both reach the object added on the first call.
        /// </summary>
        public InmovilizadoController getInmovilizadoController()
        {
            if ( controllersInstances.Contains("InmovilizadoController") )
            {
                return (InmovilizadoController)(controllersInstances["InmovilizadoController"]);
            }
            else
            {
                // The new controller gets the facade's dataBaseAccess and commonAttributes, so it
                // works against the same access object as the other cached controllers.
                InmovilizadoController controller = new InmovilizadoController(dataBaseAccess, commonAttributes);
                // Adding under the key before returning is what makes the Contains check succeed
                // on the next call, so the controller is created only once.
                controllersInstances.Add("InmovilizadoController", controller);
                return controller;
            }
        }

        public Inmovilizado createInmovilizado()
        {
            return getInmovilizadoController().createInmovilizado();
        }

        /// <summary>
        /// Fixed assets are keyed by a string codigo, shared by exists, read and delete.
        /// </summary>
        public bool existsInmovilizado(string codigo)
        {
            return getInmovilizadoController().existsInmovilizado(codigo);
        }

        public Inmovilizado readInmovilizado(string codigo)
        {
            return getInmovilizadoController().readInmovilizado(codigo);
        }

        /// <summary>
        /// Free-text search over fixed assets, with rows forwarded as given.
        /// </summary>
        public BusinessContainer<Inmovilizado> readInmovilizado(string searchText, int rows)
        {
            return getInmovilizadoController().readInmovilizado(searchText, rows);
        }

        /// <summary>
        /// Update and write both take the full Inmovilizado and map to the matching controller
        /// methods.
        /// </summary>
        public void updateInmovilizado(Inmovilizado inmovilizado)
        {
            getInmovilizadoController().updateInmovilizado(inmovilizado);
        }

        public void writeInmovilizado(Inmovilizado inmovilizado)
        {
            getInmovilizadoController().writeInmovilizado(inmovilizado);
        }

        /// <summary>
        /// Delete by codigo; the overload below deletes by object.
        /// </summary>
        public void deleteInmovilizado(string codigo)
        {
            getInmovilizadoController().deleteInmovilizado(codigo);
        }

        public void deleteInmovilizado(Inmovilizado inmovilizado)
        {
            getInmovilizadoController().deleteInmovilizado(inmovilizado);
        }

        /// <summary>
        /// Locks a fixed asset, passing bUpdate and returning the LockingResult directly.
        /// </summary>
        public LockingResult lockInmovilizado(Inmovilizado inmovilizado, bool bUpdate)
        {
            return getInmovilizadoController().lockInmovilizado(inmovilizado, bUpdate);
        }


        /// <summary>
        /// Caches under the key "InmovilizadosController", which differs from the
        /// "InmovilizadoController" key above. The two controllers therefore sit in separate
        /// entries. The cast is valid because this method is the one shown storing a
        /// NodoInformeInmovilizadoController under that key.
        /// </summary>
        public NodoInformeInmovilizadoController getNodoInformeInmovilizadoController()
        {
            if ( controllersInstances.Contains("InmovilizadosController") )
            {
                return (NodoInformeInmovilizadoController)(controllersInstances["InmovilizadosController"]);
            }
            else
            {
            	// Built from the same dataBaseAccess and commonAttributes as the other
            	// controllers.
            	NodoInformeInmovilizadoController controller = new NodoInformeInmovilizadoController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("InmovilizadosController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Reads one asset-report node by its string codigo.
        /// </summary>
        public NodoInformeInmovilizado readNodoInformeInmovilizado(string codigo)
        {
            return getNodoInformeInmovilizadoController().readNodoInformeInmovilizado(codigo);
        }

		/// <summary>
		/// empresa, the retroactivo flag and fecha are forwarded unchanged. The result is a string
		/// built by the controller, not a container.
		/// </summary>
		public string getDataNodoInformeInmovilizados(string empresa, bool retroactivo, DateTime fecha)
		{
			return getNodoInformeInmovilizadoController().getDataNodoInformeInmovilizados(empresa, retroactivo, fecha);
		}

        /// <summary>
        /// Free-text search over asset-report nodes, returned as a container.
        /// </summary>
        public BusinessContainer<NodoInformeInmovilizado> readNodosInformeInmovilizados(string searchText, int rows)
        {
            return getNodoInformeInmovilizadoController().readNodosInformeInmovilizados(searchText, rows);
        }

        /// <summary>
        /// Same lazy pattern for the planning header controller, stored under
        /// "PlanifCabezalController".
        /// </summary>
        public PlanifCabezalController getPlanifCabezalController()
        {
            if ( controllersInstances.Contains("PlanifCabezalController") )
            {
                return (PlanifCabezalController)(controllersInstances["PlanifCabezalController"]);
            }
            else
            {
                PlanifCabezalController controller = new PlanifCabezalController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("PlanifCabezalController", controller);
                return controller;
            }
        }

        public PlanifCabezal createPlanifCabezal()
        {
            return getPlanifCabezalController().createPlanifCabezal();
        }

        /// <summary>
        /// This search returns a jagged string array rather than a BusinessContainer, so callers
        /// index rows and columns directly.
        /// </summary>
        public string[][] getPlanifCabezalByDesc(string searchText, int rows)
        {
            return getPlanifCabezalController().getPlanifCabezalByDesc(searchText, rows);
        }

        /// <summary>
        /// A planning header is keyed by codObra, codPres and idVersion; the two string keys come
        /// first and are easy to swap by mistake.
        /// </summary>
        public bool existsPlanifCabezal(string codObra, string codPres, int idVersion)
        {
            return getPlanifCabezalController().existsPlanifCabezal(codObra, codPres, idVersion);
        }

        public PlanifCabezal readPlanifCabezal(string codObra, string codPres, int idVersion)
        {
            return getPlanifCabezalController().readPlanifCabezal(codObra, codPres, idVersion);
        }

        /// <summary>
        /// Update and write are separate controller calls on the same PlanifCabezal object.
        /// </summary>
        public void updatePlanifCabezal(PlanifCabezal planifCabezal)
        {
            getPlanifCabezalController().updatePlanifCabezal(planifCabezal);
        }

        public void writePlanifCabezal(PlanifCabezal planifCabezal)
        {
            getPlanifCabezalController().writePlanifCabezal(planifCabezal);
        }

        /// <summary>
        /// Delete by the three-part key; the overload below deletes by object.
        /// </summary>
        public void deletePlanifCabezal(string codObra, string codPres, int idVersion)
        {
            getPlanifCabezalController().deletePlanifCabezal(codObra, codPres, idVersion);
        }

        public void deletePlanifCabezal(PlanifCabezal planifCabezal)
        {
            getPlanifCabezalController().deletePlanifCabezal(planifCabezal);
        }

        /// <summary>
        /// Locks a planning header, with bUpdate and the LockingResult passed straight through.
        /// </summary>
        public LockingResult lockPlanifCabezal(PlanifCabezal planifCabezal, bool bUpdate)
        {
            return getPlanifCabezalController().lockPlanifCabezal(planifCabezal, bUpdate);
        }

        /// <summary>
        /// Search returning a container, unlike getPlanifCabezalByDesc, which returns string arrays
        /// for a similar searchText and rows pair.
        /// </summary>
        public BusinessContainer<PlanifCabezal> readPlanifCabezal(string searchText, int rows)
        {
            return getPlanifCabezalController().readPlanifCabezal(searchText, rows);
        }

        /// <summary>
        /// Returns the header keys as a jagged string array taken straight from the controller.
        /// </summary>
        public string[][] getKeysPlanifCabezal()
        {
            return getPlanifCabezalController().getKeysPlanifCabezal();
        }

        /// <summary>
        /// Same lazy pattern for the planning chapter controller, stored under
        /// "PlanifCapituloController".
        /// </summary>
        public PlanifCapituloController getPlanifCapituloController()
        {
            if ( controllersInstances.Contains("PlanifCapituloController") )
            {
                return (PlanifCapituloController)(controllersInstances["PlanifCapituloController"]);
            }
            else
            {
                PlanifCapituloController controller = new PlanifCapituloController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("PlanifCapituloController", controller);
                return controller;
            }
        }

        public PlanifCapitulo createPlanifCapitulo()
        {
            return getPlanifCapituloController().createPlanifCapitulo();
        }

        /// <summary>
        /// A chapter key is the header's three-part key followed by codCapitulo. Three of the four
        /// parts are strings, so argument order must match the controller's.
        /// </summary>
        public bool existsPlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            return getPlanifCapituloController().existsPlanifCapitulo(codObra, codPresupuesto, idVersion, codCapitulo);
        }

        public PlanifCapitulo readPlanifCapitulo(string codObra, string codPresupuesto, int idVersion, string codCapitulo)
        {
            return getPlanifCapituloController().readPlanifCapitulo(codObra, codPresupuesto, idVersion, codCapitulo);
        }

        /// <summary>
        /// Chapter search by description, returned as a jagged string array like the header
        /// equivalent.
        /// </summary>
        public string[][] getPlanifCapituloByDesc(string searchText, int rows)
        {
            return getPlanifCapituloController().getPlanifCapituloByDesc(searchText, rows);
        }

        /// <summary>
        /// Forwards the chapter update to the cached chapter controller.
        /// </summary>
        public void updatePlanifCapitulo(PlanifCapitulo planifCapitulo)
        {
            getPlanifCapituloController().updatePlanifCapitulo(planifCapitulo);
        }
    }
}
