/*
 * Reads, counts, lists, inserts, updates and deletes reception invoice records by converting
 * between the FacturaDeRecepcion business object and the FacAlbDataBase row object. Each public
 * process* method calls a private worker and turns the outcome into a BusinessResult or
 * BusinessReadResult. An exception raised inside its try block therefore comes back as a result
 * built by BusinessResultHelper rather than being thrown. The private workers wrap any failure in
 * an OrathorException. The writing workers bracket the row operation with begin, commit and
 * rollback calls on getInstance(). A record is addressed by five key values: company, document
 * type, supplier code, invoice number and date.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Utils;
using VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos;

namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// The class declares no fields of its own. Each call builds fresh FacAlbDataBase or
    /// FacAlbDataBaseContainer objects over the inherited dataBaseAccess, so no row object is
    /// carried from one call to the next.
    /// </summary>
    internal class FacturaDeRecepcionController : BaseController
    {
        /// <summary>
        /// Passes both dependencies to BaseController. The methods below reach them through the
        /// inherited dataBaseAccess and commonAttributes members, and commonAttributes supplies the
        /// translator and user code used in error results.
        /// </summary>
        public FacturaDeRecepcionController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Answers whether a row with the given five-part key is present, without building a
        /// business object. Unlike the process* methods, it lets failures escape as an
        /// OrathorException that carries the original message and the original exception as its
        /// inner exception, so the caller must catch them.
        /// </summary>
        public bool existsFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            try
            {
                // These five setters fill the same key columns set in readFacturaDeRecepcion,
                // deleteFacturaDeRecepcion and objectToObjectDataBase. A change to the key must be
                // made in all four places.
                FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
                facAlbDataBase.setEMIBCOD(codEmpresa);
                facAlbDataBase.setFCALBFAC(tipoDocumento);
                facAlbDataBase.setPRRCOD(codProveedor);
                facAlbDataBase.setFNRO(nroFactura);
                facAlbDataBase.setFFEC(fecha);

                return facAlbDataBase.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns at most one invoice. When a row matches, Count is 1, Objects holds the converted
        /// invoice and IsSuccess is true. When none matches, the result is returned without
        /// touching Count, Objects or IsSuccess, so those keep whatever values a new
        /// BusinessReadResult starts with.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            BusinessReadResult<FacturaDeRecepcion> businessReadResult;
            FacturaDeRecepcion facturaDeRecepcion;

            try
            {
                facturaDeRecepcion = this.readFacturaDeRecepcion(codEmpresa, tipoDocumento, codProveedor, nroFactura, fecha);
                businessReadResult = new BusinessReadResult<FacturaDeRecepcion>();
                // Null here means read() found no row, not an error. Errors arrive as exceptions
                // and go to the catch block below.
                if (facturaDeRecepcion != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(facturaDeRecepcion);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the OrathorException from the worker, is handed to
                // BusinessResultHelper together with the translated message, the user code and the
                // connection string. Nothing is rethrown from this method.
                businessReadResult = BusinessResultHelper<FacturaDeRecepcion>.GetBusinessReadResult(commonAttributes.Translator.Translate("La factura no se pudo leer, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Returns null when read() reports no matching row. Otherwise the conversion reads every
        /// column back from this same FacAlbDataBase instance that was given the key, and returns a
        /// business object marked Clean.
        /// </summary>
        private FacturaDeRecepcion readFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            try
            {
                FacAlbDataBase facAlbDataBase = new FacAlbDataBase(dataBaseAccess);
                facAlbDataBase.setEMIBCOD(codEmpresa);
                facAlbDataBase.setFCALBFAC(tipoDocumento);
                facAlbDataBase.setPRRCOD(codProveedor);
                facAlbDataBase.setFNRO(nroFactura);
                facAlbDataBase.setFFEC(fecha);

                if (!facAlbDataBase.read())
                {
                    return null;
                }

                return objectDataBaseToObject(facAlbDataBase);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Puts only a total in Count and leaves Objects untouched. It pairs with
        /// processReadFacturaDeRecepcionByFilterPagination, whose Count is the number of items on
        /// the returned page rather than the filtered total.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processCountFacturaDeRecepcionByFilter(string searchText)
        {
            BusinessReadResult<FacturaDeRecepcion> businessReadResult;
            int count;

            try
            {
                count = this.countFacturaDeRecepcionByFilter(searchText);
                businessReadResult = new BusinessReadResult<FacturaDeRecepcion>();
                businessReadResult.Count = count;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<FacturaDeRecepcion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las facturas no se pudieron leer, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// The filter is left entirely to countByFilter. searchText is passed through as given,
        /// with no trimming or null check here.
        /// </summary>
        private int countFacturaDeRecepcionByFilter(string searchText)
        {
            try
            {
                FacAlbDataBaseContainer facturasDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                return facturasDataBaseContainer.countByFilter(searchText);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies each converted invoice into the result's Objects in the order the container
        /// yields them. Count is taken from the same container, so it equals the number of items
        /// added.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcionByFilterPagination(string searchText, int begin, int end)
        {
            BusinessReadResult<FacturaDeRecepcion> businessReadResult;
            BusinessContainer<FacturaDeRecepcion> facturasDeRecepcion;

            try
            {
                facturasDeRecepcion = this.readFacturaDeRecepcionByFilterPagination(searchText, begin, end);
                businessReadResult = new BusinessReadResult<FacturaDeRecepcion>();
                businessReadResult.Count = facturasDeRecepcion.Count;
                foreach (FacturaDeRecepcion facturasDeRecepcion1 in facturasDeRecepcion)
                {
                    businessReadResult.Objects.Add(facturasDeRecepcion1);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<FacturaDeRecepcion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las facturas no se pudieron leer, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// begin and end go straight to readByFilterAndPagination without range checks. Whatever
        /// rows it loads are converted one by one through objectDataBaseToObject, so each returned
        /// item is marked Clean.
        /// </summary>
        private BusinessContainer<FacturaDeRecepcion> readFacturaDeRecepcionByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                FacAlbDataBaseContainer facturasDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                facturasDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<FacturaDeRecepcion> facturasContainer = new BusinessContainer<FacturaDeRecepcion>();

                foreach (FacAlbDataBase facAlbDataBase in facturasDataBaseContainer)
                {
                    facturasContainer.Add(objectDataBaseToObject(facAlbDataBase));
                }

                return facturasContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// The key list is built before the try from the invoice's properties, so a null invoice
        /// throws NullReferenceException out of this method instead of producing a result. With
        /// CodProveedor 42, the Supplier entry holds the text "42". The date entry uses
        /// FechaFacturaToString.
        /// </summary>
        public BusinessResult processUpdateFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            BusinessResult businessResult;
            List<FieldValuePair> primaryKey = new List<FieldValuePair>();

            primaryKey.Add(new FieldValuePair { Name = "DocumentType", Value = facturaDeRecepcion.TipoDocumento });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceNumber", Value = facturaDeRecepcion.NroFactura });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceDate", Value = facturaDeRecepcion.FechaFacturaToString });
            primaryKey.Add(new FieldValuePair { Name = "Supplier", Value = facturaDeRecepcion.CodProveedor.ToString() });
            primaryKey.Add(new FieldValuePair { Name = "Company", Value = facturaDeRecepcion.CodEmpresa });

            try
            {
                // On success the result carries the same key list that the error paths use, so
                // callers can identify the record either way.
                this.updateFacturaDeRecepcion(facturaDeRecepcion);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey = primaryKey;
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(primaryKey, commonAttributes.Translator.Translate("Factura inválida"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(primaryKey, commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Validation runs before any transaction starts. The InvalidObjectException is thrown
        /// outside the try, so it reaches processUpdateFacturaDeRecepcion unwrapped instead of
        /// being caught below and turned into an OrathorException.
        /// </summary>
        private void updateFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            if (isValidFacturaDeRecepcion(facturaDeRecepcion))
            {
                try
                {
                    // Begin, conversion, update and commit share one try. A failure in any of
                    // them, including inside objectToObjectDataBase, triggers rollbackTransaction
                    // before the error is rethrown wrapped.
                    getInstance().beginTransaction();
                    FacAlbDataBase facturaDataBase = objectToObjectDataBase(facturaDeRecepcion);
                    facturaDataBase.update();
                    getInstance().commitTransaction();
                    // The state is set to Clean only after the commit returns. On any failure the
                    // invoice keeps its previous PersistenceState.
                    facturaDeRecepcion.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                throw new InvalidObjectException(facturaDeRecepcion.GetBrokenRules());
            }
        }

        /// <summary>
        /// Same shape as processUpdateFacturaDeRecepcion, differing only in the worker it calls.
        /// The same non-null precondition applies, because the key list is built outside the try.
        /// </summary>
        public BusinessResult processWriteFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            BusinessResult businessResult;
            List<FieldValuePair> primaryKey = new List<FieldValuePair>();

            primaryKey.Add(new FieldValuePair { Name = "DocumentType", Value = facturaDeRecepcion.TipoDocumento });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceNumber", Value = facturaDeRecepcion.NroFactura });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceDate", Value = facturaDeRecepcion.FechaFacturaToString });
            primaryKey.Add(new FieldValuePair { Name = "Supplier", Value = facturaDeRecepcion.CodProveedor.ToString() });
            primaryKey.Add(new FieldValuePair { Name = "Company", Value = facturaDeRecepcion.CodEmpresa });

            try
            {
                this.writeFacturaDeRecepcion(facturaDeRecepcion);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey = primaryKey;
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ex)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(primaryKey, commonAttributes.Translator.Translate("Factura inválida"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(primaryKey, commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Mirrors updateFacturaDeRecepcion step for step, with write() in place of update(). It
        /// validates first, then begins, converts, writes and commits, and rolls back and wraps the
        /// error on any failure.
        /// </summary>
        private void writeFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            if (isValidFacturaDeRecepcion(facturaDeRecepcion))
            {
                try
                {
                    getInstance().beginTransaction();
                    FacAlbDataBase facturaDataBase = objectToObjectDataBase(facturaDeRecepcion);
                    facturaDataBase.write();
                    getInstance().commitTransaction();
                    facturaDeRecepcion.PersistenceState = PersistenceStateEnum.Clean;
                }
                catch (PersistenceException ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                throw new InvalidObjectException(facturaDeRecepcion.GetBrokenRules());
            }
        }

        /// <summary>
        /// Both write paths check validity through this method. It asks the invoice itself, and
        /// when it returns false, the caller takes the details from GetBrokenRules.
        /// </summary>
        private bool isValidFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            return facturaDeRecepcion.IsValid();
        }

        /// <summary>
        /// Builds the key text from the arguments rather than from an invoice. The date text comes
        /// from ToShortDateString, which follows the current thread culture.
        /// </summary>
        public BusinessResult processDeleteFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            List<FieldValuePair> primaryKey = new List<FieldValuePair>();
            primaryKey.Add(new FieldValuePair { Name = "DocumentType", Value = tipoDocumento });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceNumber", Value = nroFactura });
            primaryKey.Add(new FieldValuePair { Name = "InvoiceDate", Value = fecha.ToShortDateString() });
            primaryKey.Add(new FieldValuePair { Name = "Supplier", Value = codProveedor.ToString() });
            primaryKey.Add(new FieldValuePair { Name = "Company", Value = codEmpresa });

            BusinessResult businessResult;

            try
            {
                this.deleteFacturaDeRecepcion(codEmpresa, tipoDocumento, codProveedor, nroFactura, fecha);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey = primaryKey;
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(primaryKey, commonAttributes.Translator.Translate("La factura no se pudo borrar, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Deletes by key alone, without reading the row first. Only the five key setters are
        /// called before delete(), and the call sits inside a transaction that is rolled back on
        /// any exception.
        /// </summary>
        private void deleteFacturaDeRecepcion(string codEmpresa, string tipoDocumento, int codProveedor, string nroFactura, DateTime fecha)
        {
            try
            {
                getInstance().beginTransaction();
                FacAlbDataBase facturaDataBase = new FacAlbDataBase(dataBaseAccess);
                facturaDataBase.setEMIBCOD(codEmpresa);
                facturaDataBase.setFCALBFAC(tipoDocumento);
                facturaDataBase.setPRRCOD(codProveedor);
                facturaDataBase.setFNRO(nroFactura);
                facturaDataBase.setFFEC(fecha);
                facturaDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Unpacks the invoice's key and delegates to the key-based overload. A null argument
        /// throws here before any result is built.
        /// </summary>
        public BusinessResult processDeleteFacturaDeRecepcion(FacturaDeRecepcion facturaDeRecepcion)
        {
            return processDeleteFacturaDeRecepcion(facturaDeRecepcion.CodEmpresa, facturaDeRecepcion.TipoDocumento, facturaDeRecepcion.CodProveedor, facturaDeRecepcion.NroFactura, facturaDeRecepcion.Fecha);
        }

        /// <summary>
        /// This overload is told apart from the key-based read by its (string, int) signature. It
        /// returns as many invoices as readByDesc loads for searchText and rows. Count equals that
        /// number and IsSuccess is true even when none are found.
        /// </summary>
        public BusinessReadResult<FacturaDeRecepcion> processReadFacturaDeRecepcion(string searchText, int rows)
        {
            BusinessReadResult<FacturaDeRecepcion> businessReadResult;
            BusinessContainer<FacturaDeRecepcion> facturas;

            try
            {
                facturas = this.readFacturaDeRecepcion(searchText, rows);
                businessReadResult = new BusinessReadResult<FacturaDeRecepcion>();
                businessReadResult.Count = facturas.Count;
                foreach (FacturaDeRecepcion facturas1 in facturas)
                {
                    businessReadResult.Objects.Add(facturas1);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<FacturaDeRecepcion>.GetBusinessReadResult(commonAttributes.Translator.Translate("Las facturas no se pudieron leer, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// rows is passed to readByDesc unchanged. No check for zero or negative values happens
        /// here.
        /// </summary>
        private BusinessContainer<FacturaDeRecepcion> readFacturaDeRecepcion(string searchText, int rows)
        {
            try
            {
                FacAlbDataBaseContainer facturasDataBaseContainer = new FacAlbDataBaseContainer(dataBaseAccess);
                facturasDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<FacturaDeRecepcion> facturasContainer = new BusinessContainer<FacturaDeRecepcion>();

                foreach (FacAlbDataBase facAlbDataBase in facturasDataBaseContainer)
                {
                    facturasContainer.Add(objectDataBaseToObject(facAlbDataBase));
                }

                return facturasContainer;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies all 36 columns from the row object into a new FacturaDeRecepcion and marks it
        /// Clean, since it now matches what was read. The column set and order match
        /// objectToObjectDataBase exactly, so a new column must be added to both to be carried in
        /// each direction.
        /// </summary>
        private FacturaDeRecepcion objectDataBaseToObject(FacAlbDataBase facAlbDataBase)
        {
            FacturaDeRecepcion facturaDeRecepcion = new FacturaDeRecepcion();
            facturaDeRecepcion.CodEmpresa = facAlbDataBase.getEMIBCOD();
            facturaDeRecepcion.TipoDocumento = facAlbDataBase.getFCALBFAC();
            facturaDeRecepcion.CodProveedor = facAlbDataBase.getPRRCOD();
            facturaDeRecepcion.NroFactura = facAlbDataBase.getFNRO();
            facturaDeRecepcion.Fecha = facAlbDataBase.getFFEC();
            facturaDeRecepcion.TipoFactura = facAlbDataBase.getFTIP();
            facturaDeRecepcion.Nif = facAlbDataBase.getFNIF();
            facturaDeRecepcion.TipoTercero = facAlbDataBase.getFNOM();
            facturaDeRecepcion.Direccion = facAlbDataBase.getFDIR();
            facturaDeRecepcion.CodPostal = facAlbDataBase.getFCP();
            facturaDeRecepcion.TipoIva = facAlbDataBase.getFTIPIVA();
            facturaDeRecepcion.ImporteLegal = facAlbDataBase.getFIMPI();
            facturaDeRecepcion.CodFormaPago = facAlbDataBase.getFFPAG();
            facturaDeRecepcion.NroDocumento = facAlbDataBase.getFNROD();
            facturaDeRecepcion.FechaContabilizacion = facAlbDataBase.getFFECC();
            facturaDeRecepcion.PjeRetencionTotal = facAlbDataBase.getFPORR();
            facturaDeRecepcion.CodRetencionTotal = facAlbDataBase.getFRETS();
            facturaDeRecepcion.FormaPagoRetencion = facAlbDataBase.getFFPRET();
            facturaDeRecepcion.UltimoRecibo = facAlbDataBase.getFULTREC();
            facturaDeRecepcion.UltimaLinea = facAlbDataBase.getFULTLIN();
            facturaDeRecepcion.TotalIva = facAlbDataBase.getFTOTIVA();
            facturaDeRecepcion.Costo = facAlbDataBase.getFCOSTO();
            facturaDeRecepcion.CodProvinciaRetencion = facAlbDataBase.getRETEPROV();
            facturaDeRecepcion.PjeRetencion = facAlbDataBase.getRETEPOR();
            facturaDeRecepcion.CodRetencion = facAlbDataBase.getRETECOD();
            facturaDeRecepcion.CodRetencionPromocion = facAlbDataBase.getFRETPROM();
            facturaDeRecepcion.PjeRetencionPromocion = facAlbDataBase.getFRETPOR();
            facturaDeRecepcion.Descuadre = facAlbDataBase.getFDESCUA();
            facturaDeRecepcion.RelacionAlbaranConFactura = facAlbDataBase.getFALBCONT();
            facturaDeRecepcion.Delegacion = facAlbDataBase.getFDELEMP();
            facturaDeRecepcion.SerieDocRetencion = facAlbDataBase.getFSERRET();
            facturaDeRecepcion.NroDocRetencion = facAlbDataBase.getFNRORET();
            facturaDeRecepcion.CodMoneda = facAlbDataBase.getFMONCOD();
            facturaDeRecepcion.TipoCambio = facAlbDataBase.getFTCAMBIO();
            facturaDeRecepcion.FechaTipoCambio = facAlbDataBase.getFFECTCAM();
            facturaDeRecepcion.ImporteOrigen = facAlbDataBase.getFIMPIO();
            facturaDeRecepcion.PersistenceState = PersistenceStateEnum.Clean;
            return facturaDeRecepcion;
        }

        /// <summary>
        /// Builds a new row object from scratch rather than reusing one from a read. Every one of
        /// the 36 columns, not just changed ones, is set from the invoice before update() or
        /// write(). PersistenceState is not touched here; the callers set Clean after commit.
        /// </summary>
        private FacAlbDataBase objectToObjectDataBase(FacturaDeRecepcion facturaDeRecepcion)
        {
            FacAlbDataBase facturaDataBase = new FacAlbDataBase(dataBaseAccess);
            facturaDataBase.setEMIBCOD(facturaDeRecepcion.CodEmpresa);
            facturaDataBase.setFCALBFAC(facturaDeRecepcion.TipoDocumento);
            facturaDataBase.setPRRCOD(facturaDeRecepcion.CodProveedor);
            facturaDataBase.setFNRO(facturaDeRecepcion.NroFactura);
            facturaDataBase.setFFEC(facturaDeRecepcion.Fecha);
            facturaDataBase.setFTIP(facturaDeRecepcion.TipoFactura);
            facturaDataBase.setFNIF(facturaDeRecepcion.Nif);
            facturaDataBase.setFNOM(facturaDeRecepcion.TipoTercero);
            facturaDataBase.setFDIR(facturaDeRecepcion.Direccion);
            facturaDataBase.setFCP(facturaDeRecepcion.CodPostal);
            facturaDataBase.setFTIPIVA(facturaDeRecepcion.TipoIva);
            facturaDataBase.setFIMPI(facturaDeRecepcion.ImporteLegal);
            facturaDataBase.setFFPAG(facturaDeRecepcion.CodFormaPago);
            facturaDataBase.setFNROD(facturaDeRecepcion.NroDocumento);
            facturaDataBase.setFFECC(facturaDeRecepcion.FechaContabilizacion);
            facturaDataBase.setFPORR(facturaDeRecepcion.PjeRetencionTotal);
            facturaDataBase.setFRETS(facturaDeRecepcion.CodRetencionTotal);
            facturaDataBase.setFFPRET(facturaDeRecepcion.FormaPagoRetencion);
            facturaDataBase.setFULTREC(facturaDeRecepcion.UltimoRecibo);
            facturaDataBase.setFULTLIN(facturaDeRecepcion.UltimaLinea);
            facturaDataBase.setFTOTIVA(facturaDeRecepcion.TotalIva);
            facturaDataBase.setFCOSTO(facturaDeRecepcion.Costo);
            facturaDataBase.setRETEPROV(facturaDeRecepcion.CodProvinciaRetencion);
            facturaDataBase.setRETEPOR(facturaDeRecepcion.PjeRetencion);
            facturaDataBase.setRETECOD(facturaDeRecepcion.CodRetencion);
            facturaDataBase.setFRETPROM(facturaDeRecepcion.CodRetencionPromocion);
            facturaDataBase.setFRETPOR(facturaDeRecepcion.PjeRetencionPromocion);
            facturaDataBase.setFDESCUA(facturaDeRecepcion.Descuadre);
            facturaDataBase.setFALBCONT(facturaDeRecepcion.RelacionAlbaranConFactura);
            facturaDataBase.setFDELEMP(facturaDeRecepcion.Delegacion);
            facturaDataBase.setFSERRET(facturaDeRecepcion.SerieDocRetencion);
            facturaDataBase.setFNRORET(facturaDeRecepcion.NroDocRetencion);
            facturaDataBase.setFMONCOD(facturaDeRecepcion.CodMoneda);
            facturaDataBase.setFTCAMBIO(facturaDeRecepcion.TipoCambio);
            facturaDataBase.setFFECTCAM(facturaDeRecepcion.FechaTipoCambio);
            facturaDataBase.setFIMPIO(facturaDeRecepcion.ImporteOrigen);
            return facturaDataBase;
        }
    }
}
