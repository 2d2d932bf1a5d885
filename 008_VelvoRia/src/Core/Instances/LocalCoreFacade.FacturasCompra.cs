/*
 * Exposes purchasing operations through one facade: articles, articles per delegation, worker
 * categories, contracts and their cancellations, courses, purchase delivery notes, and purchase
 * invoices with their lines. Each public method forwards its arguments unchanged to a domain
 * controller and returns that controller's result. Controllers come from accessor methods that
 * build one on first use, passing the facade's dataBaseAccess and commonAttributes, and cache it
 * in controllersInstances under a fixed string key, so later calls on the same facade reuse that
 * instance and any state it holds. No method here adds validation, locking or transactions of its
 * own, so results, exceptions and side effects all come from the controllers. Because the class
 * derives from MarshalByRefObject, callers in another application domain can hold a proxy to it
 * and run these calls across that boundary.
 */
using System;
using System.Collections;

namespace VelvoRia.Core.Instances {
    
    internal partial class LocalCoreFacade:MarshalByRefObject, ICore, IDisposable {
        
        /// <summary>
        /// Article operations up to getArticulosByFilter go through the controller returned by
        /// getArticuloController, whose body is not part of this file. The company code and search
        /// text reach the controller exactly as given, and the facade does no trimming, null check
        /// or default.
        /// </summary>
        public BusinessContainer<ImputacionCostos.Ficheros.Articulo> readArticulosByFilter(string codEmpresa, string searchText) {
            return getArticuloController().readArticulosByFilter(codEmpresa, searchText);
        }

        /// <summary>
        /// Returns the decimal cost for one company and article pair exactly as the controller
        /// computes it. The facade adds no rounding or currency handling, so the controller decides
        /// any scale or fallback for an unknown article.
        /// </summary>
        public decimal getPrecioCostoArticulo(string codEmp, string codArt) {
            return getArticuloController().getPrecioCostoArticulo(codEmp, codArt);
        }
        /// <summary>
        /// updateArticulo and writeArticulo both take a complete article object and differ only in
        /// which controller method receives it. The facade does not check whether the article
        /// already exists, so choosing the right one is left to the caller.
        /// </summary>
        public void updateArticulo(ImputacionCostos.Ficheros.Articulo articulo) {
            getArticuloController().updateArticulo(articulo);
        }
        
        public void writeArticulo(ImputacionCostos.Ficheros.Articulo articulo) {
            getArticuloController().writeArticulo(articulo);
        }
        
        /// <summary>
        /// Deletion is by key pair, company code then article code, passed in that order. Swapping
        /// the two strings would target a different record, or none, without any error raised here.
        /// </summary>
        public void deleteArticulo(string eMIBCOD, string aRTCOD) {
            getArticuloController().deleteArticulo(eMIBCOD, aRTCOD);
        }

        /// <summary>
        /// Returns jagged string rows rather than business objects, which is convenient for filling
        /// lists. The number and meaning of the columns in each row are set by the controller.
        /// </summary>
        public string[][] getArticulosByFilter(string codEmpresa, string searchText) {
            return getArticuloController().getArticulosByFilter(codEmpresa, searchText);
        }
        
        /// <summary>
        /// The same lazy accessor pattern is used for every controller in this file. On the first
        /// call the lookup misses, so a controller is built, stored under
        /// "ArticulosDelegacionController" and returned. On the second and later calls the same
        /// object comes back from the cache, so all articles-per-delegation methods on this facade
        /// share one controller.
        /// </summary>
        public ImputacionCostos.Ficheros.ArticulosDelegacionController getArticulosDelegacionController() {
            // Checking the key first prevents a second Add with the same key. It also makes the
            // cast below run only on an object this accessor stored itself.
            if(controllersInstances.Contains("ArticulosDelegacionController")) {
                return ((ImputacionCostos.Ficheros.ArticulosDelegacionController)(controllersInstances["ArticulosDelegacionController"]));
            }
            else {
                // The new controller receives the facade's own dataBaseAccess and commonAttributes
                // references. This means it works against the same database access object as every
                // other controller created by this facade.
                ImputacionCostos.Ficheros.ArticulosDelegacionController newInstance = new ImputacionCostos.Ficheros.ArticulosDelegacionController(dataBaseAccess, commonAttributes);
                // The controller is registered before it is returned, so the next call takes the
                // cached branch instead of building another one.
                controllersInstances.Add("ArticulosDelegacionController", newInstance);
                return newInstance;
            }
        }
        
        /// <summary>
        /// Object creation is left to the controller, so callers receive whatever initial state it
        /// supplies, rather than a bare constructor result.
        /// </summary>
        public ImputacionCostos.Ficheros.ArticulosDelegacion createArticulosDelegacion() {
            return getArticulosDelegacionController().createArticulosDelegacion();
        }
        
