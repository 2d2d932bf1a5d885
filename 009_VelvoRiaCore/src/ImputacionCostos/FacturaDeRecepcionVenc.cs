/*
 * Holds one FechaVencimiento entry of a received invoice, identified by company, invoice type,
 * supplier, invoice number, invoice date and line number. It also carries amounts in base and
 * origin currency, a document type id and FechaPago. The persisted setters store a value only when
 * it differs and report it through ChangePersistenceState, and the six identifying setters also
 * raise IsKeyChanged. Equals and GetHashCode rest on those six fields alone. Copy brings in
 * another instance's persisted values through the same setters, so only real differences are
 * reported.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;



namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Clase que representa al objeto C_FACTREC_VEN.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FacturaDeRecepcionVenc : BusinessObject
    {
        #region Constructors
        /// <summary>
        /// Leaves no field null: strings are empty, numbers zero, and the three dates set to
        /// DateUtil.MinValue. Equals and GetHashCode call methods on the string key fields, so they
        /// need these non-null values. The fields are written directly, so nothing is reported.
        /// </summary>
        public FacturaDeRecepcionVenc()
            : base()
        {
            this.codEmpresa = String.Empty;
            this.tipoFactura = String.Empty;
            this.codProveedor = 0;
            this.nroFactura = String.Empty;
            this.fechaFactura = DateUtil.MinValue;
            this.nroLinea = 0;
            this.fechaVencimiento = DateUtil.MinValue;
            this.importeMonedaBase = 0;
            this.importeMonedaOrigen = 0;
            this.idTipoDocumento = 0;
            this.fechaPago = DateUtil.MinValue;
        }

        /// <summary>
        /// Assigns all eleven fields straight from the arguments without going through the setters.
        /// A new instance built here is therefore not flagged by IsKeyChanged or
        /// ChangePersistenceState from these assignments, and null strings are kept as passed.
        /// </summary>
        public FacturaDeRecepcionVenc(string codEmpresa, string tipoFactura, int codProveedor, string nroFactura, System.DateTime fechaFactura, int nroLinea, System.DateTime fechaVencimiento, decimal importeMonedaBase, decimal importeMonedaOrigen, long idTipoDocumento, System.DateTime fechaPago)
            : base()
        {
            this.codEmpresa = codEmpresa;
            this.tipoFactura = tipoFactura;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fechaFactura = fechaFactura;
            this.nroLinea = nroLinea;
            this.fechaVencimiento = fechaVencimiento;
            this.importeMonedaBase = importeMonedaBase;
            this.importeMonedaOrigen = importeMonedaOrigen;
            this.idTipoDocumento = idTipoDocumento;
            this.fechaPago = fechaPago;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Key field: required, not blank and at most 10 characters, as declared by its attributes.
        /// The setter itself does not check any of these rules.
        /// </summary>
        private string codEmpresa;
		/// <summary>
        /// Propiedad que contiene una referencia a codEmpresa 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, @"El largo no puede superar 10 caracteres.")]
        [DataMember()]
        public string CodEmpresa
        {
            get { return codEmpresa; }
            set
            {
                // Assigning the same value does nothing; only an actual change reaches the flag
                // and the state report below.
                if (codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // Raised by the key setters alone. A change to FechaVencimiento, the amounts,
                    // IdTipoDocumento or FechaPago is reported as a modification without it.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
        }
        
        
        
        private string tipoFactura;
		/// <summary>
        /// Propiedad que contiene una referencia a tipoFactura 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
        [ValidateMaxLength(1, @"El largo no puede superar 1 caracteres.")]
        [DataMember()]
        public string TipoFactura
        {
            get { return tipoFactura; }
            set
            {
                if (tipoFactura != value)
                {
                    this.tipoFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
                }
            }
        }
        
        
        
        private int codProveedor;
		/// <summary>
        /// Propiedad que contiene una referencia a codProveedor 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateMaxLength(5, @"El largo no puede superar 5 dígitos.")]
        [DataMember()]
        public int CodProveedor
        {
            get { return codProveedor; }
            set
            {
                if (codProveedor != value)
                {
                    this.codProveedor = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodProveedor");
                }
            }
        }
        
        
        
        private string nroFactura;
		/// <summary>
        /// Propiedad que contiene una referencia a nroFactura 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateNotBlankString(@"El Código no puede quedar en blanco.")]
        [ValidateMaxLength(15, @"El largo no puede superar 15 caracteres.")]
        [DataMember()]
        public string NroFactura
        {
            get { return nroFactura; }
            set
            {
                if (nroFactura != value)
                {
                    this.nroFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
                }
            }
        }
        
        
        
        /// <summary>
        /// Key date, named FechaFactura here. It plays the role that Fecha plays in
        /// FacturaDeRecepcionLin, in both Equals and GetHashCode.
        /// </summary>
        private System.DateTime fechaFactura;
		/// <summary>
        /// Propiedad que contiene una referencia a fechaFactura 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [DataMember()]
        public System.DateTime FechaFactura
        {
            get { return fechaFactura; }
            set
            {
                if (fechaFactura != value)
                {
                    this.fechaFactura = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaFactura");
                }
            }
        }
        
        
        
        /// <summary>
        /// Last key field. Its attribute allows up to 5 digits, against 3 for the line number of
        /// FacturaDeRecepcionLin.
        /// </summary>
        private int nroLinea;
		/// <summary>
        /// Propiedad que contiene una referencia a nroLinea 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateMaxLength(5, @"El largo no puede superar 5 dígitos.")]
        [DataMember()]
        public int NroLinea
        {
            get { return nroLinea; }
            set
            {
                if (nroLinea != value)
                {
                    this.nroLinea = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroLinea");
                }
            }
        }
        
        
        
        /// <summary>
        /// First non-key field. Neither it nor any later property is required or raises
        /// IsKeyChanged.
        /// </summary>
        private System.DateTime fechaVencimiento;
		/// <summary>
        /// Propiedad que contiene una referencia a fechaVencimiento 
		/// </summary>
        [DataMember()]
        public System.DateTime FechaVencimiento
        {
            get { return fechaVencimiento; }
            set
            {
                if (fechaVencimiento != value)
                {
                    this.fechaVencimiento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaVencimiento");
                }
            }
        }
        
        
        
        /// <summary>
        /// Amount in base currency; the 17-digit rule is only declared, and the setter compares and
        /// stores any decimal.
        /// </summary>
        private decimal importeMonedaBase;
		/// <summary>
        /// Propiedad que contiene una referencia a importeMonedaBase 
		/// </summary>
        [ValidateMaxLength(17, @"El largo no puede superar 17 dígitos.")]
        [DataMember()]
        public decimal ImporteMonedaBase
        {
            get { return importeMonedaBase; }
            set
            {
                if (importeMonedaBase != value)
                {
                    this.importeMonedaBase = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteMonedaBase");
                }
            }
        }
        
        
        
        private decimal importeMonedaOrigen;
		/// <summary>
        /// Propiedad que contiene una referencia a importeMonedaOrigen 
		/// </summary>
        [ValidateMaxLength(17, @"El largo no puede superar 17 dígitos.")]
        [DataMember()]
        public decimal ImporteMonedaOrigen
        {
            get { return importeMonedaOrigen; }
            set
            {
                if (importeMonedaOrigen != value)
                {
                    this.importeMonedaOrigen = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteMonedaOrigen");
                }
            }
        }
        
        
        
        /// <summary>
        /// Stored as long with a 10-digit limit declared by the attribute; zero is the value the
        /// parameterless constructor leaves.
        /// </summary>
        private long idTipoDocumento;
		/// <summary>
        /// Propiedad que contiene una referencia a idTipoDocumento 
		/// </summary>
        [ValidateMaxLength(10, @"El largo no puede superar 10 dígitos.")]
        [DataMember()]
        public long IdTipoDocumento
        {
            get { return idTipoDocumento; }
            set
            {
                if (idTipoDocumento != value)
                {
                    this.idTipoDocumento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "IdTipoDocumento");
                }
            }
        }
        
        
        
        /// <summary>
        /// Defaults to DateUtil.MinValue like the other dates and has no validation attribute, so
        /// the setter accepts any DateTime.
        /// </summary>
        private System.DateTime fechaPago;
		/// <summary>
        /// Propiedad que contiene una referencia a fechaPago 
		/// </summary>
        [DataMember()]
        public System.DateTime FechaPago
        {
            get { return fechaPago; }
            set
            {
                if (fechaPago != value)
                {
                    this.fechaPago = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaPago");
                }
            }
        }
        
        #endregion Properties

        #region Methods

        /// <summary>
        /// A null obj or a non-matching type gives false. Otherwise the six key fields are compared
        /// left to right, and the first mismatch ends the check. Two entries that differ only in
        /// FechaPago or ImporteMonedaOrigen compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is FacturaDeRecepcionVenc))
            {
                return false;
            }
            else
            {
                return (   (this.codEmpresa.Equals(((FacturaDeRecepcionVenc)obj).CodEmpresa)
                        && (this.tipoFactura.Equals(((FacturaDeRecepcionVenc)obj).TipoFactura)
                        && (this.codProveedor.Equals(((FacturaDeRecepcionVenc)obj).CodProveedor)
                        && (this.nroFactura.Equals(((FacturaDeRecepcionVenc)obj).NroFactura)
                        && (this.fechaFactura.Equals(((FacturaDeRecepcionVenc)obj).FechaFactura)
                        && (this.nroLinea.Equals(((FacturaDeRecepcionVenc)obj).NroLinea))))))));
            }
        }

        /// <summary>
        /// Adds the hashes of the same six fields Equals uses, hashing the ints and FechaFactura
        /// through their string forms. Equal entries therefore always produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return ( codEmpresa.GetHashCode() + tipoFactura.GetHashCode() + codProveedor.ToString().GetHashCode() + nroFactura.GetHashCode() + fechaFactura.ToString().GetHashCode() + nroLinea.ToString().GetHashCode() );
        }
        
        /// <summary>
        /// Typed wrapper over base.GetClone; the cast holds only if the base returns an object of
        /// this class.
        /// </summary>
        public new FacturaDeRecepcionVenc Clone()
        {
                return (FacturaDeRecepcionVenc)base.GetClone();
        }
         
        /// <summary>
        /// Anything other than a FacturaDeRecepcionVenc makes the cast throw InvalidCastException.
        /// Every value goes through its setter. If the source differs only in FechaFactura, that
        /// setter alone runs its body, reporting the change and raising IsKeyChanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            FacturaDeRecepcionVenc source = (FacturaDeRecepcionVenc)objBO;
            this.CodEmpresa = source.CodEmpresa;
            this.TipoFactura = source.TipoFactura;
            this.CodProveedor = source.CodProveedor;
            this.NroFactura = source.NroFactura;
            this.FechaFactura = source.FechaFactura;
            this.NroLinea = source.NroLinea;
            this.FechaVencimiento = source.FechaVencimiento;
            this.ImporteMonedaBase = source.ImporteMonedaBase;
            this.ImporteMonedaOrigen = source.ImporteMonedaOrigen;
            this.IdTipoDocumento = source.IdTipoDocumento;
            this.FechaPago = source.FechaPago;
        }
        #endregion Methods
    }
}
