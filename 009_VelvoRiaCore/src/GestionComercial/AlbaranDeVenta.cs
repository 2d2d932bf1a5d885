/*
 * Holds the header of a sales delivery note. It records company, note number, date, branch,
 * customer, payment code, discount, currency, last line number, invoice company, number, series
 * and state, delivery address code, representative and four cost centres, plus a container of
 * AlbaranDeVentaLinea lines. Tracked setters store a value only when it differs and then report
 * the property to ChangePersistenceState; the company, number and date setters also raise
 * IsKeyChanged. Identity in Equals and GetHashCode is company plus note number. Copy runs mostly
 * through the public setters and rebuilds the lines as fresh copies rather than sharing the
 * source's line objects.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.GestionComercial
{
	/// <summary>
    /// Esta clase representa la tabla albaranes cabecera
	/// </summary>
    [Serializable]
	public class AlbaranDeVenta : BusinessObject
	{
		#region Propiedades
		/// <summary>
        /// Código de la empresa del cliente
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:CODEMP
		/// </summary>
       	private string codEmpresa;
        /// <summary>
        /// DataMember appears on every property of this class, including DescDelegacion,
        /// CentroCostos and the Lineas container.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10,"El largo no puede superar 10 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public string CodEmpresa
		{
			get{ return codEmpresa;}
            set
            {
                // Because the comparison is by string value, assigning an equal string, even a
                // different instance, leaves the state unchanged.
                if (codEmpresa != value) 
                {
                    codEmpresa = value;
                    // CodEmpresa is part of the identity used by Equals and GetHashCode, so a
                    // change here raises IsKeyChanged.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpresa");
                }
            }
		}
		/// <summary>
        /// Número del albarán
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:NROALB
		/// </summary>
	    private long nroAlbaran;
        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        [ValidateRequired("Campo obligatorio.")]
		public long NroAlbaran
		{
			get{ return nroAlbaran;}
            set
            {
                // NroAlbaran is the other identity field: with CodEmpresa it decides equality and
                // the hash.
                if (nroAlbaran != value) 
                {
                    nroAlbaran = value;
					IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "NroAlbaran");
                }
            }
		}
		/// <summary>
        /// Fecha del albarán
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:FEALB
		/// </summary>
	    private DateTime fecha;
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        public DateTime Fecha
		{
			get{ return fecha;}
            set
            {
				// DateTime inequality compares ticks only and ignores Kind, so a Utc and a Local
				// value with the same ticks count as equal and the assignment is skipped.
				if (fecha != value) 
                {
                    fecha = value;
                    // Fecha raises IsKeyChanged like the company and number setters, even though
                    // Equals and GetHashCode do not use it.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
                }
            }
		}
		/// <summary>
        /// Código de la empresa delegación
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:CODEMPDELEG
		/// </summary>
	    private string codEmpDelegac;
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string CodEmpDelegac
		{
			get{ return codEmpDelegac;}
            set
			{
				if (codEmpDelegac != value) 
                {
                    codEmpDelegac = value;
                    // From CodEmpDelegac onward, the tracked setters report Modified only and
                    // leave IsKeyChanged untouched.
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpDelegac");
                }
            }
		}
		/// <summary>
        /// Código de la delegación
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:CODDELEGAC
		/// </summary>
		private int codDelegacion;
        /// <summary>
        /// The attribute declares 3 digits for an int, but the setter does not check it and stores
        /// 1000 as given.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember]
		public int CodDelegacion
		{
			get{ return codDelegacion;}
            set
			{
				if (codDelegacion != value) 
                {
                    codDelegacion = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodDelegacion");
                }
            }
		}

        /// <summary>
        /// DescDelegacion and CentroCostos are plain properties whose setters never call
        /// ChangePersistenceState, so changing them never marks the header Modified. Neither
        /// constructor sets them, so they start out null.
        /// </summary>
        private string descDelegacion;
        [DataMember]
        public string DescDelegacion
        {
            get { return descDelegacion; }
            set { descDelegacion = value; }
        }

		/// <summary>
        /// Código del cliente
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:CODCLIENTE
		/// </summary>
	    private int codCliente;
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        [DataMember]
        public int CodCliente
		{
			get{ return codCliente;}
            set
			{
				if (codCliente != value) 
                {
                    codCliente = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCliente");
                }
            }
		}
		/// <summary>
        /// Código de la forma de pago
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:CODFPAGO
		/// </summary>
	    private string codFormaPago;
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string CodFormaPago
		{
			get{ return codFormaPago;}
            set
			{
				if (codFormaPago != value) 
                {
                    codFormaPago = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodFormaPago");
                }
            }
		}
		/// <summary>
        /// Descuento
        /// Tabla origen:GCAVC_ALBARANES_CAB
        /// Columna origen:DTO_DESCUENTO
		/// </summary>
	    private decimal descuento;
        [DataMember]
        [ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		public decimal Descuento
		{
			get{ return descuento;}
            set
			{
				// decimal comparison ignores scale, so replacing 5.0m with 5.00m is no change and
				// nothing is reported.
				if (descuento != value) 
                {
                    descuento = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
                }
			}
		}

	    /// <summary>
	    /// Código der la moneda
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CODMONEDA
	    /// </summary>
	    private string codMoneda;
        [ValidateMaxLength(5, "El largo no puede superar 1 caracteres.")]
        [DataMember]
        public string CodMoneda
	    {
	        get { return codMoneda; }
            set
	        {
	            if (codMoneda != value) 
                {
	                codMoneda = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CodMoneda");
	            }
            }
	    }

	    /// <summary>
	    /// Última línea de albarán
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:ULT_LINEA
	    /// </summary>
	    private int ultimaLinea;
        /// <summary>
        /// UltimaLinea is a stored number, and nothing in this class updates it when lines are
        /// added to or removed from Lineas.
        /// </summary>
        [ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
        [DataMember]
        public int UltimaLinea
	    {
	        get { return ultimaLinea; }
            set
	        {
	            if (ultimaLinea != value) 
                {
	                ultimaLinea = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "UltimaLinea");
	            }
            }
	    }

	    /// <summary>
	    /// Código de la empresa de la factura
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CODEMPFACT
	    /// </summary>
	    private string codEmpFactura;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string CodEmpFactura
	    {
	        get { return codEmpFactura; }
            set
	        {
	            if (codEmpFactura != value) 
                {
	                codEmpFactura = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CodEmpFactura");
	            }
            }
	    }

	    /// <summary>
	    /// Número de factura
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:NROFACTURA
	    /// </summary>
	    private long nroFactura;
        /// <summary>
        /// The invoice number here is an ordinary tracked field: changing it reports Modified but
        /// does not touch the header's identity.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
        public long NroFactura
	    {
	        get { return nroFactura; }
            set
	        {
	            if (nroFactura != value) 
                {
	                nroFactura = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
	            }
            }
	    }

	    /// <summary>
	    /// Serie de la factura
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CODSERIE
	    /// </summary>
	    private string serieFactura;
        [DataMember]
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public string SerieFactura
	    {
	        get { return serieFactura; }
            set
	        {
	            if (serieFactura != value) 
                {
	                serieFactura = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "SerieFactura");
	            }
            }
	    }

	    /// <summary>
	    /// Esatdo de la factura
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:ESTADO
	    /// </summary>
	    private string estadoFactura;
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public string EstadoFactura
	    {
	        get { return estadoFactura; }
            set
	        {
	            if (estadoFactura != value) 
                {
	                estadoFactura = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoFactura");
	            }
            }
	    }

	    /// <summary>
	    /// dirección de entrega del cliente
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:DIRECENTREGCLIENT
	    /// </summary>
	    private string direcEntregaCliente;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string DirecEntregaCliente
	    {
	        get { return direcEntregaCliente; }
            set
	        {
	            if (direcEntregaCliente != value) 
                {
	                direcEntregaCliente = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "DirecEntregaCliente");
	            }
            }
	    }

	    /// <summary>
	    /// Código del representante del albarán
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CODREPRESENTANT
	    /// </summary>
	    private int codRepresentante;
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public int CodRepresentante
	    {
	        get { return codRepresentante; }
            set
	        {
	            if (codRepresentante != value) 
                {
	                codRepresentante = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CodRepresentante");
	            }
            }
	    }

	    /// <summary>
	    /// Centro de costos uno de la cabecera del albarán
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CENTROCOSTE1
	    /// </summary>
	    private string centroCostos1;
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CentroCostos1
	    {
	        get { return centroCostos1; }
            set
	        {
	            if (centroCostos1 != value) 
                {
	                centroCostos1 = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCostos1");
	            }
            }
	    }

	    /// <summary>
	    /// Centro de costos 2 de la cabecera del pedido
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CENTROCOSTE2
	    /// </summary>
	    private string centroCostos2;
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string CentroCostos2
	    {
	        get { return centroCostos2; }
            set
	        {
	            if (centroCostos2 != value) 
                {
	                centroCostos2 = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCostos2");
	            }
            }
	    }

	    /// <summary>
	    /// Centro de Costos 3 de la cabecera del pedido
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CENTROCOSTE3
	    /// </summary>
	    private string centroCostos3;
        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public string CentroCostos3
	    {
	        get { return centroCostos3; }
            set
	        {
	            if (centroCostos3 != value) 
                {
	                centroCostos3 = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCostos3");
	            }
            }
	    }

	    /// <summary>
	    /// centro de costos 4 de la cabecera del pedido
	    /// Tabla origen:GCAVC_ALBARANES_CAB
	    /// Columna origen:CENTROCOSTE4
	    /// </summary>
	    private string centroCostos4;
        [DataMember]
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public string CentroCostos4
	    {
	        get { return centroCostos4; }
            set
	        {
	            if (centroCostos4 != value) 
                {
	                centroCostos4 = value;
	                ChangePersistenceState(PersistenceStateEnum.Modified, "CentroCostos4");
	            }
            }
	    }

        private string centroCostos;
        [DataMember]
	    public string CentroCostos
	    {
            get { return centroCostos; }
            set { centroCostos = value; }
	    }

		#endregion

		#region Constructors

		public AlbaranDeVenta() : base() 
		{
			// Defaults are empty strings, zeros and a DateTime equal to DateTime.MinValue. Keeping
			// codEmpresa non-null lets Equals and GetHashCode call methods on it.
			this.codEmpresa = string.Empty;
			this.nroAlbaran = 0;
			this.fecha = new DateTime();
			this.codEmpDelegac = string.Empty;
			this.codDelegacion = 0;
			this.codCliente = 0;
			this.codFormaPago = string.Empty;
			this.descuento = 0;
            this.codMoneda = string.Empty;
		    this.ultimaLinea = 0;
		    this.codEmpFactura = string.Empty;
		    this.nroFactura = 0;
		    this.serieFactura = string.Empty;
		    this.estadoFactura = string.Empty;
		    this.direcEntregaCliente = string.Empty;
		    this.codRepresentante = 0;
		    this.centroCostos1 = string.Empty;
		    this.centroCostos2 = string.Empty;
		    this.centroCostos3 = string.Empty;
		    this.centroCostos4 = string.Empty;

            // Each new header gets its own empty line container, so Lineas is not null right after
            // construction.
            this.lineas = new BusinessContainer<AlbaranDeVentaLinea>();
		}
        /// <summary>
        /// nroAlbaran arrives as an int and widens into the long field, so this constructor only
        /// reaches note numbers up to int.MaxValue, 2,147,483,647. Fields are written directly,
        /// bypassing change tracking.
        /// </summary>
        public AlbaranDeVenta(string codEmpresa, int nroAlbaran, DateTime fecha, 
            string codEmpDelegac, int codDelegacion, int codCliente, string codFormaPago, 
            decimal descuento, string codMoneda, int ultimaLinea, string codEmpFactura, 
            long nroFactura, string serieFactura, string estadoFactura, string direcEntregaCliente, 
            int codRepresentante, string centroCostos1, string centroCostos2, string centroCostos3, 
            string centroCostos4)
		{
			this.codEmpresa = codEmpresa;
			this.nroAlbaran = nroAlbaran;
			this.fecha = fecha;
			this.codEmpDelegac = codEmpDelegac;
			this.codDelegacion = codDelegacion;
			this.codCliente = codCliente;
			this.codFormaPago = codFormaPago;
			this.descuento = descuento;
            this.codMoneda = codMoneda;
            this.ultimaLinea = ultimaLinea;
            this.codEmpFactura =codEmpFactura;
            this.nroFactura = nroFactura;
            this.serieFactura = serieFactura;
            this.estadoFactura = estadoFactura;
            this.direcEntregaCliente = direcEntregaCliente;
            this.codRepresentante = codRepresentante;
            this.centroCostos1 = centroCostos1;
            this.centroCostos2 = centroCostos2;
            this.centroCostos3 = centroCostos3;
            this.centroCostos4 = centroCostos4;

            // This constructor takes no lines; it starts with an empty container, and lines are
            // added later through Lineas.
            this.lineas = new BusinessContainer<AlbaranDeVentaLinea>();
		}
		#endregion

		#region Business Methods

		public override bool Equals(object obj)
		{
            // Two headers are equal when company and note number match, and date, customer and
            // lines are ignored. For example, company "E1" note 100 equals any other "E1" note
            // 100, whatever its contents. The company comparison is ordinal and case-sensitive.
            return ( obj is AlbaranDeVenta 
                && (codEmpresa.Equals(((AlbaranDeVenta)obj).CodEmpresa) 
                    && nroAlbaran.Equals(((AlbaranDeVenta)obj).NroAlbaran)) );
 		}

	    #region Relacion con Lineas de Albarán de Venta

        /// <summary>
        /// The header owns this container of detail lines; Copy replaces it with new line instances
        /// instead of sharing those of the source.
        /// </summary>
        private BusinessContainer<AlbaranDeVentaLinea> lineas;
        [DataMember]
        public BusinessContainer<AlbaranDeVentaLinea> Lineas
        {
            get { return lineas; }

            set
            {
                // Unlike the scalar setters, this one has no equality check, so every assignment,
                // even of the same container, reports Lineas as Modified. Adding items to the
                // existing container does not pass through this setter.
                lineas = value;
                ChangePersistenceState(PersistenceStateEnum.Modified, "Lineas");
            }
        }
        #endregion

	    public override int GetHashCode()
        {
            // Sums the hash of the company and the hash of the note number's string form, matching
            // the two fields Equals compares; the int sum wraps on overflow.
            return  codEmpresa.GetHashCode() + nroAlbaran.ToString().GetHashCode();
        }

        public AlbaranDeVenta Clone()
        {
            // The cast assumes the inherited GetClone returns an AlbaranDeVenta.
            return (AlbaranDeVenta)GetClone();
        }
        
		public override void Copy(BusinessObject objBO)
		{
		    // The cast throws InvalidCastException if objBO is a BusinessObject of another type.
		    AlbaranDeVenta objOA = (AlbaranDeVenta)objBO;
			// Going through the properties means every differing value passes its setter. A
			// changed company, number or date raises IsKeyChanged, and any change reports
			// Modified, while values equal to the current ones record nothing here.
			CodEmpresa = objOA.CodEmpresa;
			NroAlbaran = objOA.NroAlbaran;
			Fecha = objOA.Fecha;
			CodEmpDelegac = objOA.CodEmpDelegac;
			CodDelegacion = objOA.CodDelegacion;
			CodCliente = objOA.CodCliente;
			CodFormaPago = objOA.CodFormaPago;
			Descuento = objOA.Descuento;
			CodMoneda = objOA.CodMoneda;
		    UltimaLinea = objOA.UltimaLinea;
		    CodEmpFactura = objOA.CodEmpFactura;
		    NroFactura = objOA.NroFactura;
		    SerieFactura = objOA.SerieFactura;
		    EstadoFactura = objOA.EstadoFactura;
		    DirecEntregaCliente = objOA.DirecEntregaCliente;
		    CodRepresentante = objOA.CodRepresentante;
		    // These three cost centres are written straight to the fields, so unlike CentroCostos4
		    // and the rest they are copied without reporting Modified. Reading objOA's private
		    // fields is legal because both objects share this class.
		    centroCostos1 = objOA.centroCostos1;
		    centroCostos2 = objOA.centroCostos2;
		    centroCostos3 = objOA.centroCostos3;
		    CentroCostos4 = objOA.CentroCostos4;
            
            // Replacing the container through the setter always reports Modified and drops the
            // current lines, so the target ends up with exactly as many lines as objOA.
            Lineas = new BusinessContainer<AlbaranDeVentaLinea>();
            AlbaranDeVentaLinea linea;

            // An empty source container leaves the new container empty.
            foreach (AlbaranDeVentaLinea objLinea in objOA.Lineas)
            {
                // Each source line is copied into a new AlbaranDeVentaLinea, so the copy holds its
                // own line objects instead of references to objOA's.
                linea = new AlbaranDeVentaLinea();
                linea.Copy(objLinea);
                Lineas.Add(linea);
            }
		}
		#endregion
	}
}
