/*
 * Exposes the warehouse, inventory, material-transfer, API-configuration and language operations
 * of the core as one-line methods. Each method forwards its arguments unchanged and in order to a
 * controller and returns that controller's result unchanged. Every call fetches its controller
 * through a getter. For the five controllers cached here, the getter looks in the shared
 * controllersInstances collection by a fixed string key, builds the controller from dataBaseAccess
 * and commonAttributes on first use, and stores it, so later calls on the same facade reuse one
 * instance and no setup call is needed first. Methods prefixed process return BusinessResult or
 * BusinessReadResult wrappers, while the other forms return entities, containers, plain values or
 * nothing.
 */
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using System;
using System.Web.Services;
using System.Collections.Generic;
using VelvoRia.Core.Almacenes;
using VelvoRia.Core.Almacenes.Almacenes;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region AlmClaseGeneral
        /// <summary>
        /// Returns one page of general classes matching searchText and activo. begin and end reach
        /// the controller as given, so whether they are inclusive or zero-based is decided there.
        /// Every method in this region resolves its controller through getAlmArticuloController,
        /// not through a controller cached in this file.
        /// </summary>
        public BusinessContainer<AlmClaseGeneral> readAlmClaseGeneralPagination(string searchText, bool activo, int begin, int end)
        {
            return getAlmArticuloController().readAlmClaseGeneralPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Looks up a general class by code and description and returns the controller's
        /// BusinessReadResult as is. readAlmClaseGeneralByCodDesc below takes the same two
        /// arguments but returns the bare entity.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneral> processReadAlmClaseGeneralByCodDesc(string codigo, string descripcion)
        {
            return getAlmArticuloController().processReadAlmClaseGeneralByCodDesc(codigo, descripcion);
        }

        public AlmClaseGeneral readAlmClaseGeneralByCodDesc(string codigo, string descripcion)
        {
            return getAlmArticuloController().readAlmClaseGeneralByCodDesc(codigo, descripcion);
        }

        #endregion

        #region AlmClaseGeneralSub
        /// <summary>
        /// A sub-class is addressed by the pair (idClaseGeneral, idClaseGeneralSub). The exists,
        /// read and key-based delete methods in this region all take that pair in that order, and
        /// both are long, so swapping them compiles but asks the controller for a different key.
        /// </summary>
        public bool existsAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            return getAlmArticuloController().existsAlmClaseGeneralSub(idClaseGeneral, idClaseGeneralSub);
        }
        /// <summary>
        /// Takes the same key pair as readAlmClaseGeneralSub under other parameter names, but
        /// returns the result wrapped in a BusinessReadResult.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneralSub> processReadAlmClaseGeneralSub(long idArticuloClase1, long idArticuloClase1Sub)
        {
            return getAlmArticuloController().processReadAlmClaseGeneralSub(idArticuloClase1, idArticuloClase1Sub);
        }

        public AlmClaseGeneralSub readAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            return getAlmArticuloController().readAlmClaseGeneralSub(idClaseGeneral, idClaseGeneralSub);
        }
        /// <summary>
        /// Counts sub-classes matching searchText alone. Pair it with
        /// readAlmClaseGeneralSubByFilterPagination, which takes the same filter plus begin and
        /// end, so that a pager's total and its pages come from one filter.
        /// </summary>
        public int countAlmClaseGeneralSubByFilter(string searchText)
        {
            return getAlmArticuloController().countAlmClaseGeneralSubByFilter(searchText);
        }

        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSubByFilterPagination(string searchText, int begin, int end)
        {
            return getAlmArticuloController().readAlmClaseGeneralSubByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Update and write both take a whole AlmClaseGeneralSub and return nothing, so unlike the
        /// process methods they hand the caller no BusinessResult to inspect.
        /// </summary>
        public void updateAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            getAlmArticuloController().updateAlmClaseGeneralSub(almClaseGeneralSub);
        }

        public void writeAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            getAlmArticuloController().writeAlmClaseGeneralSub(almClaseGeneralSub);
        }
        /// <summary>
        /// There are two delete overloads: this one deletes by the key pair, the next by a loaded
        /// entity. Each forwards to the controller overload of the same shape.
        /// </summary>
        public void deleteAlmClaseGeneralSub(long idClaseGeneral, long idClaseGeneralSub)
        {
            getAlmArticuloController().deleteAlmClaseGeneralSub(idClaseGeneral, idClaseGeneralSub);
        }

        public void deleteAlmClaseGeneralSub(AlmClaseGeneralSub almClaseGeneralSub)
        {
            getAlmArticuloController().deleteAlmClaseGeneralSub(almClaseGeneralSub);
        }
        /// <summary>
        /// This overload of readAlmClaseGeneralSub is chosen by its (string, int) signature, not
        /// the (long, long) key lookup above. It takes a rows count instead of begin and end and
        /// returns a container rather than one entity.
        /// </summary>
        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSub(string searchText, int rows)
        {
            return getAlmArticuloController().readAlmClaseGeneralSub(searchText, rows);
        }
        /// <summary>
        /// Although named as a count, this returns BusinessReadResult&lt;AlmClaseGeneralSub&gt;,
        /// the same wrapper type as the paged read below. countAlmClaseGeneralSubByFiltroAndEstado
        /// returns a plain int for the same three filters.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneralSub> processCountAlmClaseGeneralSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            return getAlmArticuloController().processCountAlmClaseGeneralSubByFiltroAndEstado(searchText, clase, activo);
        }

        public int countAlmClaseGeneralSubByFiltroAndEstado(string searchText, long clase, bool activo)
        {
            return getAlmArticuloController().countAlmClaseGeneralSubByFiltroAndEstado(searchText, clase, activo);
        }

        /// <summary>
        /// searchText, clase and activo should match the values given to the count methods above,
        /// so that the page read with begin and end belongs to the counted set.
        /// </summary>
        public BusinessReadResult<AlmClaseGeneralSub> processReadAlmClaseGeneralSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            return getAlmArticuloController().processReadAlmClaseGeneralSubPagination(searchText, clase, activo, begin, end);
        }

        public BusinessContainer<AlmClaseGeneralSub> readAlmClaseGeneralSubPagination(string searchText, long clase, bool activo, int begin, int end)
        {
            return getAlmArticuloController().readAlmClaseGeneralSubPagination(searchText, clase, activo, begin, end);
        }
        #endregion

        #region AlmacenInfoController
        /// <summary>
        /// Lazily creates and caches the warehouse-info controller. The first call builds it from
        /// dataBaseAccess and commonAttributes and stores it under "AlmacenInfoController"; each
        /// later call on this facade returns that same object, so any state it holds is shared by
        /// every method in this region. The Contains, indexer and Add keys must be the same string,
        /// or the lookup will not find what Add stored.
        /// </summary>
        public AlmacenInfoController getAlmacenInfoController()
        {
            if (controllersInstances.Contains("AlmacenInfoController"))
                return (AlmacenInfoController)controllersInstances["AlmacenInfoController"];

            AlmacenInfoController almacenInfoController = new AlmacenInfoController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("AlmacenInfoController", almacenInfoController);

            return almacenInfoController;
        }

        /// <summary>
        /// Count and read take the same five filters (filtro, almacenesConMovimiento, empresa,
        /// tipoAlmacen, usuario). Pass identical values to both so the total matches the pages read
        /// with begin and end.
        /// </summary>
        public BusinessReadResult<AlmacenInfo> processCountAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario)
        {
            return getAlmacenInfoController().processCountAlmacenInfoByFilters(filtro, almacenesConMovimiento, empresa, tipoAlmacen, usuario);
        }

        public BusinessReadResult<AlmacenInfo> processReadAlmacenInfoByFilters(string filtro, bool almacenesConMovimiento, string empresa, string tipoAlmacen, string usuario, int begin, int end)
        {
            return getAlmacenInfoController().processReadAlmacenInfoByFilters(filtro, almacenesConMovimiento, empresa, tipoAlmacen, usuario, begin, end);
        }

        /// <summary>
        /// The stock count takes the warehouse as a whole AlmacenInfo, plus text, stock type, a
        /// date range and six classification ids, all forwarded in this order.
        /// processReadAlmacenStockByFilter takes the same eleven arguments and appends begin and
        /// end.
        /// </summary>
        public BusinessReadResult<ArticuloStockInfo> processCountAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion)
        {
            return getAlmacenInfoController().processCountAlmacenStockByFilter(almacenInfo, searchText, tipoStock, fechaDesde, fechaHasta, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
        }

        public BusinessReadResult<ArticuloStockInfo> processReadAlmacenStockByFilter(AlmacenInfo almacenInfo, string searchText, string tipoStock, DateTime fechaDesde, DateTime fechaHasta, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion, int begin, int end)
        {
            return getAlmacenInfoController().processReadAlmacenStockByFilter(almacenInfo, searchText, tipoStock, fechaDesde, fechaHasta, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion, begin, end);
        }

        /// <summary>
        /// Returns one article's stock per warehouse in a BusinessReadResult.
        /// getStockArticuloPorAlmacen below takes the same five arguments and returns the bare
        /// BusinessContainer.
        /// </summary>
        public BusinessReadResult<ArticuloStockInfo> processGetStockArticuloPorAlmacen(long idArticulo, DateTime fechaHasta, bool seguridad, bool stockCero, string usuario)
        {
            return getAlmacenInfoController().processGetStockArticuloPorAlmacen(idArticulo, fechaHasta, seguridad, stockCero, usuario);
        }
        /// <summary>
        /// This method is internal, so it is only callable inside this assembly. Because implicit
        /// interface implementations must be public, neither it nor the other internal methods in
        /// this file can be reached through ICore.
        /// </summary>
        internal BusinessContainer<ArticuloStockInfo> getStockArticuloPorAlmacen(long idArticulo, DateTime fechaHasta, bool seguridad, bool stockCero, string usuario)
        {
            return getAlmacenInfoController().getStockArticuloPorAlmacen(idArticulo, fechaHasta, seguridad, stockCero, usuario);
        }

        /// <summary>
        /// Movement count and read share eight filters: idArticulo, tipoAlmacen, codAlmacen,
        /// codEmpresa, the date range, tipoMovimiento and tipoTransaccion. The read appends begin
        /// and end after them.
        /// </summary>
        public BusinessReadResult<MovimientoArticuloInfo> processCountMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion)
        {
            return getAlmacenInfoController().processCountMovimientoArticuloInfoByFilters(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion);
        }
        public BusinessReadResult<MovimientoArticuloInfo> processReadMovimientoArticuloInfoByFilters(long idArticulo, string tipoAlmacen, string codAlmacen, string codEmpresa, DateTime fechaDesde, DateTime fechaHasta, string tipoMovimiento, string tipoTransaccion, int begin, int end)
        {
            return getAlmacenInfoController().processReadMovimientoArticuloInfoByFilters(idArticulo, tipoAlmacen, codAlmacen, codEmpresa, fechaDesde, fechaHasta, tipoMovimiento, tipoTransaccion, begin, end);
        }

        /// <summary>
        /// Cálculo del stock disponible de un articulo en un almacén
        /// </summary>
        internal decimal calcularStock(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta)
        {
            // Returns only the quantity; use the overload below when the inventory value is needed
            // as well.
            return getAlmacenInfoController().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta);
        }

        /// <summary>
        /// Takes the same five inputs as the overload above, plus an out parameter. C# requires the
        /// controller method to assign valorInventario before it returns normally, so the caller
        /// always receives a value unless an exception escapes.
        /// </summary>
        internal decimal calcularStock(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, DateTime fechaHasta, out decimal valorInventario)
        {
            return getAlmacenInfoController().calcularStock(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta, out valorInventario);
        }

        /// <summary>
        /// Takes the same warehouse type, warehouse, company, article and cut-off date as
        /// calcularStock, in the same order, and returns only the controller's bool.
        /// </summary>
        internal bool existenInventariosYMovimientos(string tipoAlmacen, string codAlmacen, string codEmpresa, long idArticulo, System.DateTime fechaHasta)
        {
            return getAlmacenInfoController().existenInventariosYMovimientos(tipoAlmacen, codAlmacen, codEmpresa, idArticulo, fechaHasta);
        }

        /// <summary>
        /// Keyed by a cost-centre type and code rather than by a warehouse, with fechaHasta passed
        /// through as the cut-off.
        /// </summary>
        internal decimal getPrecioPromedioPonderadoCompra(long idArticulo, string tipoCentroCosto, string codCentroCosto, DateTime fechaHasta)
        {
            return getAlmacenInfoController().getPrecioPromedioPonderadoCompra(idArticulo, tipoCentroCosto, codCentroCosto, fechaHasta);
        }
        #endregion

        #region InventarioController
        /// <summary>
        /// Uses the same lazy cache pattern as getAlmacenInfoController, under the key
        /// "InventarioController". Every inventory, inventory-article, adjustment and
        /// adjustment-classification method below shares this one instance.
        /// </summary>
        public InventarioController getInventarioController()
        {
            if (controllersInstances.Contains("InventarioController"))
                return (InventarioController)controllersInstances["InventarioController"];

            InventarioController inventarioController = new InventarioController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("InventarioController", inventarioController);

            return inventarioController;
        }

        /// <summary>
        /// An inventory is addressed by five values: codEmpresa, tipoAlmacen, idAlmacen, fecha and
        /// idInventario. The exists, read and process-read methods here, and most article-level
        /// methods further down, take them first and in that order.
        /// </summary>
        public BusinessReadResult<Inventario> processReadInventario(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario)
        {
            return getInventarioController().processReadInventario(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario);
        }

        public bool existsInventario(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario)
        {
            return getInventarioController().existsInventario(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario);
        }

        public Inventario readInventario(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario)
        {
            return getInventarioController().readInventario(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario);
        }

        /// <summary>
        /// The order differs here: the filters start with tipoAlmacen, codAlmacen, codEmpresa, so
        /// the company code comes third rather than first as in the key-based methods above. All
        /// three are strings, so mixing up the two orders compiles and silently passes values into
        /// the wrong slots.
        /// </summary>
        public BusinessReadResult<Inventario> processCountInventarioByFilters(string tipoAlmacen, string codAlmacen, string codEmpresa, string searchText, DateTime fechaDesde, DateTime fechaHasta, string tipoInventario, bool movimientosNoIncluidos)
        {
            return getInventarioController().processCountInventarioByFilters(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos);
        }

        public BusinessReadResult<Inventario> processReadInventarioByFilters(string tipoAlmacen, string codAlmacen, string codEmpresa, string searchText, DateTime fechaDesde, DateTime fechaHasta, string tipoInventario, bool movimientosNoIncluidos, int begin, int end)
        {
            return getInventarioController().processReadInventarioByFilters(tipoAlmacen, codAlmacen, codEmpresa, searchText, fechaDesde, fechaHasta, tipoInventario, movimientosNoIncluidos, begin, end);
        }

        /// <summary>
        /// Takes nineteen arguments and forwards them unchanged and in order. Eight adjacent long
        /// ids (the article range idArticuloDesde to idArticuloHasta and three family/class pairs)
        /// share one type, so a swap compiles without warning. fecha is the inventory's key date
        /// and is separate from fechaAlta.
        /// </summary>
        public BusinessResult processGenerarInventario(string codEmpresa, string monedaEmpresa, string tipoAlmacen, string codAlmacen, DateTime fecha, string descripcion, string tipoInventario, bool movimientosNoIncluidos, bool articulosSinStock, long idArticuloDesde, long idArticuloHasta, long idFamilia, long idFamiliaSub, long idClaseGeneral, long idClaseGeneralSub, long idClasificacion, long idClasificacionSub, DateTime fechaAlta, string usuarioAlta)
        {
            return getInventarioController().processGenerarInventario(codEmpresa, monedaEmpresa, tipoAlmacen, codAlmacen, fecha, descripcion, tipoInventario, movimientosNoIncluidos, articulosSinStock, idArticuloDesde, idArticuloHasta, idFamilia, idFamiliaSub, idClaseGeneral, idClaseGeneralSub, idClasificacion, idClasificacionSub, fechaAlta, usuarioAlta);
        }

        public BusinessResult processUpdateInventario(Inventario inventario)
        {
            return getInventarioController().processUpdateInventario(inventario);
        }

        public BusinessResult processDeleteInventario(Inventario inventario)
        {
            return getInventarioController().processDeleteInventario(inventario);
        }
        
        /// <summary>
        /// Takes only an article id, with no warehouse or company, and returns the controller's
        /// plain bool.
        /// </summary>
        public bool existsInventarioArticuloConStock(long idArticulo)
        {
            return getInventarioController().existsInventarioArticuloConStock(idArticulo);
        }

        /// <summary>
        /// Takes the inventory's five key values, with codAlmacen in the idAlmacen position, plus
        /// idArticulo.
        /// </summary>
        internal bool isInventarioInicial(string codEmpresa, string tipoAlmacen, string codAlmacen, DateTime fecha, long idInventario, long idArticulo)
        {
            return getInventarioController().isInventarioInicial(codEmpresa, tipoAlmacen, codAlmacen, fecha, idInventario, idArticulo);
        }


        /// <summary>
        /// Count and read take the same five key values and ten filters, but the read places begin
        /// and end right after searchText, before the two flags and the six ids. Keep both
        /// signatures aligned when adding a filter.
        /// </summary>
        public BusinessReadResult<InventarioArticulo> processCountInventarioArticuloByFilters(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario, string searchText, bool conAjusteDeStock, bool movimientosNoIncluidos, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion)
        {
            return getInventarioController().processCountInventarioArticuloByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
        }

        public BusinessReadResult<InventarioArticulo> processReadInventarioArticuloByFilters(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario, string searchText, int begin, int end, bool conAjusteDeStock, bool movimientosNoIncluidos, long idFamilia, long idSubFamilia, long idClaseGeneral, long idSubClaseGeneral, long idClasificacion, long idSubClasificacion)
        {
            return getInventarioController().processReadInventarioArticuloByFilters(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, searchText, begin, end, conAjusteDeStock, movimientosNoIncluidos, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, idClasificacion, idSubClasificacion);
        }

        public BusinessResult processUpdateInventarioArticulo(InventarioArticulo inventarioArticulo)
        {
            return getInventarioController().processUpdateInventarioArticulo(inventarioArticulo);
        }

        /// <summary>
        /// Unlike the other article methods, this one takes no idInventario. It forwards only the
        /// company, warehouse type, warehouse, fecha and idArticulo, and returns the bare
        /// InventarioArticulo.
        /// </summary>
        internal InventarioArticulo readInventarioArticuloAnterior(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idArticulo)
        {
            return getInventarioController().readInventarioArticuloAnterior(codEmpresa, tipoAlmacen, idAlmacen, fecha, idArticulo);
        }

        /// <summary>
        /// Reads the adjustments of one article within one inventory, keyed by the five inventory
        /// values plus idArticulo.
        /// </summary>
        public BusinessReadResult<InventarioArticuloAjuste> processReadInventarioArticuloAjustesByArticulo(string codEmpresa, string tipoAlmacen, string idAlmacen, DateTime fecha, long idInventario, long idArticulo)
        {
            return getInventarioController().processReadInventarioArticuloAjustesByArticulo(codEmpresa, tipoAlmacen, idAlmacen, fecha, idInventario, idArticulo);
        }

        /// <summary>
        /// Update, write and delete of an adjustment each take the whole InventarioArticuloAjuste
        /// and each return the controller's BusinessResult.
        /// </summary>
        public BusinessResult processUpdateInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
        {
            return getInventarioController().processUpdateInventarioArticuloAjuste(inventarioArticuloAjuste);
        }

        public BusinessResult processWriteInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
        {
            return getInventarioController().processWriteInventarioArticuloAjuste(inventarioArticuloAjuste);
        }

        public BusinessResult processDeleteInventarioArticuloAjuste(InventarioArticuloAjuste inventarioArticuloAjuste)
        {
            return getInventarioController().processDeleteInventarioArticuloAjuste(inventarioArticuloAjuste);
        }

        /// <summary>
        /// Returns a decimal computed by the controller from the given InventarioArticulo; this
        /// method itself neither reads nor changes the object.
        /// </summary>
        public decimal getAjusteDiferencia(InventarioArticulo inventarioArticulo)
        {
            return getInventarioController().getAjusteDiferencia(inventarioArticulo);
        }

        /// <summary>
        /// An adjustment classification is read by a single idAjusteClase. The count and filtered
        /// read below take searchText and isActivo, and the read adds begin and end.
        /// </summary>
        public BusinessReadResult<InventarioAjusteClasificacion> processReadInventarioAjusteClasificacion(long idAjusteClase)
        {
            return getInventarioController().processReadInventarioAjusteClasificacion(idAjusteClase);
        }

        public BusinessReadResult<InventarioAjusteClasificacion> processCountInventarioAjusteClasificacionByFilter(string searchText, bool isActivo)
        {
            return getInventarioController().processCountInventarioAjusteClasificacionByFilter(searchText, isActivo);
        }

        public BusinessReadResult<InventarioAjusteClasificacion> processReadInventarioAjusteClasificacionByFilter(string searchText, bool isActivo, int begin, int end)
        {
            return getInventarioController().processReadInventarioAjusteClasificacionByFilter(searchText, isActivo, begin, end);
        }

        public BusinessResult processUpdateInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
        {
            return getInventarioController().processUpdateInventarioAjusteClasificacion(inventarioAjusteClasificacion);
        }

        public BusinessResult processWriteInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
        {
            return getInventarioController().processWriteInventarioAjusteClasificacion(inventarioAjusteClasificacion);
        }

        public BusinessResult processDeleteInventarioAjusteClasificacion(InventarioAjusteClasificacion inventarioAjusteClasificacion)
        {
            return getInventarioController().processDeleteInventarioAjusteClasificacion(inventarioAjusteClasificacion);
        }
        #endregion

        #region TraspasoDeMaterialController
        /// <summary>
        /// Uses the same lazy cache pattern, under the key "TraspasoDeMaterialController".
        /// </summary>
        public TraspasoDeMaterialController getTraspasoDeMaterialController()
        {
            if (controllersInstances.Contains("TraspasoDeMaterialController"))
                return (TraspasoDeMaterialController)controllersInstances["TraspasoDeMaterialController"];

            TraspasoDeMaterialController traspasoDeMaterialController = new TraspasoDeMaterialController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("TraspasoDeMaterialController", traspasoDeMaterialController);

            return traspasoDeMaterialController;
        }

        public bool existsTraspasoDeMaterial(long idTraspaso)
        {
            return getTraspasoDeMaterialController().existsTraspasoDeMaterial(idTraspaso);
        }

        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterial(long idTraspaso)
        {
            return getTraspasoDeMaterialController().processReadTraspasoDeMaterial(idTraspaso);
        }

        /// <summary>
        /// origen and destino are each a KeyValuePair of a string and a string array, forwarded as
        /// is. Count and read share these seven filters, and the read appends begin and end.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processCountTraspasoDeMaterialByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino)
        {
            return getTraspasoDeMaterialController().processCountTraspasoDeMaterialByFilter(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino);
        }

        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterialByFilter(long idArticulo, long idArticuloFamilia, long idArticuloFamiliaSub, DateTime fromDate, DateTime toDate, KeyValuePair<string, string[]> origen, KeyValuePair<string, string[]> destino, int begin, int end)
        {
            return getTraspasoDeMaterialController().processReadTraspasoDeMaterialByFilter(idArticulo, idArticuloFamilia, idArticuloFamiliaSub, fromDate, toDate, origen, destino, begin, end);
        }

        /// <summary>
        /// In the per-user count and read, usuario is the only filter; the read adds begin and end.
        /// </summary>
        public BusinessReadResult<TraspasoDeMaterial> processCountTraspasoDeMaterialByUsuario(string usuario)
        {
            return getTraspasoDeMaterialController().processCountTraspasoDeMaterialByUsuario(usuario);
        }

        public BusinessReadResult<TraspasoDeMaterial> processReadTraspasoDeMaterialByUsuario(string usuario, int begin, int end)
        {
            return getTraspasoDeMaterialController().processReadTraspasoDeMaterialByUsuario(usuario, begin, end);
        }

        public BusinessResult processUpdateTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            return getTraspasoDeMaterialController().processUpdateTraspasoDeMaterial(traspasoDeMaterial);
        }

        public BusinessResult processWriteTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            return getTraspasoDeMaterialController().processWriteTraspasoDeMaterial(traspasoDeMaterial);
        }

        /// <summary>
        /// Delete takes only idTraspaso, whereas update and write take a whole TraspasoDeMaterial.
        /// All three return a BusinessResult.
        /// </summary>
        public BusinessResult processDeleteTraspasoDeMaterial(long idTraspaso)
        {
            return getTraspasoDeMaterialController().processDeleteTraspasoDeMaterial(idTraspaso);
        }

        /// <summary>
        /// The Origen and Destino forms take the same seven arguments (sObrCod, TPreCod, sCapCod,
        /// sDesCod, the date range and tipoCosto) and differ only in which controller method they
        /// call.
        /// </summary>
        public BusinessContainer<TraspasoDeMaterial> readTraspasosMaterialesProyectoOrigen(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            return getTraspasoDeMaterialController().readTraspasosMaterialesProyectoOrigen(sObrCod,TPreCod,sCapCod,sDesCod,fechaIni,fechaFin,tipoCosto);
        }

        public BusinessContainer<TraspasoDeMaterial> readTraspasosMaterialesProyectoDestino(string sObrCod, string TPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            return getTraspasoDeMaterialController().readTraspasosMaterialesProyectoDestino(sObrCod,TPreCod,sCapCod,sDesCod,fechaIni,fechaFin,tipoCosto);
        }

        public TraspasoDeMaterial readTraspasoDeMaterial(long idTraspaso)
        {
            return getTraspasoDeMaterialController().readTraspasoDeMaterial(idTraspaso);
        }

        /// <summary>
        /// Unlike processUpdateTraspasoDeMaterial, this returns nothing, so the caller receives no
        /// BusinessResult.
        /// </summary>
        public void updateTraspasoDeMaterial(TraspasoDeMaterial traspasoDeMaterial)
        {
            getTraspasoDeMaterialController().updateTraspasoDeMaterial(traspasoDeMaterial);
        }
        #endregion

        #region ApiObjectsController
        /// <summary>
        /// Lazy cache for ApiObjectsController, stored under "ApiObjectsController". The type is
        /// written fully qualified because no using directive in this file covers
        /// VelvoRia.Core.API.
        /// </summary>
        public VelvoRia.Core.API.ApiObjectsController getApiObjectsController()
        {
            if (controllersInstances.Contains("ApiObjectsController"))
                return (VelvoRia.Core.API.ApiObjectsController)controllersInstances["ApiObjectsController"];

            VelvoRia.Core.API.ApiObjectsController apiObjectsController = new VelvoRia.Core.API.ApiObjectsController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("ApiObjectsController", apiObjectsController);

            return apiObjectsController;
        }

        public VelvoRia.Core.API.ApiObjects createApiObjects()
        {
            return getApiObjectsController().createApiObjects();
        }

        /// <summary>
        /// API objects are keyed by objectName and actionName. The exists, isEnabled, read and
        /// key-based delete methods all take that pair in that order, and both are strings, so a
        /// swap compiles.
        /// </summary>
        public bool existsApiObjects(string objectName, string actionName)
        {
            return getApiObjectsController().existsApiObjects(objectName, actionName);
        }

        public bool isEnabledApiObjects(string objectName, string actionName)
        {
            return getApiObjectsController().isEnabledApiObjects(objectName, actionName);
        }

        public VelvoRia.Core.API.ApiObjects readApiObjects(string objectName, string actionName)
        {
            return getApiObjectsController().readApiObjects(objectName, actionName);
        }

        /// <summary>
        /// Returns a nested string dictionary directly from the controller, with no arguments.
        /// </summary>
        public Dictionary<String, Dictionary<String, String>> readApiObjectsIntegration()
        {
            return getApiObjectsController().readApiObjectsIntegration();
        }

        public string getApiUrlBusinessCall()
        {
            return getApiObjectsController().getApiUrlBusinessCall();
        }

        public string getApiKey()
        {
            return getApiObjectsController().getApiKey();
        }

        public string getUrlApiBrickControl()
        {
            return getApiObjectsController().getUrlApiBrickControl();
        }

        /// <summary>
        /// Reads one named parameter of one API object, using objectName and parameterName, and
        /// returns a string.
        /// </summary>
        public string getApiObjectsParameters(string objectName, string parameterName) 
        {
            return getApiObjectsController().getApiObjectsParameters(objectName, parameterName);
        }

        /// <summary>
        /// Passes the message to the controller's error e-mail method and returns nothing.
        /// </summary>
        public void EnviarEmailErrorApi(string message)
        {
            getApiObjectsController().EnviarEmailErrorApi(message);
        }

        public VelvoRia.Core.API.ApiUserOrathor getApiUserOrathor()
        {
            return getApiObjectsController().getApiUserOrathor();
        }

        /// <summary>
        /// Save returns the controller's bool rather than a BusinessResult; getApiUserOrathor above
        /// takes no arguments.
        /// </summary>
        public bool saveApiUserOrathor(VelvoRia.Core.API.ApiUserOrathor apiUserOrathor)
        {
            return getApiObjectsController().saveApiUserOrathor(apiUserOrathor);
        }

        /// <summary>
        /// The count by searchText pairs with readApiObjectsByFilterPagination. getApiObjectsByDesc
        /// and readApiObjects(string, int) instead take a rows count and return a jagged string
        /// array and a container respectively.
        /// </summary>
        public int countApiObjectsByFilter(string searchText)
        {
            return getApiObjectsController().countApiObjectsByFilter(searchText);
        }

        public BusinessContainer<VelvoRia.Core.API.ApiObjects> readApiObjectsByFilterPagination(string searchText, int begin, int end)
        {
            return getApiObjectsController().readApiObjectsByFilterPagination(searchText, begin, end);
        }

        public string[][] getApiObjectsByDesc(string searchText, int rows)
        {
            return getApiObjectsController().getApiObjectsByDesc(searchText, rows);
        }

        public void updateApiObjects(VelvoRia.Core.API.ApiObjects apiObjects)
        {
            getApiObjectsController().updateApiObjects(apiObjects);
        }

        public void writeApiObjects(VelvoRia.Core.API.ApiObjects apiObjects)
        {
            getApiObjectsController().writeApiObjects(apiObjects);
        }

        public void deleteApiObjects(string objectName, string actionName)
        {
            getApiObjectsController().deleteApiObjects(objectName, actionName);
        }

        public void deleteApiObjects(VelvoRia.Core.API.ApiObjects apiObjects)
        {
            getApiObjectsController().deleteApiObjects(apiObjects);
        }

        /// <summary>
        /// Passes the bUpdate flag to the controller together with the object and returns its
        /// LockingResult.
        /// </summary>
        public LockingResult lockApiObjects(VelvoRia.Core.API.ApiObjects apiObjects, bool bUpdate)
        {
            return getApiObjectsController().lockApiObjects(apiObjects, bUpdate);
        }

        public BusinessContainer<VelvoRia.Core.API.ApiObjects> readApiObjects(string searchText, int rows)
        {
            return getApiObjectsController().readApiObjects(searchText, rows);
        }

        /// <summary>
        /// Returns the controller's jagged string array; this method takes no arguments.
        /// </summary>
        public string[][] getKeysApiObjects()
        {
            return getApiObjectsController().getKeysApiObjects();
        }
        #endregion

        #region IdiomasController
        /// <summary>
        /// Lazy cache for IdiomasController from VelvoRia.Core.CRM, stored under
        /// "IdiomasController".
        /// </summary>
        public VelvoRia.Core.CRM.IdiomasController getIdiomasController()
        {
            if (controllersInstances.Contains("IdiomasController"))
                return (VelvoRia.Core.CRM.IdiomasController)controllersInstances["IdiomasController"];

            VelvoRia.Core.CRM.IdiomasController idiomasController = new VelvoRia.Core.CRM.IdiomasController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("IdiomasController", idiomasController);

            return idiomasController;
        }

        /// <summary>
        /// Checks existence using both ididiomas and nombre.
        /// </summary>
        public bool existsIdiomas(long ididiomas, string nombre)
        {
            return getIdiomasController().existsIdiomas(ididiomas, nombre);
        }

        /// <summary>
        /// The public names drop the process prefix, but update, write and delete each call the
        /// controller's process method and return its BusinessResult.
        /// </summary>
        public BusinessResult UpdateIdiomas(VelvoRia.Core.CRM.Idiomas idiomas)
        {
            return getIdiomasController().processUpdateIdiomas(idiomas);
        }

        public BusinessResult WriteIdiomas(VelvoRia.Core.CRM.Idiomas idiomas)
        {
            return getIdiomasController().processWriteIdiomas(idiomas);
        }

        /// <summary>
        /// Deletes by ididiomas alone, unlike existsIdiomas, which also takes nombre.
        /// </summary>
        public BusinessResult DeleteIdiomas(long ididiomas)
        {
            return getIdiomasController().processDeleteIdiomas(ididiomas);
        }
        #endregion
    }
}
