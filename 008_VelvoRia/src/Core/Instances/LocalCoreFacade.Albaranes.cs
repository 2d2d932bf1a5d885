/*
 * Forwards operations for CRM opportunity class 4 and class 5 entries and their sub-entries,
 * first-level cost structure entries, sales delivery notes and their lines, scale delivery notes,
 * scales and scale sub-directories, Excel import and export, and invoice and delivery-note
 * archives to per-area controllers, returning their results unchanged. Each controller accessor
 * looks up a fixed string key in controllersInstances. On first use it builds the controller from
 * dataBaseAccess and commonAttributes and stores it under that key, so later calls through this
 * facade reuse one instance per key. The forwarding methods do no checks of their own, so
 * validation, locking and persistence rules are those of the controller they reach. Some create
 * methods build the entity directly with its parameterless constructor, and others ask a
 * controller to build it.
 */
using System;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using Aspose.Words;
using VelvoRia.Core.Util.Estructuras;
using VelvoRia.Core.GestionComercial;
using VelvoRia.Core.Util.Gestion;
using VelvoRia.Core.ImportarExportarDatos.Excel;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Gestion;
using VelvoRia.Core.Estructuras;
using VelvoRia.Core.CRM;

namespace VelvoRia.Core.Instances {
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable {
        #region ... Métodos ...

        /// <summary>
        /// Hands the entity and the bUpdate flag to the CRM opportunities controller untouched and
        /// returns its LockingResult as is. What bUpdate selects, and how a lock conflict is
        /// reported, are decided by that controller.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase4(CrmOportunidadesClase4 crmOportunidadesClase4, bool bUpdate) {
            return getCrmOportunidadesController().lockCrmOportunidadesClase4(crmOportunidadesClase4, bUpdate);
        }


