/*
 * Holds one sales invoice header as a serializable business object. Each persisted field sits
 * behind a property whose setter, in most cases only when the value differs, stores it and calls
 * the base ChangePersistenceState with Modified and a field name. The three key setters (Empresa,
 * Serie, NroFactura) also raise IsKeyChanged. Invoice lines and due dates live in two
 * BusinessContainer collections, and a set of text properties is written by plain assignment with
 * no change tracking. Equality and hashing use the composite key only. Copy rebuilds this object
 * from another, first field by field through the setters and then child by child into fresh
 * containers, and verificarExisteVencimientoPago must run after the due dates are loaded to set
 * the paid flag.
 */
using System;
using EvilAttributes;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization;

using VelvoRia.Core.Comunes;

using VelvoRia.Core.Terceros;
using VelvoRia.Utils;


namespace VelvoRia.Core.Facturacion
{
	/// <summary>
	/// <para>Tabla : FVCAB</para>
	/// </summary>
	[DataContract(IsReference = true)]
    public class FacturaDeVenta : BusinessObject
    {
        /// <summary>
        /// One-character value that fits TipoFactura, whose limit is a single character; nothing in
        /// this class reads it.
        /// </summary>
        public const string TIPO_FACT_MANUAL = "M";

        #region Campos Miembro
		/// <summary>
		/// Backing fields for the persisted columns; both constructors write them directly, so
		/// their starting values never pass through change tracking.
		/// </summary>
		private String empresa;
		private String serie;
		private Int64 nroFactura;
		private Int32 codDelegacion;
		private String dirEntregaCliente;
		private String promocion;
		private String presupuesto;
		private String partida;
		private String subPartida;
		private DateTime fecha;
		private String referencia;
		private Int32 cliente;
		/// <summary>
		/// Kept as the text "S" or "N" and exposed only as the bool Contabilizado; any other stored
		/// text reads as false.
		/// </summary>
		private String contabilizado;
		private String tipoFactura;
		private Decimal porcRetFactura;
		private String retBIoAntesIva;
		private String retencionFP;
		private String codRetencion;
		private Int64 codProvinciaRetencion;
		private Decimal porcRetencion;
		private String tipoIva;
		private String formaPago;
		private Int32 ultNroLinea;
		private Int32 ultimoRecibo;
		private String monedaOrigen;
		private Decimal descuento;
		private String descDirEntrega;
		private String moneda2;
		private Decimal impSubvencion;
		private String obraNivel1;
		private String obraNivel2;
		private String obraNivel3;
		private String obraNivel4;
		private Int64 nroReserva;
		private String estadoReImpre;
        private Decimal impTipoCambio;
        private DateTime fechaTipoCambio;
        private Decimal impTotalMOrigen;
        private Decimal impTotalMConver;
		private String monedaLegal;
        /// <summary>
        /// Text fields set by callers next to the codes; their properties assign without calling
        /// ChangePersistenceState.
        /// </summary>
        private String descEmpresa;
        private String descMonedaOri;   
        private String descFormaPago;
        private String descMonedaLegal;
        private String descDelegacion;
        private String nombreCliente;

