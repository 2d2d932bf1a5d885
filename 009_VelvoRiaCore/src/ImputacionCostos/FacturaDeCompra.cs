/*
 * Holds one purchase document header, together with its line, due-date and file collections. Its
 * identity is the company, document kind, supplier, number and date, and it also carries amounts,
 * currencies, withholding data and payment terms. Most setters compare the incoming value, store
 * it and report the change through ChangePersistenceState with a property name, and setters of
 * identity fields also raise IsKeyChanged, so the inherited BusinessObject logic can tell what
 * changed. Description fields filled from outside sit beside the coded values and are joined into
 * display texts such as "Euro [EUR]". Equals and GetHashCode use the five identity fields, and
 * Copy replays another instance through the setters and rebuilds the line and due-date containers
 * from fresh element copies.
 */
using System;
using System.Runtime.Serialization;

using VelvoRia.Core.Terceros;
using VelvoRia.Utils;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos.Facturas;

namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Serialized as PurchaseInvoice in the Core namespace; IsReference makes the serializer write
    /// an instance reached twice in one graph only once and refer to it afterwards. Only members
    /// marked DataMember travel, so NIF, TipoTercero, NroDocumento, the posting dates and the
    /// withholding fields stay out of the serialized form.
    /// </summary>
    [DataContract(IsReference = true, Name = "PurchaseInvoice", Namespace = "Core")]
    public class FacturaDeCompra : BusinessObject
    {
        //Tipos de factura
        public const string TIPO_FACT_GLOBAL = "O";
        public const string TIPO_FACT_DETALLADA = "AO";
        public const string TIPO_FACT_MANUAL = "M";
        /// <summary>
        /// Document kinds for TipoDocumento, which is limited to one character; the FormaPago
        /// validation requires a payment method when the document kind equals "F", the value of
        /// TIPO_FACTURA.
        /// </summary>
        public const string TIPO_ALBARAN = "A";
        public const string TIPO_FACTURA = "F";

        //Tipos de factura descripcion
        public const string TIPO_FACT_GLOBAL_DESC = "Factura sin artículos";
        public const string TIPO_FACT_DETALLADA_DESC = "Factura con artículos";

        /// <summary>
        /// The first five fields (company, document kind, supplier, invoice number and invoice
        /// date) are the ones Equals and GetHashCode compare.
        /// </summary>
        private string codEmpresa;
        private string tipoDocumento;
        private int codProveedor;
        private string nomProveedor;
        private string nroFactura;
        private DateTime fechaFactura;
        private string tipoFactura;
        private string tipoTercero;
        private string nif;
        private string direccion;
        /// <summary>
        /// Numeric postal code stored with the invoice; the string codigoPostal further down is a
        /// separate display value exposed through CodigoPostal.
        /// </summary>
        private long codPostal;
        private string tipoIva;
        /// <summary>
        /// Amounts come in pairs: importeLegal is in the legal currency, and importeOrigen is in
        /// the original currency, with tipoCambio and fechaTipoCambio stored alongside; no
        /// conversion between them is computed in this class.
        /// </summary>
        private decimal importeLegal;
        private string codFormaPago;
        private string nroDocumento;
        private DateTime fechaContabilizacion;
        private decimal porcRetencionTotal;
        private string codRetencionTotal;
        private string formaPagoRetencion;
        /// <summary>
        /// Stored counters, capped at five and three digits by their validators; nothing in this
        /// class increments them.
        /// </summary>
        private int ultimoRecibo;
        private decimal porcRetencion;
        private string codRetencion;
        private long codProvinciaRetencion;
        private int ultimaLinea;
        private decimal descuadre;
        private decimal totalIva;
        private decimal porcRetencionPromocion;
        private string codRetencionPromocion;
        private long relacionAlbaranConFactura;
        private int delegacion;
        private int facturado;
        private DateTime fechaContabilizacionAlbaran;
        private string serieDocRetencion;
        private long nroDocRetencion;
        private string monedaOrigen;
        private decimal importeOrigen;
        private DateTime fechaTipoCambio;
        private decimal tipoCambio;
        /// <summary>
        /// Child collections; the parameterless constructor creates them empty, and Copy replaces
        /// lineas and vencimientos with new containers of element copies.
        /// </summary>
        private BusinessContainer<FacturaDeCompraLinea> lineas;
        private BusinessContainer<FacturaDeCompraVencimiento> vencimientos;
        private BusinessContainer<ArchivoFacturas> archivosFactura;
        private BusinessContainer<ArchivoFacturasAlbaranes> archivosAlbaran;
        private BusinessContainer<ArchivoFacturas> imagenes;
        private BusinessContainer<ArchivoFacturas> archivos;
        /// <summary>
        /// Display values filled from outside, with no change tracking; several are joined with
        /// codes in the bracketed display properties.
        /// </summary>
        private string empresaFactura;
        private string nombreProveedor;
        private string monedaLegal;
        private string descEmpresa;
        private string descMonedaOri;
        private string descFormaPago;
        private string codProvincia;
        private string codPais;
        private string codigoPostal;
        private string descPoblacion;
        private string descMonedaLegal;
        private string descDelegacion;
        /// <summary>
        /// Raw bytes of a default image, serialized as DefaultImage.
        /// </summary>
        private byte[] imagenPorDefecto;
        /// <summary>
        /// References to related data; their setters mark the invoice Modified when a different
        /// value is assigned.
        /// </summary>
        private BusinessContainer<TipoIva> tiposIvaFacCompra;
        private ProveedorBCtl proveedorFacCompra;
        private EmpresaBCtl empresaFacCompra;
        /// <summary>
        /// Flag raised by verificarExisteVencimientoPago when any due date carries a payment date.
        /// </summary>
        private bool existeVencimientoPago;

        /// <summary>
        /// Starts an empty invoice. Strings are empty rather than null, so Equals, GetHashCode and
        /// the length validators can run on them. The invoice and exchange-rate dates use
        /// DateUtil.NullValueGenexus as their no-date marker, while both posting dates use new
        /// DateTime(), which equals DateTime.MinValue. Fields are written directly, so no change is
        /// reported while building; fields not listed here, such as descDelegacion or codigoPostal,
        /// stay null, and string concatenation in the display properties treats them as empty.
        /// </summary>
        public FacturaDeCompra()
        {
            this.codEmpresa = String.Empty;
            this.tipoDocumento = String.Empty;
            this.codProveedor = 0;
            this.nroFactura = String.Empty;
            this.fechaFactura = DateUtil.NullValueGenexus;
            this.tipoFactura = String.Empty;
            this.nif = String.Empty;
            this.direccion = String.Empty;
            this.codPostal = 0;
            this.codFormaPago = String.Empty;
            this.monedaLegal = String.Empty;
            this.descEmpresa = String.Empty;
            this.nomProveedor = String.Empty;
            this.descMonedaOri = String.Empty;
            this.descMonedaLegal = String.Empty;
            this.descFormaPago = String.Empty;
            this.codProvincia = String.Empty;
            this.codPais = String.Empty;
            this.importeLegal = 0;
            this.monedaOrigen = String.Empty; 
            this.importeOrigen = 0;
            this.fechaTipoCambio = DateUtil.NullValueGenexus;
            this.tipoCambio = 0;
            this.tipoTercero = String.Empty;
            this.tipoIva = String.Empty;
            this.nroDocumento = String.Empty;
            this.fechaContabilizacion = new DateTime();
            this.porcRetencionTotal = 0;
            this.codRetencionTotal = String.Empty;
            this.formaPagoRetencion = String.Empty;
            this.ultimoRecibo = 0;
            this.porcRetencion = 0;
            this.codRetencion = String.Empty;
            this.codProvinciaRetencion = 0;
            this.ultimaLinea = 0;
            this.descuadre = 0;
            this.totalIva = 0;
            this.porcRetencionPromocion = 0;
            this.codRetencionPromocion = String.Empty;
            this.relacionAlbaranConFactura = 0;
            this.delegacion = 0;
            this.facturado = 0;
            this.fechaContabilizacionAlbaran = new DateTime();
            this.serieDocRetencion = String.Empty;
            this.nroDocRetencion = 0;
            this.monedaOrigen = String.Empty;

            // Empty containers, so Copy and verificarExisteVencimientoPago can enumerate a fresh
            // invoice without null checks.
            this.lineas = new BusinessContainer<FacturaDeCompraLinea>();
            this.vencimientos = new BusinessContainer<FacturaDeCompraVencimiento>();
            this.archivosFactura = new BusinessContainer<ArchivoFacturas>();
            this.archivosAlbaran = new BusinessContainer<ArchivoFacturasAlbaranes>();
            this.imagenes = new BusinessContainer<ArchivoFacturas>();
            this.archivos = new BusinessContainer<ArchivoFacturas>(); 
        }

        /// <summary>
        /// Builds an invoice from stored values, taking the arguments in field order; emibcod
        /// becomes the company code and facAlbRet the document kind. Fields are written directly,
        /// so no Modified state or IsKeyChanged is raised. The child containers, nomProveedor and
        /// the description fields are not assigned here and stay null until set.
        /// </summary>
        public FacturaDeCompra(
            string emibcod,
            string facAlbRet,
            int codProveedor,
            string nroFactura,
            DateTime fechaFactura,
            string tipoFactura,
            string monedaLegal,
            decimal importeLegal,
            string nIF,
            string direccion,
            long codPostal,
            string formaPago,
            string monedaOrigen,
            DateTime fechaTipoCambio,
            decimal tipoCambio,
            decimal importeOrigen,
            string tipoTercero,
            string tipoIva,
            string nroDocumento,
            DateTime fechaContabilizacion,
            decimal porcRetencionTotal,
            string codRetencionTotal,
            string formaPagoRetencion,
            int ultimoRecibo,
            decimal porcRetencion,
            string codRetencion,
            long codProvinciaRetencion,
            int ultimaLinea,
            decimal descuadre,
            decimal totalIva,
            decimal porcRetencionPromocion,
            string codRetencionPromocion,
            long relacionAlbaranConFactura,
            int delegacion,
            int facturado,
            DateTime fechaContabilizacionAlbaran,
            string serieDocRetencion,
            long nroDocRetencion)
        {
            this.codEmpresa = emibcod;
            this.tipoDocumento = facAlbRet;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fechaFactura = fechaFactura;
            this.tipoFactura = tipoFactura;
            this.monedaLegal = monedaLegal;
            this.importeLegal = importeLegal;
            this.nif = nIF;
            this.direccion = direccion;
            this.codPostal = codPostal;
            this.codFormaPago = formaPago;
            this.monedaOrigen = monedaOrigen;
            this.fechaTipoCambio = fechaTipoCambio;
            this.tipoCambio = tipoCambio;
            this.importeOrigen = importeOrigen;
            this.tipoTercero = tipoTercero;
            this.tipoIva = tipoIva;
            this.nroDocumento = nroDocumento;
            this.fechaContabilizacion = fechaContabilizacion;
            this.porcRetencionTotal = porcRetencionTotal;
            this.codRetencionTotal = codRetencionTotal;
            this.formaPagoRetencion = formaPagoRetencion;
            this.ultimoRecibo = ultimoRecibo;
            this.porcRetencion = porcRetencion;
            this.codRetencion = codRetencion;
            this.codProvinciaRetencion = codProvinciaRetencion;
            this.ultimaLinea = ultimaLinea;
            this.descuadre = descuadre;
            this.totalIva = totalIva;
            this.porcRetencionPromocion = porcRetencionPromocion;
            this.codRetencionPromocion = codRetencionPromocion;
            this.relacionAlbaranConFactura = relacionAlbaranConFactura;
            this.delegacion = delegacion;
            this.facturado = facturado;
            this.fechaContabilizacionAlbaran = fechaContabilizacionAlbaran;
            this.serieDocRetencion = serieDocRetencion;
            this.nroDocRetencion = nroDocRetencion;

        }

        #region Propiedades

        /// <summary>
        /// Identity field. A different value sets IsKeyChanged and reports Modified under the name
        /// "Emibcod"; assigning the current value does nothing, so reloading the same data leaves
        /// the object clean. The validators ask for a non-blank value of at most ten characters.
        /// </summary>
        [DataMember(Name = "Company", Order = 10)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Empresa
        {
            get { return this.codEmpresa; }
            set
            {
                if (this.codEmpresa != value)
                {
                    this.codEmpresa = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Emibcod");
                }
            }
        }
        /// <summary>
        /// Identity field limited to one character, such as TIPO_ALBARAN or TIPO_FACTURA; the
        /// FormaPago validator reads this value.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [DataMember(Name = "DocumentType", Order = 20)]
        public string TipoDocumento
        {
            get { return this.tipoDocumento; }
            set
            {
                if (this.tipoDocumento != value)
                {
                    this.tipoDocumento = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }
        /// <summary>
        /// Identity field validated within 0 to 999999999, which fits in an int, whose maximum is
        /// 2147483647.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxValue(999999999, "El valor máximo es number(9)")]
        [EvilAttributes.ValidateMinValue(0, "Código Proveedor no es valido")]
        [DataMember(Name = "Supplier", Order = 30)]
        public int CodProveedor
        {
            get { return this.codProveedor; }
            set
            {
                if (this.codProveedor != value)
                {
                    this.codProveedor = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }
        /// <summary>
        /// Identity field, non-blank and at most fifteen characters; the comparison is ordinal, so
        /// a change of letter case alone counts as a change and raises IsKeyChanged.
        /// </summary>
        [EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember(Name = "InvoiceNumber", Order = 40)]
        public string NroFactura
        {
            get { return this.nroFactura; }
            set
            {
                if (this.nroFactura != value)
                {
                    this.nroFactura = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }
        /// <summary>
        /// Identity field; DateTime equality compares ticks only and ignores Kind, so setting the
        /// same instant with a different Kind reports nothing.
        /// </summary>
        [DataMember(Name = "InvoiceDate", Order = 50)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateDateTimeNullValue("InvoiceDate", "Debe ingresar una fecha de factura válida")]
        public DateTime FechaFactura
        {
            get { return this.fechaFactura; }
            set
            {
                if (this.fechaFactura != value)
                {
                    this.fechaFactura = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura");
                }
            }
        }
        /// <summary>
        /// Holds one of the TIPO_FACT_* codes; it is not part of the identity, so a change reports
        /// only Modified.
        /// </summary>
        [DataMember(Name = "InvoiceType", Order = 60)]
        [EvilAttributes.ValidateMaxLength(2,"El largo no puede superar 2 caracteres.")]
        public string TipoFactura
        {
            get { return this.tipoFactura; }
            set
            {
                if (this.tipoFactura != value)
                {
                    this.tipoFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }
            }
        }
        /// <summary>
        /// Legal currency code, up to five characters, shown in brackets by MonedaLegalNombre.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name = "Currency", Order = 70)]
        public string MonedaLegal
        {
            get { return this.monedaLegal; }
            set
            {
                if (this.monedaLegal != value)
                {
                    this.monedaLegal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaLegal");
                }
            }
        }
        /// <summary>
        /// Validated up to number(18.2). Decimal equality is by value, so after 10.0 is stored,
        /// assigning 10.00 reports no change.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999999.99, "El valor máximo es number(18.2)")]
        [DataMember(Name = "LegalAmount", Order = 80)]
        public decimal ImporteLegal
        {
            get { return this.importeLegal; }
            set
            {
                if (this.importeLegal != value)
                {
                    this.importeLegal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteLegal");
                }
            }
        }
        /// <summary>
        /// Change-tracked like the other fields but carries no DataMember, so it is not part of the
        /// serialized contract.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string NIF
        {
            get { return this.nif; }
            set
            {
                if (this.nif != value)
                {
                    this.nif = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NIF");
                }
            }
        }

        /// <summary>
        /// Assigned without comparison or change reporting, so setting it never marks the invoice
        /// Modified; Copy still carries it over.
        /// </summary>
        [DataMember(Name = "SupplierName", Order = 90)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string NomProveedor
        {
            get { return this.nomProveedor; }
            set
            {
                this.nomProveedor = value;
            }
        }
        /// <summary>
        /// Address text up to thirty characters, tracked like the other plain fields.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        [DataMember(Name = "Address", Order = 100)]
        public string Direccion
        {
            get { return this.direccion; }
            set
            {
                if (this.direccion != value)
                {
                    this.direccion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Direccion");
                }
            }
        }
        
        /// <summary>
        /// A different value sets IsKeyChanged in addition to reporting Modified. It is validated
        /// as required and up to ten digits, which needs a long because int stops at ten digits
        /// below that limit.
        /// </summary>
        [DataMember(Name = "PostalCodeId", Order = 110)]
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
        [EvilAttributes.ValidateMaxValue(9999999999, "El valor máximo es number(10)")]
        public long CodPostal
        {
            get { return this.codPostal; }
            set
            {
                if (this.codPostal != value)
                {
                    this.codPostal = value;
                    this.IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodPostal");
                }
            }
        }
        /// <summary>
        /// Required only when TipoDocumento equals "F": an invoice of kind "F" with an empty code
        /// fails with "Forma de pago vacía". FormaPagoFactura shows this code in brackets.
        /// </summary>
        [EvilAttributes.ValidateRequiredIfEquals("TipoDocumento","F","Forma de pago vacía")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name = "PaymentMethod", Order = 120)]
        public string FormaPago
        {
            get { return this.codFormaPago; }
            set
            {
                if (this.codFormaPago != value)
                {
                    this.codFormaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
                }
            }
        }
        /// <summary>
        /// Date of the exchange rate; FechaTipoCambioToString shows it blank while it holds either
        /// empty marker.
        /// </summary>
        [DataMember(Name = "DateExchangeRate", Order = 130)]
        public DateTime FechaTipoCambio
        {
            get { return this.fechaTipoCambio; }
            set
            {
                if (this.fechaTipoCambio != value)
                {
                    this.fechaTipoCambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambio");
                }
            }
        }
        /// <summary>
        /// Original currency code, non-blank and at most five characters; MonedaFacturaNombre
        /// appends it in brackets.
        /// </summary>
        [EvilAttributes.ValidateNotBlankString("El Código moneda no puede quedar en blanco.")]
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [DataMember(Name = "CurrencyCodeOri", Order = 140)]
        public string MonedaOrigen
        {
            get { return this.monedaOrigen; }
            set
            {
                if (this.monedaOrigen != value)
                {
                    this.monedaOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaOrigen");
                }
            }
        }
        /// <summary>
        /// Rate validated up to number(15.6), that is fifteen integer digits and six decimals.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999.999999, "El valor máximo es number(15.6)")]
        [DataMember(Name = "ExchangeRate", Order = 150)]
        public decimal TipoCambio
        {
            get { return this.tipoCambio; }
            set
            {
                if (this.tipoCambio != value)
                {
                    this.tipoCambio = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoCambio");
                }
            }
        }
        /// <summary>
        /// Amount in the original currency, validated up to number(18.2) like ImporteLegal.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999999.99, "El valor máximo es number(18.2)")]
        [DataMember(Name = "AmountOri", Order = 160)]
        public decimal ImporteOrigen
        {
            get { return this.importeOrigen; }
            set
            {
                if (this.importeOrigen != value)
                {
                    this.importeOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOrigen");
                }
            }
        }
        /// <summary>
        /// One-character code, tracked but not serialized.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string TipoTercero
        {
            get { return this.tipoTercero; }
            set
            {
                if (this.tipoTercero != value)
                {
                    this.tipoTercero = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoTercero");
                }
            }
        }
        /// <summary>
        /// Serialized as VATRate, up to two characters; CodIva_Descripcion reads and writes the
        /// same field.
        /// </summary>
        [DataMember(Name = "VATRate", Order = 170)]
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string TipoIva
        {
            get { return this.tipoIva; }
            set
            {
                if (this.tipoIva != value)
                {
                    this.tipoIva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
                }
            }
        }
        /// <summary>
        /// Second accessor over tipoIva that writes the field directly, so a change made through it
        /// skips the comparison and the Modified report that TipoIva performs.
        /// </summary>
        public string CodIva_Descripcion
        {
            get
            {
                return this.tipoIva;
            }
            set
            {
                this.tipoIva = value;
            }
        }

        /// <summary>
        /// Document number up to ten characters, tracked but not serialized.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string NroDocumento
        {
            get { return this.nroDocumento; }
            set
            {
                if (this.nroDocumento != value)
                {
                    this.nroDocumento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocumento");
                }
            }
        }
        /// <summary>
        /// Starts as DateTime.MinValue under the default constructor rather than the
        /// NullValueGenexus marker used for the invoice date.
        /// </summary>
        public DateTime FechaContabilizacion
        {
            get { return this.fechaContabilizacion; }
            set
            {
                if (this.fechaContabilizacion != value)
                {
                    this.fechaContabilizacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacion");
                }
            }
        }
        /// <summary>
        /// Withholding percentages accept up to number(6.2), that is 999999.99.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public decimal PorcRetencionTotal
        {
            get { return this.porcRetencionTotal; }
            set
            {
                if (this.porcRetencionTotal != value)
                {
                    this.porcRetencionTotal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencionTotal");
                }
            }
        }
        /// <summary>
        /// One-character withholding code tied to PorcRetencionTotal.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string CodRetencionTotal
        {
            get { return this.codRetencionTotal; }
            set
            {
                if (this.codRetencionTotal != value)
                {
                    this.codRetencionTotal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionTotal");
                }
            }
        }
        /// <summary>
        /// Payment method code for the withholding, up to five characters like FormaPago.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string FormaPagoRetencion
        {
            get { return this.formaPagoRetencion; }
            set
            {
                if (this.formaPagoRetencion != value)
                {
                    this.formaPagoRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoRetencion");
                }
            }
        }
        /// <summary>
        /// Counter validated up to five digits.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(99999, "El valor máximo es number(5)")]
        public int UltimoRecibo
        {
            get { return this.ultimoRecibo; }
            set
            {
                if (this.ultimoRecibo != value)
                {
                    this.ultimoRecibo = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPagoRetencion");
                }
            }
        }
        [EvilAttributes.ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public decimal PorcRetencion
        {
            get { return this.porcRetencion; }
            set
            {
                if (this.porcRetencion != value)
                {
                    this.porcRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencion");
                }
            }
        }
        [EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public string CodRetencion
        {
            get { return this.codRetencion; }
            set
            {
                if (this.codRetencion != value)
                {
                    this.codRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencion");
                }
            }
        }
        /// <summary>
        /// Province code for the withholding, validated up to ten digits, which needs a long.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(9999999999, "El valor máximo es number(10)")]
        public long CodProvinciaRetencion
        {
            get { return this.codProvinciaRetencion; }
            set
            {
                if (this.codProvinciaRetencion != value)
                {
                    this.codProvinciaRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProvinciaRetencion");
                }
            }
        }
        /// <summary>
        /// Counter validated up to three digits.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999, "El valor máximo es number(3)")]
        public int UltimaLinea
        {
            get { return this.ultimaLinea; }
            set
            {
                if (this.ultimaLinea != value)
                {
                    this.ultimaLinea = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProvinciaRetencion");
                }
            }
        }
        /// <summary>
        /// Amount validated up to number(18.2), like the other header amounts.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999999.99, "El valor máximo es number(18.2)")]
        public decimal Descuadre
        {
            get { return this.descuadre; }
            set
            {
                if (this.descuadre != value)
                {
                    this.descuadre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descuadre");
                }
            }
        }
        /// <summary>
        /// Amount validated up to number(18.2).
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999999.99, "El valor máximo es number(18.2)")]
        public decimal TotalIva
        {
            get { return this.totalIva; }
            set
            {
                if (this.totalIva != value)
                {
                    this.totalIva = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TotalIva");
                }
            }
        }
        [EvilAttributes.ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public decimal PorcRetencionPromocion
        {
            get { return this.porcRetencionPromocion; }
            set
            {
                if (this.porcRetencionPromocion != value)
                {
                    this.porcRetencionPromocion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetencionPromocion");
                }
            }
        }
        /// <summary>
        /// Promotion withholding code, up to four characters.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string CodRetencionPromocion
        {
            get { return this.codRetencionPromocion; }
            set
            {
                if (this.codRetencionPromocion != value)
                {
                    this.codRetencionPromocion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetencionPromocion");
                }
            }
        }
        /// <summary>
        /// Numeric link validated up to eighteen digits, which still fits a long, whose maximum is
        /// about 9.2 times ten to the eighteenth.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999999999999999999, "El valor máximo es number(18)")]
        public long RelacionAlbaranConFactura
        {
            get { return this.relacionAlbaranConFactura; }
            set
            {
                if (this.relacionAlbaranConFactura != value)
                {
                    this.relacionAlbaranConFactura = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RelacionAlbaranConFactura");
                }
            }
        }
        /// <summary>
        /// Location code up to three digits; DelegacionFactura prints it in brackets beside
        /// DescDelegacion.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(999, "El valor máximo es number(3)")]
        [DataMember(Name = "LocationCode", Order = 180)]
        public int Delegacion
        {
            get { return this.delegacion; }
            set
            {
                if (this.delegacion != value)
                {
                    this.delegacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Delegacion");
                }
            }
        }
        /// <summary>
        /// Single-digit value, validated at most 9.
        /// </summary>
        [EvilAttributes.ValidateMaxValue(9, "El valor máximo es 9")]
        public int Facturado
        {
            get { return this.facturado; }
            set
            {
                if (this.facturado != value)
                {
                    this.facturado = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Facturado");
                }
            }
        }

        /// <summary>
        /// Posting date for the delivery note; it starts as DateTime.MinValue under the default
        /// constructor.
        /// </summary>
        public DateTime FechaContabilizacionAlbaran
        {
            get { return this.fechaContabilizacionAlbaran; }
            set
            {
                if (this.fechaContabilizacionAlbaran != value)
                {
                    this.fechaContabilizacionAlbaran = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaContabilizacionAlbaran");
                }
            }
        }
        /// <summary>
        /// Series and number of the withholding document, validated at five characters and fifteen
        /// digits.
        /// </summary>
        [EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string SerieDocRetencion
        {
            get { return this.serieDocRetencion; }
            set
            {
                if (this.serieDocRetencion != value)
                {
                    this.serieDocRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SerieDocRetencion");
                }
            }
        }
        [EvilAttributes.ValidateMaxValue(999999999999999, "El valor máximo es number(15)")]
        public long NroDocRetencion
        {
            get { return this.nroDocRetencion; }
            set
            {
                if (this.nroDocRetencion != value)
                {
                    this.nroDocRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroDocRetencion");
                }
            }
        }

        #region From Readonly Properties

        /// <summary>
        /// Description properties are plain get and set with no change tracking. They are
        /// serialized under readonly_ names with an Order one above a coded member (11 after 10,
        /// 121 after 120, 181 after 180), so each lands right after that member in the output.
        /// </summary>
        [DataMember(Name = "readonly_CompanyName", Order = 11)]
        public string DescEmpresa
        {
            get { return this.descEmpresa; }
            set { this.descEmpresa = value; }
        }

        [DataMember(Name = "readonly_PaymentMethodDesc", Order = 121)]
        public string DescFormaPago
        {
            get { return this.descFormaPago; }
            set { this.descFormaPago = value; }
        }

        [DataMember(Name = "readonly_LocationDesc", Order = 181)]
        public string DescDelegacion
        {
            get { return this.descDelegacion; }
            set { this.descDelegacion = value; }
        }

        [DataMember(Name = "readonly_CurrencyDesc", Order = 71)]
        public string DescMonedaOri
        {
            get { return this.descMonedaOri; }
            set { this.descMonedaOri = value; }
        }

        [DataMember(Name = "readonly_LegalCurrencyDesc", Order = 141)]
        public string DescMonedaLegal
        {
            get { return this.descMonedaLegal; }
            set { this.descMonedaLegal = value; }
        }
        /// <summary>
        /// Location display values with no DataMember and no tracking; they are kept apart from the
        /// numeric CodPostal stored with the invoice.
        /// </summary>
        public string Provincia
        {
            get { return this.codProvincia; }
            set { this.codProvincia = value; }
        }
        public string Pais
        {
            get { return this.codPais; }
            set { this.codPais = value; }
        }
        public string Poblacion
        {
            get { return this.descPoblacion; }
            set { this.descPoblacion = value; }
        }
        public string CodigoPostal
        {
            get { return this.codigoPostal; }
            set { this.codigoPostal = value; }
        }
        /// <summary>
        /// Blank when the date is at or before DateUtil.MinValue or equals NullValueGenexus, so
        /// both empty markers show as nothing; otherwise ToShortDateString formats it in the
        /// current culture. The empty setter discards any value assigned.
        /// </summary>
        public string FechaTipoCambioToString
        {
            get
            {
                if (this.fechaTipoCambio <= DateUtil.MinValue || this.fechaTipoCambio.Equals(DateUtil.NullValueGenexus))
                {
                    return string.Empty;
                }

                return this.fechaTipoCambio.ToShortDateString();
            }
            set { }
        }
        /// <summary>
        /// Array comparison is by reference: assigning a new array with the same bytes still
        /// reports Modified, while changing bytes inside the current array reports nothing.
        /// </summary>
        [DataMember(Name = "DefaultImage", Order = 190)]
        public byte[] ImagenPorDefecto
        {
            get { return this.imagenPorDefecto; }
            set
            {
                if (this.imagenPorDefecto != value)
                {
                    this.imagenPorDefecto = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImagenPorDefecto");
                }
            }
        }
        /// <summary>
        /// Replacing the container always reports Modified, even when the same instance is assigned
        /// again; adding to the existing container does not pass through this setter.
        /// </summary>
        [DataMember(Name = "InvoiceLines", Order = 200)]
        public BusinessContainer<FacturaDeCompraLinea> Lineas
        {
            get { return lineas; }
            set
            {
                lineas = value;
                ChangePersistenceState(PersistenceStateEnum.Modified, "Lineas");
            }
        }
        /// <summary>
        /// Replacing the container is not reported as a change, unlike Lineas.
        /// </summary>
        [DataMember(Name = "Dues", Order = 210)]
        public BusinessContainer<FacturaDeCompraVencimiento> Vencimientos
        {
            get { return vencimientos; }
            set
            {
                vencimientos = value;
            }
        }

        /// <summary>
        /// Container with no DataMember, so it is not serialized; it is created empty by the
        /// default constructor.
        /// </summary>
        public BusinessContainer<ArchivoFacturas> ArchivosFactura
        {
            get { return this.archivosFactura; }
            set { this.archivosFactura = value; }
        }

        /// <summary>
        /// Imagenes and Archivos share the element type ArchivoFacturas but are serialized as
        /// separate members, Images and Documents.
        /// </summary>
        [DataMember(Name = "Images", Order = 220)]
        public BusinessContainer<ArchivoFacturas> Imagenes
        {
            get { return this.imagenes; }
            set
            {
                this.imagenes = value;
            }
        }
        [DataMember(Name = "Documents", Order = 230)]
        public BusinessContainer<ArchivoFacturas> Archivos
        {
            get { return this.archivos; }
            set
            {
                this.archivos = value;
            }
        }

        /// <summary>
        /// Blank only when the date equals DateUtil.MinValue; any other value is formatted with
        /// ToShortDateString in the current culture. The empty setter lets deserialization assign
        /// the member without effect.
        /// </summary>
        [DataMember(Name = "readonly_InvoiceDate", Order = 51)]
        public string FechaFacturaToString
        {
            get
            {
                if (this.fechaFactura.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }

                return this.fechaFactura.ToShortDateString();
            }
            set { }
        }
        /// <summary>
        /// Holds a prepared company-and-code text assigned from outside; unlike the currency and
        /// location variants, it is not built from fields on read.
        /// </summary>
        [DataMember(Name = "readonly_CompanyAndCompanyCode", Order = 12)]
        public string EmpresaFactura
        {
            get { return this.empresaFactura; }
            set
            {
                this.empresaFactura = value;
            }
        }

        /// <summary>
        /// Prepared supplier-and-code text assigned from outside; it is separate from NomProveedor,
        /// which holds only the name.
        /// </summary>
        [DataMember(Name = "readonly_SupplierAndSupplierCode", Order = 31)]
        public string ProveedorNombre
        {
            get { return this.nombreProveedor; }
            set
            {
                this.nombreProveedor = value;
            }
        }

        /// <summary>
        /// Built on every read as the description, a space and the code in brackets: DescMonedaOri
        /// "Euro" with code "EUR" gives "Euro [EUR]", and a null description gives " [EUR]". The
        /// empty setter keeps the member writable for deserialization while ignoring the value.
        /// </summary>
        [DataMember(Name = "readonly_CurrencyAndCurrencyCode", Order = 72)]
        public string MonedaFacturaNombre
        {
            get { return this.DescMonedaOri + " [" + this.monedaOrigen + "]"; }
            set
            {
            }
        }

        /// <summary>
        /// Same pattern over the legal currency: DescMonedaLegal followed by MonedaLegal in
        /// brackets.
        /// </summary>
        [DataMember(Name = "readonly_LegalCurrencyAndLegalCurrencyCode", Order = 142)]
        public string MonedaLegalNombre
        {
            get { return this.DescMonedaLegal + " [" + this.MonedaLegal + "]"; }
            set
            {
            }
        }
        /// <summary>
        /// The int is turned into text: DescDelegacion "Central" with Delegacion 3 gives "Central
        /// [3]", and a fresh invoice gives " [0]".
        /// </summary>
        [DataMember(Name = "readonly_LocationAndLocationCode", Order = 182)]
        public string DelegacionFactura
        {
            get { return this.DescDelegacion + " [" + this.Delegacion + "]"; }
            set
            {
            }
        }
        /// <summary>
        /// DescFormaPago followed by the FormaPago code in brackets; the assigned value is ignored.
        /// </summary>
        [DataMember(Name = "readonly_PaymentMethodAndPaymentMethodCode", Order = 122)]
        public string FormaPagoFactura
        {
            get { return this.DescFormaPago + " [" + this.FormaPago + "]"; }
            set { }
        }
        /// <summary>
        /// Serialized under its property name; a change of reference reports Modified under
        /// "EmpresaFacCompra".
        /// </summary>
        [DataMember]
        public EmpresaBCtl EmpresaFacCompra
        {
            get { return this.empresaFacCompra; }
            set
            {
                if (this.empresaFacCompra != value)
                {
                    this.empresaFacCompra = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFacCompra");
                }
            }
        }
        /// <summary>
        /// Serialized under its property name; a different value reports Modified under
        /// "ProveedorFacCompra".
        /// </summary>
        [DataMember]
        public ProveedorBCtl ProveedorFacCompra
        {
            get { return this.proveedorFacCompra; }
            set
            {
                if (this.proveedorFacCompra != value)
                {
                    this.proveedorFacCompra = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "ProveedorFacCompra");
                }
            }
        }

        /// <summary>
        /// Not serialized and not created by either constructor, so it stays null until assigned.
        /// </summary>
        public BusinessContainer<TipoIva> TiposIvaFacCompra
        {
            get { return this.tiposIvaFacCompra; }
            set
            {
                if (this.tiposIvaFacCompra != value)
                {
                    this.tiposIvaFacCompra = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TiposIvaFacCompra");
                }
            }
        }

        /// <summary>
        /// Serialized as IsPaymentDue; it is set directly or by verificarExisteVencimientoPago.
        /// </summary>
        [DataMember(Name = "IsPaymentDue", Order = 240)]
        public bool ExisteVencimientoPago
        {
            get { return this.existeVencimientoPago; }
            set { this.existeVencimientoPago = value;}
        }
        #endregion From Readonly Properties

        #region Verificarciones
        /// <summary>
        /// Scans every due date and sets ExisteVencimientoPago to true when any FechaPago is later
        /// than NullValueGenexus; the loop continues after a match. The flag is never set to false
        /// here, so a true from earlier stays true. For example, two dues, one unpaid and one with
        /// a payment date, yield true, while an empty or null container leaves the flag as it was.
        /// </summary>
        public void verificarExisteVencimientoPago()
        {
            if (this.Vencimientos != null)
            {
                foreach (FacturaDeCompraVencimiento v in this.Vencimientos)
                {
                    if (v.FechaPago > DateUtil.NullValueGenexus)
                    {
                        this.ExisteVencimientoPago = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Auto-property with no change tracking and no DataMember.
        /// </summary>
        public string ImgTipoFactura { get; set; }
        #endregion Propiedades

        #region Métodos Heredados

        /// <summary>
        /// True when obj is a FacturaDeCompra with the same company, document kind, supplier,
        /// invoice number and invoice date; amounts and every other field are ignored. String
        /// Equals is ordinal and case-sensitive, so "f001" and "F001" differ, and this instance's
        /// key strings must be non-null for the calls to run.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is FacturaDeCompra &&
                (this.codEmpresa.Equals(((FacturaDeCompra)obj).Empresa) &&
                this.tipoDocumento.Equals(((FacturaDeCompra)obj).TipoDocumento) &&
                this.codProveedor.Equals(((FacturaDeCompra)obj).CodProveedor) &&
                this.nroFactura.Equals(((FacturaDeCompra)obj).NroFactura) &&
                this.fechaFactura.Equals(((FacturaDeCompra)obj).FechaFactura));
        }

        /// <summary>
        /// Adds the hash codes of the same five fields Equals compares, so equal invoices hash
        /// alike; the supplier code and the date are hashed through their string forms, and in an
        /// unchecked context the int sum wraps around on overflow instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            return this.codEmpresa.GetHashCode() + this.tipoDocumento.GetHashCode() +
                this.codProveedor.ToString().GetHashCode() + this.nroFactura.GetHashCode() + this.fechaFactura.ToString().GetHashCode();
        }

        /// <summary>
        /// Copies another FacturaDeCompra into this one; any other BusinessObject type fails the
        /// cast with InvalidCastException. Values go through the public setters, so each field that
        /// differs is reported as Modified and differing key fields raise IsKeyChanged. The
        /// description texts, image, file containers, related references and the payment flag are
        /// not copied and keep their current values.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            FacturaDeCompra liquid = (FacturaDeCompra)objBO;

            this.Empresa = liquid.Empresa;
            this.TipoDocumento = liquid.TipoDocumento;
            this.CodProveedor = liquid.CodProveedor;
            this.NroFactura = liquid.NroFactura;
            this.FechaFactura = liquid.FechaFactura;
            this.TipoFactura = liquid.TipoFactura;
            this.MonedaLegal = liquid.MonedaLegal;
            this.ImporteLegal = liquid.ImporteLegal;
            this.NIF = liquid.NIF;
            this.NomProveedor = liquid.NomProveedor;
            this.Direccion = liquid.Direccion;
            this.CodPostal = liquid.CodPostal;
            this.FormaPago = liquid.FormaPago;
            this.MonedaOrigen = liquid.MonedaOrigen;
            this.TipoCambio = liquid.TipoCambio;
            this.FechaTipoCambio = liquid.FechaTipoCambio;
            this.ImporteOrigen = liquid.ImporteOrigen;
            this.TipoTercero = liquid.tipoTercero;
            this.TipoIva = liquid.tipoIva;
            this.NroDocumento = liquid.nroDocumento;
            this.FechaContabilizacion = liquid.fechaContabilizacion;
            this.PorcRetencionTotal = liquid.porcRetencionTotal;
            this.CodRetencionTotal = liquid.codRetencionTotal;
            this.FormaPagoRetencion = liquid.formaPagoRetencion;
            this.UltimoRecibo = liquid.ultimoRecibo;
            this.PorcRetencion = liquid.porcRetencion;
            this.CodRetencion = liquid.codRetencion;
            this.CodProvinciaRetencion = liquid.codProvinciaRetencion;
            this.UltimaLinea = liquid.ultimaLinea;
            this.Descuadre = liquid.descuadre;
            this.TotalIva = liquid.totalIva;
            this.PorcRetencionPromocion = liquid.porcRetencionPromocion;
            this.CodRetencionPromocion = liquid.codRetencionPromocion;
            this.RelacionAlbaranConFactura = liquid.relacionAlbaranConFactura;
            this.Delegacion = liquid.delegacion;
            this.Facturado = liquid.facturado;
            this.FechaContabilizacionAlbaran = liquid.fechaContabilizacionAlbaran;
            this.SerieDocRetencion = liquid.serieDocRetencion;
            this.NroDocRetencion = liquid.nroDocRetencion;

            // Lineas becomes a new container of copies made by FacturaDeCompraLinea.Copy, so the
            // two invoices share no line objects; the setter reports Modified even when the source
            // has no lines, and the source's Lineas must be non-null because it is enumerated.
            this.Lineas = new BusinessContainer<FacturaDeCompraLinea>();
            FacturaDeCompraLinea vAux;
            foreach (FacturaDeCompraLinea v in liquid.Lineas)
            {
                vAux = new FacturaDeCompraLinea();

                vAux.Copy(v);

                this.Lineas.Add(vAux);
            }

            // Due dates are rebuilt the same way from copies, but the Vencimientos setter reports
            // nothing, and the source's container must be non-null.
            this.Vencimientos = new BusinessContainer<FacturaDeCompraVencimiento>();
            FacturaDeCompraVencimiento venAux;
            foreach (FacturaDeCompraVencimiento ven in liquid.Vencimientos)
            {
                venAux = new FacturaDeCompraVencimiento();

                venAux.Copy(ven);

                this.Vencimientos.Add(venAux);
            }
        }

        #endregion Métodos Heredados
    }
}
