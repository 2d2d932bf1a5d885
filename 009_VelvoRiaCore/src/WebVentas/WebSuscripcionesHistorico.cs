/*
 * Holds one movement in a subscription's history: a free registration, a periodic subscription, a
 * one-off payment, a modified one-off payment or a cancellation. It carries the movement's period,
 * amount, payment transaction, invoice and tax data. Six identifying properties (RegId, SusId,
 * product code, edition code, start date and movement id) set IsKeyChanged when they change, and
 * Equals and GetHashCode use only those six. The other validated properties report changes through
 * ChangePersistenceState, while currency, description, state, grace days and the positive-balance
 * flag are stored without any tracking. Read-only display properties format the amount, dates and
 * movement type, and use today's date to decide whether the entry is current, a pending
 * modification or not yet finished.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// IsReference makes DataContractSerializer keep object identity, so one instance reached twice
    /// in a graph is written once and then referenced. That serializer creates instances without
    /// running a constructor, so fields start at their CLR defaults (null strings, zero dates) and
    /// receive their values through the DataMember setters.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WebSuscripcionesHistorico: BusinessObject
    {
        #region Constantes
        /// <summary>
        /// One-letter codes stored in SusProductoTipoMovimiento, each paired with the text that
        /// SusProductoTipoMovimientoToString returns for it; the one-character length limit on that
        /// property matches these codes.
        /// </summary>
        public const string TIPO_MOVIMIENTO_REGISTRO="R";
        public const string TIPO_MOVIMIENTO_REGISTRO_DESC="Registro Gratuito";
        public const string TIPO_MOVIMIENTO_SUSCRIPCION="S";
        public const string TIPO_MOVIMIENTO_SUSCRIPCION_DESC="Suscripción Periódica";
        public const string TIPO_MOVIMIENTO_PAGO_PUNTUAL="P";
        public const string TIPO_MOVIMIENTO_PAGO_PUNTUAL_DESC = "Pago Puntual";
        public const string TIPO_MOVIMIENTO_PAGO_PUNTUAL_MODIF = "M";
        public const string TIPO_MOVIMIENTO_PAGO_PUNTUAL_MODIF_DESC = "Pago Puntual Modificado";
        /// <summary>
        /// Cancellation uses "C", the same letter as ESTADO_MOVIMIENTO_CONFIRMADO. The two sets
        /// belong to different fields, so a "C" can only be read correctly if you know which field
        /// it came from.
        /// </summary>
        public const string TIPO_MOVIMIENTO_CANCELACION="C";
        public const string TIPO_MOVIMIENTO_CANCELACION_DESC = "Cancelación";
        /// <summary>
        /// Codes for SusProductoEstadoMovimiento, which is also limited to one character.
        /// </summary>
        public const string ESTADO_MOVIMIENTO_CONFIRMADO="C";
        public const string ESTADO_MOVIMIENTO_CONFIRMADO_DESC = "Confirmado";
        public const string ESTADO_MOVIMIENTO_NO_CONFIRMADO = "N";
        public const string ESTADO_MOVIMIENTO_NO_CONFIRMADO_DESC = "No Confirmado";


        /// <summary>
        /// Values compared against SusProductoPagoTransaccionTipo. IsSusProductoHisModifPendiente
        /// checks only the modification value.
        /// </summary>
        public const string TIPO_TRANSACCION_SUSCRIPCION = "subscr_signup";
        public const string TIPO_TRANSACCION_MODIFICACION = "subscr_modify";

        #endregion


        #region Campos

        /// <summary>
        /// Backing fields. The key properties and the validated properties in the Propiedades
        /// region write these fields through change-tracking setters; the five fields after the
        /// blank line have no tracking.
        /// </summary>
        private Int64 regId;
		private Int64 susId;
		private string susProductoCodigo;
		private string susEdicionCodigo;
		private DateTime susProductoFechaDesde;
		private Int32 susProductoIdMovimiento;
		private DateTime susProductoFechaHasta;
		private Int64 susProductoCantidad;
		private Decimal susProductoImporte;
		private string susProductoTipoMovimiento;
		private string susProductoEstadoMovimiento;
		private DateTime susProductoFechaValor;
		private string susProductoPagoUsuario;
		private string susProductoPagoMedio;
		private string susProductoPagoTransaccionId;
		private string susProductoPagoTransaccionTipo;
		private string susProductoPagoPagadorId;
		private string susProductoPagoPagadorEstado;
		private string susProductoFacturaEmpresa;
		private string susProductoFacturaSerie;
		private Int64 susProductoFacturaNumero;
		private DateTime susProductoFacturaFecha;
		private string susPromocion;
		private string susPaisCodigo;
		private Decimal susProductoIvaImporte;
		private Decimal susProductoIvaPorcentaje;
		private string susProductoIdFiscal;

        /// <summary>
        /// Extra days that NoFinalizada adds to the end date. The parameterized constructor does
        /// not take this value, so it stays 0 there until DiasGracia is set.
        /// </summary>
        private Int32 diasGracia;
        private string susMontoMoneda;
        private string susProductoDescripcion;
        private string susEstado;
        private bool modifSaldoPositivo;

        #endregion

        #region Constructores

        /// <summary>
        /// Starts every string empty rather than null, so the Equals and GetHashCode calls on the
        /// string keys and the Equals call in IsSusProductoHisModifPendiente have a value to work
        /// with.
        /// </summary>
        public WebSuscripcionesHistorico()
        {
            regId = 0;
	        susId = 0;
	        susProductoCodigo = String.Empty;
	        susEdicionCodigo = String.Empty;
            // Dates start as DateUtil.NullValueGenexus; the display and status properties below
            // treat as unset only dates at or before DateUtil.MinValue.
            susProductoFechaDesde = DateUtil.NullValueGenexus;
	        susProductoIdMovimiento = 0;
            susProductoFechaHasta = DateUtil.NullValueGenexus;
	        susProductoCantidad = 0;
	        susProductoImporte = 0;
	        susProductoTipoMovimiento = String.Empty;
	        susProductoEstadoMovimiento = String.Empty;
            susProductoFechaValor = DateUtil.NullValueGenexus;
	        susProductoPagoUsuario = String.Empty;
	        susProductoPagoMedio = String.Empty;
	        susProductoPagoTransaccionId = String.Empty;
	        susProductoPagoTransaccionTipo = String.Empty;
	        susProductoPagoPagadorId = String.Empty;
	        susProductoPagoPagadorEstado = String.Empty;
	        susProductoFacturaEmpresa = String.Empty;
	        susProductoFacturaSerie = String.Empty;
	        susProductoFacturaNumero = 0;
            susProductoFacturaFecha = DateUtil.NullValueGenexus;
	        susPromocion = String.Empty;
	        susPaisCodigo = String.Empty;
	        susProductoIvaImporte = 0;
	        susProductoIvaPorcentaje = 0;
	        susProductoIdFiscal = String.Empty;

            susMontoMoneda = String.Empty;            
            susProductoDescripcion = String.Empty;            
            susEstado = String.Empty;

            modifSaldoPositivo = false;

            diasGracia = 0;
        }

        /// <summary>
        /// Assigns fields directly, so building an object this way triggers no IsKeyChanged or
        /// ChangePersistenceState calls. diasGracia is not a parameter and keeps its default of 0.
        /// </summary>
        public WebSuscripcionesHistorico(Int64 regId,Int64 susId,string susProductoCodigo,string susEdicionCodigo,
            DateTime susProductoFechaDesde,Int32 susProductoIdMovimiento,DateTime susProductoFechaHasta,
            Int64 susProductoCantidad,Decimal susProductoImporte,string susProductoTipoMovimiento,
            string susProductoEstadoMovimiento,DateTime susProductoFechaValor,string susProductoPagoUsuario,
            string susProductoPagoMedio,string susProductoPagoTransaccionId,string susProductoPagoTransaccionTipo,
            string susProductoPagoPagadorId,string susProductoPagoPagadorEstado,string susProductoFacturaEmpresa,
            string susProductoFacturaSerie,Int64 susProductoFacturaNumero,DateTime susProductoFacturaFecha,
            string susPromocion,string susPaisCodigo,Decimal susProductoIvaImporte,Decimal susProductoIvaPorcentaje,
            string susProductoIdFiscal, string susMontoMoneda, string susProductoDescripcion, string susEstado, bool modifSaldoPositivo)
        {
            this.regId = regId;
	        this.susId=susId;
	        this.susProductoCodigo=susProductoCodigo;
	        this.susEdicionCodigo=susEdicionCodigo;
	        this.susProductoFechaDesde=susProductoFechaDesde;
	        this.susProductoIdMovimiento=susProductoIdMovimiento;
	        this.susProductoFechaHasta=susProductoFechaHasta;
	        this.susProductoCantidad=susProductoCantidad;
	        this.susProductoImporte=susProductoImporte;
	        this.susProductoTipoMovimiento=susProductoTipoMovimiento;
	        this.susProductoEstadoMovimiento=susProductoEstadoMovimiento;
	        this.susProductoFechaValor=susProductoFechaValor;
	        this.susProductoPagoUsuario=susProductoPagoUsuario;
	        this.susProductoPagoMedio=susProductoPagoMedio;
	        this.susProductoPagoTransaccionId=susProductoPagoTransaccionId;
	        this.susProductoPagoTransaccionTipo=susProductoPagoTransaccionTipo;
	        this.susProductoPagoPagadorId=susProductoPagoPagadorId;
	        this.susProductoPagoPagadorEstado=susProductoPagoPagadorEstado;
	        this.susProductoFacturaEmpresa=susProductoFacturaEmpresa;
	        this.susProductoFacturaSerie=susProductoFacturaSerie;
	        this.susProductoFacturaNumero=susProductoFacturaNumero;
	        this.susProductoFacturaFecha=susProductoFacturaFecha;
	        this.susPromocion=susPromocion;
	        this.susPaisCodigo=susPaisCodigo;
	        this.susProductoIvaImporte=susProductoIvaImporte;
	        this.susProductoIvaPorcentaje=susProductoIvaPorcentaje;
	        this.susProductoIdFiscal=susProductoIdFiscal;

            this.susMontoMoneda = susMontoMoneda;
            this.susProductoDescripcion = susProductoDescripcion;
            this.susEstado = susEstado;

            // This flag is only stored, and Copy carries it along. None of the display properties
            // shown here read it.
            this.modifSaldoPositivo = modifSaldoPositivo;

        }

        #endregion

        #region Propiedades

        /// <summary>
        /// First of the six key properties. A setter that receives the value it already holds does
        /// nothing, so assigning the same value leaves the persistence state untouched.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public Int64 RegId
        {
            get { return regId; }
            set
            {
                if (regId != value)
                {
                    regId = value;

                    // Only the six key setters raise this flag, before reporting the property name
                    // as Modified.
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "RegId");
                }
            }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public Int64 SusId
        {
            get { return susId; }
            set
            {
                if (susId != value)
                {
                    susId = value;

                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusId");
                }
            }
        }

        /// <summary>
        /// Key string. It is required, must not be blank and is limited to 5 characters. An empty
        /// value passes the constructor but would fail the blank-string validation.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SusProductoCodigo
        {
            get { return susProductoCodigo; }
            set
            {
                if (susProductoCodigo != value)
                {
                    susProductoCodigo = value;

                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoCodigo");
                }
            }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[ValidateMaxLength(5, "El largo no puede superar 10 caracteres.")]
		public string SusEdicionCodigo
        {
            get { return susEdicionCodigo; }
            set
            {
                if (susEdicionCodigo != value)
                {
                    susEdicionCodigo = value;

                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusEdicionCodigo");
                }
            }
        }

        /// <summary>
        /// The start date is part of the key and also drives IsSusProductoHisActual and
        /// IsSusProductoHisModifPendiente.
        /// </summary>
        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
		public DateTime SusProductoFechaDesde
        {
            get { return susProductoFechaDesde; }
            set
            {
                if (susProductoFechaDesde != value)
                {
                    susProductoFechaDesde = value;

                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFechaDesde");
                }
            }
        }

        [DataMember]
        [ValidateRequired("Campo obligatorio.")]
		public Int32 SusProductoIdMovimiento
        {
            get { return susProductoIdMovimiento; }
            set
            {
                if (susProductoIdMovimiento != value)
                {
                    susProductoIdMovimiento = value;

                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoIdMovimiento");
                }
            }
        }

        /// <summary>
        /// From here on, setters report the change as Modified but do not set IsKeyChanged, so
        /// these fields can change without the entry's identity changing.
        /// </summary>
        [DataMember]
		public DateTime SusProductoFechaHasta
        {
            get { return susProductoFechaHasta; }
            set
            {
                if (susProductoFechaHasta != value)
                {
                    susProductoFechaHasta = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFechaHasta");
                }
            }
        }

        /// <summary>
        /// The length limits on numeric properties count digits: 10 here, 18 for the amounts and 15
        /// for the invoice number.
        /// </summary>
        [DataMember]
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		public Int64 SusProductoCantidad
        {
            get { return susProductoCantidad; }
            set
            {
                if (susProductoCantidad != value)
                {
                    susProductoCantidad = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoCantidad");
                }
            }
        }

        [DataMember]
        [ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public Decimal SusProductoImporte
        {
            get { return susProductoImporte; }
            set
            {
                if (susProductoImporte != value)
                {
                    susProductoImporte = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoImporte");
                }
            }
        }

        /// <summary>
        /// Expected to hold one of the TIPO_MOVIMIENTO codes. Any other value makes
        /// SusProductoTipoMovimientoToString return an empty string.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string SusProductoTipoMovimiento
        {
            get { return susProductoTipoMovimiento; }
            set
            {
                if (susProductoTipoMovimiento != value)
                {
                    susProductoTipoMovimiento = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoTipoMovimiento");
                }
            }
        }

        /// <summary>
        /// Expected to hold an ESTADO_MOVIMIENTO code ("C" or "N").
        /// </summary>
        [DataMember]
		[ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		public string SusProductoEstadoMovimiento
        {
            get { return susProductoEstadoMovimiento; }
            set
            {
                if (susProductoEstadoMovimiento != value)
                {
                    susProductoEstadoMovimiento = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoEstadoMovimiento");
                }
            }
        }

        [DataMember]
		public DateTime SusProductoFechaValor
        {
            get { return susProductoFechaValor; }
            set
            {
                if (susProductoFechaValor != value)
                {
                    susProductoFechaValor = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFechaValor");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		public string SusProductoPagoUsuario
        {
            get { return susProductoPagoUsuario; }
            set
            {
                if (susProductoPagoUsuario != value)
                {
                    susProductoPagoUsuario = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoUsuario");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string SusProductoPagoMedio
        {
            get { return susProductoPagoMedio; }
            set
            {
                if (susProductoPagoMedio != value)
                {
                    susProductoPagoMedio = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoMedio");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string SusProductoPagoTransaccionId
        {
            get { return susProductoPagoTransaccionId; }
            set
            {
                if (susProductoPagoTransaccionId != value)
                {
                    susProductoPagoTransaccionId = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoTransaccionId");
                }
            }
        }

        /// <summary>
        /// Compared against TIPO_TRANSACCION_MODIFICACION by IsSusProductoHisModifPendiente.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		public string SusProductoPagoTransaccionTipo
        {
            get { return susProductoPagoTransaccionTipo; }
            set
            {
                if (susProductoPagoTransaccionTipo != value)
                {
                    susProductoPagoTransaccionTipo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoTransaccionTipo");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string SusProductoPagoPagadorId
        {
            get { return susProductoPagoPagadorId; }
            set
            {
                if (susProductoPagoPagadorId != value)
                {
                    susProductoPagoPagadorId = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoPagadorId");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		public string SusProductoPagoPagadorEstado
        {
            get { return susProductoPagoPagadorEstado; }
            set
            {
                if (susProductoPagoPagadorEstado != value)
                {
                    susProductoPagoPagadorEstado = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoPagoPagadorEstado");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string SusProductoFacturaEmpresa
        {
            get { return susProductoFacturaEmpresa; }
            set
            {
                if (susProductoFacturaEmpresa != value)
                {
                    susProductoFacturaEmpresa = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFacturaEmpresa");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SusProductoFacturaSerie
        {
            get { return susProductoFacturaSerie; }
            set
            {
                if (susProductoFacturaSerie != value)
                {
                    susProductoFacturaSerie = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFacturaSerie");
                }
            }
        }

        /// <summary>
        /// Invoice data is grouped by company, series, number and date; none of it takes part in
        /// equality.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(15, "El largo no puede superar 15 dígitos.")]
		public Int64 SusProductoFacturaNumero
        {
            get { return susProductoFacturaNumero; }
            set
            {
                if (susProductoFacturaNumero != value)
                {
                    susProductoFacturaNumero = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFacturaNumero");
                }
            }
        }

        [DataMember]
		public DateTime SusProductoFacturaFecha
        {
            get { return susProductoFacturaFecha; }
            set
            {
                if (susProductoFacturaFecha != value)
                {
                    susProductoFacturaFecha = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoFacturaFecha");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		public string SusPromocion
        {
            get { return susPromocion; }
            set
            {
                if (susPromocion != value)
                {
                    susPromocion = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusPromocion");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		public string SusPaisCodigo
        {
            get { return susPaisCodigo; }
            set
            {
                if (susPaisCodigo != value)
                {
                    susPaisCodigo = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusPaisCodigo");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public Decimal SusProductoIvaImporte
        {
            get { return susProductoIvaImporte; }
            set
            {
                if (susProductoIvaImporte != value)
                {
                    susProductoIvaImporte = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoIvaImporte");
                }
            }
        }

        /// <summary>
        /// Stored next to the VAT amount; nothing here computes one value from the other.
        /// </summary>
        [DataMember]
		[ValidateMaxLength(18, "El largo no puede superar 18 dígitos.")]
		public Decimal SusProductoIvaPorcentaje
        {
            get { return susProductoIvaPorcentaje; }
            set
            {
                if (susProductoIvaPorcentaje != value)
                {
                    susProductoIvaPorcentaje = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoIvaPorcentaje");
                }
            }
        }

        [DataMember]
		[ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		public string SusProductoIdFiscal
        {
            get { return susProductoIdFiscal; }
            set
            {
                if (susProductoIdFiscal != value)
                {
                    susProductoIdFiscal = value;

                    ChangePersistenceState(PersistenceStateEnum.Modified, "SusProductoIdFiscal");
                }
            }
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Two entries are equal when all six key fields match. Amounts, payment and invoice data
        /// are ignored, so two entries with the same key and different amounts compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (
				obj is WebSuscripcionesHistorico &&
				regId.Equals(((WebSuscripcionesHistorico)obj).RegId) &&
				susId.Equals(((WebSuscripcionesHistorico)obj).SusId) &&
				susProductoCodigo.Equals(((WebSuscripcionesHistorico)obj).SusProductoCodigo) &&
				susEdicionCodigo.Equals(((WebSuscripcionesHistorico)obj).SusEdicionCodigo) &&
				susProductoFechaDesde.Equals(((WebSuscripcionesHistorico)obj).SusProductoFechaDesde) &&
				susProductoIdMovimiento.Equals(((WebSuscripcionesHistorico)obj).SusProductoIdMovimiento)
			);
        }

        /// <summary>
        /// Sums the string hashes of the same six fields Equals compares, so equal entries give
        /// equal hash codes. Because the fields are converted to strings first, the result depends
        /// on culture-sensitive ToString output for the date.
        /// </summary>
        public override int GetHashCode()
        {
			return (
				regId.ToString().GetHashCode() +
				susId.ToString().GetHashCode() +
				susProductoCodigo.GetHashCode() +
				susEdicionCodigo.GetHashCode() +
				susProductoFechaDesde.ToString().GetHashCode() +
				susProductoIdMovimiento.ToString().GetHashCode()
			);
        }

        /// <summary>
        /// The cast throws InvalidCastException when objBO is some other BusinessObject type.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            WebSuscripcionesHistorico obj = ((WebSuscripcionesHistorico)objBO);

            // Goes through the public setters, so each key field that differs sets IsKeyChanged,
            // and each differing field is reported as Modified.
            this.RegId = obj.RegId;
		    this.SusId = obj.SusId;
		    this.SusProductoCodigo = obj.SusProductoCodigo;
		    this.SusEdicionCodigo = obj.SusEdicionCodigo;
		    this.SusProductoFechaDesde = obj.SusProductoFechaDesde;
		    this.SusProductoIdMovimiento = obj.SusProductoIdMovimiento;
		    this.SusProductoFechaHasta = obj.SusProductoFechaHasta;
		    this.SusProductoCantidad = obj.SusProductoCantidad;
		    this.SusProductoImporte = obj.SusProductoImporte;
		    this.SusProductoTipoMovimiento = obj.SusProductoTipoMovimiento;
		    this.SusProductoEstadoMovimiento = obj.SusProductoEstadoMovimiento;
		    this.SusProductoFechaValor = obj.SusProductoFechaValor;
		    this.SusProductoPagoUsuario = obj.SusProductoPagoUsuario;
		    this.SusProductoPagoMedio = obj.SusProductoPagoMedio;
		    this.SusProductoPagoTransaccionId = obj.SusProductoPagoTransaccionId;
		    this.SusProductoPagoTransaccionTipo = obj.SusProductoPagoTransaccionTipo;
		    this.SusProductoPagoPagadorId = obj.SusProductoPagoPagadorId;
		    this.SusProductoPagoPagadorEstado = obj.SusProductoPagoPagadorEstado;
		    this.SusProductoFacturaEmpresa = obj.SusProductoFacturaEmpresa;
		    this.SusProductoFacturaSerie = obj.SusProductoFacturaSerie;
		    this.SusProductoFacturaNumero = obj.SusProductoFacturaNumero;
		    this.SusProductoFacturaFecha = obj.SusProductoFacturaFecha;
		    this.SusPromocion = obj.SusPromocion;
		    this.SusPaisCodigo = obj.SusPaisCodigo;
		    this.SusProductoIvaImporte = obj.SusProductoIvaImporte;
		    this.SusProductoIvaPorcentaje = obj.SusProductoIvaPorcentaje;
		    this.SusProductoIdFiscal = obj.SusProductoIdFiscal;

            // These four values are taken without change tracking: two through setters that only
            // store, and the last two straight into the fields. DiasGracia is not copied.
            this.SusMontoMoneda = obj.SusMontoMoneda;
            this.SusProductoDescripcion = obj.SusProductoDescripcion;
            this.susEstado = obj.SusEstado;

            this.modifSaldoPositivo = obj.ModifSaldoPositivo;

        }

        #endregion


        /// <summary>
        /// Plain stored value with no change check and no tracking. NoFinalizada reads it.
        /// </summary>
        [DataMember]
        public Int32 DiasGracia
        {
            get { return diasGracia; }
            set
            {
                diasGracia = value;
            }
        }

        /// <summary>
        /// ISO-style currency code that getCurrencySymbol turns into a symbol for
        /// SusProductoImporteToString. Changes are stored without calling ChangePersistenceState.
        /// </summary>
        [DataMember]
        public string SusMontoMoneda
        {
            get { return susMontoMoneda; }
            set
            {
                if (susMontoMoneda != value)
                {
                    susMontoMoneda = value;
                }
            }
        }

        [DataMember]
        public string SusProductoDescripcion
        {
            get { return susProductoDescripcion; }
            set
            {
                if (susProductoDescripcion != value)
                {
                    susProductoDescripcion = value;
                }
            }
        }

        /// <summary>
        /// Stored only when the value differs, and not reported to persistence tracking.
        /// </summary>
        [DataMember]
        public string SusEstado
        {
            get { return susEstado; }
            set
            {
                if (susEstado != value)
                {
                    susEstado = value;
                }
            }
        }

        /// <summary>
        /// Assigned unconditionally; nothing in this class reads it apart from Copy.
        /// </summary>
        [DataMember]
        public bool ModifSaldoPositivo
        {
            get { return modifSaldoPositivo; }
            set
            {
                modifSaldoPositivo = value;
            }
        }

        #region Propiedades a mostrar

        /// <summary>
        /// Display text for the amount with two decimals, using the current culture's decimal
        /// separator.
        /// </summary>
        public string SusProductoImporteToString
        {
            get
            {
                // A zero amount is shown as "0.00" with no currency symbol, whatever the currency.
                if (SusProductoImporte == 0) return (0).ToString("0.00");

                // For example, 12.5 with "EUR" gives "€12.50". With an unknown or empty currency
                // it gives "12.50", because getCurrencySymbol returns an empty string.
                return getCurrencySymbol(SusMontoMoneda) + SusProductoImporte.ToString("0.00");
            }
        }

        public string FechaDesdeToString
        {
            get
            {
                // Any date at or before DateUtil.MinValue counts as unset and is shown as an empty
                // string instead of a formatted sentinel date.
                if (SusProductoFechaDesde == null) return string.Empty;
                else if (SusProductoFechaDesde <= DateUtil.MinValue) return string.Empty;
                // Uses the current culture's short date pattern, so the text differs between
                // server locales.
                return SusProductoFechaDesde.ToShortDateString();
            }
        }

        /// <summary>
        /// Same rule as FechaDesdeToString, applied to the end date.
        /// </summary>
        public string FechaHastaToString
        {
            get
            {
                if (SusProductoFechaHasta == null) return string.Empty;
                else if (SusProductoFechaHasta <= DateUtil.MinValue) return string.Empty;
                return SusProductoFechaHasta.ToShortDateString();
            }
        }

        /// <summary>
        /// Turns the one-letter movement type into its description. Codes outside the five
        /// TIPO_MOVIMIENTO constants, including an empty or null value, give an empty string.
        /// </summary>
        public string SusProductoTipoMovimientoToString
        {
            get
            {
                string strRtn=string.Empty;
                // The case labels are the class constants, so a new movement type needs both a
                // constant pair and a case here.
                switch (SusProductoTipoMovimiento)
                {
                    case WebSuscripcionesHistorico.TIPO_MOVIMIENTO_REGISTRO: 
                        strRtn = WebSuscripcionesHistorico.TIPO_MOVIMIENTO_REGISTRO_DESC;
                        break;
                    case WebSuscripcionesHistorico.TIPO_MOVIMIENTO_SUSCRIPCION: 
                        strRtn = WebSuscripcionesHistorico.TIPO_MOVIMIENTO_SUSCRIPCION_DESC;
                        break;
                    case WebSuscripcionesHistorico.TIPO_MOVIMIENTO_PAGO_PUNTUAL: 
                        strRtn = WebSuscripcionesHistorico.TIPO_MOVIMIENTO_PAGO_PUNTUAL_DESC;
                        break;
                    case WebSuscripcionesHistorico.TIPO_MOVIMIENTO_PAGO_PUNTUAL_MODIF:
                        strRtn = WebSuscripcionesHistorico.TIPO_MOVIMIENTO_PAGO_PUNTUAL_MODIF_DESC;
                        break;
                    case WebSuscripcionesHistorico.TIPO_MOVIMIENTO_CANCELACION: 
                        strRtn = WebSuscripcionesHistorico.TIPO_MOVIMIENTO_CANCELACION_DESC;
                        break;
                }
                return strRtn;
            }
        }
        
        /// <summary>
        /// True when the entry has started and has not yet ended by today, with an unset end date
        /// meaning open-ended. For example, a start ten days ago and an end five days ahead gives
        /// true; a start tomorrow gives false whatever the end.
        /// </summary>
        public bool IsSusProductoHisActual
        {
            get
            {
                if (SusProductoFechaDesde <= DateTime.Today)
                {
                    // Both bounds are inclusive: an entry ending today still counts as current. An
                    // end at or before DateUtil.MinValue means there is no end. The grace days are
                    // not applied here, unlike in NoFinalizada.
                    if (DateTime.Today <= SusProductoFechaHasta || SusProductoFechaHasta == null || SusProductoFechaHasta <= DateUtil.MinValue) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True for a modification transaction whose start date is strictly after today, meaning it
        /// has been recorded but has not taken effect yet.
        /// </summary>
        public bool IsSusProductoHisModifPendiente
        {
            get
            {
                // The comparison is an exact, case-sensitive string match against
                // TIPO_TRANSACCION_MODIFICACION.
                if (SusProductoFechaDesde > DateTime.Today && SusProductoPagoTransaccionTipo.Equals(TIPO_TRANSACCION_MODIFICACION)) return true;
                return false;
            }
        }

        /// <summary>
        /// Like the end-date half of IsSusProductoHisActual, but the end is extended by DiasGracia
        /// days and the start date is not checked, so a future entry also counts as not finished.
        /// </summary>
        public bool NoFinalizada
        {
            get
            {
                // For example, with an end three days ago and DiasGracia 5, the limit is two days
                // ahead and the result is true; with DiasGracia 2 the limit was yesterday and the
                // result is false. An unset end always gives true.
                if (DateTime.Today <= SusProductoFechaHasta.AddDays(DiasGracia) || SusProductoFechaHasta == null || SusProductoFechaHasta <= DateUtil.MinValue) return true;
                return false;
            }
        }
        /// <summary>
        /// Maps a currency code to the symbol placed in front of the amount in
        /// SusProductoImporteToString.
        /// </summary>
        private string getCurrencySymbol(string currency) 
        {
            string retStr = string.Empty;
            // USD, AUD and CAD all map to "$", so the symbol alone does not tell these currencies
            // apart.
            switch (currency)
            {
                case "USD":
                    retStr = "$";
                    break;
                case "EUR":
                    retStr = "€";
                    break;
                case "GBP":
                    retStr = "£";
                    break;
                case "JPY":
                    retStr = "¥";
                    break;
                case "AUD":
                    retStr = "$";
                    break;
                case "CAD":
                    retStr = "$";
                    break;
            }
            // Any code not listed, including an empty string, returns an empty string, and the
            // amount is then shown without a symbol.
            return retStr;

        }

        #endregion
    }
}