        /// <summary>
        /// lineas and vencimientos are created by both constructors, while tiposIvaFacVenta and the
        /// two reference objects start null and must be assigned before use.
        /// </summary>
        BusinessContainer<FacturaDeVentaLinea> lineas;
        BusinessContainer<FacturaDeVentaVencimiento> vencimientos;
        BusinessContainer<TipoIva> tiposIvaFacVenta;
        ClienteTercerosBCtl clienteFacVenta;
        EmpresaBCtl empresaFacVenta;
        /// <summary>
        /// Starts false and is only switched on through ExisteVencimientoPago, which
        /// verificarExisteVencimientoPago sets.
        /// </summary>
        private Boolean existeVencimientoPago;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
		public FacturaDeVenta() : base()
		{
			// Assigns fields directly instead of through the properties, so building a new invoice
			// neither marks it Modified nor raises IsKeyChanged.
			this.empresa = string.Empty;
			this.serie = string.Empty;
			this.nroFactura = 0;
			this.codDelegacion = 0;
			this.dirEntregaCliente = string.Empty;
			this.promocion = string.Empty;
			this.presupuesto = string.Empty;
			this.partida = string.Empty;
			this.subPartida = string.Empty;
			// The invoice date starts at DateUtil.NullValueGenexus, but FechaFacturaToString
			// blanks only DateUtil.MinValue, so whether a new invoice shows a date depends on how
			// those two values compare.
			this.fecha = DateUtil.NullValueGenexus;
			this.referencia = string.Empty;
			this.cliente = 0;
			// A new invoice starts as not accounted: the flag text is "N", so Contabilizado reads
			// false.
			this.contabilizado = "N";
			this.tipoFactura = string.Empty;
			this.porcRetFactura = 0;
			this.retBIoAntesIva = string.Empty;
			this.retencionFP = string.Empty;
			this.codRetencion = string.Empty;
			this.codProvinciaRetencion = 0;
			this.porcRetencion = 0;
			this.tipoIva = string.Empty;
			this.formaPago = string.Empty;
			this.ultNroLinea = 0;
			this.ultimoRecibo = 0;
			this.monedaOrigen = string.Empty;
			this.descuento = 0;
			this.descDirEntrega = string.Empty;
			this.moneda2 = string.Empty;
			this.impSubvencion = 0;
			this.obraNivel1 = string.Empty;
			this.obraNivel2 = string.Empty;
			this.obraNivel3 = string.Empty;
			this.obraNivel4 = string.Empty;
			this.nroReserva = 0;
			this.estadoReImpre = string.Empty;
		    this.impTipoCambio = 0;
		    this.impTotalMOrigen = 0;
		    this.impTotalMConver = 0;
		    // Unlike Fecha, the exchange-rate date starts at the local date taken when the object
		    // is built, not at a marker value.
		    this.fechaTipoCambio = DateTime.Today;
		    // Both child containers start empty rather than null, so iterating them on a fresh
		    // object works. monedaLegal, the text descriptions and tiposIvaFacVenta are not set
		    // here and stay null.
		    this.lineas = new BusinessContainer<FacturaDeVentaLinea>();
		    this.vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
        }
		/// <summary>
		/// Constructor sobrecargado
		/// </summary>
		public FacturaDeVenta(String empresa, String serie, Int64 numero)
		{
			// Sets only the composite key, the accounted flag and the two child containers, again
			// straight into the fields; C# runs the parameterless base constructor implicitly. The
			// other string fields keep their default null and the dates keep DateTime.MinValue,
			// unlike the values the parameterless constructor gives.
			this.empresa = empresa;
			this.serie = serie;
			this.nroFactura = numero;
            this.contabilizado = "N";
		    this.lineas = new BusinessContainer<FacturaDeVentaLinea>();
		    this.vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
		}
        #endregion
        #region Propiedades
        /// <summary>
        /// <para>Llave padre.</para>
        /// <para>Tipo: Text.</para>
        /// <para>Obligatorio.</para>
        /// <para>Atributos: PrimaryKey,Requerido,Max:10.</para>
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public String Empresa
		{
			get
			{
				return this.empresa;
			}
			set
			{
				// Reports a change only when the value differs, so setting the same string again
				// leaves persistence state untouched; string != compares content ordinally and
				// case-sensitively.
				if(this.empresa != value)
				{
					this.empresa = value;
					// Raised along with Modified because a key part changed; only the three key
					// setters set this flag, and this class never clears it.
					this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
				}
			}
		}

        /// <summary>
        /// <para>Llave padre.</para>
        /// <para>Tipo: Text.</para>
        /// <para>Obligatorio.</para>
        /// <para>Atributos: PrimaryKey,Requerido,Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		public String Serie
		{
			get
			{
				return this.serie;
			}
			set
			{
				if(this.serie != value)
				{
					this.serie = value;
					// Second key part, with the same IsKeyChanged rule as Empresa.
					this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Serie");
				}
			}
		}
		
