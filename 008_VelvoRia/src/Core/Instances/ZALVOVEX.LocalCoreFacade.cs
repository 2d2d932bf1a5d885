/*
 * Implements the ICore operations for several entity groups by forwarding each call to one of
 * three controllers and returning whatever that controller returns. The entity groups are
 * ProductosAnexosVL, VL_WProductos_Venta, PlantillaPromocion, TiposProducto, Distritos, Barrios,
 * ClientePotencial, Vendedor, Reserva, ReservaLinea and GrupoVendedor, and their calls go to the
 * object from getPromotoraController. Node-association and role calls go to controllers that this
 * part builds lazily through a shared keyed cache, controllersInstances. No method here validates,
 * converts or catches anything, so null, empty or out-of-range arguments and any exception reach
 * the controller or the caller unchanged. Because the class derives from MarshalByRefObject, a
 * caller in another application domain holds a proxy, and these calls run in the domain where the
 * facade lives.
 */
namespace VelvoRia.Core.Instances {
    using System;
    using System.Collections.Generic;
    using VelvoRia.Utils.Enums;
    using VelvoRia.Persistence.Access;
    using VelvoRia.Persistence;

    using VelvoRia.Core.Promotora;
    using VelvoRia.Core.Seguridad;

    internal partial class LocalCoreFacade : MarshalByRefObject, ICore {

        #region Métodos ProductosAnexosVLController
        /// <summary>
        /// Passes the entity and the bUpdate flag through untouched and returns the controller's
        /// LockingResult as is, so deciding what a refused or granted lock means is left to the
        /// caller.
        /// </summary>
        public LockingResult lockProductosAnexosVL(ProductosAnexosVL productosAnexosVL, bool bUpdate) {
            return this.getPromotoraController().lockProductosAnexosVL(productosAnexosVL, bUpdate);
        }

        /// <summary>
        /// Search variant: searchText and the rows limit go straight to the controller, and its
        /// BusinessContainer comes back without extra filtering or trimming here.
        /// </summary>
        public BusinessContainer<ProductosAnexosVL> readProductosAnexosVL(string searchText, int rows) {
            return this.getPromotoraController().readProductosAnexosVL(searchText, rows);
        }

        /// <summary>
        /// Returns the controller's jagged array reference directly; this method neither reshapes
        /// nor re-orders the rows.
        /// </summary>
        public string[][] getKeysProductosAnexosVL() {
            return this.getPromotoraController().getKeysProductosAnexosVL();
        }

        #endregion

        #region Métodos VL_WProductos_VentaController

        /// <summary>
        /// Answers from the controller for the given product code; an empty or null code is not
        /// screened here.
        /// </summary>
        public bool existsVL_WProductos_Venta(string producto) {
            return this.getPromotoraController().existsVL_WProductos_Venta(producto);
        }

        /// <summary>
        /// Single-argument read by product code; compare the string-plus-int overload below, which
        /// searches instead of reading one record.
        /// </summary>
        public VL_WProductos_Venta readVL_WProductos_Venta(string producto) {
            return this.getPromotoraController().readVL_WProductos_Venta(producto);
        }

        /// <summary>
        /// Pairs with readVL_WProductos_VentaPagination: give both the same searchText so the total
        /// and the pages describe the same filter.
        /// </summary>
        public int countVL_WProductos_VentaPagination(string searchText) {
            return this.getPromotoraController().countVL_WProductos_VentaPagination(searchText);
        }

        /// <summary>
        /// begin and end are forwarded unchanged, so how the bounds are counted (inclusive, zero-
        /// or one-based) is whatever the controller does.
        /// </summary>
        public BusinessContainer<VL_WProductos_Venta> readVL_WProductos_VentaPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readVL_WProductos_VentaPagination(searchText, begin, end);
        }

        /// <summary>
        /// Returns description matches as rows of strings rather than entities, limited by rows as
        /// the controller applies it.
        /// </summary>
        public string[][] getVL_WProductos_VentaByDesc(string searchText, int rows) {
            return this.getPromotoraController().getVL_WProductos_VentaByDesc(searchText, rows);
        }

        /// <summary>
        /// Overload resolution picks this one for a string and an int, and the other
        /// readVL_WProductos_Venta for a lone string.
        /// </summary>
        public BusinessContainer<VL_WProductos_Venta> readVL_WProductos_Venta(string searchText, int rows) {
            return this.getPromotoraController().readVL_WProductos_Venta(searchText, rows);
        }
        #endregion

        #region Métodos PlantillaPromocionController
        /// <summary>
        /// Obtains a new PlantillaPromocion from the controller; nothing in this method stores it.
        /// </summary>
        public PlantillaPromocion createPlantillaPromocion() {
            return this.getPromotoraController().createPlantillaPromocion();
        }

        /// <summary>
        /// The key is three parts in the order promotion code, seller group, template number;
        /// exists, read and delete by key all take them in this same order.
        /// </summary>
        public bool existsPlantillaPromocion(string codPromocion, string grupoVendedor, int codPlantilla) {
            return this.getPromotoraController().existsPlantillaPromocion(codPromocion, grupoVendedor, codPlantilla);
        }

