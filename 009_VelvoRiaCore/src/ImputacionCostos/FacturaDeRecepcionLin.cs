/*
 * Holds one line of a received invoice, identified by company, invoice type, supplier, invoice
 * number, date and line number, plus the reception it refers to and that reception's amounts in
 * base and origin currency. Each persisted setter stores a new value only when it differs from the
 * current one, then reports it to the BusinessObject base through ChangePersistenceState. The six
 * identifying setters also raise IsKeyChanged. Equals and GetHashCode work on those same six
 * fields, so reception data plays no part in identity. Copy moves every persisted value from
 * another instance through the setters, so only fields that differ get reported.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;



namespace VelvoRia.Core.ImputacionCostos
{
    /// <summary>
    /// Clase que representa al objeto C_FACTREC_LI.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FacturaDeRecepcionLin : BusinessObject
    {
        #region Constructors
        /// <summary>
        /// Starts every field from a non-null value (empty strings, zeros, DateUtil.MinValue for
        /// dates). This matters because Equals and GetHashCode call methods directly on the string
        /// key fields. The fields are assigned directly, so no setter runs and nothing is reported
        /// as modified here.
        /// </summary>
        public FacturaDeRecepcionLin()
            : base()
        {
            this.codEmpresa = String.Empty;
            this.tipoFactura = String.Empty;
            this.codProveedor = 0;
            this.nroFactura = String.Empty;
            this.fecha = DateUtil.MinValue;
            this.nroLinea = 0;
            this.nroRecepcion = String.Empty;
            this.fechaRecepcion = DateUtil.MinValue;
            this.contRecepcion = 0;
            this.importeMonedaBaseRecepcion = 0;
            this.importeMonedaOrigenRecepcion = 0;
        }

        /// <summary>
        /// Also writes the fields directly, skipping the setters' comparison, IsKeyChanged and
        /// ChangePersistenceState. Values are stored as given, including null strings, and the
        /// declared validation attributes are not checked here.
        /// </summary>
        public FacturaDeRecepcionLin(string codEmpresa, string tipoFactura, int codProveedor, string nroFactura, System.DateTime fecha, int nroLinea, string nroRecepcion, System.DateTime fechaRecepcion, long contRecepcion, decimal importeMonedaBaseRecepcion, decimal importeMonedaOrigenRecepcion)
            : base()
        {
            this.codEmpresa = codEmpresa;
            this.tipoFactura = tipoFactura;
            this.codProveedor = codProveedor;
            this.nroFactura = nroFactura;
            this.fecha = fecha;
            this.nroLinea = nroLinea;
            this.nroRecepcion = nroRecepcion;
            this.fechaRecepcion = fechaRecepcion;
            this.contRecepcion = contRecepcion;
            this.importeMonedaBaseRecepcion = importeMonedaBaseRecepcion;
            this.importeMonedaOrigenRecepcion = importeMonedaOrigenRecepcion;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// First of six key fields. The attributes only declare its rules (required, not blank, at
        /// most 10 characters) and their messages; the setter itself stores whatever value it
        /// receives.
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
                // Because of this comparison, assigning the value already held leaves IsKeyChanged
                // and the persistence state untouched. String != compares text, so a different
                // string instance with the same characters counts as no change.
                if (codEmpresa != value)
                {
                    this.codEmpresa = value;
                    // Only the six key setters, the fields Equals compares, raise this flag. The
                    // reception and amount setters further down report a modification without it,
                    // so the flag singles out a change of identity.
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
        
        
        
        /// <summary>
        /// Key field kept as int. Its length rule is expressed in digits rather than characters,
        /// and it has no not-blank rule; zero is what the parameterless constructor leaves in it.
        /// </summary>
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
        /// Key date. Unlike FechaRecepcion it is part of identity, so changing it raises
        /// IsKeyChanged and changes the result of Equals.
        /// </summary>
        private System.DateTime fecha;
		/// <summary>
        /// Propiedad que contiene una referencia a fecha 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [DataMember()]
        public System.DateTime Fecha
        {
            get { return fecha; }
            set
            {
                if (fecha != value)
                {
                    this.fecha = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
        }
        
        
        
        /// <summary>
        /// Last key field, limited to 3 digits by its attribute. Two lines with the same company,
        /// invoice type, supplier, invoice number and date are told apart only by this number.
        /// </summary>
        private int nroLinea;
		/// <summary>
        /// Propiedad que contiene una referencia a nroLinea 
		/// </summary>
        [ValidateRequired(@"Campo obligatorio.")]
        [ValidateMaxLength(3, @"El largo no puede superar 3 dígitos.")]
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
        /// First non-key field: it is not required, has no not-blank rule, and its setter skips
        /// IsKeyChanged. The same holds for every persisted property after it in this class.
        /// </summary>
        private string nroRecepcion;
		/// <summary>
        /// Propiedad que contiene una referencia a nroRecepcion 
		/// </summary>
        [ValidateMaxLength(15, @"El largo no puede superar 15 caracteres.")]
        [DataMember()]
        public string NroRecepcion
        {
            get { return nroRecepcion; }
            set
            {
                if (nroRecepcion != value)
                {
                    this.nroRecepcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroRecepcion");
                }
            }
        }
        
        
        
        private System.DateTime fechaRecepcion;
		/// <summary>
        /// Propiedad que contiene una referencia a fechaRecepcion 
		/// </summary>
        [DataMember()]
        public System.DateTime FechaRecepcion
        {
            get { return fechaRecepcion; }
            set
            {
                if (fechaRecepcion != value)
                {
                    this.fechaRecepcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaRecepcion");
                }
            }
        }
        
        
        
        /// <summary>
        /// Stored as long, so the declared 18-digit limit fits the type, whose maximum value has 19
        /// digits.
        /// </summary>
        private long contRecepcion;
		/// <summary>
        /// Propiedad que contiene una referencia a contRecepcion 
		/// </summary>
        [ValidateMaxLength(18, @"El largo no puede superar 18 dígitos.")]
        [DataMember()]
        public long ContRecepcion
        {
            get { return contRecepcion; }
            set
            {
                if (contRecepcion != value)
                {
                    this.contRecepcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ContRecepcion");
                }
            }
        }
        
        
        
        /// <summary>
        /// Amount in base currency. The 17-digit limit exists only as an attribute, and decimal
        /// itself holds more digits than that, so this setter enforces nothing.
        /// </summary>
        private decimal importeMonedaBaseRecepcion;
		/// <summary>
        /// Propiedad que contiene una referencia a importeMonedaBaseRecepcion 
		/// </summary>
        [ValidateMaxLength(17, @"El largo no puede superar 17 dígitos.")]
        [DataMember()]
        public decimal ImporteMonedaBaseRecepcion
        {
            get { return importeMonedaBaseRecepcion; }
            set
            {
                if (importeMonedaBaseRecepcion != value)
                {
                    this.importeMonedaBaseRecepcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteMonedaBaseRecepcion");
                }
            }
        }

        /// <summary>
        /// Not part of the persisted data. It has no DataMember, so the data contract serializer
        /// skips it. Its setter raises OnPropertyChanged instead of ChangePersistenceState, so
        /// setting it does not mark the object modified. Copy does not carry it over either.
        /// </summary>
        private string imgCCosto;

        public string ImgCCosto
        {
            get { return imgCCosto; }
            set 
            {
                if (imgCCosto != value)
                {
                    imgCCosto = value;
                    OnPropertyChanged("ImgCCosto");
                }
            }
        }

        private decimal importeMonedaOrigenRecepcion;
		/// <summary>
        /// Propiedad que contiene una referencia a importeMonedaOrigenRecepcion 
		/// </summary>
        [ValidateMaxLength(17, @"El largo no puede superar 17 dígitos.")]
        [DataMember()]
        public decimal ImporteMonedaOrigenRecepcion
        {
            get { return importeMonedaOrigenRecepcion; }
            set
            {
                if (importeMonedaOrigenRecepcion != value)
                {
                    this.importeMonedaOrigenRecepcion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteMonedaOrigenRecepcion");
                }
            }
        }
        
        #endregion Properties

        #region Methods

        /// <summary>
        /// A null obj, or one of another type, fails the is test and yields false; a subclass
        /// instance passes. Otherwise the six key fields are compared in order, stopping at the
        /// first mismatch. Reception data is ignored: two lines that differ only in
        /// ImporteMonedaBaseRecepcion, say 100 against 120, are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is FacturaDeRecepcionLin))
            {
                return false;
            }
            else
            {
                return (   (this.codEmpresa.Equals(((FacturaDeRecepcionLin)obj).CodEmpresa)
                        && (this.tipoFactura.Equals(((FacturaDeRecepcionLin)obj).TipoFactura)
                        && (this.codProveedor.Equals(((FacturaDeRecepcionLin)obj).CodProveedor)
                        && (this.nroFactura.Equals(((FacturaDeRecepcionLin)obj).NroFactura)
                        && (this.fecha.Equals(((FacturaDeRecepcionLin)obj).Fecha)
                        && (this.nroLinea.Equals(((FacturaDeRecepcionLin)obj).NroLinea))))))));
            }
        }

        /// <summary>
        /// Sums the hashes of exactly the six fields Equals compares, which keeps equal lines
        /// hashing equal. The ints and the date are hashed through their ToString text, so the
        /// date's hash follows the current culture's default format.
        /// </summary>
        public override int GetHashCode()
        {
            return ( codEmpresa.GetHashCode() + tipoFactura.GetHashCode() + codProveedor.ToString().GetHashCode() + nroFactura.GetHashCode() + fecha.ToString().GetHashCode() + nroLinea.ToString().GetHashCode() );
        }
        
        /// <summary>
        /// The new keyword hides the base Clone with a typed one. The cast relies on base.GetClone
        /// returning an instance of this class.
        /// </summary>
        public new FacturaDeRecepcionLin Clone()
        {
                return (FacturaDeRecepcionLin)base.GetClone();
        }
         
        /// <summary>
        /// objBO must be a FacturaDeRecepcionLin, or the cast throws InvalidCastException. Values
        /// go through the setters, so each one is written and reported only if it differs. Copying
        /// from a source that differs only in ContRecepcion (5 against 7) reports ContRecepcion
        /// alone and leaves IsKeyChanged as it was; a different NroLinea would also raise
        /// IsKeyChanged.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            FacturaDeRecepcionLin source = (FacturaDeRecepcionLin)objBO;
            this.CodEmpresa = source.CodEmpresa;
            this.TipoFactura = source.TipoFactura;
            this.CodProveedor = source.CodProveedor;
            this.NroFactura = source.NroFactura;
            this.Fecha = source.Fecha;
            this.NroLinea = source.NroLinea;
            this.NroRecepcion = source.NroRecepcion;
            this.FechaRecepcion = source.FechaRecepcion;
            this.ContRecepcion = source.ContRecepcion;
            this.ImporteMonedaBaseRecepcion = source.ImporteMonedaBaseRecepcion;
            this.ImporteMonedaOrigenRecepcion = source.ImporteMonedaOrigenRecepcion;
        }
        #endregion Methods
    }
}
