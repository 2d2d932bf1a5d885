/*
 * Exposes AlmArticulo operations, and those of its related records (files, notes, company rows,
 * prices, families, sub-families, Clase1 classes and sub-classes, and AlmClaseGeneral), as one
 * flat set of methods. Each method forwards its arguments unchanged, in the same order, to a
 * single AlmArticuloController. getAlmArticuloController creates that controller on first use from
 * the dataBaseAccess and commonAttributes fields and caches it in controllersInstances, so every
 * later call reuses the same instance. No method here validates, converts or catches anything:
 * results, nulls and exceptions come straight from the controller. Because the class derives from
 * MarshalByRefObject, a caller in another application domain can hold a proxy to it, and the
 * forwarded calls run in the domain where the instance lives.
 */
using System;

using VelvoRia.Persistence.Access;


using VelvoRia.Core.Almacenes;

using VelvoRia.Utils;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        /// <summary>
        /// Used only when getAlmArticuloController first builds the controller. A value assigned
        /// after that first call never reaches the cached controller, so this field must be set
        /// before any method below runs.
        /// </summary>
        private DataBaseAccess dataBaseAccess;
        /// <summary>
        /// Passed as the second constructor argument, next to dataBaseAccess, at the same single
        /// moment. Like that field, it has to hold its final value before the first forwarded call.
        /// </summary>
        private CommonAttributesContainer commonAttributes;

        #region Almacen: AlmArticuloController

        /// <summary>
        /// Every method below calls this first, so whichever method runs first builds the
        /// controller. The stored object comes back through a cast to AlmArticuloController, so the
        /// "AlmArticuloController" key must only ever hold that type, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloController getAlmArticuloController()
        {
            // This key string must match the key used in the indexer and in the Add below exactly.
            // Otherwise the lookup misses and a fresh controller is built instead of the cached
            // one.
            if (controllersInstances.Contains("AlmArticuloController"))
                return (VelvoRia.Core.Almacenes.AlmArticuloController)controllersInstances["AlmArticuloController"];
            else
            {
                // Built with whatever the two fields hold right now; the controller gets those
                // references once and keeps them from then on.
                VelvoRia.Core.Almacenes.AlmArticuloController almArticuloController = new VelvoRia.Core.Almacenes.AlmArticuloController(dataBaseAccess, commonAttributes);
                // The instance is stored before it is returned, so the next call takes the
                // Contains branch. Example: the first call to createAlmArticulo misses, builds and
                // stores the controller; a following readAlmArticulo(7) finds the key and reuses
                // that same object.
                controllersInstances.Add("AlmArticuloController", almArticuloController);
                return almArticuloController;
            }
        }

        /// <summary>
        /// The new object comes only from the controller; the facade sets no values on it and adds
        /// no further step.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticulo createAlmArticulo()
        {
            return this.getAlmArticuloController().createAlmArticulo();
        }

        /// <summary>
        /// Checks by idArticulo alone. The two-argument overload below also sends codigo, and
        /// overload resolution picks between them by argument count.
        /// </summary>
        public Boolean existsAlmArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().existsAlmArticulo(idArticulo);
        }

        /// <summary>
        /// Both values go to the controller together; how codigo and idArticulo combine in the
        /// check is decided there, not here.
        /// </summary>
        public Boolean existsAlmArticulo(Int64 idArticulo, String codigo)
        {
            return this.getAlmArticuloController().existsAlmArticulo(idArticulo, codigo);
        }

        /// <summary>
        /// A call such as processReadAlmArticulo(5) binds to this overload because the int literal
        /// converts implicitly to Int64. A string argument binds to the codigo overload instead.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processReadAlmArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().processReadAlmArticulo(idArticulo);
        }

        /// <summary>
        /// Shares its name with the (String, Int32) search overload further down; a single Int64
        /// argument selects this one. It returns the entity itself rather than a
        /// BusinessReadResult.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticulo readAlmArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().readAlmArticulo(idArticulo);
        }

        /// <summary>
        /// Looks up by codigo instead of by id. A null codigo cannot convert to Int64, so a literal
        /// null argument resolves to this overload.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processReadAlmArticulo(String codigo)
        {
            return this.getAlmArticuloController().processReadAlmArticulo(codigo);
        }

        /// <summary>
        /// Takes the same seven filter values as processReadAlmArticuloByFilterPagination minus
        /// begin and end, so a caller can send identical filters to both. The count comes back
        /// typed as BusinessReadResult&lt;AlmArticulo&gt;; how the number is carried inside is
        /// decided by the controller.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processCountAlmArticuloByFilter(String searchText, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Boolean onlyActive, String tipoArticulo)
        {
            return this.getAlmArticuloController().processCountAlmArticuloByFilter(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, onlyActive, tipoArticulo);
        }

        /// <summary>
        /// Here begin and end sit between idSubClaseGeneral and onlyActive. For example, ("x", 1,
        /// 2, 3, 4, 0, 20, true, tipo) reaches the controller with begin 0 and end 20, unchanged.
        /// Their range rules live in the controller.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processReadAlmArticuloByFilterPagination(String searchText, Int64 idFamilia, Int64 idSubFamilia, Int64 idClaseGeneral, Int64 idSubClaseGeneral, Int32 begin, Int32 end, Boolean onlyActive, String tipoArticulo)
        {
            return this.getAlmArticuloController().processReadAlmArticuloByFilterPagination(searchText, idFamilia, idSubFamilia, idClaseGeneral, idSubClaseGeneral, begin, end, onlyActive, tipoArticulo);
        }

        /// <summary>
        /// fechaHasta is forwarded as given, with no trimming of its time part. Any date rounding
        /// happens in the controller, if anywhere.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processCountAlmArticuloByAlmacenStock(String searchText, DateTime fechaHasta, String tipoAlmacen, String codAlmacen, String codEmpresa)
        {
             return this.getAlmArticuloController().processCountAlmArticuloByAlmacenStock(searchText, fechaHasta, tipoAlmacen, codAlmacen, codEmpresa);
        }

        /// <summary>
        /// Same five filter values as the stock count above, with begin and end appended last.
        /// Keeping them identical lets a page request line up with the count.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processReadAlmArticuloByAlmacenStock(String searchText, DateTime fechaHasta, String tipoAlmacen, String codAlmacen, String codEmpresa, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloByAlmacenStock(searchText, fechaHasta, tipoAlmacen, codAlmacen, codEmpresa, begin, end);
        }

        /// <summary>
        /// Takes three strings in a row, so swapping tipoCentroCosto and codCentroCosto still
        /// compiles. Callers must keep the order themselves.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processCountAlmArticuloByCentroCosto(String searchText, String tipoCentroCosto, String codCentroCosto)
        {
            return this.getAlmArticuloController().processCountAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto);
        }

        /// <summary>
        /// Adds begin and end after the three filter strings of the count above.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticulo> processReadAlmArticuloByCentroCosto(String searchText, String tipoCentroCosto, String codCentroCosto, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloByCentroCosto(searchText, tipoCentroCosto, codCentroCosto, begin, end);
        }

        /// <summary>
        /// Declared internal, so it cannot implicitly implement a member of ICore. Only code in the
        /// same assembly holding a LocalCoreFacade reference can call it. It returns a single
        /// AlmArticulo rather than a result wrapper.
        /// </summary>
        internal VelvoRia.Core.Almacenes.AlmArticulo readAlmArticuloByCentroCosto(Int64 idArticulo, String tipoCentroCosto, String codCentroCosto)
        {
            return this.getAlmArticuloController().readAlmArticuloByCentroCosto(idArticulo, tipoCentroCosto, codCentroCosto);
        }

        /// <summary>
        /// Also internal, and returns a BusinessContainer rather than a BusinessReadResult. All
        /// nine filters pass straight through.
        /// </summary>
        internal BusinessContainer<VelvoRia.Core.Almacenes.AlmArticulo> readAlmArticuloParaInventario(
            Boolean incluirTodos,
            Int64 idArticuloDesde, Int64 idArticuloHasta,
            Int64 idFamilia, Int64 idFamiliaSub,
            Int64 idClaseGeneral, Int64 idClaseGeneralSub,
            Int64 idClasificacion, Int64 idClasificacionSub)
        {
            // Every range bound is Int64, so the compiler cannot catch a swapped pair such as
            // idArticuloDesde and idArticuloHasta. The order here must stay aligned with the
            // controller's parameter list.
            return this.getAlmArticuloController().readAlmArticuloParaInventario(
                incluirTodos,
                idArticuloDesde, idArticuloHasta,
                idFamilia, idFamiliaSub,
                idClaseGeneral, idClaseGeneralSub,
                idClasificacion, idClasificacionSub);
        }

        /// <summary>
        /// The process variant returns a BusinessResult the caller can inspect. updateAlmArticulo
        /// below performs the same operation and returns nothing.
        /// </summary>
        public BusinessResult processUpdateAlmArticulo(VelvoRia.Core.Almacenes.AlmArticulo almArticulo)
        {
            return this.getAlmArticuloController().processUpdateAlmArticulo(almArticulo);
        }

        /// <summary>
        /// Returns void, so unlike processUpdateAlmArticulo it hands back no result to check. The
        /// caller learns of a problem only through whatever the controller throws.
        /// </summary>
        public void updateAlmArticulo(VelvoRia.Core.Almacenes.AlmArticulo articulo)
        {
            this.getAlmArticuloController().updateAlmArticulo(articulo);
        }

        /// <summary>
        /// Write counterpart of processUpdateAlmArticulo, with the same BusinessResult return
        /// shape.
        /// </summary>
        public BusinessResult processWriteAlmArticulo(VelvoRia.Core.Almacenes.AlmArticulo almArticulo)
        {
            return this.getAlmArticuloController().processWriteAlmArticulo(almArticulo);
        }

        /// <summary>
        /// Void write with no result object; it pairs with processWriteAlmArticulo as
        /// updateAlmArticulo pairs with processUpdateAlmArticulo.
        /// </summary>
        public void writeAlmArticulo(VelvoRia.Core.Almacenes.AlmArticulo articulo)
        {
            this.getAlmArticuloController().writeAlmArticulo(articulo);
        }

        /// <summary>
        /// Deletes by id and returns a BusinessResult, while the two deleteAlmArticulo overloads
        /// below return nothing.
        /// </summary>
        public BusinessResult processDeleteAlmArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().processDeleteAlmArticulo(idArticulo);
        }

        /// <summary>
        /// Takes only the key; the object-based overload below passes the whole entity instead.
        /// </summary>
        public void deleteAlmArticulo(Int64 idArticulo)
        {
            this.getAlmArticuloController().deleteAlmArticulo(idArticulo);
        }

        /// <summary>
        /// A call deleteAlmArticulo(null) resolves here, because null cannot convert to Int64, and
        /// the null is forwarded to the controller as is.
        /// </summary>
        public void deleteAlmArticulo(VelvoRia.Core.Almacenes.AlmArticulo articulo)
        {
            this.getAlmArticuloController().deleteAlmArticulo(articulo);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticulo> readAlmArticulo(String searchText, Int32 rows)
        {
            // rows is passed through untouched; any cap or default for zero or negative values
            // would come from the controller.
            return this.getAlmArticuloController().readAlmArticulo(searchText, rows);
        }

        /// <summary>
        /// Unlike the other identifiers, codProveedor is Int32 while idArticulo is Int64. It
        /// returns an ArticuloPrecioInfo directly, not a wrapper.
        /// </summary>
        public ArticuloPrecioInfo getPrecioUltimaCompra(Int64 idArticulo, String monedaOrigen, DateTime fechaTransaccion, String codEmpresa, Int32 codProveedor)
        {
            return this.getAlmArticuloController().getPrecioUltimaCompra(idArticulo, monedaOrigen, fechaTransaccion, codEmpresa, codProveedor);
        }

        #endregion

        #region AlmArticuloArchivo

        /// <summary>
        /// Files are keyed by the pair idArticulo and idArchivo, and both are always sent.
        /// </summary>
        public Boolean existsAlmArticuloArchivo(Int64 idArticulo, Int64 idArchivo)
        {
            return this.getAlmArticuloController().existsAlmArticuloArchivo(idArticulo, idArchivo);
        }

        /// <summary>
        /// Needs the same two-part key as existsAlmArticuloArchivo.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloArchivo readAlmArticuloArchivo(Int64 idArticulo, Int64 idArchivo)
        {
            return this.getAlmArticuloController().readAlmArticuloArchivo(idArticulo, idArchivo);
        }

        /// <summary>
        /// Takes the whole object; which of its fields identify the row is up to the controller.
        /// </summary>
        public void updateAlmArticuloArchivo(VelvoRia.Core.Almacenes.AlmArticuloArchivo almArticuloArchivo)
        {
            this.getAlmArticuloController().updateAlmArticuloArchivo(almArticuloArchivo);
        }

        /// <summary>
        /// Same single-object shape as the update above; neither method returns an outcome.
        /// </summary>
        public void writeAlmArticuloArchivo(VelvoRia.Core.Almacenes.AlmArticuloArchivo almArticuloArchivo)
        {
            this.getAlmArticuloController().writeAlmArticuloArchivo(almArticuloArchivo);
        }

        /// <summary>
        /// Key-based delete; the overload below takes the object instead.
        /// </summary>
        public void deleteAlmArticuloArchivo(Int64 idArticulo, Int64 idArchivo)
        {
            this.getAlmArticuloController().deleteAlmArticuloArchivo(idArticulo, idArchivo);
        }

        /// <summary>
        /// A null argument binds here, since null cannot convert to the two Int64 parameters of the
        /// key-based overload.
        /// </summary>
        public void deleteAlmArticuloArchivo(VelvoRia.Core.Almacenes.AlmArticuloArchivo almArticuloArchivo)
        {
            this.getAlmArticuloController().deleteAlmArticuloArchivo(almArticuloArchivo);
        }

        /// <summary>
        /// tipo is forwarded unchanged next to idArticulo to narrow the listed files.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloArchivo> readAlmArticuloArchivoByArticulo(Int64 idArticulo, String tipo)
        {
            return this.getAlmArticuloController().readAlmArticuloArchivoByArticulo(idArticulo, tipo);
        }

        #endregion

        #region AlmArticuloNota

        /// <summary>
        /// Notes use the composite key idArticulo and idNota, mirroring the file methods above.
        /// </summary>
        public Boolean existsAlmArticuloNota(Int64 idArticulo, Int64 idNota)
        {
            return this.getAlmArticuloController().existsAlmArticuloNota(idArticulo, idNota);
        }

        /// <summary>
        /// Returns the entity itself, with no BusinessReadResult around it.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloNota readAlmArticuloNota(Int64 idArticulo, Int64 idNota)
        {
            return this.getAlmArticuloController().readAlmArticuloNota(idArticulo, idNota);
        }

        /// <summary>
        /// Update and write for notes take the object alone, with no separate key.
        /// </summary>
        public void updateAlmArticuloNota(VelvoRia.Core.Almacenes.AlmArticuloNota almArticuloNota)
        {
            this.getAlmArticuloController().updateAlmArticuloNota(almArticuloNota);
        }

        public void writeAlmArticuloNota(VelvoRia.Core.Almacenes.AlmArticuloNota almArticuloNota)
        {
            this.getAlmArticuloController().writeAlmArticuloNota(almArticuloNota);
        }

        /// <summary>
        /// Two-Int64 key delete; both values must be in the same order as in readAlmArticuloNota.
        /// </summary>
        public void deleteAlmArticuloNota(Int64 idArticulo, Int64 idNota)
        {
            this.getAlmArticuloController().deleteAlmArticuloNota(idArticulo, idNota);
        }

        /// <summary>
        /// Object overload; a null argument resolves here.
        /// </summary>
        public void deleteAlmArticuloNota(VelvoRia.Core.Almacenes.AlmArticuloNota almArticuloNota)
        {
            this.getAlmArticuloController().deleteAlmArticuloNota(almArticuloNota);
        }

        /// <summary>
        /// Lists every note for one idArticulo; no paging arguments exist at this level.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloNota> readAlmArticuloNotaByArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().readAlmArticuloNotaByArticulo(idArticulo);
        }

        #endregion

        #region AlmArticuloEmpresa

        /// <summary>
        /// Company rows are keyed by idArticulo plus the string emibCod, which is forwarded as
        /// given, including null or empty.
        /// </summary>
        public Boolean existsAlmArticuloEmpresa(Int64 idArticulo, String emibCod)
        {
            return this.getAlmArticuloController().existsAlmArticuloEmpresa(idArticulo, emibCod);
        }

        /// <summary>
        /// Same (Int64, String) key as the existence check.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloEmpresa readAlmArticuloEmpresa(Int64 idArticulo, String emibCod)
        {
            return this.getAlmArticuloController().readAlmArticuloEmpresa(idArticulo, emibCod);
        }

        /// <summary>
        /// Object-based update for company rows.
        /// </summary>
        public void updateAlmArticuloEmpresa(VelvoRia.Core.Almacenes.AlmArticuloEmpresa almArticuloEmpresa)
        {
            this.getAlmArticuloController().updateAlmArticuloEmpresa(almArticuloEmpresa);
        }

        /// <summary>
        /// Object-based write for company rows; it returns nothing.
        /// </summary>
        public void writeAlmArticuloEmpresa(VelvoRia.Core.Almacenes.AlmArticuloEmpresa almArticuloEmpresa)
        {
            this.getAlmArticuloController().writeAlmArticuloEmpresa(almArticuloEmpresa);
        }

        /// <summary>
        /// Key-based delete; the object overload below is selected when an AlmArticuloEmpresa is
        /// passed.
        /// </summary>
        public void deleteAlmArticuloEmpresa(Int64 idArticulo, String emibCod)
        {
            this.getAlmArticuloController().deleteAlmArticuloEmpresa(idArticulo, emibCod);
        }

        /// <summary>
        /// Object-based delete for company rows.
        /// </summary>
        public void deleteAlmArticuloEmpresa(VelvoRia.Core.Almacenes.AlmArticuloEmpresa almArticuloEmpresa)
        {
            this.getAlmArticuloController().deleteAlmArticuloEmpresa(almArticuloEmpresa);
        }

        /// <summary>
        /// Lists company rows for one idArticulo.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloEmpresa> readAlmArticuloEmpresaByArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().readAlmArticuloEmpresaByArticulo(idArticulo);
        }

        #endregion

        #region AlmArticuloPrecio

       /// <summary>
       /// The three price queries in this region all take only idArticulo and differ only in the
       /// controller method they call. None of them has a plain-entity counterpart.
       /// </summary>
       public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloPrecio> processReadAlmArticuloPrecioProveedoresByArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().processReadAlmArticuloPrecioProveedoresByArticulo(idArticulo);
        }

       /// <summary>
       /// Second of the three price listings, with the same single idArticulo argument and the same
       /// BusinessReadResult return type.
       /// </summary>
       public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloPrecio> processReadAlmArticuloPrecioEmpresasByArticulo(Int64 idArticulo)
       {
           return this.getAlmArticuloController().processReadAlmArticuloPrecioEmpresasByArticulo(idArticulo);
       }

        /// <summary>
        /// Third price listing; apart from the controller method it calls, it matches the two
        /// above.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloPrecio> processReadAlmArticuloPrecioMonedasByArticulo(Int64 idArticulo)
        {
            return this.getAlmArticuloController().processReadAlmArticuloPrecioMonedasByArticulo(idArticulo);
        }
        #endregion

        #region AlmArticuloFamilia

        /// <summary>
        /// The family key is the single Int64 idArticuloFamilia.
        /// </summary>
        public Boolean existsAlmArticuloFamilia(Int64 idArticuloFamilia)
        {
            return this.getAlmArticuloController().existsAlmArticuloFamilia(idArticuloFamilia);
        }

        /// <summary>
        /// Wrapped read of one family; readAlmArticuloFamilia below returns the bare entity.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamilia> processReadAlmArticuloFamilia(Int64 idArticuloFamilia)
        {
            return this.getAlmArticuloController().processReadAlmArticuloFamilia(idArticuloFamilia);
        }

        /// <summary>
        /// Shares its name with the (String, Int32) search overload further down; the lone Int64
        /// argument selects this one.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloFamilia readAlmArticuloFamilia(Int64 idArticuloFamilia)
        {
            return this.getAlmArticuloController().readAlmArticuloFamilia(idArticuloFamilia);
        }

        /// <summary>
        /// Returns the count directly as Int32, whereas
        /// processCountAlmArticuloFamiliaByFiltroAndEstado returns a wrapper.
        /// </summary>
        public Int32 countAlmArticuloFamiliaByFilter(String searchText)
        {
            return this.getAlmArticuloController().countAlmArticuloFamiliaByFilter(searchText);
        }

        /// <summary>
        /// Filter by text only; begin and end follow searchText, unchanged.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamilia> readAlmArticuloFamiliaByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Object-based update for a family.
        /// </summary>
        public void updateAlmArticuloFamilia(VelvoRia.Core.Almacenes.AlmArticuloFamilia almArticuloFamilia)
        {
            this.getAlmArticuloController().updateAlmArticuloFamilia(almArticuloFamilia);
        }

        /// <summary>
        /// Object-based write for a family.
        /// </summary>
        public void writeAlmArticuloFamilia(VelvoRia.Core.Almacenes.AlmArticuloFamilia almArticuloFamilia)
        {
            this.getAlmArticuloController().writeAlmArticuloFamilia(almArticuloFamilia);
        }

        /// <summary>
        /// Delete by key; the object overload below receives a null argument.
        /// </summary>
        public void deleteAlmArticuloFamilia(Int64 idArticuloFamilia)
        {
            this.getAlmArticuloController().deleteAlmArticuloFamilia(idArticuloFamilia);
        }

        /// <summary>
        /// Object-based delete for a family.
        /// </summary>
        public void deleteAlmArticuloFamilia(VelvoRia.Core.Almacenes.AlmArticuloFamilia almArticuloFamilia)
        {
            this.getAlmArticuloController().deleteAlmArticuloFamilia(almArticuloFamilia);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamilia> readAlmArticuloFamilia(String searchText, Int32 rows)
        {
            // rows is forwarded as given.
            return this.getAlmArticuloController().readAlmArticuloFamilia(searchText, rows);
        }

         ////PAGINACION
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamilia> processCountAlmArticuloFamiliaByFiltroAndEstado(String searchText, Boolean activo)
        {
            // Adds the activo flag to the text filter and returns the count wrapped.
            return this.getAlmArticuloController().processCountAlmArticuloFamiliaByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Same filter as the line above, but it returns a bare Int32.
        /// </summary>
        public Int32 countAlmArticuloFamiliaByFiltroAndEstado(String searchText, Boolean activo)
        {
            return this.getAlmArticuloController().countAlmArticuloFamiliaByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Page request matching the filters of the counts above. For example, ("a", true, 0, 10)
        /// arrives at the controller as searchText "a", activo true, begin 0, end 10.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamilia> processReadAlmArticuloFamiliaPagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloFamiliaPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Same arguments as the process variant above, but it returns a BusinessContainer instead
        /// of a BusinessReadResult.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamilia> readAlmArticuloFamiliaPagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Two string parameters: codigo first, then descripcion. Swapping them compiles, so the
        /// order must be kept by the caller.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamilia> processReadAlmArticuloFamiliaByCodDesc(String codigo, String descripcion)
        {
            return this.getAlmArticuloController().processReadAlmArticuloFamiliaByCodDesc(codigo, descripcion);
        }

        /// <summary>
        /// Unwrapped version of the lookup above, with the same argument order.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloFamilia readAlmArticuloFamiliaByCodDesc(String codigo, String descripcion)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaByCodDesc(codigo, descripcion);
        }

        #endregion
        #region AlmArticuloFamiliaSub

        /// <summary>
        /// Sub-families are keyed by the parent idArticuloFamilia plus idArticuloFamiliaSub.
        /// </summary>
        public Boolean existsAlmArticuloFamiliaSub(Int64 idArticuloFamilia, Int64 idArticuloFamiliaSub)
        {
            return this.getAlmArticuloController().existsAlmArticuloFamiliaSub(idArticuloFamilia, idArticuloFamiliaSub);
        }

        /// <summary>
        /// Needs the same two-part key as the existence check.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> processReadAlmArticuloFamiliaSub(Int64 idArticuloFamilia, Int64 idArticuloFamiliaSub)
        {
            return this.getAlmArticuloController().processReadAlmArticuloFamiliaSub(idArticuloFamilia, idArticuloFamiliaSub);
        }

        /// <summary>
        /// Returns the bare entity for the two-part key.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub readAlmArticuloFamiliaSub(Int64 idArticuloFamilia, Int64 idArticuloFamiliaSub)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaSub(idArticuloFamilia, idArticuloFamiliaSub);
        }

        /// <summary>
        /// The text filter carries no parent family id, so the count is not narrowed to one family
        /// at this level.
        /// </summary>
        public Int32 countAlmArticuloFamiliaSubByFilter(String searchText)
        {
            return this.getAlmArticuloController().countAlmArticuloFamiliaSubByFilter(searchText);
        }

        /// <summary>
        /// Paged form of the filter above; begin and end pass through.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> readAlmArticuloFamiliaSubByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaSubByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Object-based update for a sub-family.
        /// </summary>
        public void updateAlmArticuloFamiliaSub(VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            this.getAlmArticuloController().updateAlmArticuloFamiliaSub(almArticuloFamiliaSub);
        }

        /// <summary>
        /// Object-based write for a sub-family.
        /// </summary>
        public void writeAlmArticuloFamiliaSub(VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            this.getAlmArticuloController().writeAlmArticuloFamiliaSub(almArticuloFamiliaSub);
        }

        /// <summary>
        /// The two Int64 keys share a type, so the order of parent and child must be kept by the
        /// caller.
        /// </summary>
        public void deleteAlmArticuloFamiliaSub(Int64 idArticuloFamilia, Int64 idArticuloFamiliaSub)
        {
            this.getAlmArticuloController().deleteAlmArticuloFamiliaSub(idArticuloFamilia, idArticuloFamiliaSub);
        }

        /// <summary>
        /// Object-based delete for a sub-family.
        /// </summary>
        public void deleteAlmArticuloFamiliaSub(VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub almArticuloFamiliaSub)
        {
            this.getAlmArticuloController().deleteAlmArticuloFamiliaSub(almArticuloFamiliaSub);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> readAlmArticuloFamiliaSub(String searchText, Int32 rows)
        {
            // Search by text with a row count, forwarded as is.
            return this.getAlmArticuloController().readAlmArticuloFamiliaSub(searchText, rows);
        }

        /// <summary>
        /// Adds an Int64 clase argument between searchText and activo, which the family version
        /// does not have.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> processCountAlmArticuloFamiliaSubByFiltroAndEstado(String searchText, Int64 clase, Boolean activo)
        {
            return this.getAlmArticuloController().processCountAlmArticuloFamiliaSubByFiltroAndEstado(searchText, clase, activo);
        }

        /// <summary>
        /// Bare Int32 count with the same three filters.
        /// </summary>
        public Int32 countAlmArticuloFamiliaSubByFiltroAndEstado(String searchText, Int64 clase, Boolean activo)
        {
            return this.getAlmArticuloController().countAlmArticuloFamiliaSubByFiltroAndEstado(searchText, clase, activo);
        }

        /// <summary>
        /// The filters of the counts above, followed by begin and end.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> processReadAlmArticuloFamiliaSubPagination(String searchText, Int64 clase, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloFamiliaSubPagination(searchText, clase, activo, begin, end);
        }

        /// <summary>
        /// BusinessContainer form of the page request above.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloFamiliaSub> readAlmArticuloFamiliaSubPagination(String searchText, Int64 clase, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloFamiliaSubPagination(searchText, clase, activo, begin, end);
        }

        #endregion

        #region AlmArticuloClase1

        /// <summary>
        /// Clase1 records use the single Int64 key idArticuloClase1.
        /// </summary>
        public Boolean existsAlmArticuloClase1(Int64 idArticuloClase1)
        {
            return this.getAlmArticuloController().existsAlmArticuloClase1(idArticuloClase1);
        }

        /// <summary>
        /// Wrapped read of one Clase1 record.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1> processReadAlmArticuloClase1(Int64 idArticuloClase1)
        {
            return this.getAlmArticuloController().processReadAlmArticuloClase1(idArticuloClase1);
        }

        /// <summary>
        /// Bare read; the (String, Int32) overload further down is the search.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloClase1 readAlmArticuloClase1(Int64 idArticuloClase1)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1(idArticuloClase1);
        }

        /// <summary>
        /// Text-only count returned as Int32.
        /// </summary>
        public Int32 countAlmArticuloClase1ByFilter(String searchText)
        {
            return this.getAlmArticuloController().countAlmArticuloClase1ByFilter(searchText);
        }

        /// <summary>
        /// Paged form of the text filter.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1> readAlmArticuloClase1ByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1ByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Object-based update for Clase1.
        /// </summary>
        public void updateAlmArticuloClase1(VelvoRia.Core.Almacenes.AlmArticuloClase1 almArticuloClase1)
        {
            this.getAlmArticuloController().updateAlmArticuloClase1(almArticuloClase1);
        }

        /// <summary>
        /// Object-based write for Clase1.
        /// </summary>
        public void writeAlmArticuloClase1(VelvoRia.Core.Almacenes.AlmArticuloClase1 almArticuloClase1)
        {
            this.getAlmArticuloController().writeAlmArticuloClase1(almArticuloClase1);
        }

        /// <summary>
        /// Key-based delete; the object overload follows.
        /// </summary>
        public void deleteAlmArticuloClase1(Int64 idArticuloClase1)
        {
            this.getAlmArticuloController().deleteAlmArticuloClase1(idArticuloClase1);
        }

        /// <summary>
        /// Object-based delete for Clase1.
        /// </summary>
        public void deleteAlmArticuloClase1(VelvoRia.Core.Almacenes.AlmArticuloClase1 almArticuloClase1)
        {
            this.getAlmArticuloController().deleteAlmArticuloClase1(almArticuloClase1);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1> readAlmArticuloClase1(String searchText, Int32 rows)
        {
            // rows is forwarded unchanged.
            return this.getAlmArticuloController().readAlmArticuloClase1(searchText, rows);
        }

        ////PAGINACION
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1> processCountAlmArticuloClase1ByFiltroAndEstado(String searchText, Boolean activo)
        {
            // Text plus activo count, wrapped.
            return this.getAlmArticuloController().processCountAlmArticuloClase1ByFiltroAndEstado(searchText, activo);
        }

        public Int32 countAlmArticuloClase1ByFiltroAndEstado(String searchText, Boolean activo)
        {
            // Same filters, returned as a bare Int32.
            return this.getAlmArticuloController().countAlmArticuloClase1ByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Page request with the same filters as the counts, then begin and end.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1> processReadAlmArticuloClase1Pagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloClase1Pagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Container form of the page request above.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1> readAlmArticuloClase1Pagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1Pagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// codigo is followed by descripcion, and both are strings.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1> processReadAlmArticuloClase1ByCodDesc(String codigo, String descripcion)
        {
            return this.getAlmArticuloController().processReadAlmArticuloClase1ByCodDesc(codigo, descripcion);
        }

        /// <summary>
        /// Unwrapped form of the code and description lookup.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloClase1 readAlmArticuloClase1ByCodDesc(String codigo, String descripcion)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1ByCodDesc(codigo, descripcion);
        }

        #endregion

        #region AlmArticuloClase1Sub

        /// <summary>
        /// Clase1 sub-records are keyed by the parent idArticuloClase1 and idArticuloClase1Sub.
        /// </summary>
        public Boolean existsAlmArticuloClase1Sub(Int64 idArticuloClase1, Int64 idArticuloClase1Sub)
        {
            return this.getAlmArticuloController().existsAlmArticuloClase1Sub(idArticuloClase1, idArticuloClase1Sub);
        }

        /// <summary>
        /// Wrapped read by the two-part key.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> processReadAlmArticuloClase1Sub(Int64 idArticuloClase1, Int64 idArticuloClase1Sub)
        {
            return this.getAlmArticuloController().processReadAlmArticuloClase1Sub(idArticuloClase1, idArticuloClase1Sub);
        }

        /// <summary>
        /// Bare read by the two-part key.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmArticuloClase1Sub readAlmArticuloClase1Sub(Int64 idArticuloClase1, Int64 idArticuloClase1Sub)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1Sub(idArticuloClase1, idArticuloClase1Sub);
        }

        /// <summary>
        /// Text-only count, with no parent key involved.
        /// </summary>
        public Int32 countAlmArticuloClase1SubByFilter(String searchText)
        {
            return this.getAlmArticuloController().countAlmArticuloClase1SubByFilter(searchText);
        }

        /// <summary>
        /// Paged text filter.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> readAlmArticuloClase1SubByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1SubByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Object-based update for a Clase1 sub-record.
        /// </summary>
        public void updateAlmArticuloClase1Sub(VelvoRia.Core.Almacenes.AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            this.getAlmArticuloController().updateAlmArticuloClase1Sub(almArticuloClase1Sub);
        }

        /// <summary>
        /// Object-based write for a Clase1 sub-record.
        /// </summary>
        public void writeAlmArticuloClase1Sub(VelvoRia.Core.Almacenes.AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            this.getAlmArticuloController().writeAlmArticuloClase1Sub(almArticuloClase1Sub);
        }

        /// <summary>
        /// Both keys are Int64, so the parent-then-child order is not checked by the compiler.
        /// </summary>
        public void deleteAlmArticuloClase1Sub(Int64 idArticuloClase1, Int64 idArticuloClase1Sub)
        {
            this.getAlmArticuloController().deleteAlmArticuloClase1Sub(idArticuloClase1, idArticuloClase1Sub);
        }

        /// <summary>
        /// Object-based delete for a Clase1 sub-record.
        /// </summary>
        public void deleteAlmArticuloClase1Sub(VelvoRia.Core.Almacenes.AlmArticuloClase1Sub almArticuloClase1Sub)
        {
            this.getAlmArticuloController().deleteAlmArticuloClase1Sub(almArticuloClase1Sub);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> readAlmArticuloClase1Sub(String searchText, Int32 rows)
        {
            // Search by text with a row count.
            return this.getAlmArticuloController().readAlmArticuloClase1Sub(searchText, rows);
        }


        ////PAGINACION
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> processCountAlmArticuloClase1SubByFiltroAndEstado(String searchText, Int64 clase, Boolean activo)
        {
            // As with sub-families, an Int64 clase sits between searchText and activo.
            return this.getAlmArticuloController().processCountAlmArticuloClase1SubByFiltroAndEstado(searchText, clase, activo);
        }

        public Int32 countAlmArticuloClase1SubByFiltroAndEstado(String searchText, Int64 clase, Boolean activo)
        {
            // Bare Int32 count with the three filters.
            return this.getAlmArticuloController().countAlmArticuloClase1SubByFiltroAndEstado(searchText, clase, activo);
        }

        /// <summary>
        /// The three filters, followed by begin and end.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> processReadAlmArticuloClase1SubPagination(String searchText, Int64 clase, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmArticuloClase1SubPagination(searchText, clase, activo, begin, end);
        }

        /// <summary>
        /// Container form of the page request above.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmArticuloClase1Sub> readAlmArticuloClase1SubPagination(String searchText, Int64 clase, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmArticuloClase1SubPagination(searchText, clase, activo, begin, end);
        }

        #endregion

        #region AlmClaseGeneral

        /// <summary>
        /// AlmClaseGeneral is served by the same AlmArticuloController as articles, so it shares
        /// the one cached instance.
        /// </summary>
        public Boolean existsAlmClaseGeneral(Int64 idClaseGeneral)
        {
            return this.getAlmArticuloController().existsAlmClaseGeneral(idClaseGeneral);
        }

        /// <summary>
        /// Wrapped read by idClaseGeneral.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmClaseGeneral> processReadAlmClaseGeneral(Int64 idClaseGeneral)
        {
            return this.getAlmArticuloController().processReadAlmClaseGeneral(idClaseGeneral);
        }

        /// <summary>
        /// Bare read; the (String, Int32) overload below is the search.
        /// </summary>
        public VelvoRia.Core.Almacenes.AlmClaseGeneral readAlmClaseGeneral(Int64 idClaseGeneral)
        {
            return this.getAlmArticuloController().readAlmClaseGeneral(idClaseGeneral);
        }

        /// <summary>
        /// Text-only count returned as Int32.
        /// </summary>
        public Int32 countAlmClaseGeneralByFilter(String searchText)
        {
            return this.getAlmArticuloController().countAlmClaseGeneralByFilter(searchText);
        }

        /// <summary>
        /// Paged text filter for AlmClaseGeneral.
        /// </summary>
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmClaseGeneral> readAlmClaseGeneralByFilterPagination(String searchText, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().readAlmClaseGeneralByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// Object-based update for AlmClaseGeneral.
        /// </summary>
        public void updateAlmClaseGeneral(VelvoRia.Core.Almacenes.AlmClaseGeneral almClaseGeneral)
        {
            this.getAlmArticuloController().updateAlmClaseGeneral(almClaseGeneral);
        }

        /// <summary>
        /// Object-based write for AlmClaseGeneral.
        /// </summary>
        public void writeAlmClaseGeneral(VelvoRia.Core.Almacenes.AlmClaseGeneral almClaseGeneral)
        {
            this.getAlmArticuloController().writeAlmClaseGeneral(almClaseGeneral);
        }

        /// <summary>
        /// Key-based delete; a null argument goes to the object overload below.
        /// </summary>
        public void deleteAlmClaseGeneral(Int64 idClaseGeneral)
        {
            this.getAlmArticuloController().deleteAlmClaseGeneral(idClaseGeneral);
        }

        /// <summary>
        /// Object-based delete for AlmClaseGeneral.
        /// </summary>
        public void deleteAlmClaseGeneral(VelvoRia.Core.Almacenes.AlmClaseGeneral almClaseGeneral)
        {
            this.getAlmArticuloController().deleteAlmClaseGeneral(almClaseGeneral);
        }

        // Busqueda de artículo
        public BusinessContainer<VelvoRia.Core.Almacenes.AlmClaseGeneral> readAlmClaseGeneral(String searchText, Int32 rows)
        {
            // rows is passed through untouched.
            return this.getAlmArticuloController().readAlmClaseGeneral(searchText, rows);
        }

        ////PAGINACION
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmClaseGeneral> processCountAlmClaseGeneralByFiltroAndEstado(String searchText, Boolean activo)
        {
            // Text plus activo count, wrapped.
            return this.getAlmArticuloController().processCountAlmClaseGeneralByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Bare Int32 form of the count above.
        /// </summary>
        public Int32 countAlmClaseGeneralByFiltroAndEstado(String searchText, Boolean activo)
        {
            return this.getAlmArticuloController().countAlmClaseGeneralByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// The last forwarder in the class: the same text and activo filters, then begin and end,
        /// wrapped in a BusinessReadResult.
        /// </summary>
        public BusinessReadResult<VelvoRia.Core.Almacenes.AlmClaseGeneral> processReadAlmClaseGeneralPagination(String searchText, Boolean activo, Int32 begin, Int32 end)
        {
            return this.getAlmArticuloController().processReadAlmClaseGeneralPagination(searchText, activo, begin, end);
        }

        #endregion
    }
}