        /// <summary>
        /// Same three-part key as existsPlantillaPromocion; the facade does not check existence
        /// first, so a missing key yields whatever the controller returns or throws.
        /// </summary>
        public PlantillaPromocion readPlantillaPromocion(string codPromocion, string grupoVendedor, int codPlantilla) {
            return this.getPromotoraController().readPlantillaPromocion(codPromocion, grupoVendedor, codPlantilla);
        }

        /// <summary>
        /// Filtered, paged read; begin and end pass through with no bounds check, so begin greater
        /// than end reaches the controller as given.
        /// </summary>
        public BusinessContainer<PlantillaPromocion> readPlantillaPromocionByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readPlantillaPromocionByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup returning string rows, capped by rows inside the controller.
        /// </summary>
        public string[][] getPlantillaPromocionByDesc(string searchText, int rows) {
            return this.getPromotoraController().getPlantillaPromocionByDesc(searchText, rows);
        }

        /// <summary>
        /// The facade makes no existence check before update or write, so choosing between them is
        /// up to the caller.
        /// </summary>
        public void updatePlantillaPromocion(PlantillaPromocion plantillaPromocion) {
            this.getPromotoraController().updatePlantillaPromocion(plantillaPromocion);
        }

        /// <summary>
        /// Write counterpart of updatePlantillaPromocion, forwarded with the same entity reference.
        /// </summary>
        public void writePlantillaPromocion(PlantillaPromocion plantillaPromocion) {
            this.getPromotoraController().writePlantillaPromocion(plantillaPromocion);
        }

        /// <summary>
        /// Delete by the three-part key; the entity overload below deletes by passing the object
        /// itself.
        /// </summary>
        public void deletePlantillaPromocion(string codPromocion, string grupoVendedor, int codPlantilla) {
            this.getPromotoraController().deletePlantillaPromocion(codPromocion, grupoVendedor, codPlantilla);
        }

        /// <summary>
        /// Entity overload of delete; a null argument here is ambiguous at compile time with no
        /// cast, since a null literal fits neither overload better.
        /// </summary>
        public void deletePlantillaPromocion(PlantillaPromocion plantillaPromocion) {
            this.getPromotoraController().deletePlantillaPromocion(plantillaPromocion);
        }

        /// <summary>
        /// Lock request forwarded with bUpdate as given; the LockingResult is returned unchanged.
        /// </summary>
        public LockingResult lockPlantillaPromocion(PlantillaPromocion plantillaPromocion, bool bUpdate) {
            return this.getPromotoraController().lockPlantillaPromocion(plantillaPromocion, bUpdate);
        }

        /// <summary>
        /// With a string and an int this overload is chosen; two strings select the
        /// promotion-and-group read below, and two strings plus an int select the single-record
        /// read.
        /// </summary>
        public BusinessContainer<PlantillaPromocion> readPlantillaPromocion(string searchText, int rows) {
            return this.getPromotoraController().readPlantillaPromocion(searchText, rows);
        }
        /// <summary>
        /// Returns every template matching a promotion code and seller group as a container, unlike
        /// the three-argument read, which returns one template.
        /// </summary>
        public BusinessContainer<PlantillaPromocion> readPlantillaPromocion(string promocion, string grupoVen) {
            return this.getPromotoraController().readPlantillaPromocion(promocion, grupoVen);
        }

        /// <summary>
        /// Key table straight from the controller.
        /// </summary>
        public string[][] getKeysPlantillaPromocion() {
            return this.getPromotoraController().getKeysPlantillaPromocion();
        }
        #endregion

        #region Métodos TiposProductoController
        /// <summary>
        /// New TiposProducto from the controller; nothing is stored by this call.
        /// </summary>
        public TiposProducto createTiposProducto() {
            return this.getPromotoraController().createTiposProducto();
        }

        /// <summary>
        /// Existence test by string code, forwarded unchanged.
        /// </summary>
        public bool existsTiposProducto(string codigo) {
            return this.getPromotoraController().existsTiposProducto(codigo);
        }

        /// <summary>
        /// Reads one TiposProducto by code; the string-plus-int overload further down searches
        /// instead.
        /// </summary>
        public TiposProducto readTiposProducto(string codigo) {
            return this.getPromotoraController().readTiposProducto(codigo);
        }

        /// <summary>
        /// Use the same searchText as readTiposProductoByFilterPagination so the count matches the
        /// pages.
        /// </summary>
        public int countTiposProductoByFilter(string searchText) {
            return this.getPromotoraController().countTiposProductoByFilter(searchText);
        }

