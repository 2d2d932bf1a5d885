/*
 * Turns sales invoices and purchase orders into data for Word mail merge. The invoice helpers
 * build string-only DataTables: a one-row header, invoice lines, and tax-base summaries. Each
 * table uses English column names when esBC is true and Spanish ones otherwise. The tax summary
 * for the esBC variant comes from getImpuestosFactura, which groups invoice lines by VAT code in
 * memory. The purchase-order methods load a stored template and fill header fields with Execute
 * and the "Lineas" region with ExecuteWithRegions. They then delete leftover fields and convert
 * the result through DocumentToArray; the batch overload appends one merged copy per order into a
 * single document.
 */
using System;
using System.Data;
using VelvoRia.Core.Util;
using VelvoRia.Core.Terceros;
using Aspose.Words;
using System.Globalization;
using VelvoRia.Core.Facturacion;
using VelvoRia.Core.Promotora;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;

namespace VelvoRia.Core.Comunes {
    internal partial class PlantillaWordController : BaseController {

        #region Facturas de venta
        /// <summary>
        /// Builds the invoice header table. Both branches declare the same 35 columns in the same
        /// order, so the positional row added below lines up with either naming. If the company
        /// cannot be read, the table keeps its columns but gets no row.
        /// </summary>
        private DataTable getEncabezadoFacturasDeVenta(FacturaDeVenta factura, CultureInfo culture, bool esBC) {
            DataTable table = new DataTable();
            if (esBC) {
                table.Columns.Add(new System.Data.DataColumn("CompanyCode", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyName", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyAddress", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyCity", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyZIPCode", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyState", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyCountry", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyPhoneNumber", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyFax", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyEmail", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CompanyTaxID", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientCode", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientName", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientAddress", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientCity", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientZIPCode", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientState", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientCountry", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientID", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Series", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Number", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("PaymentMethodDescription", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("InvoiceDate", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Reference", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("DeductionType", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("DeductionPercentage", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("TaxableBaseDeduction1", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("TaxableBaseDeduction2", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("IncomeTaxDeductionType", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("IncomeTaxDeductionPercentage", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("IncomeTaxDeduction1", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("IncomeTaxDeduction2", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CurrencyCode", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CurrencySymbol", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("CurrencyDescription", typeof(string)));
            } else {
                table.Columns.Add(new System.Data.DataColumn("EmpresaCodigo", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaNombre", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaDomicilio", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaPoblacion", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaCodigoPostal", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaProvincia", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaPais", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaTelefono", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaFax", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaCorreo", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("EmpresaCif", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteCodigo", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteNombre", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteDomicilio", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientePoblacion", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteCodigoPostal", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteProvincia", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClientePais", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("ClienteDNI", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Serie", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Numero", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("FormaCobro", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("FechaFactura", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Referencia", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LiteralRet", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("PorcRet", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Retencion1", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("Retencion2", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LiteralIRPF", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("PorcIRPF", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("RetIRPF1", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("RetIRPF2", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("MonedaCodigo", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("MonedaSimbolo", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("MonedaDescripcion", typeof(string)));
            }

            #region Campos de la factura
            // Every value starts as an empty string, so a lookup that returns null leaves its
            // merge field blank rather than null.
            string _codigoEmpresa = string.Empty;
            string _nombreEmpresa = string.Empty;
            string _domicilioEmpresa = string.Empty;
            string _nombrePoblacionEmpresa = string.Empty;
            string _codigoPostalEmpresa = string.Empty;
            string _nombreProvinciaEmpresa = string.Empty;
            string _nombrePaisEmpresa = string.Empty;
            string _telefonoEmpresa = string.Empty;
            string _faxEmpresa = string.Empty;
            string _mailEmpresa = string.Empty;
            string _cifEmpresa = string.Empty;
            string _codigoCliente = string.Empty;
            string _nombreCliente = string.Empty;
            string _domicilioCliente = string.Empty;
            string _nombrePoblacionCliente = string.Empty;
            string _codigoPostalCliente = string.Empty;
            string _nombreProvinciaCliente = string.Empty;
            string _nombrePaisCliente = string.Empty;
            string _numeroIdentificacionCliente = string.Empty;
            string _serie = string.Empty;
            string _numero = string.Empty;
            string _formaCobro = string.Empty;
            string _fechaFactura = string.Empty;
            string _referencia = string.Empty;
            string _codigoMoneda = string.Empty;
            string _simboloMoneda = string.Empty;
            string _descripcionMoneda = string.Empty;
            #endregion


            // The whole header depends on this lookup: when it returns null, none of the client,
            // currency or invoice values are gathered and no row is added.
            EmpresaBCtl empresaBCtl = getInstance().readEmpresaBCtlBase(factura.Empresa);
            if (empresaBCtl != null) {
                // Runs on empresaBCtl before any of its properties are copied below.
                ReadDatosExternosEmpresa(empresaBCtl);

                _codigoEmpresa = empresaBCtl.EmpCodM;
                _nombreEmpresa = empresaBCtl.Denominacion;
                _domicilioEmpresa = empresaBCtl.Domicilio;
                _telefonoEmpresa = empresaBCtl.Telefono;
                _faxEmpresa = empresaBCtl.Fax;
                _mailEmpresa = empresaBCtl.EMail;
                _cifEmpresa = empresaBCtl.Cif;
                _codigoPostalEmpresa = empresaBCtl.CodigoPostal;
                _nombrePoblacionEmpresa = empresaBCtl.NomPoblacionEmpresa;
                _nombreProvinciaEmpresa = empresaBCtl.NomProvinciaEmpresa;
                _nombrePaisEmpresa = empresaBCtl.NomPaisEmpresa;

                _serie = factura.Serie;
                _numero = factura.NroFactura.ToString();
                // A date equal to DateTime(1, 1, 1), the default DateTime value, is treated as
                // unset and prints as blank. Any other date uses the culture's short date pattern
                // ("d").
                _fechaFactura = (!factura.Fecha.Equals(new DateTime(1, 1, 1))) ? factura.Fecha.ToString("d", culture) : string.Empty;
                _referencia = factura.Referencia;
                // Only when the invoice has no reference of its own, types "A" and "L" borrow the
                // name of the Promocion whose key is the invoice series. For "L" the series is
                // placed in front, so series "X" with name "Y" gives "X Y". Other types keep the
                // empty reference.
                if (_referencia.Equals(string.Empty)) {
                    if (factura.TipoFactura.Equals("A") || factura.TipoFactura.Equals("L")) {
                        Promocion p = getInstance().readPromocion(factura.Serie);
                        if (p != null) {
                            _referencia = p.Denominacion;
                            if (factura.TipoFactura.Equals("L"))
                                _referencia = factura.Serie + " " + _referencia;
                        }
                    }
                }

                // Shows the payment method description when the code is found, and otherwise
                // prints the raw FormaPago code.
                FormaDePago fp = getInstance().readFormaDePago(factura.FormaPago);
                if (fp != null)
                    _formaCobro = fp.Descripcion;
                else
                    _formaCobro = factura.FormaPago;

                // Client fields stay empty when the client header cannot be read, including all
                // address parts.
                ClienteTercerosBCtl clienteTercerosBCtl = getInstance().ReadClienteTercerosBCtlHeader(factura.Cliente);
                if (clienteTercerosBCtl != null) {
                    _codigoCliente = clienteTercerosBCtl.CltCodM;
                    _nombreCliente = clienteTercerosBCtl.NombreCompleto;
                    _numeroIdentificacionCliente = clienteTercerosBCtl.DNI;

                    long codPos = 0;
                    // A blank delivery-address code means the client's own address is printed.
                    // Otherwise the address comes from the delivery-address record. Its postal
                    // code is then resolved step by step to town, province and country, and each
                    // step runs only if the previous lookup succeeded. A missing link leaves that
                    // part and every later part empty.
                    if (factura.DirEntregaCliente.Trim().Equals(string.Empty)) {
                        _domicilioCliente = clienteTercerosBCtl.Direccion;
                        codPos = clienteTercerosBCtl.CodPostal;
                        _codigoPostalCliente = clienteTercerosBCtl.CodigoPostal;
                        _nombrePoblacionCliente = clienteTercerosBCtl.Poblacion;
                        _nombreProvinciaCliente = clienteTercerosBCtl.Provincia;
                        _nombrePaisCliente = clienteTercerosBCtl.Pais;
                    } else {
                        ClienteDireccionEntrega de = getInstance().readClienteDireccionEntrega(clienteTercerosBCtl.Codigo, factura.DirEntregaCliente);
                        if (de != null) {
                            _domicilioCliente = de.Direccion;
                            codPos = de.CodPostal;
                            CodigoPostal codigoPostal = getInstance().readCodigoPostal(codPos);
                            if (codigoPostal != null) {
                                _codigoPostalCliente = codigoPostal.CodPos;
                                _nombrePoblacionCliente = codigoPostal.Poblacion;
                                Provincia provincia = getInstance().readProvincia(codigoPostal.Provincia);
                                if (provincia != null) {
                                    _nombreProvinciaCliente = provincia.REGIDEN;
                                    Pais pais = getInstance().readPais(provincia.PAISCOD);
                                    if (pais != null)
                                        _nombrePaisCliente = pais.Nombre;
                                }
                            }
                        }
                    }
                }

                // The currency is looked up from MonedaOrigen, so the header shows the invoice's
                // origin currency.
                Moneda moneda = getInstance().readMoneda(factura.MonedaOrigen);
                if (moneda != null) {
                    _codigoMoneda = moneda.Codigo;
                    _simboloMoneda = moneda.Simbolo;
                    _descripcionMoneda = moneda.Descripcion;
                }


                // Values are positional and must follow the column order declared above. The eight
                // String.Empty entries fill the deduction and income-tax columns, which are always
                // blank here. Adding or reordering a column means changing this array in step.
                table.Rows.Add(new object[] {
                                    _codigoEmpresa,
                                    _nombreEmpresa,
                                    _domicilioEmpresa,
                                    _nombrePoblacionEmpresa,
                                    _codigoPostalEmpresa,
                                    _nombreProvinciaEmpresa,
                                    _nombrePaisEmpresa,
                                    _telefonoEmpresa,
                                    _faxEmpresa,
                                    _mailEmpresa,
                                    _cifEmpresa,
                                    _codigoCliente,
                                    _nombreCliente,
                                    _domicilioCliente,
                                    _nombrePoblacionCliente,
                                    _codigoPostalCliente,
                                    _nombreProvinciaCliente,
                                    _nombrePaisCliente,
                                    _numeroIdentificacionCliente,
                                    _serie,
                                    _numero,
                                    _formaCobro,
                                    _fechaFactura,
                                    _referencia,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    String.Empty,
                                    _codigoMoneda,
                                    _simboloMoneda,
                                    _descripcionMoneda
                });
            }


            return table;
        }

        /// <summary>
        /// Builds the invoice-lines table named sTableName, which must match the region name in the
        /// template. If Lineas is null, an empty table with the columns is returned.
        /// </summary>
        private DataTable getLineasFacturaManual(string sTableName, FacturaDeVenta objFactura, CultureInfo culture, bool esBC) {
            DataTable table = new DataTable(sTableName);
            if (esBC) {
                table.Columns.Add(new System.Data.DataColumn("ConceptLine", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("DeductionLine", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("QuantityLine", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("PriceLine", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("AmountLine", typeof(string)));
            } else {
                table.Columns.Add(new System.Data.DataColumn("LineaConcepto", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LineaRetencion", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LineaCantidad", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LineaPrecio", typeof(string)));
                table.Columns.Add(new System.Data.DataColumn("LineaImporte", typeof(string)));
            }

            if (objFactura.Lineas != null) {
                foreach (FacturaDeVentaLinea linea in objFactura.Lineas) {
                    // The amount is computed here as quantity times origin-currency price rather
                    // than read from the line. For example, 2 × 15.50 gives 31.00, printed with
                    // "N" in the given culture. A zero product, from either factor, turns the row
                    // into a text-only line that shows just the concept.
                    decimal importeTemp = linea.Cantidad * linea.PrecioVentaMOrigen;
                    if (importeTemp != 0)
                        table.Rows.Add(new object[] {
										linea.Concepto,
										linea.TipoRetencion,
										linea.Cantidad.ToString("N", culture),
										linea.PrecioVentaMOrigen.ToString("N", culture),
										importeTemp.ToString("N", culture)
							});
                    else
                        table.Rows.Add(new object[] {
										linea.Concepto,
										String.Empty,
										String.Empty,
										String.Empty,
										String.Empty
							});
                }
            }
            return table;
        }

        /// <summary>
        /// Builds the tax-base table from bases read through readBasesImponiblesByFactura, one row
        /// per base. The literals "Base Imponible" and "I.V.A." are fixed Spanish text.
        /// </summary>
        private DataTable getBasesImponiblesFacturaManual(string sTableName, FacturaDeVenta objFactura, CultureInfo culture) {
            DataTable table = new DataTable(sTableName);
            table.Columns.Add(new System.Data.DataColumn("BILiteral", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("BIImporte", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("BILitIva", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("BIPorcIva", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("BIImpIva", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("BITotal", typeof(string)));
            BusinessContainer<BaseImponible> bases = getInstance().readBasesImponiblesByFactura(objFactura);
            foreach (BaseImponible bi in bases) {
                // The percentage is rounded to two decimals and then formatted with "N" plus " %".
                // For example, 21 prints as "21.00 %" under en-US. The total column is base plus
                // VAT, so a base of 100 at 21% shows 121.00.
                table.Rows.Add(new object[] {
                    "Base Imponible",
                    bi.ImpBaseImponible.ToString("N", culture),
                    "I.V.A.",
                    (Math.Round(bi.PorcIva, 2)).ToString("N", culture) + " %",
                    bi.ImporteIva.ToString("N", culture),
                    (bi.ImpBaseImponible + bi.ImporteIva).ToString("N", culture)
                });
            }
            return table;
        }

        /// <summary>
        /// Same layout as getBasesImponiblesFacturaManual with English column names. Here the
        /// values come from the in-memory line grouping in getImpuestosFactura instead of stored
        /// bases, and the tax column shows each VAT type's description rather than a fixed literal.
        /// </summary>
        private DataTable getBasesImponiblesFacturaManualBC(string sTableName, FacturaDeVenta objFactura, CultureInfo culture) {
            DataTable table = new DataTable(sTableName);
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseDescription", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseAmount", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseTaxType", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseTaxPercentage", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseTaxAmount", typeof(string)));
            table.Columns.Add(new System.Data.DataColumn("TaxableBaseTotal", typeof(string)));
            BusinessContainer<ImpuestoFactura> impuestos = getImpuestosFactura(objFactura);
            foreach (ImpuestoFactura impuesto in impuestos) {
                table.Rows.Add(new object[] {
                    "Base Imponible",
                    impuesto.ImporteBaseImponible.ToString("N", culture),
                    impuesto.Descripcion,
                    Math.Round(impuesto.PorcentajeIva, 2).ToString("N", culture) + " %",
                    impuesto.ImporteIva.ToString("N", culture),
                    impuesto.Importe.ToString("N", culture)
                });
            }
            return table;
        }

        /// <summary>
        /// Groups the invoice's non-deleted lines by VAT code into one ImpuestoFactura per code,
        /// kept in order of first appearance. Each line's base is ImpBIMOrigen. Its VAT is base ×
        /// percentage / 100 with no rounding, and its total is base plus VAT. For example, two 21%
        /// lines with bases 100 and 50 merge into one entry: base 150, VAT 31.5, total 181.5. A
        /// null Lineas gives an empty container.
        /// </summary>
        private BusinessContainer<ImpuestoFactura> getImpuestosFactura(FacturaDeVenta objFactura) {
            BusinessContainer<ImpuestoFactura> impuestos = new BusinessContainer<ImpuestoFactura>();
            if (objFactura.Lineas != null) {
                foreach (FacturaDeVentaLinea linea in objFactura.Lineas) {
                    // Lines marked Deleted are still in the collection but must not count toward
                    // the totals.
                    if (linea.PersistenceState != PersistenceStateEnum.Deleted) {
                        TipoIva tipoIva = getInstance().readTipoIva(linea.TipoIva);
                        ImpuestoFactura impuesto = new ImpuestoFactura();
                        impuesto.CodigoIva = linea.TipoIva;
                        impuesto.Descripcion = tipoIva.Descripcion;
                        impuesto.PorcentajeIva = tipoIva.Porcentaje;
                        impuesto.ImporteBaseImponible = linea.ImpBIMOrigen;
                        impuesto.ImporteIva = impuesto.ImporteBaseImponible * tipoIva.Porcentaje / 100;
                        impuesto.Importe = impuesto.ImporteBaseImponible + impuesto.ImporteIva;
                        // Linear search for an existing entry with the same code. A match
                        // accumulates all three amounts and stops, so each code appears at most
                        // once.
                        bool existe = false;
                        foreach (ImpuestoFactura f in impuestos) {
                            if (f.CodigoIva == impuesto.CodigoIva) {
                                f.Importe += impuesto.Importe;
                                f.ImporteBaseImponible += impuesto.ImporteBaseImponible;
                                f.ImporteIva += impuesto.ImporteIva;
                                existe = true;
                                break;
                            }
                        }
                        if (!existe)
                            impuestos.Add(impuesto);
                    }
                }
            }
            return impuestos;
        }

        /// <summary>
        /// Adds up the ImporteIva of every grouped entry from getImpuestosFactura.
        /// </summary>
        private decimal getBaseImponibleFacturaDeVenta(FacturaDeVenta objFactura) {
            decimal baseImponible = 0;
            BusinessContainer<ImpuestoFactura> impuestos = getImpuestosFactura(objFactura);
            foreach (ImpuestoFactura impuesto in impuestos) {
                baseImponible += impuesto.ImporteIva;
            }
            return baseImponible;
        }
        #endregion

        /// <summary>
        /// Produces one purchase-order document. The header table fills the plain merge fields, and
        /// the lines table, placed in a DataSet, fills the template region named "Lineas". The name
        /// passed to getLineasPedidoDeCompra must match that region. Returns null when the template
        /// or its content cannot be read. Every exception is rethrown as OrathorException, with the
        /// original as inner exception.
        /// </summary>
        public PlantillaWordReportDTO PlantillaPedidoDeCompra(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName,
                                                        string sCodEmpresa, long lNumero) {
            try {
                VelvoRia.Core.ImputacionCostos.GestionDeCompras.Pedido objPedido = getInstance().readPedido(sCodEmpresa, lNumero);
                DataTable dtEncPedido = getEncabezadoPedidoDeCompra(objPedido);
                DataTable dtLinPedido = getLineasPedidoDeCompra("Lineas", objPedido);
                DataSet ds = new DataSet();
                ds.Tables.Add(dtLinPedido);
                // Applies the Aspose license before any Aspose document is created.
                setLicense();
                Aspose.Words.Document doc = null;
                PlantillaWord plantillaWord = new PlantillaWord();
                plantillaWord = readPlantillaWord(codPlantilla);
                // Template content is loaded separately from the template record, by its Codigo.
                // Both must be present for a document to be built.
                if (plantillaWord != null)
                    plantillaWord.Documento = getPlantillaWordDocumento(plantillaWord.Codigo);
                if (plantillaWord != null && plantillaWord.Documento != null) {
                    // The stored bytes are wrapped in a MemoryStream so Aspose opens the template
                    // directly from memory.
                    doc = new Aspose.Words.Document(new System.IO.MemoryStream(plantillaWord.Documento));
                }
                if (doc != null) {
                    // Header merge runs first, then the region merge. DeleteFields then removes
                    // any merge field that got no value, so no field codes are left in the output.
                    doc.MailMerge.Execute(dtEncPedido);
                    doc.MailMerge.ExecuteWithRegions(ds);
                    doc.MailMerge.DeleteFields();
                    return DocumentToArray(doc, format, action, fileName);
                }
                return null;

            } catch (VelvoRia.Persistence.PersistenceException e) {
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Builds a single combined document for several purchase orders. The template content is
        /// read once, and a fresh copy is opened for each order. That is needed because merging
        /// changes the document and each order must start from the unmerged template.
        /// </summary>
        public PlantillaWordReportDTO PlantillaPedidoDeCompra(ConvertFileFormat format, ActionOnReturnReport action, int codPlantilla, string fileName,
                                                       BusinessContainer<VelvoRia.Core.ImputacionCostos.GestionDeCompras.Pedido> bcPedido) {
            try {
                int index = 0;
                bool first = true;
                // Accumulates the merged copies; it starts as a new, empty Aspose document.
                Aspose.Words.Document doc = new Aspose.Words.Document();

                PlantillaWord plantillaWord = new PlantillaWord();
                plantillaWord = readPlantillaWord(codPlantilla);
                if (plantillaWord != null)
                    plantillaWord.Documento = getPlantillaWordDocumento(plantillaWord.Codigo);

                setLicense();
                // Each iteration merges one order into its own template copy and then appends that
                // copy to doc.
                foreach (VelvoRia.Core.ImputacionCostos.GestionDeCompras.Pedido objPedido in bcPedido) {
                    index += 1;

                    Aspose.Words.Document docCurrent = null;
                    if (plantillaWord != null && plantillaWord.Documento != null) {
                        docCurrent = new Aspose.Words.Document(new System.IO.MemoryStream(plantillaWord.Documento));
                    }

                    DataTable dtEncPedido = getEncabezadoPedidoDeCompra(objPedido);
                    DataTable dtLinPedido = getLineasPedidoDeCompra("Lineas", objPedido);
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dtLinPedido);
                    // first stays true only for the first order and is passed to AppendDoc with
                    // each merged copy.
                    if (index > 1) {
                        first = false;
                    }
                    // When the template could not be loaded, docCurrent is null and the order is
                    // skipped, so nothing is appended for it.
                    if (docCurrent != null) {
                        docCurrent.MailMerge.Execute(dtEncPedido);
                        docCurrent.MailMerge.ExecuteWithRegions(ds);
                        docCurrent.MailMerge.DeleteFields();

                        AppendDoc(doc, docCurrent, first);
                    }
                }
                // doc is created before the loop and is not reassigned, so this branch is taken
                // even when no copy was appended. An empty container or a missing template then
                // converts the blank starting document.
                if (doc != null) {
                    return DocumentToArray(doc, format, action, fileName);
                }
                return null;

            } catch (VelvoRia.Persistence.PersistenceException e) {
                // Persistence errors and any other exception are both rethrown as OrathorException
                // with the original as inner exception, so callers see a single exception type.
                throw new OrathorException(e.Message, e);
            } catch (Exception e) {
                throw new OrathorException(e.Message, e);
            }
        }


    }
}
