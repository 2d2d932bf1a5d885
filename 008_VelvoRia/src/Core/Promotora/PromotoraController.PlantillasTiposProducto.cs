/*
 * Converts between database records and business entities for three record kinds, and provides
 * existence checks, single reads, counts, paged and text-searched listings, writes, updates,
 * deletes and locks for promotion templates and product types. Most public operations build a
 * fresh database object or container on the shared dataBaseAccess, set its key fields and call one
 * persistence operation. Results are converted by the overloaded objectDataBaseToObject and
 * objectToObjectDataBase mappers, which the compiler picks by parameter type. Modifying operations
 * open a transaction through getInstance(), commit on success, roll back on any exception, and
 * only after the commit mark the entity Unchanged. Failures from the persistence calls are
 * rethrown as OrathorException wrapping the original exception.
 */
using System;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Promotora;


using VelvoRia.Utils.Enums;

namespace VelvoRia.Core.Promotora
{
    partial class PromotoraController : BaseController
    {
        #region VL_WProductos_Venta
        
        /// <summary>
        /// Builds a VL_WProductos_Venta by copying each column getter of the database object into
        /// the matching property. It then marks the result Unchanged, so a freshly loaded record
        /// does not count as a pending edit.
        /// </summary>
        private VL_WProductos_Venta objectDataBaseToObject(VL_WProductos_VentaDataBase vL_WProductos_VentaDataBase)
        {
            VL_WProductos_Venta vL_WProductos_Venta = new VL_WProductos_Venta();

			vL_WProductos_Venta.Producto = vL_WProductos_VentaDataBase.getProducto();
			vL_WProductos_Venta.Promocion = vL_WProductos_VentaDataBase.getPromocion();
			vL_WProductos_Venta.Tipo = vL_WProductos_VentaDataBase.getTipo();
			vL_WProductos_Venta.Fotos = vL_WProductos_VentaDataBase.getFotos();
			vL_WProductos_Venta.Direccion = vL_WProductos_VentaDataBase.getDireccion();
			vL_WProductos_Venta.Planta = vL_WProductos_VentaDataBase.getPlanta();
			vL_WProductos_Venta.Dormitorios = vL_WProductos_VentaDataBase.getDormitorios();
			vL_WProductos_Venta.Metros = vL_WProductos_VentaDataBase.getMetros();
			vL_WProductos_Venta.Precio = vL_WProductos_VentaDataBase.getPrecio();
			vL_WProductos_Venta.Disponible = vL_WProductos_VentaDataBase.getDisponible();
			vL_WProductos_Venta.Estado = vL_WProductos_VentaDataBase.getEstado();
			vL_WProductos_Venta.Banos = vL_WProductos_VentaDataBase.getBanos();
			vL_WProductos_Venta.Garajes = vL_WProductos_VentaDataBase.getGarajes();
			vL_WProductos_Venta.Trasteros = vL_WProductos_VentaDataBase.getTrasteros();
			vL_WProductos_Venta.Barrio = vL_WProductos_VentaDataBase.getBarrio();
			vL_WProductos_Venta.Distrito = vL_WProductos_VentaDataBase.getDistrito();
			vL_WProductos_Venta.Poblacion = vL_WProductos_VentaDataBase.getPoblacion();
			vL_WProductos_Venta.CPostal = vL_WProductos_VentaDataBase.getCPostal();
			vL_WProductos_Venta.Provincia = vL_WProductos_VentaDataBase.getProvincia();
			vL_WProductos_Venta.Pais = vL_WProductos_VentaDataBase.getPais();
			vL_WProductos_Venta.Muebles = vL_WProductos_VentaDataBase.getMuebles();
			vL_WProductos_Venta.Aire = vL_WProductos_VentaDataBase.getAire();
			vL_WProductos_Venta.Portero = vL_WProductos_VentaDataBase.getPortero();
			vL_WProductos_Venta.Calefaccion = vL_WProductos_VentaDataBase.getCalefaccion();
			vL_WProductos_Venta.Ascensor = vL_WProductos_VentaDataBase.getAscensor();
			vL_WProductos_Venta.Blindada = vL_WProductos_VentaDataBase.getBlindada();


            vL_WProductos_Venta.PersistenceState = PersistenceStateEnum.Unchanged;

            return vL_WProductos_Venta;
        }