        /// <summary>
        /// <para>Llave padre.</para>
        /// <para>Tipo: Numeric.</para>
        /// <para>Obligatorio.</para>
        /// <para>Atributos: PrimaryKey,Requerido,Max:15.</para>
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxValue(999999999999999D, "El valor máximo es number(15)")]
		public Int64 NroFactura
		{
			get
			{
				return this.nroFactura;
			}
			set
			{
				// Int64.Equals compares values, so assigning 1500 over 1500 does not mark the
				// object. The attribute caps the number at fifteen nines, so a 16-digit value such
				// as 1000000000000000 fails only when something runs the validation attributes;
				// this setter stores it.
				if(!this.nroFactura.Equals(value))
				{
					this.nroFactura = value;
					this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroFactura");
				}
			}
		}

        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:9.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999, "El valor máximo es number(9)")]
        public Int32 CodDelegacion
		{
			get
			{
				return this.codDelegacion;
			}
			set
			{
				// Non-key setters follow the same compare, store and report pattern without
				// touching IsKeyChanged; the declared length and value limits are never checked
				// inside the setters themselves.
				if(!this.codDelegacion.Equals(value))
				{
					this.codDelegacion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodDelegacion");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:10.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public String DirEntregaCliente
		{
			get
			{
				return this.dirEntregaCliente;
			}
			set
			{
				if(this.dirEntregaCliente != value)
				{
					this.dirEntregaCliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DirEntregaCliente");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:4.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
        public String Promocion
		{
			get
			{
				return this.promocion;
			}
			set
			{
				if(this.promocion != value)
				{
					this.promocion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Promocion");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:10.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public String Presupuesto
		{
			get
			{
				return this.presupuesto;
			}
			set
			{
				if(this.presupuesto != value)
				{
					this.presupuesto = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Presupuesto");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:10.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public String Partida
		{
			get
			{
				return this.partida;
			}
			set
			{
				if(this.partida != value)
				{
					this.partida = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Partida");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String SubPartida
		{
			get
			{
				return this.subPartida;
			}
			set
			{
				if(this.subPartida != value)
				{
					this.subPartida = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SubPartida");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Date.</para>
        /// </summary>
        [DataMember]
        public DateTime Fecha
		{
			get
			{
				return this.fecha;
			}
			set
			{
				// DateTime.Equals compares ticks only, so two dates with the same ticks but a
				// different Kind count as equal and do not mark the object.
				if(!this.fecha.Equals(value))
				{
					this.fecha = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Fecha");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:40.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public String Referencia
		{
			get
			{
				return this.referencia;
			}
			set
			{
				if(this.referencia != value)
				{
					this.referencia = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Referencia");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:9.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999, "El valor máximo es number(9)")]
        public Int32 Cliente
		{
			get
			{
				return this.cliente;
			}
			set
			{
				if(!this.cliente.Equals(value))
				{
					this.cliente = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cliente");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:1.</para>
        /// </summary>
        [DataMember]
        public bool Contabilizado
		{
            get
            {
                // True only for the exact, case-sensitive text "S"; "N", "s" or an empty string
                // all read false.
                return contabilizado.Equals("S");
            }
            set
            {
                if (value)
                {
                    contabilizado = "S";
                } else{
                    contabilizado = "N";
                }
                // This setter has no equality check, so assigning the current value still calls
                // ChangePersistenceState, and Copy therefore always reports Contabilizado.
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Contabilizado");
            }
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:1.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String TipoFactura
		{
			get
			{
				return this.tipoFactura;
			}
			set
			{
				if(this.tipoFactura != value)
				{
					this.tipoFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoFactura");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:6.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public Decimal PorcRetFactura
		{
			get
			{
				return this.porcRetFactura;
			}
			set
			{
				// Decimal.Equals compares numeric value, so 15.0 and 15.00 are equal and assigning
				// one over the other does not mark the object, even though their scales differ.
				if(!this.porcRetFactura.Equals(value))
				{
					this.porcRetFactura = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcRetFactura");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:1.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
        public String RetBIoAntesIva
		{
			get
			{
				return this.retBIoAntesIva;
			}
			set
			{
				if(this.retBIoAntesIva != value)
				{
					this.retBIoAntesIva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RetBIoAntesIva");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String RetencionFP
		{
			get
			{
				return this.retencionFP;
			}
			set
			{
				if(this.retencionFP != value)
				{
					this.retencionFP = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "RetencionFP");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:2.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public String CodRetencion
		{
			get
			{
				return this.codRetencion;
			}
			set
			{
				if(this.codRetencion != value)
				{
					this.codRetencion = value;
                    // The change is reported under the name "CodRetenciones", not the property
                    // name, so anything that reacts to specific names must match this string.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodRetenciones");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:18.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999999999999D, "El valor máximo es number(18)")]
        public Int64 CodProvinciaRetencion
		{
			get
			{
				return this.codProvinciaRetencion;
			}
			set
			{
				if(!this.codProvinciaRetencion.Equals(value))
				{
					this.codProvinciaRetencion = value;
                    // Reported as "ProvinciaRet" rather than the property name.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ProvinciaRet");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:6.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public Decimal PorcRetencion
		{
			get
			{
				return this.porcRetencion;
			}
			set
			{
				if(!this.porcRetencion.Equals(value))
				{
					this.porcRetencion = value;
                    // Reported as "PorcentajeRet" rather than the property name.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeRet");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:2.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
        public String TipoIva
		{
			get
			{
				return this.tipoIva;
			}
			set
			{
				if(this.tipoIva != value)
				{
					this.tipoIva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoIva");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String FormaPago
		{
			get
			{
				return this.formaPago;
			}
			set
			{
				if(this.formaPago != value)
				{
					this.formaPago = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FormaPago");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:9.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999, "El valor máximo es number(9)")]
        public Int32 UltNroLinea
		{
			get
			{
				return this.ultNroLinea;
			}
			set
			{
				if(!this.ultNroLinea.Equals(value))
				{
					this.ultNroLinea = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltNroLinea");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:9.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999, "El valor máximo es number(9)")]
        public Int32 UltimoRecibo
		{
			get
			{
				return this.ultimoRecibo;
			}
			set
			{
				if(!this.ultimoRecibo.Equals(value))
				{
					this.ultimoRecibo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "UltimoRecibo");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String MonedaOrigen
		{
			get
			{
				return this.monedaOrigen;
			}
			set
			{
				if(this.monedaOrigen != value)
				{
					this.monedaOrigen = value;
                    // Reported as "Moneda", not "MonedaOrigen"; Moneda2 and MonedaLegal report
                    // under their own names.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:6.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999.99, "El valor máximo es number(6.2)")]
        public Decimal Descuento
		{
			get
			{
				return this.descuento;
			}
			set
			{
				if(!this.descuento.Equals(value))
				{
					this.descuento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:40.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(40, "El largo no puede superar 40 caracteres.")]
        public String DescDirEntrega
		{
			get
			{
				return this.descDirEntrega;
			}
			set
			{
				if(this.descDirEntrega != value)
				{
					this.descDirEntrega = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "DescDirEntrega");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String Moneda2
		{
			get
			{
				return this.moneda2;
			}
			set
			{
				if(this.moneda2 != value)
				{
					this.moneda2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda2");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:18,2.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999999999999D, "El valor máximo es number(18.2)")]
        public Decimal ImpSubvencion
		{
			get
			{
				return this.impSubvencion;
			}
			set
			{
				if(!this.impSubvencion.Equals(value))
				{
					this.impSubvencion = value;
                    // Reported as "ImporteSubv" rather than the property name.
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImporteSubv");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:5.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String ObraNivel1
		{
			get
			{
				return this.obraNivel1;
			}
			set
			{
				if(this.obraNivel1 != value)
				{
					this.obraNivel1 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraNivel1");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:10.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public String ObraNivel2
		{
			get
			{
				return this.obraNivel2;
			}
			set
			{
				if(this.obraNivel2 != value)
				{
					this.obraNivel2 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraNivel2");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:15.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        public String ObraNivel3
		{
			get
			{
				return this.obraNivel3;
			}
			set
			{
				if(this.obraNivel3 != value)
				{
					this.obraNivel3 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraNivel3");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:6.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(6, "El largo no puede superar 6 caracteres.")]
        public String ObraNivel4
		{
			get
			{
				return this.obraNivel4;
			}
			set
			{
				if(this.obraNivel4 != value)
				{
					this.obraNivel4 = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ObraNivel4");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Numeric.</para>
        /// <para>Atributos: Max:18.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxValue(999999999999999999D, "El valor máximo es number(18)")]
        public Int64 NroReserva
		{
			get
			{
				return this.nroReserva;
			}
			set
			{
				if(!this.nroReserva.Equals(value))
				{
					this.nroReserva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "NroReserva");
				}
			}
		}
		
        /// <summary>
        /// <para>Tipo: Text.</para>
        /// <para>Atributos: Max:23.</para>
        /// </summary>
        [DataMember]
        [ValidateMaxLength(23, "El largo no puede superar 23 caracteres.")]
        public String EstadoReImpre
		{
			get
			{
				return this.estadoReImpre;
			}
			set
			{
				if(this.estadoReImpre != value)
				{
					this.estadoReImpre = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EstadoReImpre");
				}
			}
		}

        /// <summary>
        /// The exchange-rate and total properties from here to MonedaLegal have no summaries but
        /// use the same compare-then-report setter.
        /// </summary>
        [DataMember]
        [ValidateMaxValue(1000000000000000D, "El valor máximo es number(15.6)")]
        public Decimal ImpTipoCambio
        {
            get
            {
                return this.impTipoCambio;
            }
            set
            {
                if (!this.impTipoCambio.Equals(value))
                {
                    this.impTipoCambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImpTipoCambio");
                }
            }
        }

        [DataMember]
        [ValidateMaxValue(99999999999999999D, "El valor máximo es number(17.2)")]
        public Decimal ImpTotalMOrigen
        {
            get
            {
                return this.impTotalMOrigen;
            }
            set
            {
                if (!this.impTotalMOrigen.Equals(value))
                {
                    this.impTotalMOrigen = value;
                    // Reported as "ImpTotalOrigen"; its pair ImpTotalMConver reports as
                    // "ImpTotalConver".
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImpTotalOrigen");
                }
            }
        }		
        
        [DataMember]
        [ValidateMaxValue(99999999999999999D, "El valor máximo es number(17.2)")]
        public Decimal ImpTotalMConver
        {
            get
            {
                return this.impTotalMConver;
            }
            set
            {
                if (!this.impTotalMConver.Equals(value))
                {
                    this.impTotalMConver = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ImpTotalConver");
                }
            }
        }
		
		/// <summary>
		/// Starts at the construction date in the parameterless constructor but at
		/// DateTime.MinValue in the keyed one, which FechaTipoCambioToString then shows as blank,
		/// since DateTime.MinValue is never greater than DateUtil.MinValue.
		/// </summary>
		[DataMember]
        public DateTime FechaTipoCambio
        {
            get
            {
                return this.fechaTipoCambio;
            }
            set
            {
                if (!this.fechaTipoCambio.Equals(value))
                {
                    this.fechaTipoCambio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaTipoCambio");
                }
            }
        }	
		
		[DataMember]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public String MonedaLegal
        {
            get
            {
                return this.monedaLegal;
            }
            set
            {
                // monedaLegal starts null under both constructors, so the first assignment of any
                // string, even an empty one, counts as a change.
                if (this.monedaLegal != value)
                {
                    this.monedaLegal = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "MonedaLegal");
                }
            }
        }	
		
        #region Campos Auxiliares
        /// <summary>
        /// Text view of Fecha for reading; its value is always derived from the field.
        /// </summary>
        [DataMember]
        public String FechaFacturaToString 
        {
            get
            {
                // Blank when Fecha equals DateUtil.MinValue; otherwise ToShortDateString formats
                // with the current thread culture, so the same date can render differently on
                // different machines.
                if (this.fecha.Equals(DateUtil.MinValue))
                {
                    return String.Empty;
                }
                return this.fecha.ToShortDateString();
            }
            // Empty setter: values written by serializers or bindings are discarded.
            set{}
        }	
        [DataMember]
        public String FechaTipoCambioToString 
        {
            get
            {
                // Blank for any date at or before DateUtil.MinValue and for the
                // DateUtil.NullValueGenexus marker, which is a wider test than the equality-only
                // check in FechaFacturaToString.
                if (fechaTipoCambio <= DateUtil.MinValue || this.fechaTipoCambio.Equals(DateUtil.NullValueGenexus))
                {
                    return String.Empty;
                }
                return this.fechaTipoCambio.ToShortDateString();
            }
            set { }
        }	
        /// <summary>
        /// The six text properties from here to ClienteNombre write their fields with no change
        /// tracking. Copy carries over EmpresaFactura, ClienteNombre, MonedaOrigenNombre and
        /// MonedaLegalNombre, but not DelegacionFactura or FormaPagoFactura.
        /// </summary>
        [DataMember]
        public String EmpresaFactura 
        {
            get { return this.descEmpresa; }
            set { this.descEmpresa = value; }
        }
        [DataMember]
        public String DelegacionFactura
        {
            get { return this.descDelegacion; }
            set { this.descDelegacion = value; }
        }
        [DataMember]
        public String FormaPagoFactura 
        {
            get { return this.descFormaPago; }
            set { this.descFormaPago = value; }
        }
        [DataMember]
        public String MonedaOrigenNombre 
        {
            get { return this.descMonedaOri; }
            set { this.descMonedaOri = value; }
        }
        [DataMember]
        public String MonedaLegalNombre
        {
            get { return this.descMonedaLegal; }
            set { this.descMonedaLegal = value; }
        }
        [DataMember]
        public String ClienteNombre 
        {
            get { return this.nombreCliente; }
            set { this.nombreCliente = value; }
        }	
        
        [DataMember]
        public BusinessContainer<FacturaDeVentaLinea> Lineas
        {
            get { return this.lineas; }
            // Replacing the container always marks the object Modified, even with the same
            // instance; adding or editing lines inside the container is not reported by this
            // setter.
            set 
            {
                this.lineas = value;
                this.ChangePersistenceState(PersistenceStateEnum.Modified, "Lineas"); 
            }
        }	
	    
	    [DataMember]
        public BusinessContainer<FacturaDeVentaVencimiento> Vencimientos
        {
            get { return this.vencimientos; }
            // Unlike Lineas, replacing the due-date container does not call
            // ChangePersistenceState.
            set { this.vencimientos = value; }
        }

        [DataMember]
        public EmpresaBCtl EmpresaFacVenta
        {
            get { return this.empresaFacVenta; }
            set
            {
                // The reference is compared with != before it is stored, and assigning null over a
                // set value counts as a change.
                if (this.empresaFacVenta != value)
                {
                    this.empresaFacVenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "EmpresaFacVenta");
                }
            }
        }

        [DataMember]
        public ClienteTercerosBCtl ClienteFacVenta
        {
            get { return this.clienteFacVenta; }
            set
            {
                // Same test and report as EmpresaFacVenta; neither constructor creates the client
                // object, and Copy does not carry it over.
                if (this.clienteFacVenta != value)
                {
                    this.clienteFacVenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ClienteFacVenta");
                }
            }
        }

        [DataMember]
		public BusinessContainer<TipoIva> TiposIvaFacVenta
        {
			get { return this.tiposIvaFacVenta; }
            set
            {
				if (this.tiposIvaFacVenta != value)
                {
					this.tiposIvaFacVenta = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TiposIvaFacVenta");
                }
            }
        }

        [DataMember]
        public Boolean ExisteVencimientoPago
        {
            // Plain flag with no change tracking; Copy does not carry it over.
            get { return this.existeVencimientoPago; }
            set
            {
                existeVencimientoPago = value;
            }
        }

        /// <summary>
        /// Scans every due date and turns ExisteVencimientoPago on if any FechaCobro is later than
        /// DateUtil.NullValueGenexus. It never sets the flag back to false, so an earlier true
        /// survives later calls, and it must run after the due dates are loaded. Example: with
        /// three due dates where only the second has a FechaCobro after the marker, the result is
        /// true, and the loop still visits the third.
        /// </summary>
        public void verificarExisteVencimientoPago() 
        {
            // A null container, possible after assigning null through Vencimientos, leaves the
            // flag unchanged.
            if (Vencimientos != null)
            {
                foreach (FacturaDeVentaVencimiento vc in Vencimientos)
                {
                    // Strict greater-than: a FechaCobro equal to the marker counts as unpaid.
                    if (vc.FechaCobro > DateUtil.NullValueGenexus)
                    {
                        ExisteVencimientoPago = true;
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Métodos
        /// <summary>
        /// Comparador de dos objetos FacturaDeVenta.
        /// Son iguales si tienen la misma empresa, serie y número de factura.
        /// </summary>
        public override Boolean Equals(Object obj)
        {

            // A null or non-invoice obj gives false through the type test. Strings compare
            // ordinally and case-sensitively, so companies "EMP1" and "emp1" differ, and the
            // numbers compare by value.
            return obj is FacturaDeVenta &&
                 (
                     this.empresa.Equals(((FacturaDeVenta)obj).Empresa) &&
                     this.serie.Equals(((FacturaDeVenta)obj).Serie) &&
                     this.nroFactura.Equals(((FacturaDeVenta)obj).NroFactura)
                 );
        }

        public override int GetHashCode()
        {
            // Joins the key into one string, passes it to the base getSHA1 and takes GetHashCode
            // of the result. Empresa "E1", Serie "A" and number 23 give "E1A23", and "E1", "A2", 3
            // give the same string and hash, which is allowed because Equals still tells them
            // apart. Changing a key after storing the invoice in a hash-based collection leaves it
            // under the old hash.
            return this.getSHA1(this.empresa + this.serie + this.nroFactura).GetHashCode();
        }
        
        public FacturaDeVenta Clone()
		{
			// Delegates to the base GetClone; the cast throws InvalidCastException if that returns
			// anything other than a FacturaDeVenta.
			return (FacturaDeVenta)this.GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Direct cast: passing another BusinessObject type throws InvalidCastException before
			// any field is touched.
			FacturaDeVenta origen = (FacturaDeVenta)objBO;
			
			// Assigns through the properties, so each differing value reports Modified, differing
			// key parts also raise IsKeyChanged, and Contabilizado always reports. The reference
			// objects, TiposIvaFacVenta and ExisteVencimientoPago keep this object's current
			// values.
			this.Empresa = origen.Empresa;
            this.EmpresaFactura = origen.EmpresaFactura;
			this.Serie = origen.Serie;
			this.NroFactura = origen.NroFactura;
			this.CodDelegacion = origen.CodDelegacion;
			this.DirEntregaCliente = origen.DirEntregaCliente;
			this.Promocion = origen.Promocion;
			this.Presupuesto = origen.Presupuesto;
			this.Partida = origen.Partida;
			this.SubPartida = origen.SubPartida;
			this.Fecha = origen.Fecha;
			this.Referencia = origen.Referencia;
			this.Cliente = origen.Cliente;
			this.Contabilizado = origen.Contabilizado;
			this.TipoFactura = origen.TipoFactura;
			this.PorcRetFactura = origen.PorcRetFactura;
			this.RetBIoAntesIva = origen.RetBIoAntesIva;
			this.RetencionFP = origen.RetencionFP;
			this.CodRetencion = origen.CodRetencion;
			this.CodProvinciaRetencion = origen.CodProvinciaRetencion;
			this.PorcRetencion = origen.PorcRetencion;
			this.TipoIva = origen.TipoIva;
			this.FormaPago = origen.FormaPago;
			this.UltNroLinea = origen.UltNroLinea;
			this.UltimoRecibo = origen.UltimoRecibo;
			this.MonedaOrigen = origen.MonedaOrigen;
            this.MonedaLegal = origen.MonedaLegal;
			this.Descuento = origen.Descuento;
			this.DescDirEntrega = origen.DescDirEntrega;
			this.Moneda2 = origen.Moneda2;
			this.ImpSubvencion = origen.ImpSubvencion;
			this.ObraNivel1 = origen.ObraNivel1;
			this.ObraNivel2 = origen.ObraNivel2;
			this.ObraNivel3 = origen.ObraNivel3;
			this.ObraNivel4 = origen.ObraNivel4;
			this.NroReserva = origen.NroReserva;
			this.EstadoReImpre = origen.EstadoReImpre;
            this.ImpTipoCambio = origen.ImpTipoCambio;
            this.FechaTipoCambio = origen.FechaTipoCambio;
            this.ImpTotalMOrigen = origen.ImpTotalMOrigen;
            this.ImpTotalMConver = origen.ImpTotalMConver;
            this.ClienteNombre = origen.ClienteNombre;
            this.MonedaOrigenNombre = origen.MonedaOrigenNombre;
            this.MonedaLegalNombre = origen.MonedaLegalNombre;
			
            // Replaces the line container through the Lineas setter, which marks the object
            // Modified, then fills it with new FacturaDeVentaLinea instances built by each line's
            // Copy, so this invoice holds its own line objects rather than the source's.
            this.Lineas = new BusinessContainer<FacturaDeVentaLinea>();
            FacturaDeVentaLinea lc;
            foreach (FacturaDeVentaLinea linea in origen.Lineas)
            {
                lc = new FacturaDeVentaLinea();
                lc.Copy(linea);
                this.Lineas.Add(lc);
            }

            // Same rebuild for due dates, though the Vencimientos setter reports nothing;
            // ExisteVencimientoPago is not recomputed here, so call verificarExisteVencimientoPago
            // afterwards if the flag is needed.
            this.Vencimientos = new BusinessContainer<FacturaDeVentaVencimiento>();
            FacturaDeVentaVencimiento vc;
            foreach (FacturaDeVentaVencimiento vencimiento in origen.Vencimientos)
            {
                vc = new FacturaDeVentaVencimiento();
                vc.Copy(vencimiento);
                this.Vencimientos.Add(vc);
            }

		}
		#endregion
	}
}
