/*
 * Exposes the invoice-related operations of the core facade by forwarding each call to a
 * controller. It covers purchase-invoice archive files and their delivery-note links, sales
 * invoices with their lines, due dates and tax bases, payment methods with their due-date
 * schedules, and articles. The controller accessors defined here look up a fixed string key in the
 * shared controllersInstances collection. On first use they build the controller from the shared
 * dataBaseAccess and commonAttributes and store it, so later calls reuse that instance.
 * Sales-invoice lines, due dates and tax bases all go through the sales-invoice controller, and
 * payment-method due dates through the payment-method controller. No method here adds validation,
 * locking or transactions of its own.
 */
using System;
using System.Collections;
using System.Data.OleDb;

using VelvoRia.Utils.Enums;
using VelvoRia.Core;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.Comunes;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Ficheros;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region ArchivoFacturasAlbaranes.cs
        /// <summary>
        /// Checks for an archive-to-delivery-note record by its six-part key: company, invoice
        /// type, supplier, invoice number, date and code. Every method in this region obtains its
        /// controller from getArchivoFacturasAlbaranesController.
        /// </summary>
        public bool existsArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, string nroFactura,
         DateTime fecha, long codigo)
        {
            // The six key values are passed in the same order they arrive. The supplier is an int
            // here, while the ArchivoFacturas methods take it as a long.
            return getArchivoFacturasAlbaranesController().existsArchivoFacturasAlbaranes(empresa, tipoFactura, proveedor,
             nroFactura, fecha, codigo);
        }

        /// <summary>
        /// Reads one record by the same six-part key used by the exists and delete overloads.
        /// Calling existsArchivoFacturasAlbaranes first lets a caller tell "not found" apart from
        /// whatever the controller returns for a missing row.
        /// </summary>
        public ArchivoFacturasAlbaranes readArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor,
         string nroFactura, DateTime fecha, long codigo)
        {
            return getArchivoFacturasAlbaranesController().readArchivoFacturasAlbaranes(empresa, tipoFactura, proveedor,
             nroFactura, fecha, codigo);
        }

        /// <summary>
        /// Returns raw string rows for description searches rather than business objects. The rows
        /// argument is handed to the controller as the size limit.
        /// </summary>
        public string[][] getArchivoFacturasAlbaranesByDesc(string searchText, int rows)
        {
            return getArchivoFacturasAlbaranesController().getArchivoFacturasAlbaranesByDesc(searchText, rows);
        }

        /// <summary>
        /// Update and write are kept as separate controller calls. Callers pick update for a record
        /// that already exists and write for a new one; this facade does not choose between them.
        /// </summary>
        public void updateArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            getArchivoFacturasAlbaranesController().updateArchivoFacturasAlbaranes(archivoFacturasAlbaranes);
        }

        public void writeArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            getArchivoFacturasAlbaranesController().writeArchivoFacturasAlbaranes(archivoFacturasAlbaranes);
        }

        /// <summary>
        /// Key-based delete, for callers that have the identifying fields but no loaded object. The
        /// overload below deletes from an object instead.
        /// </summary>
        public void deleteArchivoFacturasAlbaranes(string empresa, string tipoFactura, int proveedor, string nroFactura,
         DateTime fecha, long codigo)
        {
            getArchivoFacturasAlbaranesController().deleteArchivoFacturasAlbaranes(empresa, tipoFactura, proveedor, nroFactura,
             fecha, codigo);
        }

        public void deleteArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes)
        {
            getArchivoFacturasAlbaranesController().deleteArchivoFacturasAlbaranes(archivoFacturasAlbaranes);
        }

        /// <summary>
        /// The bUpdate flag is passed through unchanged. The returned LockingResult is the only
        /// signal of whether the lock was obtained, so callers must check it before updating.
        /// </summary>
        public LockingResult lockArchivoFacturasAlbaranes(ArchivoFacturasAlbaranes archivoFacturasAlbaranes, bool bUpdate)
        {
            return getArchivoFacturasAlbaranesController().lockArchivoFacturasAlbaranes(archivoFacturasAlbaranes, bUpdate);
        }

        /// <summary>
        /// Free-text search overload; it is distinguished from the keyed read by its (string, int)
        /// signature.
        /// </summary>
        public BusinessContainer<ArchivoFacturasAlbaranes> readArchivoFacturasAlbaranes(string searchText, int rows)
        {
            return getArchivoFacturasAlbaranesController().readArchivoFacturasAlbaranes(searchText, rows);
        }

        /// <summary>
        /// Uses the five-part key without codigo, so the controller can return every archive record
        /// attached to one invoice as a container rather than a single row.
        /// </summary>
        public BusinessContainer<ArchivoFacturasAlbaranes> readArchivoFacturasAlbaranes(string empresa, 
            string tipoFactura, int proveedor, string nroFactura, DateTime fecha)
        {
            return getArchivoFacturasAlbaranesController().readArchivoFacturasAlbaranes(empresa, tipoFactura, proveedor, 
                nroFactura, fecha);
        }

        /// <summary>
        /// Returns key tuples as string arrays, for callers that need only identifiers and not full
        /// objects.
        /// </summary>
        public string[][] getKeysArchivoFacturasAlbaranes()
        {
            return getArchivoFacturasAlbaranesController().getKeysArchivoFacturasAlbaranes();
        }

        /// <summary>
        /// Asks the controller about a file-type id. It takes an int id rather than any invoice
        /// key, so it is independent of any single invoice.
        /// </summary>
        public bool existsTipoArchivoFacturasAlbaranes(int idTipoArchivo)
        {
            return getArchivoFacturasAlbaranesController().existsTipoArchivoFacturasAlbaranes(idTipoArchivo);
        }
        #endregion

        #region ArchivoFacturas.cs

        /// <summary>
        /// Lazily creates and caches the archive-file controller. On the first call the key is
        /// absent, so a new controller is built from dataBaseAccess and commonAttributes and
        /// stored. On the second call Contains finds the key and the stored object is cast back.
        /// The key string must be identical in the Contains test, the indexer and the Add, and the
        /// stored value must really be an ArchivoFacturasController, or the cast fails.
        /// </summary>
        public ArchivoFacturasController getArchivoFacturasController()
        {
            // se chequea si el create ya se hizo y se evita la al crear instancias que ya existen
            if (controllersInstances.Contains("ArchivoFacturasController"))
                return (ArchivoFacturasController)controllersInstances["ArchivoFacturasController"];
            // Si no existe la instancia se crea
            ArchivoFacturasController newInstance = new ArchivoFacturasController(dataBaseAccess, commonAttributes);
            // Storing the new instance before returning it is what makes later calls reuse it.
            // Without this line every call would build a fresh controller.
            controllersInstances.Add("ArchivoFacturasController", newInstance);
            return newInstance;
        }

        /// <summary>
        /// Creation is delegated so that a new ArchivoFacturas comes from the controller, like
        /// every other operation on this entity.
        /// </summary>
        public ArchivoFacturas createArchivoFacturas()
        {
            return getArchivoFacturasController().createArchivoFacturas();
        }

        /// <summary>
        /// The archive-file key has seven parts: code, company, invoice type, supplier (as a long),
        /// invoice number, date and a tipo string. All seven must match for the exists, read and
        /// delete overloads.
        /// </summary>
        public bool existsArchivoFacturas(long codigo, string empresa, string tipoFactura, long proveedor, string numFactura,
         DateTime fecha, string tipo)
        {
            return getArchivoFacturasController().existsArchivoFacturas(codigo, empresa, tipoFactura, proveedor, numFactura,
             fecha, tipo);
        }

        public ArchivoFacturas readArchivoFacturas(long codigo, string empresa, string tipoFactura, long proveedor,
         string numFactura, DateTime fecha, string tipo)
        {
            return getArchivoFacturasController().readArchivoFacturas(codigo,empresa, tipoFactura, proveedor, numFactura,
             fecha, tipo);
        }

        /// <summary>
        /// Reads by codigo alone, without the invoice fields. This works for callers that already
        /// hold the code from a previous read or search.
        /// </summary>
        public ArchivoFacturas readArchivoFacturas(long codigo)
        {
            return getArchivoFacturasController().readArchivoFacturas(codigo);
        }

        /// <summary>
        /// Description search returning string rows limited by rows, like the other getXByDesc
        /// methods in this class.
        /// </summary>
        public string[][] getArchivoFacturasByDesc(string searchText, int rows)
        {
            return getArchivoFacturasController().getArchivoFacturasByDesc(searchText, rows);
        }

        public void updateArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            getArchivoFacturasController().updateArchivoFacturas(archivoFacturas);
        }

        /// <summary>
        /// Forwards to a separate BCtl update operation on the controller. Both update methods pass
        /// the same object, so which one a caller uses decides which controller path runs.
        /// </summary>
        public void updateArchivoFacturasBCtl(ArchivoFacturas archivoFacturas)
        {
            getArchivoFacturasController().updateArchivoFacturasBCtl(archivoFacturas);
        }

        public void writeArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            getArchivoFacturasController().writeArchivoFacturas(archivoFacturas);
        }

        /// <summary>
        /// Write counterpart of the BCtl update; it also forwards to a distinct controller method.
        /// </summary>
        public void writeArchivoFacturasBCtl(ArchivoFacturas archivoFacturas)
        {
            getArchivoFacturasController().writeArchivoFacturasBCtl(archivoFacturas);
        }

        /// <summary>
        /// Deletes by the same seven-part key as the exists and read overloads. The object overload
        /// below is for callers that hold a loaded record.
        /// </summary>
        public void deleteArchivoFacturas(long codigo, string empresa, string tipoFactura, long proveedor,
         string numFactura, DateTime fecha, string tipo)
        {
            getArchivoFacturasController().deleteArchivoFacturas(codigo, empresa, tipoFactura, proveedor, numFactura,
             fecha, tipo);
        }

        public void deleteArchivoFacturas(ArchivoFacturas archivoFacturas)
        {
            getArchivoFacturasController().deleteArchivoFacturas(archivoFacturas);
        }

        /// <summary>
        /// Lock request for an archive file. The caller must inspect the LockingResult, since this
        /// method neither retries nor throws on a failed lock.
        /// </summary>
        public LockingResult lockArchivoFacturas(ArchivoFacturas archivoFacturas, bool bUpdate)
        {
            return getArchivoFacturasController().lockArchivoFacturas(archivoFacturas, bUpdate);
        }

        public BusinessContainer<ArchivoFacturas> readArchivoFacturas(string searchText, int rows)
        {
            return getArchivoFacturasController().readArchivoFacturas(searchText, rows);
        }

        /// <summary>
        /// Omits codigo and tipo, so the controller returns all archive files for one purchase
        /// invoice as a container.
        /// </summary>
        public BusinessContainer<ArchivoFacturas> readArchivoFacturas(string empresa, string tipoFactura,
         long proveedor, string numFactura, DateTime fecha)
        {
            return getArchivoFacturasController().readArchivoFacturas(empresa, tipoFactura, proveedor, numFactura,
             fecha);
        }

        /// <summary>
        /// Takes a FacturaDeCompra object plus tipo, so callers can pass a loaded purchase invoice
        /// instead of unpacking its key fields.
        /// </summary>
        public BusinessContainer<ArchivoFacturas> ReadFacturaCompraArchivoByCodigoAndTipo(FacturaDeCompra objFacturaDeCompra,
            string tipo)
        {
            return getArchivoFacturasController().ReadFacturaCompraArchivoByCodigoAndTipo(objFacturaDeCompra,
             tipo);
        }

        /// <summary>
        /// Field-based version of the previous overload. It takes the invoice's five key fields
        /// plus tipo, in the same order as the keyed reads above.
        /// </summary>
        public BusinessContainer<ArchivoFacturas> ReadFacturaCompraArchivoByCodigoAndTipo(string empresa,
            string tipoFactura, long proveedor, string numFactura, DateTime fecha, string tipo)
        {
            return getArchivoFacturasController().ReadFacturaCompraArchivoByCodigoAndTipo(empresa, tipoFactura,
             proveedor, numFactura, fecha, tipo);
        }

        /// <summary>
        /// Key listing for archive files; it mirrors getKeysArchivoFacturasAlbaranes for the other
        /// archive entity.
        /// </summary>
        public string[][] getKeysArchivoFacturas()
        {
            return getArchivoFacturasController().getKeysArchivoFacturas();
        }

        public bool existsTipoArchivoFacturas(int idTipoArchivo)
        {
            return getArchivoFacturasController().existsTipoArchivoFacturas(idTipoArchivo);
        }

        /// <summary>
        /// Returns a single ArchivoFacturas rather than a container, for one purchase invoice and
        /// tipo. The controller decides which file counts as the default one.
        /// </summary>
        public ArchivoFacturas ReadImagenFacturaCompraPorDefecto(FacturaDeCompra objFacturaDeCompra, string tipo)
        {
            return getArchivoFacturasController().ReadImagenFacturaCompraPorDefecto(objFacturaDeCompra, tipo);
        }

        #endregion
        #region FacturaDeVenta.cs

        /// <summary>
        /// Same lazy-caching pattern as the other accessors, under the key
        /// "FacturaDeVentaController". Sales-invoice headers, lines, due dates and tax bases all go
        /// through this one accessor, so they share a single controller instance per facade.
        /// Renaming the key string in only one of its three uses would break either the cast or the
        /// reuse.
        /// </summary>
        public FacturaDeVentaController getFacturaVentaController()
        {
            // se chequea si el create ya se hizo y se evita la al crear instancias que ya existen
            if (controllersInstances.Contains("FacturaDeVentaController"))
                return (FacturaDeVentaController)controllersInstances["FacturaDeVentaController"];
            // Si no existe la instancia se crea
            FacturaDeVentaController newInstance = new FacturaDeVentaController(dataBaseAccess, commonAttributes);
            controllersInstances.Add("FacturaDeVentaController", newInstance);
            return newInstance;
        }

        /// <summary>
        /// Returns the highest invoice number recorded for one company and series. Unlike
        /// CantidadFacturas below, it reports the largest number rather than how many invoices
        /// exist.
        /// </summary>
        public int MaximoNumeroFactura(string codEmpresa, string serie)
        {
            return getFacturaVentaController().MaximoNumeroFactura(codEmpresa, serie);
        }

        public int CantidadFacturas(string codEmpresa, string serie)
        {
            return getFacturaVentaController().CantidadFacturas(codEmpresa, serie);
        }

        public FacturaDeVenta createFacturaDeVenta()
        {
            return getFacturaVentaController().createFacturaDeVenta();
        }

        /// <summary>
        /// A sales invoice is keyed by company, series and number. The exists, read and
        /// line/due-date/tax-base methods below all extend this same triple.
        /// </summary>
        public bool existsFacturaDeVenta(string empresa, string serie, long numero)
        {
            return getFacturaVentaController().existsFacturaDeVenta(empresa, serie, numero);
        }

        public FacturaDeVenta readFacturaDeVenta(string empresa, string serie, long numero)
        {
            return getFacturaVentaController().readFacturaDeVenta(empresa, serie, numero);
        }

        /// <summary>
        /// Selects invoices by a number range, nroFacturaDesde to nroFacturaHasta. The company and
        /// series arguments are plain strings, so any multi-value format is parsed by the
        /// controller.
        /// </summary>
        public BusinessContainer<FacturaDeVenta> readFacturasDeVenta(string codEmpresas, string tipoFactura,
         string series, long nroFacturaDesde, long nroFacturaHasta)
        {
            return getFacturaVentaController().readFacturasDeVenta(codEmpresas, tipoFactura, series, nroFacturaDesde,
             nroFacturaHasta);
        }


        /// <summary>
        /// Selects by an optional invoice number and a date range. The registros argument is passed
        /// on as the row limit.
        /// </summary>
        public BusinessContainer<FacturaDeVenta> readFacturasDeVenta(string codEmpresas, string series, long nroFactura,
         DateTime fechaDesde, DateTime fechaHasta, int registros)
        {
            return getFacturaVentaController().readFacturasDeVenta(codEmpresas, series, nroFactura,
             fechaDesde, fechaHasta, registros);
        }

        /// <summary>
        /// Routes to the controller's global-invoice pagination query. The begin and end arguments
        /// select the window of rows, and registros is forwarded alongside them.
        /// </summary>
        public BusinessContainer<FacturaDeVenta> readFacturaDeVentaPagination(string empresa, string cliente, string serie,
         long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end,
         string codUsuActivo)
        {
            // Parameters are forwarded in the order empresa, cliente, serie, numero, moneda. This
            // differs from countFacturasVentaGlobales, which takes codEmpresa, serie, numero,
            // cliente, dates and moneda.
            return getFacturaVentaController().readFacturasVentaGlobalesPagination(empresa, cliente, serie, numero, moneda,
             fechaDesde, fechaHasta, registros, begin, end);
        }

        /// <summary>
        /// Header-only pagination. Unlike the previous method, this one forwards codUsuActivo to
        /// the controller.
        /// </summary>
        public BusinessContainer<FacturaDeVenta> readCabezalFacturaDeVentaPagination(string empresa, string cliente,
         string serie, long numero, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin,
         int end, string codUsuActivo)
        {
            return getFacturaVentaController().readCabezalFacturaVentaPagination(empresa, cliente, serie, numero, moneda,
             fechaDesde, fechaHasta, registros, begin, end, codUsuActivo);
        }

        public void updateFacturaDeVenta(FacturaDeVenta facturaDeVenta)
        {
            getFacturaVentaController().updateFacturaDeVenta(facturaDeVenta);
        }

        /// <summary>
        /// Gives the total row count matching the global filters, which a pager needs alongside the
        /// windowed read. Note that its argument order differs from the pagination method above.
        /// </summary>
        public Int32 countFacturasVentaGlobales(String codEmpresa, string serie, Int64 numero, string cliente,
         DateTime fechaDesde, DateTime fechaHasta, string moneda)
        {
            return getFacturaVentaController().countFacturasVentaGlobales(codEmpresa, serie, numero, cliente, fechaDesde,
             fechaHasta, moneda);
        }

        /// <summary>
        /// Plain write and the BCtl write are separate controller entry points. The facade does not
        /// decide which one a new invoice needs.
        /// </summary>
        public void writeFacturaDeVenta(FacturaDeVenta facturaDeVenta)
        {
            getFacturaVentaController().writeFacturaDeVenta(facturaDeVenta);
        }

        public void writeFacturaDeVentaBCtl(FacturaDeVenta facturaDeVenta)
        {
            getFacturaVentaController().writeFacturaDeVentaBCtl(facturaDeVenta);
        }

        /// <summary>
        /// Sales invoices are deleted only through a loaded object; this region has no key-based
        /// delete overload.
        /// </summary>
        public void deleteFacturaDeVenta(FacturaDeVenta facturaDeVenta)
        {
            getFacturaVentaController().deleteFacturaDeVenta(facturaDeVenta);
        }

        /// <summary>
        /// Lock request for a sales-invoice header. Line and due-date locks are separate methods on
        /// the same controller.
        /// </summary>
        public LockingResult lockFacturaDeVenta(FacturaDeVenta facturaDeVenta, bool bUpdate)
        {
            return getFacturaVentaController().lockFacturaDeVenta(facturaDeVenta, bUpdate);
        }

        /// <summary>
        /// Query for manually entered invoices, with the same filter shape as the date-range
        /// readFacturasDeVenta: company, series, number, dates and a row limit.
        /// </summary>
        public BusinessContainer<FacturaDeVenta> readFacturasDeVentaManuales(string codEmpresas, string codSeries,
         long nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros)
        {
            return getFacturaVentaController().readFacturasDeVentaManuales(codEmpresas, codSeries, nroFactura,
             fechaDesde, fechaHasta, registros);
        }

        /// <summary>
        /// Takes the invoice object and returns a bool. How the controller applies the
        /// exchange-rate amount to the invoice is decided by that controller.
        /// </summary>
        public bool ObtenerImporteTipoCambioFactura(FacturaDeVenta factura)
        {
            return getFacturaVentaController().ObtenerImporteTipoCambioFactura(factura);
        }

        /// <summary>
        /// Count half of the invoice report; readInfFacturasDeVenta below takes the same filters
        /// plus a begin/end window. The filter values should match between the two calls so the
        /// total fits the pages.
        /// </summary>
        public int countInfFacturasDeVenta(string empresa, string cliente, string moneda, string serie, string codUsuario,
         DateTime fechaDesde, DateTime fechaHasta)
        {
            return getFacturaVentaController().countInfFacturasDeVenta(empresa, cliente, moneda, serie, codUsuario,
             fechaDesde, fechaHasta);
        }

        public BusinessContainer<FacturaDeVenta> readInfFacturasDeVenta(string empresa, string cliente, string moneda,
         string serie, string codUsuario, DateTime fechaDesde, DateTime fechaHasta, int begin, int end)
        {
            return getFacturaVentaController().readInfFacturasDeVenta(empresa, cliente, moneda, serie, codUsuario,
             fechaDesde, fechaHasta, begin, end);
        }

        /// <summary>
        /// Checks a whole container of invoice lines against an EmpresaBCtl object in one call,
        /// rather than validating line by line.
        /// </summary>
        public bool verificarImputacionLineasFacturaVenta(BusinessContainer<FacturaDeVentaLinea> lineas,
         EmpresaBCtl empresa)
        {
            return getFacturaVentaController().verificarImputacionLineasFacturaVenta(lineas, empresa);
        }
        #endregion

        #region FacturaDeVentaLinea.cs
        /// <summary>
        /// Invoice lines have no controller of their own here; creation and every query below go
        /// through the sales-invoice controller.
        /// </summary>
        public FacturaDeVentaLinea createFacturaDeVentaLinea()
        {
            return getFacturaVentaController().createFacturaDeVentaLinea();
        }

        /// <summary>
        /// A line is identified by the invoice triple plus codLinea.
        /// </summary>
        public bool existsFacturaDeVentaLinea(string empresa, string serie, long nroFactura, int codLinea)
        {
            return getFacturaVentaController().existsFacturaDeVentaLinea(empresa, serie, nroFactura, codLinea);
        }

        public FacturaDeVentaLinea readFacturaDeVentaLinea(string empresa, string serie, long numero, int codLinea)
        {
            return getFacturaVentaController().readFacturaDeVentaLinea(empresa, serie, numero, codLinea);
        }

        /// <summary>
        /// Takes the loaded invoice instead of key fields, and returns all of that invoice's lines
        /// as a container.
        /// </summary>
        public BusinessContainer<FacturaDeVentaLinea> readFacturaDeVentaLineas(FacturaDeVenta factura)
        {
            return getFacturaVentaController().readFacturaDeVentaLineas(factura);
        }

        public LockingResult lockFacturaDeVentaLinea(FacturaDeVentaLinea linea, bool bUpdate)
        {
            return getFacturaVentaController().lockFacturaDeVentaLinea(linea, bUpdate);
        }

        /// <summary>
        /// Returns an untyped ArrayList, so callers must cast its elements themselves. Filters are
        /// cost-center type and code, a date range, the bContabilizados flag and empresaCC.
        /// </summary>
        public ArrayList getFacturasVentas(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni,
         DateTime fechaFin, bool bContabilizados, string empresaCC)
        {
            return getFacturaVentaController().getFacturasVentas(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin,
             bContabilizados, empresaCC);
        }

        /// <summary>
        /// Same shape as getFacturasVentas, but without a cost-center type.
        /// </summary>
        public ArrayList getFacturasCertificacion(string codCentroCostos, DateTime fechaIni, DateTime fechaFin,
         bool bContabilizados, string empresaCC)
        {
            return getFacturaVentaController().getFacturasCertificacion(codCentroCostos, fechaIni, fechaFin,
             bContabilizados, empresaCC);
        }

        /// <summary>
        /// Narrower still: it takes neither a cost-center type nor the bContabilizados flag, only
        /// cost center, dates and empresaCC.
        /// </summary>
        public ArrayList getFacturasInmovilizado(string codCentroCostos, DateTime fechaIni, DateTime fechaFin,
         string empresaCC)
        {
            return getFacturaVentaController().getFacturasInmovilizado(codCentroCostos, fechaIni, fechaFin, empresaCC);
        }

        /// <summary>
        /// Chart data as NodoDatosGrafico nodes, filtered only by company. The variants below
        /// filter by obra, by client with user, or by dates.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasGraficos(string empresa)
        {
            return getFacturaVentaController().readFacturaDeVentaLineasGraficos(empresa);
        }

        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasPorObraGraficos(string codObra)
        {
            return getFacturaVentaController().readFacturaDeVentaLineasPorObraGraficos(codObra);
        }

        /// <summary>
        /// The user code is passed along with the client, so the controller can narrow the chart
        /// data per user.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasPorClienteGraficos(string codCliente,
         string usuario)
        {
            return getFacturaVentaController().readFacturaDeVentaLineasPorClienteGraficos(codCliente, usuario);
        }

        /// <summary>
        /// Same client and user inputs as the previous chart query; the grouping by company and
        /// currency is done by the controller.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeVentaLineasEmpresasPorMoneda(string codCliente,
         string usuario)
        {
            return getFacturaVentaController().readFacturaDeVentaLineasEmpresasPorMoneda(codCliente, usuario);
        }

        /// <summary>
        /// Date-based chart series for a client, with the same client and user filters as the other
        /// client charts.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturasDeVentaFechas(string codCliente, string usuario)
        {
            return getFacturaVentaController().readFacturasDeVentaFechas(codCliente, usuario);
        }
        #endregion

        #region FacturaDeVentaVencimiento.cs
        /// <summary>
        /// Due dates are also handled by the sales-invoice controller rather than by one of their
        /// own.
        /// </summary>
        public FacturaDeVentaVencimiento createFacturaDeVentaVencimiento()
        {
            return getFacturaVentaController().createFacturaDeVentaVencimiento();
        }

        /// <summary>
        /// A due date is keyed by the invoice triple plus codLinea, in the same way as invoice
        /// lines.
        /// </summary>
        public bool existsFacturaDeVentaVencimiento(string empresa, string serie, long numero, int codLinea)
        {
            return getFacturaVentaController().existsFacturaDeVentaVencimiento(empresa, serie, numero, codLinea);
        }

        /// <summary>
        /// Asks about payments across all due dates of an invoice, taking the loaded invoice rather
        /// than a single due-date key.
        /// </summary>
        public bool existsFacturaDeVentaVencimientoPago(FacturaDeVenta factura)
        {
            return getFacturaVentaController().existsFacturaDeVentaVencimientoPago(factura);
        }

        /// <summary>
        /// Reads one due date from a loaded invoice object plus its line code, instead of from the
        /// raw key fields.
        /// </summary>
        public FacturaDeVentaVencimiento readFacturaDeVentaVencimiento(FacturaDeVenta factura, int codLinea)
        {
            return getFacturaVentaController().readFacturaDeVentaVencimiento(factura, codLinea);
        }

        public BusinessContainer<FacturaDeVentaVencimiento> readFacturaDeVentaVencimientos(FacturaDeVenta factura)
        {
            return getFacturaVentaController().readFacturaDeVentaVencimientos(factura);
        }

        public LockingResult lockFacturaDeVentaVencimiento(FacturaDeVentaVencimiento vencimiento, bool bUpdate)
        {
            return getFacturaVentaController().lockFacturaDeVentaVencimiento(vencimiento, bUpdate);
        }

        /// <summary>
        /// Count for the due-date report. Its filters (date range, company, client, currency,
        /// payment method and an int estado) must match those passed to
        /// readInfFacturaDeVentaVencimientos for the pages to line up.
        /// </summary>
        public Int32 countInfFacturaDeVentaVencimientos(DateTime fechaD, DateTime fechaH, string empresa,
         string cliente, string moneda, string fpago, int estado)
        {
            return getFacturaVentaController().countInfFacturaDeVentaVencimientos(fechaD, fechaH, empresa, cliente, moneda,
             fpago, estado);
        }

        /// <summary>
        /// Besides begin and end, this read takes a bool count that the count method above does
        /// not. Both are forwarded unchanged to the controller.
        /// </summary>
        public BusinessContainer<FacturaDeVentaVencimiento> readInfFacturaDeVentaVencimientos(DateTime fechaD,
         DateTime fechaH, string empresa, string cliente, string moneda, string fpago, int estado, bool count,
         int begin, int end)
        {
            return getFacturaVentaController().readInfFacturaDeVentaVencimientos(fechaD, fechaH, empresa, cliente, moneda, 
                fpago, estado, count, begin, end);
        }
        #endregion

        #region BaseImponible.cs
        /// <summary>
        /// Tax bases are keyed by the invoice triple plus tipoIva, so an invoice has at most one
        /// base per VAT type under this key.
        /// </summary>
        public bool existsBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            return getFacturaVentaController().existsBaseImponible(empresa, serie, nroFactura, tipoIva);
        }

        public BaseImponible readBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            return getFacturaVentaController().readBaseImponible(empresa, serie, nroFactura, tipoIva);
        }

        public void updateBaseImponible(BaseImponible baseImponible)
        {
            getFacturaVentaController().updateBaseImponible(baseImponible);
        }

        public void writeBaseImponible(BaseImponible baseImponible)
        {
            getFacturaVentaController().writeBaseImponible(baseImponible);
        }

        /// <summary>
        /// Validation is exposed separately from write and update, so callers can check a tax base
        /// before saving it. The write and update methods here do not call it themselves.
        /// </summary>
        public bool isValidBaseImponible(BaseImponible baseImponible)
        {
            return getFacturaVentaController().isValidBaseImponible(baseImponible);
        }

        /// <summary>
        /// Key-based delete using the same four-part key as exists and read. The object overload
        /// follows.
        /// </summary>
        public void deleteBaseImponible(string empresa, string serie, long nroFactura, string tipoIva)
        {
            getFacturaVentaController().deleteBaseImponible(empresa, serie, nroFactura, tipoIva);
        }

        public void deleteBaseImponible(BaseImponible baseImponible)
        {
            getFacturaVentaController().deleteBaseImponible(baseImponible);
        }

        public LockingResult lockBaseImponible(BaseImponible baseImponible, bool bUpdate)
        {
            return getFacturaVentaController().lockBaseImponible(baseImponible, bUpdate);
        }

        /// <summary>
        /// Free-text search over tax bases, limited by rows, independent of any single invoice.
        /// </summary>
        public BusinessContainer<BaseImponible> readBaseImponible(string searchText, int rows)
        {
            return getFacturaVentaController().readBaseImponible(searchText, rows);
        }

        /// <summary>
        /// Returns all tax bases of one loaded invoice, one per VAT type under the key used above.
        /// </summary>
        public BusinessContainer<BaseImponible> readBasesImponiblesByFactura(FacturaDeVenta factura)
        {
            return getFacturaVentaController().readBasesImponiblesByFactura(factura);
        }
        #endregion

        #region FormaDefecto.cs


        /// <summary>
        /// Lazily creates and caches the payment-method controller under "FormaDePagoController".
        /// Payment-method due dates use this same instance.
        /// </summary>
        public FormaDePagoController getFormaDePagoController()
        {

            // se chequea si el create ya se hizo y se evita la al crear instancias que ya existen
            if (controllersInstances.Contains("FormaDePagoController"))
                return (FormaDePagoController)controllersInstances["FormaDePagoController"];

            // Si no existe la instancia se crea
            FormaDePagoController newInstance = new FormaDePagoController(dataBaseAccess, commonAttributes);

            controllersInstances.Add("FormaDePagoController", newInstance);
            return newInstance;
        }

        /// <summary>
        /// Looks up a payment method by both a code and a description at once. The single-field
        /// lookups readFormaDePago and readFormaDePagoByDesc follow below.
        /// </summary>
        public FormaDePago readFormaDePagoByCodeDesc(string code, string description)
        {
            return getFormaDePagoController().readFormaDePagoByCodeDesc(code, description);
        }


        public FormaDePago createFormaDePago()
        {
            return getFormaDePagoController().createFormaDePago();
        }

        /// <summary>
        /// Two exists overloads: one takes a FormaDePago object and one takes its codigo string.
        /// </summary>
        public bool existsFormaDePago(FormaDePago formaDePago)
        {
            return getFormaDePagoController().existsFormaDePago(formaDePago);
        }

        public bool existsFormaDePago(string codigo)
        {
            return getFormaDePagoController().existsFormaDePago(codigo);
        }

        public FormaDePago readFormaDePago(string codigo)
        {
            return getFormaDePagoController().readFormaDePago(codigo);
        }

        public FormaDePago readFormaDePagoByDesc(string descripcion)
        {
            return getFormaDePagoController().readFormaDePagoByDesc(descripcion);
        }

        public string[][] getFormaDePagoByDesc(string searchText, int rows)
        {
            return getFormaDePagoController().getFormaDePagoByDesc(searchText, rows);
        }

        public void updateFormaDePago(FormaDePago formaDePago)
        {
            getFormaDePagoController().updateFormaDePago(formaDePago);
        }

        /// <summary>
        /// Kept separate from updateFormaDePago, so a caller that changes the due-date schedule
        /// calls this one as well.
        /// </summary>
        public void updateVencimientosDeFormaDePago(FormaDePago formaDePago)
        {
            getFormaDePagoController().updateVencimientosDeFormaDePago(formaDePago);
        }

        public void writeFormaDePago(FormaDePago formaDePago)
        {
            getFormaDePagoController().writeFormaDePago(formaDePago);
        }

        /// <summary>
        /// Deletion by codigo or by object; which dependent records go with it is decided by the
        /// controller.
        /// </summary>
        public void deleteFormaDePago(string codigo)
        {
            getFormaDePagoController().deleteFormaDePago(codigo);
        }

        public void deleteFormaDePago(FormaDePago formaDePago)
        {
            getFormaDePagoController().deleteFormaDePago(formaDePago);
        }

        public LockingResult lockFormaDePago(FormaDePago formaDePago, bool bUpdate)
        {
            return getFormaDePagoController().lockFormaDePago(formaDePago, bUpdate);
        }

        public BusinessContainer<FormaDePago> readFormaDePago(string searchText, int rows)
        {
            return getFormaDePagoController().readFormaDePago(searchText, rows);
        }

        /// <summary>
        /// Windowed search using begin and end. countFormaDePago below gives the total for the same
        /// searchText, so a pager calls both with identical text.
        /// </summary>
        public BusinessContainer<FormaDePago> readFormaDePagoPagination(string searchText, int begin, int end)
        {
            return getFormaDePagoController().readFormaDePagoPagination(searchText, begin, end);
        }

        public int countFormaDePago(string searchText)
        {
            return getFormaDePagoController().countFormaDePago(searchText);
        }

        /// <summary>
        /// Key listing for payment methods, in the same string-array form as the other getKeys
        /// methods.
        /// </summary>
        public string[][] getKeysFormaDePago()
        {
            return getFormaDePagoController().getKeysFormaDePago();
        }

        #endregion

        #region FormaDePagoVto.cs
        /// <summary>
        /// Payment-method due dates are created through the payment-method controller, not through
        /// a separate accessor.
        /// </summary>
        public FormaDePagoVto createFormaDePagoVto()
        {
            return getFormaDePagoController().createFormaDePagoVto();
        }

        /// <summary>
        /// A due-date entry is keyed by the payment-method code and an int vencimiento number.
        /// </summary>
        public bool existsFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            return getFormaDePagoController().existsFormaDePagoVto(codigoFPago, vencimiento);
        }

        public FormaDePagoVto readFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            return getFormaDePagoController().readFormaDePagoVto(codigoFPago, vencimiento);
        }

        /// <summary>
        /// Description search across due-date entries, returning raw string rows.
        /// </summary>
        public string[][] getFormaDePagoVtoByDesc(string searchText, int rows)
        {
            return getFormaDePagoController().getFormaDePagoVtoByDesc(searchText, rows);
        }

        public void updateFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            getFormaDePagoController().updateFormaDePagoVto(formaDePagoVto);
        }

        public void writeFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            getFormaDePagoController().writeFormaDePagoVto(formaDePagoVto);
        }

        /// <summary>
        /// Key-based and object-based deletes both exist for due-date entries.
        /// </summary>
        public void deleteFormaDePagoVto(string codigoFPago, int vencimiento)
        {
            getFormaDePagoController().deleteFormaDePagoVto(codigoFPago, vencimiento);
        }

        public void deleteFormaDePagoVto(FormaDePagoVto formaDePagoVto)
        {
            getFormaDePagoController().deleteFormaDePagoVto(formaDePagoVto);
        }

        /// <summary>
        /// Lock request for a single due-date entry; callers check the LockingResult before
        /// changing it.
        /// </summary>
        public LockingResult lockFormaDePagoVto(FormaDePagoVto formaDePagoVto, bool bUpdate)
        {
            return getFormaDePagoController().lockFormaDePagoVto(formaDePagoVto, bUpdate);
        }

        /// <summary>
        /// Search confined to one payment method's due dates, with searchText and a rows limit.
        /// </summary>
        public BusinessContainer<FormaDePagoVto> readFormaDePagoVto(string codigoFPago, string searchText, int rows)
        {
            return getFormaDePagoController().readFormaDePagoVto(codigoFPago, searchText, rows);
        }
        
        /// <summary>
        /// Returns every due-date entry of one payment method, with no search text or row limit.
        /// </summary>
        public BusinessContainer<FormaDePagoVto> readFormaDePagoVtos(string codigoFPago)
        {
            return getFormaDePagoController().readFormaDePagoVtos(codigoFPago);
        }        

        /// <summary>
        /// Key listing for due-date entries.
        /// </summary>
        public string[][] getKeysFormaDePagoVto()
        {
            return getFormaDePagoController().getKeysFormaDePagoVto();
        }
        #endregion
        #region Articulo.cs

        /// <summary>
        /// Lazily creates and caches the article controller under "ArticuloController", following
        /// the same steps as the other accessors.
        /// </summary>
        public ArticuloController getArticuloController()
        {

            // se chequea si el create ya se hizo y se evita la al crear instancias que ya existen
            if (controllersInstances.Contains("ArticuloController"))
                return (ArticuloController)controllersInstances["ArticuloController"];

            // Si no existe la instancia se crea
            ArticuloController newInstance = new ArticuloController(dataBaseAccess, commonAttributes);

            controllersInstances.Add("ArticuloController", newInstance);
            return newInstance;
        }

        public Articulo createArticulo()
        {
            return getArticuloController().createArticulo();
        }

        /// <summary>
        /// Articles are keyed by the pair eMIBCOD and aRTCOD. The exists and read calls take that
        /// same pair.
        /// </summary>
        public bool existsArticulo(string eMIBCOD, string aRTCOD)
        {
            return getArticuloController().existsArticulo(eMIBCOD, aRTCOD);
        }

        public Articulo readArticulo(string eMIBCOD, string aRTCOD)
        {
            return getArticuloController().readArticulo(eMIBCOD,aRTCOD);
        }

        /// <summary>
        /// Read variant that skips formula data. Whether a caller needs this or readArticulo
        /// depends on whether it uses the formula.
        /// </summary>
        public Articulo readArticuloSinFormula(string codEmp, string codArt)
        {
            return getArticuloController().readArticuloSinFormula(codEmp, codArt);
        }

        /// <summary>
        /// Search limited by rows. The overload below adds an activo flag so the controller can
        /// filter on it.
        /// </summary>
        public BusinessContainer<Articulo> readArticulos(string searchText, int rows)
        {
            return getArticuloController().readArticulos(searchText, rows);
        }

        public BusinessContainer<Articulo> readArticulos(string searchText, bool activo, int rows)
        {
            return getArticuloController().readArticulos(searchText, activo, rows);
        }
        #endregion

    }
}