        /// <summary>
        /// begin and end reach the controller unchecked.
        /// </summary>
        public BusinessContainer<TiposProducto> readTiposProductoByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readTiposProductoByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// String-row lookup by description.
        /// </summary>
        public string[][] getTiposProductoByDesc(string searchText, int rows) {
            return this.getPromotoraController().getTiposProductoByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded; no prior existence check in the facade.
        /// </summary>
        public void updateTiposProducto(TiposProducto tiposProducto) {
            this.getPromotoraController().updateTiposProducto(tiposProducto);
        }

        /// <summary>
        /// Write forwarded with the same entity reference.
        /// </summary>
        public void writeTiposProducto(TiposProducto tiposProducto) {
            this.getPromotoraController().writeTiposProducto(tiposProducto);
        }

        /// <summary>
        /// Delete by code; a bare null argument would not compile without a cast because the entity
        /// overload also accepts null.
        /// </summary>
        public void deleteTiposProducto(string codigo) {
            this.getPromotoraController().deleteTiposProducto(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteTiposProducto(TiposProducto tiposProducto) {
            this.getPromotoraController().deleteTiposProducto(tiposProducto);
        }

        /// <summary>
        /// Lock forwarded; the result is returned as the controller builds it.
        /// </summary>
        public LockingResult lockTiposProducto(TiposProducto tiposProducto, bool bUpdate) {
            return this.getPromotoraController().lockTiposProducto(tiposProducto, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<TiposProducto> readTiposProducto(string searchText, int rows) {
            return this.getPromotoraController().readTiposProducto(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysTiposProducto() {
            return this.getPromotoraController().getKeysTiposProducto();
        }
        #endregion


        #region Métodos DistritosController
        /// <summary>
        /// New Distritos from the controller.
        /// </summary>
        public Distritos createDistritos() {
            return this.getPromotoraController().createDistritos();
        }

        /// <summary>
        /// Distritos are keyed by an int code, unlike the string-keyed groups above.
        /// </summary>
        public bool existsDistritos(int codigo) {
            return this.getPromotoraController().existsDistritos(codigo);
        }

        /// <summary>
        /// A lone int selects this single read; a string plus an int selects the search overload.
        /// </summary>
        public Distritos readDistritos(int codigo) {
            return this.getPromotoraController().readDistritos(codigo);
        }

        /// <summary>
        /// Match searchText with readDistritosByFilterPagination for consistent totals.
        /// </summary>
        public int countDistritosByFilter(string searchText) {
            return this.getPromotoraController().countDistritosByFilter(searchText);
        }

        /// <summary>
        /// Paged read with bounds forwarded unchecked.
        /// </summary>
        public BusinessContainer<Distritos> readDistritosByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readDistritosByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup as string rows.
        /// </summary>
        public string[][] getDistritosByDesc(string searchText, int rows) {
            return this.getPromotoraController().getDistritosByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded without existence check.
        /// </summary>
        public void updateDistritos(Distritos distritos) {
            this.getPromotoraController().updateDistritos(distritos);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeDistritos(Distritos distritos) {
            this.getPromotoraController().writeDistritos(distritos);
        }

        /// <summary>
        /// Delete by int code; no ambiguity with the entity overload for null, since an int cannot
        /// be null.
        /// </summary>
        public void deleteDistritos(int codigo) {
            this.getPromotoraController().deleteDistritos(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteDistritos(Distritos distritos) {
            this.getPromotoraController().deleteDistritos(distritos);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockDistritos(Distritos distritos, bool bUpdate) {
            return this.getPromotoraController().lockDistritos(distritos, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<Distritos> readDistritos(string searchText, int rows) {
            return this.getPromotoraController().readDistritos(searchText, rows);
        }
        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysDistritos() {
            return this.getPromotoraController().getKeysDistritos();
        }
        #endregion

        #region Métodos BarriosController
        /// <summary>
        /// New Barrios from the controller.
        /// </summary>
        public Barrios createBarrios() {
            return this.getPromotoraController().createBarrios();
        }

        /// <summary>
        /// Barrios are keyed by an int code.
        /// </summary>
        public bool existsBarrios(int codigo) {
            return this.getPromotoraController().existsBarrios(codigo);
        }

        /// <summary>
        /// Single read by int code.
        /// </summary>
        public Barrios readBarrios(int codigo) {
            return this.getPromotoraController().readBarrios(codigo);
        }

        /// <summary>
        /// Count for the same filter used by readBarriosByFilterPagination.
        /// </summary>
        public int countBarriosByFilter(string searchText) {
            return this.getPromotoraController().countBarriosByFilter(searchText);
        }

        /// <summary>
        /// Paged read; bounds pass through unchanged.
        /// </summary>
        public BusinessContainer<Barrios> readBarriosByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readBarriosByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup.
        /// </summary>
        public string[][] getBarriosByDesc(string searchText, int rows) {
            return this.getPromotoraController().getBarriosByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateBarrios(Barrios barrios) {
            this.getPromotoraController().updateBarrios(barrios);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeBarrios(Barrios barrios) {
            this.getPromotoraController().writeBarrios(barrios);
        }

        /// <summary>
        /// Delete by int code.
        /// </summary>
        public void deleteBarrios(int codigo) {
            this.getPromotoraController().deleteBarrios(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteBarrios(Barrios barrios) {
            this.getPromotoraController().deleteBarrios(barrios);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockBarrios(Barrios barrios, bool bUpdate) {
            return this.getPromotoraController().lockBarrios(barrios, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<Barrios> readBarrios(string searchText, int rows) {
            return this.getPromotoraController().readBarrios(searchText, rows);
        }
        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysBarrios() {
            return this.getPromotoraController().getKeysBarrios();
        }
        #endregion

        #region Métodos ClientePotencialController
        /// <summary>
        /// New ClientePotencial from the controller.
        /// </summary>
        public ClientePotencial createClientePotencial() {
            return this.getPromotoraController().createClientePotencial();
        }

        /// <summary>
        /// Keyed by a long; an int argument converts to long implicitly, so int callers reach this
        /// method too.
        /// </summary>
        public bool existsClientePotencial(long codigo) {
            return this.getPromotoraController().existsClientePotencial(codigo);
        }

        /// <summary>
        /// Single read by long code.
        /// </summary>
        public ClientePotencial readClientePotencial(long codigo) {
            return this.getPromotoraController().readClientePotencial(codigo);
        }

        /// <summary>
        /// Count matching readClientePotencialByFilterPagination's filter.
        /// </summary>
        public int countClientePotencialByFilter(string searchText) {
            return this.getPromotoraController().countClientePotencialByFilter(searchText);
        }

        /// <summary>
        /// Paged read.
        /// </summary>
        public BusinessContainer<ClientePotencial> readClientePotencialByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readClientePotencialByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup.
        /// </summary>
        public string[][] getClientePotencialByDesc(string searchText, int rows) {
            return this.getPromotoraController().getClientePotencialByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateClientePotencial(ClientePotencial clientePotencial) {
            this.getPromotoraController().updateClientePotencial(clientePotencial);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeClientePotencial(ClientePotencial clientePotencial) {
            this.getPromotoraController().writeClientePotencial(clientePotencial);
        }

        /// <summary>
        /// Delete by long code.
        /// </summary>
        public void deleteClientePotencial(long codigo) {
            this.getPromotoraController().deleteClientePotencial(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteClientePotencial(ClientePotencial clientePotencial) {
            this.getPromotoraController().deleteClientePotencial(clientePotencial);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockClientePotencial(ClientePotencial clientePotencial, bool bUpdate) {
            return this.getPromotoraController().lockClientePotencial(clientePotencial, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<ClientePotencial> readClientePotencial(string searchText, int rows) {
            return this.getPromotoraController().readClientePotencial(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysClientePotencial() {
            return this.getPromotoraController().getKeysClientePotencial();
        }
        #endregion

        #region Métodos VendedorController
        /// <summary>
        /// New Vendedor from the controller.
        /// </summary>
        public Vendedor createVendedor() {
            return this.getPromotoraController().createVendedor();
        }

        /// <summary>
        /// Existence by string seller code.
        /// </summary>
        public bool existsVendedor(string codigo) {
            return this.getPromotoraController().existsVendedor(codigo);
        }

        /// <summary>
        /// Reads by the seller's own code; readVendedorUsuario below looks up by a user code
        /// instead.
        /// </summary>
        public Vendedor readVendedor(string codigo) {
            return this.getPromotoraController().readVendedor(codigo);
        }

        /// <summary>
        /// Lookup keyed by user code rather than seller code; the controller decides which record
        /// answers.
        /// </summary>
        public Vendedor readVendedorUsuario(string codUsuario) {
            return this.getPromotoraController().readVendedorUsuario(codUsuario);
        }

        /// <summary>
        /// Count for the same filter as readVendedorByFilterPagination.
        /// </summary>
        public int countVendedorByFilter(string searchText) {
            return this.getPromotoraController().countVendedorByFilter(searchText);
        }

        /// <summary>
        /// Paged read.
        /// </summary>
        public BusinessContainer<Vendedor> readVendedorByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readVendedorByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup.
        /// </summary>
        public string[][] getVendedorByDesc(string searchText, int rows) {
            return this.getPromotoraController().getVendedorByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateVendedor(Vendedor vendedor) {
            this.getPromotoraController().updateVendedor(vendedor);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeVendedor(Vendedor vendedor) {
            this.getPromotoraController().writeVendedor(vendedor);
        }

        /// <summary>
        /// Delete by string code; a bare null argument is ambiguous with the entity overload.
        /// </summary>
        public void deleteVendedor(string codigo) {
            this.getPromotoraController().deleteVendedor(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteVendedor(Vendedor vendedor) {
            this.getPromotoraController().deleteVendedor(vendedor);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockVendedor(Vendedor vendedor, bool bUpdate) {
            return this.getPromotoraController().lockVendedor(vendedor, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<Vendedor> readVendedor(string searchText, int rows) {
            return this.getPromotoraController().readVendedor(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysVendedor() {
            return this.getPromotoraController().getKeysVendedor();
        }
        #endregion
        #region Métodos ReservaController
        /// <summary>
        /// Reserva is written with its full namespace wherever it appears, which pins the name to
        /// the Promotora type whatever else the using directives bring in.
        /// </summary>
        public VelvoRia.Core.Promotora.Reserva createReserva() {
            return this.getPromotoraController().createReserva();
        }

        /// <summary>
        /// Key is company code plus reservation number.
        /// </summary>
        public bool existsReserva(string codigoEmpresa, long numeroReserva) {
            return this.getPromotoraController().existsReserva(codigoEmpresa, numeroReserva);
        }

        /// <summary>
        /// Takes a long number: a call with an int variable or literal as second argument binds to
        /// the readReserva(string, int) search overload instead, because an exact int match beats
        /// the conversion to long; pass a long to read one reservation.
        /// </summary>
        public VelvoRia.Core.Promotora.Reserva readReserva(string codigoEmpresa, long numeroReserva) {
            return this.getPromotoraController().readReserva(codigoEmpresa, numeroReserva);
        }

        /// <summary>
        /// Count matching readReservaByFilterPagination's filter.
        /// </summary>
        public int countReservaByFilter(string searchText) {
            return this.getPromotoraController().countReservaByFilter(searchText);
        }

        /// <summary>
        /// Paged read.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Promotora.Reserva> readReservaByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readReservaByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup.
        /// </summary>
        public string[][] getReservaByDesc(string searchText, int rows) {
            return this.getPromotoraController().getReservaByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateReserva(VelvoRia.Core.Promotora.Reserva reserva) {
            this.getPromotoraController().updateReserva(reserva);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeReserva(VelvoRia.Core.Promotora.Reserva reserva) {
            this.getPromotoraController().writeReserva(reserva);
        }

        /// <summary>
        /// Delete by company code and long number; here an int second argument converts to long,
        /// since no int overload competes.
        /// </summary>
        public void deleteReserva(string codigoEmpresa, long numeroReserva) {
            this.getPromotoraController().deleteReserva(codigoEmpresa, numeroReserva);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteReserva(VelvoRia.Core.Promotora.Reserva reserva) {
            this.getPromotoraController().deleteReserva(reserva);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockReserva(VelvoRia.Core.Promotora.Reserva reserva, bool bUpdate) {
            return this.getPromotoraController().lockReserva(reserva, bUpdate);
        }

        /// <summary>
        /// The (string, int) search overload that also captures calls meant for readReserva(string,
        /// long) when an int is passed.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Promotora.Reserva> readReserva(string searchText, int rows) {
            return this.getPromotoraController().readReserva(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysReserva() {
            return this.getPromotoraController().getKeysReserva();
        }
        #endregion

        #region Métodos ReservaLineaController
        /// <summary>
        /// New ReservaLinea from the controller.
        /// </summary>
        public VelvoRia.Core.Promotora.ReservaLinea createReservaLinea() {
            return this.getPromotoraController().createReservaLinea();
        }

        /// <summary>
        /// Three-part key: company code, reservation number, renewal number.
        /// </summary>
        public bool existsReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion) {
            return this.getPromotoraController().existsReservaLinea(codigoEmpresa, numeroReserva, numeroRenovacion);
        }

        /// <summary>
        /// Single line read by the same three-part key.
        /// </summary>
        public VelvoRia.Core.Promotora.ReservaLinea readReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion) {
            return this.getPromotoraController().readReservaLinea(codigoEmpresa, numeroReserva, numeroRenovacion);
        }

        /// <summary>
        /// Count uses the plural name, so its ICore declaration must match that spelling.
        /// </summary>
        public int countReservaLineasByFilter(string searchText) {
            return this.getPromotoraController().countReservaLineasByFilter(searchText);
        }

        /// <summary>
        /// Paged read of lines.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Promotora.ReservaLinea> readReservaLineasByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readReservaLineasByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup, singular in name unlike the count and paged read.
        /// </summary>
        public string[][] getReservaLineaByDesc(string searchText, int rows) {
            return this.getPromotoraController().getReservaLineaByDesc(searchText, rows);
        }

        /// <summary>
        /// The parameter named reservas holds a single line entity.
        /// </summary>
        public void updateReservaLinea(VelvoRia.Core.Promotora.ReservaLinea reservas) {
            this.getPromotoraController().updateReservaLinea(reservas);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeReservaLinea(VelvoRia.Core.Promotora.ReservaLinea reservas) {
            this.getPromotoraController().writeReservaLinea(reservas);
        }

        /// <summary>
        /// Delete by the three-part key.
        /// </summary>
        public void deleteReservaLinea(string codigoEmpresa, long numeroReserva, int numeroRenovacion) {
            this.getPromotoraController().deleteReservaLinea(codigoEmpresa, numeroReserva, numeroRenovacion);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteReservaLinea(VelvoRia.Core.Promotora.ReservaLinea reservas) {
            this.getPromotoraController().deleteReservaLinea(reservas);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockReservaLinea(VelvoRia.Core.Promotora.ReservaLinea reservas, bool bUpdate) {
            return this.getPromotoraController().lockReservaLinea(reservas, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Promotora.ReservaLinea> readReservaLineas(string searchText, int rows) {
            return this.getPromotoraController().readReservaLineas(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysReservaLinea() {
            return this.getPromotoraController().getKeysReservaLinea();
        }
        #endregion
        #region Métodos GrupoVendedorController
        /// <summary>
        /// New GrupoVendedor from the controller.
        /// </summary>
        public GrupoVendedor createGrupoVendedor() {
            return this.getPromotoraController().createGrupoVendedor();
        }

        /// <summary>
        /// Key is promotion code plus group code.
        /// </summary>
        public bool existsGrupoVendedor(string codigoPromocion, string codigoGrupo) {
            return this.getPromotoraController().existsGrupoVendedor(codigoPromocion, codigoGrupo);
        }

        /// <summary>
        /// Single read by that two-part key; a string plus an int instead selects the search
        /// overload.
        /// </summary>
        public GrupoVendedor readGrupoVendedor(string codigoPromocion, string codigoGrupo) {
            return this.getPromotoraController().readGrupoVendedor(codigoPromocion, codigoGrupo);
        }

        /// <summary>
        /// Count matching readGrupoVendedorByFilterPagination's filter.
        /// </summary>
        public int countGrupoVendedorByFilter(string searchText) {
            return this.getPromotoraController().countGrupoVendedorByFilter(searchText);
        }

        /// <summary>
        /// Paged read.
        /// </summary>
        public BusinessContainer<GrupoVendedor> readGrupoVendedorByFilterPagination(string searchText, int begin, int end) {
            return this.getPromotoraController().readGrupoVendedorByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Description lookup.
        /// </summary>
        public string[][] getGrupoVendedorByDesc(string searchText, int rows) {
            return this.getPromotoraController().getGrupoVendedorByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateGrupoVendedor(GrupoVendedor grupoVendedor) {
            this.getPromotoraController().updateGrupoVendedor(grupoVendedor);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeGrupoVendedor(GrupoVendedor grupoVendedor) {
            this.getPromotoraController().writeGrupoVendedor(grupoVendedor);
        }

        /// <summary>
        /// Delete by two-part key.
        /// </summary>
        public void deleteGrupoVendedor(string codigoPromocion, string codigoGrupo) {
            this.getPromotoraController().deleteGrupoVendedor(codigoPromocion, codigoGrupo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteGrupoVendedor(GrupoVendedor grupoVendedor) {
            this.getPromotoraController().deleteGrupoVendedor(grupoVendedor);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockGrupoVendedor(GrupoVendedor grupoVendedor, bool bUpdate) {
            return this.getPromotoraController().lockGrupoVendedor(grupoVendedor, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<GrupoVendedor> readGrupoVendedor(string searchText, int rows) {
            return this.getPromotoraController().readGrupoVendedor(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysGrupoVendedor() {
            return this.getPromotoraController().getKeysGrupoVendedor();
        }

        /// <summary>
        /// Returns the decimal the controller computes for a promotion, group and product; no
        /// rounding or default is applied here.
        /// </summary>
        public decimal getImporteSeñal(string codigoPromocion, string codigoGrupo, string codigoProducto) {
            return this.getPromotoraController().getImporteSeñal(codigoPromocion, codigoGrupo, codigoProducto);
        }
        #endregion
        #region Métodos NodoAsociacionUsuarioController
        /// <summary>
        /// Lazily creates the node-association controller once per facade and then returns the
        /// cached one; the same instance serves every node-association method below.
        /// </summary>
        public NodoAsociacionUsuarioController getNodoAsociacionUsuarioController() {
            // The key must differ from every other key stored in controllersInstances, since a
            // different type under this key would make the cast below throw.
            const string key = "NodoAsociacionUsuarioController";
            // Checks for the cached controller before building one, so dataBaseAccess and
            // commonAttributes are captured only on the first call.
            if (controllersInstances.Contains(key))
                return (NodoAsociacionUsuarioController)controllersInstances[key];
            // Built from the facade's shared database access and common attributes, so it works on
            // the same connection context as the other controllers.
            NodoAsociacionUsuarioController _controlador = new NodoAsociacionUsuarioController(dataBaseAccess, commonAttributes);
            // Add is reached only after Contains reported the key absent, so it stores the first
            // instance under this key.
            controllersInstances.Add(key, _controlador);
            return _controlador;
        }

        /// <summary>
        /// Forwarded to the cached node-association controller.
        /// </summary>
        public NodoAsociacionUsuarioBCtl createNodoAsociacionUsuarioBCtl(){
            return this.getNodoAsociacionUsuarioController().createNodoAsociacionUsuarioBCtl();
        }

        /// <summary>
        /// Reads the nodes for a user filtered by the association type.
        /// </summary>
        public BusinessContainer<NodoAsociacionUsuarioBCtl> readNodosAsociacionUsuarioBCtl(string usuario, TipoAsociacionUser eTipoNodo) {
            return this.getNodoAsociacionUsuarioController().readNodosAsociacionUsuarioBCtl(usuario,eTipoNodo);
        }

        /// <summary>
        /// Paged read combining user, search text and association type; begin and end reach the
        /// controller unchecked.
        /// </summary>
        public BusinessContainer<NodoAsociacionUsuarioBCtl> readNodoAsociacionUsuarioBCtlPagination(string usuario, string searchText
            , TipoAsociacionUser tipoAsoc, int begin, int end) {
            return this.getNodoAsociacionUsuarioController().readNodoAsociacionUsuarioBCtlPagination(usuario, searchText, tipoAsoc, begin, end);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl nodo){
            this.getNodoAsociacionUsuarioController().updateNodoAsociacionUsuarioBCtl(nodo);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl nodo){
            this.getNodoAsociacionUsuarioController().writeNodoAsociacionUsuarioBCtl(nodo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl nodo){
            this.getNodoAsociacionUsuarioController().deleteNodoAsociacionUsuarioBCtl(nodo);
        }

        /// <summary>
        /// Existence is tested with a whole entity rather than a key.
        /// </summary>
        public bool existsNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl nodo){
            return this.getNodoAsociacionUsuarioController().existsNodoAsociacionUsuarioBCtl(nodo);
        }

        /// <summary>
        /// Two-string count; the three-argument overload below also filters by user and association
        /// type.
        /// </summary>
        public int countNodoAsociacionUsuarioBCtl(string searchText, string searchTextExtra){
            return this.getNodoAsociacionUsuarioController().countNodoAsociacionUsuarioBCtl(searchText, searchTextExtra);
        }

        /// <summary>
        /// Single node by code and association type.
        /// </summary>
        public NodoAsociacionUsuarioBCtl getNodoAsociacionUsuarioBCtl(string codigo, TipoAsociacionUser eTipoNodo) {
            return this.getNodoAsociacionUsuarioController().getNodoAsociacionUsuarioBCtl(codigo,eTipoNodo);
        }

        /// <summary>
        /// Count for the same filters as readNodoAsociacionUsuarioBCtlPagination, so totals line up
        /// with its pages.
        /// </summary>
        public int countNodoAsociacionUsuarioBCtl(string usuario, string searchText, TipoAsociacionUser tipoAsoc) {
            return this.getNodoAsociacionUsuarioController().countNodoAsociacionUsuarioBCtl(usuario, searchText, tipoAsoc);
        }
        #endregion

        #region Métodos RolController
        /// <summary>
        /// Same lazy cache pattern as getNodoAsociacionUsuarioController, under its own key; this
        /// one instance serves both the RolOrathor and the RolBCtl methods.
        /// </summary>
        public RolController getRolController() {
            // Key unique within controllersInstances, as the cast below depends on it.
            const string key = "RolController";
            // Returns the cached controller when present, skipping construction.
            if (controllersInstances.Contains(key))
                return (RolController)controllersInstances[key];
            // Constructed from the same shared dataBaseAccess and commonAttributes.
            RolController _controlador = new RolController(dataBaseAccess, commonAttributes);
            // Stored so later role calls reuse this controller.
            controllersInstances.Add(key, _controlador);
            return _controlador;
        }

        /// <summary>
        /// New RolOrathor from the role controller.
        /// </summary>
        public RolOrathor createRolOrathor() {
            return this.getRolController().createRolOrathor();
        }

        /// <summary>
        /// New RolPermiso from the role controller; no role is attached here.
        /// </summary>
        public RolPermiso createRolOrathorPermiso() {
            return this.getRolController().createRolOrathorPermiso();
        }


        /// <summary>
        /// Existence by role code.
        /// </summary>
        public bool existsRolOrathor(string codigo) {
            return this.getRolController().existsRolOrathor(codigo);
        }

        /// <summary>
        /// Single read by role code.
        /// </summary>
        public RolOrathor readRolOrathor(string codigo) {
            return this.getRolController().readRolOrathor(codigo);
        }

        /// <summary>
        /// Description lookup returning string rows.
        /// </summary>
        public string[][] getRolesOrathorByDesc(string searchText, int rows) {
            return this.getRolController().getRolesOrathorByDesc(searchText, rows);
        }

        /// <summary>
        /// Container read with searchText and rows passed through.
        /// </summary>
        public BusinessContainer<RolOrathor> readRolesOrathorAll(string searchText, int rows){
            return this.getRolController().readRolesOrathorAll(searchText, rows);
        }

        /// <summary>
        /// Container read by description.
        /// </summary>
        public BusinessContainer<RolOrathor> readRolesOrathorByDesc(string searchText, int rows) {
            return this.getRolController().readRolesOrathorByDesc(searchText, rows);
        }

        /// <summary>
        /// Roles flagged for the given user, as the controller selects them.
        /// </summary>
        public BusinessContainer<RolOrathor> readRolesOrathorPorUsuarioPredeterminado(string usuario) {
            return this.getRolController().readRolesOrathorPorUsuarioPredeterminado(usuario);
        }

        /// <summary>
        /// Permissions belonging to one role code.
        /// </summary>
        public BusinessContainer<RolPermiso> readPermisoByRolOrathor(string codrol) {
            return this.getRolController().readPermisoByRolOrathor(codrol);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateRolOrathor(RolOrathor rol) {
            this.getRolController().updateRolOrathor(rol);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeRolOrathor(RolOrathor rol) {
            this.getRolController().writeRolOrathor(rol);
        }

        /// <summary>
        /// Delete by code.
        /// </summary>
        public void deleteRolOrathor(string codigo) {
            this.getRolController().deleteRolOrathor(codigo);
        }

        /// <summary>
        /// Delete by entity.
        /// </summary>
        public void deleteRolOrathor(RolOrathor rol) {
            this.getRolController().deleteRolOrathor(rol);
        }

        /// <summary>
        /// Lock forwarded.
        /// </summary>
        public LockingResult lockRolOrathor(RolOrathor rol, bool bUpdate) {
            return this.getRolController().lockRolOrathor(rol, bUpdate);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<RolOrathor> readRolOrathor(string searchText, int rows) {
            return this.getRolController().readRolOrathor(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysRolOrathor() {
            return this.getRolController().getKeysRolOrathor();
        }

        /// <summary>
        /// Forwarded with no arguments and no result.
        /// </summary>
        public void borrarTablasSeguridad() {
            this.getRolController().borrarTablasSeguridad();
        }

        /// <summary>
        /// Roles for a user as a container.
        /// </summary>
        public BusinessContainer<RolOrathor> readRolesOrathorByUser(string user) {
            return this.getRolController().readRolesOrathorByUser(user);
        }

        /// <summary>
        /// Whether any user holds the given role code.
        /// </summary>
        public bool existsUserByRolOrathor(string rolCod) {
            return this.getRolController().existsUserByRolOrathor(rolCod);
        }

        /// <summary>
        /// Forwarded with no arguments and no result.
        /// </summary>
        public void pruebaUNDO() {
            this.getRolController().pruebaUNDO();
        }
        #endregion
        #region RolesController
        /// <summary>
        /// New RolBCtl from the same role controller used above.
        /// </summary>
        public RolBCtl createRolBCtl(){
            return this.getRolController().createRolBCtl();
        }

        /// <summary>
        /// Existence by role code.
        /// </summary>
        public bool existsRolBCtl(string codigo){
            return this.getRolController().existsRolBCtl(codigo);
        }

        /// <summary>
        /// Single read by code.
        /// </summary>
        public RolBCtl readRolBCtl(string codigo) {
            return this.getRolController().readRolBCtl(codigo);
        }

        /// <summary>
        /// Reads by code and description together.
        /// </summary>
        public RolBCtl readRolBCtlByCodeDesc(string code, string description) {
            return this.getRolController().readRolBCtlByCodeDesc(code, description);
        }

        /// <summary>
        /// Description lookup as string rows.
        /// </summary>
        public string[][] getRolesBCtlByDesc(string searchText, int rows){
            return this.getRolController().getRolesBCtlByDesc(searchText, rows);
        }

        /// <summary>
        /// Container read with searchText and rows.
        /// </summary>
        public BusinessContainer<RolBCtl> readRolesBCtlAll(string searchText, int rows){
            return this.getRolController().readRolesBCtlAll(searchText, rows);
        }

        /// <summary>
        /// Unlike the other reads, returns a string-to-string Dictionary built by the controller,
        /// filtered by user and search text.
        /// </summary>
        public Dictionary<string, string> readRolesBCtlByUser(string usuario, string searchText)
        {
            return this.getRolController().readRolesBCtlByUser(usuario, searchText);
        }

        /// <summary>
        /// Roles flagged for the user.
        /// </summary>
        public BusinessContainer<RolBCtl> readRolesBCtlByUserPredeterminado(string usuario) {
            return this.getRolController().readRolesBCtlByUserPredeterminado(usuario);
        }

        /// <summary>
        /// Permission search capped by rows.
        /// </summary>
        public BusinessContainer<RolPermiso> readPermisosBCtlByDesc(string searchText, int rows){
            return this.getRolController().readPermisosBCtlByDesc(searchText, rows);
        }

        /// <summary>
        /// Update forwarded.
        /// </summary>
        public void updateRolBCtl(RolBCtl rol){
            this.getRolController().updateRolBCtl(rol);
        }

        /// <summary>
        /// Write forwarded.
        /// </summary>
        public void writeRolBCtl(RolBCtl rol){
            this.getRolController().writeRolBCtl(rol);
        }

        /// <summary>
        /// Delete takes only an entity; no key overload exists for RolBCtl.
        /// </summary>
        public void deleteRolBCtl(RolBCtl rol){
            this.getRolController().deleteRolBCtl(rol);
        }

        /// <summary>
        /// Search read capped by rows.
        /// </summary>
        public BusinessContainer<RolBCtl> readRolBCtl(string searchText, int rows){
            return this.getRolController().readRolBCtl(searchText, rows);
        }

        /// <summary>
        /// Key table from the controller.
        /// </summary>
        public string[][] getKeysRolBCtl(){
            return this.getRolController().getKeysRolBCtl();
        }

        /// <summary>
        /// Forwarded with no arguments and no result.
        /// </summary>
        public void borrarTablasSeguridadBCtl(){
            this.getRolController().borrarTablasSeguridadBCtl();
        }

        /// <summary>
        /// Whether any user holds the given role code.
        /// </summary>
        public bool existsUserByRolBCtl(string rolCod){
            return this.getRolController().existsUserByRolBCtl(rolCod);
        }
        #endregion
    }
}
