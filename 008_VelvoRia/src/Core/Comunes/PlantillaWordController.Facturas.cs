/*
 * Builds invoice documents from Word templates by mail merge, either from a work certification or
 * from one or more sales invoices. Each public method reads invoice, work, client and payment data
 * into DataTables: one header table with a single row for the plain merge fields, and named tables
 * gathered in a DataSet for the repeating regions. The shared helpers supply the header columns
 * and the due-date table. A document is merged in a fixed order: set the licence, load the
 * template bytes into a Document, run Execute on the header, run ExecuteWithRegions on the
 * DataSet, then DeleteFields. The BC variant uses English column names and returns a file path
 * from ImprimirBC instead of a report object.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using Aspose.Words;
using VelvoRia.Core;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;

namespace VelvoRia.Core.Comunes {
    /// <summary>
    /// Clase para el uso de plantillas con Aspose.Words. Aquí se implementan todos los métodos necesarios para la impresión de documentos .doc y .docx
    /// </summary>
    partial class PlantillaWordController : BaseController
    {
        #region Plantilla Word: Certificaciones por presupuesto

        /// <summary>
        /// Devuelve un array de bytes de un documento Word.
        /// </summary>
        public PlantillaWordReportDTO PlantillaFacturaDeCertificacion(string sCodigoObra, string sCodTipoPres, int iCodPlantilla, int iCodCertif, DateTime fecha, ConvertFileFormat format, ActionOnReturnReport action, string fileName) {
            // Any PersistenceException or other exception is rethrown as an OrathorException that
            // keeps the original message and inner exception.
            try {
                // The template's metadata and its bytes are read in two steps. If either is null,
                // no data is read and the method returns null at the end.
                PlantillaWord objPlantilla = readPlantillaWord(iCodPlantilla);
                if (objPlantilla != null)
                    objPlantilla.Documento = getPlantillaWordDocumento(objPlantilla.Codigo);
                if (objPlantilla != null && objPlantilla.Documento != null) {
                    // Every amount below is formatted with "N" under this culture, so separators
                    // and decimal count follow the thread's current culture.
                    CultureInfo culturaDestino = CultureInfo.CurrentCulture;
                    MedicionCertificacion objMedicionCertificacion = getInstance().createMedicionCertificacion();
                    objMedicionCertificacion = getInstance().readMedicionCertificacionCabecera(sCodigoObra, sCodTipoPres, iCodCertif);
                    // The certification's invoice series and number link it to the sales invoice
                    // that supplies the header, the client and the due dates.
                    string sSerieFac = objMedicionCertificacion.SerieFactura;
                    long lNroFac = objMedicionCertificacion.NumeroFactura;

                    // The certification before this one's date; its Codigo is placed in the
                    // NroMedicionAnterior field.
                    MedicionCertificacion objMedicionCertificacionAnterior = getInstance().getAnteriorMedicionCertificacion(sCodigoObra, sCodTipoPres, objMedicionCertificacion.Fecha, iCodCertif);

                    DataTable objDatatable = getDataTableEncabezadoOrathor(sCodigoObra, sCodTipoPres);

                    // All header values go into row 0, so header data is filled only when the work
                    // query returned at least one row.
                    if (objDatatable.Rows.Count > 0) {
                        // Adds and fills the invoice, client and payment columns before the
                        // certification-specific columns below.
                        addDataTableDatosEncabezado(objDatatable, sCodigoObra, sSerieFac, lNroFac, culturaDestino);

                        // These columns are added without a Contains check, so the table from
                        // getDataTableEncabezadoOrathor must not already hold a column with any of
                        // these names, or DataTable throws DuplicateNameException.
                        objDatatable.Columns.Add(new DataColumn("NroMedicionAnterior", typeof(string)));
                        objDatatable.Columns.Add(new DataColumn("LiteralIva", typeof(string)));
                        objDatatable.Columns.Add(new DataColumn("BaseImponible", typeof(string)));
                        objDatatable.Columns.Add(new DataColumn("CodIva", typeof(string)));
                        objDatatable.Columns.Add(new DataColumn("ImporteIva", typeof(string)));
                        objDatatable.Columns.Add(new DataColumn("TotalCertif", typeof(string)));

                        objDatatable.Rows[0]["NroMedicionAnterior"] = objMedicionCertificacionAnterior.Codigo.ToString();

                        objDatatable.Rows[0]["LiteralIva"] = objMedicionCertificacion.IVA;
                        objDatatable.Rows[0]["BaseImponible"] = objMedicionCertificacion.ImporteIVABase.ToString("N");
                        objDatatable.Rows[0]["CodIva"] = objMedicionCertificacion.PorcentajeIVA.ToString("N") + "%";
                        objDatatable.Rows[0]["ImporteIva"] = objMedicionCertificacion.IVATotal.ToString("N");
                        // The total is taxable base plus VAT. For example, a base of 1,000.00 and
                        // a VAT total of 210.00 give a TotalCertif of 1,210.00.
                        decimal dTotalCertif = objMedicionCertificacion.ImporteIVABase + objMedicionCertificacion.IVATotal;
                        objDatatable.Rows[0]["TotalCertif"] = dTotalCertif.ToString("N");
                    }

                    // The certification nodes at the requested date feed both the chapter region
                    // and the running totals. The table name "Capitulos0" must match the region
                    // name in the template.
                    BusinessContainer<NodoMedicionCertificacion> bcNodos = getInstance().readNodosMedicionesCertificacion(sCodigoObra, sCodTipoPres, iCodCertif, fecha);
                    DataTable dtCapitulos = getCapitulosAsDataTable("Capitulos0", bcNodos, culturaDestino, false);

                    // Two rounding digits are the fallback when there are no nodes. The same value
                    // also sets the decimals of the due-date amounts.
                    int iDigitos = 2;
                    decimal dTotalGeneral = 0;
                    decimal dTotalAnterior = 0;
                    if (bcNodos.Count > 0) {
                        // The first node's budget element sets the rounding digits for both totals
                        // and for the due dates. Example: nodes with TotalAOrigen 500.255 and
                        // 300.10 sum to 800.355, and with 2 digits Math.Round gives 800.36.
                        iDigitos = bcNodos[0].ElementoPresupuesto.DigitosTotalVenta;
                        foreach (NodoMedicionCertificacion item in bcNodos) {
                            dTotalGeneral += item.TotalAOrigen;
                            dTotalAnterior += item.TotalAOrigenAnterior;
                        }

                        // Only TotalAnterior is added here. TotalGeneral is written without being
                        // added, so that column must already exist in the table from
                        // getDataTableEncabezadoOrathor.
                        objDatatable.Columns.Add(new DataColumn("TotalAnterior", typeof(string)));
                        if (objDatatable.Rows.Count > 0) {
                            objDatatable.Rows[0]["TotalGeneral"] = Math.Round(dTotalGeneral, iDigitos).ToString("N");
                            objDatatable.Rows[0]["TotalAnterior"] = Math.Round(dTotalAnterior, iDigitos).ToString("N");
                        }
                    }

                    // Builds the "HojaFinal" region with one row per final-sheet item: its
                    // literal, and its total rounded to two decimals.
                    BusinessContainer<HojaFinalCertificacion> objHFC = getInstance().readHojaFinalCertificacion(sCodigoObra, sCodTipoPres, iCodCertif);
                    DataTable dtHojaFinal = new DataTable("HojaFinal");
                    dtHojaFinal.Columns.Add(new DataColumn("Titulo"));
                    dtHojaFinal.Columns.Add(new DataColumn("Importe"));
                    foreach (VelvoRia.Core.PresupuestosObra.Mediciones.HojaFinalCertificacion item in objHFC) {
                        dtHojaFinal.Rows.Add(item.Literal, Math.Round(item.Total, 2).ToString("N"));
                    }


                    // The due-date table stays empty when the sales invoice linked to the
                    // certification cannot be read.
                    DataTable dtVencimientos = new DataTable();
                    Obra objObra1 = getInstance().readObraBCtlBase(sCodigoObra);
                    // The invoice key combines the work's company with the certification's series
                    // and number, the same lookup that addDataTableDatosEncabezado performs.
                    FacturaDeVenta objFactura = getInstance().readFacturaDeVenta(objObra1.Empresa, sSerieFac, lNroFac);
                    if (objFactura != null) {
                        dtVencimientos = getVencimientosFactura("Vencimientos", objFactura, iDigitos, culturaDestino, false);
                    }

                    // Each table in the DataSet fills the template region with the same name.
                    // Regions whose tables are absent are left unmerged until DeleteFields removes
                    // their fields.
                    DataSet dsTotal = new DataSet();
                    dsTotal.Tables.Add(dtCapitulos);
                    dsTotal.Tables.Add(dtHojaFinal);
                    dsTotal.Tables.Add(dtVencimientos);

                    // The licence is set before the Document is created and merged.
                    setLicense();

                    Document objDocument = new Document(new MemoryStream(objPlantilla.Documento));
                    if (objDocument != null) {
                        // Plain fields are merged first, then regions. DeleteFields runs last, so
                        // any field without data is removed instead of appearing in the output.
                        objDocument.MailMerge.Execute(objDatatable);
                        objDocument.MailMerge.ExecuteWithRegions(dsTotal);
                        objDocument.MailMerge.DeleteFields();
                        // DocumentToArray converts and delivers the merged document according to
                        // format, action and fileName.
                        return DocumentToArray(objDocument, format, action, fileName);
                    }
                }
                return null;
            }
            catch (PersistenceException pExc) {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception exc) {
                throw new OrathorException(exc.Message, exc);
            }
        }
        
        /// <summary>
        /// Adds the invoice and client header columns only when they are missing, so a table that
        /// already has some of them does not throw. It then fills row 0, so the table needs at
        /// least one row. The lookups chain from work to invoice to payment method and client. When
        /// a link is not found, the columns that depend on it stay DBNull.
        /// </summary>
        private void addDataTableDatosEncabezado(DataTable dt, string codObra, string serieFac, long numeroFac, CultureInfo culture) {
            if (!dt.Columns.Contains("ClienteDomicilio")) {
                dt.Columns.Add(new DataColumn("ClienteDomicilio", typeof(string)));
            }

            if (!dt.Columns.Contains("ClientePoblacion")) {
                dt.Columns.Add(new DataColumn("ClientePoblacion", typeof(string)));
            }

            if (!dt.Columns.Contains("ClienteCodigoPostal")) {
                dt.Columns.Add(new DataColumn("ClienteCodigoPostal", typeof(string)));
            }

            if (!dt.Columns.Contains("ClienteProvincia")) {
                dt.Columns.Add(new DataColumn("ClienteProvincia", typeof(string)));
            }

            if (!dt.Columns.Contains("ClientePais")) {
                dt.Columns.Add(new DataColumn("ClientePais", typeof(string)));
            }

            if (!dt.Columns.Contains("ClienteDNI")) {
                dt.Columns.Add(new DataColumn("ClienteDNI", typeof(string)));
            }

            if (!dt.Columns.Contains("Serie")) {
                dt.Columns.Add(new DataColumn("Serie", typeof(string)));
            }

            if (!dt.Columns.Contains("Numero")) {
                dt.Columns.Add(new DataColumn("Numero", typeof(string)));
            }

            if (!dt.Columns.Contains("FormaCobro")) {
                dt.Columns.Add(new DataColumn("FormaCobro", typeof(string)));
            }

            if (!dt.Columns.Contains("FechaFactura")) {
                dt.Columns.Add(new DataColumn("FechaFactura", typeof(string)));
            }

            if (!dt.Columns.Contains("ContratoObra")) {
                dt.Columns.Add(new DataColumn("ContratoObra", typeof(string)));
            }

            if (!dt.Columns.Contains("Referencia")) {
                dt.Columns.Add(new DataColumn("Referencia", typeof(string)));
            }

            // Series and number are set even when the work or the invoice cannot be found. The
            // long number is stored in the string column as text.
            dt.Rows[0]["Serie"] = serieFac;
            dt.Rows[0]["Numero"] = numeroFac;

            Obra objObra = getInstance().readObraBCtlBase(codObra);
            if (objObra != null) {
                // The contract number is taken from the work, before the invoice is known to
                // exist.
                dt.Rows[0]["ContratoObra"] = objObra.NumeroContrato;

                FacturaDeVenta objFactura = getInstance().readFacturaDeVenta(objObra.Empresa, serieFac, numeroFac);
                if (objFactura != null) {
                    // Referencia holds the work's description, but only when the invoice exists.
                    dt.Rows[0]["Referencia"] = objObra.Descripcion;

                    // Shows the payment method's description when the code resolves. Otherwise the
                    // raw FormaPago code is printed.
                    FormaDePago objFormaPago = getInstance().readFormaDePago(objFactura.FormaPago);
                    if (objFormaPago != null) {
                        dt.Rows[0]["FormaCobro"] = objFormaPago.Descripcion;
                    }
                    else {
                        dt.Rows[0]["FormaCobro"] = objFactura.FormaPago;
                    }

                    // new DateTime(1, 1, 1) equals DateTime.MinValue, the value of an unset date,
                    // which prints as an empty string. Any other date uses the short date pattern
                    // of the given culture.
                    dt.Rows[0]["FechaFactura"] = objFactura.Fecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : objFactura.Fecha.ToString("d", culture);

                    // The client header is read from the invoice's Cliente, not from the work.
                    VelvoRia.Core.Terceros.ClienteTerceros objCliente = getInstance().ReadClienteTercerosBCtlHeader(objFactura.Cliente);
                    if (objCliente != null) {
                        dt.Rows[0]["ClienteDNI"] = objCliente.DNI;
                        dt.Rows[0]["ClienteDomicilio"] = objCliente.Direccion;
                        dt.Rows[0]["ClientePoblacion"] = objCliente.Poblacion;
                        dt.Rows[0]["ClienteCodigoPostal"] = objCliente.CodigoPostal;
                        dt.Rows[0]["ClienteProvincia"] = objCliente.Provincia;
                        dt.Rows[0]["ClientePais"] = objCliente.Pais;
                    }
                }
            }
        }

        /// <summary>
        /// English-named counterpart that also adds the company's fax and e-mail. Its seven columns
        /// are added without a Contains check, so a second call on the same table throws
        /// DuplicateNameException. It also writes PaymentMethodDescription and the Client* columns
        /// without adding them, so the caller's table must already contain those.
        /// </summary>
        private void addDataTableDatosEncabezadoBC(DataTable dt, string codObra, string serieFac, long numeroFac, CultureInfo culture) {
            dt.Columns.Add(new DataColumn("CompanyFax", typeof(string)));
            dt.Columns.Add(new DataColumn("CompanyEmail", typeof(string)));
            dt.Columns.Add(new DataColumn("Series", typeof(string)));
            dt.Columns.Add(new DataColumn("Number", typeof(string)));
            dt.Columns.Add(new DataColumn("InvoiceDate", typeof(string)));
            dt.Columns.Add(new DataColumn("ProjectContract", typeof(string)));
            dt.Columns.Add(new DataColumn("Reference", typeof(string)));

            dt.Rows[0]["Series"] = serieFac;
            dt.Rows[0]["Number"] = numeroFac;

            Obra objObra = getInstance().readObraBCtlBase(codObra);
            if (objObra != null) {
                dt.Rows[0]["ProjectContract"] = objObra.NumeroContrato;

                FacturaDeVenta objFactura = getInstance().readFacturaDeVenta(objObra.Empresa, serieFac, numeroFac);
                if (objFactura != null) {
                    dt.Rows[0]["Reference"] = objObra.Descripcion;

                    // The company is read from the invoice's Empresa, and only its fax and e-mail
                    // are copied.
                    Empresa objEmpresa = getInstance().readEmpresa(objFactura.Empresa);
                    if (objEmpresa != null) {
                        dt.Rows[0]["CompanyFax"] = objEmpresa.Fax;
                        dt.Rows[0]["CompanyEmail"] = objEmpresa.EMail;
                    }

                    FormaDePago objFormaPago = getInstance().readFormaDePago(objFactura.FormaPago);
                    if (objFormaPago != null) {
                        dt.Rows[0]["PaymentMethodDescription"] = objFormaPago.Descripcion;
                    }
                    else {
                        dt.Rows[0]["PaymentMethodDescription"] = objFactura.FormaPago;
                    }

                    // Uses the same unset-date rule as the Spanish header: DateTime.MinValue
                    // becomes an empty string.
                    dt.Rows[0]["InvoiceDate"] = objFactura.Fecha.Equals(new DateTime(1, 1, 1)) ? string.Empty : objFactura.Fecha.ToString("d", culture);

                    VelvoRia.Core.Terceros.ClienteTerceros objCliente = getInstance().ReadClienteTercerosBCtlHeader(objFactura.Cliente);
                    if (objCliente != null) {
                        dt.Rows[0]["ClientID"] = objCliente.DNI;
                        dt.Rows[0]["ClientAddress"] = objCliente.Direccion;
                        dt.Rows[0]["ClientCity"] = objCliente.Poblacion;
                        dt.Rows[0]["ClientZIPCode"] = objCliente.CodigoPostal;
                        dt.Rows[0]["ClientState"] = objCliente.Provincia;
                        dt.Rows[0]["ClientCountry"] = objCliente.Pais;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds the due-date region table named sTableName. Its columns are English when esBC is
        /// true and Spanish otherwise, and they hold strings because no type is given. Each
        /// instalment adds one row: line code, date text and amount.
        /// </summary>
        private DataTable getVencimientosFactura(string sTableName, FacturaDeVenta objFactura, int decimales, CultureInfo culture, bool esBC)
        {
            DataTable dtVencimientos = new DataTable(sTableName);
            if (esBC)
            {
                dtVencimientos.Columns.Add(new DataColumn("Number"));
                dtVencimientos.Columns.Add(new DataColumn("ExpirationDate"));
                dtVencimientos.Columns.Add(new DataColumn("Amount"));
            }
            else
            {
                dtVencimientos.Columns.Add(new DataColumn("Numero"));
                dtVencimientos.Columns.Add(new DataColumn("Fecha"));
                dtVencimientos.Columns.Add(new DataColumn("Importe"));
            }
            // Builds a numeric format string from the digit count. For example, 2 gives "N2", and
            // 1234.5 prints as "1,234.50" under en-US or "1.234,50" under es-ES.
            string decimales_factura = "N" + decimales.ToString();
            // When the invoice has no instalments, the table is returned with its columns and no
            // rows.
            if (objFactura.Vencimientos != null)
            {
                foreach (FacturaDeVentaVencimiento item in objFactura.Vencimientos)
                {
                    // A retention instalment marked "S" shows the word "Retención" in the date
                    // column instead of a date.
                    if (item.ReciboRetencion.Equals("S"))
                    {
                        dtVencimientos.Rows.Add(item.CodLinea, "Retención",
                            item.ImpMOrigen.ToString(decimales_factura, culture));
                    }
                    else
                    {
                        // An unset due date (DateTime.MinValue) prints blank, as in the header
                        // helpers.
                        String fechaVenc = item.FechaVencimiento.Equals(new DateTime(1, 1, 1)) ? string.Empty : item.FechaVencimiento.ToString("d", culture);
                        dtVencimientos.Rows.Add(item.CodLinea, fechaVenc, item.ImpMOrigen.ToString(decimales_factura, culture));
                    }
                }
            }
            return dtVencimientos;
        }
        /// <summary>
        /// Builds the data for a sales invoice with English column names and hands it to
        /// ImprimirBC, returning the path of the file it produces. The culture is built from the
        /// CulturaInfo code, then its decimal separator, group separator and short date pattern are
        /// replaced. Every date and amount here uses that culture instead of the thread's culture.
        /// </summary>
        public string ImprimirFacturaDeVentaBC(string sUsuario, string sOrigen, string sCodEmpresa, string sSerie, long lNumero, PlantillaWord objPlantilla, CulturaInfo culturaDestino)
        {
            try
            {
                // Example: a culture code whose defaults use a comma for decimals, overridden with
                // "." for decimals and "," for thousands, formats 1234.5 as "1,234.50".
                CultureInfo culturaInfo = new CultureInfo(culturaDestino.CodigoCultura);
                culturaInfo.NumberFormat.NumberDecimalSeparator = culturaDestino.SeparadorDecimales;
                culturaInfo.NumberFormat.NumberGroupSeparator = culturaDestino.SeparadorMiles;     
                culturaInfo.DateTimeFormat.ShortDatePattern = culturaDestino.FormatoFecha;

                FacturaDeVenta objFactura = getInstance().createFacturaDeVenta();
                objFactura = getInstance().readFacturaDeVenta(sCodEmpresa, sSerie, lNumero);

                // The true flag selects English column names for the header and the "Lines"
                // region.
                DataTable dtEncabezado = getEncabezadoFacturasDeVenta(objFactura, culturaInfo, true);
                DataTable dtLineas = getLineasFacturaManual("Lines", objFactura, culturaInfo, true);
                
                decimal dBaseImpAux = 0;

                DataTable dtVencimientos = new DataTable();
                // Invoices of type "L" get no due dates, and their Expirations table stays empty.
                if (!objFactura.TipoFactura.Equals("L"))
                {
                    dtVencimientos = getVencimientosFactura("Expirations", objFactura, 2, culturaInfo, true);
                }

                DataTable dtBasesImponibles = getBasesImponiblesFacturaManualBC("TaxableBase", objFactura, culturaInfo);
                // The invoice total starts from getBaseImponibleFacturaDeVenta and is only
                // adjusted below for the listed invoice types.
                decimal dTotalFactura = getBaseImponibleFacturaDeVenta(objFactura);

                if (dtEncabezado.Rows.Count > 0)
                {
                    dtEncabezado.Columns.Add(new DataColumn("InvoiceTotal", typeof(string)));
                    // For types M, A, C and L, the quantity times origin-currency price of each
                    // line whose TipoRetencion is not "N" is added. Example: lines of 2 × 100 (not
                    // "N") and 1 × 50 ("N") add 200, so a base of 1,000 prints as 1,200.00.
                    if (objFactura.TipoFactura.Equals("M") || objFactura.TipoFactura.Equals("A") || objFactura.TipoFactura.Equals("C") || objFactura.TipoFactura.Equals("L"))
                    {
                        foreach (FacturaDeVentaLinea lFactura in objFactura.Lineas)
                        {
                            if (!lFactura.TipoRetencion.Equals("N"))
                            {
                                dBaseImpAux += lFactura.Cantidad * lFactura.PrecioVentaMOrigen;
                            }
                        }
                    }
                    dtEncabezado.Rows[0]["InvoiceTotal"] = (dTotalFactura + dBaseImpAux).ToString("N", culturaInfo);
                }


                DataSet dsTotal = new DataSet();
                dsTotal.Tables.Add(dtLineas);
                dsTotal.Tables.Add(dtVencimientos);
                dsTotal.Tables.Add(dtBasesImponibles);

                // ImprimirBC performs the merge and writes the file. The region tables must be
                // named Lines, Expirations and TaxableBase to match the template.
                string sPathFicFinal = ImprimirBC(sUsuario, sOrigen, sSerie, objPlantilla, dtEncabezado, dsTotal);
                return sPathFicFinal;



            }
            catch (Aspose.Words.UnsupportedFileFormatException exc)
            {
                // A template that Aspose cannot read is reported with a fixed format-error
                // message. Exception types not caught here propagate unchanged.
                throw new OrathorException("Error en el formato de la plantilla", exc);
            }
            catch (PersistenceException pExc)
            {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (OrathorException exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
            
        }
        #endregion

        #region Plantillas Word: Facturas de venta

        /// <summary>
        /// Obtiene el PDF de una Factura de venta.
        /// </summary>
        public PlantillaWordReportDTO PlantillaFacturaDeVenta(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, string sCodEmpresa, string sSerie, long lNumero) {
            // All invoice data is read and computed before the template is loaded. If the template
            // or its bytes are missing, that work is discarded and the method returns null.
            try {
                FacturaDeVenta objFactura = getInstance().createFacturaDeVenta();
                objFactura = getInstance().readFacturaDeVenta(sCodEmpresa, sSerie, lNumero);

                // The false flag selects Spanish column names, and all values use the thread's
                // current culture.
                DataTable dtEncabezado = getEncabezadoFacturasDeVenta(objFactura, CultureInfo.CurrentCulture, false);
                DataTable dtLineas = getLineasFacturaManual("Lineas", objFactura, CultureInfo.CurrentCulture, false);

                decimal dBaseImpAux = 0;

                DataTable dtVencimientos = new DataTable();
                // Type "L" invoices skip the due-date region.
                if (!objFactura.TipoFactura.Equals("L")) {
                    dtVencimientos = getVencimientosFactura("Vencimientos", objFactura, 2, CultureInfo.CurrentCulture, false);
                }

                // The "BI" table holds the tax bases. Its BITotal values are summed as the
                // starting invoice total, and Convert.ToDecimal parses them under the current
                // culture.
                DataTable dtFacturasManual = getBasesImponiblesFacturaManual("BI", objFactura, CultureInfo.CurrentCulture);
                decimal dBaseImpTotal = 0;
                foreach (DataRow item in dtFacturasManual.Rows) {
                    dBaseImpTotal += Convert.ToDecimal(item["BITotal"]);
                }

                decimal dRetencion1 = 0;
                decimal dRetencion2 = 0;
                decimal dIRPF = 0;

                // The Total column is added only when the header has a row. The retention and IRPF
                // fields are computed only for types M, A, C and L.
                if (dtEncabezado.Rows.Count > 0) {
                    dtEncabezado.Columns.Add(new DataColumn("Total", typeof(string)));
                    if (objFactura.TipoFactura.Equals("M") || objFactura.TipoFactura.Equals("A") || objFactura.TipoFactura.Equals("C") || objFactura.TipoFactura.Equals("L")) {
                        // dBaseImpAux is the retention base: quantity times price of each line
                        // whose TipoRetencion is not "N".
                        foreach (FacturaDeVentaLinea lFactura in objFactura.Lineas) {
                            if (!lFactura.TipoRetencion.Equals("N")) {
                                dBaseImpAux += lFactura.Cantidad * lFactura.PrecioVentaMOrigen;
                            }
                        }
                        // The invoice retention is always shown as the positive Retencion1. Only
                        // mode "B" adds the negative Retencion2 that lowers the Total. Under mode
                        // "A" the total is unchanged.
                        if (objFactura.PorcRetFactura != 0) {
                            if (objFactura.RetBIoAntesIva.Equals("A")) {
                                dtEncabezado.Rows[0]["LiteralRet"] = "Retención en factura (Antes de I.V.A.)";
                            }
                            if (objFactura.RetBIoAntesIva.Equals("B")) {
                                dtEncabezado.Rows[0]["LiteralRet"] = "Retención en factura (B.I.)";
                            }
                            dtEncabezado.Rows[0]["PorcRet"] = Math.Round(objFactura.PorcRetFactura, 2).ToString("N") + " %";
                            // Example: a retention base of 1,000 at PorcRetFactura 5 gives
                            // Retencion1 50.00, and under mode "B" Retencion2 −50.00.
                            dRetencion1 = dBaseImpAux * (objFactura.PorcRetFactura / 100);
                            dtEncabezado.Rows[0]["Retencion1"] = dRetencion1.ToString("N");

                            if (objFactura.RetBIoAntesIva.Equals("B")) {
                                dRetencion2 = dRetencion1 * (-1);
                                dtEncabezado.Rows[0]["Retencion2"] = dRetencion2.ToString("N");
                            }
                        }

                        // The IRPF base depends on the mode. Mode "A" uses the summed tax bases
                        // dBaseImpTotal, and any other mode uses the retention base dBaseImpAux.
                        if (objFactura.PorcRetencion != 0) {
                            dtEncabezado.Rows[0]["LiteralIRPF"] = "Retención I.R.P.F.";
                            dtEncabezado.Rows[0]["PorcIRPF"] = Math.Round(objFactura.PorcRetencion, 2).ToString("N") + " %";
                            if (objFactura.RetBIoAntesIva.Equals("A")) {
                                dIRPF = dBaseImpTotal * (objFactura.PorcRetencion / 100);
                            }
                            else {
                                dIRPF = dBaseImpAux * (objFactura.PorcRetencion / 100);
                            }
                            dtEncabezado.Rows[0]["RetIRPF1"] = dIRPF.ToString("N");
                            dtEncabezado.Rows[0]["RetIRPF2"] = (dIRPF * (-1)).ToString("N");
                        }
                    }
                    // Total is the tax-base sum plus Retencion2 minus IRPF. Example: BITotal sum
                    // 1,210, mode "B", 5 % retention and 15 % IRPF on a 1,000 base give 1,210 − 50
                    // − 150 = 1,010.00.
                    dtEncabezado.Rows[0]["Total"] = (dBaseImpTotal + dRetencion2 + (dIRPF * (-1))).ToString("N");
                }

                DataSet dsTotal = new DataSet();
                dsTotal.Tables.Add(dtLineas);
                dsTotal.Tables.Add(dtVencimientos);
                dsTotal.Tables.Add(dtFacturasManual);

                // The licence is set before any Document is created.
                setLicense();
                Document objDocument = null;

                PlantillaWord objPlantilla = new PlantillaWord();
                objPlantilla = readPlantillaWord(codPlantilla);
                if (objPlantilla != null)
                    objPlantilla.Documento = getPlantillaWordDocumento(objPlantilla.Codigo);
                if (objPlantilla != null && objPlantilla.Documento != null) {
                    // A Document is built only when both the template and its bytes were found.
                    objDocument = new Document(new MemoryStream(objPlantilla.Documento));
                }

                if (objDocument != null) {
                    // The header is merged first, then the Lineas, Vencimientos and BI regions.
                    // DeleteFields then clears any leftover fields.
                    objDocument.MailMerge.Execute(dtEncabezado);
                    objDocument.MailMerge.ExecuteWithRegions(dsTotal);
                    objDocument.MailMerge.DeleteFields();

                    return DocumentToArray(objDocument, format, action, fileName);
                }
                return null;
            }
            catch (PersistenceException pExc){
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception exc) {
                throw new OrathorException(exc.Message, exc);
            }
        }

        /// <summary>
        /// Obtiene el PDF de una o varias facturas de venta.
        /// </summary>
        public PlantillaWordReportDTO PlantillaFacturaDeVenta(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName, BusinessContainer<FacturaDeVenta> bcFacturaVenta) {
            try {
                bool facturaInicio = true;
                // Starts as an empty document. When no invoice is merged, because the template is
                // missing or the container is empty, this blank document is what gets converted
                // and returned.
                Document objDocumentFinal = new Document();
                PlantillaWord objPlantilla = new PlantillaWord();
                CultureInfo culturaDestino = CultureInfo.CurrentCulture;
                objPlantilla = readPlantillaWord(codPlantilla);
                if (objPlantilla != null)
                    objPlantilla.Documento = getPlantillaWordDocumento(objPlantilla.Codigo);

                FacturaDeVenta objFactura = new FacturaDeVenta();
                setLicense();

                foreach (FacturaDeVenta factura in bcFacturaVenta) {
                    // Each invoice is reread by company, series and number, so only the keys of
                    // the container items are used.
                    objFactura = getInstance().readFacturaDeVenta(factura.Empresa, factura.Serie, factura.NroFactura);
                    Document objDocument = null;
                    if (objPlantilla != null && objPlantilla.Documento != null) {
                        // A fresh Document is created from the same bytes for each invoice, so the
                        // merges do not overwrite each other.
                        objDocument = new Document(new MemoryStream(objPlantilla.Documento));
                    }

                    DataTable dtEncabezado = getEncabezadoFacturasDeVenta(objFactura, culturaDestino, false);

                    // Stays true only when no line has TipoRetencion "N". Any such line clears it,
                    // and the retention fields are then skipped.
                    bool bRetenAntesIVA = true;
                    DataTable dtLineas = getLineasFacturaManual("Lineas", objFactura, culturaDestino, false);
                    decimal dBaseImpAux = 0;

                    // Every line adds to the retention base here, whatever its TipoRetencion. A
                    // null line collection leaves the base at zero.
                    if (objFactura.Lineas != null) {
                        foreach (FacturaDeVentaLinea lFactura in objFactura.Lineas) {
                            dBaseImpAux += lFactura.Cantidad * lFactura.PrecioVentaMOrigen;
                            if (lFactura.TipoRetencion.Equals("N")) {
                                bRetenAntesIVA = false;
                            }
                        }
                    }

                    DataTable dtVencimientos = new DataTable();
                    if (!objFactura.TipoFactura.Equals("L")) {
                        dtVencimientos = getVencimientosFactura("Vencimientos", objFactura, 2, culturaDestino, false);
                    }

                    DataTable dtFacturasManual = getBasesImponiblesFacturaManual("BI", objFactura, culturaDestino);
                    decimal dBaseImpTotal = 0;
                    foreach (DataRow item in dtFacturasManual.Rows) {
                        dBaseImpTotal += Convert.ToDecimal(item["BITotal"]);
                    }

                    decimal dRetencion1 = 0;
                    decimal dRetencion2 = 0;
                    decimal dIRPF = 0;

                    if (dtEncabezado.Rows.Count > 0) {
                        dtEncabezado.Columns.Add(new DataColumn("Total", typeof(string)));
                        // Only types M and A get retention here, unlike the single-invoice
                        // overload, which also covers C and L.
                        if (objFactura.TipoFactura.Equals("M") || 
                            objFactura.TipoFactura.Equals("A")) {
                            if (bRetenAntesIVA) {
                                if (objFactura.PorcRetFactura != 0) {
                                    if (objFactura.RetBIoAntesIva.Equals("A")) {
                                        dtEncabezado.Rows[0]["LiteralRet"] = "Retención en factura (Antes de I.V.A.)";
                                    }
                                    if (objFactura.RetBIoAntesIva.Equals("B")) {
                                        dtEncabezado.Rows[0]["LiteralRet"] = "Retención en factura (B.I.)";
                                    }
                                    dtEncabezado.Rows[0]["PorcRet"] = Math.Round(objFactura.PorcRetFactura, 2).ToString("N") + " %";
                                    dRetencion1 = dBaseImpAux * (objFactura.PorcRetFactura / 100);
                                    dtEncabezado.Rows[0]["Retencion1"] = dRetencion1.ToString("N");

                                    if (objFactura.RetBIoAntesIva.Equals("B")) {
                                        dRetencion2 = dRetencion1 * (-1);
                                        dtEncabezado.Rows[0]["Retencion2"] = dRetencion2.ToString("N");
                                    }
                                }
                                if (objFactura.PorcRetencion != 0) {
                                    dtEncabezado.Rows[0]["LiteralIRPF"] = "Retención I.R.P.F.";
                                    dtEncabezado.Rows[0]["PorcIRPF"] = Math.Round(objFactura.PorcRetencion, 2).ToString("N") + " %";
                                    if (objFactura.RetBIoAntesIva.Equals("A")) {
                                        dIRPF = dBaseImpTotal * (objFactura.PorcRetencion / 100);
                                    }
                                    else {
                                        dIRPF = dBaseImpAux * (objFactura.PorcRetencion / 100);
                                    }
                                    dtEncabezado.Rows[0]["RetIRPF1"] = dIRPF.ToString("N");
                                    dtEncabezado.Rows[0]["RetIRPF2"] = (dIRPF * (-1)).ToString("N");
                                }
                            }
                        }
                        // Same total formula as the single-invoice overload: tax-base sum plus
                        // Retencion2 minus IRPF.
                        dtEncabezado.Rows[0]["Total"] = (dBaseImpTotal + dRetencion2 + (dIRPF * (-1))).ToString("N");
                    }

                    DataSet dsTotal = new DataSet();
                    dsTotal.Tables.Add(dtLineas);
                    dsTotal.Tables.Add(dtVencimientos);
                    dsTotal.Tables.Add(dtFacturasManual);


                    if (objDocument != null) {
                        objDocument.MailMerge.Execute(dtEncabezado);
                        objDocument.MailMerge.ExecuteWithRegions(dsTotal);
                        objDocument.MailMerge.DeleteFields();

                        // The first merged invoice replaces the blank starting document. This
                        // assigns a reference, not a copy, and each later invoice is appended to
                        // it.
                        if (facturaInicio) {
                            objDocumentFinal = objDocument;
                            facturaInicio = false;
                        }
                        else {
                            // Appends the later invoice's sections and keeps its own formatting
                            // instead of adopting the first document's styles.
                            objDocumentFinal.AppendDocument(objDocument, ImportFormatMode.KeepSourceFormatting);
                        }
                    }


                }

                if (objDocumentFinal != null) {
                    // The combined document is converted and delivered like the single-invoice
                    // result.
                    return DocumentToArray(objDocumentFinal, format, action, fileName);
                }
                return null;
            }
            catch (PersistenceException pExc) {
                throw new OrathorException(pExc.Message, pExc);
            }
            catch (Exception exc) {
                throw new OrathorException(exc.Message, exc);
            }
        }
        
        #endregion
    }
}
