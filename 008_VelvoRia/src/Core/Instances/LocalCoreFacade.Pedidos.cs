using System;
using System.Collections;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Utils;

namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// This class is the instance for the CoreFacade 
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region Controller Getters


        #region Fields

        #region ImputacionCostos

        //Sistema con ficheros facturas compra

        #region FacturaCompra Methods

        /// <summary>
        /// Lee las líneas de las facturas de una determinada obra, capitulo y destajo en un intervalo de fechas. Está pensado para leer todos los datos necesarios en la creación de los costos directos.
        /// </summary>
        /// <param name="sObrCod">
        /// Código de la obra
        /// </param>
        /// <param name="sTPreCod">
        /// Codigo del tipo de presupuesto
        /// </param>
        /// <param name="sCapCod">
        /// Código de la partida
        /// </param>
        /// <param name="sDesCod">
        /// Codigo de destajo
        /// </param>
        /// <param name="fechaIni">
        /// Fecha inicial
        /// </param>
        /// <param name="fechaFin">
        /// Fecha final
        /// </param>
        ///<param name="tipoCosto">
        /// Tipo de costo (isTipoArticuloMO-->TODO;isTipoArticuloMED--> Sólo materiales; isTipoArticuloMAQ-->Solo maquinaria; isTipoArticuloSC-->Solo subcontratación; isTipoArticuloOC-->Solo otros conceptos) 
        /// </param>
        /// <returns></returns>
        public BusinessContainer<FacturaDeCompraLinea> readCostoFacturasCompra(string sObrCod, string sTPreCod, string sCapCod, string sDesCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            return getFacturaCompraController().readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <summary>
        /// Devuelve el costo real de las líneas de las facturas en un periodo de tiempo para una obra, presupuesto, y tipo de artículo dados
        /// </summary>
        /// <param name="sObrCod">
        /// Código de la obra
        /// </param>
        /// <param name="sTPreCod">
        /// Codigo del tipo de presupuesto
        /// </param>
        /// <param name="fechaIni">
        /// Fecha inicial
        /// </param>
        /// <param name="fechaFin">
        /// Fecha final
        /// </param>
        ///<param name="tipoCosto">
        /// Tipo de costo (isTipoArticuloMO-->TODO;isTipoArticuloMED--> Sólo materiales; isTipoArticuloMAQ-->Solo maquinaria; isTipoArticuloSC-->Solo subcontratación; isTipoArticuloOC-->Solo otros conceptos) 
        /// </param>
        /// <returns>
        /// El importe calculado
        /// </returns>
        public decimal readCostoFacturasCompra(String sObrCod, String sTPreCod, DateTime fechaIni, DateTime fechaFin, string tipoCosto)
        {
            return getFacturaCompraController().readCostoFacturasCompra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <summary>
        /// Then method devuelve el coste real de las líneas de las facturas en un periodo de tiempo para una obra, presupuesto, tipo de artículo y CN1 dados...-> COSTO DE CABECERA
        /// </summary>
        /// <param name="codN1">
        /// Partida de costo N1
        /// </param>
        /// <param name="codN2">
        /// Partida de costo N2
        /// </param>
        /// <param name="fechaIni">
        /// Fecha inicial
        /// </param>
        /// <param name="fechaFin">
        /// Fecha final
        /// </param>
        ///<returns>
        /// El importe calculado
        /// </returns> 
        public decimal getGastoEstructN2FacturasCompra(String codN1, String codN2, DateTime fechaIni, DateTime fechaFin)
        {
            return getFacturaCompraController().getGastoEstructN2FacturasCompra(codN1, codN2, fechaIni, fechaFin);
        }

        /// <summary>
        /// Devuelve los datos del número de unidades y el precio del último articulo de la obra que coincida con el pasado
        /// </summary>
        /// <param name="sObra">
        /// Código de la obra a la que se aplica el filtro
        /// </param>
        /// <param name="sUnitario">
        /// Código del artículo que se emplea como filtro
        /// </param>
        /// <returns>
        /// Un Objeto Linea: cuyos atributos determinan: cantidad + coste, si la búsqueda ha sido exitosa; 0 + 0€ sintaxis: -select max(feclinalb),cstunilinliq from alblinliq where obrcod=sObra and uobcod=sUnitario group by feclinalb,cstunilinliq -> devuelve un vector de Objetos de la clase FacturaCompra
        /// </returns>
        public BusinessContainer<FacturaDeCompraLinea> getCostoUnitarioUltimaCompra(String sObra, String sUnitario)
        {
            return getFacturaCompraController().getCostoUnitarioUltimaCompra(sObra, sUnitario);
        }

        /// <summary>
        /// Lock row of the table FacturasCompraLinea
        /// </summary>
        /// <param name="factura">
        /// FacturaDeCompra object, to update
        /// </param>
        /// <param name="facturaDetalle">
        /// FacturaDeCompraLinea object, to update
        /// </param>
        /// <param name="bUpdate">
        /// Determines whether or not locking is done to edit changes
        /// </param>
        /// <returns>
        /// The value that represents the type of locking for the concurrency control
        /// </returns>
        public LockingResult lockFacturaDeCompraLinea(FacturaDeCompra factura, FacturaDeCompraLinea facturaDetalle, bool bUpdate)
        {
            return getFacturaCompraController().lockFacturaDeCompraLinea(factura, facturaDetalle, bUpdate);
        }

        /// <summary>
        /// Saves a modified object
        /// </summary>
        /// <param name="linea">
        /// The object you tried to save.
        /// </param>
        public void updateFacturaDeCompraLinea(FacturaDeCompraLinea linea)
        {
            getFacturaCompraController().updateFacturaDeCompraLinea(linea);
        }

        /// <summary>
        /// Deletes an object (and it's leafs).
        /// </summary>
        /// <param name="linea">
        /// The object you try to delete.
        /// </param>
        public void deleteFacturaDeCompraLinea(FacturaDeCompraLinea linea)
        {
            getFacturaCompraController().deleteFacturaDeCompraLinea(linea);
        }
        #endregion FacturaCompra Methods

        #region FacturaDeCompraLinea Methods

        /// <summary>
        /// Reads an intance of FacturaDeCompraLinea
        /// </summary>
        /// <param name="proveedor">
        /// Código del Proveedor
        /// </param>
        /// <param name="usuario">
        /// Código del usuario
        /// </param>
        /// <returns>
        /// Container
        /// </returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeCompraLineasGraficos(int proveedor, string usuario)
        {
            return getFacturaCompraController().readFacturaDeCompraLineasGraficos(proveedor, usuario);
        }

        /// <summary>
        /// Reads an intance of FacturaDeCompraLinea. 
        /// </summary>
        /// <param name="proveedor">
        /// Código del Proveedor
        /// </param>
        /// <param name="usuario">
        /// Código del usuario
        /// </param>
        /// <returns>
        /// BusinessContainer
        /// </returns>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeCompraLineasPorMonedaGraficos(int proveedor, string usuario)
        {
            return getFacturaCompraController().readFacturaDeCompraLineasPorMonedaGraficos(proveedor, usuario);
        }

        #endregion FacturaDeCompraLinea Methods

        #region FacturasCompra Methods

        /// <summary>
        /// Reads a set of intances of FacturaDeCompra    
        /// </summary>
        /// <param name="proveedor">
        /// Código del Proveedor
        /// </param>
        /// <param name="usuario">
        /// Código del usuario
        /// </param>
        /// <returns>
        /// Container
        /// </returns>
        public BusinessContainer<NodoDatosGrafico> readFacturasDeCompraFechas(int proveedor, string usuario)
        {
            return getFacturaCompraController().readFacturasDeCompraFechas(proveedor, usuario);
        }

        /// <summary>
        /// Recupera las facturas globales y detalladas que se encuentren en un rango de fechas
        /// </summary>
        /// <param name="tipoCentroCostos"></param>
        /// <param name="codObra">Código de la obra en la que se determina la pertenencia de la factura</param>
        /// <param name="fechaIni">Fecha de inicio</param>
        /// <param name="fechaFin">Fecha de fin</param>
        /// <param name="bContabilizados">Booleano que determina si se deben excluir las facturas que aún no se contabilizado</param>
        /// <returns>Vector de facturas</returns>
        public ArrayList getFacturasGlobalesYDetalladas(string tipoCentroCostos, string codObra, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            return getFacturaCompraController().getFacturasGlobalesYDetalladas(tipoCentroCostos, codObra, fechaIni, fechaFin, bContabilizados, empresaCC);
        }

        /// <summary>
        /// Recupera los albaranes de compra que se encuentren en un rango de fechas del centro de costos seleccionado
        /// </summary>
        /// <param name="tipoCentroCostos"></param>
        /// <param name="codCentroCostos">Código del centro de costos en el que se determina la pertenencia del albaran</param>
        /// <param name="fechaIni">Fecha de inicio</param>
        /// <param name="fechaFin">Fecha de fin</param>
        /// <param name="bContabilizados">Booleano que determina si se deben excluir los albaranes que aún no se contabilizado</param>
        /// <returns>Vector de albaranes de compra</returns>
        public ArrayList getAlbaranesDeCompra(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            return getFacturaCompraController().getAlbaranesDeCompra(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, bContabilizados, empresaCC);
        }
        #endregion FacturasCompra Methods

        #region FacturaDeCompraVencimiento Methods

        /// <summary>
        /// Creates a new instance of FacturaDeCompraVencimiento.
        /// </summary>
        /// <returns>
        /// A new instance of FacturaDeCompraVencimiento.
        /// </returns>
        public FacturaDeCompraVencimiento createFacturaDeCompraVencimiento()
        {
            return getFacturaCompraController().createFacturaDeCompraVencimiento();
        }

        /// <summary>
        /// Says if there is an instance of FacturaDeCompraVencimiento already created in the database.
        /// </summary>
        /// <param name="numero">
        ///numero of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public Boolean existsFacturaDeCompraVencimiento(FacturaDeCompra factura, int numero)
        {
            return getFacturaCompraController().existsFacturaDeCompraVencimiento(factura, numero);
        }

        /// <summary>
        /// Averigua si existen registros en funcion de la filtracion recibida.
        /// </summary>
        /// <param name="factura"></param>
        /// <returns></returns>
        public bool existsFacturaDeCompraVencimientoPago(FacturaDeCompra factura)
        {
            return getFacturaCompraController().existsFacturaDeCompraVencimientoPago(factura);
        }

        /// <summary>
        /// Reads an intance of FacturaDeCompraVencimiento identified by a numero.
        /// </summary>
        /// <param name="numero">
        ///numero of the registry
        /// </param>
        /// <returns>
        /// The instance of FacturaDeCompraVencimiento.        
        /// </returns>
        public FacturaDeCompraVencimiento readFacturaDeCompraVencimiento(FacturaDeCompra factura, int numero)
        {
            return getFacturaCompraController().readFacturaDeCompraVencimiento(factura, numero);
        }

        public BusinessContainer<FacturaDeCompraVencimiento> readFacturaDeCompraVencimientos(FacturaDeCompra factura)
        {
            return getFacturaCompraController().readFacturaDeCompraVencimientos(factura);
        }

        public LockingResult lockFacturaDeCompraVencimiento(FacturaDeCompra factura, FacturaDeCompraVencimiento vencimiento, bool bUpdate)
        {
            return getFacturaCompraController().lockFacturaDeCompraVencimiento(factura, vencimiento, bUpdate);
        }

        public bool generarVencimientosFacturaCompra(FacturaDeCompra objFactura)
        {
            return getFacturaCompraController().generarVencimientosFacturaCompra(objFactura);
        }
        #endregion FacturaDeCompraVencimiento Methods

        #region InfFacturaCompraVencimientos

        /// <summary>
        /// Count some records of a search for InfFacturaCompraVencimiento.
        /// </summary>
        /// <param name="fechaD">
        /// fachaD para filtracion.
        /// </param>
        /// <param name="fechaH">
        /// fachaH para filtracion.
        /// </param>
        /// <param name="empresa">
        /// empresa para filtracion.
        /// </param>
        /// <param name="proveedor">
        /// proveedor para filtracion.
        /// </param>
        /// <param name="moneda">
        /// moneda para filtracion.
        /// </param>
        /// <param name="fpago">
        /// fpago para filtracion.
        /// </param>
        /// <param name="estado">
        /// estado para filtracion.
        /// </param>
        /// <returns>
        /// The number of objects that satisfy the filter for a generic search.
        /// </returns>
        public int countInfFacturaCompraVencimientos(DateTime fechaD, DateTime fechaH, string empresa, string proveedor, string moneda, string fpago, int estado)
        {
            return getFacturaCompraController().countInfFacturaCompraVencimientos(fechaD, fechaH, empresa, proveedor, moneda, fpago, estado);
        }

        /// <summary>
        /// Reads a set of intances of FacturaDeCompraVencimiento based on the received filter.
        /// </summary>
        /// <param name="count">
        /// If we want to count the intances resulting from the search.
        /// </param>
        /// <param name="begin">
        /// First to select.
        /// </param>
        /// <param name="end">
        /// Last to select.
        /// </param>
        /// <returns>
        /// A set of intances of FacturaDeCompraVencimiento.
        /// </returns>
        public BusinessContainer<FacturaDeCompraVencimiento> readInfFacturaCompraVencimientos(DateTime fechaD, DateTime fechaH, string empresa, string proveedor, string moneda, string fpago, int estado, bool count, int begin, int end)
        {
            return getFacturaCompraController().readInfFacturaCompraVencimientos(fechaD, fechaH, empresa, proveedor, moneda, fpago, estado, count, begin, end);
        }
        #endregion InfFacturaCompraVencimientos

        //Mantenimiento	Formación
        #region FamiliaArticulosController
        public FamiliaArticulosController getFamiliaArticulosController()
        {
            // The controller is created on first use and kept under the key
            // "FamiliaArticulosController", so every later call on this facade reuses one
            // instance. The same string literal must be used in the Contains check, the indexer
            // read and the Add below; if one of them differs, the lookup misses and a second
            // controller gets registered.
            if (controllersInstances.Contains("FamiliaArticulosController"))
            {
                return (FamiliaArticulosController)(controllersInstances["FamiliaArticulosController"]);
            }
            else
            {
                // The new controller shares this facade's dataBaseAccess and commonAttributes, so
                // its reads and writes go through the same database access object as the other
                // cached controllers.
                FamiliaArticulosController controller = new FamiliaArticulosController(dataBaseAccess, commonAttributes);
                // Registration happens only on the branch where Contains returned false, so the
                // key is added once per facade instance.
                controllersInstances.Add("FamiliaArticulosController", controller);
                return controller;
            }
        }


        /// <summary>
        /// Creates a new instance of FamiliaArticulos.
        /// </summary>
        /// <returns>
        /// A new instance of FamiliaArticulos.
        /// </returns>
        public FamiliaArticulos createFamiliaArticulos()
        {
            // The new object comes from the controller. Whether it has been written to the
            // database is up to the controller; writeFamiliaArticulos picks create or update from
            // the object's isCreationContext value.
            return getFamiliaArticulosController().createFamiliaArticulos();
        }

        /// <summary>
        /// Says if there is an instance of FamiliaArticulos already created in the database.
        /// </summary>
        /// <param name="codFamilia">
        ///codFamilia of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsFamiliaArticulos(string codFamilia)
        {
            return getFamiliaArticulosController().existsFamiliaArticulos(codFamilia);
        }

        /// <summary>
        /// Reads an intance of FamiliaArticulos identified by a codFamilia.
        /// </summary>
        /// <param name="codFamilia">
        ///codFamilia of the registry
        /// </param>
        /// <returns>
        /// The instance of FamiliaArticulos.        
        /// </returns>
        public FamiliaArticulos readFamiliaArticulos(string codFamilia)
        {
            return getFamiliaArticulosController().readFamiliaArticulos(codFamilia);
        }


        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="familiaArticulos">
        /// The object you tried to save.
        /// </param>
        public void updateFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            // As the summary states, the object must have been read with locking (see
            // lockFamiliaArticulos) before it is saved.
            getFamiliaArticulosController().updateFamiliaArticulos(familiaArticulos);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="familiaArticulos">
        /// The object you tried to save.
        /// </param>
        public void writeFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            getFamiliaArticulosController().writeFamiliaArticulos(familiaArticulos);
        }


        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codFamilia">
        /// codFamilia of the registry
        /// </param>
        public void deleteFamiliaArticulos(string codFamilia)
        {
            // Two delete overloads exist: this one takes the key alone, the other takes the whole
            // object. Both pass straight through to the same controller.
            getFamiliaArticulosController().deleteFamiliaArticulos(codFamilia);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="familiaArticulos">
        /// The object you tried to delete.
        /// </param>
        public void deleteFamiliaArticulos(FamiliaArticulos familiaArticulos)
        {
            getFamiliaArticulosController().deleteFamiliaArticulos(familiaArticulos);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="familiaArticulos">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockFamiliaArticulos(FamiliaArticulos familiaArticulos, bool bUpdate)
        {
            return getFamiliaArticulosController().lockFamiliaArticulos(familiaArticulos, bUpdate);
        }

        /// <summary>
        /// Reads a set of intances of FamiliaArticulos based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// A set of FamiliaArticulos.
        /// </returns>
        public BusinessContainer<FamiliaArticulos> readFamiliaArticulos(string searchText, int rows)
        {
            // The rows argument is passed through unchanged; it caps how many matches are read.
            return getFamiliaArticulosController().readFamiliaArticulos(searchText, rows);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysFamiliaArticulos()
        {
            // Each inner array holds the primary key values of one record.
            return getFamiliaArticulosController().getKeysFamiliaArticulos();
        }
        #endregion FamiliaArticulosController

        #region FormacionController
        public FormacionController getFormacionController()
        {
            // Same lazy, keyed caching as the other getters; here the key is
            // "FormacionController".
            if (controllersInstances.Contains("FormacionController"))
            {
                return (FormacionController)(controllersInstances["FormacionController"]);
            }
            else
            {
                // Built with the same shared dataBaseAccess and commonAttributes as the other
                // controllers.
                FormacionController controller = new FormacionController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("FormacionController", controller);
                return controller;
            }
        }


        /// <summary>
        /// Creates a new instance of Formacion.
        /// </summary>
        /// <returns>
        /// A new instance of Formacion.
        /// </returns>
        public Formacion createFormacion()
        {
            return getFormacionController().createFormacion();
        }

        /// <summary>
        /// Says if there is an instance of Formacion already created in the database.
        /// </summary>
        /// <param name="codigo">
        ///codigo of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsFormacion(int codigo)
        {
            // Formacion records are keyed by an integer codigo, unlike FamiliaArticulos, which
            // uses a string code.
            return getFormacionController().existsFormacion(codigo);
        }

        /// <summary>
        /// Reads an intance of Formacion identified by a codigo.
        /// </summary>
        /// <param name="codigo">
        ///codigo of the registry
        /// </param>
        /// <returns>
        /// The instance of Formacion.        
        /// </returns>
        public Formacion readFormacion(int codigo)
        {
            return getFormacionController().readFormacion(codigo);
        }

        /// <summary>
        /// The method reads a concrete instance of a formación by its descripcion
        /// </summary>
        /// <param name="descripcion">
        /// Key words to filter
        /// </param>
        /// <returns>
        /// The instance of Formacion.
        /// </returns>
        public Formacion readFormacionByDesc(string descripcion)
        {
            // Looks up by description rather than by key; this method only returns what the
            // controller's readFormacionByDesc returns.
            return getFormacionController().readFormacionByDesc(descripcion);
        }

        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="formacion">
        /// The object you tried to save.
        /// </param>
        public void updateFormacion(Formacion formacion)
        {
            getFormacionController().updateFormacion(formacion);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="formacion">
        /// The object you tried to save.
        /// </param>
        public void writeFormacion(Formacion formacion)
        {
            // writeFormacion leaves the create-or-update choice to the controller's
            // isCreationContext check. writeFormacionBCtl, below, is the variant that returns an
            // int.
            getFormacionController().writeFormacion(formacion);
        }

        /// <summary>
        /// The method reads a new codigo.
        /// </summary>
        /// <param name="formacion"></param>
        /// <returns></returns>
        public int writeFormacionBCtl(Formacion formacion)
        {
            // The returned int comes from the controller; the summary describes it as the new
            // codigo.
            return getFormacionController().writeFormacionBCtl(formacion);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codigo">
        /// codigo of the registry
        /// </param>
        public void deleteFormacion(int codigo)
        {
            getFormacionController().deleteFormacion(codigo);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="formacion">
        /// The object you tried to delete.
        /// </param>
        public void deleteFormacion(Formacion formacion)
        {
            getFormacionController().deleteFormacion(formacion);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="formacion">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockFormacion(Formacion formacion, bool bUpdate)
        {
            return getFormacionController().lockFormacion(formacion, bUpdate);
        }

        /// <summary>
        /// The method reads a set of formaciones by a searchText
        /// </summary>
        /// <returns>
        ///  A BusinessContainer with Formacion list
        /// </returns>
        public BusinessContainer<Formacion> readFormacion(string searchText, int rows)
        {
            // This overload is told apart from readFormacion(int) only by its parameter types: a
            // string search plus a row cap returns a container, while an int key returns a single
            // object.
            return getFormacionController().readFormacion(searchText, rows);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysFormacion()
        {
            return getFormacionController().getKeysFormacion();
        }

        /// <summary>
        /// Counts the formaciones that satisfy a searchText.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// The number of objects that satisfy the filter.
        /// </returns>
        public int countFormacion(string searchText)
        {
            // Meant to be paired with readFormacionPagination, which takes the same searchText so
            // that the total count and the pages agree.
            return getFormacionController().countFormacion(searchText);
        }

        /// <summary>
        /// The method reads a set of formaciones by a searchText, reads from an interval.
        /// </summary>
        /// <returns>
        ///  A BusinessContainer with Formacion list
        /// </returns>
        public BusinessContainer<Formacion> readFormacionPagination(string searchText, int begin, int end)
        {
            // begin and end delimit the slice of results that is read; they pass through
            // unchanged.
            return getFormacionController().readFormacionPagination(searchText, begin, end);
        }
        #endregion FormacionController

        #region NodoArchivoFacturasController

        public NodoArchivoFacturasController getNodoArchivoFacturasController()
        {
            // Lazy, keyed caching under "NodoArchivoFacturasController"; one instance is kept per
            // facade.
            if (controllersInstances.Contains("NodoArchivoFacturasController"))
            {
                return (NodoArchivoFacturasController)(controllersInstances["NodoArchivoFacturasController"]);
            }
            else
            {
                // Shares dataBaseAccess and commonAttributes with the other cached controllers.
                NodoArchivoFacturasController controller = new NodoArchivoFacturasController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("NodoArchivoFacturasController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Creates a new instance of NodoArchivoFacturas.
        /// </summary>
        /// <returns>
        /// A new instance of NodoArchivoFacturas.
        /// </returns>
        public NodoArchivoFacturas createNodoArchivoFacturas()
        {
            return getNodoArchivoFacturasController().createNodoArchivoFacturas();
        }

        /// <summary>
        /// Reads the invoice file nodes of an obra for a user.
        /// </summary>
        /// <param name="codObra">
        /// Código de la obra
        /// </param>
        /// <param name="usuario">
        /// Código del usuario
        /// </param>
        /// <param name="imagen">
        /// Si se leen las imágenes
        /// </param>
        /// <returns>
        /// A set of NodoArchivoFacturas.
        /// </returns>
        public BusinessContainer<NodoArchivoFacturas> readNodoArchivoFacturas(string codObra, string usuario, bool imagen)
        {
            // The imagen flag is passed through unchanged and decides whether the images are read
            // along with the nodes.
            return getNodoArchivoFacturasController().readNodoArchivoFacturas(codObra, usuario, imagen);
        }

        #endregion NodoArchivoFacturasController
        #region PedidoController
        public PedidoController getPedidoController()
        {
            // Lazy, keyed caching under "PedidoController". The PedidoLinea methods further down
            // also use this controller, so header and line operations share one instance.
            if (controllersInstances.Contains("PedidoController"))
            {
                return (PedidoController)(controllersInstances["PedidoController"]);
            }
            else
            {
                // Shares dataBaseAccess and commonAttributes with the other cached controllers.
                PedidoController controller = new PedidoController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("PedidoController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Says if there is an instance of Pedido already created in the database.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsPedido(string codEmpresa, long nroPedido)
        {
            // Pedido records are identified by the pair codEmpresa and nroPedido; both parts are
            // needed.
            return getPedidoController().existsPedido(codEmpresa, nroPedido);
        }

        /// <summary>
        /// Reads an intance of Pedido identified by a codEmpresa.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        /// <returns>
        /// The instance of Pedido.        
        /// </returns>
        public Pedido readPedido(string codEmpresa, long nroPedido)
        {
            return getPedidoController().readPedido(codEmpresa, nroPedido);
        }

        /// <summary>
        /// The method reads a set of pedidos by a searchText, reads from an interval.
        /// </summary>
        /// <returns>
        ///  A BusinessContainer with Pedido list
        /// </returns>
        public BusinessContainer<Pedido> readPedidoByFilterPagination(string searchText, int begin, int end)
        {
            // begin and end delimit the slice of results to read; they pass through unchanged.
            return getPedidoController().readPedidoByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// The method reads a pedido description by a searchText (Fix rows version)
        /// </summary>
        /// <param name="searchText">
        /// string containing strings that must be in the description of the object
        /// </param>
        /// <param name="rows">
        /// Max numeber of rows to read
        /// </param>
        /// <returns>
        /// Array modelo:  col 0: text, col 1: id (separted by ","), col 2: id (separted by ","), col 3: postBack, col 4 : col3(descrip) , col5: codigo...
        /// </returns>
        public string[][] getPedidoByDesc(string searchText, int rows)
        {
            // Returns rows of strings laid out as the summary describes, not business objects.
            return getPedidoController().getPedidoByDesc(searchText, rows);
        }

        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="pedido">
        /// The object you tried to save.
        /// </param>
        public void updatePedido(Pedido pedido)
        {
            getPedidoController().updatePedido(pedido);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="pedido">
        /// The object you tried to save.
        /// </param>
        public void writePedido(Pedido pedido)
        {
            // The controller picks create or update from the object's isCreationContext value.
            getPedidoController().writePedido(pedido);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        public void deletePedido(string codEmpresa, long nroPedido)
        {
            getPedidoController().deletePedido(codEmpresa, nroPedido);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="pedido">
        /// The object you tried to delete.
        /// </param>
        public void deletePedido(Pedido pedido)
        {
            // The two delete overloads differ only in taking the key pair or the whole object.
            getPedidoController().deletePedido(pedido);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="pedido">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockPedido(Pedido pedido, bool bUpdate)
        {
            return getPedidoController().lockPedido(pedido, bUpdate);
        }

        /// <summary>
        /// Reads a set of intances of Pedido based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <param name="rows">
        /// Max num of rows to read
        /// </param>
        /// <returns>
        /// A set of Pedido.
        /// </returns>
        public BusinessContainer<Pedido> readPedido(string searchText, int rows)
        {
            return getPedidoController().readPedido(searchText, rows);
        }

        /// <summary>
        /// Lee los pedidos entre un rango de pedidos para un determinado grupo de empresas
        /// </summary>
        /// <param name="codEmpresas">Codigos de las empresas (separados por comas), si no se tiene en cuenta ninguna se manda "null"</param>
        /// <param name="nroPedidoDesde">Número de pedido de inicio del rango</param>
        /// <param name="nroPedidoHasta">Número de pedido de fin del rango</param>
        /// <returns>Un objeto de negocio</returns>
        public BusinessContainer<Pedido> readPedidos(string codEmpresas, long nroPedidoDesde, long nroPedidoHasta)
        {
            // Per the summary, codEmpresas is a comma-separated list, and the literal text "null"
            // is sent when no company filter applies. nroPedidoDesde and nroPedidoHasta bound the
            // order numbers.
            return getPedidoController().readPedidos(codEmpresas, nroPedidoDesde, nroPedidoHasta);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysPedido()
        {
            return getPedidoController().getKeysPedido();
        }

        public string readDescripcionPedido(string codEmpresa, long nroPedido)
        {
            // Delegates with the same two-part key used by readPedido.
            return getPedidoController().readDescripcionPedido(codEmpresa, nroPedido);
        }
        #endregion PedidoController
        #region PedidoLineaController
        /// <summary>
        /// Says if there is an instance of PedidoLinea already created in the database.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsPedidoLinea(string codEmpresa, long nroPedido)
        {
            // PedidoLinea has no controller of its own; every PedidoLinea call in this region goes
            // through PedidoController.
            return getPedidoController().existsPedidoLinea(codEmpresa, nroPedido);
        }

        /// <summary>
        /// Reads an intance of PedidoLinea identified by a codEmpresa.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        /// <param name="nroLinea">
        /// nroLinea of the registry
        /// </param>
        /// <returns>
        /// The instance of PedidoLinea.        
        /// </returns>
        public PedidoLinea readPedidoLinea(string codEmpresa, long nroPedido, int nroLinea)
        {
            // A single line is identified by three parts: codEmpresa, nroPedido and nroLinea.
            return getPedidoController().readPedidoLinea(codEmpresa, nroPedido, nroLinea);
        }

        /// <summary>
        /// Lee las lineas de un pedido
        /// </summary>
        /// <param name="codEmpresa">Código de la empresa</param>
        /// <param name="nroPedido">Número del pedido</param>
        /// <returns></returns>
        public BusinessContainer<PedidoLinea> readPedidoLinea(string codEmpresa, long nroPedido)
        {
            // This overload drops nroLinea and returns every line of the order as a container.
            return getPedidoController().readPedidoLinea(codEmpresa, nroPedido);
        }

        /// <summary>
        /// Reads a set of intances of PedidoLinea based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <param name="rows">
        /// Max num of rows to read
        /// </param>
        /// <returns>
        /// A set of PedidoLinea.
        /// </returns>
        public BusinessContainer<PedidoLinea> readPedidoLinea(string searchText, int rows)
        {
            // Overloaded against readPedidoLinea(string, long); the int parameter here is a row
            // cap, not an order number.
            return getPedidoController().readPedidoLinea(searchText, rows);
        }

        /// <summary>
        /// The method reads a set of objects by a searchText
        /// </summary>
        /// <returns>
        ///  A BusinessContainer with the objects list
        /// </returns>
        public BusinessContainer<PedidoLinea> readPedidoLineaByFilterPagination(string searchText, int begin, int end)
        {
            // begin and end delimit the slice of results to read; they pass through unchanged.
            return getPedidoController().readPedidoLineaByFilterPagination(searchText, begin, end);
        }

        /// <summary>
        /// The method reads a pedidoLinea description by a searchText (Fix rows version)
        /// </summary>
        /// <param name="searchText">
        /// string containing strings that must be in the description of the object
        /// </param>
        /// <param name="rows">
        /// Max numeber of rows to read
        /// </param>
        /// <returns>
        /// Array modelo:  col 0: text, col 1: id (separted by ","), col 2: id (separted by ","), col 3: postBack, col 4 : col3(descrip) , col5: codigo...
        /// </returns>
        public string[][] getPedidoLineaByDesc(string searchText, int rows)
        {
            return getPedidoController().getPedidoLineaByDesc(searchText, rows);
        }

        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="pedidoLinea">
        /// The object you tried to save.
        /// </param>
        public void updatePedidoLinea(PedidoLinea pedidoLinea)
        {
            getPedidoController().updatePedidoLinea(pedidoLinea);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="pedidoLinea">
        /// The object you tried to save.
        /// </param>
        public void writePedidoLinea(PedidoLinea pedidoLinea)
        {
            // The controller picks create or update from the object's isCreationContext value.
            getPedidoController().writePedidoLinea(pedidoLinea);
        }


        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="nroPedido">
        /// nroPedido of the registry
        /// </param>
        public void deletePedidoLinea(string codEmpresa, long nroPedido)
        {
            // This overload takes only codEmpresa and nroPedido, with no line number; what it
            // removes is decided by the controller.
            getPedidoController().deletePedidoLinea(codEmpresa, nroPedido);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="pedidoLinea">
        /// The object you tried to delete.
        /// </param>
        public void deletePedidoLinea(PedidoLinea pedidoLinea)
        {
            getPedidoController().deletePedidoLinea(pedidoLinea);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="pedidoLinea">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockPedidoLinea(PedidoLinea pedidoLinea, bool bUpdate)
        {
            return getPedidoController().lockPedidoLinea(pedidoLinea, bUpdate);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysPedidoLinea()
        {
            // Each inner array holds the primary key values of one line.
            return getPedidoController().getKeysPedidoLinea();
        }
        #endregion PedidoLineaController
        #region PedidosArchivosController
        public PedidosArchivosController getPedidosArchivosController()
        {
            // Lazy, keyed caching under "PedidosArchivosController"; one instance is kept per
            // facade.
            if (controllersInstances.Contains("PedidosArchivosController"))
            {
                return (PedidosArchivosController)(controllersInstances["PedidosArchivosController"]);
            }
            else
            {
                // Shares dataBaseAccess and commonAttributes with the other cached controllers.
                PedidosArchivosController controller = new PedidosArchivosController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("PedidosArchivosController", controller);
                return controller;
            }
        }


        /// <summary>
        /// Creates a new instance of PedidosArchivos.
        /// </summary>
        /// <returns>
        /// A new instance of PedidosArchivos.
        /// </returns>
        public PedidosArchivos createPedidosArchivos()
        {
            return getPedidosArchivosController().createPedidosArchivos();
        }

        /// <summary>
        /// Says if there is an instance of PedidosArchivos already created in the database.
        /// </summary>
        /// <param name="codEmpresa">
        ///codEmpresa of the registry
        /// </param>
        /// <param name="codPedido">
        ///codPedido of the registry
        /// </param>
        /// <param name="codFichero">
        ///codFichero of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsPedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            // An attached file is identified by three parts: codEmpresa, codPedido and codFichero.
            return getPedidosArchivosController().existsPedidosArchivos(codEmpresa, codPedido, codFichero);
        }

        /// <summary>
        /// Reads an intance of PedidosArchivos identified by a codEmpresa.
        /// </summary>
        /// <param name="codEmpresa">
        ///codEmpresa of the registry
        /// </param>
        /// <param name="codPedido">
        ///codPedido of the registry
        /// </param>
        /// <param name="codFichero">
        ///codFichero of the registry
        /// </param>
        /// <returns>
        /// The instance of PedidosArchivos.        
        /// </returns>
        public PedidosArchivos readPedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            return getPedidosArchivosController().readPedidosArchivos(codEmpresa, codPedido, codFichero);
        }


        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="pedidosArchivos">
        /// The object you tried to save.
        /// </param>
        public void updatePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            getPedidosArchivosController().updatePedidosArchivos(pedidosArchivos);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="pedidosArchivos">
        /// The object you tried to save.
        /// </param>
        public void writePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            // The controller picks create or update from the object's isCreationContext value.
            getPedidosArchivosController().writePedidosArchivos(pedidosArchivos);
        }


        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codEmpresa">
        /// codEmpresa of the registry
        /// </param>
        /// <param name="codPedido">
        /// codPedido of the registry
        /// </param>
        /// <param name="codFichero">
        /// codFichero of the registry
        /// </param>
        public void deletePedidosArchivos(string codEmpresa, long codPedido, long codFichero)
        {
            getPedidosArchivosController().deletePedidosArchivos(codEmpresa, codPedido, codFichero);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="pedidosArchivos">
        /// The object you tried to delete.
        /// </param>
        public void deletePedidosArchivos(PedidosArchivos pedidosArchivos)
        {
            getPedidosArchivosController().deletePedidosArchivos(pedidosArchivos);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="pedidosArchivos">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockPedidosArchivos(PedidosArchivos pedidosArchivos, bool bUpdate)
        {
            return getPedidosArchivosController().lockPedidosArchivos(pedidosArchivos, bUpdate);
        }

        /// <summary>
        /// Reads a set of intances of PedidosArchivos based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// A set of PedidosArchivos.
        /// </returns>
        public BusinessContainer<PedidosArchivos> readPedidosArchivos(string searchText, int rows)
        {
            return getPedidosArchivosController().readPedidosArchivos(searchText, rows);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysPedidosArchivos()
        {
            return getPedidosArchivosController().getKeysPedidosArchivos();
        }

        public string SelectGetFicherosAdjuntos(string codEmpresa, long codPedido, string tipoFichero)
        {
            // Returns a single string built by the controller for the given company, order and
            // tipoFichero.
            return getPedidosArchivosController().SelectGetFicherosAdjuntos(codEmpresa, codPedido, tipoFichero);
        }

        #endregion PedidosArchivosController
        #region SituacionFamiliarController

        public SituacionFamiliarController getSituacionFamiliarController()
        {
            // Lazy, keyed caching under "SituacionFamiliarController"; one instance is kept per
            // facade.
            if (controllersInstances.Contains("SituacionFamiliarController"))
            {
                return (SituacionFamiliarController)(controllersInstances["SituacionFamiliarController"]);
            }
            else
            {
                // Shares dataBaseAccess and commonAttributes with the other cached controllers.
                SituacionFamiliarController controller = new SituacionFamiliarController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("SituacionFamiliarController", controller);
                return controller;
            }
        }

        /// <summary>
        /// Creates a new instance of SituacionFamiliar.
        /// </summary>
        /// <returns>
        /// A new instance of SituacionFamiliar.
        /// </returns>
        public SituacionFamiliar createSituacionFamiliar()
        {
            return getSituacionFamiliarController().createSituacionFamiliar();
        }

        /// <summary>
        /// Says if there is an instance of SituacionFamiliar already created in the database.
        /// </summary>
        /// <param name="codigo">
        ///codigo of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsSituacionFamiliar(int codigo)
        {
            return getSituacionFamiliarController().existsSituacionFamiliar(codigo);
        }

        /// <summary>
        /// Reads an intance of SituacionFamiliar identified by a codigo.
        /// </summary>
        /// <param name="codigo">
        ///codigo of the registry
        /// </param>
        /// <returns>
        /// The instance of SituacionFamiliar.        
        /// </returns>
        public SituacionFamiliar readSituacionFamiliar(int codigo)
        {
            return getSituacionFamiliarController().readSituacionFamiliar(codigo);
        }

        /// <summary>
        /// Reads an instance of Situacion Familiar identified by a descripcion
        /// </summary>
        /// <param name="descripcion">
        /// Id
        /// </param>
        /// <returns>
        /// The instance of SituacionFamiliar.     
        /// </returns>
        public SituacionFamiliar readSituacionFamiliarByDesc(string descripcion)
        {
            // Looks up by description rather than by the integer codigo.
            return getSituacionFamiliarController().readSituacionFamiliarByDesc(descripcion);
        }

        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="situacionFamiliar">
        /// The object you tried to save.
        /// </param>
        public void updateSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            getSituacionFamiliarController().updateSituacionFamiliar(situacionFamiliar);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="situacionFamiliar">
        /// The object you tried to save.
        /// </param>
        public void writeSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            // The controller picks create or update from the object's isCreationContext value.
            getSituacionFamiliarController().writeSituacionFamiliar(situacionFamiliar);
        }

        public void writeSituacionFamiliarBCtl(SituacionFamiliar situacionFamiliar)
        {
            // Unlike writeFormacionBCtl, this variant returns nothing.
            getSituacionFamiliarController().writeSituacionFamiliarBCtl(situacionFamiliar);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="codigo">
        /// codigo of the registry
        /// </param>
        public void deleteSituacionFamiliar(int codigo)
        {
            getSituacionFamiliarController().deleteSituacionFamiliar(codigo);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="situacionFamiliar">
        /// The object you tried to delete.
        /// </param>
        public void deleteSituacionFamiliar(SituacionFamiliar situacionFamiliar)
        {
            getSituacionFamiliarController().deleteSituacionFamiliar(situacionFamiliar);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="situacionFamiliar">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockSituacionFamiliar(SituacionFamiliar situacionFamiliar, bool bUpdate)
        {
            return getSituacionFamiliarController().lockSituacionFamiliar(situacionFamiliar, bUpdate);
        }

        /// <summary>
        /// Reads a set of intances of SituacionFamiliar based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// A set of SituacionFamiliar.
        /// </returns>
        public BusinessContainer<SituacionFamiliar> readSituacionFamiliar(string searchText, int rows)
        {
            return getSituacionFamiliarController().readSituacionFamiliar(searchText, rows);
        }

        /// <summary>
        /// Gets all Primary keys
        /// </summary>
        /// <returns></returns>
        public string[][] getKeysSituacionFamiliar()
        {
            return getSituacionFamiliarController().getKeysSituacionFamiliar();
        }

        /// <summary>
        /// Count some records of a search for SituacionFamiliar based on its Year or codigo or name or apellido1 or apellido2 x whereN.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// The number of objects that satisfy the filter for a generic search.
        /// </returns>
        public int countSituacionFamiliar(string searchText)
        {
            // Pair this with readSituacionFamiliarPagination using the same searchText, so the
            // total count and the pages agree.
            return getSituacionFamiliarController().countSituacionFamiliar(searchText);
        }

        /// <summary>
        /// Reads a set of intances of SituacionFamiliar based on its COLUMNA1 or COLUMNA2 x generic.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <param name="begin">
        /// First to select.
        /// </param>
        /// <param name="end">
        /// Last to select.
        /// </param>
        /// <returns>
        /// A set of intances of SituacionFamiliar.
        /// </returns>
        public BusinessContainer<SituacionFamiliar> readSituacionFamiliarPagination(string searchText, int begin, int end)
        {
            // begin and end delimit the slice of results to read; they pass through unchanged.
            return getSituacionFamiliarController().readSituacionFamiliarPagination(searchText, begin, end);
        }

        public void SaveSituacionFamiliar(BusinessContainer<SituacionFamiliar> situacionFamiliar)
        {
            // Takes a whole container and hands it to the controller in one call.
            getSituacionFamiliarController().SaveSituacionFamiliar(situacionFamiliar);
        }

        #endregion SituacionFamiliarController
        #region Trabajador


        #region TrabajadorController
        public TrabajadorController getTrabajadorController()
        {
            // Lazy, keyed caching under "TrabajadorController". Both the TrabajadorOrathor and the
            // TrabajadorBCtl methods below use this one instance.
            if (controllersInstances.Contains("TrabajadorController"))
            {
                return (TrabajadorController)(controllersInstances["TrabajadorController"]);
            }
            else
            {
                // Shares dataBaseAccess and commonAttributes with the other cached controllers.
                TrabajadorController controller = new TrabajadorController(dataBaseAccess, commonAttributes);
                controllersInstances.Add("TrabajadorController", controller);
                return controller;
            }
        }

        public BusinessReadResult<TrabajadorBCtl> processCountTrabajadores(string searchText)
        {
            // Returns a BusinessReadResult instead of a bare int, as countTrabajadores does.
            return getTrabajadorController().processCountTrabajadores(searchText);
        }

        public int countTrabajadores(string searchText)
        {
            return getTrabajadorController().countTrabajadores(searchText);
        }

        public int CountTrabajadorBCtlByFiltroAndEstado(string searchText, string Estado, string Usuario)
        {
            // Filters by search text, Estado and Usuario; all three are passed through unchanged.
            return getTrabajadorController().CountTrabajadorBCtlByFiltroAndEstado(searchText, Estado, Usuario);
        }
        public Trabajador readTrabajador(int orden)
        {
            // Returns Trabajador, whereas readTrabajadorOrathor with the same int key returns
            // TrabajadorOrathor.
            return getTrabajadorController().readTrabajador(orden);
        }

        /// <summary>
        /// Creates a new instance of Trabajador.
        /// </summary>
        /// <returns>
        /// A new instance of Trabajador.
        /// </returns>
        public TrabajadorOrathor createTrabajadorOrathor()
        {
            return getTrabajadorController().createTrabajadorOrathor();
        }


        /// <summary>
        /// Says if there is an instance of Trabajador already created in the database.
        /// </summary>
        /// <param name="orden">
        ///orden of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsTrabajadorOrathor(int orden)
        {
            return getTrabajadorController().existsTrabajadorOrathor(orden);
        }


        /// <summary>
        /// Reads an intance of Trabajador identified by a orden.
        /// </summary>
        /// <param name="orden">
        ///orden of the registry
        /// </param>
        /// <returns>
        /// The instance of Trabajador.        
        /// </returns>
        public TrabajadorOrathor readTrabajadorOrathor(int orden)
        {
            // Overloaded: an int argument is the orden key; the string overload below takes a dni.
            return getTrabajadorController().readTrabajadorOrathor(orden);
        }


        /// <summary>
        /// Reads an intance of Trabajador identified by a orden.
        /// </summary>
        /// <param name="orden">
        ///orden of the registry
        /// </param>
        /// <returns>
        /// The instance of Trabajador.        
        /// </returns>
        public TrabajadorOrathor readTrabajadorOrathorAlta(int orden)
        {
            // Takes the same orden key as readTrabajadorOrathor but calls the controller's
            // separate Alta read.
            return getTrabajadorController().readTrabajadorOrathorAlta(orden);
        }

        /// <summary>
        /// Reads an intance of Trabajador identified by a dni.
        /// </summary>
        /// <param name="dni">
        ///dni of the registry
        /// </param>
        /// <returns>
        /// The instance of Trabajador.        
        /// </returns>
        public TrabajadorOrathor readTrabajadorOrathor(string dni)
        {
            // The string overload looks a worker up by dni instead of orden.
            return getTrabajadorController().readTrabajadorOrathor(dni);
        }


        /// <summary>
        /// Saves a modified object (only if you've read it with locking way).
        /// </summary>
        /// <param name="trabajador">
        /// The object you tried to save.
        /// </param>
        public void updateTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            getTrabajadorController().updateTrabajadorOrathor(trabajador);
        }

        /// <summary>
        /// Writes (Create and Update), the DataBase depends the isCreationContext value.
        /// </summary>
        /// <param name="trabajador">
        /// The object you tried to save.
        /// </param>
        public void writeTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            // The controller picks create or update from the object's isCreationContext value.
            getTrabajadorController().writeTrabajadorOrathor(trabajador);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="orden">
        /// orden of the registry
        /// </param>
        public void deleteTrabajadorOrathor(int orden)
        {
            getTrabajadorController().deleteTrabajadorOrathor(orden);
        }

        /// <summary>
        /// Deletes an object.
        /// </summary>
        /// <param name="trabajador">
        /// The object you tried to delete.
        /// </param>
        public void deleteTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            getTrabajadorController().deleteTrabajadorOrathor(trabajador);
        }

        /// <summary>
        /// Locks datarows to assure concurrency control
        /// </summary>
        /// <param name="trabajador">
        /// The object you tried lock.
        /// </param>
        /// <param name="bUpdate">
        /// If you will edit/save or only read the lock.
        /// </param>
        /// <returns>
        /// The result of the lock.
        /// </returns>
        public LockingResult lockTrabajadorOrathor(TrabajadorOrathor trabajador, bool bUpdate)
        {
            return getTrabajadorController().lockTrabajadorOrathor(trabajador, bUpdate);
        }

        /// <summary>
        /// Reads a set of intances of Trabajador based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// A set of Trabajador.
        /// </returns>
        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathor(string searchText, int rows)
        {
            // A string plus a row cap selects this search overload instead of the dni lookup.
            return getTrabajadorController().readTrabajadorOrathor(searchText, rows);
        }


        /// <summary>
        /// Reads a set of intances of Trabajador based on its COLUMNA1 or COLUMNA2.
        /// </summary>
        /// <param name="searchText">
        /// Search key to filter results.
        /// </param>
        /// <returns>
        /// A set of Trabajador.
        /// </returns>
        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathorGastoPersonal(string searchText, int rows)
        {
            return getTrabajadorController().readTrabajadorOrathorGastoPersonal(searchText, rows);
        }

        /// <summary>
        /// The method reads a set of objects from an interval
        /// </summary>
        /// <returns>
        ///  A BusinessContainer with the objects list
        /// </returns>
        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathorGastoPersonalPagination(int begin, int end)
        {
            // This pagination takes no search text; only begin and end are passed.
            return getTrabajadorController().readTrabajadorOrathorGastoPersonalPagination(begin, end);
        }

        public bool existsTrabajadorOrathorEmpresa(String empresa, DateTime fechaAlta, int orden)
        {
            // The check uses three parts: company, fechaAlta and orden.
            return getTrabajadorController().existsTrabajadorOrathorEmpresa(empresa, fechaAlta, orden);
        }


        /// <summary>
        /// Creates a new instance of Trabajador.
        /// </summary>
        /// <returns>
        /// A new instance of Trabajador.
        /// </returns>
        public TrabajadorBCtl createTrabajadorBCtl()
        {
            return getTrabajadorController().createTrabajadorBCtl();
        }

        /// <summary>
        /// Count some records of a search for TrabajadorBCtl based on the received filter.
        /// </summary>
        /// <returns>
        /// The number of objects that satisfy the filter for a generic search.
        /// </returns>
        public int countTrabajadorBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string usuario, string estado, string categoria, string nomEmpresa)
        {
            // Every filter value is passed through unchanged to the controller's count.
            return getTrabajadorController().countTrabajadorBCtlByFiltro(codPais, codProvincia, codPoblacion, codPostal, usuario, estado, categoria, nomEmpresa);
        }

        /// <summary>
        /// Says if there is an instance of TrabajadorBCtl already created in the database.
        /// </summary>
        /// <param name="orden">
        ///orden of the registry
        /// </param>
        /// <returns>
        /// A boolean true or false depending on whether it is already created.
        /// </returns>
        public bool existsTrabajadorBCtl(int orden)
        {
            return getTrabajadorController().existsTrabajadorBCtl(orden);
        }
        public bool existsNewCodeTrabajador(string newCode, int code)
        {
            // Takes the candidate code together with a worker code; both reach the controller
            // unchanged.
            return getTrabajadorController().existsNewCodeTrabajador(newCode, code);
        }

        public bool existsIdFiscalTrabajador(string identificadorfiscal, int codigotrabajador)
        {
            // Takes the fiscal id together with a worker code; both reach the controller
            // unchanged.
            return getTrabajadorController().existsIdFiscalTrabajador(identificadorfiscal, codigotrabajador);
        }
        public bool existsNroSeguridadSocial(string nroSS,int codigotrabajador)
        {
            // Takes the social security number together with a worker code; both reach the
            // controller unchanged.
            return getTrabajadorController().existsNroSeguridadSocial(nroSS,codigotrabajador);
        }

        #endregion TrabajadorController
        #endregion Trabajador

        #endregion ImputacionCostos

        #endregion Fields

        #endregion Controller Getters
    }
}