        /// <summary>
        /// A delegation article is identified by four values: company, article, client number and
        /// delegation. exists, read and delete all take them in this same order.
        /// </summary>
        public bool existsArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion) {
            return getArticulosDelegacionController().existsArticulosDelegacion(empresa, articulo, cliente, delegacion);
        }
        
        public ImputacionCostos.Ficheros.ArticulosDelegacion readArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion) {
            return getArticulosDelegacionController().readArticulosDelegacion(empresa, articulo, cliente, delegacion);
        }
        
        public void updateArticulosDelegacion(ImputacionCostos.Ficheros.ArticulosDelegacion articulosDelegacion) {
            getArticulosDelegacionController().updateArticulosDelegacion(articulosDelegacion);
        }
        
        public void writeArticulosDelegacion(ImputacionCostos.Ficheros.ArticulosDelegacion articulosDelegacion) {
            getArticulosDelegacionController().writeArticulosDelegacion(articulosDelegacion);
        }
        
        /// <summary>
        /// There are two delete routes: this one by the four-part key, and the overload below by
        /// the object itself. Both reach the same controller.
        /// </summary>
        public void deleteArticulosDelegacion(string empresa, string articulo, int cliente, string delegacion) {
            getArticulosDelegacionController().deleteArticulosDelegacion(empresa, articulo, cliente, delegacion);
        }
        
        public void deleteArticulosDelegacion(ImputacionCostos.Ficheros.ArticulosDelegacion articulosDelegacion) {
            getArticulosDelegacionController().deleteArticulosDelegacion(articulosDelegacion);
        }
        
        /// <summary>
        /// Forwards a lock request with the bUpdate flag and returns the controller's LockingResult
        /// unchanged. The facade neither retries nor releases the lock, so any unlock step is up to
        /// the caller or the controller.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockArticulosDelegacion(ImputacionCostos.Ficheros.ArticulosDelegacion articulosDelegacion, bool bUpdate) {
            return getArticulosDelegacionController().lockArticulosDelegacion(articulosDelegacion, bUpdate);
        }
        
        /// <summary>
        /// The rows value is passed through as given. Any limit or meaning for zero or negative
        /// values is decided by the controller.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.ArticulosDelegacion> readArticulosDelegacion(string searchText, int rows) {
            return getArticulosDelegacionController().readArticulosDelegacion(searchText, rows);
        }

        /// <summary>
        /// Filters only by client number and delegation code, so the result can span every article
        /// and company matching that pair.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.ArticulosDelegacion> readArticulosDelegacionByClienteDeleg(int codCliente, string codDeleg) {
            return getArticulosDelegacionController().readArticulosDelegacionByClienteDeleg(codCliente, codDeleg);
        }
        public string[][] getKeysArticulosDelegacion() {
            return getArticulosDelegacionController().getKeysArticulosDelegacion();
        }
        /// <summary>
        /// All six selectors arrive as strings, including the client code, which the key-based
        /// methods above take as an int. Any conversion happens in the controller.
        /// </summary>
        public void copiarArticulo(string sEmpresa, string sDelegacion, string sCliente, string sParametro1, string sParametro2, string sCondicion) {
            getArticulosDelegacionController().copiarArticulo(sEmpresa, sDelegacion, sCliente, sParametro1, sParametro2, sCondicion);
        }
        
        /// <summary>
        /// Takes the same six selectors as copiarArticulo plus the decimal discount to apply, and
        /// forwards them in the same order.
        /// </summary>
        public void actualizarDescuento(string sEmpresa, string sDelegacion, string sCliente, string sParametro1, string sParametro2, string sCondicion, decimal dDescuento) {
            getArticulosDelegacionController().actualizarDescuento(sEmpresa, sDelegacion, sCliente, sParametro1, sParametro2, sCondicion, dDescuento);
        }
        
        /// <summary>
        /// Lazy accessor for the worker category controller, cached under
        /// "CategoriaTrabajadorController". It uses the same build-on-first-use steps and the same
        /// shared constructor arguments as the accessor above.
        /// </summary>
        public ImputacionCostos.Ficheros.CategoriaTrabajadorController getCategoriaTrabajadorController() {
            if(controllersInstances.Contains("CategoriaTrabajadorController")) {
                return ((ImputacionCostos.Ficheros.CategoriaTrabajadorController)(controllersInstances["CategoriaTrabajadorController"]));
            }
            else {
                ImputacionCostos.Ficheros.CategoriaTrabajadorController newInstance = new ImputacionCostos.Ficheros.CategoriaTrabajadorController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("CategoriaTrabajadorController", newInstance);
                return newInstance;
            }
        }
        
        public ImputacionCostos.Ficheros.CategoriaTrabajador createCategoriaTrabajador() {
            return getCategoriaTrabajadorController().createCategoriaTrabajador();
        }
        
        /// <summary>
        /// existsCategoriaTrabajador has two overloads: one takes a whole category object and the
        /// next takes only its code. Each goes to the matching controller overload.
        /// </summary>
        public bool existsCategoriaTrabajador(ImputacionCostos.Ficheros.CategoriaTrabajador categoriaTrabajador) {
            return getCategoriaTrabajadorController().existsCategoriaTrabajador(categoriaTrabajador);
        }
        
        public bool existsCategoriaTrabajador(string codigo) {
            return getCategoriaTrabajadorController().existsCategoriaTrabajador(codigo);
        }
        
        public ImputacionCostos.Ficheros.CategoriaTrabajador readCategoriaTrabajador(string codigo) {
            return getCategoriaTrabajadorController().readCategoriaTrabajador(codigo);
        }
        
        /// <summary>
        /// Categories can be read by code and description together, or by description alone in the
        /// next method. The matching rules for description text belong to the controller.
        /// </summary>
        public ImputacionCostos.Ficheros.CategoriaTrabajador readCategoriaTrabajadorByCodeDesc(string codigo, string description) {
            return getCategoriaTrabajadorController().readCategoriaTrabajadorByCodeDesc(codigo, description);
        }
        
        public ImputacionCostos.Ficheros.CategoriaTrabajador readCategoriaTrabajadorByDesc(string description) {
            return getCategoriaTrabajadorController().readCategoriaTrabajadorByDesc(description);
        }
        
        public void updateCategoriaTrabajador(ImputacionCostos.Ficheros.CategoriaTrabajador categoriaTrabajador) {
            getCategoriaTrabajadorController().updateCategoriaTrabajador(categoriaTrabajador);
        }
        
        public void writeCategoriaTrabajador(ImputacionCostos.Ficheros.CategoriaTrabajador categoriaTrabajador) {
            getCategoriaTrabajadorController().writeCategoriaTrabajador(categoriaTrabajador);
        }
        
        public void deleteCategoriaTrabajador(string codigo) {
            getCategoriaTrabajadorController().deleteCategoriaTrabajador(codigo);
        }
        
        public void deleteCategoriaTrabajador(ImputacionCostos.Ficheros.CategoriaTrabajador categoriaTrabajador) {
            getCategoriaTrabajadorController().deleteCategoriaTrabajador(categoriaTrabajador);
        }
        
        public VelvoRia.Utils.Enums.LockingResult lockCategoriaTrabajador(ImputacionCostos.Ficheros.CategoriaTrabajador categoriaTrabajador, bool bUpdate) {
            return getCategoriaTrabajadorController().lockCategoriaTrabajador(categoriaTrabajador, bUpdate);
        }
        
        /// <summary>
        /// This overload searches by free text with a row count. It differs from the single-record
        /// readCategoriaTrabajador(string) only by the extra int parameter.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.CategoriaTrabajador> readCategoriaTrabajador(string searchText, int rows) {
            return getCategoriaTrabajadorController().readCategoriaTrabajador(searchText, rows);
        }

        public string[][] getKeysCategoriaTrabajador() {
            return getCategoriaTrabajadorController().getKeysCategoriaTrabajador();
        }
        
        /// <summary>
        /// begin and end are forwarded untouched, so whether they are inclusive, zero-based or row
        /// numbers is defined by the controller. countCategoriaTrabajador below takes the same
        /// search text, so a caller can size its page range from it.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.CategoriaTrabajador> readCategoriaTrabajadorPagination(string searchText, int begin, int end) {
            return getCategoriaTrabajadorController().readCategoriaTrabajadorPagination(searchText, begin, end);
        }
        
        public int countCategoriaTrabajador(string searchText) {
            return getCategoriaTrabajadorController().countCategoriaTrabajador(searchText);
        }
        
        /// <summary>
        /// The contracts controller lives in GestionDeCompras and is cached under
        /// "ContratosController". It serves contracts, cancelled contracts, the G7ProCon records
        /// and the supplier comparison report, so all of these share one instance per facade.
        /// </summary>
        public ImputacionCostos.GestionDeCompras.ContratosController getContratosController() {
            if(controllersInstances.Contains("ContratosController")) {
                return ((ImputacionCostos.GestionDeCompras.ContratosController)(controllersInstances["ContratosController"]));
            }
            else {
                ImputacionCostos.GestionDeCompras.ContratosController newInstance = new ImputacionCostos.GestionDeCompras.ContratosController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("ContratosController", newInstance);
                return newInstance;
            }
        }
        
        public ImputacionCostos.GestionDeCompras.Contratos createContratos() {
            return getContratosController().createContratos();
        }
        
        /// <summary>
        /// A contract is identified by five values: contract number, work code, supplier, contract
        /// date and state. exists, read and delete take them in this order.
        /// </summary>
        public bool existsContratos(long contrato, string obra, int proveedor, System.DateTime fechaContrato, string estado) {
            return getContratosController().existsContratos(contrato, obra, proveedor, fechaContrato, estado);
        }
        
        public ImputacionCostos.GestionDeCompras.Contratos readContratos(long contrato, string obra, int proveedor, System.DateTime fechaContrato, string estado) {
            return getContratosController().readContratos(contrato, obra, proveedor, fechaContrato, estado);
        }
        
        public void updateContratos(ImputacionCostos.GestionDeCompras.Contratos contratos) {
            getContratosController().updateContratos(contratos);
        }
        
        public void writeContratos(ImputacionCostos.GestionDeCompras.Contratos contratos) {
            getContratosController().writeContratos(contratos);
        }
        
        public void deleteContratos(long contrato, string obra, int proveedor, System.DateTime fechaContrato, string estado) {
            getContratosController().deleteContratos(contrato, obra, proveedor, fechaContrato, estado);
        }
        
        public void deleteContratos(ImputacionCostos.GestionDeCompras.Contratos contratos) {
            getContratosController().deleteContratos(contratos);
        }
        
        public VelvoRia.Utils.Enums.LockingResult lockContratos(ImputacionCostos.GestionDeCompras.Contratos contratos, bool bUpdate) {
            return getContratosController().lockContratos(contratos, bUpdate);
        }
        
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.GestionDeCompras.Contratos> readContratos(string searchText, int rows) {
            return getContratosController().readContratos(searchText, rows);
        }

        /// <summary>
        /// Asks about a cancelled contract using only the contract number and work code, which is a
        /// narrower key than the five-part contract key above.
        /// </summary>
        public bool existsContratoAnulado(long iCodContrato, string sCodObra) {
            return getContratosController().existsContratoAnulado(iCodContrato, sCodObra);
        }

        public string[][] getKeysContratos() {
            return getContratosController().getKeysContratos();
        }
        
        /// <summary>
        /// Cancelled contracts go through the same contracts controller and are keyed by contract
        /// number, company and article.
        /// </summary>
        public ImputacionCostos.GestionDeCompras.ContratosAnulados createContratosAnulados() {
            return getContratosController().createContratosAnulados();
        }
        
        public bool existsContratosAnulados(long contrato, string empresa, string articulo) {
            return getContratosController().existsContratosAnulados(contrato, empresa, articulo);
        }
        
        public ImputacionCostos.GestionDeCompras.ContratosAnulados readContratosAnulados(long contrato, string empresa, string articulo) {
            return getContratosController().readContratosAnulados(contrato, empresa, articulo);
        }
        
        public void updateContratosAnulados(ImputacionCostos.GestionDeCompras.ContratosAnulados contratosAnulados) {
            getContratosController().updateContratosAnulados(contratosAnulados);
        }
        
        public void writeContratosAnulados(ImputacionCostos.GestionDeCompras.ContratosAnulados contratosAnulados) {
            getContratosController().writeContratosAnulados(contratosAnulados);
        }
        
        public void deleteContratosAnulados(long contrato, string empresa, string articulo) {
            getContratosController().deleteContratosAnulados(contrato, empresa, articulo);
        }
        
        public void deleteContratosAnulados(ImputacionCostos.GestionDeCompras.ContratosAnulados contratosAnulados) {
            getContratosController().deleteContratosAnulados(contratosAnulados);
        }
        
        /// <summary>
        /// Returns G7ProCon records from PresupuestosObra for one contract number, which
        /// anularContrato below then accepts one at a time.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.PresupuestosObra.G7ProCon> readContratosAnularse(long icontrato) {
            return getContratosController().readContratosAnularse(icontrato);
        }

        /// <summary>
        /// Cancellation takes a single G7ProCon record rather than a contract key. The effect on
        /// contract and cancelled-contract data is decided by the controller.
        /// </summary>
        public void anularContrato(VelvoRia.Core.PresupuestosObra.G7ProCon proveedorContratos) {
            getContratosController().anularContrato(proveedorContratos);
        }
        
        public VelvoRia.Utils.Enums.LockingResult lockContratosAnulados(ImputacionCostos.GestionDeCompras.ContratosAnulados contratosAnulados, bool bUpdate) {
            return getContratosController().lockContratosAnulados(contratosAnulados, bUpdate);
        }
        
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.GestionDeCompras.ContratosAnulados> readContratosAnulados(string searchText, int rows) {
            return getContratosController().readContratosAnulados(searchText, rows);
        }

        /// <summary>
        /// Lists the cancelled records for one contract number. readContratosAnulados above instead
        /// searches by text with a row count.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.GestionDeCompras.ContratosAnulados> getContratosAnulados(long icontrato) {
            return getContratosController().getContratosAnulados(icontrato);
        }
        
        public string[][] getKeysContratosAnulados() {
            return getContratosController().getKeysContratosAnulados();
        }

        /// <summary>
        /// Returns a non-generic SortedList for one work and company. The facade does not know or
        /// check the types of its keys and values.
        /// </summary>
        public System.Collections.SortedList getReporteComparativoProveedores(string codObra, string codEmpresa) {
            return getContratosController().getReporteComparativoProveedores(codObra, codEmpresa);
        }

        /// <summary>
        /// Lazy accessor for the course controller, cached under "CursoController". Courses use a
        /// single int code as their key.
        /// </summary>
        public ImputacionCostos.Ficheros.CursoController getCursoController() {
            if(controllersInstances.Contains("CursoController")) {
                return ((ImputacionCostos.Ficheros.CursoController)(controllersInstances["CursoController"]));
            }
            else {
                ImputacionCostos.Ficheros.CursoController newInstance = new ImputacionCostos.Ficheros.CursoController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("CursoController", newInstance);
                return newInstance;
            }
        }
        
        public VelvoRia.Core.ImputacionCostos.Ficheros.Curso createCurso() {
            return getCursoController().createCurso();
        }
        
        public bool existsCurso(int codigo) {
            return getCursoController().existsCurso(codigo);
        }
        
        public VelvoRia.Core.ImputacionCostos.Ficheros.Curso readCurso(int codigo) {
            return getCursoController().readCurso(codigo);
        }
        
        public void updateCurso(VelvoRia.Core.ImputacionCostos.Ficheros.Curso curso) {
            getCursoController().updateCurso(curso);
        }
        
        public void writeCurso(VelvoRia.Core.ImputacionCostos.Ficheros.Curso curso) {
            getCursoController().writeCurso(curso);
        }
        
        public void deleteCurso(int codigo) {
            getCursoController().deleteCurso(codigo);
        }
        
        public void deleteCurso(VelvoRia.Core.ImputacionCostos.Ficheros.Curso curso) {
            getCursoController().deleteCurso(curso);
        }
        
        public VelvoRia.Utils.Enums.LockingResult lockCurso(VelvoRia.Core.ImputacionCostos.Ficheros.Curso curso, bool bUpdate) {
            return getCursoController().lockCurso(curso, bUpdate);
        }
        
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.Curso> readCurso(string searchText, int rows) {
            return getCursoController().readCurso(searchText, rows);
        }

        public string[][] getKeysCurso() {
            return getCursoController().getKeysCurso();
        }
        
        /// <summary>
        /// Course pagination follows the same begin, end and count pairing as worker categories,
        /// with the bounds interpreted by the controller.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.Ficheros.Curso> readCursoPagination(string searchText, int begin, int end) {
            return getCursoController().readCursoPagination(searchText, begin, end);
        }
        
        public int countCurso(string searchText) {
            return getCursoController().countCurso(searchText);
        }
        
        /// <summary>
        /// Reads one course by its int code and a description. How the two are combined is decided
        /// by the controller.
        /// </summary>
        public VelvoRia.Core.ImputacionCostos.Ficheros.Curso readCursoByCodeDesc(int codigo, string description) {
            return getCursoController().readCursoByCodeDesc(codigo, description);
        }
        
        /// <summary>
        /// Lazy accessor for the purchase delivery note controller, cached under
        /// "AlbaranesDeCompraController".
        /// </summary>
        public ImputacionCostos.AlbaranesDeCompraController getAlbaranesDeCompraController() {
            if(controllersInstances.Contains("AlbaranesDeCompraController")) {
                return ((ImputacionCostos.AlbaranesDeCompraController)(controllersInstances["AlbaranesDeCompraController"]));
            }
            else {
                ImputacionCostos.AlbaranesDeCompraController newInstance = new ImputacionCostos.AlbaranesDeCompraController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("AlbaranesDeCompraController", newInstance);
                return newInstance;
            }
        }
        
        public ImputacionCostos.AlbaranesDeCompra createAlbaranesDeCompra() {
            return getAlbaranesDeCompraController().createAlbaranesDeCompra();
        }
        
        /// <summary>
        /// Delivery notes use a five-part key of company, document type, supplier, invoice number
        /// and invoice date. This is the same shape as the purchase invoice key further down.
        /// </summary>
        public bool existsAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getAlbaranesDeCompraController().existsAlbaranesDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        public ImputacionCostos.AlbaranesDeCompra readAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getAlbaranesDeCompraController().readAlbaranesDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        /// <summary>
        /// Returns jagged string rows for a description search limited by rows, as opposed to the
        /// business objects from readAlbaranesDeCompra(searchText, rows).
        /// </summary>
        public string[][] getAlbaranesDeCompraByDesc(string searchText, int rows) {
            return getAlbaranesDeCompraController().getAlbaranesDeCompraByDesc(searchText, rows);
        }
        
        public void updateAlbaranesDeCompra(ImputacionCostos.AlbaranesDeCompra albaranesDeCompra) {
            getAlbaranesDeCompraController().updateAlbaranesDeCompra(albaranesDeCompra);
        }
        
        public void writeAlbaranesDeCompra(ImputacionCostos.AlbaranesDeCompra albaranesDeCompra) {
            getAlbaranesDeCompraController().writeAlbaranesDeCompra(albaranesDeCompra);
        }
        
        public void deleteAlbaranesDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            getAlbaranesDeCompraController().deleteAlbaranesDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        public void deleteAlbaranesDeCompra(ImputacionCostos.AlbaranesDeCompra albaranesDeCompra) {
            getAlbaranesDeCompraController().deleteAlbaranesDeCompra(albaranesDeCompra);
        }
        
        public VelvoRia.Utils.Enums.LockingResult lockAlbaranesDeCompra(ImputacionCostos.AlbaranesDeCompra albaranesDeCompra, bool bUpdate) {
            return getAlbaranesDeCompraController().lockAlbaranesDeCompra(albaranesDeCompra, bUpdate);
        }
        
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.AlbaranesDeCompra> readAlbaranesDeCompra(string searchText, int rows) {
            return getAlbaranesDeCompraController().readAlbaranesDeCompra(searchText, rows);
        }

        public string[][] getKeysAlbaranesDeCompra() {
            return getAlbaranesDeCompraController().getKeysAlbaranesDeCompra();
        }
        
        /// <summary>
        /// Unlike the other accessors, this one caches under "FacturaCompraGlobalesController", not
        /// the type name. Any lookup for this controller has to use that exact string, and whatever
        /// is stored under it must be a FacturaCompraController, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public ImputacionCostos.FacturaCompraController getFacturaCompraController() {
            if(controllersInstances.Contains("FacturaCompraGlobalesController")) {
                return ((ImputacionCostos.FacturaCompraController)(controllersInstances["FacturaCompraGlobalesController"]));
            }
            else {
                ImputacionCostos.FacturaCompraController newInstance = new ImputacionCostos.FacturaCompraController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("FacturaCompraGlobalesController", newInstance);
                return newInstance;
            }
        }
        
        /// <summary>
        /// Creates an empty invoice through the controller. The invoice and line methods that
        /// follow all share the single cached FacturaCompraController.
        /// </summary>
        public ImputacionCostos.FacturaDeCompra createFacturaDeCompra() {
            return getFacturaCompraController().createFacturaDeCompra();
        }
        
        /// <summary>
        /// The invoice key has five parts: company, document type, supplier number, invoice number
        /// and invoice date. exists, read, processRead, readBCtl and processDelete all take them in
        /// this order.
        /// </summary>
        public bool existsFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getFacturaCompraController().existsFacturaDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        public ImputacionCostos.FacturaDeCompra readFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getFacturaCompraController().readFacturaDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        /// <summary>
        /// Takes a container of invoice lines and a company object and returns the controller's
        /// true or false verdict on their cost allocation. The lines are passed by reference, not
        /// copied.
        /// </summary>
        public bool verificarImputacionLineasFacturaCompra(BusinessContainer<ImputacionCostos.FacturaDeCompraLinea> lineas, Comunes.EmpresaBCtl empresa) {
            return getFacturaCompraController().verificarImputacionLineasFacturaCompra(lineas, empresa);
        }

        /// <summary>
        /// The process-prefixed methods return a BusinessResult, while writeFacturaDeCompra,
        /// updateFacturaDeCompra and deleteFacturaDeCompra return nothing. Callers that need an
        /// outcome object must use the process route.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processSaveFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra) {
            return getFacturaCompraController().processSaveFacturaDeCompra(facturaDeCompra);   
        }

        public VelvoRia.Utils.BusinessResult processWriteFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra) {

            return getFacturaCompraController().processWriteFacturaDeCompra(facturaDeCompra);            
        }


        /// <summary>
        /// This is the plain write, which returns void. Any failure surfaces only as an exception
        /// from the controller.
        /// </summary>
        public void writeFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra) {
            getFacturaCompraController().writeFacturaDeCompra(facturaDeCompra);             
        }
        
        /// <summary>
        /// Deletes by the five-part key and reports the outcome as a BusinessResult.
        /// deleteFacturaDeCompra below takes the invoice object and returns nothing.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processDeleteFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getFacturaCompraController().processDeleteFacturaDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
        }
        
        public void deleteFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra) {
            getFacturaCompraController().deleteFacturaDeCompra(facturaDeCompra);
        }
        
        /// <summary>
        /// Passes the invoice and bUpdate flag to the controller's lock and returns its
        /// LockingResult without acting on it.
        /// </summary>
        public VelvoRia.Utils.Enums.LockingResult lockFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra, bool bUpdate) {
            return getFacturaCompraController().lockFacturaDeCompra(facturaDeCompra, bUpdate);
        }
        
        /// <summary>
        /// The facade name drops "De", but the call goes to readFacturasDeCompraGlobales. Companies
        /// and suppliers each arrive as a single string whose format is set by the controller,
        /// along with a date range and a record limit.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompra> readFacturasCompraGlobales(string empresas, string proveedores, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta, int registros) {
            return getFacturaCompraController().readFacturasDeCompraGlobales(empresas, proveedores, nroFactura, fechaDesde, fechaHasta, registros);
        }
        
        /// <summary>
        /// Adds begin and end to the same filters as readFacturasCompraGlobales.
        /// countFacturasCompraGlobales takes the matching filters without a record limit, for
        /// sizing pages.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompra> readFacturasCompraGlobalesPagination(string empresas, string proveedores, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta, int registros, int begin, int end) {
            return getFacturaCompraController().readFacturasCompraGlobalesPagination(empresas, proveedores, nroFactura, fechaDesde, fechaHasta, registros, begin, end);
        }

        /// <summary>
        /// Reads only invoice headers, adding a currency filter and the active user's code to the
        /// global filters, with the same begin and end paging.
        /// </summary>
        public BusinessContainer<ImputacionCostos.FacturaDeCompra> readCabezalFacturasCompraGlobalesPagination(string empresas, string proveedores, string nroFactura, string moneda, System.DateTime fechaDesde, System.DateTime fechaHasta, int registros, int begin, int end, string codUsuActivo) {
            return getFacturaCompraController().readCabezalFacturasCompraGlobalesPagination(empresas, proveedores, nroFactura, moneda, fechaDesde, fechaHasta, registros, begin, end, codUsuActivo);
        }

        /// <summary>
        /// Returns the controller's bool for the given invoice. The facade neither inspects nor
        /// copies the invoice object it passes along.
        /// </summary>
        public bool ObtenerImporteTipoCambioFactura(ImputacionCostos.FacturaDeCompra factura) {
            return getFacturaCompraController().ObtenerImporteTipoCambioFactura(factura);
        }
        
        public int countFacturasCompraGlobales(string codEmpresas, string codProveedores, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta) {
            return getFacturaCompraController().countFacturasCompraGlobales(codEmpresas, codProveedores, nroFactura, fechaDesde, fechaHasta);
        }

        /// <summary>
        /// This count and readInfFacturasDeCompra below take the same company, supplier, currency,
        /// user and date filters. The read adds begin and end so the count can bound the pages.
        /// </summary>
        public int countInfFacturasDeCompra(string empresa, string proveedor, string moneda, string codUsuario, System.DateTime fechaDesde, System.DateTime fechaHasta) {
            return getFacturaCompraController().countInfFacturasDeCompra(empresa, proveedor, moneda, codUsuario, fechaDesde, fechaHasta);
        }

        public BusinessContainer<ImputacionCostos.FacturaDeCompra> readInfFacturasDeCompra(string empresa, string proveedor, string moneda, string codUsuario, System.DateTime fechaDesde, System.DateTime fechaHasta, int begin, int end) {
            return getFacturaCompraController().readInfFacturasDeCompra(empresa, proveedor, moneda, codUsuario, fechaDesde, fechaHasta, begin, end);
        }
        
        /// <summary>
        /// Update with an outcome object. updateFacturaDeCompra below performs the plain update
        /// with no return value.
        /// </summary>
        public VelvoRia.Utils.BusinessResult processUpdateFacturaDeCompra(ImputacionCostos.FacturaDeCompra facturaDeCompra) {
            return getFacturaCompraController().processUpdateFacturaDeCompra(facturaDeCompra);   
        }

        public void updateFacturaDeCompra(ImputacionCostos.FacturaDeCompra factura) {
            getFacturaCompraController().updateFacturaDeCompra(factura);
        }

        /// <summary>
        /// deleteDeCompra forwards to the same controller method as deleteFacturaDeCompra, so the
        /// two public names have the same effect.
        /// </summary>
        public void deleteDeCompra(ImputacionCostos.FacturaDeCompra factura) {
            getFacturaCompraController().deleteFacturaDeCompra(factura);
        }
        
        /// <summary>
        /// Same filters as readFacturasCompraGlobales, but routed to the controller's detailed
        /// variant, readFacturasDeCompraDetalladas.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompra> readFacturasCompraDetalladas(string empresas, string proveedores, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta, int registros) {
            return getFacturaCompraController().readFacturasDeCompraDetalladas(empresas, proveedores, nroFactura, fechaDesde, fechaHasta, registros);
        }

        /// <summary>
        /// Reads one invoice by its five-part key, wrapped in a BusinessReadResult instead of
        /// returning the bare object as readFacturaDeCompra does.
        /// </summary>
        public VelvoRia.Utils.BusinessReadResult<ImputacionCostos.FacturaDeCompra> processReadFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getFacturaCompraController().processReadFacturaDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura); 
        }

        /// <summary>
        /// A third read by the same key that returns the bare invoice. Which controller path is
        /// used differs from readFacturaDeCompra only on the controller side.
        /// </summary>
        public ImputacionCostos.FacturaDeCompra readFacturaDeCompraBCtl(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, System.DateTime fechaFactura) {
            return getFacturaCompraController().readFacturaDeCompraBCtl(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura); 
        }

        /// <summary>
        /// Despite the name, this returns a BusinessReadResult rather than an int. The seven
        /// filters reach the controller in the same order they are declared here.
        /// </summary>
        public VelvoRia.Utils.BusinessReadResult<ImputacionCostos.FacturaDeCompra> processCountFacturasDeCompraByFilter(string codEmpresa, string codProveedor, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta, string codMoneda,string tipoDocumento) {
            return getFacturaCompraController().processCountFacturasDeCompraByFilter(codEmpresa, codProveedor, nroFactura, fechaDesde,
                                                         fechaHasta, codMoneda, tipoDocumento); 
        }
         /// <summary>
         /// Adds a user code and begin and end paging to the count filters. The user code comes
         /// before the document type in both the facade signature and the forwarded call.
         /// </summary>
         public VelvoRia.Utils.BusinessReadResult<ImputacionCostos.FacturaDeCompra> processReadFacturasDeCompraCabByFilterPagination(string codEmpresa, string codProveedor, string nroFactura, System.DateTime fechaDesde, System.DateTime fechaHasta, string codMoneda,string codUsuario, string tipoDocumento, int begin, int end) {
            return getFacturaCompraController().processReadFacturasDeCompraCabByFilterPagination(codEmpresa, codProveedor, nroFactura, fechaDesde,
                                                         fechaHasta, codMoneda, codUsuario, tipoDocumento, begin, end);
        }

        /// <summary>
        /// Line creation is also handled by the invoice controller, so lines and their invoices
        /// share one cached instance.
        /// </summary>
        public ImputacionCostos.FacturaDeCompraLinea createFacturaDeCompraLinea() {
            return getFacturaCompraController().createFacturaDeCompraLinea();
        }
        
        /// <summary>
        /// A line is located by its parent invoice object plus a line counter, not by a standalone
        /// key.
        /// </summary>
        public bool existsFacturaDeCompraLinea(ImputacionCostos.FacturaDeCompra factura, int contadorLineas) {
            return getFacturaCompraController().existsFacturaDeCompraLinea(factura, contadorLineas);
        }
        
        /// <summary>
        /// This overload identifies the same line by spelling out the invoice's five key values
        /// plus the line code. The next overload takes the invoice object and counter instead.
        /// </summary>
        public ImputacionCostos.FacturaDeCompraLinea readFacturaDeCompraLinea(string empresa, string tipodoc, int codprov, string nrofactura, System.DateTime fechafactura, int codlinea) {
            return getFacturaCompraController().readFacturaDeCompraLinea(empresa, tipodoc, codprov, nrofactura, fechafactura, codlinea);
        }
        
        public ImputacionCostos.FacturaDeCompraLinea readFacturaDeCompraLinea(ImputacionCostos.FacturaDeCompra factura, int contadorLineas) {
            return getFacturaCompraController().readFacturaDeCompraLinea(factura, contadorLineas);
        }
        
        /// <summary>
        /// Returns every line of one invoice as a container. Whether an invoice with no lines
        /// yields an empty container or null is decided by the controller.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> readFacturaDeCompraLineas(ImputacionCostos.FacturaDeCompra factura) {
            return getFacturaCompraController().readFacturaDeCompraLineas(factura);
        }

        /// <summary>
        /// Finds invoice lines by promotion code and date across invoices, so the result is not
        /// limited to a single invoice.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.ImputacionCostos.FacturaDeCompraLinea> readLineasFacturaByPromocion(string promocion, DateTime fecha) {
            return getFacturaCompraController().readLineasFacturaByPromocion(promocion, fecha);
        }
    }
}