        /// <summary>
        /// The search text and the row count go to the controller unchanged, so any matching and
        /// row limiting happen there.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4> readCrmOportunidadesClase4(string searchText, int rows) {
            return getCrmOportunidadesController().readCrmOportunidadesClase4(searchText, rows);
        }
        /// <summary>
        /// Count partner of ReadCrmOportunidadesClase4SubPagination below. When paging, pass the
        /// same searchText, clase and activo to both calls so the total agrees with the pages
        /// returned.
        /// </summary>
        public int CountOportunidadesClase4SubByFiltroAndEstado(string searchText, long clase, bool activo) {
            return getCrmOportunidadesController().CountOportunidadesClase4SubByFiltroAndEstado(searchText, clase, activo);
        }

        /// <summary>
        /// begin and end are forwarded without adjustment. Whether end is inclusive, exclusive or a
        /// count is therefore whatever the controller uses.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> ReadCrmOportunidadesClase4SubPagination(string searchText, long clase, bool activo, int begin, int end) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase4SubPagination(searchText, clase, activo, begin, end);
        }
        /// <summary>
        /// Filters only by the parent class code. No search text reaches the controller from this
        /// entry point.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> ReadCrmOportunidadesClase4SubActivos(long clase) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase4SubActivos(clase);
        }
        /// <summary>
        /// A sub-entry is addressed by the pair of parent class code and its own code, passed to
        /// the controller in that order.
        /// </summary>
        public CrmOportunidadesClase4Sub ReadCrmOportunidadesClase4Sub(long codigoClase, long codigo) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase4Sub(codigoClase, codigo);
        }
        /// <summary>
        /// Asks the controller for the new instance instead of calling a constructor. Any defaults
        /// the controller applies are therefore included, unlike the sales delivery note and scale
        /// create methods further down.
        /// </summary>
        public CrmOportunidadesClase4Sub createCrmOportunidadesClase4Sub() {
            return getCrmOportunidadesController().createCrmOportunidadesClase4Sub();
        }
        /// <summary>
        /// Checks by the composite key (clase4, subClase4), the same pair taken by the two-argument
        /// read and delete overloads for this entity.
        /// </summary>
        public bool existsCrmOportunidadesClase4Sub(long clase4, long subClase4) {
            return getCrmOportunidadesController().existsCrmOportunidadesClase4Sub(clase4, subClase4);
        }
        /// <summary>
        /// Takes the same kind of key pair as ReadCrmOportunidadesClase4Sub above but differs only
        /// in letter case. It reaches a different controller method, so changing one does not
        /// change the other.
        /// </summary>
        public CrmOportunidadesClase4Sub readCrmOportunidadesClase4Sub(long clase4, long subClase4) {
            return getCrmOportunidadesController().readCrmOportunidadesClase4Sub(clase4, subClase4);
        }
        /// <summary>
        /// Counts with the search text alone, without class or active filters. It pairs with
        /// readCrmOportunidadesClase4SubByFilterPagination just below, not with the Clase4Sub
        /// pagination above.
        /// </summary>
        public int countCrmOportunidadesClase4SubByFilter(string searchText) {
            return getCrmOportunidadesController().countCrmOportunidadesClase4SubByFilter(searchText);
        }
        public BusinessContainer<CrmOportunidadesClase4Sub> readCrmOportunidadesClase4SubByFilterPagination(string searchText, int begin, int end) {
            return getCrmOportunidadesController().readCrmOportunidadesClase4SubByFilterPagination(searchText, begin, end);
        }
        /// <summary>
        /// Update and write both forward the whole entity object. Which one inserts and which one
        /// modifies an existing row is settled inside the controller.
        /// </summary>
        public void updateCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub) {
            getCrmOportunidadesController().updateCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub);
        }
        public void writeCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub) {
            getCrmOportunidadesController().writeCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub);
        }
        /// <summary>
        /// Key-based delete overload. The overload below takes the entity itself and leaves key
        /// extraction to the controller.
        /// </summary>
        public void deleteCrmOportunidadesClase4Sub(long clase4, long subClase4)  {
            getCrmOportunidadesController().deleteCrmOportunidadesClase4Sub(clase4, subClase4);
        }
        public void deleteCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub) {
            getCrmOportunidadesController().deleteCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub);
        }
        /// <summary>
        /// Same locking contract as the class 4 lock above, applied to a single sub-entry object.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase4Sub(CrmOportunidadesClase4Sub crmOportunidadesClase4Sub, bool bUpdate) {
            return getCrmOportunidadesController().lockCrmOportunidadesClase4Sub(crmOportunidadesClase4Sub, bUpdate);
        }
        /// <summary>
        /// Free-text lookup limited by rows. C# picks this overload over the (long, long) one
        /// purely from the argument types.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase4Sub> readCrmOportunidadesClase4Sub(string searchText, int rows) {
            return getCrmOportunidadesController().readCrmOportunidadesClase4Sub(searchText, rows);
        }

        /// <summary>
        /// The public name starts in lower case but calls the controller's
        /// CountOportunidadesClase5ByFiltroAndEstado. A rename on either side has to be matched on
        /// the other.
        /// </summary>
        public int countOportunidadesClase5ByFiltroAndEstado(string searchText, bool activo) {
            return getCrmOportunidadesController().CountOportunidadesClase5ByFiltroAndEstado(searchText, activo);
        }
        /// <summary>
        /// Paged partner of the count above. Pass the same searchText and activo to both calls so
        /// page totals agree.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5Pagination(string searchText, bool activo, int begin, int end) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5Pagination(searchText, activo, begin, end);
        }
        /// <summary>
        /// Returns only entries the controller treats as active. No search text or paging is
        /// applied at this level.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5Activos() {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5Activos();
        }
        /// <summary>
        /// One of three readCrmOportunidadesClase5 overloads, and the only one that reaches the
        /// controller's upper-case ReadCrmOportunidadesClase5. The (long, string) and (string, int)
        /// overloads call other controller methods.
        /// </summary>
        public CrmOportunidadesClase5 readCrmOportunidadesClase5(long codigo) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5(codigo);
        }
        /// <summary>
        /// Both code and description are passed as strings. How they are matched, and what comes
        /// back when nothing matches, is left to the controller.
        /// </summary>
        public CrmOportunidadesClase5 ReadCrmOportunidadesClase5ByCodDesc(string codigo, string descripcion) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5ByCodDesc(codigo, descripcion);
        }
        public CrmOportunidadesClase5 createCrmOportunidadesClase5() {
            return getCrmOportunidadesController().createCrmOportunidadesClase5();
        }
        /// <summary>
        /// The existence check uses the id together with nombre. The delete and read overloads that
        /// take (long, string) use this same pair.
        /// </summary>
        public bool existsCrmOportunidadesClase5(long idOportunidadClase5, string nombre) {
            return getCrmOportunidadesController().existsCrmOportunidadesClase5(idOportunidadClase5, nombre);
        }
        public CrmOportunidadesClase5 readCrmOportunidadesClase5(long idOportunidadClase5, string nombre) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5(idOportunidadClase5, nombre);
        }
        /// <summary>
        /// Count partner of readCrmOportunidadesClase5ByFilterPagination below. It filters by text
        /// only, with no active flag.
        /// </summary>
        public int countCrmOportunidadesClase5ByFilter(string searchText) {
            return getCrmOportunidadesController().countCrmOportunidadesClase5ByFilter(searchText);
        }
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5ByFilterPagination(string searchText,int begin, int end) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5ByFilterPagination(searchText, begin, end);
        }
        /// <summary>
        /// As with the other entities here, update and write both forward the full object, and the
        /// controller decides how they differ.
        /// </summary>
        public void updateCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5) {
            getCrmOportunidadesController().updateCrmOportunidadesClase5(crmOportunidadesClase5);
        }
        public void writeCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5) {
            getCrmOportunidadesController().writeCrmOportunidadesClase5(crmOportunidadesClase5);
        }
        public void deleteCrmOportunidadesClase5(long idOportunidadClase5, string nombre)  {
            getCrmOportunidadesController().deleteCrmOportunidadesClase5(idOportunidadClase5, nombre);
        }
        public void deleteCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5) {
            getCrmOportunidadesController().deleteCrmOportunidadesClase5(crmOportunidadesClase5);
        }
        /// <summary>
        /// Returns the controller's LockingResult unchanged. bUpdate is passed through without
        /// interpretation.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase5(CrmOportunidadesClase5 crmOportunidadesClase5, bool bUpdate) {
            return getCrmOportunidadesController().lockCrmOportunidadesClase5(crmOportunidadesClase5, bUpdate);
        }
        public BusinessContainer<CrmOportunidadesClase5> readCrmOportunidadesClase5(string searchText, int rows) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5(searchText, rows);
        }

        /// <summary>
        /// Count partner of ReadCrmOportunidadesClase5SubPagination. Keep searchText, clase and
        /// activo identical between the two calls when paging.
        /// </summary>
        public int CountOportunidadesClase5SubByFiltroAndEstado(string searchText, long clase, bool activo) {
            return getCrmOportunidadesController().CountOportunidadesClase5SubByFiltroAndEstado(searchText, clase, activo);
        }
        public BusinessContainer<CrmOportunidadesClase5Sub> ReadCrmOportunidadesClase5SubPagination(string searchText, long clase, bool activo, int begin, int end) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5SubPagination(searchText, clase, activo, begin, end);
        }
        /// <summary>
        /// Lists the active sub-entries under one parent class code. There is no text filter or
        /// paging.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> ReadCrmOportunidadesClase5SubActivos(long clase) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5SubActivos(clase);
        }
        public CrmOportunidadesClase5Sub ReadCrmOportunidadesClase5Sub(long codigoClase, long codigo) {
            return getCrmOportunidadesController().ReadCrmOportunidadesClase5Sub(codigoClase, codigo);
        }
        public CrmOportunidadesClase5Sub createCrmOportunidadesClase5Sub() {
            return getCrmOportunidadesController().createCrmOportunidadesClase5Sub();
        }
        /// <summary>
        /// The existence check is keyed by the (clase5, subClase5) pair, the same order the read
        /// and delete overloads take.
        /// </summary>
        public bool existsCrmOportunidadesClase5Sub(long clase5, long subClase5) {
            return getCrmOportunidadesController().existsCrmOportunidadesClase5Sub(clase5, subClase5);
        }
        public CrmOportunidadesClase5Sub readCrmOportunidadesClase5Sub(long clase5, long subClase5) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5Sub(clase5, subClase5);
        }
        public int countCrmOportunidadesClase5SubByFilter(string searchText) {
            return getCrmOportunidadesController().countCrmOportunidadesClase5SubByFilter(searchText);
        }
        /// <summary>
        /// The parameter list wraps across two lines. begin and end still go straight to the
        /// controller without adjustment.
        /// </summary>
        public BusinessContainer<CrmOportunidadesClase5Sub> readCrmOportunidadesClase5SubByFilterPagination(string searchText,
            int begin, int end) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5SubByFilterPagination(searchText, begin, end);
        }
        public void updateCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub) {
            getCrmOportunidadesController().updateCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub);
        }
        public void writeCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub) {
            getCrmOportunidadesController().writeCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub);
        }
        /// <summary>
        /// Key-based delete. The next overload deletes by entity object instead.
        /// </summary>
        public void deleteCrmOportunidadesClase5Sub(long clase5, long subClase5) {
            getCrmOportunidadesController().deleteCrmOportunidadesClase5Sub(clase5, subClase5);
        }
        public void deleteCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub) {
            getCrmOportunidadesController().deleteCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub);
        }
        /// <summary>
        /// Same lock contract as every other lock method in this class: the arguments are forwarded
        /// and the result returned as is.
        /// </summary>
        public LockingResult lockCrmOportunidadesClase5Sub(CrmOportunidadesClase5Sub crmOportunidadesClase5Sub, bool bUpdate) {
            return getCrmOportunidadesController().lockCrmOportunidadesClase5Sub(crmOportunidadesClase5Sub, bUpdate);
        }
        public BusinessContainer<CrmOportunidadesClase5Sub> readCrmOportunidadesClase5Sub(string searchText, int rows) {
            return getCrmOportunidadesController().readCrmOportunidadesClase5Sub(searchText, rows);
        }
        /* Fin CRM Oportunidades */

        public EstructurasController getEstructurasController() 
        {
            // Held as object so both branches can assign to it. The cast at the end gives callers
            // the concrete controller type.
            object controller;
            // The first call under this key builds the controller, and every later call gets the
            // stored instance back. Any state that controller keeps lasts as long as
            // controllersInstances holds it.
            if (controllersInstances.Contains("EstructurasController")) {
                controller = controllersInstances["EstructurasController"];
            }
            else {
                // Built from the same dataBaseAccess and commonAttributes objects that are handed
                // to every other controller constructed in this file.
                controller = new EstructurasController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("EstructurasController", controller);
            }

            // If something other than an EstructurasController were ever stored under this key,
            // the cast would throw InvalidCastException.
            return (EstructurasController)controller;
        }

        #region ... GastosEstructuraN1 ...

        /// <summary>
        /// Crea una instancai de GastosEstructuraN1
        /// </summary>
        public GastosEstructuraN1 createGastosEstructuraN1() {
            // Creation goes through the structures controller rather than a direct constructor
            // call, so any initial values come from that controller.
            return getEstructurasController().createGastosEstructuraN1();
        }
        /// <summary>
        /// First-level entries are keyed by the single string codPrimerNivel, which the read and
        /// delete methods below also use.
        /// </summary>
        public bool existsGastosEstructuraN1(string codPrimerNivel) {
            return getEstructurasController().existsGastosEstructuraN1(codPrimerNivel);
        }
        public GastosEstructuraN1 readGastosEstructuraN1(string codPrimerNivel) {
            return getEstructurasController().readGastosEstructuraN1(codPrimerNivel);
        }
        /// <summary>
        /// Returns a jagged string array of matching rows rather than entity objects. The
        /// controller decides the row and column layout and applies the rows limit.
        /// </summary>
        public string[][] getGastosEstructuraN1ByDesc(string searchText, int rows) {
            return getEstructurasController().getGastosEstructuraN1ByDesc(searchText, rows);
        }
        /// <summary>
        /// Update and write forward the whole entity. Which one creates a record and which one
        /// changes an existing one is the controller's choice.
        /// </summary>
        public void updateGastosEstructuraN1(GastosEstructuraN1 gastosEstructuraN1) {
            getEstructurasController().updateGastosEstructuraN1(gastosEstructuraN1);
        }
        public void writeGastosEstructuraN1(GastosEstructuraN1 gastosEstructuraN1) {
            getEstructurasController().writeGastosEstructuraN1(gastosEstructuraN1);
        }
        public void deleteGastosEstructuraN1(string codPrimerNivel) {
            getEstructurasController().deleteGastosEstructuraN1(codPrimerNivel);
        }

        /// <summary>
        /// Reads the second-level entries belonging to one first-level code and returns them as a
        /// container.
        /// </summary>
        public BusinessContainer<GastosEstructuraN2> readGastosEstructuraN2(string codPrimerNivel) {
            return getEstructurasController().readGastosEstructuraN2(codPrimerNivel);
        }
        #endregion

        #region ... AlbaranDeVenta ...

        /// <summary>
        /// Same lazy, cached lookup as the other controller accessors, using its own key. The key
        /// string must be identical in the Contains, indexer and Add calls, or a new controller
        /// would be built on each call and Add would be attempted again.
        /// </summary>
        public AlbaranDeVentaController getAlbaranDeVentaController() {
            object controller;
            if(controllersInstances.Contains("AlbaranDeVentaController")) {
                controller = controllersInstances["AlbaranDeVentaController"];
            }
            else {
                controller = new AlbaranDeVentaController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("AlbaranDeVentaController", controller);
            }

            return (AlbaranDeVentaController)controller;
        }
        #region AlbaranDeVenta

        /// <summary>
        ///  Crea una instancia de AlbaranDeVenta
        /// </summary>
        public AlbaranDeVenta createAlbaranDeVenta() {
            // Built directly with the parameterless constructor, so no controller is created or
            // consulted. Any defaults come only from AlbaranDeVenta itself.
            return new AlbaranDeVenta();
        }

        /// <summary>
        /// A sales delivery note is identified by company code plus note number. The read and
        /// key-based delete methods take the same pair.
        /// </summary>
        public bool existsAlbaranDeVenta(string codEmpresa, long nroAlbaran) {
            return getAlbaranDeVentaController().existsAlbaranDeVenta(codEmpresa, nroAlbaran);
        }

        public AlbaranDeVenta readAlbaranDeVenta(string codEmpresa, long nroAlbaran) {
            return getAlbaranDeVentaController().readAlbaranDeVenta(codEmpresa, nroAlbaran);
        }

        /// <summary>
        /// Returns the lines belonging to the given header object. The controller decides which of
        /// its fields it uses to find them.
        /// </summary>
        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLineas(AlbaranDeVenta albaran) {
            return getAlbaranDeVentaController().readAlbaranDeVentaLineas(albaran);
        }

        /// <summary>
        /// Count partner of readAlbaranDeVentaByFilterPagination below. Use the same searchText in
        /// both calls so paging totals line up.
        /// </summary>
        public int countAlbaranDeVentaByFilter(string searchText) {
            return getAlbaranDeVentaController().countAlbaranDeVentaByFilter(searchText);
        }

        public BusinessContainer<AlbaranDeVenta> readAlbaranDeVentaByFilterPagination(string searchText, int begin, int end) {
            return getAlbaranDeVentaController().readAlbaranDeVentaByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup that returns raw string rows instead of AlbaranDeVenta objects,
        /// capped by rows inside the controller.
        /// </summary>
        public string[][] getAlbaranDeVentaByDesc(string searchText, int rows) {
            return getAlbaranDeVentaController().getAlbaranDeVentaByDesc(searchText, rows);
        }

        public void updateAlbaranDeVenta(AlbaranDeVenta albaranDeVenta) {
            getAlbaranDeVentaController().updateAlbaranDeVenta(albaranDeVenta);
        }

        /// <summary>
        /// This is the header write method this facade exposes. It forwards to the controller's
        /// writeInternalAlbaranDeVenta unchanged.
        /// </summary>
        public void writeInternalAlbaranDeVenta(AlbaranDeVenta albaranDeVenta) {
            getAlbaranDeVentaController().writeInternalAlbaranDeVenta(albaranDeVenta);
        }

        public void deleteAlbaranDeVenta(string codEmpresa, long nroAlbaran) {
            getAlbaranDeVentaController().deleteAlbaranDeVenta(codEmpresa, nroAlbaran);
        }

        /// <summary>
        /// Entity-based delete overload. The one above takes the company and number directly.
        /// </summary>
        public void deleteAlbaranDeVenta(AlbaranDeVenta albaranDeVenta) {
            getAlbaranDeVentaController().deleteAlbaranDeVenta(albaranDeVenta);
        }

        /// <summary>
        /// The LockingResult comes straight from the delivery-note controller, and bUpdate is not
        /// interpreted here.
        /// </summary>
        public LockingResult lockAlbaranDeVenta(AlbaranDeVenta albaranDeVenta, bool bUpdate) {
            return getAlbaranDeVentaController().lockAlbaranDeVenta(albaranDeVenta, bUpdate);
        }

        public BusinessContainer<AlbaranDeVenta> readAlbaranDeVenta(string searchText, int rows) {
            return getAlbaranDeVentaController().readAlbaranDeVenta(searchText, rows);
        }

        /// <summary>
        /// Returns the controller's key rows as a jagged string array. The column meaning is
        /// defined by the controller.
        /// </summary>
        public string[][] getKeysAlbaranDeVenta() {
            return getAlbaranDeVentaController().getKeysAlbaranDeVenta();
        }

        #endregion AlbaranDeVenta

        #region AlbaranDeVentaLinea

        /// <summary>
        /// Crea una instancia de AlbaranDeVentaLinea
        /// </summary>
        public AlbaranDeVentaLinea createAlbaranDeVentaLinea() {
            // Like the header create method, this builds the line directly with its parameterless
            // constructor and bypasses the controller.
            return new AlbaranDeVentaLinea();
        }
        /// <summary>
        /// A line is identified by three parts, company code, note number and line number, in the
        /// same order for the read and delete methods.
        /// </summary>
        public bool existsAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea) {
            return getAlbaranDeVentaController().existsAlbaranDeVentaLinea(codEmpresa, nroAlbaran, nroLinea);
        }

        public AlbaranDeVentaLinea readAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea) {
            return getAlbaranDeVentaController().readAlbaranDeVentaLinea(codEmpresa, nroAlbaran, nroLinea);
        }

        /// <summary>
        /// begin and end are passed to the controller as they are. Slicing and ordering are its
        /// responsibility.
        /// </summary>
        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLineaByFilterPagination(string searchText,
            int begin, int end) {

            return getAlbaranDeVentaController().readAlbaranDeVentaLineaByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Returns string rows for lines matching the text, limited by rows inside the controller.
        /// </summary>
        public string[][] getAlbaranDeVentaLineaByDesc(string searchText, int rows) {
            return getAlbaranDeVentaController().getAlbaranDeVentaLineaByDesc(searchText, rows);
        }

        public void updateAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea) {
            getAlbaranDeVentaController().updateAlbaranDeVentaLinea(albaranDeVentaLinea);
        }

        public void writeAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea) {
            getAlbaranDeVentaController().writeAlbaranDeVentaLinea(albaranDeVentaLinea);
        }

        public void deleteAlbaranDeVentaLinea(string codEmpresa, long nroAlbaran, int nroLinea) {
            getAlbaranDeVentaController().deleteAlbaranDeVentaLinea(codEmpresa, nroAlbaran, nroLinea);
        }

        public void deleteAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea) {
            getAlbaranDeVentaController().deleteAlbaranDeVentaLinea(albaranDeVentaLinea);
        }

        /// <summary>
        /// Locks a single line object. The result and the meaning of bUpdate are those of the
        /// delivery-note controller.
        /// </summary>
        public LockingResult lockAlbaranDeVentaLinea(AlbaranDeVentaLinea albaranDeVentaLinea, bool bUpdate) {
            return getAlbaranDeVentaController().lockAlbaranDeVentaLinea(albaranDeVentaLinea, bUpdate);
        }

        public BusinessContainer<AlbaranDeVentaLinea> readAlbaranDeVentaLinea(string searchText, int rows) {
            return getAlbaranDeVentaController().readAlbaranDeVentaLinea(searchText, rows);
        }

        /// <summary>
        /// Line counterpart of getKeysAlbaranDeVenta, likewise a jagged string array shaped by the
        /// controller.
        /// </summary>
        public string[][] getKeysAlbaranDeVentaLinea() {
            return getAlbaranDeVentaController().getKeysAlbaranDeVentaLinea();
        }

        #endregion AlbaranDeVentaLinea
        #endregion AlbaranDeVenta

        #region ... BasculaAlbaran...
        /// <summary>
        /// Scale delivery-note controller, cached under its own key with the same first-use
        /// construction as the other accessors.
        /// </summary>
        public BasculaAlbaranController getBasculaAlbaranController()
        {
            object controller;
            if (controllersInstances.Contains("BasculaAlbaranController"))
            {
                controller = controllersInstances["BasculaAlbaranController"];
            }
            else
            {
                controller = new BasculaAlbaranController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("BasculaAlbaranController", controller);
            }

            return (BasculaAlbaranController)controller;
        }

        public BasculaAlbaran createBasculaAlbaran()
        {
            // Direct construction. No controller call is made, so nothing is validated or
            // persisted at this point.
            return new BasculaAlbaran();
        }

        /// <summary>
        /// Validation exposed as a separate call. Nothing in the update and write methods below
        /// invokes it, so callers who need the check must call it themselves.
        /// </summary>
        public bool isValidBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            return getBasculaAlbaranController().isValidBasculaAlbaran(basculaAlbaran);
        }

        /// <summary>
        /// A scale delivery note is keyed by four values, codigo, codSubdirectorio, numero and
        /// tipo. The read and key-based delete methods take them in the same order.
        /// </summary>
        public bool existsBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo)
        {
            return getBasculaAlbaranController().existsBasculaAlbaran(codigo, codSubdirectorio, numero, tipo);
        }

        public BasculaAlbaran readBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo) {
            return getBasculaAlbaranController().readBasculaAlbaran(codigo, codSubdirectorio, numero, tipo);
        }

        /// <summary>
        /// Count partner of readBasculaAlbaranByFilterPagination below. Pass the same searchText to
        /// both.
        /// </summary>
        public int countBasculaAlbaranByFilter(string searchText)
        {
            return getBasculaAlbaranController().countBasculaAlbaranByFilter(searchText);
        }

        public BusinessContainer<BasculaAlbaran> readBasculaAlbaranByFilterPagination(string searchText, int begin, int end)
        {
            return getBasculaAlbaranController().readBasculaAlbaranByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Update and write forward the full object, and the controller decides which one inserts.
        /// </summary>
        public void updateBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            getBasculaAlbaranController().updateBasculaAlbaran(basculaAlbaran);
        }

        public void writeBasculaAlbaran(BasculaAlbaran basculaAlbaran)
        {
            getBasculaAlbaranController().writeBasculaAlbaran(basculaAlbaran);
        }

        public void deleteBasculaAlbaran(string codigo, string codSubdirectorio, long numero, string tipo)
        {
            getBasculaAlbaranController().deleteBasculaAlbaran(codigo, codSubdirectorio, numero, tipo);
        }

        public void deleteBasculaAlbaran(BasculaAlbaran basculaAlbaran) {
            getBasculaAlbaranController().deleteBasculaAlbaran(basculaAlbaran);
        }

        /// <summary>
        /// The lock result is returned from the scale delivery-note controller unchanged.
        /// </summary>
        public LockingResult lockBasculaAlbaran(BasculaAlbaran basculaAlbaran, bool bUpdate)
        {
            return getBasculaAlbaranController().lockBasculaAlbaran(basculaAlbaran, bUpdate);
        }

        public BusinessContainer<BasculaAlbaran> readBasculaAlbaran(string searchText, int rows)
        {
            return getBasculaAlbaranController().readBasculaAlbaran(searchText, rows);
        }
        #endregion 

        #region  ... BasculaController ...
        /// <summary>
        /// This one cached controller serves the scale methods, the scale sub-directory methods and
        /// the sub-directory and plant lookups further down.
        /// </summary>
        public BasculaController getBasculaController() {
            object controller;
            if (controllersInstances.Contains("BasculaController")) {
                controller = controllersInstances["BasculaController"];
            } else {
                controller = new BasculaController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("BasculaController", controller);
            }

            return (BasculaController)controller;
        }

        public Bascula createBascula() {
            // Built with the parameterless constructor, without going through the controller.
            return new Bascula();
        }

        /// <summary>
        /// Entity overload of the existence check. The string overload below checks by scale code
        /// alone.
        /// </summary>
        public bool existsBascula(Bascula bascula) {
            return getBasculaController().existsBascula(bascula);
        }
        public bool existsBascula(string codBascula) {
            return getBasculaController().existsBascula(codBascula);
        }

        public Bascula readBascula(string codBascula) {
            return getBasculaController().readBascula(codBascula);
        }

        public void updateBascula(Bascula bascula) {
            getBasculaController().updateBascula(bascula);
        }

        public void writeBascula(Bascula bascula) {
            getBasculaController().writeBascula(bascula);
        }

        public void deleteBascula(string codBascula) {
            getBasculaController().deleteBascula(codBascula);
        }

        public void deleteBascula(Bascula objBascula) {
            getBasculaController().deleteBascula(objBascula);
        }

        /// <summary>
        /// Lists the scales of one type. The tipo string is passed to the controller without
        /// checks.
        /// </summary>
        public BusinessContainer<Bascula> readBasculasTipo(string tipo) {
            return getBasculaController().readBasculasTipo(tipo);
        }

        public BusinessContainer<Bascula> readBasculas(string searchText, int rows) {
            return getBasculaController().readBasculas(searchText, rows);
        }

        /// <summary>
        /// Forwards the scale and bUpdate and returns the controller's LockingResult as is.
        /// </summary>
        public LockingResult lockBascula(Bascula objBasculaParam, bool bUpdate) {
            return getBasculaController().lockBascula(objBasculaParam, bUpdate);
        }

        /// <summary>
        /// Paged read. Pair it with countBascula below using the same searchText so the total
        /// matches the pages.
        /// </summary>
        public BusinessContainer<Bascula> readBasculaPagination(string searchText, int begin, int end) {
            return getBasculaController().readBasculaPagination(searchText, begin, end);
        }
        public int countBascula(string searchText) {
            return getBasculaController().countBascula(searchText);
        }
        #endregion

        #region BasculaSub
        public BasculaSub createBasculaSub() {
            // Built directly with the parameterless constructor. Persistence still goes through
            // the scale controller.
            return new BasculaSub();
        }

        /// <summary>
        /// A sub-directory is keyed by scale code plus sub-directory code. The read and key-based
        /// delete methods take the same pair.
        /// </summary>
        public bool existsBasculaSub(string codigo, string codSubdirectorio) {
            return getBasculaController().existsBasculaSub(codigo, codSubdirectorio);
        }

        public BasculaSub readBasculaSub(string codigo, string codSubdirectorio) {
            return getBasculaController().readBasculaSub(codigo, codSubdirectorio);
        }

        /// <summary>
        /// As elsewhere, update and write forward the whole object, and the scale controller
        /// decides how they differ.
        /// </summary>
        public void updateBasculaSub(BasculaSub basculaSub) {
            getBasculaController().updateBasculaSub(basculaSub);
        }

        public void writeBasculaSub(BasculaSub basculaSub) {
            getBasculaController().writeBasculaSub(basculaSub);
        }

        public void deleteBasculaSub(string codigo, string codSubdirectorio) {
            getBasculaController().deleteBasculaSub(codigo, codSubdirectorio);
        }

        public void deleteBasculaSub(BasculaSub basculaSub) {
            getBasculaController().deleteBasculaSub(basculaSub);
        }

        /// <summary>
        /// Locks one sub-directory through the scale controller and returns its result unchanged.
        /// </summary>
        public LockingResult lockBasculaSub(BasculaSub basculaSub, bool bUpdate) {
            return getBasculaController().lockBasculaSub(basculaSub, bUpdate);
        }

        public BusinessContainer<BasculaSub> readBasculaSub(string searchText, int rows) {
            return getBasculaController().readBasculaSub(searchText, rows);
        }
        #endregion

        /// <summary>
        /// Returns all sub-directories for the given scale. The overload below narrows them by
        /// tipo.
        /// </summary>
        public BusinessContainer<BasculaSub> readBasculaSubDirectorios(Bascula bascula) {
            return getBasculaController().readBasculaSubDirectorios(bascula);
        }

        public BusinessContainer<BasculaSub> readBasculaSubDirectorios(Bascula bascula, string tipo) {
            return getBasculaController().readBasculaSubDirectorios(bascula, tipo);
        }

        /// <summary>
        /// Takes the origin scale code and origin sub-directory code and returns a single string
        /// produced by the scale controller.
        /// </summary>
        public string readCCPlanta(string codBasculaOri, string codSubDOri) {
            return getBasculaController().readCCPlanta(codBasculaOri, codSubDOri);
        }

        #region ... ImportarExportarExcel ...

        /// <summary>
        /// Excel controller accessor, following the same key, cache and first-use construction
        /// pattern as the other accessors.
        /// </summary>
        public ImportarExportarExcelController
            getImportarExportarExcelController() {
            object controller;
            if (controllersInstances.Contains("ImportarExportarExcelController")) {
                controller = controllersInstances["ImportarExportarExcelController"];
            } else {
                controller = new
                ImportarExportarExcelController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("ImportarExportarExcelController", controller);
            }
            return (ImportarExportarExcelController)controller;
        }

        /// <summary>
        /// Returns the exported file as a byte array. Both entidad and tipoArchivo are passed on
        /// without checks, so unsupported values are handled, or rejected, by the controller.
        /// </summary>
        public Byte[] exportarExcel(string entidad, string tipoArchivo) {
            return getImportarExportarExcelController().exportarExcel(entidad, tipoArchivo);
        }

        /// <summary>
        /// Imports from the file at path for the named entity and returns the controller's
        /// EstadoImportarExcel result unchanged.
        /// </summary>
        public EstadoImportarExcel importarExcel(string entidad, string path) {
            return getImportarExportarExcelController().importarExcel(entidad, path);
        }

        #endregion ... ImportarExportarExcel ...

        #region ... ArchivoFacturasAlbaranesController ...

        /// <summary>
        /// Archive controller accessor, cached under its own key like the others.
        /// </summary>
        public ArchivoFacturasAlbaranesController getArchivoFacturasAlbaranesController() {
            object controller;
            if (controllersInstances.Contains("ArchivoFacturasAlbaranesController")) {
                controller = controllersInstances["ArchivoFacturasAlbaranesController"];
            } else {
                controller = new ArchivoFacturasAlbaranesController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("ArchivoFacturasAlbaranesController", controller);
            }

            return (ArchivoFacturasAlbaranesController)controller;
        }
        /// <summary>
        /// Crea una instancia de ArchivoFacturasAlbaranes
        /// </summary>
        public ArchivoFacturasAlbaranes createArchivoFacturasAlbaranes() {
            // Unlike the delivery-note and scale create methods, this asks the controller to build
            // the instance.
            return getArchivoFacturasAlbaranesController().createArchivoFacturasAlbaranes();
        }

        #endregion

        #endregion ... Métodos ...
    }
}
