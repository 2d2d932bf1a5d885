/*
 * Reads and writes purchase invoices kept as three related record types: a header
 * (CosfaocDataBase), lines (CosfaolDataBase) and due dates (RecFacG2DataBase), all sharing a
 * five-part key of company, document type, supplier, invoice number and invoice date. Reads map
 * each row into a business object and then enrich it with descriptions fetched through
 * getInstance(). Writes go the other way inside one transaction, which is begun, committed or
 * rolled back through getInstance(). The process* methods wrap the plain methods and turn
 * exceptions into BusinessResult objects instead of throwing, while most plain methods rethrow
 * failures as OrathorException. Whole-invoice inserts and updates validate first, and after a
 * commit they reset the in-memory PersistenceState of the header and its children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using VelvoRia.Core;
using VelvoRia.Core.Almacenes;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Persistence.ImputacionCostos;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Persistence.Terceros;
using VelvoRia.Persistence.ImputacionCostos.Facturas;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Persistence.Gestiona;

namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Relies on dataBaseAccess, commonAttributes and getInstance() from BaseController and
    /// declares no fields of its own, so each call builds fresh persistence objects on the
    /// inherited dataBaseAccess.
    /// </summary>
    internal class FacturaCompraController : BaseController
    {
        /// <summary>
        /// Passes both arguments to BaseController and does nothing else, so the database access
        /// and the shared attributes (translator, user code) come only from the caller.
        /// </summary>
        public FacturaCompraController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {

        }

        #region FacturaDeCompra

        /// <summary>
        /// Returns a bare invoice with no key values set, so its PersistenceState is whatever
        /// FacturaDeCompra's constructor gives.
        /// </summary>
        public FacturaDeCompra createFacturaDeCompra()
        {
            return new FacturaDeCompra();
        }

        /// <summary>
        /// Fills only the five key setters on a header record and asks the persistence layer
        /// whether that row exists. processSaveFacturaDeCompra uses the answer to pick update or
        /// insert, and lockFacturaDeCompra uses it to tell an absent row from a locked one. Both
        /// PersistenceException and any other exception come back as OrathorException carrying the
        /// original message.
        /// </summary>
        public bool existsFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, String nroFactura, DateTime fechaFactura)
        {
            try
            {
                CosfaocDataBase cosfaocDataBase = new CosfaocDataBase(this.dataBaseAccess);
                cosfaocDataBase.setEMIBCOD(codEmpresa);
                cosfaocDataBase.setFCGALBFAC(tipoDocumento);
                cosfaocDataBase.setPRRCOD(codProveedor);
                cosfaocDataBase.setFCGNRO(nroFactura);
                cosfaocDataBase.setFCGFEC(fechaFactura);
                return cosfaocDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lee una factura de compra completa.
        /// Lee la cabecera, líneas y vencimientos y con estos últimos completa los archivos asociados.
        /// </summary>
        public FacturaDeCompra readFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, String nroFactura, DateTime fechaFactura)
        {
            try
            {
                CosfaocDataBase cosfaocDataBase = new CosfaocDataBase(dataBaseAccess);
                cosfaocDataBase.setEMIBCOD(codEmpresa);
                cosfaocDataBase.setFCGALBFAC(tipoDocumento);
                cosfaocDataBase.setPRRCOD(codProveedor);
                cosfaocDataBase.setFCGNRO(nroFactura);
                cosfaocDataBase.setFCGFEC(fechaFactura);

                // A missing header gives null rather than an exception, and callers such as
                // processDeleteFacturaDeCompra and CompletarDatosVencimientoInforme pass that null
                // straight on.
                if (!cosfaocDataBase.read()) return null;

                FacturaDeCompra factura = objectDataBaseToObject(cosfaocDataBase);
                // Enrichment runs right after mapping. When the supplier is found, it also
                // replaces the NIF and address that were read from the header with the supplier
                // master's values.
                CompletarDatos(factura);

                factura.Lineas = readFacturaDeCompraLineas(factura);
                factura.Vencimientos = readFacturaDeCompraVencimientos(factura);
                // Files go into ArchivosFactura here. updateFacturaDeCompra saves from Archivos
                // and Imagenes instead, which only readFacturaDeCompraBCtl fills, so an invoice
                // read through this method saves no file changes unless the caller adds them to
                // those two lists.
                factura.ArchivosFactura = getInstance().readArchivoFacturas(factura.Empresa, factura.TipoDocumento, factura.CodProveedor, factura.NroFactura, factura.FechaFactura);

                return factura;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Validates every line and every due date. For each group with at least one failure it
        /// attaches one summary error to the invoice, then returns the invoice's own IsValid. Lines
        /// in a delete state pass line validation without checks (see isValidFacturaDeCompraLinea).
        /// Due dates are all checked whatever their state. Line validation can read works and
        /// budgets through getInstance(), so this call touches the database.
        /// </summary>
        public bool isValidFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            // One flag serves both groups and is reset before the due-date loop, so a bad line
            // does not also produce the due-date message.
            Boolean bErrorLineas = false;

            #region Líneas

            if (facturaDeCompra.Lineas != null)
            {
                foreach (FacturaDeCompraLinea lineaFactura in facturaDeCompra.Lineas)
                {
                    if (!isValidFacturaDeCompraLinea(lineaFactura))
                        bErrorLineas = true;
                }
            }
            // The line summary and the due-date summary are both filed under the "Lineas" key, so
            // a caller reading errors by field sees them under the same name.
            if (bErrorLineas)
                facturaDeCompra.AddExternalError("Lineas", "Existen líneas inválidas");

            #endregion

            #region Vencimientos

            bErrorLineas = false;

            if (facturaDeCompra.Vencimientos != null)
            {
                foreach (FacturaDeCompraVencimiento facturaDeCompraVencimiento in facturaDeCompra.Vencimientos)
                {
                    if (!(facturaDeCompraVencimiento.IsValid()))
                        bErrorLineas = true;
                }
            }
            if (bErrorLineas)
                facturaDeCompra.AddExternalError("Lineas", "Existen vencimientos inválidos");

            #endregion

            // IsValid runs after the summary errors are attached, so it sees them.
            return facturaDeCompra.IsValid();
        }

        /// <summary>
        /// Chooses the path by whether the header row already exists. processUpdateFacturaDeCompra
        /// and processWriteFacturaDeCompra catch their own exceptions and return results. This
        /// outer catch therefore mostly sees failures from the existence check, and reports them
        /// with the same five key values.
        /// </summary>
        public BusinessResult processSaveFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            try
            {
                if (this.existsFacturaDeCompra(facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura))
                {
                    return processUpdateFacturaDeCompra(facturaDeCompra);
                }
                else
                {
                    return processWriteFacturaDeCompra(facturaDeCompra);
                }
            }
            catch (Exception e)
            {
                return BusinessResultHelper<ClienteTercerosBCtl>.GetBusinessResult(
                    new List<FieldValuePair>()
                    {
                        new FieldValuePair() {Name = "DocumentType",    Value = facturaDeCompra.TipoDocumento},
                        new FieldValuePair() {Name = "InvoiceNumber",   Value = facturaDeCompra.NroFactura},
                        new FieldValuePair() {Name = "InvoiceDate",     Value = facturaDeCompra.FechaFacturaToString},
                        new FieldValuePair() {Name = "Supplier",        Value = facturaDeCompra.CodProveedor.ToString()},
                        new FieldValuePair() {Name = "Company",         Value = facturaDeCompra.Empresa}
                    },
                    commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
        }

        /// <summary>
        /// The key list is built before the try, so both the success result and each failure result
        /// carry it. updateFacturaDeCompra throws InvalidObjectException directly, outside its own
        /// try, when validation fails; that case gets the "Factura inválida" message, and any other
        /// exception gets the internal-error message.
        /// </summary>
        public BusinessResult processUpdateFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            BusinessResult businessResult;
            List<FieldValuePair> pk = new List<FieldValuePair>();
            pk.Add(new FieldValuePair() { Name = "DocumentType", Value = facturaDeCompra.TipoDocumento });
            pk.Add(new FieldValuePair() { Name = "InvoiceNumber", Value = facturaDeCompra.NroFactura });
            pk.Add(new FieldValuePair() { Name = "InvoiceDate", Value = facturaDeCompra.FechaFacturaToString });
            pk.Add(new FieldValuePair() { Name = "Supplier", Value = facturaDeCompra.CodProveedor.ToString() });
            pk.Add(new FieldValuePair() { Name = "Company", Value = facturaDeCompra.Empresa });
            try
            {
                this.updateFacturaDeCompra(facturaDeCompra);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.AddRange(pk);
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioe)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(
                    pk,
                    commonAttributes.Translator.Translate("Factura inválida"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    ioe);
            }
            catch (Exception e)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(
                    pk,
                    commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }

            return businessResult;
        }

        /// <summary>
        /// Updates a whole invoice in one transaction. The order is: header update, lines by their
        /// state, due dates deleted and rewritten, files and images by their state, commit, then
        /// reset the in-memory states. If validation fails, nothing touches the database and
        /// InvalidObjectException carries the broken rules. Any failure after beginTransaction
        /// rolls back and is rethrown as OrathorException.
        /// </summary>
        public void updateFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            if (this.isValidFacturaDeCompra(facturaDeCompra))
            {
                try
                {
                    getInstance().beginTransaction();
                    // update cabezal
                    CosfaocDataBase cosfaocDataBase = objectToObjectDataBase(facturaDeCompra);
                    // The header is updated from every property mapped by objectToObjectDataBase,
                    // so header properties not loaded by the read are written with whatever the
                    // object holds.
                    cosfaocDataBase.update();
                    // borro o actualizo las líneas que me vienen
                    if (facturaDeCompra.Lineas != null)
                    {
                        // Each line is handled according to its own state. PendingDeleteIntegrity
                        // deletes the row, PendingUpdate updates it, and PendingWrite inserts it
                        // with the CodLinea already on the object, with no renumbering as in
                        // writeFacturaDeCompra. Any other state, including PendingDelete and
                        // Persistent, leaves the stored row as it is.
                        foreach (FacturaDeCompraLinea facturaDeCompraLinea in facturaDeCompra.Lineas)
                        {
                            CosfaolDataBase cosfaolDataBase = this.objectToObjectDataBase(facturaDeCompraLinea);
                            switch (facturaDeCompraLinea.PersistenceState)
                            {
                                case PersistenceStateEnum.PendingDeleteIntegrity:
                                    cosfaolDataBase.delete();
                                    break;
                                case PersistenceStateEnum.PendingUpdate:
                                    cosfaolDataBase.update();
                                    break;
                                case PersistenceStateEnum.PendingWrite:
                                    cosfaolDataBase.write();
                                    break;
                            }
                        }
                    }
                    // borro los vencimientos y grabo los nuevos
                    RecFacG2DataBaseContainer rfg2dbc = new RecFacG2DataBaseContainer(dataBaseAccess);
                    // Due dates are not compared one by one. Every stored due date for the invoice
                    // key is removed first, then each in-memory due date not in a delete state is
                    // inserted again. Their Numero values must stay distinct within the invoice,
                    // because the key plus Numero is what existsFacturaDeCompraVencimiento and
                    // readFacturaDeCompraVencimiento use to address one due date.
                    rfg2dbc.deleteVencimientosByFactura(
                        facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura);

                    if (facturaDeCompra.Vencimientos != null)
                    {
                        foreach (FacturaDeCompraVencimiento facturaDeCompraVencimiento in facturaDeCompra.Vencimientos)
                        {
                            if (facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                RecFacG2DataBase recFacG2DataBase = this.objectToObjectDataBase(facturaDeCompraVencimiento);
                                // The key columns come from the due date's own properties, not
                                // from the invoice header, so each due date must already carry the
                                // invoice's key.
                                recFacG2DataBase.setEMIBCOD(facturaDeCompraVencimiento.Empresa);
                                recFacG2DataBase.setFCGALBFAC(facturaDeCompraVencimiento.TipoDocumento);
                                recFacG2DataBase.setFCGFEC(facturaDeCompraVencimiento.FechaFactura);
                                recFacG2DataBase.setFCGNRO(facturaDeCompraVencimiento.NroFactura);
                                recFacG2DataBase.setPRRCOD(facturaDeCompraVencimiento.CodProveedor);
                                recFacG2DataBase.write();
                            }
                        }
                    }

                    // archivos
                    if (facturaDeCompra.Archivos != null)
                    {
                        // Archivos and Imagenes are treated identically. Both delete states remove
                        // the file record; PendingUpdate and PendingWrite go to the update and
                        // write methods. These calls run between beginTransaction and
                        // commitTransaction.
                        foreach (ArchivoFacturas item in facturaDeCompra.Archivos)
                        {
                            switch (item.PersistenceState)
                            {
                                case (PersistenceStateEnum.PendingDelete):
                                    this.getInstance().deleteArchivoFacturas(item);
                                    break;
                                case (PersistenceStateEnum.PendingDeleteIntegrity):
                                    this.getInstance().deleteArchivoFacturas(item);
                                    break;
                                case (PersistenceStateEnum.PendingUpdate):
                                    this.getInstance().updateArchivoFacturasBCtl(item);
                                    break;
                                case (PersistenceStateEnum.PendingWrite):
                                    this.getInstance().writeArchivoFacturasBCtl(item);
                                    break;
                            }
                        }
                    }

                    // Graba las imágenes
                    if (facturaDeCompra.Imagenes != null)
                    {
                        foreach (ArchivoFacturas item in facturaDeCompra.Imagenes)
                        {
                            switch (item.PersistenceState)
                            {
                                case (PersistenceStateEnum.PendingDelete):
                                    this.getInstance().deleteArchivoFacturas(item);
                                    break;
                                case (PersistenceStateEnum.PendingDeleteIntegrity):
                                    this.getInstance().deleteArchivoFacturas(item);
                                    break;
                                case (PersistenceStateEnum.PendingUpdate):
                                    this.getInstance().updateArchivoFacturasBCtl(item);
                                    break;
                                case (PersistenceStateEnum.PendingWrite):
                                    this.getInstance().writeArchivoFacturasBCtl(item);
                                    break;
                            }
                        }
                    }

                    // commit al terminar con cabezal y líneas
                    getInstance().commitTransaction();

                    // actualizo los PersistenceState del cabezal y los objetos
                    facturaDeCompra.PersistenceState = PersistenceStateEnum.Persistent;

                    if (facturaDeCompra.Lineas != null)
                    {
                        foreach (FacturaDeCompraLinea facturaDeCompraLinea in facturaDeCompra.Lineas)
                        {
                            if (facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                facturaDeCompraLinea.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }

                    if (facturaDeCompra.Vencimientos != null)
                    {
                        foreach (FacturaDeCompraVencimiento facturaDeCompraVencimiento in facturaDeCompra.Vencimientos)
                        {
                            if (facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                facturaDeCompraVencimiento.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }

                    // For images and files only PendingDelete is left alone, so an item that was
                    // in PendingDeleteIntegrity, whose record was just deleted, is also marked
                    // Persistent.
                    if (facturaDeCompra.Imagenes != null)
                    {
                        foreach (ArchivoFacturas imagen in facturaDeCompra.Imagenes)
                        {
                            if (imagen.PersistenceState != PersistenceStateEnum.PendingDelete)
                            {
                                imagen.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }

                    if (facturaDeCompra.Archivos != null)
                    {
                        foreach (ArchivoFacturas archivo in facturaDeCompra.Archivos)
                        {
                            if (archivo.PersistenceState != PersistenceStateEnum.PendingDelete)
                            {
                                archivo.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }
                }
                catch (PersistenceException pe)
                {
                    // The rollback runs before rethrowing, so a failed update leaves no partial
                    // header, line or due-date changes, and the in-memory states stay as they were
                    // before the call.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(facturaDeCompra.GetBrokenRules());
        }

        /// <summary>
        /// Returns true as soon as one line is charged to a work owned by a different company whose
        /// legal currency differs from empresa's. Lines without Obra, unknown works and works of
        /// the same company are skipped. For example, if empresa's legal currency is EUR and a
        /// line's work belongs to another company using USD, the result is true; if that company
        /// also used EUR, the loop would keep looking.
        /// </summary>
        public bool verificarImputacionLineasFacturaCompra(BusinessContainer<FacturaDeCompraLinea> lineas, EmpresaBCtl empresa)
        {
            try
            {
                Boolean bRes = false;

                foreach (FacturaDeCompraLinea linea in lineas)
                {
                    if (!String.IsNullOrEmpty(linea.Obra))
                    {
                        ObraBCtl objObra = getInstance().readObraBCtl(linea.Obra);

                        if (objObra != null)
                        {
                            // objObra.Empresa and objEmpresa.MonedaLegal are called with Equals,
                            // so a null in either would raise NullReferenceException, which is not
                            // caught here.
                            if (!objObra.Empresa.Equals(empresa.CodEmpresa))
                            {
                                EmpresaBCtl objEmpresa = getInstance().readEmpresaBCtl(objObra.Empresa);

                                if (objEmpresa != null)
                                {
                                    if (!objEmpresa.MonedaLegal.Equals(empresa.MonedaLegal))
                                    {
                                        bRes = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                return bRes;
            }
            catch (OrathorException Excepcion)
            {
                // Only OrathorException is caught and thrown again; other exceptions leave the
                // method unwrapped.
                throw Excepcion;
            }
        }

        /// <summary>
        /// A success result carries the five key values. Both failure paths pass null instead of
        /// the key list, unlike processUpdateFacturaDeCompra, so a failed insert result has no
        /// primary key.
        /// </summary>
        public BusinessResult processWriteFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            BusinessResult businessResult;

            try
            {
                writeFacturaDeCompra(facturaDeCompra);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "DocumentType", Value = facturaDeCompra.TipoDocumento });
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InvoiceNumber", Value = facturaDeCompra.NroFactura });
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "InvoiceDate", Value = facturaDeCompra.FechaFacturaToString });
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Supplier", Value = facturaDeCompra.CodProveedor.ToString() });
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "Company", Value = facturaDeCompra.Empresa });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioe)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(
                    null,
                    commonAttributes.Translator.Translate("Factura inválida"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    ioe);
            }
            catch (Exception e)
            {
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(
                    null,
                    commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }

            return businessResult;
        }

        /// <summary>
        /// Inserts a whole invoice in one transaction: header, then lines, then due dates. Archivos
        /// and Imagenes are not written on this path. Validation failure throws
        /// InvalidObjectException before any database work. Later failures roll back and are
        /// rethrown as OrathorException.
        /// </summary>
        public void writeFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            if (isValidFacturaDeCompra(facturaDeCompra))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosfaocDataBase cosfaocDataBase = objectToObjectDataBase(facturaDeCompra);
                    cosfaocDataBase.write();

                    // Line numbers are reassigned in list order starting at 1, skipping lines in
                    // either delete state. For example, three lines whose middle one is
                    // PendingDelete are stored as 1 and 2, and the deleted one keeps its old
                    // CodLinea. The new numbers are written onto the line objects themselves.
                    int nroLinea = 1;
                    if (facturaDeCompra.Lineas != null)
                    {
                        foreach (FacturaDeCompraLinea facturaDeCompraLinea in facturaDeCompra.Lineas)
                        {
                            if (facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                facturaDeCompraLinea.CodLinea = nroLinea;
                                CosfaolDataBase cosfaolDataBase = this.objectToObjectDataBase(facturaDeCompraLinea);
                                cosfaolDataBase.write();
                                nroLinea++;
                            }
                        }
                    }

                    if (facturaDeCompra.Vencimientos != null)
                    {
                        foreach (FacturaDeCompraVencimiento facturaDeCompraVencimiento in facturaDeCompra.Vencimientos)
                        {
                            // Due dates in either delete state are skipped; the others are
                            // inserted with key columns taken from each due date object.
                            if (facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                RecFacG2DataBase recFacG2DataBase = this.objectToObjectDataBase(facturaDeCompraVencimiento);
                                recFacG2DataBase.setEMIBCOD(facturaDeCompraVencimiento.Empresa);
                                recFacG2DataBase.setFCGALBFAC(facturaDeCompraVencimiento.TipoDocumento);
                                recFacG2DataBase.setFCGFEC(facturaDeCompraVencimiento.FechaFactura);
                                recFacG2DataBase.setFCGNRO(facturaDeCompraVencimiento.NroFactura);
                                recFacG2DataBase.setPRRCOD(facturaDeCompraVencimiento.CodProveedor);
                                recFacG2DataBase.write();
                            }
                        }
                    }

                    // The commit covers the header, lines and due dates together, so a failure on
                    // any row undoes the whole invoice.
                    getInstance().commitTransaction();

                    // actualizo los PersistenceState del cabezal y los objetos
                    facturaDeCompra.PersistenceState = PersistenceStateEnum.Persistent;

                    if (facturaDeCompra.Lineas != null)
                    {
                        foreach (FacturaDeCompraLinea facturaDeCompraLinea in facturaDeCompra.Lineas)
                        {
                            if (facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDelete &&
                                facturaDeCompraLinea.PersistenceState != PersistenceStateEnum.PendingDeleteIntegrity)
                            {
                                facturaDeCompraLinea.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }

                    // After the commit, only PendingDelete due dates keep their state here. A due
                    // date in PendingDeleteIntegrity, which was not written, is also set to
                    // Persistent.
                    if (facturaDeCompra.Vencimientos != null)
                    {
                        foreach (FacturaDeCompraVencimiento facturaDeCompraVencimiento in facturaDeCompra.Vencimientos)
                        {
                            if (facturaDeCompraVencimiento.PersistenceState != PersistenceStateEnum.PendingDelete)
                            {
                                facturaDeCompraVencimiento.PersistenceState = PersistenceStateEnum.Persistent;
                            }
                        }
                    }
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
            else
                throw new InvalidObjectException(facturaDeCompra.GetBrokenRules());
        }

        /// <summary>
        /// Deletes by key: the full invoice is read first and the result is passed to
        /// deleteFacturaDeCompra. If no invoice matches, the read returns null and the delete fails
        /// on its first property access after beginTransaction. That failure rolls back and turns
        /// into a failed result here, not a success.
        /// </summary>
        public BusinessResult processDeleteFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, String nroFactura, DateTime fechaFactura)
        {
            BusinessResult businessResult = new BusinessResult();
            List<FieldValuePair> pk = new List<FieldValuePair>();
            pk.Add(new FieldValuePair() { Name = "DocumentType", Value = tipoDocumento });
            pk.Add(new FieldValuePair() { Name = "InvoiceNumber", Value = nroFactura });
            // The date goes through DateTime.ToString(), using the current culture's format, while
            // the save paths use FechaFacturaToString, so the same invoice can show a differently
            // formatted date here.
            pk.Add(new FieldValuePair() { Name = "InvoiceDate", Value = fechaFactura.ToString() });
            pk.Add(new FieldValuePair() { Name = "Supplier", Value = codProveedor.ToString() });
            pk.Add(new FieldValuePair() { Name = "Company", Value = codEmpresa });
            try
            {
                this.deleteFacturaDeCompra(this.readFacturaDeCompra(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura));
                businessResult.PrimaryKey.AddRange(pk);
                businessResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessResult.IsSuccess = false;
                businessResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessResult(
                    pk,
                    commonAttributes.Translator.Translate("La factura no se pudo guardar, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    commonAttributes.Translator,
                    e);
            }
            return businessResult;
        }

        /// <summary>
        /// Removes an invoice and its dependents in one transaction, children first: file records,
        /// due dates, lines, then the header, each by the five-part key. Only the key properties of
        /// the argument are used, so an object holding just the key is enough. After the commit the
        /// object is marked PendingDelete.
        /// </summary>
        public void deleteFacturaDeCompra(FacturaDeCompra facturaDeCompra)
        {
            try
            {
                getInstance().beginTransaction();
                // Borro los archivos
                Net07FacturasArchivosDataBaseContainer net07 = new Net07FacturasArchivosDataBaseContainer(dataBaseAccess);
                net07.deleteByFactura(
                    facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura);

                // Borro los vencimientos
                RecFacG2DataBaseContainer recFacDbc = new RecFacG2DataBaseContainer(dataBaseAccess);
                recFacDbc.deleteVencimientosByFactura(
                    facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura);

                // Borro las líneas
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                cosfaolDataBaseContainer.deleteLineasByFactura(
                    facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura);
                // Borro el cabezal
                CosfaocDataBase cosfaocDataBase = new CosfaocDataBase(dataBaseAccess);
                cosfaocDataBase.setEMIBCOD(facturaDeCompra.Empresa);
                cosfaocDataBase.setFCGALBFAC(facturaDeCompra.TipoDocumento);
                cosfaocDataBase.setPRRCOD(facturaDeCompra.CodProveedor);
                cosfaocDataBase.setFCGNRO(facturaDeCompra.NroFactura);
                cosfaocDataBase.setFCGFEC(facturaDeCompra.FechaFactura);
                cosfaocDataBase.delete();
                getInstance().commitTransaction();
                // The state changes only after a successful commit; on failure the object keeps
                // its previous state.
                facturaDeCompra.PersistenceState = PersistenceStateEnum.PendingDelete;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Tries to lock the header row inside a transaction begun here. On success the transaction
        /// is left open and Lock_Taken is returned, so the lock lasts until a later commit or
        /// rollback through getInstance(). On failure the transaction is rolled back, and
        /// existsFacturaDeCompra decides between NoLock_Absent and NoLock_Locked.
        /// </summary>
        public LockingResult lockFacturaDeCompra(FacturaDeCompra facturaDeCompra, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.LockFailed;
            try
            {
                getInstance().beginTransaction();
                CosfaocDataBase cosfaocDataBase = objectToObjectDataBase(facturaDeCompra);
                if (!cosfaocDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsFacturaDeCompra(facturaDeCompra.Empresa, facturaDeCompra.TipoDocumento, facturaDeCompra.CodProveedor, facturaDeCompra.NroFactura, facturaDeCompra.FechaFactura))
                        lockingResult = LockingResult.NoLock_Absent;
                    else
                        lockingResult = LockingResult.NoLock_Locked;
                }
                else
                    lockingResult = LockingResult.Lock_Taken;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains the Oracle resource-busy code
                // ORA-00054 is reported as NoLock_Locked instead of being thrown. Any other
                // OrathorException is wrapped again. PersistenceException has its own earlier
                // catch, so this text match applies only to errors arriving as OrathorException.
                if (oe.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.NoLock_Locked;
                }
                else
                { throw new OrathorException(oe.Message, oe); }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return lockingResult;
        }

        /// <summary>
        /// Maps a header row to a FacturaDeCompra. Only some of the columns written by
        /// objectToObjectDataBase are read here. Properties such as NroDocumento,
        /// FechaContabilizacion, TotalIva and the retention fields are not set from the row, so
        /// they keep FacturaDeCompra's defaults, and those defaults are what a later update writes.
        /// </summary>
        private FacturaDeCompra objectDataBaseToObject(CosfaocDataBase cosfaocDataBase)
        {
            FacturaDeCompra facturaDeCompra = new FacturaDeCompra();

            facturaDeCompra.Empresa = cosfaocDataBase.getEMIBCOD();
            facturaDeCompra.Delegacion = cosfaocDataBase.getFCGDELEMP();
            facturaDeCompra.TipoIva = cosfaocDataBase.getFCGTIPIVA();
            facturaDeCompra.TipoDocumento = cosfaocDataBase.getFCGALBFAC();
            facturaDeCompra.CodProveedor = cosfaocDataBase.getPRRCOD();
            facturaDeCompra.NroFactura = cosfaocDataBase.getFCGNRO();
            facturaDeCompra.FechaFactura = DateUtil.NullValueGenexus;
            // SpecifyKind only relabels the stored value as UTC without converting it, so a stored
            // 00:00 stays 00:00. The assignment just above is overwritten by this one.
            facturaDeCompra.FechaFactura = DateTime.SpecifyKind(cosfaocDataBase.getFCGFEC(), DateTimeKind.Utc);
            facturaDeCompra.TipoFactura = cosfaocDataBase.getFCGCOSTO();
            facturaDeCompra.NIF = cosfaocDataBase.getFCGNIF();
            facturaDeCompra.Direccion = cosfaocDataBase.getFCGDIR();
            facturaDeCompra.CodPostal = cosfaocDataBase.getFCGCP();
            facturaDeCompra.ImporteLegal = cosfaocDataBase.getFCGIMPI();
            facturaDeCompra.FormaPago = cosfaocDataBase.getFCGFPAG();
            facturaDeCompra.MonedaOrigen = cosfaocDataBase.getFCGMONCOD();
            facturaDeCompra.FechaTipoCambio = cosfaocDataBase.getFCGFECTCAM();
            facturaDeCompra.TipoCambio = cosfaocDataBase.getFCGTCAMBIO();
            facturaDeCompra.ImporteOrigen = cosfaocDataBase.getFCGIMPIO();

            // A freshly mapped header is marked Persistent because it matches a stored row.
            facturaDeCompra.PersistenceState = PersistenceStateEnum.Persistent;

            return facturaDeCompra;
        }

        /// <summary>
        /// Adds descriptions through getInstance() lookups. Each lookup is optional: when it
        /// returns null, that description is simply left unset. Order matters once: MonedaLegal
        /// comes from the company lookup and is then used to fetch DescMonedaLegal, so without a
        /// company the legal-currency description is looked up with whatever MonedaLegal already
        /// held.
        /// </summary>
        private void CompletarDatos(FacturaDeCompra facturaDeCompra)
        {
            Moneda moneda = getInstance().readMoneda(facturaDeCompra.MonedaOrigen);
            if (moneda != null)
                facturaDeCompra.DescMonedaOri = moneda.Descripcion;

            EmpresaBCtl empresa = getInstance().readEmpresaBCtlBase(facturaDeCompra.Empresa);
            if (empresa != null)
            {
                // Labels take the form "Name [code]", using the company's EmpCodM code rather than
                // the key stored on the invoice.
                facturaDeCompra.EmpresaFactura = empresa.Denominacion + " [" + empresa.EmpCodM + "]";
                facturaDeCompra.DescEmpresa = empresa.Denominacion;
                facturaDeCompra.MonedaLegal = empresa.MonedaLegal;
            }

            ProveedorBCtl cabezalProveedor = getInstance().readCabezalProveedor(facturaDeCompra.CodProveedor);
            if (cabezalProveedor != null)
            {
                facturaDeCompra.ProveedorNombre = cabezalProveedor.NombreCompleto + " [" + cabezalProveedor.PrrCodM + "]";
                facturaDeCompra.NomProveedor = cabezalProveedor.NombreCompleto;
                // Supplier master values replace the NIF and Direccion read from the header. The
                // postal code goes into CodigoPostal, a different property from the CodPostal that
                // the header mapping fills and objectToObjectDataBase writes.
                facturaDeCompra.NIF = cabezalProveedor.Dni;
                facturaDeCompra.Direccion = cabezalProveedor.Direccion;
                facturaDeCompra.CodigoPostal = cabezalProveedor.CodigoPostal;
                facturaDeCompra.Poblacion = cabezalProveedor.Poblacion;
            }

            FormaDePago formaDePago = getInstance().readFormaDePago(facturaDeCompra.FormaPago);
            if (formaDePago != null)
                facturaDeCompra.DescFormaPago = formaDePago.Descripcion;

            Delegacion delegacion = getInstance().readDelegacion(facturaDeCompra.Empresa, facturaDeCompra.Delegacion);
            if (delegacion != null)
                facturaDeCompra.DescDelegacion = delegacion.Descripcion;

            moneda = getInstance().readMoneda(facturaDeCompra.MonedaLegal);
            if (moneda != null)
                facturaDeCompra.DescMonedaLegal = moneda.Descripcion;

            // The same payment-due-date check as existsFacturaDeCompraVencimientoPago is repeated
            // here, so every enriched invoice carries the ExisteVencimientoPago flag.
            RecFacG2DataBase recFacG2DataBase = new RecFacG2DataBase(dataBaseAccess);
            recFacG2DataBase.setEMIBCOD(facturaDeCompra.Empresa);
            recFacG2DataBase.setFCGALBFAC(facturaDeCompra.TipoDocumento);
            recFacG2DataBase.setPRRCOD(facturaDeCompra.CodProveedor);
            recFacG2DataBase.setFCGNRO(facturaDeCompra.NroFactura);
            recFacG2DataBase.setFCGFEC(facturaDeCompra.FechaFactura);
            facturaDeCompra.ExisteVencimientoPago = recFacG2DataBase.existsVencimientoPago();
        }

        /// <summary>
        /// Builds a header record with every column set from the object, key columns first. The
        /// same full mapping is used for write, update and Lock.
        /// </summary>
        private CosfaocDataBase objectToObjectDataBase(FacturaDeCompra facturaDeCompra)
        {
            CosfaocDataBase cosfaocDataBase = new CosfaocDataBase(dataBaseAccess);
            cosfaocDataBase.setEMIBCOD(facturaDeCompra.Empresa);
            cosfaocDataBase.setFCGALBFAC(facturaDeCompra.TipoDocumento);
            cosfaocDataBase.setPRRCOD(facturaDeCompra.CodProveedor);
            cosfaocDataBase.setFCGNRO(facturaDeCompra.NroFactura);
            cosfaocDataBase.setFCGFEC(facturaDeCompra.FechaFactura);
            cosfaocDataBase.setFCGCOSTO(facturaDeCompra.TipoFactura);
            cosfaocDataBase.setCFCGTIP(facturaDeCompra.TipoTercero);
            cosfaocDataBase.setFCGNIF(facturaDeCompra.NIF);
            cosfaocDataBase.setFCGNOM(facturaDeCompra.NomProveedor);
            cosfaocDataBase.setFCGDIR(facturaDeCompra.Direccion);
            cosfaocDataBase.setFCGCP(facturaDeCompra.CodPostal);
            cosfaocDataBase.setFCGTIPIVA(facturaDeCompra.TipoIva);
            cosfaocDataBase.setFCGIMPI(facturaDeCompra.ImporteLegal);
            cosfaocDataBase.setFCGFPAG(facturaDeCompra.FormaPago);
            cosfaocDataBase.setFCGNROD(facturaDeCompra.NroDocumento);
            cosfaocDataBase.setFCGFECC(facturaDeCompra.FechaContabilizacion);
            cosfaocDataBase.setFCGPORR(facturaDeCompra.PorcRetencionTotal);
            cosfaocDataBase.setFCGRETS(facturaDeCompra.CodRetencionTotal);
            cosfaocDataBase.setFCGFPRET(facturaDeCompra.FormaPagoRetencion);
            cosfaocDataBase.setFCGULTREC(facturaDeCompra.UltimoRecibo);
            cosfaocDataBase.setRETECOD(facturaDeCompra.CodRetencion);
            cosfaocDataBase.setRETEPOR(facturaDeCompra.PorcRetencion);
            cosfaocDataBase.setRETEPROV(facturaDeCompra.CodProvinciaRetencion);
            cosfaocDataBase.setFCGULTLIN(facturaDeCompra.UltimaLinea);
            cosfaocDataBase.setFCGDESCUA(facturaDeCompra.Descuadre);
            cosfaocDataBase.setFCGTOTIVA(facturaDeCompra.TotalIva);
            cosfaocDataBase.setFCGRETPROM(facturaDeCompra.CodRetencionPromocion);
            cosfaocDataBase.setFCGRETPOR(facturaDeCompra.PorcRetencionPromocion);
            cosfaocDataBase.setFCGFALBCON(facturaDeCompra.FechaContabilizacionAlbaran);
            cosfaocDataBase.setFCGSERRET(facturaDeCompra.SerieDocRetencion);
            cosfaocDataBase.setFCGNRORET(facturaDeCompra.NroDocRetencion);
            cosfaocDataBase.setFCGMONCOD(facturaDeCompra.MonedaOrigen);
            cosfaocDataBase.setFCGFECTCAM(facturaDeCompra.FechaTipoCambio);
            cosfaocDataBase.setFCGTCAMBIO(facturaDeCompra.TipoCambio);
            cosfaocDataBase.setFCGIMPIO(facturaDeCompra.ImporteOrigen);
            cosfaocDataBase.setFCGDELEMP(facturaDeCompra.Delegacion);
            return cosfaocDataBase;
        }

        #endregion

        #region Facturas de Compra Globales y Detalladas

        /// <summary>
        /// The basic filter query is limited to rows records. The document-type filter is passed in
        /// by each caller ("O" or "AO").
        /// </summary>
        private CosfaocDataBaseContainer getCosfaocDataBaseContainer(string empresas, string proveedores, string nroFactura, String tipoFactura, DateTime fechaDesde, DateTime fechaHasta, int rows)
        {
            CosfaocDataBaseContainer cosfaocDbc = new CosfaocDataBaseContainer(dataBaseAccess);
            //                                        (Empresa, Proveedor, NroFactura, TipoFactura, FechaDesde, FechaHasta, Registros)
            cosfaocDbc.readByFilter(empresas, proveedores, nroFactura, tipoFactura, fechaDesde, fechaHasta, rows);
            return cosfaocDbc;
        }

        /// <summary>
        /// Paginated query with no currency or user filter: it passes empty strings and false for
        /// both permission flags.
        /// </summary>
        private CosfaocDataBaseContainer getCosfaocDataBaseContainer(string empresas, string proveedores, string nroFactura, String tipoFactura, DateTime fechaDesde, DateTime fechaHasta, int rows, int begin, int end)
        {
            CosfaocDataBaseContainer cosfaocDbc = new CosfaocDataBaseContainer(dataBaseAccess);
            cosfaocDbc.readByFilterFacturasPagination(empresas, proveedores, nroFactura, tipoFactura, fechaDesde, fechaHasta, rows, begin, end, String.Empty, String.Empty, false, false);
            return cosfaocDbc;
        }

        /// <summary>
        /// Paginated query that also honors the active user's permissions.
        /// </summary>
        private CosfaocDataBaseContainer getCosfaocDataBaseContainer(string empresas, string proveedores, string nroFactura, String tipoFactura, DateTime fechaDesde, DateTime fechaHasta, int rows, int begin, int end, string moneda, string codUsuActivo)
        {
            CosfaocDataBaseContainer cosfaocDbc = new CosfaocDataBaseContainer(dataBaseAccess);
            UserSg1DataBaseContainer userSg1Dbc = new UserSg1DataBaseContainer(dataBaseAccess);
            UserSg4DataBaseContainer userSg4Dbc = new UserSg4DataBaseContainer(dataBaseAccess);
            userSg1Dbc.readByFilter(codUsuActivo, String.Empty);
            userSg4Dbc.readByUsuario(codUsuActivo);
            // Each flag is true when the user has at least one company permission row or work
            // permission row. The persistence query receives both flags together with the user
            // code.
            Boolean bPermisoEmpresas = userSg1Dbc.Count > 0;
            Boolean bPermisoObras = userSg4Dbc.Count > 0;
            cosfaocDbc.readByFilterFacturasPagination(empresas, proveedores, nroFactura, tipoFactura, fechaDesde, fechaHasta,
                rows, begin, end, moneda, codUsuActivo, bPermisoEmpresas, bPermisoObras);
            return cosfaocDbc;
        }

        /// <summary>
        /// Returns only a count: Count holds the number of matching headers and Objects is left
        /// empty.
        /// </summary>
        public BusinessReadResult<FacturaDeCompra> processCountFacturasDeCompraByFilter(string codEmpresa, string codProveedor, string nroFactura, DateTime fechaDesde, DateTime fechaHasta, string codMoneda, string tipoDocumento)
        {
            BusinessReadResult<FacturaDeCompra> businessReadResult;
            try
            {
                int c = countFacturasDeCompraByFilter(codEmpresa, codProveedor, nroFactura, fechaDesde, fechaHasta, codMoneda, tipoDocumento);
                // Any failure, including an OrathorException from the count, becomes a read result
                // built by the helper rather than a thrown exception.
                businessReadResult = new BusinessReadResult<FacturaDeCompra>();
                businessReadResult.Count = c;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessReadResult(
                    commonAttributes.Translator.Translate("Las facturas no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                   e);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Cuenta la cantidad de registros (cabezales de facturas de compra) que se devolverían
        /// según criterio de la búsqueda.
        /// </summary>
        private int countFacturasDeCompraByFilter(string codEmpresa, string codProveedor, string nroFactura, DateTime fechaDesde, DateTime fechaHasta, string codMoneda, string tipoDocumento)
        {
            try
            {
                CosfaocDataBaseContainer cosfaocDataBaseContainer = new CosfaocDataBaseContainer(dataBaseAccess);
                return cosfaocDataBaseContainer.countByFilter(codEmpresa, codProveedor, nroFactura, fechaDesde, fechaHasta, codMoneda, tipoDocumento);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Count here is the number of headers on the requested page, not the total number of
        /// matches. processCountFacturasDeCompraByFilter gives the total.
        /// </summary>
        public BusinessReadResult<FacturaDeCompra> processReadFacturasDeCompraCabByFilterPagination(
            string codEmpresa, string codProveedor, string nroFactura, DateTime fechaDesde, DateTime fechaHasta, string codMoneda,
            string codUsuario, string tipoDocumento, int begin, int end)
        {
            BusinessReadResult<FacturaDeCompra> businessReadResult;

            try
            {

                BusinessContainer<FacturaDeCompra> facturasDeCompraCab = readFacturasDeCompraCabByFilterPagination(codEmpresa, codProveedor, nroFactura, fechaDesde, fechaHasta, codMoneda, codUsuario, tipoDocumento, begin, end);
                businessReadResult = new BusinessReadResult<FacturaDeCompra>();
                businessReadResult.Count = facturasDeCompraCab.Count;
                foreach (FacturaDeCompra facturaDeCompra in facturasDeCompraCab)
                {
                    businessReadResult.Objects.Add(facturaDeCompra);
                }
                businessReadResult.IsSuccess = true;
            }
            catch (Exception e)
            {
                businessReadResult = BusinessResultHelper<FacturaDeCompra>.GetBusinessReadResult(
                    commonAttributes.Translator.Translate("Las facturas no pudieron leerse, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    e);
            }
            return businessReadResult;
        }

        /// <summary>
        /// Returns headers only, each enriched through CompletarDatos; lines, due dates and files
        /// are not loaded.
        /// </summary>
        private BusinessContainer<FacturaDeCompra> readFacturasDeCompraCabByFilterPagination(
            string codEmpresa, string codProveedor, string nroFactura, DateTime fechaDesde, DateTime fechaHasta, string codMoneda,
            string codUsuario, string tipoDocumento, int begin, int end)
        {
            try
            {

                CosfaocDataBaseContainer cosfaocDataBaseContainer = new CosfaocDataBaseContainer(dataBaseAccess);
                cosfaocDataBaseContainer.readCabByFilterPagination(codEmpresa, codProveedor, nroFactura, fechaDesde, fechaHasta, codMoneda, codUsuario, tipoDocumento, begin, end);

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                IEnumerator enumerator = cosfaocDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    FacturaDeCompra factura = objectDataBaseToObject((CosfaocDataBase)enumerator.Current);
                    CompletarDatos(factura);
                    coleccion.Add(factura);
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Uses the "O" document-type filter and loads each header in full: enrichment, lines with
        /// their tax descriptions, due dates and files. Each returned invoice therefore costs
        /// several extra queries.
        /// </summary>
        public BusinessContainer<FacturaDeCompra> readFacturasDeCompraGlobales(string codEmpresas, string codProveedores, String nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros)
        {
            try
            {
                CosfaocDataBaseContainer cosfaocDbc = getCosfaocDataBaseContainer(codEmpresas, codProveedores, nroFactura, "O", fechaDesde, fechaHasta, registros);

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                IEnumerator enumerator = cosfaocDbc.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaocDataBase cosfaocDataBase = (CosfaocDataBase)enumerator.Current;
                    FacturaDeCompra facturaCompra = new FacturaDeCompra();
                    facturaCompra = this.objectDataBaseToObject(cosfaocDataBase);
                    CompletarDatos(facturaCompra);
                    facturaCompra.Lineas = readFacturaDeCompraLineas(facturaCompra);
                    facturaCompra.Vencimientos = readFacturaDeCompraVencimientos(facturaCompra);
                    facturaCompra.ArchivosFactura = getInstance().readArchivoFacturas(facturaCompra.Empresa, facturaCompra.TipoDocumento, facturaCompra.CodProveedor, facturaCompra.NroFactura, facturaCompra.FechaFactura);
                    coleccion.Add(facturaCompra);
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts with the "O" filter through the single-record class's countByFilter, with no row
        /// limit.
        /// </summary>
        public int countFacturasCompraGlobales(string codEmpresas, string codProveedores, string nroFactura, DateTime fechaDesde, DateTime fechaHasta)
        {
            try
            {
                CosfaocDataBase cosfaocDbc = new CosfaocDataBase(dataBaseAccess);
                return cosfaocDbc.countByFilter(codEmpresas, codProveedores, nroFactura, "O", fechaDesde, fechaHasta);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Paginated version of readFacturasDeCompraGlobales, with the same full load per invoice.
        /// </summary>
        public BusinessContainer<FacturaDeCompra> readFacturasCompraGlobalesPagination(string empresas, string proveedores, string nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end)
        {
            try
            {
                CosfaocDataBaseContainer cosfaocDbc = getCosfaocDataBaseContainer(empresas, proveedores, nroFactura, "O", fechaDesde, fechaHasta, registros, begin, end);

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                IEnumerator enumerator = cosfaocDbc.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaocDataBase cosfaocDataBase = (CosfaocDataBase)enumerator.Current;
                    FacturaDeCompra facturaCompra = new FacturaDeCompra();
                    facturaCompra = this.objectDataBaseToObject(cosfaocDataBase);
                    CompletarDatos(facturaCompra);
                    facturaCompra.Lineas = readFacturaDeCompraLineas(facturaCompra);
                    facturaCompra.Vencimientos = readFacturaDeCompraVencimientos(facturaCompra);
                    facturaCompra.ArchivosFactura = getInstance().readArchivoFacturas(facturaCompra.Empresa, facturaCompra.TipoDocumento, facturaCompra.CodProveedor, facturaCompra.NroFactura, facturaCompra.FechaFactura);
                    coleccion.Add(facturaCompra);
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Permission-aware page of "O" headers, enriched but without lines, due dates or files.
        /// </summary>
        public BusinessContainer<FacturaDeCompra> readCabezalFacturasCompraGlobalesPagination(string empresas, string proveedores, string nroFactura, string moneda, DateTime fechaDesde, DateTime fechaHasta, int registros, int begin, int end, string codUsuActivo)
        {
            try
            {
                CosfaocDataBaseContainer cosfaocDbc = getCosfaocDataBaseContainer(empresas, proveedores, nroFactura, "O", fechaDesde, fechaHasta, registros, begin, end, moneda, codUsuActivo);

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                IEnumerator enumerator = cosfaocDbc.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaocDataBase cosfaocDataBase = (CosfaocDataBase)enumerator.Current;
                    FacturaDeCompra facturaCompra = this.objectDataBaseToObject(cosfaocDataBase);
                    CompletarDatos(facturaCompra);
                    coleccion.Add(facturaCompra);
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Fills TipoCambio, FechaTipoCambio and ImporteLegal from ImporteOrigen. It returns false
        /// and adds an error under "TipoCambio" when there is no source currency or no exchange
        /// rate is found. When both currencies match, the rate is 1, the rate date is the invoice
        /// date, and the legal amount equals the source amount.
        /// </summary>
        public Boolean ObtenerImporteTipoCambioFactura(FacturaDeCompra factura)
        {
            Boolean bRes = true;

            try
            {
                // A blank or whitespace-only MonedaOrigen takes the "no source currency" branch. A
                // null one would throw on Trim, and that exception is wrapped as OrathorException.
                if (!factura.MonedaOrigen.Trim().Equals(String.Empty))
                {
                    if (factura.MonedaLegal.Equals(factura.MonedaOrigen))
                    {
                        factura.TipoCambio = 1;
                        factura.FechaTipoCambio = factura.FechaFactura;
                        factura.ImporteLegal = factura.ImporteOrigen;
                    }
                    else
                    {
                        // The lookup uses the invoice date. With no error, ImporteLegal is the
                        // product rounded to 2 places with Math.Round's default banker's rounding.
                        // For example, 250.00 × 1.0837 = 270.925, which rounds to 270.92.
                        TipoCambio tipoCambio = getInstance().getTipoDeCambio(factura.MonedaOrigen, factura.MonedaLegal, factura.FechaFactura);
                        if (tipoCambio.Error.Equals(string.Empty))
                        {
                            factura.FechaTipoCambio = tipoCambio.FechaCotizacion;
                            factura.TipoCambio = tipoCambio.Valor;
                            factura.ImporteLegal = Math.Round((factura.ImporteOrigen * factura.TipoCambio), 2);
                        }
                        else
                        {
                            // On a failed lookup the rate and legal amount are zeroed and the rate
                            // date becomes the local DateTime.Today, so these fields always
                            // change, even on failure.
                            factura.FechaTipoCambio = DateTime.Today;
                            factura.TipoCambio = 0;
                            factura.ImporteLegal = 0;

                            factura.AddExternalError("TipoCambio", "No se pudo obtener el tipo de cambio. " + tipoCambio.Error);
                            bRes = false;
                        }
                    }
                }
                else
                {
                    factura.AddExternalError("TipoCambio", "No se ingresó moneda origen");
                    bRes = false;
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
            return bRes;
        }

        /// <summary>
        /// Counts by running the full report read with -1 for both bounds, so a count costs as much
        /// as reading every matching invoice, including its enrichment.
        /// </summary>
        public int countInfFacturasDeCompra(string empresa, string proveedor, string moneda, string codUsuario, DateTime fechaDesde, DateTime fechaHasta)
        {
            BusinessContainer<FacturaDeCompra> lista = new BusinessContainer<FacturaDeCompra>();
            lista = this.readInfFacturasDeCompra(empresa, proveedor, moneda, codUsuario, fechaDesde, fechaHasta, -1, -1);
            return lista.Count;
        }

        /// <summary>
        /// Report query. It turns optional company, supplier and currency filters into quoted,
        /// comma-separated code lists, narrowed by the user's company permissions. It then reads
        /// matching headers and, if the user has work permissions, keeps only invoices with a line
        /// on a permitted work. When a filter was given but matched nothing, no invoice query runs
        /// and an empty collection is returned.
        /// </summary>
        public BusinessContainer<FacturaDeCompra> readInfFacturasDeCompra(string empresa, string proveedor, string moneda, string codUsuario, DateTime fechaDesde, DateTime fechaHasta, int begin, int end)
        {
            try
            {

                EmpresasDataBaseContainer empresasDbc = new EmpresasDataBaseContainer(dataBaseAccess);
                ReProDataBaseContainer reProDbc = new ReProDataBaseContainer(dataBaseAccess);
                GMonedasDataBaseContainer monedasDbc = new GMonedasDataBaseContainer(dataBaseAccess);
                Boolean bFiltrosCorrectos = true;

                UserSg1DataBaseContainer rs1 = new UserSg1DataBaseContainer(dataBaseAccess);
                // The user's company permission codes are collected first; they narrow both the
                // filtered and the unfiltered company list.
                rs1.readByDesc(codUsuario, string.Empty, 0);

                List<String> empRs1 = new List<string>();
                foreach (UserSg1DataBase item in rs1)
                {
                    empRs1.Add(item.getUSEMPCOD());
                }

                String empresaWhere = string.Empty;
                // With a company filter, matching companies are found through
                // readByFilter(empresa, empresa). If the user has company permissions, only
                // permitted ones are kept. For example, if the filter matches 01 and 02 and the
                // user may see only 02, the list becomes "'02'". If nothing matches or nothing is
                // left, bFiltrosCorrectos is set to false.
                if (!empresa.Equals(string.Empty))
                {
                    empresasDbc.readByFilter(empresa, empresa);
                    if (empresasDbc.Count > 0)
                    {
                        foreach (EmpresasDataBase item in empresasDbc)
                        {
                            if (empRs1.Count > 0)
                            {
                                if (empRs1.Contains(item.getEMIBCOD()))
                                {
                                    if (empresaWhere.Equals(string.Empty))
                                        empresaWhere = "'" + item.getEMIBCOD() + "'";
                                    else
                                        empresaWhere += ", '" + item.getEMIBCOD() + "'";
                                }
                            }
                            else
                            {
                                if (empresaWhere.Equals(string.Empty))
                                    empresaWhere = "'" + item.getEMIBCOD() + "'";
                                else
                                    empresaWhere += ", '" + item.getEMIBCOD() + "'";
                            }
                        }
                        if (empresaWhere.Equals(string.Empty))
                            bFiltrosCorrectos = false;
                    }
                    else
                        bFiltrosCorrectos = false;
                }
                else
                {
                    // Without a company filter, the list is the user's permitted companies; it is
                    // empty when the user has no company permission rows.
                    foreach (string item in empRs1)
                    {
                        if (empresaWhere.Equals(string.Empty))
                            empresaWhere = "'" + item + "'";
                        else
                            empresaWhere += ", '" + item + "'";
                    }
                }


                String proveedorWhere = string.Empty;
                // Supplier codes are integers but are quoted like strings, for example "'15',
                // '27'". An unmatched supplier filter also sets bFiltrosCorrectos to false.
                if (!proveedor.Equals(string.Empty))
                {
                    reProDbc.readByFilter(proveedor, proveedor);
                    if (reProDbc.Count > 0)
                    {
                        foreach (ReProDataBase item in reProDbc)
                        {
                            if (proveedorWhere.Equals(string.Empty))
                                proveedorWhere = "'" + item.getPRRCOD().ToString() + "'";
                            else
                                proveedorWhere += ", '" + item.getPRRCOD().ToString() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                String monedaWhere = string.Empty;
                // Currency codes follow the same quoted-list pattern; a filter matching no
                // currency blocks the query.
                if (!moneda.Equals(string.Empty))
                {
                    monedasDbc.readByFilter(moneda, moneda);
                    if (monedasDbc.Count > 0)
                    {
                        foreach (GMonedasDataBase item in monedasDbc)
                        {
                            if (monedaWhere.Equals(string.Empty))
                                monedaWhere = "'" + item.getMonCod() + "'";
                            else
                                monedaWhere += ", '" + item.getMonCod() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                // The user's work permission codes decide below whether invoices are filtered by
                // their lines.
                UserSg4DataBaseContainer rs4 = new UserSg4DataBaseContainer(dataBaseAccess);
                rs4.readByDesc(codUsuario, string.Empty, 0);

                List<String> obrasRs4 = new List<string>();
                foreach (UserSg4DataBase item in rs4)
                {
                    obrasRs4.Add(item.getUsObraCod());
                }

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                if (bFiltrosCorrectos)
                {
                    CosfaocDataBaseContainer cosfaocDbc = new CosfaocDataBaseContainer(dataBaseAccess);
                    cosfaocDbc.readByFilterInformeFacturas(empresaWhere, proveedorWhere, monedaWhere, fechaDesde, fechaHasta, begin, end);
                    IEnumerator enumerator = cosfaocDbc.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        CosfaocDataBase cosfaocDataBase = (CosfaocDataBase)enumerator.Current;
                        FacturaDeCompra facturaCompra = new FacturaDeCompra();
                        facturaCompra = this.objectDataBaseToObject(cosfaocDataBase);
                        // With work permissions, an invoice is kept only when at least one line is
                        // charged to a permitted work. The lines read for this check stay on the
                        // invoice. This filter runs after the query's begin/end window, so a page
                        // can hold fewer invoices than requested.
                        if (obrasRs4.Count > 0)
                        {
                            facturaCompra.Lineas = readFacturaDeCompraLineas(facturaCompra);
                            foreach (FacturaDeCompraLinea item in facturaCompra.Lineas)
                            {
                                if (obrasRs4.Contains(item.Obra))
                                {
                                    CompletarDatos(facturaCompra);
                                    coleccion.Add(facturaCompra);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Without work permissions, every queried invoice is enriched and
                            // kept, and its lines are not loaded.
                            CompletarDatos(facturaCompra);
                            coleccion.Add(facturaCompra);
                        }
                    }
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

        }

        /// <summary>
        /// Uses the "AO" document-type filter and returns enriched headers only, without lines, due
        /// dates or files.
        /// </summary>
        public BusinessContainer<FacturaDeCompra> readFacturasDeCompraDetalladas(string codEmpresas, string codProveedores, String nroFactura, DateTime fechaDesde, DateTime fechaHasta, int registros)
        {
            try
            {
                CosfaocDataBaseContainer cosfaocDbc = getCosfaocDataBaseContainer(codEmpresas, codProveedores, nroFactura, "AO", fechaDesde, fechaHasta, registros);

                BusinessContainer<FacturaDeCompra> coleccion = new BusinessContainer<FacturaDeCompra>();
                IEnumerator enumerator = cosfaocDbc.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaocDataBase cosfaocDataBase = (CosfaocDataBase)enumerator.Current;
                    FacturaDeCompra facturaCompra = new FacturaDeCompra();
                    facturaCompra = this.objectDataBaseToObject(cosfaocDataBase);
                    CompletarDatos(facturaCompra);
                    coleccion.Add(facturaCompra);
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
        #endregion

        #region LíneaFacturaDeCompra


        /// <summary>
        /// Returns a bare line object with no key or state set here.
        /// </summary>
        public FacturaDeCompraLinea createFacturaDeCompraLinea()
        {
            return new FacturaDeCompraLinea();
        }

        /// <summary>
        /// A line is addressed by the invoice's five-part key plus FCGLCON, the line counter;
        /// lockFacturaDeCompraLinea uses this to tell an absent line from a locked one.
        /// </summary>
        public bool existsFacturaDeCompraLinea(FacturaDeCompra factura, int contadorLinea)
        {
            try
            {
                CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(this.dataBaseAccess);
                cosfaolDataBase.setEMIBCOD(factura.Empresa);
                cosfaolDataBase.setFCGALBFAC(factura.TipoDocumento);
                cosfaolDataBase.setPRRCOD(factura.CodProveedor);
                cosfaolDataBase.setFCGNRO(factura.NroFactura);
                cosfaolDataBase.setFCGFEC(factura.FechaFactura);
                cosfaolDataBase.setFCGLCON(contadorLinea);

                return cosfaolDataBase.exists();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when the line is not found. The line is mapped but not enriched, so
        /// DescCodIva stays unset, unlike lines from readFacturaDeCompraLineas.
        /// </summary>
        public FacturaDeCompraLinea readFacturaDeCompraLinea(string empresa, string tipodoc, int codprov, String nrofactura, DateTime fechafactura, int codlinea)
        {
            try
            {
                CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(dataBaseAccess);
                cosfaolDataBase.setEMIBCOD(empresa);
                cosfaolDataBase.setFCGALBFAC(tipodoc);
                cosfaolDataBase.setPRRCOD(codprov);
                cosfaolDataBase.setFCGNRO(nrofactura);
                cosfaolDataBase.setFCGFEC(fechafactura);
                cosfaolDataBase.setFCGLCON(codlinea);
                if (!cosfaolDataBase.read()) return null;

                FacturaDeCompraLinea lineaFacturaDeCompra = objectDataBaseToObject(cosfaolDataBase);

                return lineaFacturaDeCompra;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Takes the key from an invoice object and forwards it to the explicit-key overload.
        /// </summary>
        public FacturaDeCompraLinea readFacturaDeCompraLinea(FacturaDeCompra factura, int codlinea)
        {
            return readFacturaDeCompraLinea(factura.Empresa, factura.TipoDocumento, factura.CodProveedor, factura.NroFactura, factura.FechaFactura, codlinea);
        }

        /// <summary>
        /// Reads all lines of one invoice, maps each one and adds its tax-type description through
        /// CompletarDatosLineaFactura.
        /// </summary>
        public BusinessContainer<FacturaDeCompraLinea> readFacturaDeCompraLineas(FacturaDeCompra factura)
        {
            try
            {
                // lo returnaré. lo lleno de los elementos que voy obteniendo
                BusinessContainer<FacturaDeCompraLinea> travel_allFacturaDeCompraLinea = new BusinessContainer<FacturaDeCompraLinea>();
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                // le asigno el criterio y los returno
                cosfaolDataBaseContainer.readLineasByFactura(factura.Empresa, factura.TipoDocumento, factura.CodProveedor, factura.NroFactura, factura.FechaFactura);
                // las inserto en el contenedor de retorno
                foreach (CosfaolDataBase cosfaolDataBase in cosfaolDataBaseContainer)
                {
                    FacturaDeCompraLinea lineaFacturaDeCompra = new FacturaDeCompraLinea();
                    lineaFacturaDeCompra = objectDataBaseToObject(cosfaolDataBase);

                    CompletarDatosLineaFactura(lineaFacturaDeCompra);

                    travel_allFacturaDeCompraLinea.Add(lineaFacturaDeCompra);
                }
                return travel_allFacturaDeCompraLinea;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Lines selected by promotion and date are mapped only; no tax description is added.
        /// </summary>
        public BusinessContainer<FacturaDeCompraLinea> readLineasFacturaByPromocion(String promocion, DateTime fecha)
        {
            try
            {
                // lo returnaré. lo lleno de los elementos que voy obteniendo
                BusinessContainer<FacturaDeCompraLinea> travel_allFacturaDeCompraLinea = new BusinessContainer<FacturaDeCompraLinea>();
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                // le asigno el criterio y los returno
                cosfaolDataBaseContainer.readLineasByPromocion(promocion, fecha);
                // las inserto en el contenedor de retorno
                IEnumerator enumerator = cosfaolDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaolDataBase cosfaolDataBase = (CosfaolDataBase)enumerator.Current;
                    FacturaDeCompraLinea lineaFacturaDeCompra = new FacturaDeCompraLinea();
                    lineaFacturaDeCompra = objectDataBaseToObject(cosfaolDataBase);
                    travel_allFacturaDeCompraLinea.Add(lineaFacturaDeCompra);
                }
                return travel_allFacturaDeCompraLinea;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns whatever rows the persistence query yields for the work and unit code, mapped to
        /// line objects without enrichment.
        /// </summary>
        public BusinessContainer<FacturaDeCompraLinea> getCostoUnitarioUltimaCompra(String sObra, String sUnitario)
        {
            try
            {
                // lo returnaré. lo lleno de los elementos que voy obteniendo
                BusinessContainer<FacturaDeCompraLinea> travel_allFacturaDeCompraLinea = new BusinessContainer<FacturaDeCompraLinea>();
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                // le asigno el criterio y los returno
                cosfaolDataBaseContainer.getCostoUnitarioUltimaCompra(sObra, sUnitario);
                // las inserto en el contenedor de retorno
                IEnumerator enumerator = cosfaolDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaolDataBase cosfaolDataBase = (CosfaolDataBase)enumerator.Current;
                    FacturaDeCompraLinea lineaFacturaDeCompra = new FacturaDeCompraLinea();
                    lineaFacturaDeCompra = objectDataBaseToObject(cosfaolDataBase);
                    travel_allFacturaDeCompraLinea.Add(lineaFacturaDeCompra);
                }
                return travel_allFacturaDeCompraLinea;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Line-level cost query by work, budget type, chapter, decomposed item, date range and
        /// cost type; rows are mapped without enrichment.
        /// </summary>
        public BusinessContainer<FacturaDeCompraLinea> readCostoFacturasCompra(String sObrCod, String sTPreCod, String sCapCod, String sDesCod, DateTime fechaIni, DateTime fechaFin, String tipoCosto)
        {
            try
            {
                // lo returnaré. lo lleno de los elementos que voy obteniendo
                BusinessContainer<FacturaDeCompraLinea> travel_allFacturaDeCompraLinea = new BusinessContainer<FacturaDeCompraLinea>();
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                // le asigno el criterio y los returno
                cosfaolDataBaseContainer.readCostoFacturasCompra(sObrCod, sTPreCod, sCapCod, sDesCod, fechaIni, fechaFin, tipoCosto);
                // las inserto en el contenedor de retorno
                IEnumerator enumerator = cosfaolDataBaseContainer.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    CosfaolDataBase cosfaolDataBase = (CosfaolDataBase)enumerator.Current;
                    FacturaDeCompraLinea lineaFacturaDeCompra = new FacturaDeCompraLinea();
                    lineaFacturaDeCompra = objectDataBaseToObject(cosfaolDataBase);
                    travel_allFacturaDeCompraLinea.Add(lineaFacturaDeCompra);
                }
                return travel_allFacturaDeCompraLinea;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the persistence layer's total directly. It has no try/catch, so persistence
        /// exceptions reach the caller unwrapped.
        /// </summary>
        public decimal readCostoFacturasCompra(String sObrCod, String sTPreCod, DateTime fechaIni, DateTime fechaFin, String tipoCosto)
        {
            CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
            return cosfaolDataBaseContainer.readCostoFacturasCompra(sObrCod, sTPreCod, fechaIni, fechaFin, tipoCosto);
        }

        /// <summary>
        /// Adds up FCGLBASI over the rows of the structure-cost query. For example, two rows of
        /// 100.50 and 20.25 give 120.75, and no rows give 0. Exceptions are not wrapped here.
        /// </summary>
        public decimal getGastoEstructN2FacturasCompra(String codN1, String codN2, DateTime fechaIni, DateTime fechaFin)
        {
            Decimal res = new Decimal(0);

            // objeto para el acceso a la capa de datos
            CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
            // le asigno el criterio y los returno
            cosfaolDataBaseContainer.readCostoEstructuraN2(codN1, codN2, fechaIni, fechaFin);

            foreach (CosfaolDataBase cosfaolDataBase in cosfaolDataBaseContainer)
            {
                res += cosfaolDataBase.getFCGLBASI();
            }

            return res;
        }

        /// <summary>
        /// Adds line errors for charging rules and returns the line's IsValid. Lines in either
        /// delete state skip all checks.
        /// </summary>
        public bool isValidFacturaDeCompraLinea(FacturaDeCompraLinea linea)
        {
            #region Validaciones de imputación

            if (!(linea.PersistenceState == PersistenceStateEnum.PendingDelete || linea.PersistenceState == PersistenceStateEnum.PendingDeleteIntegrity))
            {
                // Charging to a warehouse excludes charging to a work. A non-blank Almacen
                // together with any non-blank Obra, Capitulo, Descompuesto or Unitario, or
                // Contrato > 0, adds an error with an empty field key. Whitespace-only values
                // count as blank.
                if (linea.Almacen != null && linea.Almacen.Trim() != string.Empty)
                {
                    if ((linea.Obra != null && linea.Obra.Trim() != string.Empty) ||
                        (linea.Capitulo != null && linea.Capitulo.Trim() != string.Empty) ||
                        (linea.Descompuesto != null && linea.Descompuesto.Trim() != string.Empty) ||
                        linea.Contrato > 0 ||
                        (linea.Unitario != null && linea.Unitario.Trim() != string.Empty))
                    {
                        linea.AddExternalError(String.Empty, "Error en la imputación de costo, la asignación al almacén u obra es excluyente");
                    }
                }

                if (linea.Obra != null && !linea.Obra.Trim().Equals(string.Empty))
                {
                    // Work rules are checked only when the work exists. The budget from
                    // readObraPres is used without a null check, and this method has no try, so
                    // its exceptions reach isValidFacturaDeCompra and the save paths before any
                    // transaction begins.
                    Obra objObra = getInstance().readObraOrathor(linea.Obra);
                    if (objObra != null)
                    {
                        Presupuesto objPresupuesto = getInstance().readObraPres(linea.Obra);

                        // The work's budget type and the line's chapter, decomposed item, contract
                        // and unit are checked together. On failure, the work's Error text is
                        // added under "Obra".
                        if (!getInstance().validarImputacionObra(objObra, objPresupuesto.TPreCod, linea.Capitulo, linea.Descompuesto, linea.Contrato, linea.Unitario))
                        {
                            linea.AddExternalError("Obra", objObra.Error);
                        }
                    }
                }
            }

            #endregion

            return linea.IsValid();
        }

        /// <summary>
        /// Updates one line in its own transaction. If validation fails, it returns without writing
        /// and without throwing, so the caller must check the line's errors to know nothing was
        /// saved.
        /// </summary>
        public void updateFacturaDeCompraLinea(FacturaDeCompraLinea linea)
        {
            if (this.isValidFacturaDeCompraLinea(linea))
            {
                try
                {
                    getInstance().beginTransaction();
                    CosfaolDataBase cosfaolDataBase = objectToObjectDataBase(linea);
                    cosfaolDataBase.update();
                    getInstance().commitTransaction();
                }
                catch (PersistenceException pe)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pe.Message, pe);
                }
                catch (Exception e)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(e.Message, e);
                }
            }
        }

        /// <summary>
        /// Deletes one line by its key in its own transaction, without validation.
        /// </summary>
        public void deleteFacturaDeCompraLinea(FacturaDeCompraLinea linea)
        {
            try
            {
                getInstance().beginTransaction();
                CosfaolDataBase cosfaolDataBase = objectToObjectDataBase(linea);
                cosfaolDataBase.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same locking scheme as lockFacturaDeCompra. The lock uses the line's own key fields,
        /// while the absence check uses the invoice's key plus linea.CodLinea. On success the
        /// transaction stays open to hold the lock.
        /// </summary>
        public LockingResult lockFacturaDeCompraLinea(FacturaDeCompra factura, FacturaDeCompraLinea linea, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.LockFailed;
            try
            {
                getInstance().beginTransaction();
                CosfaolDataBase cosfaolDataBase = this.objectToObjectDataBase(linea);
                if (!cosfaolDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsFacturaDeCompraLinea(factura, linea.CodLinea))
                        lockingResult = LockingResult.NoLock_Absent;
                    else
                        lockingResult = LockingResult.NoLock_Locked;
                }
                else
                    lockingResult = LockingResult.Lock_Taken;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                if (oe.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.NoLock_Locked;
                }
                else
                { throw new OrathorException(oe.Message, oe); }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lockingResult;
        }

        /// <summary>
        /// Maps every line column, including the work charging fields used by
        /// isValidFacturaDeCompraLinea. The invoice date gets the same UTC relabeling as the
        /// header, and the line is marked Persistent.
        /// </summary>
        private FacturaDeCompraLinea objectDataBaseToObject(CosfaolDataBase cosfaolDataBase)
        {
            FacturaDeCompraLinea lineaFacturaDeCompra = new FacturaDeCompraLinea();

            lineaFacturaDeCompra.Empresa = cosfaolDataBase.getEMIBCOD();
            lineaFacturaDeCompra.TipoDocumento = cosfaolDataBase.getFCGALBFAC();
            lineaFacturaDeCompra.CodProveedor = cosfaolDataBase.getPRRCOD();
            lineaFacturaDeCompra.NroFactura = cosfaolDataBase.getFCGNRO();
            lineaFacturaDeCompra.FechaFactura = DateUtil.NullValueGenexus;
            lineaFacturaDeCompra.FechaFactura = DateTime.SpecifyKind(cosfaolDataBase.getFCGFEC(), DateTimeKind.Utc);
            lineaFacturaDeCompra.CodLinea = cosfaolDataBase.getFCGLCON();
            lineaFacturaDeCompra.TipoRetencion = cosfaolDataBase.getFCGLTIPR();
            lineaFacturaDeCompra.Promocion = cosfaolDataBase.getFCGLPROM();
            lineaFacturaDeCompra.Presupuesto = cosfaolDataBase.getFCGLPRE();
            lineaFacturaDeCompra.Partida = cosfaolDataBase.getFCGLPAR();
            lineaFacturaDeCompra.SubPartida = cosfaolDataBase.getFCGLSUB();
            lineaFacturaDeCompra.CodArticulo = cosfaolDataBase.getFCGLCODART();
            lineaFacturaDeCompra.DescArticulo = cosfaolDataBase.getFCGLDESART();
            lineaFacturaDeCompra.Unidades = cosfaolDataBase.getFCGLUNI();
            lineaFacturaDeCompra.Precio = cosfaolDataBase.getFCGLPREC();
            lineaFacturaDeCompra.Descuento = cosfaolDataBase.getFCGLDTO();
            lineaFacturaDeCompra.CodIva = cosfaolDataBase.getFCGLIVAC();
            lineaFacturaDeCompra.FechaCopiaAsiento = cosfaolDataBase.getFCGLFECC();
            lineaFacturaDeCompra.Portes = cosfaolDataBase.getFCGLPORTES();
            lineaFacturaDeCompra.BaseImponible = cosfaolDataBase.getFCGLBASI();
            lineaFacturaDeCompra.Concepto = cosfaolDataBase.getFCGLCONC();
            lineaFacturaDeCompra.Obra = cosfaolDataBase.getFCGLOBR();
            lineaFacturaDeCompra.Capitulo = cosfaolDataBase.getFCGLCAP();
            lineaFacturaDeCompra.Descompuesto = cosfaolDataBase.getFCGLDES();
            lineaFacturaDeCompra.Contrato = cosfaolDataBase.getFCGLCONT();
            lineaFacturaDeCompra.CentroCosto = cosfaolDataBase.getFCGLCOSTO();
            lineaFacturaDeCompra.DescCCosto = cosfaolDataBase.getFCGLDESCOS();
            lineaFacturaDeCompra.ObraZona1 = cosfaolDataBase.getFCGLZ1();
            lineaFacturaDeCompra.ObraZona2 = cosfaolDataBase.getFCGLZ2();
            lineaFacturaDeCompra.ObraZona3 = cosfaolDataBase.getFCGLZ3();
            lineaFacturaDeCompra.ObraZona4 = cosfaolDataBase.getFCGLZ4();
            lineaFacturaDeCompra.CodInmovilizado = cosfaolDataBase.getFCGLINMO();
            lineaFacturaDeCompra.ReparConsumo = cosfaolDataBase.getFCGLRECON();
            lineaFacturaDeCompra.CCosto1 = cosfaolDataBase.getFCGLAD1();
            lineaFacturaDeCompra.CCosto2 = cosfaolDataBase.getFCGLAD2();
            lineaFacturaDeCompra.CCosto3 = cosfaolDataBase.getFCGLAD3();
            lineaFacturaDeCompra.CCosto4 = cosfaolDataBase.getFCGLAD4();
            lineaFacturaDeCompra.CuentaLinea = cosfaolDataBase.getFCGLCTA1();
            lineaFacturaDeCompra.CodProducto = cosfaolDataBase.getFCGLALQPRO();
            lineaFacturaDeCompra.Facturado = cosfaolDataBase.getFCGLFACT();
            lineaFacturaDeCompra.SerieFactura = cosfaolDataBase.getFCGLSFIM();
            lineaFacturaDeCompra.NumeroFactura = cosfaolDataBase.getFCGLNFIM();
            lineaFacturaDeCompra.EmpresaFactura = cosfaolDataBase.getFCGLEFIM();
            lineaFacturaDeCompra.PropInquilino = cosfaolDataBase.getFCGLINQ();
            lineaFacturaDeCompra.CodIntercambio = cosfaolDataBase.getFCGLINT();
            lineaFacturaDeCompra.FamiliaArt = cosfaolDataBase.getFCGLFCOD();
            lineaFacturaDeCompra.UnidadesVend = cosfaolDataBase.getFCGLVUNI();
            lineaFacturaDeCompra.PrecioVenta = cosfaolDataBase.getFCGLVPRE();
            lineaFacturaDeCompra.NroLineaImfra = cosfaolDataBase.getFCGLLFIM();
            lineaFacturaDeCompra.EmpresaPedido = cosfaolDataBase.getFCGLEMPPE();
            lineaFacturaDeCompra.ContadorPedido = cosfaolDataBase.getFCGLCONTPE();
            lineaFacturaDeCompra.LineaPedido = cosfaolDataBase.getFCGLLINPE();
            lineaFacturaDeCompra.Unitario = cosfaolDataBase.getFCGLCODUNI();
            lineaFacturaDeCompra.NroAsiento = cosfaolDataBase.getFCGLAST();
            lineaFacturaDeCompra.NroMovimiento = cosfaolDataBase.getFCGLMOV();
            lineaFacturaDeCompra.GtoEstruct1 = cosfaolDataBase.getFCGLGE1();
            lineaFacturaDeCompra.GtoEstruct2 = cosfaolDataBase.getFCGLGE2();
            lineaFacturaDeCompra.GtoEstruct3 = cosfaolDataBase.getFCGLGE3();
            lineaFacturaDeCompra.GtoEstruct4 = cosfaolDataBase.getFCGLGE4();
            lineaFacturaDeCompra.GtoEstruct5 = cosfaolDataBase.getFCGLGE5();
            lineaFacturaDeCompra.CategoriaGP = cosfaolDataBase.getFCGLGP();
            lineaFacturaDeCompra.CodGasto = cosfaolDataBase.getFCGLCODG();
            lineaFacturaDeCompra.DescGasto = cosfaolDataBase.getFCGLDESG();
            lineaFacturaDeCompra.GPTrabajador = cosfaolDataBase.getFCGLGPT();
            lineaFacturaDeCompra.Almacen = cosfaolDataBase.getFCGLOBALM();
            lineaFacturaDeCompra.CuentaContab = cosfaolDataBase.getFCGLCTAALB();
            lineaFacturaDeCompra.NroAsiAlbaran = cosfaolDataBase.getFCGLAAST();
            lineaFacturaDeCompra.NroMovAlbaran = cosfaolDataBase.getFCGLAMOV();
            lineaFacturaDeCompra.BaseImpOrigen = cosfaolDataBase.getFCGLBASIO();
            lineaFacturaDeCompra.IdArticulo = cosfaolDataBase.getIDARTICULO();
            lineaFacturaDeCompra.PrecioMonedaOrigen = cosfaolDataBase.getFCGLPRECO();

            lineaFacturaDeCompra.PersistenceState = PersistenceStateEnum.Persistent;

            return lineaFacturaDeCompra;
        }

        /// <summary>
        /// Exact reverse of the line mapping above, column for column. It feeds write, update,
        /// delete and Lock.
        /// </summary>
        private CosfaolDataBase objectToObjectDataBase(FacturaDeCompraLinea lineaFactura)
        {
            CosfaolDataBase cosfaolDataBase = new CosfaolDataBase(dataBaseAccess);
            cosfaolDataBase.setEMIBCOD(lineaFactura.Empresa);
            cosfaolDataBase.setFCGALBFAC(lineaFactura.TipoDocumento);
            cosfaolDataBase.setPRRCOD(lineaFactura.CodProveedor);
            cosfaolDataBase.setFCGNRO(lineaFactura.NroFactura);
            cosfaolDataBase.setFCGFEC(lineaFactura.FechaFactura);
            cosfaolDataBase.setFCGLCON(lineaFactura.CodLinea);
            cosfaolDataBase.setFCGLTIPR(lineaFactura.TipoRetencion);
            cosfaolDataBase.setFCGLPROM(lineaFactura.Promocion);
            cosfaolDataBase.setFCGLPRE(lineaFactura.Presupuesto);
            cosfaolDataBase.setFCGLPAR(lineaFactura.Partida);
            cosfaolDataBase.setFCGLSUB(lineaFactura.SubPartida);
            cosfaolDataBase.setFCGLCODART(lineaFactura.CodArticulo);
            cosfaolDataBase.setFCGLDESART(lineaFactura.DescArticulo);
            cosfaolDataBase.setFCGLUNI(lineaFactura.Unidades);
            cosfaolDataBase.setFCGLPREC(lineaFactura.Precio);
            cosfaolDataBase.setFCGLDTO(lineaFactura.Descuento);
            cosfaolDataBase.setFCGLIVAC(lineaFactura.CodIva);
            cosfaolDataBase.setFCGLFECC(lineaFactura.FechaCopiaAsiento);
            cosfaolDataBase.setFCGLPORTES(lineaFactura.Portes);
            cosfaolDataBase.setFCGLBASI(lineaFactura.BaseImponible);
            cosfaolDataBase.setFCGLCONC(lineaFactura.Concepto);
            cosfaolDataBase.setFCGLOBR(lineaFactura.Obra);
            cosfaolDataBase.setFCGLCAP(lineaFactura.Capitulo);
            cosfaolDataBase.setFCGLDES(lineaFactura.Descompuesto);
            cosfaolDataBase.setFCGLCONT(lineaFactura.Contrato);
            cosfaolDataBase.setFCGLCOSTO(lineaFactura.CentroCosto);
            cosfaolDataBase.setFCGLDESCOS(lineaFactura.DescCCosto);
            cosfaolDataBase.setFCGLZ1(lineaFactura.ObraZona1);
            cosfaolDataBase.setFCGLZ2(lineaFactura.ObraZona2);
            cosfaolDataBase.setFCGLZ3(lineaFactura.ObraZona3);
            cosfaolDataBase.setFCGLZ4(lineaFactura.ObraZona4);
            cosfaolDataBase.setFCGLINMO(lineaFactura.CodInmovilizado);
            cosfaolDataBase.setFCGLRECON(lineaFactura.ReparConsumo);
            cosfaolDataBase.setFCGLAD1(lineaFactura.CCosto1);
            cosfaolDataBase.setFCGLAD2(lineaFactura.CCosto2);
            cosfaolDataBase.setFCGLAD3(lineaFactura.CCosto3);
            cosfaolDataBase.setFCGLAD4(lineaFactura.CCosto4);
            cosfaolDataBase.setFCGLCTA1(lineaFactura.CuentaLinea);
            cosfaolDataBase.setFCGLALQPRO(lineaFactura.CodProducto);
            cosfaolDataBase.setFCGLFACT(lineaFactura.Facturado);
            cosfaolDataBase.setFCGLSFIM(lineaFactura.SerieFactura);
            cosfaolDataBase.setFCGLNFIM(lineaFactura.NumeroFactura);
            cosfaolDataBase.setFCGLEFIM(lineaFactura.EmpresaFactura);
            cosfaolDataBase.setFCGLINQ(lineaFactura.PropInquilino);
            cosfaolDataBase.setFCGLINT(lineaFactura.CodIntercambio);
            cosfaolDataBase.setFCGLFCOD(lineaFactura.FamiliaArt);
            cosfaolDataBase.setFCGLVUNI(lineaFactura.UnidadesVend);
            cosfaolDataBase.setFCGLVPRE(lineaFactura.PrecioVenta);
            cosfaolDataBase.setFCGLLFIM(lineaFactura.NroLineaImfra);
            cosfaolDataBase.setFCGLEMPPE(lineaFactura.EmpresaPedido);
            cosfaolDataBase.setFCGLCONTPE(lineaFactura.ContadorPedido);
            cosfaolDataBase.setFCGLLINPE(lineaFactura.LineaPedido);
            cosfaolDataBase.setFCGLCODUNI(lineaFactura.Unitario);
            cosfaolDataBase.setFCGLAST(lineaFactura.NroAsiento);
            cosfaolDataBase.setFCGLMOV(lineaFactura.NroMovimiento);
            cosfaolDataBase.setFCGLGE1(lineaFactura.GtoEstruct1);
            cosfaolDataBase.setFCGLGE2(lineaFactura.GtoEstruct2);
            cosfaolDataBase.setFCGLGE3(lineaFactura.GtoEstruct3);
            cosfaolDataBase.setFCGLGE4(lineaFactura.GtoEstruct4);
            cosfaolDataBase.setFCGLGE5(lineaFactura.GtoEstruct5);
            cosfaolDataBase.setFCGLGP(lineaFactura.CategoriaGP);
            cosfaolDataBase.setFCGLCODG(lineaFactura.CodGasto);
            cosfaolDataBase.setFCGLDESG(lineaFactura.DescGasto);
            cosfaolDataBase.setFCGLGPT(lineaFactura.GPTrabajador);
            cosfaolDataBase.setFCGLOBALM(lineaFactura.Almacen);
            cosfaolDataBase.setFCGLCTAALB(lineaFactura.CuentaContab);
            cosfaolDataBase.setFCGLAAST(lineaFactura.NroAsiAlbaran);
            cosfaolDataBase.setFCGLAMOV(lineaFactura.NroMovAlbaran);
            cosfaolDataBase.setFCGLBASIO(lineaFactura.BaseImpOrigen);
            cosfaolDataBase.setIDARTICULO(lineaFactura.IdArticulo);
            cosfaolDataBase.setFCGLPRECO(lineaFactura.PrecioMonedaOrigen);
            return cosfaolDataBase;
        }

        /// <summary>
        /// The value "TT" selects the overload without a cost-center filter, and codObra is then
        /// ignored. The ArrayList from the persistence layer is returned as is.
        /// </summary>
        public ArrayList getFacturasGlobalesYDetalladas(string tipoCentroCostos, string codObra, DateTime fechaIni, DateTime fechaFin, Boolean bContabilizados, string empresaCC)
        {
            try
            {
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                if (tipoCentroCostos.Equals("TT"))
                {
                    return cosfaolDataBaseContainer.readFacturasGlobalesYDetalladas(fechaIni, fechaFin, bContabilizados, empresaCC);
                }
                else
                {
                    return cosfaolDataBaseContainer.readFacturasGlobalesYDetalladas(tipoCentroCostos, codObra, fechaIni, fechaFin, bContabilizados, empresaCC);
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same "TT" switch as getFacturasGlobalesYDetalladas; codCentroCostos is used only in the
        /// filtered overload.
        /// </summary>
        public ArrayList getAlbaranesDeCompra(string tipoCentroCostos, string codCentroCostos, DateTime fechaIni, DateTime fechaFin, Boolean bContabilizados, string empresaCC)
        {
            try
            {
                // objeto para el acceso a la capa de datos
                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                if (tipoCentroCostos.Equals("TT"))
                {
                    return cosfaolDataBaseContainer.readAlbaranesDeCompra(fechaIni, fechaFin, bContabilizados, empresaCC);
                }
                else
                {
                    return cosfaolDataBaseContainer.readAlbaranesDeCompra(tipoCentroCostos, codCentroCostos, fechaIni, fechaFin, bContabilizados, empresaCC);
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds chart nodes of source-currency line amounts per currency and per month for the
        /// current month and the five before it. Only lines of active suppliers count. Every
        /// currency gets one node for each of the six months, with 0 where there is no data.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeCompraLineasGraficos(int proveedor, string usuario)
        {
            BusinessContainer<NodoDatosGrafico> lineas = new BusinessContainer<NodoDatosGrafico>();

            try
            {
                // obtengo el rango de fechas (mes actual y 5 hacia atras)
                DateTime fechaActual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
                DateTime fechaDesde = DateTime.Today.AddMonths(-5);

                DateTime fechaDesdeR = new DateTime(fechaDesde.Year, fechaDesde.Month, 1);

                //cargo la coleccion de meses
                List<string> rangoFechas = new List<string>();
                int mes = fechaDesdeR.Month;

                // Month keys are "month;year". For example, if the window starts in month 10 of
                // year Y, the keys are 10;Y, 11;Y, 12;Y, then aux 13, 14 and 15 become 1;Y+1,
                // 2;Y+1 and 3;Y+1.
                for (int i = 0; i < 6; i++)
                {
                    int aux = mes + i;
                    if (aux > 12)
                    {
                        aux = aux - 12;
                        rangoFechas.Add(aux.ToString() + ";" + (fechaDesdeR.Year + 1).ToString());
                    }
                    else
                    {
                        rangoFechas.Add(aux.ToString() + ";" + fechaDesdeR.Year.ToString());
                    }
                }

                UserSg1DataBaseContainer userSg1 = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1.readByFilter(usuario, string.Empty);
                // A user with no company permission rows is replaced by an empty user code before
                // querying.
                if (userSg1.Count == 0)
                    usuario = string.Empty;

                CosfaolDataBaseContainer lista = new CosfaolDataBaseContainer(dataBaseAccess);
                lista.readLineasProveedorByMoneda(proveedor, usuario, fechaDesdeR, fechaActual);

                Dictionary<string, decimal> temp = new Dictionary<string, decimal>();
                List<string> monedas = new List<string>();
                string auxK = string.Empty;
                string auxD = string.Empty;

                // Each row triggers a supplier lookup, and rows of missing or inactive suppliers
                // are dropped.
                foreach (CosfaolDataBase item in lista)
                {
                    ProveedorBCtl cabProv = getInstance().readCabezalProveedor(item.getPRRCOD());
                    if (cabProv != null && cabProv.Activo)
                    {
                        if (!monedas.Contains(item.getMONBASE()))
                            monedas.Add(item.getMONBASE());

                        // Amounts are summed under "currency;month;year". For example, two rows in
                        // EUR for month 3 with 40 and 60 give "EUR;3;Y" = 100. Currencies are
                        // recorded in the order they first appear.
                        auxK = item.getFCGFEC().Month.ToString() + ";" + item.getFCGFEC().Year.ToString();
                        auxD = item.getMONBASE() + ";" + auxK;

                        if (temp.ContainsKey(auxD))
                            temp[auxD] += item.getFCGLBASIO();
                        else
                            temp.Add(auxD, item.getFCGLBASIO());
                    }
                }

                NodoDatosGrafico nodo = null;
                Moneda moneda = new Moneda();
                string nomMoneda = string.Empty;
                decimal valor = 0;

                // No nodes are produced when nothing was summed. Otherwise there are six nodes per
                // currency, oldest month first, so two currencies give 12 nodes.
                if (temp.Count > 0)
                {
                    foreach (string item in monedas)
                    {
                        moneda = getInstance().readMoneda(item);
                        // The label is "Description [Code]", falling back to the raw currency code
                        // when the lookup returns null.
                        if (moneda != null)
                            nomMoneda = moneda.Descripcion + " [" + moneda.Codigo + "]";
                        else
                            nomMoneda = item;

                        foreach (string item2 in rangoFechas)
                        {
                            nodo = new NodoDatosGrafico();
                            nodo.Tipo = nomMoneda;
                            nodo.Item = item2;
                            if (temp.TryGetValue(item + ";" + item2, out valor))
                                nodo.Valor = valor;
                            else
                                nodo.Valor = 0;

                            lineas.Add(nodo);
                        }
                        valor = 0;
                    }
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            return lineas;
        }

        /// <summary>
        /// Builds chart nodes of source-currency amounts per currency and per company, with no date
        /// window and no active-supplier filter.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturaDeCompraLineasPorMonedaGraficos(int proveedor, string usuario)
        {
            BusinessContainer<NodoDatosGrafico> lineas = new BusinessContainer<NodoDatosGrafico>();

            try
            {
                NodoDatosGrafico nodo = null;
                Moneda moneda = new Moneda();
                string nomMoneda = string.Empty;
                List<string> monedas = new List<string>();
                List<string> empresas = new List<string>();
                Dictionary<string, decimal> temp = new Dictionary<string, decimal>();
                decimal valor = 0;

                UserSg1DataBaseContainer userSg1 = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1.readByFilter(usuario, string.Empty);
                if (userSg1.Count == 0)
                    usuario = string.Empty;

                CosfaolDataBaseContainer lista = new CosfaolDataBaseContainer(dataBaseAccess);
                lista.readLineasEmpresaByMoneda(proveedor, usuario);

                foreach (CosfaolDataBase item in lista)
                {
                    if (!monedas.Contains(item.getMONBASE()))
                        monedas.Add(item.getMONBASE());

                    if (!empresas.Contains(item.getEMIBCOD()))
                        empresas.Add(item.getEMIBCOD());

                    // Uses Add, not accumulation, so the query must return at most one row per
                    // currency and company pair. A repeated pair throws, and the error surfaces as
                    // OrathorException.
                    temp.Add(item.getMONBASE() + ";" + item.getEMIBCOD(), item.getFCGLBASIO());
                }

                EmpresaBCtl cabEmpresa = null;
                string auxNomEmpresa = string.Empty;

                if (temp.Count > 0)
                {
                    foreach (string item in monedas)
                    {
                        moneda = getInstance().readMoneda(item);
                        if (moneda != null)
                            nomMoneda = moneda.Descripcion + " [" + moneda.Codigo + "]";
                        else
                            nomMoneda = item;

                        // Every currency is paired with every company seen, with 0 where no amount
                        // exists. For example, 2 currencies and 3 companies give 6 nodes. Company
                        // labels put the code on a new line.
                        foreach (string item2 in empresas)
                        {
                            cabEmpresa = getInstance().readEmpresaBCtl(item2);

                            if (cabEmpresa != null)
                                auxNomEmpresa = cabEmpresa.Denominacion + "\n[" + item2 + "]";
                            else
                                auxNomEmpresa = item2;

                            nodo = new NodoDatosGrafico();
                            nodo.Tipo = nomMoneda;
                            nodo.Item = auxNomEmpresa;
                            if (temp.TryGetValue(item + ";" + item2, out valor))
                                nodo.Valor = valor;
                            else
                                nodo.Valor = 0;

                            lineas.Add(nodo);
                        }
                        valor = 0;
                    }
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            return lineas;
        }

        /// <summary>
        /// Builds one chart node per invoice of an active supplier, holding the source amount and
        /// the invoice date. The permission check here uses readByDesc, unlike the other chart
        /// methods.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readFacturasDeCompraFechas(int proveedor, string usuario)
        {
            try
            {
                UserSg1DataBaseContainer userSg1 = new UserSg1DataBaseContainer(dataBaseAccess);
                userSg1.readByDesc(usuario, String.Empty, 0);
                if (userSg1.Count == 0)
                    usuario = string.Empty;

                BusinessContainer<NodoDatosGrafico> lineas = new BusinessContainer<NodoDatosGrafico>();
                CosfaocDataBaseContainer lista = new CosfaocDataBaseContainer(dataBaseAccess);

                lista.readFacturasDeCompraProveedor(proveedor, usuario);

                string label = string.Empty;
                string empresa = string.Empty;
                // Starts as the supplier code, but it is replaced with the supplier's name label
                // on every kept row.
                string labelAux = proveedor.ToString();
                NodoDatosGrafico nodo = null;


                foreach (CosfaocDataBase item in lista)
                {
                    ProveedorBCtl cabProv = getInstance().readCabezalProveedor(item.getPRRCOD());
                    if (cabProv != null && cabProv.Activo)
                    {
                        labelAux = cabProv.NombreCompleto + " [" + cabProv.PrrCodM + "]";
                        // la descripcion es la empresa + el nro de factura + codigo de moneda
                        EmpresaBCtl EmpresaProv = getInstance().readEmpresaBCtlBase(item.getEMIBCOD());

                        // empresa is not reset per row. When the company lookup returns null, the
                        // label reuses the previous row's company text, or an empty string on the
                        // first row.
                        if (EmpresaProv != null)
                        {
                            empresa = EmpresaProv.Denominacion + " [" + EmpresaProv.EmpCodM + "]";

                        }
                        // The label is "Company [code] invoiceNumber;currency". The node's Tipo is
                        // the supplier label, so nodes group by supplier.
                        label = empresa + " " + item.getFCGNRO() + ";" + item.getFCGMONCOD();
                        nodo = new NodoDatosGrafico();
                        nodo.Tipo = labelAux;
                        nodo.Item = label;
                        nodo.Valor = item.getFCGIMPIO();
                        nodo.Fecha = item.getFCGFEC();

                        lineas.Add(nodo);
                    }
                }
                return lineas;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Adds "Description [Code]" of the line's tax type when the lookup finds it; otherwise
        /// DescCodIva is left as it was.
        /// </summary>
        private void CompletarDatosLineaFactura(FacturaDeCompraLinea lineaFacturaDeCompra)
        {
            TipoIva tipoIva = getInstance().readTipoIva(lineaFacturaDeCompra.CodIva);
            if (tipoIva != null)
                lineaFacturaDeCompra.DescCodIva = tipoIva.Descripcion + " [" + tipoIva.Codigo + "]";
        }
        #endregion

        #region Vencimiento Fac de Compra
        /// <summary>
        /// Returns a bare due date; generarVencimientosFacturaCompra uses the keyed constructor
        /// through CrearVencimientoCpa instead.
        /// </summary>
        public FacturaDeCompraVencimiento createFacturaDeCompraVencimiento()
        {
            return new FacturaDeCompraVencimiento();
        }

        /// <summary>
        /// Checks by invoice key alone through existsVencimientoPago, the same check CompletarDatos
        /// stores in ExisteVencimientoPago.
        /// </summary>
        public bool existsFacturaDeCompraVencimientoPago(FacturaDeCompra factura)
        {
            try
            {
                RecFacG2DataBase recFacG2DataBase = new RecFacG2DataBase(this.dataBaseAccess);
                recFacG2DataBase.setEMIBCOD(factura.Empresa);
                recFacG2DataBase.setFCGALBFAC(factura.TipoDocumento);
                recFacG2DataBase.setPRRCOD(factura.CodProveedor);
                recFacG2DataBase.setFCGNRO(factura.NroFactura);
                recFacG2DataBase.setFCGFEC(factura.FechaFactura);
                return recFacG2DataBase.existsVencimientoPago();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// A single due date is addressed by the invoice key plus FCGNLVT, the due-date number.
        /// </summary>
        public bool existsFacturaDeCompraVencimiento(FacturaDeCompra factura, int numero)
        {
            try
            {
                RecFacG2DataBase recFacG2DataBase = new RecFacG2DataBase(this.dataBaseAccess);
                recFacG2DataBase.setEMIBCOD(factura.Empresa);
                recFacG2DataBase.setFCGALBFAC(factura.TipoDocumento);
                recFacG2DataBase.setPRRCOD(factura.CodProveedor);
                recFacG2DataBase.setFCGNRO(factura.NroFactura);
                recFacG2DataBase.setFCGFEC(factura.FechaFactura);
                recFacG2DataBase.setFCGNLVT(numero);
                return recFacG2DataBase.exists();
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns null when that due-date number does not exist for the invoice.
        /// </summary>
        public FacturaDeCompraVencimiento readFacturaDeCompraVencimiento(FacturaDeCompra factura, int numero)
        {
            try
            {
                RecFacG2DataBase recFacG2DataBase = new RecFacG2DataBase(this.dataBaseAccess);
                recFacG2DataBase.setEMIBCOD(factura.Empresa);
                recFacG2DataBase.setFCGALBFAC(factura.TipoDocumento);
                recFacG2DataBase.setPRRCOD(factura.CodProveedor);
                recFacG2DataBase.setFCGNRO(factura.NroFactura);
                recFacG2DataBase.setFCGFEC(factura.FechaFactura);
                recFacG2DataBase.setFCGNLVT(numero);
                if (!recFacG2DataBase.read()) return null;
                FacturaDeCompraVencimiento facturaDeCompraVencimiento = objectDataBaseToObject(recFacG2DataBase);

                return facturaDeCompraVencimiento;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Reads all stored due dates of one invoice, mapped without enrichment.
        /// </summary>
        public BusinessContainer<FacturaDeCompraVencimiento> readFacturaDeCompraVencimientos(FacturaDeCompra factura)
        {
            try
            {
                BusinessContainer<FacturaDeCompraVencimiento> coleccion = new BusinessContainer<FacturaDeCompraVencimiento>();
                RecFacG2DataBaseContainer recFacG2DataBaseContainer = new RecFacG2DataBaseContainer(dataBaseAccess);
                recFacG2DataBaseContainer.readVencimientosByFactura(factura.Empresa, factura.TipoDocumento, factura.CodProveedor, factura.NroFactura, factura.FechaFactura);

                foreach (RecFacG2DataBase recFacG2DataBase in recFacG2DataBaseContainer)
                {
                    coleccion.Add(objectDataBaseToObject(recFacG2DataBase));
                }
                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Counts by reading with count = true, which skips the per-row invoice enrichment but
        /// still maps every row.
        /// </summary>
        public int countInfFacturaCompraVencimientos(DateTime fechaD, DateTime fechaH, String empresa, String proveedor, String moneda, String fpago, int estado)
        {
            try
            {
                BusinessContainer<FacturaDeCompraVencimiento> lista = new BusinessContainer<FacturaDeCompraVencimiento>();
                lista = this.readInfFacturaCompraVencimientos(fechaD, fechaH, empresa, proveedor, moneda, fpago, estado, true, -1, -1);
                return lista.Count;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Due-date report. It builds the same kind of quoted code lists as readInfFacturasDeCompra
        /// for company, supplier, currency and payment document type, with no user-permission
        /// narrowing. Any given filter that matches nothing makes the result empty without
        /// querying.
        /// </summary>
        public BusinessContainer<FacturaDeCompraVencimiento> readInfFacturaCompraVencimientos(DateTime fechaD, DateTime fechaH, String empresa, String proveedor,
            String moneda, String fpago, int estado, Boolean count, int begin, int end)
        {
            try
            {

                EmpresasDataBaseContainer empresasDbc = new EmpresasDataBaseContainer(dataBaseAccess);
                ReProDataBaseContainer reProDbc = new ReProDataBaseContainer(dataBaseAccess);
                GMonedasDataBaseContainer monedasDbc = new GMonedasDataBaseContainer(dataBaseAccess);
                TiposDocumentosCarteraDataBaseContainer tdcDbc = new TiposDocumentosCarteraDataBaseContainer(dataBaseAccess);
                Boolean bFiltrosCorrectos = true;

                String empresaWhere = string.Empty;
                if (!empresa.Equals(string.Empty))
                {
                    empresasDbc.readByFilter(empresa, empresa);
                    if (empresasDbc.Count > 0)
                    {
                        foreach (EmpresasDataBase item in empresasDbc)
                        {
                            if (empresaWhere.Equals(string.Empty))
                                empresaWhere = "'" + item.getEMIBCOD() + "'";
                            else
                                empresaWhere += ", '" + item.getEMIBCOD() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                String proveedorWhere = string.Empty;
                if (!proveedor.Equals(string.Empty))
                {
                    reProDbc.readByFilter(proveedor, proveedor);
                    if (reProDbc.Count > 0)
                    {
                        foreach (ReProDataBase item in reProDbc)
                        {
                            if (proveedorWhere.Equals(string.Empty))
                                proveedorWhere = "'" + item.getPRRCOD().ToString() + "'";
                            else
                                proveedorWhere += ", '" + item.getPRRCOD().ToString() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                String monedaWhere = string.Empty;
                if (!moneda.Equals(string.Empty))
                {
                    monedasDbc.readByFilter(moneda, moneda);
                    if (monedasDbc.Count > 0)
                    {
                        foreach (GMonedasDataBase item in monedasDbc)
                        {
                            if (monedaWhere.Equals(string.Empty))
                                monedaWhere = "'" + item.getMonCod() + "'";
                            else
                                monedaWhere += ", '" + item.getMonCod() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                // The payment filter is matched against document-cartera types, and the list holds
                // their IDTIPODOCUMENTO values.
                String fpagoWhere = string.Empty;
                if (!fpago.Equals(string.Empty))
                {
                    tdcDbc.readByFilter(fpago, fpago);
                    if (tdcDbc.Count > 0)
                    {
                        foreach (TiposDocumentosCarteraDataBase item in tdcDbc)
                        {
                            if (fpagoWhere.Equals(string.Empty))
                                fpagoWhere = "'" + item.getIDTIPODOCUMENTO().ToString() + "'";
                            else
                                fpagoWhere += ", '" + item.getIDTIPODOCUMENTO().ToString() + "'";
                        }
                    }
                    else
                        bFiltrosCorrectos = false;
                }

                BusinessContainer<FacturaDeCompraVencimiento> coleccion = new BusinessContainer<FacturaDeCompraVencimiento>();
                if (bFiltrosCorrectos)
                {
                    FacturaDeCompraVencimiento facturaCompraVencimiento = new FacturaDeCompraVencimiento();

                    RecFacG2DataBaseContainer rfg2dbc = new RecFacG2DataBaseContainer(dataBaseAccess);
                    rfg2dbc.readVencimientosByFiltros(fechaD, fechaH,
                        empresaWhere, proveedorWhere, monedaWhere, fpagoWhere, estado, begin, end);

                    // With count set, rows are only mapped. Otherwise each due date is enriched by
                    // CompletarDatosVencimientoInforme, which reads the whole parent invoice for
                    // every row.
                    if (count)
                    {
                        foreach (RecFacG2DataBase item in rfg2dbc)
                        {
                            facturaCompraVencimiento = objectDataBaseToObject(item);
                            coleccion.Add(objectDataBaseToObject(item));
                        }
                    }
                    else
                    {
                        foreach (RecFacG2DataBase item in rfg2dbc)
                        {
                            facturaCompraVencimiento = objectDataBaseToObject(item);
                            this.CompletarDatosVencimientoInforme(facturaCompraVencimiento);
                            coleccion.Add(facturaCompraVencimiento);
                        }
                    }
                }

                return coleccion;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Adds the display fields of the report to a due date. It takes the exchange rate and
        /// source currency from the parent invoice and builds "Name [code]" labels for company,
        /// branch, legal currency, supplier and payment type. The parent invoice must exist: a null
        /// read would throw at the next line and surface through the caller's catch.
        /// </summary>
        private void CompletarDatosVencimientoInforme(FacturaDeCompraVencimiento venci)
        {
            FacturaDeCompra facturaCompra = this.readFacturaDeCompra(venci.Empresa, venci.TipoDocumento, venci.CodProveedor, venci.NroFactura, venci.FechaFactura);
            venci.TipoCambio = facturaCompra.TipoCambio;
            venci.FechaTipoCambioToString = facturaCompra.FechaTipoCambioToString;

            Moneda monedaOri = getInstance().readMoneda(facturaCompra.MonedaOrigen);
            if (monedaOri != null)
                venci.MonedaOriToString = monedaOri.Descripcion + " [" + monedaOri.Codigo + "]";

            EmpresaBCtl cabEmpresa = getInstance().readEmpresaBCtl(venci.Empresa);
            if (cabEmpresa != null)
            {
                venci.EmpresaToString = cabEmpresa.Denominacion + " [" + cabEmpresa.EmpCodM + "]";

                // The branch and legal-currency labels are built only when the company is found,
                // because both use the company record.
                Delegacion delegacionEmp = getInstance().readDelegacion(cabEmpresa.CodEmpresa, facturaCompra.Delegacion);
                if (delegacionEmp != null)
                    venci.DelegacionToString = delegacionEmp.Descripcion + " [" + delegacionEmp.Codigo + "]";

                Moneda monedaBase = getInstance().readMoneda(cabEmpresa.MonedaLegal);
                if (monedaBase != null)
                    venci.MonedaBaseToString = monedaBase.Descripcion + " [" + monedaBase.Codigo + "]";
            }

            ProveedorBCtl cabezalProveedor = getInstance().readCabezalProveedor(venci.CodProveedor);
            if (cabezalProveedor != null)
                venci.ProveedorToString = cabezalProveedor.NombreCompleto + " [" + cabezalProveedor.PrrCodM + "]";

            // The payment-type label comes from the due date's own IdTipoDocumento, not from the
            // invoice's payment method.
            TiposDocumentosCartera fCpago = getInstance().readTiposDocumentosCartera(venci.IdTipoDocumento);
            if (fCpago != null)
                venci.FormaDePagoToString = fCpago.Descripcion + " [" + fCpago.Id + "]";
        }

        /// <summary>
        /// Regenerates the invoice's due dates from its payment method in memory; nothing is
        /// written here. It returns false only when the payment method is not found. An empty
        /// result adds an error but still returns true. objFactura.Vencimientos must not be null.
        /// </summary>
        public bool generarVencimientosFacturaCompra(FacturaDeCompra objFactura)
        {
            FormaDePago objFormaDePago = null;
            BusinessContainer<FormaDePagoVto> listaVencimientos;
            DateTime fechaVencimiento;
            decimal importeTot, importeCuota;
            Int32 nroVto;
            long tipoDoc = 0;
            decimal vImpCalc, vImpRto;
            Int32 nroRows;
            long tipoDocA;
            DateTime vFecVto;

            try
            {
                objFormaDePago = getInstance().readFormaDePago(objFactura.FormaPago);
                // The list is cleared before the payment method is known, so an unknown method
                // leaves the invoice with no due dates, returns false and adds no error.
                objFactura.Vencimientos.Clear();
                if (objFormaDePago != null)
                {
                    listaVencimientos = getInstance().readFormaDePagoVtos(objFactura.FormaPago);

                    // "S" selects equal installments; any other value splits the amount by each
                    // due date's Porcentaje.
                    if (objFormaDePago.RecibosIguales.Equals("S"))
                    {
                        // Recorro la coleccion de vencimientos, el calculo del importe se basa en la división
                        // del importe total por la cantidad de vencimientos de cada forma de pago.
                        fechaVencimiento = new DateTime(1, 1, 1);
                        importeTot = 0;

                        // With zero installments configured, nothing is generated and the "no due
                        // dates" error is added below.
                        if (objFormaDePago.NroVencimientos > 0)
                        {
                            importeCuota = 0;
                            nroVto = 1;
                            tipoDoc = 0;

                            // For example, 100.00 over 3 installments gives a share of 33.33.
                            importeCuota = Convert.ToDecimal(Math.Round((objFactura.ImporteOrigen / objFormaDePago.NroVencimientos), 2));

                            foreach (FormaDePagoVto item in listaVencimientos)
                            {
                                // The first date is the invoice date plus DiasPrimerVto, and each
                                // later one adds DiasEntreVto to the previous date. With 30 and
                                // 30, the due dates fall at +30, +60 and +90 days.
                                if (nroVto == 1)
                                    fechaVencimiento = objFactura.FechaFactura.AddDays((double)objFormaDePago.DiasPrimerVto);
                                else
                                    fechaVencimiento = fechaVencimiento.AddDays((double)objFormaDePago.DiasEntreVto);

                                // A due date's own document type wins; 0 falls back to the payment
                                // method's type.
                                if (item.IdTipoDocumento != 0)
                                    tipoDoc = item.IdTipoDocumento;
                                else
                                    tipoDoc = objFormaDePago.IdTipoDocumento;

                                // The installment numbered NroVencimientos takes the remainder so
                                // the total is exact. With 100.00 over 3, the first two are 33.33
                                // each (running total 66.66) and the last is 100.00 − 66.66 =
                                // 33.34.
                                if (nroVto == objFormaDePago.NroVencimientos)
                                {
                                    objFactura.Vencimientos.Add(CrearVencimientoCpa(objFactura, nroVto, tipoDoc, Math.Round(objFactura.ImporteOrigen - importeTot, 2),
                                                                                    objFactura.TipoCambio, fechaVencimiento));
                                }
                                else
                                {
                                    objFactura.Vencimientos.Add(CrearVencimientoCpa(objFactura, nroVto, tipoDoc, importeCuota, objFactura.TipoCambio, fechaVencimiento));
                                    importeTot = Math.Round(importeTot + importeCuota, 2);
                                }
                                nroVto++;
                            }
                        }
                    }
                    else
                    {
                        vImpCalc = 0;
                        vImpRto = 0;
                        nroRows = 0;
                        tipoDocA = 0;
                        vFecVto = objFactura.FechaFactura;

                        // The percentage split follows the payment method's due-date list in
                        // order. Each date is stepped by DiasPrimerVto and then DiasEntreVto from
                        // the invoice date.
                        foreach (FormaDePagoVto item in listaVencimientos)
                        {
                            nroRows++;
                            if (nroRows == 1)
                                vFecVto = vFecVto.AddDays((double)objFormaDePago.DiasPrimerVto);
                            else
                                vFecVto = vFecVto.AddDays((double)objFormaDePago.DiasEntreVto);

                            // Every due date but the last gets its rounded percentage, and the
                            // last gets the remainder, ignoring its own Porcentaje. For example,
                            // 1000.00 with 30% and 70% gives 300.00 and then 1000.00 − 300.00 =
                            // 700.00.
                            if (nroRows != listaVencimientos.Count)
                            {
                                vImpCalc = Math.Round(objFactura.ImporteOrigen * (item.Porcentaje / 100), 2);
                                vImpRto = Math.Round(vImpRto + vImpCalc, 2);
                            }
                            else
                            {
                                vImpCalc = Math.Round(objFactura.ImporteOrigen - vImpRto, 2);
                            }

                            if (item.IdTipoDocumento != 0)
                                tipoDocA = item.IdTipoDocumento;
                            else
                                tipoDocA = objFormaDePago.IdTipoDocumento;

                            objFactura.Vencimientos.Add(CrearVencimientoCpa(objFactura, nroRows, tipoDocA, vImpCalc, objFactura.TipoCambio, vFecVto));
                        }
                    }
                }
                else
                    return false;

                // An empty result is reported under "Vencimientos", but the method still returns
                // true.
                if (objFactura.Vencimientos.Count == 0)
                    objFactura.AddExternalError("Vencimientos", "La forma de Pago no tiene Vencimientos Asociados");
            }
            catch (OrathorException oe)
            {
                // A ShowValidation action also copies the message onto the invoice under
                // "NroFactura" before the exception is thrown again.
                getInstance().rollbackTransaction();
                if (oe.Action == ActionOnCatch.ShowValidation)
                {
                    objFactura.AddExternalError("NroFactura", oe.Message);
                }

                throw oe;
            }

            return true;
        }

        /// <summary>
        /// Creates a due date keyed to the invoice, with ReciboRetencion "N". The legal amount is
        /// the installment times the rate, rounded to 2 places. For example, 33.33 × 1.1 = 36.663
        /// becomes 36.66.
        /// </summary>
        private FacturaDeCompraVencimiento CrearVencimientoCpa(FacturaDeCompra objFactura, int nroVto, long tipoDoc, decimal importeCuota, decimal tipoCambio, DateTime fechaVto)
        {
            FacturaDeCompraVencimiento vencimiento = new FacturaDeCompraVencimiento(objFactura.Empresa, objFactura.TipoDocumento, objFactura.CodProveedor, objFactura.NroFactura, objFactura.FechaFactura, nroVto);

            vencimiento.FechaVencimiento = fechaVto;
            vencimiento.ReciboRetencion = "N";
            vencimiento.IdTipoDocumento = tipoDoc;
            vencimiento.ImporteOrigen = Math.Round(importeCuota, 2);
            vencimiento.ImporteLegal = Math.Round(importeCuota * tipoCambio, 2);

            return vencimiento;
        }

        /// <summary>
        /// Inserts one due date with no transaction of its own, so the caller's transaction covers
        /// it. A PersistenceException marked PropagateToUI becomes ShowValidation so its message
        /// can reach the user; otherwise it becomes ShowError.
        /// </summary>
        internal void writeFacturaDeCompraVencimientoInternal(FacturaDeCompraVencimiento vencimiento)
        {
            try
            {
                RecFacG2DataBase recFacG2DataBase = this.objectToObjectDataBase(vencimiento);
                recFacG2DataBase.setEMIBCOD(vencimiento.Empresa);
                recFacG2DataBase.setFCGALBFAC(vencimiento.TipoDocumento);
                recFacG2DataBase.setFCGFEC(vencimiento.FechaFactura);
                recFacG2DataBase.setFCGNRO(vencimiento.NroFactura);
                recFacG2DataBase.setPRRCOD(vencimiento.CodProveedor);
                recFacG2DataBase.write();
            }
            catch (PersistenceException pe)
            {
                ActionOnCatch action = pe.PropagateToUI ? ActionOnCatch.ShowValidation : ActionOnCatch.ShowError;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Same locking scheme as the header and line locks. The absence check uses the invoice key
        /// plus vencimiento.Numero, and on success the transaction stays open to hold the lock.
        /// </summary>
        public LockingResult lockFacturaDeCompraVencimiento(FacturaDeCompra factura, FacturaDeCompraVencimiento vencimiento, Boolean bUpdate)
        {
            LockingResult lockingResult = LockingResult.LockFailed;
            try
            {
                getInstance().beginTransaction();
                RecFacG2DataBase recFacG2DataBase = this.objectToObjectDataBase(vencimiento);
                if (!recFacG2DataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    if (!existsFacturaDeCompraVencimiento(factura, vencimiento.Numero))
                        lockingResult = LockingResult.NoLock_Absent;
                    else
                        lockingResult = LockingResult.NoLock_Locked;
                }
                else
                    lockingResult = LockingResult.Lock_Taken;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                if (oe.Message.Contains("ORA-00054"))
                {
                    lockingResult = LockingResult.NoLock_Locked;
                }
                else
                { throw new OrathorException(oe.Message, oe); }
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }
            return lockingResult;
        }

        /// <summary>
        /// Maps every due-date column, relabels the invoice date as UTC, and marks the result
        /// Persistent.
        /// </summary>
        private FacturaDeCompraVencimiento objectDataBaseToObject(RecFacG2DataBase recFacG2DataBase)
        {
            FacturaDeCompraVencimiento facturaDeCompraVencimiento = new FacturaDeCompraVencimiento();
            facturaDeCompraVencimiento.Empresa = recFacG2DataBase.getEMIBCOD();
            facturaDeCompraVencimiento.TipoDocumento = recFacG2DataBase.getFCGALBFAC();
            facturaDeCompraVencimiento.CodProveedor = recFacG2DataBase.getPRRCOD();
            facturaDeCompraVencimiento.NroFactura = recFacG2DataBase.getFCGNRO();
            facturaDeCompraVencimiento.FechaFactura = DateUtil.NullValueGenexus;
            facturaDeCompraVencimiento.FechaFactura = DateTime.SpecifyKind(recFacG2DataBase.getFCGFEC(), DateTimeKind.Utc);
            facturaDeCompraVencimiento.Numero = recFacG2DataBase.getFCGNLVT();
            facturaDeCompraVencimiento.FechaVencimiento = recFacG2DataBase.getFCGFVT();
            facturaDeCompraVencimiento.ImporteOrigen = recFacG2DataBase.getFCGIMPVO();
            facturaDeCompraVencimiento.ImporteLegal = recFacG2DataBase.getFCGIMPV();
            facturaDeCompraVencimiento.TipoVencimiento = recFacG2DataBase.getFCGTIPVT();
            facturaDeCompraVencimiento.ReciboRetencion = recFacG2DataBase.getFCGRETSN();
            facturaDeCompraVencimiento.IdTipoDocumento = recFacG2DataBase.getIDTIPODOCUMENTO();
            facturaDeCompraVencimiento.FechaPago = recFacG2DataBase.getFCGFECPAG();

            facturaDeCompraVencimiento.PersistenceState = PersistenceStateEnum.Persistent;

            return facturaDeCompraVencimiento;
        }

        /// <summary>
        /// Reverse of the due-date mapping, column for column, used for write and Lock.
        /// </summary>
        private RecFacG2DataBase objectToObjectDataBase(FacturaDeCompraVencimiento vencimiento)
        {
            RecFacG2DataBase recFacG2DataBase = new RecFacG2DataBase(this.dataBaseAccess);
            recFacG2DataBase.setEMIBCOD(vencimiento.Empresa);
            recFacG2DataBase.setFCGALBFAC(vencimiento.TipoDocumento);
            recFacG2DataBase.setPRRCOD(vencimiento.CodProveedor);
            recFacG2DataBase.setFCGNRO(vencimiento.NroFactura);
            recFacG2DataBase.setFCGFEC(vencimiento.FechaFactura);
            recFacG2DataBase.setFCGNLVT(vencimiento.Numero);
            recFacG2DataBase.setFCGFVT(vencimiento.FechaVencimiento);
            recFacG2DataBase.setFCGIMPVO(vencimiento.ImporteOrigen);
            recFacG2DataBase.setFCGIMPV(vencimiento.ImporteLegal);
            recFacG2DataBase.setFCGTIPVT(vencimiento.TipoVencimiento);
            recFacG2DataBase.setFCGRETSN(vencimiento.ReciboRetencion);
            recFacG2DataBase.setIDTIPODOCUMENTO(vencimiento.IdTipoDocumento);
            recFacG2DataBase.setFCGFECPAG(vencimiento.FechaPago);

            return recFacG2DataBase;
        }
        #endregion

        /// <summary>
        /// When the invoice exists, the result holds exactly one object and IsSuccess is true. When
        /// it is missing, no object is added and IsSuccess is not set here.
        /// </summary>
        public BusinessReadResult<FacturaDeCompra> processReadFacturaDeCompra(string codEmpresa, string tipoDocumento, int codProveedor, String nroFactura, DateTime fechaFactura)
        {
            BusinessReadResult<FacturaDeCompra> brrFacturaDeCompra;
            try
            {
                FacturaDeCompra facturaDeCompra = readFacturaDeCompraBCtl(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
                brrFacturaDeCompra = new BusinessReadResult<FacturaDeCompra>();
                if (facturaDeCompra != null)
                {
                    brrFacturaDeCompra.Count = 1;
                    brrFacturaDeCompra.Objects.Add(facturaDeCompra);
                    brrFacturaDeCompra.IsSuccess = true;
                }

            }
            catch (Exception e)
            {
                brrFacturaDeCompra = BusinessResultHelper<FacturaDeCompra>.GetBusinessReadResult(
                    commonAttributes.Translator.Translate("La factura no ha podido leerse, ocurrió un error interno"),
                    commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString,
                    e);
            }
            return brrFacturaDeCompra;
        }

        /// <summary>
        /// Alternative full read. It attaches the supplier and company objects (ProveedorFacCompra,
        /// EmpresaFacCompra) instead of running CompletarDatos. It fills Imagenes and Archivos,
        /// which updateFacturaDeCompra saves, and gives each line the invoice's legal currency and
        /// invoice type. Lines are not given tax descriptions here.
        /// </summary>
        public FacturaDeCompra readFacturaDeCompraBCtl(string codEmpresa, string tipoDocumento, int codProveedor, String nroFactura, DateTime fechaFactura)
        {
            try
            {
                CosfaocDataBase cosfaocDataBase = new CosfaocDataBase(dataBaseAccess);
                cosfaocDataBase.setEMIBCOD(codEmpresa);
                cosfaocDataBase.setFCGALBFAC(tipoDocumento);
                cosfaocDataBase.setPRRCOD(codProveedor);
                cosfaocDataBase.setFCGNRO(nroFactura);
                cosfaocDataBase.setFCGFEC(fechaFactura);

                if (!cosfaocDataBase.read()) return null;

                FacturaDeCompra factura = objectDataBaseToObject(cosfaocDataBase); ;
                factura.ProveedorFacCompra = getInstance().readCabezalProveedor(factura.CodProveedor);
                factura.EmpresaFacCompra = getInstance().readEmpresaBCtl(factura.Empresa);

                #region LINEAS

                CosfaolDataBaseContainer cosfaolDataBaseContainer = new CosfaolDataBaseContainer(dataBaseAccess);
                cosfaolDataBaseContainer.readLineasByFactura(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);
                BusinessContainer<FacturaDeCompraLinea> lineas = new BusinessContainer<FacturaDeCompraLinea>();
                FacturaDeCompraLinea linFacCom;
                AlmArticulo objArticulo;

                foreach (CosfaolDataBase item in cosfaolDataBaseContainer)
                {
                    linFacCom = objectDataBaseToObject(item);

                    #region Datos del artículo
                    // Only "AO" invoices look up each line's article by IdArticulo. A missing
                    // article leaves CodigoArticulo and UmCod empty rather than failing.
                    if (factura.TipoFactura == "AO")
                    {
                        objArticulo = getInstance().readAlmArticulo(linFacCom.IdArticulo);

                        linFacCom.CodigoArticulo = objArticulo != null ? objArticulo.Codigo : string.Empty;
                        linFacCom.UmCod = objArticulo != null ? objArticulo.UmCod : string.Empty;
                    }
                    #endregion

                    // Lines get an empty legal currency when the company record is not found.
                    linFacCom.MonedaLegal = factura.EmpresaFacCompra != null ? factura.EmpresaFacCompra.MonedaLegal : String.Empty;
                    linFacCom.TipoFactura = factura.TipoFactura;

                    linFacCom.PersistenceState = PersistenceStateEnum.Persistent;

                    lineas.Add(linFacCom);
                }

                factura.Lineas = lineas;

                #endregion
                #region VENCIMIENTOS

                BusinessContainer<FacturaDeCompraVencimiento> vencimientos = new BusinessContainer<FacturaDeCompraVencimiento>();
                RecFacG2DataBaseContainer recFacG2DataBaseContainer = new RecFacG2DataBaseContainer(dataBaseAccess);
                recFacG2DataBaseContainer.readVencimientosByFactura(codEmpresa, tipoDocumento, codProveedor, nroFactura, fechaFactura);

                foreach (RecFacG2DataBase item in recFacG2DataBaseContainer)
                {
                    vencimientos.Add(objectDataBaseToObject(item));
                }

                factura.Vencimientos = vencimientos;

                #endregion
                #region ARCHIVOS

                // Files are split by type into "Imagen" and "Otros" lists. The default image is
                // copied only when one exists, so ImagenPorDefecto otherwise keeps its previous
                // value.
                factura.Imagenes = getInstance().ReadFacturaCompraArchivoByCodigoAndTipo(factura, "Imagen");
                factura.Archivos = getInstance().ReadFacturaCompraArchivoByCodigoAndTipo(factura, "Otros");
                ArchivoFacturas imgPorDef = getInstance().ReadImagenFacturaCompraPorDefecto(factura, "Imagen");
                if (imgPorDef != null)
                    factura.ImagenPorDefecto = imgPorDef.Archivo;

                #endregion

                factura.PersistenceState = PersistenceStateEnum.Persistent;

                return factura;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }
    }
}
