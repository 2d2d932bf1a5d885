/*
 * Holds one subscription record keyed by the pair RegId and SusId. Alongside the key it carries
 * payment, buyer, contact, tax and period values, plus two containers of history entries and
 * payments. Most property setters store a value only when it differs and then call
 * ChangePersistenceState with the Modified state and the property name; the two key setters also
 * raise IsKeyChanged. Read-only properties derive day counts and display text from the stored
 * period string, and pick figures from the history entry at index SusHisActual. Copy pulls values
 * from another instance through the same setters, and the static PeriodoRegularFromDesc maps a
 * period description back to its stored code.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
	[DataContract(IsReference = true)]
	public partial class WebSuscripciones : BusinessObject
	{
		#region Campos privados
		/// <summary>
		/// First half of the composite key; together with susId it alone decides Equals,
		/// GetHashCode and SuscrKey.
		/// </summary>
		private long regId;
		private long susId;
		private string susMedioPago;
		private string susSuscripcionId;
		/// <summary>
		/// Both dates start at DateUtil.NullValueGenexus in the default constructor. The ToString
		/// properties further down return empty text for any value at or below DateUtil.MinValue.
		/// </summary>
		private DateTime susFechaInicio;
		private DateTime susFechaUltimoPago;
		private string susEstado;
		private string susPagadorId;
		private string susPagadorEstado;
		private string susPeriodoPrueba1;
		/// <summary>
		/// Holds a count and a unit letter (D, W, M or Y) separated by one space, as in the
		/// PERIODO_* constants. SusPeriodoDias and PeriodoRegularToString call Split on it, so it
		/// must not be null when they run.
		/// </summary>
		private string susPeriodoRegular;
		private decimal susMontoPeriodoPrueba1;
		private decimal susMontoPriodoRegular;
		private string susMontoMoneda;
		private string susMail;
		private string susUsuario;
		private string susPassword;
		private string susNombre;
		private string susApellido;
		private string susDireccion;
		private string susCiudad;
		private string susProvinciaEstado;
		private string susCodigoPostal;
		private string susPais;
		private string susNombreEmpresa;
		private string susIdCupon;
		private string susIdFiscal;
		private string susComentario;
		private string susPromocion;
		private string susTelefonoPais;
		private string susTelefonoArea;
		private string susTelefonoNumero;
		private string susPaisIp;
		private string susAceptaCondiciones;
		private string susPaisCodigo;
		private decimal susIvaImporte;
		private decimal susIvaPorcentaje;
		private string susTracking;
		/// <summary>
		/// Like susProductoCantidad and susHisActual, this field is written through a plain setter
		/// that never calls ChangePersistenceState.
		/// </summary>
		private int licenciasAsignadas;
		private long susProductoCantidad;
		/// <summary>
		/// Index into susHistoricos of the entry read by the properties ending in Actual. A value
		/// of -1 means no entry is chosen, and those properties then return empty text or zero.
		/// </summary>
		private int susHisActual;
		/// <summary>
		/// Both containers are created empty by each constructor, so they are non-null after
		/// construction unless a setter replaces them.
		/// </summary>
		private BusinessContainer<WebSuscripcionesHistorico> susHistoricos;
		private BusinessContainer<WebSuscripcionesPagos> susPagos;
		#endregion

		#region Constructores públicos
		/// <summary>
		/// Every string starts as string.Empty rather than null, so the setters' comparisons and
		/// the Split calls in the period properties work on a fresh instance. With the empty
		/// period, SusPeriodoDias gives 0 and PeriodoRegularToString gives empty text.
		/// </summary>
		public WebSuscripciones()
		{
			regId = 0;
			susId = 0;
			susMedioPago = string.Empty;
			susSuscripcionId = string.Empty;
			susFechaInicio = DateUtil.NullValueGenexus;
			susFechaUltimoPago = DateUtil.NullValueGenexus;
			susEstado = string.Empty;
			susPagadorId = string.Empty;
			susPagadorEstado = string.Empty;
			susPeriodoPrueba1 = string.Empty;
			susPeriodoRegular = string.Empty;
			susMontoPeriodoPrueba1 = 0;
			susMontoPriodoRegular = 0;
			susMontoMoneda = string.Empty;
			susMail = string.Empty;
			susUsuario = string.Empty;
			susPassword = string.Empty;
			susNombre = string.Empty;
			susApellido = string.Empty;
			susDireccion = string.Empty;
			susCiudad = string.Empty;
			susProvinciaEstado = string.Empty;
			susCodigoPostal = string.Empty;
			susPais = string.Empty;
			susNombreEmpresa = string.Empty;
			susIdCupon = string.Empty;
			susIdFiscal = string.Empty;
			susComentario = string.Empty;
			susPromocion = string.Empty;
			susTelefonoPais = string.Empty;
			susTelefonoArea = string.Empty;
			susTelefonoNumero = string.Empty;
			susPaisIp = string.Empty;
			susAceptaCondiciones = string.Empty;
			susPaisCodigo = string.Empty;
			susIvaImporte = 0;
			susIvaPorcentaje = 0;
            susTracking = string.Empty;
            licenciasAsignadas = 0;
			susProductoCantidad = 0L;
			susHisActual = -1;
			susHistoricos = new BusinessContainer<WebSuscripcionesHistorico>();
			susPagos = new BusinessContainer<WebSuscripcionesPagos>();
		}

		#endregion

		#region Constructor Copia
		/// <summary>
		/// Takes each scalar value as a parameter and assigns the fields directly, bypassing the
		/// setters. No ChangePersistenceState call is made and IsKeyChanged is untouched. Strings
		/// are stored as given, so a null passed for susPeriodoRegular makes the period properties
		/// throw NullReferenceException.
		/// </summary>
		public WebSuscripciones(long regId, long susId, string susMedioPago, string susSuscripcionId, DateTime susFechaInicio, DateTime susFechaUltimoPago, string susEstado, string susPagadorId, string susPagadorEstado, string susPeriodoPrueba1, string susPeriodoRegular, decimal susMontoPeriodoPrueba1, decimal susMontoPriodoRegular, string susMontoMoneda, string susMail, string susUsuario, string susPassword, string susNombre, string susApellido, string susDireccion, string susCiudad, string susProvinciaEstado, string susCodigoPostal, string susPais, string susNombreEmpresa, string susIdCupon, string susIdFiscal, string susComentario, string susPromocion, string susTelefonoPais, string susTelefonoArea, string susTelefonoNumero, string susPaisIp, string susAceptaCondiciones, string susPaisCodigo, decimal susIvaImporte, decimal susIvaPorcentaje, string susTracking, int licenciasAsignadas, long susProductoCantidad)
		{
			this.regId = regId;
			this.susId = susId;
			this.susMedioPago = susMedioPago;
			this.susSuscripcionId = susSuscripcionId;
			this.susFechaInicio = susFechaInicio;
			this.susFechaUltimoPago = susFechaUltimoPago;
			this.susEstado = susEstado;
			this.susPagadorId = susPagadorId;
			this.susPagadorEstado = susPagadorEstado;
			this.susPeriodoPrueba1 = susPeriodoPrueba1;
			this.susPeriodoRegular = susPeriodoRegular;
			this.susMontoPeriodoPrueba1 = susMontoPeriodoPrueba1;
			this.susMontoPriodoRegular = susMontoPriodoRegular;
			this.susMontoMoneda = susMontoMoneda;
			this.susMail = susMail;
			this.susUsuario = susUsuario;
			this.susPassword = susPassword;
			this.susNombre = susNombre;
			this.susApellido = susApellido;
			this.susDireccion = susDireccion;
			this.susCiudad = susCiudad;
			this.susProvinciaEstado = susProvinciaEstado;
			this.susCodigoPostal = susCodigoPostal;
			this.susPais = susPais;
			this.susNombreEmpresa = susNombreEmpresa;
			this.susIdCupon = susIdCupon;
			this.susIdFiscal = susIdFiscal;
			this.susComentario = susComentario;
			this.susPromocion = susPromocion;
			this.susTelefonoPais = susTelefonoPais;
			this.susTelefonoArea = susTelefonoArea;
			this.susTelefonoNumero = susTelefonoNumero;
			this.susPaisIp = susPaisIp;
			this.susAceptaCondiciones = susAceptaCondiciones;
			this.susPaisCodigo = susPaisCodigo;
			this.susIvaImporte = susIvaImporte;
			this.susIvaPorcentaje = susIvaPorcentaje;
            this.susTracking = susTracking;
            this.licenciasAsignadas = licenciasAsignadas;
			this.susProductoCantidad = susProductoCantidad;
			// -1 marks that no current history entry is chosen, as in the default constructor.
			this.susHisActual = -1;
			this.susHistoricos = new BusinessContainer<WebSuscripcionesHistorico>();
			this.susPagos = new BusinessContainer<WebSuscripcionesPagos>();
		}
		#endregion
		
		#region Campos Clave		
		/// <summary>
		/// ValidateMaxLength and ValidateRequired only declare limits for whatever reads these
		/// attributes. The setter itself accepts any long value.
		/// </summary>
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		[DataMember]
		public long RegId
		{
			set
			{
				// Skipping equal values keeps an unchanged assignment from marking the record
				// Modified, for example one made by Copy from an identical object.
				if (this.regId != value)
				{
					this.regId = value;
					// The key setters raise IsKeyChanged on top of the Modified state. Equals and
					// GetHashCode follow the key too, so keep it fixed while the object sits in a
					// hashed collection.
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "RegId");
				}
			}
			get { return this.regId; }
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		[ValidateRequired("Campo obligatorio.")]
		[DataMember]
		public long SusId
		{
			set
			{
				if (this.susId != value)
				{
					this.susId = value;
					this.IsKeyChanged = true;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusId");
				}
			}
			get { return this.susId; }
		}
		
		#endregion
		
		#region Campos no Clave		
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[DataMember]
		public string SusMedioPago
		{
			set
			{
				// String != compares values ordinally, so "activa" replacing "Activa" counts as a
				// change. Null and string.Empty are also different values here.
				if (this.susMedioPago != value)
				{
					this.susMedioPago = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusMedioPago");
				}
			}
			get { return this.susMedioPago; }
		}
		
		/// <summary>
		/// DataMember properties are read and written through their accessors during serialization,
		/// so deserializing runs each setter and its ChangePersistenceState call. The constructor
		/// does not run then, so a member missing from the payload stays null or zero rather than
		/// the constructor's default; SusHisActual would be 0, not -1.
		/// </summary>
		[DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string SusSuscripcionId
		{
			set
			{
				if (this.susSuscripcionId != value)
				{
					this.susSuscripcionId = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusSuscripcionId");
				}
			}
			get { return this.susSuscripcionId; }
		}
		
		[DataMember]
		public DateTime SusFechaInicio
		{
			set
			{
				// DateTime equality compares ticks only, so a new value that differs only in
				// DateTimeKind is treated as unchanged and not reported.
				if (this.susFechaInicio != value)
				{
					this.susFechaInicio = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusFechaInicio");
				}
			}
			get { return this.susFechaInicio; }
		}
		
		[DataMember]
		public DateTime SusFechaUltimoPago
		{
			set
			{
				if (this.susFechaUltimoPago != value)
				{
					this.susFechaUltimoPago = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusFechaUltimoPago");
				}
			}
			get { return this.susFechaUltimoPago; }
		}
		
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		[DataMember]
		public string SusEstado
		{
			set
			{
				if (this.susEstado != value)
				{
					this.susEstado = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusEstado");
				}
			}
			get { return this.susEstado; }
		}
		
		[DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string SusPagadorId
		{
			set
			{
				if (this.susPagadorId != value)
				{
					this.susPagadorId = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagadorId");
				}
			}
			get { return this.susPagadorId; }
		}
		
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		[DataMember]
		public string SusPagadorEstado
		{
			set
			{
				if (this.susPagadorEstado != value)
				{
					this.susPagadorEstado = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPagadorEstado");
				}
			}
			get { return this.susPagadorEstado; }
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[DataMember]
		public string SusPeriodoPrueba1
		{
			set
			{
				if (this.susPeriodoPrueba1 != value)
				{
					this.susPeriodoPrueba1 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPeriodoPrueba1");
				}
			}
			get { return this.susPeriodoPrueba1; }
		}
		
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		[DataMember]
		public string SusPeriodoRegular
		{
			set
			{
				if (this.susPeriodoRegular != value)
				{
					this.susPeriodoRegular = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPeriodoRegular");
				}
			}
			get { return this.susPeriodoRegular; }
		}
		
		/// <summary>
		/// The 18-digit limit is declared only. Decimal equality ignores trailing zeros, so 10.0
		/// replacing 10 is not treated as a change.
		/// </summary>
		[DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public decimal SusMontoPeriodoPrueba1
		{
			set
			{
				if (this.susMontoPeriodoPrueba1 != value)
				{
					this.susMontoPeriodoPrueba1 = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusMontoPeriodoPrueba1");
				}
			}
			get { return this.susMontoPeriodoPrueba1; }
		}
		
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		[DataMember]
		public decimal SusMontoPriodoRegular
		{
			set
			{
				if (this.susMontoPriodoRegular != value)
				{
					this.susMontoPriodoRegular = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusMontoPriodoRegular");
				}
			}
			get { return this.susMontoPriodoRegular; }
		}
		
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string SusMontoMoneda
		{
			set
			{
				if (this.susMontoMoneda != value)
				{
					this.susMontoMoneda = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusMontoMoneda");
				}
			}
			get { return this.susMontoMoneda; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusMail
		{
			set
			{
				if (this.susMail != value)
				{
					this.susMail = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusMail");
				}
			}
			get { return this.susMail; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusUsuario
		{
			set
			{
				if (this.susUsuario != value)
				{
					this.susUsuario = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusUsuario");
				}
			}
			get { return this.susUsuario; }
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember]
		public string SusPassword
		{
			set
			{
				if (this.susPassword != value)
				{
					this.susPassword = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPassword");
				}
			}
			get { return this.susPassword; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusNombre
		{
			set
			{
				if (this.susNombre != value)
				{
					this.susNombre = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusNombre");
				}
			}
			get { return this.susNombre; }
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember]
		public string SusApellido
		{
			set
			{
				if (this.susApellido != value)
				{
					this.susApellido = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusApellido");
				}
			}
			get { return this.susApellido; }
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember]
		public string SusDireccion
		{
			set
			{
				if (this.susDireccion != value)
				{
					this.susDireccion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusDireccion");
				}
			}
			get { return this.susDireccion; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusCiudad
		{
			set
			{
				if (this.susCiudad != value)
				{
					this.susCiudad = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusCiudad");
				}
			}
			get { return this.susCiudad; }
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember]
		public string SusProvinciaEstado
		{
			set
			{
				if (this.susProvinciaEstado != value)
				{
					this.susProvinciaEstado = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusProvinciaEstado");
				}
			}
			get { return this.susProvinciaEstado; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusCodigoPostal
		{
			set
			{
				if (this.susCodigoPostal != value)
				{
					this.susCodigoPostal = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusCodigoPostal");
				}
			}
			get { return this.susCodigoPostal; }
		}
		
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		[DataMember]
		public string SusPais
		{
			set
			{
				if (this.susPais != value)
				{
					this.susPais = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPais");
				}
			}
			get { return this.susPais; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusNombreEmpresa
		{
			set
			{
				if (this.susNombreEmpresa != value)
				{
					this.susNombreEmpresa = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusNombreEmpresa");
				}
			}
			get { return this.susNombreEmpresa; }
		}
		
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string SusIdCupon
		{
			set
			{
				if (this.susIdCupon != value)
				{
					this.susIdCupon = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusIdCupon");
				}
			}
			get { return this.susIdCupon; }
		}
		
		[DataMember]
		[ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		public string SusIdFiscal
		{
			set
			{
				if (this.susIdFiscal != value)
				{
					this.susIdFiscal = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusIdFiscal");
				}
			}
			get { return this.susIdFiscal; }
		}
		
		[DataMember]
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string SusComentario
		{
			set
			{
				if (this.susComentario != value)
				{
					this.susComentario = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusComentario");
				}
			}
			get { return this.susComentario; }
		}
		
		[DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string SusPromocion
		{
			set
			{
				if (this.susPromocion != value)
				{
					this.susPromocion = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPromocion");
				}
			}
			get { return this.susPromocion; }
		}
		
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SusTelefonoPais
		{
			set
			{
				if (this.susTelefonoPais != value)
				{
					this.susTelefonoPais = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusTelefonoPais");
				}
			}
			get { return this.susTelefonoPais; }
		}
		
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		[DataMember]
		public string SusTelefonoArea
		{
			set
			{
				if (this.susTelefonoArea != value)
				{
					this.susTelefonoArea = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusTelefonoArea");
				}
			}
			get { return this.susTelefonoArea; }
		}
		
		[ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		[DataMember]
		public string SusTelefonoNumero
		{
			set
			{
				if (this.susTelefonoNumero != value)
				{
					this.susTelefonoNumero = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusTelefonoNumero");
				}
			}
			get { return this.susTelefonoNumero; }
		}
		
		[DataMember]
		[ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		public string SusPaisIp
		{
			set
			{
				if (this.susPaisIp != value)
				{
					this.susPaisIp = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPaisIp");
				}
			}
			get { return this.susPaisIp; }
		}
		
		[DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusAceptaCondiciones
		{
			set
			{
				if (this.susAceptaCondiciones != value)
				{
					this.susAceptaCondiciones = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusAceptaCondiciones");
				}
			}
			get { return this.susAceptaCondiciones; }
		}
		
		[DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SusPaisCodigo
		{
			set
			{
				if (this.susPaisCodigo != value)
				{
					this.susPaisCodigo = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusPaisCodigo");
				}
			}
			get { return this.susPaisCodigo; }
		}
		
		/// <summary>
		/// Unlike the amounts above, the two tax fields and SusTracking carry no ValidateMaxLength
		/// attribute.
		/// </summary>
		[DataMember]
		public decimal SusIvaImporte
		{
			set
			{
				if (this.susIvaImporte != value)
				{
					this.susIvaImporte = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusIvaImporte");
				}
			}
			get { return this.susIvaImporte; }
		}
		
		[DataMember]
		public decimal SusIvaPorcentaje
		{
			set
			{
				if (this.susIvaPorcentaje != value)
				{
					this.susIvaPorcentaje = value;
					this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusIvaPorcentaje");
				}
			}
			get { return this.susIvaPorcentaje; }
		}

        [DataMember]
        public string SusTracking
        {
            set
            {
                if (this.susTracking != value)
                {
                    this.susTracking = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "SusTracking");
                }
            }
            get { return this.susTracking; }
        }

		/// <summary>
		/// Replacing the container is not reported to ChangePersistenceState and does not reset
		/// SusHisActual. An index chosen for the old container is then applied to the new one.
		/// </summary>
		[DataMember]
		public BusinessContainer<WebSuscripcionesHistorico> SusHistoricos
		{
			set { this.susHistoricos = value; }
			get { return this.susHistoricos; }
		}
		
		/// <summary>
		/// Replacing the payments container is likewise not reported to ChangePersistenceState.
		/// </summary>
		[DataMember]
		public BusinessContainer<WebSuscripcionesPagos> SusPagos
		{
			set { this.susPagos = value; }
			get { return this.susPagos; }
		}
		
		#endregion 
		
		#region Identidad
		/// <summary>
		/// Identity rests only on RegId and SusId: two instances with the same keys are equal
		/// whatever their other fields hold. Any object that is not a WebSuscripciones, null
		/// included, is unequal. A subclass instance passes the is test, so it compares by key as
		/// well.
		/// </summary>
		public override bool Equals(object obj)
		{
			return (obj is WebSuscripciones) ? this.regId.Equals(((WebSuscripciones)obj).RegId) && this.susId.Equals(((WebSuscripciones)obj).SusId) : false;
		}

		/// <summary>
		/// Adds the hash codes of the two keys' decimal strings, so equal keys give equal sums,
		/// matching Equals. The addition wraps rather than throws in the default unchecked context.
		/// RegId 1 with SusId 2 and RegId 2 with SusId 1 add the same two values and so collide,
		/// which hashing tolerates.
		/// </summary>
		public override int GetHashCode()
		{
			return this.regId.ToString().GetHashCode()
				+ this.susId.ToString().GetHashCode();
		}
		#endregion
		
		#region Metodos publicos
		/// <summary>
		/// The cast makes another BusinessObject type throw InvalidCastException, and a null
		/// argument throws NullReferenceException at the first read. Values pass through the public
		/// setters, so each differing value marks the record Modified and a differing key raises
		/// IsKeyChanged. SusTracking, SusProductoCantidad, SusHisActual and both containers keep
		/// this instance's values.
		/// </summary>
		public override void Copy(BusinessObject objBO)
		{
			WebSuscripciones objIns = (WebSuscripciones)objBO;
			this.RegId = objIns.RegId;
			this.SusId = objIns.SusId;
			this.SusMedioPago = objIns.SusMedioPago;
			this.SusSuscripcionId = objIns.SusSuscripcionId;
			this.SusFechaInicio = objIns.SusFechaInicio;
			this.SusFechaUltimoPago = objIns.SusFechaUltimoPago;
			this.SusEstado = objIns.SusEstado;
			this.SusPagadorId = objIns.SusPagadorId;
			this.SusPagadorEstado = objIns.SusPagadorEstado;
			this.SusPeriodoPrueba1 = objIns.SusPeriodoPrueba1;
			this.SusPeriodoRegular = objIns.SusPeriodoRegular;
			this.SusMontoPeriodoPrueba1 = objIns.SusMontoPeriodoPrueba1;
			this.SusMontoPriodoRegular = objIns.SusMontoPriodoRegular;
			this.SusMontoMoneda = objIns.SusMontoMoneda;
			this.SusMail = objIns.SusMail;
			this.SusUsuario = objIns.SusUsuario;
			this.SusPassword = objIns.SusPassword;
			this.SusNombre = objIns.SusNombre;
			this.SusApellido = objIns.SusApellido;
			this.SusDireccion = objIns.SusDireccion;
			this.SusCiudad = objIns.SusCiudad;
			this.SusProvinciaEstado = objIns.SusProvinciaEstado;
			this.SusCodigoPostal = objIns.SusCodigoPostal;
			this.SusPais = objIns.SusPais;
			this.SusNombreEmpresa = objIns.SusNombreEmpresa;
			this.SusIdCupon = objIns.SusIdCupon;
			this.SusIdFiscal = objIns.SusIdFiscal;
			this.SusComentario = objIns.SusComentario;
			this.SusPromocion = objIns.SusPromocion;
			this.SusTelefonoPais = objIns.SusTelefonoPais;
			this.SusTelefonoArea = objIns.SusTelefonoArea;
			this.SusTelefonoNumero = objIns.SusTelefonoNumero;
			this.SusPaisIp = objIns.SusPaisIp;
			this.SusAceptaCondiciones = objIns.SusAceptaCondiciones;
			this.SusPaisCodigo = objIns.SusPaisCodigo;
			this.SusIvaImporte = objIns.SusIvaImporte;
			this.SusIvaPorcentaje = objIns.SusIvaPorcentaje;
            // This setter does not report changes, so a differing licence count copied here adds
            // nothing to the persistence state left by the earlier assignments.
            this.LicenciasAsignadas = objIns.LicenciasAsignadas;
		}
		#endregion

        [DataMember]
        public int LicenciasAsignadas
        {
            set { this.licenciasAsignadas = value; }
            get { return this.licenciasAsignadas; }
        }

		[DataMember]
		public long SusProductoCantidad
		{
			set { this.susProductoCantidad = value; }
			get { return this.susProductoCantidad; }
		}

		/// <summary>
		/// Not range-checked. The properties ending in Actual index SusHistoricos with it whenever
		/// it is 0 or more, so it must stay below the container's entry count.
		/// </summary>
		[DataMember]
		public int SusHisActual
		{
			set { this.susHisActual = value; }
			get { return this.susHisActual; }
		}
		
		/// <summary>
		/// Converts the regular period to an approximate day count: "3 M" gives 3 * 30 = 90, "2 W"
		/// gives 14 and "1 Y" gives 365. An unknown or lowercase unit letter falls through the
		/// switch and returns 0. So does a doubled space as in "3  M", because the split then
		/// leaves the second part empty.
		/// </summary>
		public int SusPeriodoDias
		{
			get
			{
				int ret = 0;
				// SusPeriodoRegular holds "<count> <unit>", such as "3 M". A lone count is read as
				// days, and the empty default returns 0. A non-numeric count makes int.Parse throw
				// FormatException.
				string[] partes = this.susPeriodoRegular.Split(' ');
				if (string.IsNullOrEmpty(partes[0]))
				{
					return ret;
				}
				// int.Parse throws OverflowException for counts outside the int range. The
				// multiplications below run unchecked by default, so very large counts wrap.
				int cant = int.Parse(partes[0]);
				string periodo = (partes.Length > 1) ? partes[1] : "D";
				switch (periodo)
				{
					case "D":
						ret = cant;
						break;
					case "W":
						ret = cant * 7;
						break;
					case "M":
						ret = cant * 30;
						break;
					case "Y":
						ret = cant * 365;
						break;
				}
				return ret;
			}
		}
		
		/// <summary>
		/// Reads the description from the history entry at SusHisActual. With the default -1 it
		/// returns string.Empty without touching the container.
		/// </summary>
		public string SusProductoDescrActual
		{
			get
			{
				string str = string.Empty;
				if (this.SusHisActual > -1)
				{
					str = this.susHistoricos[this.SusHisActual].SusProductoDescripcion;
				}
				return str;
			}
		}
		
		/// <summary>
		/// Same lookup as SusProductoDescrActual, returning 0 when SusHisActual is -1.
		/// </summary>
		public long SusProductoCantActual
		{
			get
			{
				long cant = 0;
				if (this.SusHisActual > -1)
				{
					cant = this.susHistoricos[this.SusHisActual].SusProductoCantidad;
				}
				return cant;
			}
		}
		
		/// <summary>
		/// Same lookup again, for the entry's amount, with 0 when no entry is chosen.
		/// </summary>
		public decimal SusProductoImpActual
		{
			get
			{
				decimal importe = 0;
				if (this.SusHisActual > -1)
				{
					importe = this.susHistoricos[this.SusHisActual].SusProductoImporte;
				}
				return importe;
			}
		}
		
		/// <summary>
		/// Builds display text from SusPeriodoRegular. A count of "1" with a known unit maps to the
		/// matching description, so "1 M" gives "Mensual"; other counts get a Spanish plural, so "6
		/// M" gives "6 meses". A lone count such as "15" gives "15 días". Empty input, three or
		/// more parts, or an unknown unit give string.Empty. Nothing is parsed here, so a
		/// non-numeric count passes through as text.
		/// </summary>
		public string PeriodoRegularToString
		{
			get
			{
				string ret = string.Empty;
				string[] periodo = this.susPeriodoRegular.Split(' ');
				if ((periodo.Length == 1) && (!string.IsNullOrEmpty(periodo[0])))
				{
					ret = periodo[0] + " días";
				}
				else
					if (periodo.Length == 2)
					{
						switch (periodo[1])
						{
							case "D":
								// The count is compared as text, so "01 M" yields "01 meses"
								// rather than the monthly description.
								if (periodo[0] == "1")
								{
									ret = WebSuscripciones.PERIODO_DIARIO_DESC;
								}
								else
								{
									ret = periodo[0] + " días";
								}
								break;
							case "W":
								if (periodo[0] == "1")
								{
									ret = WebSuscripciones.PERIODO_SEMANAL_DESC;
								}
								else
								{
									ret = periodo[0] + " semanas";
								}
								break;
							case "M":
								if (periodo[0] == "1")
								{
									ret = WebSuscripciones.PERIODO_MENSUAL_DESC;
								}
								else
								{
									ret = periodo[0] + " meses";
								}
								break;
							case "Y":
								if (periodo[0] == "1")
								{
									ret = WebSuscripciones.PERIODO_ANUAL_DESC;
								}
								else
								{
									ret = periodo[0] + " años";
								}
								break;
						}
					}
				return ret;
			}
		}

		public string FechaInicioToString
		{
			get
			{
				// Dates at or below DateUtil.MinValue are treated as unset and shown as empty
				// text. Other dates use ToShortDateString, whose format follows the current thread
				// culture.
				if (this.susFechaInicio <= DateUtil.MinValue)
				{
					return string.Empty;
				}
				else
				{
					return this.susFechaInicio.ToShortDateString();
				}
			}
		}

		public string FechaUltimoPagoToString
		{
			get
			{
				// Same rule as FechaInicioToString, applied to the last payment date.
				if (this.susFechaUltimoPago <= DateUtil.MinValue)
				{
					return string.Empty;
				}
				else
				{
					return this.susFechaUltimoPago.ToShortDateString();
				}
			}
		}
		
		/// <summary>
		/// Reverses the count-of-one case of PeriodoRegularToString: "Mensual" returns "1 M", which
		/// SusPeriodoDias turns into 30 days. Matching is exact and case-sensitive, so "mensual",
		/// null or a plural such as "6 meses" returns string.Empty.
		/// </summary>
		public static string PeriodoRegularFromDesc(string descr)
		{
			string ret = string.Empty;
			switch (descr)
			{
				case WebSuscripciones.PERIODO_DIARIO_DESC:
					ret = WebSuscripciones.PERIODO_DIARIO;
					break;
				case WebSuscripciones.PERIODO_SEMANAL_DESC:
					ret = WebSuscripciones.PERIODO_SEMANAL;
					break;
				case WebSuscripciones.PERIODO_MENSUAL_DESC:
					ret = WebSuscripciones.PERIODO_MENSUAL;
					break;
				case WebSuscripciones.PERIODO_ANUAL_DESC:
					ret = WebSuscripciones.PERIODO_ANUAL;
					break;
			}
			return ret;
		}
		
		/// <summary>
		/// Joins the two keys with "?", so RegId 12 and SusId 3 give "12?3". Neither number's text
		/// can contain "?", so the key splits back into exactly two parts.
		/// </summary>
		public string SuscrKey
		{
			get { return this.RegId.ToString() + "?" + this.SusId.ToString(); }
		}

		public const string PRODUCTO_GRATUITO = "BrickControl (Prueba Gratuita)";
		public const int SUSID_INICIO = 1;
		public const string ESTADO_PRUEBA_GRATUITA = "Prueba Gratuita";
		public const string ESTADO_INACTIVA = "Inactiva";
		public const string ESTADO_ACTIVA = "Activa";
		public const string ESTADO_PENDIENTE = "Pendiente";
		public const string ESTADO_CANCELADA = "Cancelada";
		public const string ESTADO_FINALIZADA = "Finalizada";
		public const string ACCION_SUSCRIBIRME = "Suscribirme";
		public const string ACCION_MODIFICAR = "Modificar";
		public const string ACCION_CANCELAR = "Cancelar";
		public const string ACCION_ACTIVAR = "Activar";
		public const string MEDIO_PAGO_GRATUITA = "Gratuita";
		public const string MEDIO_PAGO_PAYPAL = "Paypal";
		public const string MEDIO_PAGO_DIRECTO = "Directo";
		/// <summary>
		/// These codes use the "&lt;count&gt; &lt;unit&gt;" form read by SusPeriodoDias and
		/// PeriodoRegularToString. Each pairs with a description constant below, which
		/// PeriodoRegularFromDesc maps back to the code.
		/// </summary>
		public const string PERIODO_DIARIO = "1 D";
		public const string PERIODO_SEMANAL = "1 W";
		public const string PERIODO_MENSUAL = "1 M";
		public const string PERIODO_ANUAL = "1 Y";
		/// <summary>
		/// The descriptions serve as case labels in PeriodoRegularFromDesc, so they must stay
		/// distinct. Changing one also changes what PeriodoRegularToString shows for a count of 1.
		/// </summary>
		public const string PERIODO_DIARIO_DESC = "Diario";
		public const string PERIODO_SEMANAL_DESC = "Semanal";
		public const string PERIODO_MENSUAL_DESC = "Mensual";
		public const string PERIODO_ANUAL_DESC = "Anual";
		public const string SOPORTE_GRATUITO = "Gratuito";
		public const string MODIFICACION_SIGUIENTE_COBRO = "En el siguiente cobro";
		public const string MODIFICACION_INMEDIATA = "De forma inmediata";
	}
}
