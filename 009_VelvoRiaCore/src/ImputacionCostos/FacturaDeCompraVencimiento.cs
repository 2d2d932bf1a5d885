/*
 * Holds one due-date instalment of a purchase document as a persisted business object, along with
 * display-only text filled in from elsewhere. The setters of the six identifying fields (company,
 * document type, supplier, invoice number, invoice date and line) raise IsKeyChanged and move the
 * object to Modified. The setters of the other persisted fields change only the persistence state.
 * The display strings, Estado and TipoCambio are plain storage with no change tracking. Copy
 * replays another instance's persisted values through these setters, so the same tracking rules
 * apply to a copy.
 */
using System;
using EvilAttributes;
using VelvoRia.Utils;


namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// IsReference = true makes DataContractSerializer write an object that appears several times
    /// in one graph once and refer to it afterwards. Members without a DataMember attribute, such
    /// as TipoVencimiento and ReciboRetencion, are not serialized under this opt-in contract.
    /// </summary>
    [System.Runtime.Serialization.DataContract(IsReference = true, Name = "PurchaseInvoiceDue", Namespace = "Core")]
    public class FacturaDeCompraVencimiento : BusinessObject
    {
        /// <summary>
        /// These are one-character codes, so they fit within TipoDocumento's maximum length of one
        /// character.
        /// </summary>
        public const string TIPO_AlBARAN = "A";
        public const string TIPO_FACTURA = "F";


        /// <summary>
        /// The first six fields form the identity that the key setters track; the remaining fields
        /// are ordinary data.
        /// </summary>
        private string codEmpresa;
        private string tipoDocumento;
        private int codProveedor;
        private string nroFactura;
        private DateTime fechaFactura;
        private int numero;
        private DateTime fechaVencimiento;
        private decimal importeOrigen;
        private string tipoVencimiento;
        private string reciboRetencion;
        private decimal importeLegal;
        private long idTipoDocumento;
        private DateTime fechaPago;
        /// <summary>
        /// tipoCambio is not set by either constructor, so it starts at the decimal default of 0.
        /// </summary>
        private decimal tipoCambio;

        #region Atributos toString

        /// <summary>
        /// The display strings start empty rather than null, so they serialize and show as blank
        /// until a caller fills them in.
        /// </summary>
        private string empresaToString = String.Empty;
        private string delegacionToString = String.Empty;
        private string proveedorToString = String.Empty;
        private string formaDePagoToString = String.Empty;
		private string estado = String.Empty;
        private string monedaOriToString = string.Empty;
        private string monedaBaseToString = string.Empty;
        private string fechaTipoCambioToString = string.Empty;

        #endregion

        /// <summary>
        /// Every date starts at DateUtil.NullValueGenexus rather than the DateTime default, and the
        /// date display properties treat that value as blank. The fields are assigned directly
        /// rather than through the properties, so building an object this way raises no change
        /// tracking.
        /// </summary>
        public FacturaDeCompraVencimiento()
        {
            this.codEmpresa = String.Empty;
            this.tipoDocumento = String.Empty;
            this.codProveedor = 0;
            this.nroFactura = String.Empty;
            this.fechaFactura = DateUtil.NullValueGenexus;
            this.numero = 0;
            this.fechaVencimiento = DateUtil.NullValueGenexus;
            this.importeOrigen = 0.0m;
            this.importeLegal = 0.0m;
            this.tipoVencimiento = String.Empty;
            this.reciboRetencion = String.Empty;
            this.idTipoDocumento = 0;
            this.fechaPago = DateUtil.NullValueGenexus;
        }


        /// <summary>
        /// Only the six identifying fields are assigned, and directly, so no change tracking fires.
        /// The other fields keep their CLR defaults: tipoVencimiento and reciboRetencion are null
        /// rather than empty, and the dates are DateTime.MinValue rather than
        /// DateUtil.NullValueGenexus.
        /// </summary>
        public FacturaDeCompraVencimiento(string emibcod, string facAlbRet, int codProveedor, string nroFactura, DateTime fechaFactura, int numero)
        {
            this.numero = numero;
            this.codEmpresa = emibcod;
            this.tipoDocumento = facAlbRet;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fechaFactura = fechaFactura;
        }

        /// <summary>
        /// Company code, limited to 10 characters and required to be non-blank; it is part of the
        /// key.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [System.Runtime.Serialization.DataMember(Name = "Company", Order = 10)]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string Empresa
        {
            get
            {
                return codEmpresa;
            }
            set
            {
                // The equality check means that assigning the current value again leaves
                // IsKeyChanged and the persistence state untouched. Every tracked setter below
                // follows the same pattern.
                if (codEmpresa != value)
                {
                    this.codEmpresa = value;
                    IsKeyChanged = true;
                    // The change is reported under the name "Emibcod", while the other setters
                    // pass their own property names.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Emibcod");
                }
            }
        }

        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        [System.Runtime.Serialization.DataMember(Name = "DocumentType", Order = 20)]
        [ValidateRequired("Campo obligatorio.")]
        public string TipoDocumento
        {
            get
            {
                return tipoDocumento;
            }
            set
            {
                if (tipoDocumento != value)
                {
                    this.tipoDocumento = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoDocumento");
                }
            }
        }

        /// <summary>
        /// Supplier code, part of the key; it is an int, so the length rule here applies to a
        /// number rather than text.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [System.Runtime.Serialization.DataMember(Name = "Supplier", Order = 30)]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
        public int CodProveedor
        {
            get
            {
                return codProveedor;
            }
            set
            {
                if (codProveedor != value)
                {
                    this.codProveedor = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "InvoiceNumber", Order = 40)]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string NroFactura
        {
            get
            {
                return nroFactura;
            }
            set
            {
                if (nroFactura != value)
                {
                    this.nroFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "InvoiceDate", Order = 50)]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime FechaFactura
        {
            get
            {
                return fechaFactura;
            }
            set
            {
                if (fechaFactura != value)
                {
                    this.fechaFactura = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura");
                }
            }
        }

        /// <summary>
        /// Line number of the instalment within the invoice; together with the other five key
        /// fields it identifies one due record.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [System.Runtime.Serialization.DataMember(Name = "Line", Order = 60)]
        public int Numero
        {
            get
            {
                return numero;
            }
            set
            {
                if (numero != value)
                {
                    this.numero = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Numero");
                }
            }
        }

        /// <summary>
        /// The due date is not part of the key, so changing it marks the object Modified without
        /// setting IsKeyChanged.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "ExpirationDate", Order = 70)]
        public DateTime FechaVencimiento
        {
            get
            {
                return fechaVencimiento;
            }
            set
            {
                if (fechaVencimiento != value)
                {
                    this.fechaVencimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        [System.Runtime.Serialization.DataMember(Name = "OriginCurrencyAmount", Order = 80)]
        public decimal ImporteOrigen
        {
            get
            {
                return importeOrigen;
            }
            set
            {
                if (importeOrigen != value)
                {
                    this.importeOrigen = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteOrigen");
                }
            }
        }

        [ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
        [System.Runtime.Serialization.DataMember(Name = "LegalCurrencyAmount", Order = 90)]
        public decimal ImporteLegal
        {
            get
            {
                return importeLegal;
            }
            set
            {
                if (importeLegal != value)
                {
                    this.importeLegal = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteLegal");
                }
            }
        }

        /// <summary>
        /// This field has no DataMember attribute, so it is tracked for persistence but left out of
        /// the serialized contract.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string TipoVencimiento
        {
            get
            {
                return tipoVencimiento;
            }
            set
            {
                if (tipoVencimiento != value)
                {
                    this.tipoVencimiento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TipoVencimiento");
                }
            }
        }

        [ValidateMaxLength(1, "El largo no puede superar 1 caracter.")]
        public string ReciboRetencion
        {
            get
            {
                return reciboRetencion;
            }
            set
            {
                if (reciboRetencion != value)
                {
                    this.reciboRetencion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "ReciboRetencion");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [System.Runtime.Serialization.DataMember(Name = "DocumentTypeId", Order = 100)]
        public long IdTipoDocumento
        {
            get
            {
                return idTipoDocumento;
            }
            set
            {
                if (idTipoDocumento != value)
                {
                    this.idTipoDocumento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoDocumento");
                }
            }
        }

        [System.Runtime.Serialization.DataMember(Name = "PaymentDate", Order = 110)]
        public DateTime FechaPago
        {
            get
            {
                return fechaPago;
            }
            set
            {
                if (fechaPago != value)
                {
                    this.fechaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "FechaPago");
                }
            }
        }

        /// <summary>
        /// This is a read-only view of fechaVencimiento; its empty setter lets deserialization
        /// assign it without effect. Order 71 places it directly after ExpirationDate (70).
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "readonly_ExpirationDate", Order = 71)]
        public string FechaVencimientoToString
        {
            get
            {
                // Both DateUtil.MinValue and DateUtil.NullValueGenexus mean "no date" here and
                // produce an empty string. Any other date is formatted with the current culture's
                // short date pattern.
                if (fechaVencimiento.Equals(DateUtil.MinValue) || fechaVencimiento == DateUtil.NullValueGenexus) { return String.Empty; }
                return fechaVencimiento.ToShortDateString();
            }
            set
            {

            }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_PaymentDate", Order = 111)]
        public string FechaPagoToString
        {
            get
            {
                // This check uses <= rather than equality, so any date at or before
                // DateUtil.MinValue, as well as NullValueGenexus, yields an empty string.
                if (fechaPago <= DateUtil.MinValue || fechaPago == DateUtil.NullValueGenexus) { return String.Empty; }
                return fechaPago.ToShortDateString();
            }
            set
            {

            }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_InvoiceDate", Order = 51)]
        public string FechaFacturaToString
        {
            get
            {
                // Only dates at or before DateUtil.MinValue are blanked here; a FechaFactura equal
                // to NullValueGenexus goes on to ToShortDateString.
                if (fechaFactura <= DateUtil.MinValue) { return String.Empty; }
                return fechaFactura.ToShortDateString();
            }
            set
            {

            }
        }

        /// <summary>
        /// The display names below are set by callers and kept as they are. Their Order values, 11
        /// and 31, place them right after Company (10) and Supplier (30) in the contract.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "readonly_CompanyName", Order = 11)]
        public string EmpresaToString
        {
            get { return empresaToString; }
            set { empresaToString = value; }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_LocationName", Order = 140)]
        public string DelegacionToString
        {
            get { return delegacionToString; }
            set { delegacionToString = value; }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_SupplierName", Order = 31)]
        public string ProveedorToString
        {
            get { return proveedorToString; }
            set { proveedorToString = value; }
        }


        [System.Runtime.Serialization.DataMember(Name = "readonly_PaymentMethodDescripcion", Order = 150)]
        public string FormaDePagoToString
        {
            get { return formaDePagoToString; }
            set { formaDePagoToString = value; }
        }

        /// <summary>
        /// Estado is serialized but changes no persistence state, so setting it alone does not mark
        /// the object Modified.
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "Status", Order = 120)]
        public string Estado
        {
            get { return estado; }
            set { estado = value; }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_OriginCurrencyDescription", Order = 160)]
        public string MonedaOriToString
        {
            get { return monedaOriToString; }
            set { monedaOriToString = value; }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_BaseCurrencyDescription", Order = 170)]
        public string MonedaBaseToString
        {
            get { return monedaBaseToString; }
            set { monedaBaseToString = value; }
        }

        [System.Runtime.Serialization.DataMember(Name = "readonly_ DateExchangeRate", Order = 180)]
        public string FechaTipoCambioToString
        {
            get { return fechaTipoCambioToString; }
            set { fechaTipoCambioToString = value; }
        }

         /// <summary>
         /// TipoCambio is serialized but not change-tracked, and Copy does not carry it over.
         /// </summary>
         [System.Runtime.Serialization.DataMember(Name = "ExchangeRateAmount", Order = 130)]
        public decimal TipoCambio
        {
            get { return tipoCambio; }
            set { tipoCambio = value; }
        }

        /// <summary>
        /// The instance receives the persisted fields of another instance through its own setters,
        /// one field at a time. A value that differs fires that setter's tracking, and a differing
        /// key field also sets IsKeyChanged. Display strings, Estado and TipoCambio are not copied,
        /// so they keep this instance's values.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            // The explicit cast throws InvalidCastException when objBO is a different
            // BusinessObject type. A null objBO passes the cast but fails on the next line.
            FacturaDeCompraVencimiento aux = (FacturaDeCompraVencimiento)objBO;
            // The key fields are copied first, in the order they are declared.
            this.Empresa = aux.Empresa;
            this.TipoDocumento = aux.TipoDocumento;
            this.CodProveedor = aux.CodProveedor;
            this.NroFactura = aux.NroFactura;
            this.FechaFactura = aux.FechaFactura;
            this.Numero = aux.Numero;
            this.FechaVencimiento = aux.FechaVencimiento;
            this.ImporteOrigen = aux.ImporteOrigen;
            this.ImporteLegal = aux.ImporteLegal;
            this.TipoVencimiento = aux.TipoVencimiento;
            this.ReciboRetencion = aux.ReciboRetencion;
            this.IdTipoDocumento = aux.IdTipoDocumento;
            // FechaPago is the last field copied; any persisted field added to this class needs
            // its own line here to be included in Copy.
            this.FechaPago = aux.FechaPago;
        }
    }
}