        /// <summary>
        /// Reverse mapping: creates a new database object bound to the shared dataBaseAccess and
        /// copies every property into it through its setters. Nothing is written here and the
        /// entity's PersistenceState is left as it was; persisting is up to whoever calls a
        /// persistence method on the returned object.
        /// </summary>
        private VL_WProductos_VentaDataBase objectToObjectDataBase(VL_WProductos_Venta vL_WProductos_Venta)
        {
            VL_WProductos_VentaDataBase vL_WProductos_VentaDataBase = new VL_WProductos_VentaDataBase(dataBaseAccess);

			vL_WProductos_VentaDataBase.setProducto(vL_WProductos_Venta.Producto);
			vL_WProductos_VentaDataBase.setPromocion(vL_WProductos_Venta.Promocion);
			vL_WProductos_VentaDataBase.setTipo(vL_WProductos_Venta.Tipo);
			vL_WProductos_VentaDataBase.setFotos(vL_WProductos_Venta.Fotos);
			vL_WProductos_VentaDataBase.setDireccion(vL_WProductos_Venta.Direccion);
			vL_WProductos_VentaDataBase.setPlanta(vL_WProductos_Venta.Planta);
			vL_WProductos_VentaDataBase.setDormitorios(vL_WProductos_Venta.Dormitorios);
			vL_WProductos_VentaDataBase.setMetros(vL_WProductos_Venta.Metros);
			vL_WProductos_VentaDataBase.setPrecio(vL_WProductos_Venta.Precio);
			vL_WProductos_VentaDataBase.setDisponible(vL_WProductos_Venta.Disponible);
			vL_WProductos_VentaDataBase.setEstado(vL_WProductos_Venta.Estado);
			vL_WProductos_VentaDataBase.setBanos(vL_WProductos_Venta.Banos);
			vL_WProductos_VentaDataBase.setGarajes(vL_WProductos_Venta.Garajes);
			vL_WProductos_VentaDataBase.setTrasteros(vL_WProductos_Venta.Trasteros);
			vL_WProductos_VentaDataBase.setBarrio(vL_WProductos_Venta.Barrio);
			vL_WProductos_VentaDataBase.setDistrito(vL_WProductos_Venta.Distrito);
			vL_WProductos_VentaDataBase.setPoblacion(vL_WProductos_Venta.Poblacion);
			vL_WProductos_VentaDataBase.setCPostal(vL_WProductos_Venta.CPostal);
			vL_WProductos_VentaDataBase.setProvincia(vL_WProductos_Venta.Provincia);
			vL_WProductos_VentaDataBase.setPais(vL_WProductos_Venta.Pais);
			vL_WProductos_VentaDataBase.setMuebles(vL_WProductos_Venta.Muebles);
			vL_WProductos_VentaDataBase.setAire(vL_WProductos_Venta.Aire);
			vL_WProductos_VentaDataBase.setPortero(vL_WProductos_Venta.Portero);
			vL_WProductos_VentaDataBase.setCalefaccion(vL_WProductos_Venta.Calefaccion);
			vL_WProductos_VentaDataBase.setAscensor(vL_WProductos_Venta.Ascensor);
			vL_WProductos_VentaDataBase.setBlindada(vL_WProductos_Venta.Blindada);


            return vL_WProductos_VentaDataBase;
        }
        #endregion


        #region PlantillaPromocion
        /// <summary>
        /// Returns a new, unsaved template entity; the database is not touched until write is
        /// called with it.
        /// </summary>
        public PlantillaPromocion createPlantillaPromocion() {
	        return new PlantillaPromocion();
	    }

