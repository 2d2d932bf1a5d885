/*
 * Exposes the local core's CRM operations for account files, activities, accounts and account
 * classifications as thin methods. Each method fetches a controller and passes its arguments to a
 * controller method unchanged, returning that method's result as is. The activity and account
 * controllers come from getters that look a fixed name up in the shared controllersInstances
 * store. On first use such a getter builds the controller from the facade's dataBaseAccess and
 * commonAttributes and stores it, so every later call on the same facade reaches the same
 * controller instance. No method here checks arguments, catches exceptions or adds logic of its
 * own, so nulls, empty filters, page bounds and failures are handled by the controllers. Because
 * the class derives from MarshalByRefObject, callers in another application domain work through a
 * proxy to this one facade rather than a copy of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelvoRia.Persistence.Access;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.CRM;
using VelvoRia.Core.Facturacion;



using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;










namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade  : MarshalByRefObject,ICore, IDisposable
    {
        
        #region CrmCuentaArchivo
        /// <summary>
        /// Hands the whole container of account-file records to the account-file controller in one
        /// call. The parameter is named like a contact file but holds CrmCuentasArchivos records.
        /// </summary>
        public void SaveCrmCuentaArchivo(BusinessContainer<CrmCuentasArchivos> crmContactoArchivo)
        {

            // The controller comes from getCrmCuentaArchivoController, so the cached instance is
            // shared with the delete and type-check methods below.
            getCrmCuentaArchivoController().SaveCrmCuentaArchivo(crmContactoArchivo);
        }
        #endregion CrmCuentaArchivo

        #region Sobrecargas

        /// <summary>
        /// Removes one account-file record by passing the record object itself, not an id, to the
        /// account-file controller.
        /// </summary>
        public void deleteArchivoCrmCuenta(CrmCuentasArchivos crmContactoArchivo)
        {
            getCrmCuentaArchivoController().deleteArchivoCrmCuenta(crmContactoArchivo);
        }

        /// <summary>
        /// Reports whether the given file type id exists for account files. The answer comes
        /// entirely from the controller; nothing here caches it.
        /// </summary>
        public bool existsTipoArchivoCrmCuenta(int idTipoArchivo)
        {
            return getCrmCuentaArchivoController().existsTipoArchivoCrmCuenta(idTipoArchivo);
        }
        #endregion

        #region CRMActividad
        /// <summary>
        /// Returns the single activity controller for this facade, creating it lazily. First call:
        /// the store lacks the key, so a controller is built, added and returned. Second call:
        /// Contains finds the key and the stored object is cast back and returned, so any state the
        /// controller keeps lives as long as the facade does. The key string appears three times
        /// below and must stay identical in all three, or each call would miss the cache and try to
        /// add again.
        /// </summary>
        public CRMActividadController getCRMActividadController()
        {
            if (controllersInstances.Contains("CRMActividadController"))
            {
                // The store returns an untyped object, so this cast is needed; anything else
                // stored under this key would make it throw InvalidCastException.
                return (CRMActividadController)controllersInstances["CRMActividadController"];
            }
            CRMActividadController controller;
            // Uses the same dataBaseAccess and commonAttributes objects the other controllers
            // receive, so all controllers of one facade share them.
            controller = new CRMActividadController(dataBaseAccess, commonAttributes);
            // Storing the new controller is what lets every following call take the early return
            // above instead of constructing again.
            controllersInstances.Add("CRMActividadController", controller);
            return controller;
        }
        #region Sobrecargas
        /// <summary>
        /// Looks an activity up by its code and description pair rather than by numeric id.
        /// </summary>
        public CRMActividad ReadCrmActividadByCodeDesc(string code, string description)
        {
            return getCRMActividadController().ReadCrmActividadByCodeDesc(code, description);
        }
        #endregion

        /// <summary>
        /// Returns a new activity object from the controller. Nothing in this method writes it to
        /// the database.
        /// </summary>
        public CRMActividad createCRMActividad()
        {
            return getCRMActividadController().createCRMActividad();
        }

        /// <summary>
        /// Existence test by numeric activity id, passed through unchanged.
        /// </summary>
        public bool existsCRMActividad(Int64 idActividad) 
        {
            return getCRMActividadController().existsCRMActividad(idActividad);
        }

        /// <summary>
        /// The process variant returns a BusinessReadResult wrapper around the activity, while
        /// readCRMActividad below returns the activity object directly for the same id.
        /// </summary>
        public BusinessReadResult<CRMActividad> processReadCRMActividad(Int64 idActividad)
        {
            return getCRMActividadController().processReadCRMActividad(idActividad);
        }

        public CRMActividad readCRMActividad(Int64 idActividad)
        {
            return getCRMActividadController().readCRMActividad(idActividad);
        }

        /// <summary>
        /// Counts activities matching one free-text filter, wrapped in a BusinessReadResult.
        /// countCRMActividadByFilter returns the same count as a bare Int32.
        /// </summary>
        public BusinessReadResult<CRMActividad> processCountCRMActividadByFilter(string searchText)
        {
            return getCRMActividadController().processCountCRMActividadByFilter(searchText);
        }

        public Int32 countCRMActividadByFilter(string searchText)
        {
            return getCRMActividadController().countCRMActividadByFilter(searchText);
        }

        /// <summary>
        /// Reads one page of activities for the text filter. begin and end go to the controller as
        /// given, with no range check here.
        /// </summary>
        public BusinessReadResult<CRMActividad> processReadCRMActividadByFilterPagination(string searchText, Int32 begin, Int32 end)
        {
            return getCRMActividadController().processReadCRMActividadByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Returns the page as a BusinessContainer rather than a result wrapper.
        /// </summary>
        public BusinessContainer<CRMActividad> readCRMActividadByFilterPagination(string searchText, Int32 begin, Int32 end)
        {
            return getCRMActividadController().readCRMActividadByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Multi-filter count takes a list of strings and a list of dates. The list objects
        /// themselves reach the controller, so changes made to them on either side are visible to
        /// the other.
        /// </summary>
        public BusinessReadResult<CRMActividad> processCountCRMActividadByFilters(List<string> lista, List<DateTime> listaFechas)
        {
            return getCRMActividadController().processCountCRMActividadByFilters(lista, listaFechas);
        }

        public Int32 countCRMActividadByFilters(List<string> lista, List<DateTime> listaFechas)
        {
            return getCRMActividadController().countCRMActividadByFilters(lista, listaFechas);
        }

        /// <summary>
        /// Paged form of the multi-filter query; it takes the same two lists as the count plus
        /// begin and end.
        /// </summary>
        public BusinessReadResult<CRMActividad> processReadCRMActividadByFiltersPagination(List<string> lista, List<DateTime> listaFechas, Int32 begin, Int32 end)
        {
            return getCRMActividadController().processReadCRMActividadByFiltersPagination(lista, listaFechas, begin, end);
        }

        public BusinessContainer<CRMActividad> readCRMActividadByFiltersPagination(List<string> lista, List<DateTime> listaFechas, Int32 begin, Int32 end)
        {
            return getCRMActividadController().readCRMActividadByFiltersPagination(lista, listaFechas, begin, end);
        }

        /// <summary>
        /// Lists the activities linked to one contact id.
        /// </summary>
        public BusinessContainer<CRMActividad> readCRMActividadByContacto(Int64 idContacto)
        {
            return getCRMActividadController().readCRMActividadByContacto(idContacto);
        }

        /// <summary>
        /// Lists the activities linked to one opportunity id. This lowercase method returns a
        /// BusinessContainer.
        /// </summary>
        public BusinessContainer<CRMActividad> readCRMActividadByOportunidad(Int64 idOportunidad)
        {
            return getCRMActividadController().readCRMActividadByOportunidad(idOportunidad);
        }

        /// <summary>
        /// Lists the activities linked to one account id.
        /// </summary>
        public BusinessContainer<CRMActividad> readCRMActividadByCuenta(Int64 idCuenta)
        {
            return getCRMActividadController().readCRMActividadByCuenta(idCuenta);
        }

        /// <summary>
        /// Update returning a BusinessResult. updateCRMActividad below runs the controller's void
        /// update instead.
        /// </summary>
        public BusinessResult processUpdateCRMActividad(CRMActividad cRMActividad)
        {
            return getCRMActividadController().processUpdateCRMActividad(cRMActividad);
        }

        public void updateCRMActividad(CRMActividad cRMActividad)
        {
            getCRMActividadController().updateCRMActividad(cRMActividad);
        }

        /// <summary>
        /// Write returning a BusinessResult. writeCRMActividad below returns the Int64 that the
        /// controller's write produces.
        /// </summary>
        public BusinessResult processWriteCRMActividad(CRMActividad cRMActividad)
        {
            return getCRMActividadController().processWriteCRMActividad(cRMActividad);
        }

        public Int64 writeCRMActividad(CRMActividad cRMActividad)
        {
            return getCRMActividadController().writeCRMActividad(cRMActividad);
        }

        /// <summary>
        /// Delete by id with a BusinessResult. The two deleteCRMActividad overloads below are void
        /// and differ by taking an id or the whole object.
        /// </summary>
        public BusinessResult processDeleteCRMActividad(Int64 idActividad)
        {
            return getCRMActividadController().processDeleteCRMActividad(idActividad);
        }

        public void deleteCRMActividad(Int64 idActividad)
        {
            getCRMActividadController().deleteCRMActividad(idActividad);
        }

        public void deleteCRMActividad(CRMActividad cRMActividad)
        {
            getCRMActividadController().deleteCRMActividad(cRMActividad);
        }

        /// <summary>
        /// Asks the controller to lock the activity. The bUpdate flag is passed through untouched,
        /// and the outcome comes back as a LockingResult.
        /// </summary>
        public LockingResult lockCRMActividad(CRMActividad cRMActividad, bool bUpdate)
        {
            return getCRMActividadController().lockCRMActividad(cRMActividad, bUpdate);
        }

        /// <summary>
        /// Overloads readCRMActividad(Int64) by parameter list: this one searches by text and
        /// passes a row count limit to the controller.
        /// </summary>
        public BusinessContainer<CRMActividad> readCRMActividad(String searchText, Int32 rows)
        {
            return getCRMActividadController().readCRMActividad(searchText, rows);
        }

        /// <summary>
        /// Returns matches as a jagged string array, one inner array per row, built by the
        /// controller.
        /// </summary>
        public String[][] getCRMActividadByDesc(string searchText, int rows)
        {
            return getCRMActividadController().getCRMActividadByDesc(searchText, rows);
        }

        public string[][] getKeysCRMActividad()
        {
            return getCRMActividadController().getKeysCRMActividad();
        }

        #region Sobrecargas
        /// <summary>
        /// Distinct from readCRMActividadByOportunidad only by its leading capital, which C# treats
        /// as a different name. It calls the process variant and returns a BusinessReadResult
        /// instead of a container.
        /// </summary>
        public BusinessReadResult<CRMActividad> ReadCRMActividadByOportunidad(Int64 IdOportunidad)
        {
            return getCRMActividadController().processReadCRMActividadByOportunidad(IdOportunidad );
        }
        /// <summary>
        /// Capitalized contact counterpart; it also routes to the controller's process method.
        /// </summary>
        public BusinessReadResult<CRMActividad> ReadCRMActividadByContacto(Int64 IdContacto)
        {
            return getCRMActividadController().processReadCRMActividadByContacto(IdContacto);
        }
        /// <summary>
        /// Capitalized account counterpart, returning the controller's BusinessReadResult for the
        /// account id.
        /// </summary>
        public BusinessReadResult<CRMActividad> ReadCRMActividadByCuenta(Int64 IdCuenta)
        {
            return getCRMActividadController().processReadCRMActividadByCuenta(IdCuenta);
        }
        #endregion

        /// <summary>
        /// Report count over the activities, driven by the same list-of-strings and list-of-dates
        /// filter shape as the multi-filter queries.
        /// </summary>
        public Int32 CountCRMInformesActividades(List<string> lista, List<DateTime> listaFechas)
        {
            return getCRMActividadController().CountCRMInformesActividades(lista, listaFechas);
        }

        /// <summary>
        /// Report page for the same filters, with begin and end passed straight through.
        /// </summary>
        public BusinessReadResult<CRMActividad> ReadCRMInformesActividades(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            return getCRMActividadController().ReadCRMInformesActividades(lista, listaFechas, begin, end);
        }

        /// <summary>
        /// Activity attachments are handled by the activity controller too, not by a separate
        /// controller.
        /// </summary>
        public CRMActividadArchivo createCRMActividadArchivo()
        {
            return getCRMActividadController().createCRMActividadArchivo();
        }

        /// <summary>
        /// Attachments are addressed by the pair of activity id and file id, so the existence test
        /// needs both.
        /// </summary>
        public bool existsCRMActividadArchivo(Int64 idActividad, Int64 idArchivo)
        {
            return getCRMActividadController().existsCRMActividadArchivo(idActividad, idArchivo);
        }

        public CRMActividadArchivo readCRMActividadArchivo(Int64 idActividad, Int64 idArchivo)
        {
            return getCRMActividadController().readCRMActividadArchivo(idActividad, idArchivo);
        }
        /// <summary>
        /// Reads the default attachment of an activity for one attachment type string; the choice
        /// of the default is made by the controller.
        /// </summary>
        public CRMActividadArchivo readCRMActividadArchivoPorDefecto(Int64 idActividad , string tipoAdjunto)
        {
            return getCRMActividadController().readCRMActividadArchivoPorDefecto(idActividad, tipoAdjunto);
        }
        /// <summary>
        /// Attachment count over a free-text filter, paired with the paged read below.
        /// </summary>
        public Int32 countCRMActividadArchivoByFilter(string searchText)
        {
            return getCRMActividadController().countCRMActividadArchivoByFilter(searchText);
        }

        public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivoByFilterPagination(string searchText, Int32 begin, Int32 end)
        {
            return getCRMActividadController().readCRMActividadArchivoByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Update, write and the two delete overloads are void, so failures can only surface as
        /// exceptions from the controller.
        /// </summary>
        public void updateCRMActividadArchivo(CRMActividadArchivo cRMActividadArchivo)
        {
            getCRMActividadController().updateCRMActividadArchivo(cRMActividadArchivo);
        }

        public void writeCRMActividadArchivo(CRMActividadArchivo cRMActividadArchivo)
        {
            getCRMActividadController().writeCRMActividadArchivo(cRMActividadArchivo);
        }

        public void deleteCRMActividadArchivo(Int64 idActividad, Int64 idArchivo)
        {
            getCRMActividadController().deleteCRMActividadArchivo(idActividad, idArchivo);
        }

        public void deleteCRMActividadArchivo(CRMActividadArchivo cRMActividadArchivo)
        {
            getCRMActividadController().deleteCRMActividadArchivo(cRMActividadArchivo);
        }

        /// <summary>
        /// Locks an attachment record. bUpdate goes through as given, and the controller's
        /// LockingResult is returned.
        /// </summary>
        public LockingResult lockCRMActividadArchivo(CRMActividadArchivo cRMActividadArchivo, bool bUpdate)
        {
            return getCRMActividadController().lockCRMActividadArchivo(cRMActividadArchivo, bUpdate);
        }

        public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivo(String searchText, Int32 rows)
        {
            return getCRMActividadController().readCRMActividadArchivo(searchText, rows);
        }

        /// <summary>
        /// Lists the attachments of one activity, narrowed by attachment type.
        /// </summary>
        public BusinessContainer<CRMActividadArchivo> readCRMActividadArchivoByActividad(Int64 idActividad , string tipoAdjunto)
        {
            return getCRMActividadController().readCRMActividadArchivoByActividad(idActividad, tipoAdjunto);
        }

        /// <summary>
        /// Attachment matches as a jagged string array, one inner array per row.
        /// </summary>
        public String[][] getCRMActividadArchivoByDesc(string searchText, int rows)
        {
            return getCRMActividadController().getCRMActividadArchivoByDesc(searchText, rows);
        }

        public string[][] getKeysCRMActividadArchivo()
        {
            return getCRMActividadController().getKeysCRMActividadArchivo();
        }

        /// <summary>
        /// Activity notes follow the same create, exists, read, write and delete pattern as
        /// attachments, keyed by activity id plus note id.
        /// </summary>
        public CRMActividadNota createCRMActividadNota()
        {
            return getCRMActividadController().createCRMActividadNota();
        }

        public bool existsCRMActividadNota(Int64 idActividad, Int64 idNota)
        {
            return getCRMActividadController().existsCRMActividadNota(idActividad, idNota);
        }

        public CRMActividadNota readCRMActividadNota(Int64 idActividad, Int64 idNota)
        {
            return getCRMActividadController().readCRMActividadNota(idActividad, idNota);
        }

        /// <summary>
        /// Note count for a text filter, paired with the paged note read below.
        /// </summary>
        public Int32 countCRMActividadNotaByFilter(string searchText)
        {
            return getCRMActividadController().countCRMActividadNotaByFilter(searchText);
        }

        public BusinessContainer<CRMActividadNota> readCRMActividadNotaByFilterPagination(string searchText, Int32 begin, Int32 end)
        {
            return getCRMActividadController().readCRMActividadNotaByFilterPagination(searchText, begin, end);
        }

        public String[][] getCRMActividadNotaByDesc(string searchText, int rows)
        {
            return getCRMActividadController().getCRMActividadNotaByDesc(searchText, rows);
        }

        public void updateCRMActividadNota(CRMActividadNota cRMActividadNota)
        {
            getCRMActividadController().updateCRMActividadNota(cRMActividadNota);
        }

        public void writeCRMActividadNota(CRMActividadNota cRMActividadNota)
        {
            getCRMActividadController().writeCRMActividadNota(cRMActividadNota);
        }

        /// <summary>
        /// Overload pair: delete a note by its composite key or by the note object.
        /// </summary>
        public void deleteCRMActividadNota(Int64 idActividad, Int64 idNota)
        {
            getCRMActividadController().deleteCRMActividadNota(idActividad, idNota);
        }

        public void deleteCRMActividadNota(CRMActividadNota cRMActividadNota)
        {
            getCRMActividadController().deleteCRMActividadNota(cRMActividadNota);
        }

        /// <summary>
        /// Locks a note record; the flag and result pass through unchanged.
        /// </summary>
        public LockingResult lockCRMActividadNota(CRMActividadNota cRMActividadNota, bool bUpdate)
        {
            return getCRMActividadController().lockCRMActividadNota(cRMActividadNota, bUpdate);
        }

        public BusinessContainer<CRMActividadNota> readCRMActividadNota(String searchText, Int32 rows)
        {
            return getCRMActividadController().readCRMActividadNota(searchText, rows);
        }

        /// <summary>
        /// Lists all notes belonging to one activity id.
        /// </summary>
        public BusinessContainer<CRMActividadNota> readCRMActividadNotaByActividad(Int64 idActividad)
        {
            return getCRMActividadController().readCRMActividadNotaByActividad(idActividad);
        }

        public string[][] getKeysCRMActividadNota()
        {
            return getCRMActividadController().getKeysCRMActividadNota();
        }

        /// <summary>
        /// Contacts attached to activities use the same pattern, keyed by activity id plus contact
        /// id.
        /// </summary>
        public CRMActividadContacto createCRMActividadContacto()
        {
            return getCRMActividadController().createCRMActividadContacto();
        }

        public bool existsCRMActividadContacto(Int64 idActividad, Int64 idContacto)
        {
            return getCRMActividadController().existsCRMActividadContacto(idActividad, idContacto);
        }

        public CRMActividadContacto readCRMActividadContacto(Int64 idActividad, Int64 idContacto)
        {
            return getCRMActividadController().readCRMActividadContacto(idActividad, idContacto);
        }

        /// <summary>
        /// Count of activity-contact links for a text filter, used with the paged read that
        /// follows.
        /// </summary>
        public Int32 countCRMActividadContactoByFilter(string searchText)
        {
            return getCRMActividadController().countCRMActividadContactoByFilter(searchText);
        }

        public BusinessContainer<CRMActividadContacto> readCRMActividadContactoByFilterPagination(string searchText, Int32 begin, Int32 end)
        {
            return getCRMActividadController().readCRMActividadContactoByFilterPagination(searchText, begin, end);
        }

        public String[][] getCRMActividadContactoByDesc(string searchText, int rows)
        {
            return getCRMActividadController().getCRMActividadContactoByDesc(searchText, rows);
        }

        public void updateCRMActividadContacto(CRMActividadContacto cRMActividadContacto)
        {
            getCRMActividadController().updateCRMActividadContacto(cRMActividadContacto);
        }

        public void writeCRMActividadContacto(CRMActividadContacto cRMActividadContacto)
        {
            getCRMActividadController().writeCRMActividadContacto(cRMActividadContacto);
        }

        /// <summary>
        /// Overload pair: remove an activity-contact link by its two ids or by the link object.
        /// </summary>
        public void deleteCRMActividadContacto(Int64 idActividad, Int64 idContacto)
        {
            getCRMActividadController().deleteCRMActividadContacto(idActividad, idContacto);
        }

        public void deleteCRMActividadContacto(CRMActividadContacto cRMActividadContacto)
        {
            getCRMActividadController().deleteCRMActividadContacto(cRMActividadContacto);
        }

        /// <summary>
        /// Locks one activity-contact link; the result comes back from the controller unchanged.
        /// </summary>
        public LockingResult lockCRMActividadContacto(CRMActividadContacto cRMActividadContacto, bool bUpdate)
        {
            return getCRMActividadController().lockCRMActividadContacto(cRMActividadContacto, bUpdate);
        }

        public BusinessContainer<CRMActividadContacto> readCRMActividadContacto(String searchText, Int32 rows)
        {
            return getCRMActividadController().readCRMActividadContacto(searchText, rows);
        }

     

        /// <summary>
        /// Key listing for activity-contact links, returned as the controller's jagged string
        /// array.
        /// </summary>
        public string[][] getKeysCRMActividadContacto()
        {
            return getCRMActividadController().getKeysCRMActividadContacto();
        }

        #endregion

        #region CRMCuentas


        /// <summary>
        /// Same lazy, cached construction as the activity controller, under its own key. Both
        /// controllers sit side by side in controllersInstances, built from the same shared
        /// dataBaseAccess and commonAttributes. The first call on a facade creates the account
        /// controller, and each later call returns that stored instance.
        /// </summary>
        public CRMCuentasController getCRMCuentasController()
        {
            if (controllersInstances.Contains("CRMCuentasController"))
            {
                // Cast back from the untyped store; the key must match the one used in Add below.
                return (CRMCuentasController)controllersInstances["CRMCuentasController"];
            }
            CRMCuentasController controller;
            controller = new CRMCuentasController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("CRMCuentasController", controller);
            return controller;
        }
        #region "Cargar Cuentas"

        /// <summary>
        /// Save and update of an account both return a BusinessResult. Which operation runs is
        /// decided by the method chosen, not by any check here.
        /// </summary>
        public BusinessResult processSaveCrmCuentas(CrmCuentas cuenta)
        {
            return getCRMCuentasController().processSaveCrmCuentas(cuenta);
        }

        public BusinessResult processUpdateCrmCuentas(CrmCuentas cuenta)
        {
            return getCRMCuentasController().processUpdateCrmCuentas(cuenta);
        }

        /// <summary>
        /// Checks a code together with an account id, both handed to the controller unchanged.
        /// </summary>
        public bool ExisteCodigoCuenta(string codigo, long idCuenta)
        {
            return getCRMCuentasController().ExisteCodigoCuenta(codigo, idCuenta);
        }
      
        #endregion
        #region "Cargar Cuentas Tgestión"

        /// <summary>
        /// Write variant that also returns a BusinessResult, grouped with the internal helpers
        /// below.
        /// </summary>
        public BusinessResult processWriteCrmCuentas(CrmCuentas cuenta)
        {
            return getCRMCuentasController().processWriteCrmCuentas(cuenta);
        }

        /// <summary>
        /// Internal, so only code in the same assembly can call it. It returns the Int64 produced
        /// by the controller's internal write.
        /// </summary>
        internal Int64 writeCrmCuentaInternal(CrmCuentas crmCuenta)
        {
            return getCRMCuentasController().writeCrmCuentaInternal(crmCuenta);
        }


        /// <summary>
        /// Looks an account up by external code and email together.
        /// </summary>
        internal CrmCuentas readCrmCuentaByCodExterno(string codExterno, string email)
        {
            return getCRMCuentasController().readCrmCuentaByCodExterno(codExterno, email);
        }

        /// <summary>
        /// Internal update with no result value; failures can only surface as exceptions.
        /// </summary>
        internal void updateCrmCuentasInternal(CrmCuentas crmCuenta)
        {
            getCRMCuentasController().updateCrmCuentasInternal(crmCuenta);
        }
        

        /// <summary>
        /// Reads the principal account-contact link of one account.
        /// </summary>
        internal CrmCuentasContactos readCrmCuentaContactoPrincipal(long idCuenta)
        {
            return getCRMCuentasController().readCrmCuentaContactoPrincipal(idCuenta);
        }


        #endregion

        /// <summary>
        /// Delete overloads take either an account id or the account object; both return the
        /// controller's BusinessResult.
        /// </summary>
        public BusinessResult processDeleteCrmCuentas(long idCuenta)
        {
          return getCRMCuentasController().processDeleteCrmCuentas(idCuenta);          
        }       

        public BusinessResult processDeleteCrmCuentas(CrmCuentas cuenta)
        {
            return getCRMCuentasController().processDeleteCrmCuentas(cuenta);
        }

        public CrmCuentas createCrmCuentas()
        {
            return getCRMCuentasController().createCrmCuentas();
        }

        /// <summary>
        /// Despite the parameter name codigo, this is an Int64 key passed to the controller's
        /// existence test.
        /// </summary>
        public bool existeCrmCuentas(Int64 codigo)
        {
            return getCRMCuentasController().existeCrmCuentas(codigo);
        }

        /// <summary>
        /// Wrapped read by id, next to readCrmCuentas, which returns the account object directly.
        /// </summary>
        public BusinessReadResult<CrmCuentas> processReadCrmCuentas(Int64 idAccount)
        {
            return getCRMCuentasController().processReadCrmCuentas(idAccount);
        }

        public CrmCuentas readCrmCuentas(Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentas(codigo);
        }

        /// <summary>
        /// Separate read method on the controller for the same Int64 key; what it loads differently
        /// from readCrmCuentas is decided there.
        /// </summary>
        public CrmCuentas readCrmCuentasBase(Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentasBase(codigo);
        }
        #region "Sobrecargas"

        /// <summary>
        /// Looks an account up by code and description strings.
        /// </summary>
        public CrmCuentas readCrmCuentasByCodeDesc(string code, string description)
        {
            return getCRMCuentasController().readCrmCuentasByCodeDesc(code, description);
        }
        #endregion
        /// <summary>
        /// Wrapped read by the manually entered account code.
        /// </summary>
        public BusinessReadResult<CrmCuentas> processReadCrmCuentasByManualCode(string AccountManualCode)
        {
            return getCRMCuentasController().processReadCrmCuentasByManualCode(AccountManualCode);
        }

        /// <summary>
        /// Count over four filters: free text, an active flag, account type and situation. The
        /// paged reads below take the same four plus begin and end, so counts and pages should be
        /// built from identical filter values.
        /// </summary>
        public BusinessReadResult<CrmCuentas> processCountCrmCuentasByFiltroAndEstado(string searchText, Boolean activo, String TipoCuenta, String Situacion)
        {
            return getCRMCuentasController().processCountCrmCuentasByFiltroAndEstado(searchText, activo, TipoCuenta, Situacion);
        }

        public Int32 countCrmCuentasByFiltroAndEstado(string searchText, Boolean activo, String TipoCuenta, String Situacion)
        {
            return getCRMCuentasController().countCrmCuentasByFiltroAndEstado(searchText, activo, TipoCuenta, Situacion);
        }

        public BusinessReadResult<CrmCuentas> processReadCrmCuentasPagination(string searchText, Boolean activo, String TipoCuenta, String Situacion, Int32 begin, Int32 end)
        {
            return getCRMCuentasController().processReadCrmCuentasPagination(searchText, activo, TipoCuenta, Situacion, begin, end);
        }

        /// <summary>
        /// Plain-container form of the paged account read.
        /// </summary>
        public BusinessContainer<CrmCuentas> readCrmCuentasPagination(string searchText, Boolean activo, String TipoCuenta, String Situacion, Int32 begin, Int32 end)
        {
            return getCRMCuentasController().readCrmCuentasPagination(searchText, activo, TipoCuenta, Situacion, begin, end);
        }

        /// <summary>
        /// Account read through the controller method that also loads its default image.
        /// </summary>
        public CrmCuentas readCrmCuentasConImagenPorDefecto(Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentasConImagenPorDefecto(codigo);
        }
        /// <summary>
        /// Returns account-contact link records for one contact, not bare accounts.
        /// </summary>
        public BusinessContainer<CrmCuentasContactos> readCuentasByContacto(Int64 idcontacto)
        {
            return getCRMCuentasController().readCuentasByContacto(idcontacto);

        }


        /// <summary>
        /// Counts accounts for an opportunity, which is identified by both its id and its version
        /// id plus a text filter.
        /// </summary>
        public Int32 countCuentasByOportunidad(string searchText, long idOportunidad, long idOportunidadVersion)
        {
            return getCRMCuentasController().countCuentasByOportunidad(searchText, idOportunidad, idOportunidadVersion);
        }


        /// <summary>
        /// Paged form of the opportunity query; it returns account-contact links and needs the same
        /// three filter values as the count.
        /// </summary>
        public BusinessContainer<CrmCuentasContactos> readCuentasByOportunidad(string searchText, long idOportunidad, long idOportunidadVersion, Int32 begin, Int32 end)
        {
            return getCRMCuentasController().readCuentasByOportunidad(searchText, idOportunidad, idOportunidadVersion, begin, end);
        }
        /// <summary>
        /// Reads the principal account link of one contact.
        /// </summary>
        public CrmCuentasContactos readCrmCuentaPrincipalByContacto(long idContacto)
        {
            return getCRMCuentasController().readCrmCuentaPrincipalByContacto(idContacto);
        }



        /// <summary>
        /// Removes every account-contact link of one contact in one controller call.
        /// </summary>
        public void deleteCrmCuentasContactosByContacto(Int64 idcontacto)
        {
            getCRMCuentasController().deleteCrmCuentasContactosByContacto(idcontacto);
        }


        /// <summary>
        /// Link maintenance methods are public here even though the controller methods they call
        /// are named Internal.
        /// </summary>
        public void deleteCrmCuentasContactosInternal(CrmCuentasContactos obj)
        {
            getCRMCuentasController().deleteCrmCuentasContactosInternal(obj);

        }




        public void updateCrmCuentasContactosInternal(CrmCuentasContactos obj)
        {
            getCRMCuentasController().updateCrmCuentasContactosInternal(obj);
        }


        /// <summary>
        /// Writes a new account-contact link; the void signature means no key comes back to the
        /// caller.
        /// </summary>
        public void writeCrmCuentasContactosInternal(CrmCuentasContactos obj)
        {
            getCRMCuentasController().writeCrmCuentasContactosInternal(obj);
        }

        /// <summary>
        /// Account report count, using the list-of-strings and list-of-dates filter shape.
        /// </summary>
        public Int32 CountCRMInformesCuentas(List<string> lista, List<DateTime> listaFechas)
        {
            return getCRMCuentasController().CountCRMInformesCuentas(lista, listaFechas);        
        }

        /// <summary>
        /// Account report page for the same filters; begin and end go through unchanged.
        /// </summary>
        public BusinessReadResult<CrmCuentas> ReadCRMInformesCuentas(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            return getCRMCuentasController().ReadCRMInformesCuentas(lista, listaFechas, begin, end);
        }

        #region "Cuentas Asociadas"
        /// <summary>
        /// Calls the controller's ReadCuentasAsociadaConByCuenta and returns its BusinessReadResult
        /// of associated accounts.
        /// </summary>
        public BusinessReadResult<CrmCuentasAsociadas> ReadCuentasAsociadasByCuenta(Int64 IdCuenta)
        {
            return getCRMCuentasController().ReadCuentasAsociadaConByCuenta(IdCuenta);
        }
        #endregion

        #region CrmCuentasClase1

    

        /// <summary>
        /// Account class one records get create, exists, read, write, update, delete, count and
        /// page methods, all on the account controller.
        /// </summary>
        public CrmCuentasClase1 createCrmCuentasClase1()
        {
            return getCRMCuentasController().createCrmCuentasClase1();
        }

        public bool existeCrmCuentasClase1(Int64 codigo)
        {
            return getCRMCuentasController().existeCrmCuentasClase1(codigo);
        }

        /// <summary>
        /// Overload: the Int64 version tests a code, this one tests a name.
        /// </summary>
        public bool existeCrmCuentasClase1(string nombre)
        {
            return getCRMCuentasController().existeCrmCuentasClase1(nombre);
        }

        public CrmCuentasClase1 readCrmCuentasClase1(Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentasClase1(codigo);
        }

        /// <summary>
        /// The parameter named contacto carries a CrmCuentasClase1 record here and in the write and
        /// delete methods below.
        /// </summary>
        public void updateCrmCuentasClase1(CrmCuentasClase1 contacto)
        {
            getCRMCuentasController().updateCrmCuentasClase1(contacto);
        }

        public void writeCrmCuentasClase1(CrmCuentasClase1 contacto)
        {
            getCRMCuentasController().writeCrmCuentasClase1(contacto);
        }

        public void deleteCrmCuentasClase1(CrmCuentasClase1 contacto)
        {
            getCRMCuentasController().deleteCrmCuentasClase1(contacto);
        }

        /// <summary>
        /// Count of class one entries filtered by text and active flag, paired with the paged read
        /// below.
        /// </summary>
        public int countCuentasClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            return getCRMCuentasController().countCuentasClase1ByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Lists only the active class one entries; no arguments narrow it further.
        /// </summary>
        public BusinessContainer<CrmCuentasClase1> readCrmCuentasClase1Activos()
        {
            return getCRMCuentasController().readCrmCuentasClase1Activos();
        }

        public BusinessContainer<CrmCuentasClase1> readCrmCuentasClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            return getCRMCuentasController().readCrmCuentasClase1Pagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Looks a class one entry up by code and description strings.
        /// </summary>
        public CrmCuentasClase1 readCrmCuentasClase1ByCodDesc(string codigo, string descripcion)
        {
            return getCRMCuentasController().readCrmCuentasClase1ByCodDesc(codigo, descripcion);
        }


        #endregion CrmCuentasClase1

        #region CrmCuentasClase1Sub



        /// <summary>
        /// Sub-entries of class one belong to a parent class, so exists and read take the parent
        /// code first.
        /// </summary>
        public CrmCuentasClase1Sub createCrmCuentasClase1Sub()
        {
            return getCRMCuentasController().createCrmCuentasClase1Sub();
        }

        /// <summary>
        /// Composite key: parent class code plus sub-entry code.
        /// </summary>
        public bool existeCrmCuentasClase1Sub(Int64 codigoClase, Int64 codigo)
        {
            return getCRMCuentasController().existeCrmCuentasClase1Sub(codigoClase, codigo);
        }

        /// <summary>
        /// Name overload, checked within one parent class.
        /// </summary>
        public bool existeCrmCuentasClase1Sub(Int64 codigoClase, string nombre)
        {
            return getCRMCuentasController().existeCrmCuentasClase1Sub(codigoClase, nombre);
        }

        public CrmCuentasClase1Sub readCrmCuentasClase1Sub(Int64 codigoClase, Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentasClase1Sub(codigoClase, codigo);
        }

        public void updateCrmCuentasClase1Sub(CrmCuentasClase1Sub contacto)
        {
            getCRMCuentasController().updateCrmCuentasClase1Sub(contacto);
        }

        public void writeCrmCuentasClase1Sub(CrmCuentasClase1Sub contacto)
        {
            getCRMCuentasController().writeCrmCuentasClase1Sub(contacto);
        }

        public void deleteCrmCuentasClase1Sub(CrmCuentasClase1Sub contacto)
        {
            getCRMCuentasController().deleteCrmCuentasClase1Sub(contacto);
        }

        /// <summary>
        /// Count narrowed to the sub-entries of one parent class, filtered by text and active flag.
        /// </summary>
        public int countCuentasClase1SubByFiltroAndEstado(string searchText, Int64 clase1, bool activo)
        {
            return getCRMCuentasController().countCuentasClase1SubByFiltroAndEstado(searchText, clase1, activo);
        }

        /// <summary>
        /// Active sub-entries of a single parent class.
        /// </summary>
        public BusinessContainer<CrmCuentasClase1Sub> readCrmCuentasClase1SubActivos(Int64 clase1)
        {
            return getCRMCuentasController().readCrmCuentasClase1SubActivos(clase1);
        }

        /// <summary>
        /// Paged read within one parent class; the parent is typed long here and Int64 elsewhere,
        /// which is the same type in C#.
        /// </summary>
        public BusinessContainer<CrmCuentasClase1Sub> readCrmCuentasClase1SubPagination(string searchText, long clase1, bool activo, int begin, int end)
        {
            return getCRMCuentasController().readCrmCuentasClase1SubPagination(searchText, clase1, activo, begin, end);
        }


        #endregion CrmCuentasClase1Sub


        #region CrmCuentasClase2



        /// <summary>
        /// Class two mirrors class one method for method, again through the account controller.
        /// </summary>
        public CrmCuentasClase2 createCrmCuentasClase2()
        {
            return getCRMCuentasController().createCrmCuentasClase2();
        }

        public bool existeCrmCuentasClase2(Int64 codigo)
        {
            return getCRMCuentasController().existeCrmCuentasClase2(codigo);
        }

        /// <summary>
        /// Name overload of the class two existence test.
        /// </summary>
        public bool existeCrmCuentasClase2(string nombre)
        {
            return getCRMCuentasController().existeCrmCuentasClase2(nombre);
        }

        public CrmCuentasClase2 readCrmCuentasClase2(Int64 codigo)
        {
            return getCRMCuentasController().readCrmCuentasClase2(codigo);
        }

        public void updateCrmCuentasClase2(CrmCuentasClase2 contacto)
        {
            getCRMCuentasController().updateCrmCuentasClase2(contacto);
        }

        public void writeCrmCuentasClase2(CrmCuentasClase2 contacto)
        {
            getCRMCuentasController().writeCrmCuentasClase2(contacto);
        }

        public void deleteCrmCuentasClase2(CrmCuentasClase2 contacto)
        {
            getCRMCuentasController().deleteCrmCuentasClase2(contacto);
        }

        /// <summary>
        /// Count of class two entries filtered by text and active flag, paired with the paged read
        /// below.
        /// </summary>
        public int countCuentasClase2ByFiltroAndEstado(string searchText, bool activo)
        {
            return getCRMCuentasController().countCuentasClase2ByFiltroAndEstado(searchText, activo);
        }

        public BusinessContainer<CrmCuentasClase2> readCrmCuentasClase2Activos()
        {
            return getCRMCuentasController().readCrmCuentasClase2Activos();
        }

        public BusinessContainer<CrmCuentasClase2> readCrmCuentasClase2Pagination(string searchText, bool activo, int begin, int end)
        {
            return getCRMCuentasController().readCrmCuentasClase2Pagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Looks a class two entry up by code and description strings.
        /// </summary>
        public CrmCuentasClase2 readCrmCuentasClase2ByCodDesc(string codigo, string descripcion)
        {
            return getCRMCuentasController().readCrmCuentasClase2ByCodDesc(codigo, descripcion);
        }


        #endregion CrmCuentasClase2

        #region CrmCuentasClase2Sub



        /// <summary>
        /// Class two sub-entries expose only creation here, through the same cached account
        /// controller.
        /// </summary>
        public CrmCuentasClase2Sub createCrmCuentasClase2Sub()
        {
            return getCRMCuentasController().createCrmCuentasClase2Sub();
        }

        #endregion
        #endregion
    }
}