	    /// <summary>
	    /// A template row is identified by a three-part key: promotion code, seller group and
	    /// template number. All three are set before exists() is asked.
	    /// </summary>
	    public bool existsPlantillaPromocion(String codPromocion, String grupoVendedor, int codPlantilla) {
		    try {
			    PromPlantDataBase plantillaPromocionDataBase = new PromPlantDataBase(dataBaseAccess);
			    plantillaPromocionDataBase.setPROMCOD(codPromocion);
			    plantillaPromocionDataBase.setPROMGRUVEN(grupoVendedor);
			    plantillaPromocionDataBase.setCODPLANT(codPlantilla);
			    return plantillaPromocionDataBase.exists();
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// A missing row yields null rather than an exception, so callers must check for null. Only
	    /// the three key fields are mapped; the template description is not filled by this read.
	    /// </summary>
	    public PlantillaPromocion readPlantillaPromocion(String codPromocion, String grupoVendedor, int codPlantilla) {
		    try {
			    PromPlantDataBase plantillaPromocionDataBase = new PromPlantDataBase(dataBaseAccess);
			    plantillaPromocionDataBase.setPROMCOD(codPromocion);
			    plantillaPromocionDataBase.setPROMGRUVEN(grupoVendedor);
			    plantillaPromocionDataBase.setCODPLANT(codPlantilla);
			    if (!plantillaPromocionDataBase.read())
				    return null;
			    PlantillaPromocion plantillaPromocion = objectDataBaseToObject(plantillaPromocionDataBase);
			    return plantillaPromocion;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }


	    /// <summary>
	    /// Gives the total match count for a search text, which can be paired with the paged read
	    /// below using the same text.
	    /// </summary>
	    public int countPlantillaPromocionByFilter(String searchText) {
		    try {
			    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
			    return plantillaPromocionContainer.countByFilter(searchText);
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// begin and end are passed unchanged to the container. Each loaded row is mapped in the
	    /// order the container yields it, so the result keeps that order.
	    /// </summary>
	    public BusinessContainer<PlantillaPromocion> readPlantillaPromocionByFilterPagination(String searchText, int begin,
			    int end) {
		    try {
			    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
			    plantillaPromocionContainer.readByFilterAndPagination(searchText, begin, end);
			    BusinessContainer<PlantillaPromocion> plantillaPromocionCollectionResult = new BusinessContainer<PlantillaPromocion>();
			    foreach(PromPlantDataBase plantillaPromocionDataBase in plantillaPromocionContainer){
				    plantillaPromocionCollectionResult.Add(objectDataBaseToObject(plantillaPromocionDataBase));
			    }
			    return plantillaPromocionCollectionResult;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    public void updatePlantillaPromocion(PlantillaPromocion plantillaPromocion) {
		    // When IsValid returns false the method returns without touching the database and
		    // without raising an error.
		    if (isValidPlantillaPromocion(plantillaPromocion)) {
			    try {
				    getInstance().beginTransaction();
				    PromPlantDataBase plantillaPromocionDataBase = objectToObjectDataBase(plantillaPromocion);
				    plantillaPromocionDataBase.update();
				    getInstance().commitTransaction();
				    // The state is reset only after the commit succeeds, so on any failure the
				    // entity keeps its previous state.
				    plantillaPromocion.PersistenceState = PersistenceStateEnum.Unchanged;
			    } catch (PersistenceException pe) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(pe.Message, pe);
			    } catch (Exception ex) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(ex.Message, ex);
			    }
		    }
	    }

	    /// <summary>
	    /// Inserts a new template row inside its own transaction, after the same validity check
	    /// used by update.
	    /// </summary>
	    public void writePlantillaPromocion(PlantillaPromocion plantillaPromocion) {
		    if (isValidPlantillaPromocion(plantillaPromocion)) {
			    try {
				    getInstance().beginTransaction();
				    PromPlantDataBase plantillaPromocionDataBase = objectToObjectDataBase(plantillaPromocion);
				    plantillaPromocionDataBase.write();
				    getInstance().commitTransaction();
				    plantillaPromocion.PersistenceState = PersistenceStateEnum.Unchanged;
			    } catch (PersistenceException pe) {
				    getInstance().rollbackTransaction();
				    // The PersistenceException decides how the wrapper is treated: AddError when
				    // PropagateToUI is set, Propagate otherwise.
				    ActionOnCatch action = pe.PropagateToUI?ActionOnCatch.AddError:ActionOnCatch.Propagate;
				    if (pe.PropagateToUI) {
					    // The same message is attached to all three key properties. The exception
					    // is still thrown afterwards, so these errors accompany the throw rather
					    // than replace it.
					    plantillaPromocion.AddExternalError("CodPromocion", pe.Message);
					    plantillaPromocion.AddExternalError("GrupoVendedor", pe.Message);
					    plantillaPromocion.AddExternalError("CodPlantilla", pe.Message);
				    }
				    throw new OrathorException(pe.Message, pe, action);
			    } catch (Exception ex) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(ex.Message, ex);
			    }
		    }
	    }

	    public bool isValidPlantillaPromocion(PlantillaPromocion plantillaPromocion) {
		    return plantillaPromocion.IsValid();
	    }

	    /// <summary>
	    /// Deletes by the three-part key inside its own transaction. A persistence failure carries
	    /// the same AddError or Propagate choice as write.
	    /// </summary>
	    public void deletePlantillaPromocion(String codPromocion, String grupoVendedor, int codPlantilla) {
		    try {
			    getInstance().beginTransaction();
			    PromPlantDataBase plantillaPromocionDataBase = new PromPlantDataBase(dataBaseAccess);
			    plantillaPromocionDataBase.setPROMCOD(codPromocion);
			    plantillaPromocionDataBase.setPROMGRUVEN(grupoVendedor);
			    plantillaPromocionDataBase.setCODPLANT(codPlantilla);
			    plantillaPromocionDataBase.delete();
			    getInstance().commitTransaction();
		    } catch (PersistenceException pe) {
			    getInstance().rollbackTransaction();
			    ActionOnCatch action = pe.PropagateToUI?ActionOnCatch.AddError:ActionOnCatch.Propagate;
			    throw new OrathorException(pe.Message, pe, action);
		    } catch (Exception ex) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

        /// <summary>
        /// Deletes by the entity's key, then marks the entity deleted. If the delete throws,
        /// setDeleted is never reached and the entity keeps its state.
        /// </summary>
        public void deletePlantillaPromocion(PlantillaPromocion plantillaPromocion)
        {
		    deletePlantillaPromocion(plantillaPromocion.CodPromocion, plantillaPromocion.GrupoVendedor, plantillaPromocion.CodPlantilla);
		    plantillaPromocion.setDeleted();
	    }

	    /// <summary>
	    /// Tries to lock the template's row and reports the outcome. Ok when Lock succeeds. When
	    /// Lock fails it reports NoExists if the row is gone and AlreadyLocked otherwise. On Ok the
	    /// transaction opened here is neither committed nor rolled back in this method. bUpdate is
	    /// not read.
	    /// </summary>
	    public LockingResult lockPlantillaPromocion(PlantillaPromocion plantillaPromocion, bool bUpdate) {
		    LockingResult lockResult = LockingResult.ErrorLocking;
		    try {
			    getInstance().beginTransaction();
			    PromPlantDataBase plantillaPromocionDataBase = objectToObjectDataBase(plantillaPromocion);
			    // The transaction is rolled back before the existence check, so that check runs
			    // outside the failed lock attempt.
			    if (!plantillaPromocionDataBase.Lock()) {
				    getInstance().rollbackTransaction();
				    if (!existsPlantillaPromocion(plantillaPromocion.CodPromocion, plantillaPromocion.GrupoVendedor, plantillaPromocion.CodPlantilla)) {
					    lockResult = LockingResult.NoExists;
				    } else {
					    lockResult = LockingResult.AlreadyLocked;
				    }
			    } else {
				    lockResult = LockingResult.Ok;
			    }
		    } catch (PersistenceException pe) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(pe.Message, pe);
		    } catch (OrathorException ore) {
			    getInstance().rollbackTransaction();
			    if (!ore.Message.Contains("ORA-00054"))
				    throw new OrathorException(ore.Message, ore);
			    lockResult = LockingResult.AlreadyLocked;
		    } catch (Exception ex) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(ex.Message, ex);
		    }
		    return lockResult;
	    }

	    /// <summary>
	    /// Text search limited by rows. Unlike the promotion-and-group overload, it does not fill
	    /// the template description.
	    /// </summary>
	    public BusinessContainer<PlantillaPromocion> readPlantillaPromocion(String searchText, int rows) {
		    try {
			    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
			    plantillaPromocionContainer.readByDesc(searchText, rows);
			    BusinessContainer<PlantillaPromocion> plantillaPromocionCollectionResult = new BusinessContainer<PlantillaPromocion>();
			    foreach(PromPlantDataBase plantillaPromocionDataBase in plantillaPromocionContainer){
				    plantillaPromocionCollectionResult.Add(objectDataBaseToObject(plantillaPromocionDataBase));
			    }
			    return plantillaPromocionCollectionResult;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

            /// <summary>
            /// Loads every template of one promotion and seller group. For each one it also fetches
            /// the linked word template, so DescripcionPlantilla is filled where such a template
            /// exists.
            /// </summary>
            public BusinessContainer<PlantillaPromocion> readPlantillaPromocion(String promocion, String grupoVen)
            {
                try
                {
                    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
                    plantillaPromocionContainer.readByPromocionAndGrupo(promocion, grupoVen);
                    BusinessContainer<PlantillaPromocion> plantillaPromocionCollectionResult = new BusinessContainer<PlantillaPromocion>();
                    foreach (PromPlantDataBase plantillaPromocionDataBase in plantillaPromocionContainer)
                    {
                        PlantillaPromocion plant = objectDataBaseToObject(plantillaPromocionDataBase);
                        ReadExternalAttributes(plant);
                        plantillaPromocionCollectionResult.Add(plant);
                    }
                    return plantillaPromocionCollectionResult;
                }
                catch (PersistenceException pe)
                {
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

	    /// <summary>
	    /// Returns one string array per row found by the text search: promotion code, seller group,
	    /// and the template number as text. For example, a row with template number 7 gives [code,
	    /// group, "7"]. The outer array is sized from the container's Count before the rows are
	    /// filled.
	    /// </summary>
	    public String[][] getPlantillaPromocionByDesc(String searchText, int rows) {
		    try {
			    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
			    plantillaPromocionContainer.readByDesc(searchText, rows);
			    String[][] pairsReaded = new String[plantillaPromocionContainer.Count][];
			    int iPairs = 0;
			    foreach(PromPlantDataBase plantillaPromocionDataBase in plantillaPromocionContainer){
				    String[] parReaded = new String[3];
				    parReaded[0] = plantillaPromocionDataBase.getPROMCOD();
				    parReaded[1] = plantillaPromocionDataBase.getPROMGRUVEN();
				    parReaded[2] = plantillaPromocionDataBase.getCODPLANT().ToString();
				    pairsReaded[iPairs] = parReaded;
				    iPairs++;
			    }
			    return pairsReaded;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Same three-part key rows as the text search above, but with an empty search text and 0
	    /// rows passed to readByDesc.
	    /// </summary>
	    public String[][] getKeysPlantillaPromocion() {
		    try {
			    PromPlantDataBaseContainer plantillaPromocionContainer = new PromPlantDataBaseContainer(dataBaseAccess);
			    plantillaPromocionContainer.readByDesc(string.Empty, 0);
			    String[][] pairsReaded = new String[plantillaPromocionContainer.Count][];
			    int iPairs = 0;
			    foreach(PromPlantDataBase plantillaPromocionDataBase in plantillaPromocionContainer){
				    String[] parReaded = new String[3];
				    parReaded[0] = plantillaPromocionDataBase.getPROMCOD();
				    parReaded[1] = plantillaPromocionDataBase.getPROMGRUVEN();
				    parReaded[2] = plantillaPromocionDataBase.getCODPLANT().ToString();
				    pairsReaded[iPairs] = parReaded;
				    iPairs++;
			    }
			    return pairsReaded;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Copies only the three key columns and marks the entity Unchanged. DescripcionPlantilla
	    /// is left unset here and is filled only by ReadExternalAttributes.
	    /// </summary>
	    private PlantillaPromocion objectDataBaseToObject(PromPlantDataBase proPlantDataBase) {
		    PlantillaPromocion plantillaPromocion = new PlantillaPromocion();
		    plantillaPromocion.CodPromocion = proPlantDataBase.getPROMCOD();
		    plantillaPromocion.GrupoVendedor = proPlantDataBase.getPROMGRUVEN();
		    plantillaPromocion.CodPlantilla = proPlantDataBase.getCODPLANT();
		    plantillaPromocion.PersistenceState = PersistenceStateEnum.Unchanged;
		    return plantillaPromocion;
	    }

	    /// <summary>
	    /// Builds a database object holding only the three key fields. update, write and lock all
	    /// go through it, so only these columns reach the database object.
	    /// </summary>
	    private PromPlantDataBase objectToObjectDataBase(PlantillaPromocion plantillaPromocion) {
		    PromPlantDataBase promPlantDataBase = new PromPlantDataBase(dataBaseAccess);
		    promPlantDataBase.setPROMCOD(plantillaPromocion.CodPromocion);
		    promPlantDataBase.setPROMGRUVEN(plantillaPromocion.GrupoVendedor);
		    promPlantDataBase.setCODPLANT(plantillaPromocion.CodPlantilla);
		    return promPlantDataBase;
	    }

                    /// <summary>
                    /// Looks up the word template whose key equals the entity's CodPlantilla and
                    /// copies its Descripcion. setUnchanged is then called so this lookup does not
                    /// leave the entity looking edited. When no word template is found, the entity
                    /// is left as mapped.
                    /// </summary>
                    private void ReadExternalAttributes(PlantillaPromocion plantillaPromocion)
                    {
                        
                        VelvoRia.Core.Comunes.PlantillaWord word = getInstance().readPlantillaWord(plantillaPromocion.CodPlantilla);
                        if (word != null)
                        {
                            plantillaPromocion.DescripcionPlantilla= word.Descripcion;
                            plantillaPromocion.setUnchanged();
                        }
                                              
                    }

  
        #endregion
        #region TiposProducto
        /// <summary>
        /// Returns a new, unsaved product type; nothing is stored until writeTiposProducto is
        /// called.
        /// </summary>
        public TiposProducto createTiposProducto() {
	        return new TiposProducto();
	    }

	    /// <summary>
	    /// Product types are keyed by the single codigo value.
	    /// </summary>
	    public bool existsTiposProducto(String codigo) {
		    try {
			    Net08ComboTiposProductoDataBase tiposProductoDataBase = new Net08ComboTiposProductoDataBase(dataBaseAccess);
			    tiposProductoDataBase.setCODIGO(codigo);
			    return tiposProductoDataBase.exists();
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Returns null when no row has the given code, so callers must check for null before use.
	    /// </summary>
	    public TiposProducto readTiposProducto(String codigo) {
		    try {
			    Net08ComboTiposProductoDataBase tiposProductoDataBase = new Net08ComboTiposProductoDataBase(dataBaseAccess);
			    tiposProductoDataBase.setCODIGO(codigo);
			    if (!tiposProductoDataBase.read())
				    return null;
			    TiposProducto tiposProducto = objectDataBaseToObject(tiposProductoDataBase);
			    return tiposProducto;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }


	    /// <summary>
	    /// Match count for a search text, for use alongside the paged read below.
	    /// </summary>
	    public int countTiposProductoByFilter(String searchText) {
		    try {
			    Net08ComboTiposProductoDataBaseContainer tiposProductoContainer = new Net08ComboTiposProductoDataBaseContainer(dataBaseAccess);
			    return tiposProductoContainer.countByFilter(searchText);
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// begin and end go unchanged to the container. Each loaded row becomes a TiposProducto in
	    /// container order.
	    /// </summary>
	    public BusinessContainer<TiposProducto> readTiposProductoByFilterPagination(String searchText, int begin,
			    int end) {
		    try {
			    Net08ComboTiposProductoDataBaseContainer tiposProductoContainer = new Net08ComboTiposProductoDataBaseContainer(dataBaseAccess);
			    tiposProductoContainer.readByFilterAndPagination(searchText, begin, end);
			    BusinessContainer<TiposProducto> tiposProductoCollectionResult = new BusinessContainer<TiposProducto>();
			    foreach(Net08ComboTiposProductoDataBase tiposProductoDataBase in tiposProductoContainer){
				    tiposProductoCollectionResult.Add(objectDataBaseToObject(tiposProductoDataBase));
			    }
			    return tiposProductoCollectionResult;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    public void updateTiposProducto(TiposProducto tiposProducto) {
		    // When IsValid returns false nothing is written and no error is raised.
		    if (isValidTiposProducto(tiposProducto)) {
			    try {
				    getInstance().beginTransaction();
				    Net08ComboTiposProductoDataBase tiposProductoDataBase = objectToObjectDataBase(tiposProducto);
				    tiposProductoDataBase.update();
				    getInstance().commitTransaction();
				    // Marked Unchanged only after a successful commit; a failure leaves the state
				    // untouched.
				    tiposProducto.PersistenceState = PersistenceStateEnum.Unchanged;
			    } catch (PersistenceException pe) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(pe.Message, pe);
			    } catch (Exception ex) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(ex.Message, ex);
			    }
		    }
	    }

	    /// <summary>
	    /// Inserts a product type in its own transaction. Unlike the template write, a
	    /// PersistenceException here adds no property errors and sets no AddError/Propagate action.
	    /// </summary>
	    public void writeTiposProducto(TiposProducto tiposProducto) {
		    if (isValidTiposProducto(tiposProducto)) {
			    try {
				    getInstance().beginTransaction();
				    Net08ComboTiposProductoDataBase tiposProductoDataBase = objectToObjectDataBase(tiposProducto);
				    tiposProductoDataBase.write();
				    getInstance().commitTransaction();
				    tiposProducto.PersistenceState = PersistenceStateEnum.Unchanged;
			    } catch (PersistenceException pe) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(pe.Message, pe);
			    } catch (Exception ex) {
				    getInstance().rollbackTransaction();
				    throw new OrathorException(ex.Message, ex);
			    }
		    }
	    }

	    public bool isValidTiposProducto(TiposProducto tiposProducto) {
		    return tiposProducto.IsValid();
	    }

	    /// <summary>
	    /// Deletes by code in its own transaction. Every failure is wrapped without an
	    /// AddError/Propagate action.
	    /// </summary>
	    public void deleteTiposProducto(String codigo) {
		    try {
			    getInstance().beginTransaction();
			    Net08ComboTiposProductoDataBase tiposProductoDataBase = new Net08ComboTiposProductoDataBase(dataBaseAccess);
			    tiposProductoDataBase.setCODIGO(codigo);
			    tiposProductoDataBase.delete();
			    getInstance().commitTransaction();
		    } catch (PersistenceException pe) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

        /// <summary>
        /// Deletes by the entity's code, then marks the entity deleted; setDeleted runs only if the
        /// delete did not throw.
        /// </summary>
        public void deleteTiposProducto(TiposProducto tiposProducto)
        {
		    deleteTiposProducto(tiposProducto.Codigo);
		    tiposProducto.setDeleted();
	    }

	    /// <summary>
	    /// Same locking outcome rules as lockPlantillaPromocion, using the code as the only key. Ok
	    /// leaves the transaction opened here neither committed nor rolled back. NoExists or
	    /// AlreadyLocked follow a rollback and an existence check. A message containing ORA-00054
	    /// becomes AlreadyLocked; any other message is rethrown. bUpdate is not read.
	    /// </summary>
	    public LockingResult lockTiposProducto(TiposProducto tiposProducto, bool bUpdate) {
		    LockingResult lockResult = LockingResult.ErrorLocking;
		    try {
			    getInstance().beginTransaction();
			    Net08ComboTiposProductoDataBase tiposProductoDataBase = objectToObjectDataBase(tiposProducto);
			    if (!tiposProductoDataBase.Lock()) {
				    getInstance().rollbackTransaction();
				    if (!existsTiposProducto(tiposProducto.Codigo)) {
					    lockResult = LockingResult.NoExists;
				    } else {
					    lockResult = LockingResult.AlreadyLocked;
				    }
			    } else {
				    lockResult = LockingResult.Ok;
			    }
		    } catch (PersistenceException pe) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(pe.Message, pe);
		    } catch (OrathorException ore) {
			    getInstance().rollbackTransaction();
			    if (!ore.Message.Contains("ORA-00054"))
				    throw new OrathorException(ore.Message, ore);
			    lockResult = LockingResult.AlreadyLocked;
		    } catch (Exception ex) {
			    getInstance().rollbackTransaction();
			    throw new OrathorException(ex.Message, ex);
		    }
		    return lockResult;
	    }

	    /// <summary>
	    /// Text search limited by rows, each row mapped to a TiposProducto with code and
	    /// description.
	    /// </summary>
	    public BusinessContainer<TiposProducto> readTiposProducto(String searchText, int rows) {
		    try {
			    Net08ComboTiposProductoDataBaseContainer tiposProductoContainer = new Net08ComboTiposProductoDataBaseContainer(dataBaseAccess);
			    tiposProductoContainer.readByDesc(searchText, rows);
			    BusinessContainer<TiposProducto> tiposProductoCollectionResult = new BusinessContainer<TiposProducto>();
			    foreach(Net08ComboTiposProductoDataBase tiposProductoDataBase in tiposProductoContainer){
				    tiposProductoCollectionResult.Add(objectDataBaseToObject(tiposProductoDataBase));
			    }
			    return tiposProductoCollectionResult;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Returns code/description pairs, one two-element array per row, sized from the
	    /// container's Count. A row with code "A1" and description "Piso" gives ["A1", "Piso"].
	    /// </summary>
	    public String[][] getTiposProductoByDesc(String searchText, int rows) {
		    try {
			    Net08ComboTiposProductoDataBaseContainer tiposProductoContainer = new Net08ComboTiposProductoDataBaseContainer(dataBaseAccess);
			    tiposProductoContainer.readByDesc(searchText, rows);
			    String[][] pairsReaded = new String[tiposProductoContainer.Count][];
			    int iPairs = 0;
			    foreach(Net08ComboTiposProductoDataBase tiposProductoDataBase in tiposProductoContainer){
				    String[] parReaded = new String[2];
				    parReaded[0] = tiposProductoDataBase.getCODIGO().ToString();
				    parReaded[1] = tiposProductoDataBase.getDESCRIPCION();
				    pairsReaded[iPairs] = parReaded;
				    iPairs++;
			    }
			    return pairsReaded;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Returns one single-element array per row, holding only the code, after readByDesc with
	    /// an empty search text and 0 rows.
	    /// </summary>
	    public String[][] getKeysTiposProducto() {
		    try {
			    Net08ComboTiposProductoDataBaseContainer tiposProductoContainer = new Net08ComboTiposProductoDataBaseContainer(dataBaseAccess);
			    tiposProductoContainer.readByDesc(string.Empty, 0);
			    String[][] pairsReaded = new String[tiposProductoContainer.Count][];
			    int iPairs = 0;
			    foreach(Net08ComboTiposProductoDataBase tiposProductoDataBase in tiposProductoContainer){
				    String[] parReaded = new String[1];
				    parReaded[0] = tiposProductoDataBase.getCODIGO().ToString();
				    pairsReaded[iPairs] = parReaded;
				    iPairs++;
			    }
			    return pairsReaded;
		    } catch (PersistenceException pe) {
			    throw new OrathorException(pe.Message, pe);
		    } catch (Exception ex) {
			    throw new OrathorException(ex.Message, ex);
		    }
	    }

	    /// <summary>
	    /// Copies code and description and marks the result Unchanged, so freshly read product
	    /// types carry no pending change.
	    /// </summary>
	    private TiposProducto objectDataBaseToObject(Net08ComboTiposProductoDataBase net08ComboTiposProductoDataBase) {
		    TiposProducto tiposProducto = new TiposProducto();
		    tiposProducto.Codigo = net08ComboTiposProductoDataBase.getCODIGO();
		    tiposProducto.Descripcion = net08ComboTiposProductoDataBase.getDESCRIPCION();
		    tiposProducto.PersistenceState = PersistenceStateEnum.Unchanged;
		    return tiposProducto;
	    }

        #endregion

    }
}
