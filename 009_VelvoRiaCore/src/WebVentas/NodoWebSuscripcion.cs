/*
 * Holds two serializable records that carry web subscription and invoice data, plus display text
 * derived from them. NodoWebSuscripcion merges one subscription row with one of its history rows.
 * Customer, payment and address data come from the subscription. State and product-period data
 * come from the history entry. Read-only properties turn its dates, billing period and amount into
 * display strings. NodoWebSuscripcionFactura holds one invoice with its payment and formats its
 * dates and amount the same way. Both types treat DateUtil.MinValue as "no date", which their
 * default constructors set and their formatters render as empty text; each overrides Equals,
 * GetHashCode and Copy using a small subset of fields as identity.
 */
using System;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// With IsReference set, DataContractSerializer writes each instance once and refers to it by
    /// id elsewhere, so a node shared by several lists in one graph is not duplicated. Only
    /// properties marked DataMember are serialized. The computed *ToString properties and
    /// ImporteConTipoMoneda carry no DataMember, so they are recomputed from the serialized fields
    /// on read.
    /// </summary>
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class NodoWebSuscripcion : BusinessObject
    {
        /// <summary>
        /// Together with susId and susProductoFechaHasta this forms the node's identity in Equals
        /// and GetHashCode; every other field is payload.
        /// </summary>
        private long regId;
        private long susId;
        private string susSuscripcionId;
        private string susPagadorId;
        private string susMedioPago;
        private string susEstado;
        /// <summary>
        /// Expected as a count and a unit letter separated by one space, for example "3 M";
        /// PeriodoRegularToString parses it and yields empty text for anything else.
        /// </summary>
        private string susPeriodoRegular;
        /// <summary>
        /// Currency code whose symbol prefixes the product amount; getCurrencySymbol recognises
        /// only a fixed set of codes.
        /// </summary>
        private string susMontoMoneda;
        private string susComentario;
        /// <summary>
        /// DateUtil.MinValue here means no payment recorded; FechaUltimoPagoToString and
        /// FechaSiguientePagoToString then return empty text.
        /// </summary>
        private DateTime susFechaUltimoPago;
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
        /// <summary>
        /// In the merging constructor, this field and the ones down to susProductoImporte, plus
        /// descripcion and modifSaldoPositivo, are filled from the history entry rather than the
        /// subscription.
        /// </summary>
        private string susProductoCodigo;
        private string susEdicionCodigo;
        private DateTime susProductoFechaDesde;
        private int susProductoIdMovimiento;
        /// <summary>
        /// Third identity field, so each history period of one subscription stays a distinct node
        /// under Equals.
        /// </summary>
        private DateTime susProductoFechaHasta;
        private long susProductoCantidad;
        private decimal susProductoImporte;
        private string descripcion;
        private int licenciasAsignadas;
        private bool modifSaldoPositivo;

        /// <summary>
        /// Every string starts empty, every number at zero and every date at DateUtil.MinValue. The
        /// date formatters therefore return empty text, and PeriodoRegularToString can split the
        /// period without meeting a null string.
        /// </summary>
        public NodoWebSuscripcion()
        {
            this.regId = 0;
            this.susId = 0;
            this.susSuscripcionId = string.Empty;
            this.susPagadorId = string.Empty;
            this.susMedioPago = string.Empty;
            this.susEstado = string.Empty;
            this.susPeriodoRegular = string.Empty;
            this.susMontoMoneda = string.Empty;
            this.susComentario = string.Empty;
            this.susFechaUltimoPago = DateUtil.MinValue;
            this.susNombre = string.Empty;
            this.susApellido = string.Empty;
            this.susDireccion = string.Empty;
            this.susCiudad = string.Empty;
            this.susProvinciaEstado = string.Empty;
            this.susCodigoPostal = string.Empty;
            this.susPais = string.Empty;
            this.susNombreEmpresa = string.Empty;
            this.susIdCupon = string.Empty;
            this.susIdFiscal = string.Empty;
            this.susProductoCodigo = string.Empty;
            this.susEdicionCodigo = string.Empty;
            this.susProductoFechaDesde = DateUtil.MinValue;
            this.susProductoIdMovimiento = 0;
            this.susProductoFechaHasta = DateUtil.MinValue;
            this.susProductoCantidad = 0;
            this.susProductoImporte = 0;
            this.descripcion = string.Empty;
            this.licenciasAsignadas = 0;
            this.modifSaldoPositivo = false;
        }


        /// <summary>
        /// Stores each argument as given, with no checks. A null susPeriodoRegular makes
        /// PeriodoRegularToString throw NullReferenceException later, since only the parameterless
        /// constructor guarantees non-null strings.
        /// </summary>
        public NodoWebSuscripcion(long regId, long susId, string susSuscripcionId, string susPagadorId, 
            string susMedioPago, string susEstado, string susPeriodoRegular, string susMontoMoneda, 
            string susComentario, DateTime susFechaUltimoPago, string susNombre, string susApellido, 
            string susDireccion, string susCiudad, string susProvinciaEstado, string susCodigoPostal, 
            string susPais, string susNombreEmpresa, string susIdCupon, string susIdFiscal, 
            string susProductoCodigo, string susEdicionCodigo, DateTime susProductoFechaDesde, 
            int susProductoIdMovimiento, DateTime susProductoFechaHasta, long susProductoCantidad, 
            decimal susProductoImporte, string descripcion, int licenciasAsignadas, bool modifSaldoPositivo)
        {
            this.regId = regId;
            this.susId = susId;
            this.susSuscripcionId = susSuscripcionId;
            this.susPagadorId = susPagadorId;
            this.susMedioPago = susMedioPago;
            this.susEstado = susEstado;
            this.susPeriodoRegular = susPeriodoRegular;
            this.susMontoMoneda = susMontoMoneda;
            this.susComentario = susComentario;
            this.susFechaUltimoPago = susFechaUltimoPago;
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
            this.susProductoCodigo = susProductoCodigo;
            this.susEdicionCodigo = susEdicionCodigo;
            this.susProductoFechaDesde = susProductoFechaDesde;
            this.susProductoIdMovimiento = susProductoIdMovimiento;
            this.susProductoFechaHasta = susProductoFechaHasta;
            this.susProductoCantidad = susProductoCantidad;
            this.susProductoImporte = susProductoImporte;
            this.descripcion = descripcion;
            this.licenciasAsignadas = licenciasAsignadas;
            this.modifSaldoPositivo = modifSaldoPositivo;
        }

        /// <summary>
        /// Identity, payer, payment method, currency, comment, address, tax id and licence count
        /// come from webSuscripcion. State, product and edition codes, product period, quantity,
        /// amount, description and the balance flag come from webSuscripcionesHistorico. No ids are
        /// compared, so the caller must pass a history row of that same subscription. A null
        /// argument throws NullReferenceException on its first property read.
        /// </summary>
        public NodoWebSuscripcion(WebSuscripciones webSuscripcion, WebSuscripcionesHistorico webSuscripcionesHistorico)
        {
            this.regId = webSuscripcion.RegId;
            this.susId = webSuscripcion.SusId;
            this.susSuscripcionId = webSuscripcion.SusSuscripcionId;
            this.susPagadorId = webSuscripcion.SusPagadorId;
            this.susMedioPago = webSuscripcion.SusMedioPago;
            // The state is read from the history row, so the node shows the state recorded at that
            // history step.
            this.susEstado = webSuscripcionesHistorico.SusEstado;
            this.susPeriodoRegular = webSuscripcion.SusPeriodoRegular;
            this.susMontoMoneda = webSuscripcion.SusMontoMoneda;
            this.susComentario = webSuscripcion.SusComentario;
            this.susFechaUltimoPago = webSuscripcion.SusFechaUltimoPago;
            this.susNombre = webSuscripcion.SusNombre;
            this.susApellido = webSuscripcion.SusApellido;
            this.susDireccion = webSuscripcion.SusDireccion;
            this.susCiudad = webSuscripcion.SusCiudad;
            this.susProvinciaEstado = webSuscripcion.SusProvinciaEstado;
            this.susCodigoPostal = webSuscripcion.SusCodigoPostal;
            this.susPais = webSuscripcion.SusPais;
            this.susNombreEmpresa = webSuscripcion.SusNombreEmpresa;
            this.susIdCupon = webSuscripcion.SusIdCupon;
            this.susIdFiscal = webSuscripcion.SusIdFiscal;
            this.susProductoCodigo = webSuscripcionesHistorico.SusProductoCodigo;
            this.susEdicionCodigo = webSuscripcionesHistorico.SusEdicionCodigo;
            this.susProductoFechaDesde = webSuscripcionesHistorico.SusProductoFechaDesde;
            this.susProductoIdMovimiento = webSuscripcionesHistorico.SusProductoIdMovimiento;
            this.susProductoFechaHasta = webSuscripcionesHistorico.SusProductoFechaHasta;
            this.susProductoCantidad = webSuscripcionesHistorico.SusProductoCantidad;
            this.susProductoImporte = webSuscripcionesHistorico.SusProductoImporte;
            this.descripcion = webSuscripcionesHistorico.SusProductoDescripcion;
            // The licence count comes from the subscription, so every node built from the same
            // subscription object carries the same count whichever history row it pairs with.
            this.licenciasAsignadas = webSuscripcion.LicenciasAsignadas;
            this.modifSaldoPositivo = webSuscripcionesHistorico.ModifSaldoPositivo;
        }


        #region Propiedades
        /// <summary>
        /// Campo: WebSuscripciones.RegId
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long RegId
        {
            get
            {
                return regId;
            }
            // RegId, SusId and SusProductoFechaHasta feed Equals and GetHashCode. A node used as a
            // key in a hashed set or dictionary must be removed before changing any of them and
            // re-added after, or lookups will miss it.
            set
            {
                regId = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusId
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long SusId
        {
            get
            {
                return susId;
            }
            set
            {
                // Identity field; the same hashed-collection rule as RegId's setter applies.
                susId = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusSuscripcionId
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusSuscripcionId
        {
            get
            {
                return susSuscripcionId;
            }
            set
            {
                susSuscripcionId = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusPagadorId
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusPagadorId
        {
            get
            {
                return susPagadorId;
            }
            set
            {
                susPagadorId = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusMedioPago
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusMedioPago
        {
            get
            {
                return susMedioPago;
            }
            set
            {
                susMedioPago = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusEstado
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusEstado
        {
            get
            {
                return susEstado;
            }
            set
            {
                susEstado = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusPeriodoRegular
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusPeriodoRegular
        {
            get
            {
                return susPeriodoRegular;
            }
            set
            {
                susPeriodoRegular = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusMontoMoneda
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusMontoMoneda
        {
            get
            {
                return susMontoMoneda;
            }
            set
            {
                susMontoMoneda = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusComentario
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusComentario
        {
            get
            {
                return susComentario;
            }
            set
            {
                susComentario = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusFechaUltimoPago
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime SusFechaUltimoPago
        {
            get
            {
                return susFechaUltimoPago;
            }
            set
            {
                susFechaUltimoPago = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusNombre
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusNombre
        {
            get
            {
                return susNombre;
            }
            set
            {
                susNombre = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusApellido
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusApellido
        {
            get
            {
                return susApellido;
            }
            set
            {
                susApellido = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusDireccion
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusDireccion
        {
            get
            {
                return susDireccion;
            }
            set
            {
                susDireccion = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusCiudad
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusCiudad
        {
            get
            {
                return susCiudad;
            }
            set
            {
                susCiudad = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusProvinciaEstado
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusProvinciaEstado
        {
            get
            {
                return susProvinciaEstado;
            }
            set
            {
                susProvinciaEstado = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusCodigoPostal
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusCodigoPostal
        {
            get
            {
                return susCodigoPostal;
            }
            set
            {
                susCodigoPostal = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusPais
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusPais
        {
            get
            {
                return susPais;
            }
            set
            {
                susPais = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusNombreEmpresa
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusNombreEmpresa
        {
            get
            {
                return susNombreEmpresa;
            }
            set
            {
                susNombreEmpresa = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusIdCupon
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusIdCupon
        {
            get
            {
                return susIdCupon;
            }
            set
            {
                susIdCupon = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.SusIdFiscal
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusIdFiscal
        {
            get
            {
                return susIdFiscal;
            }
            set
            {
                susIdFiscal = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoCodigo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusProductoCodigo
        {
            get
            {
                return susProductoCodigo;
            }
            set
            {
                susProductoCodigo = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusEdicionCodigo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string SusEdicionCodigo
        {
            get
            {
                return susEdicionCodigo;
            }
            set
            {
                susEdicionCodigo = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoFechaDesde
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime SusProductoFechaDesde
        {
            get
            {
                return susProductoFechaDesde;
            }
            set
            {
                susProductoFechaDesde = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoIdMovimiento
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int SusProductoIdMovimiento
        {
            get
            {
                return susProductoIdMovimiento;
            }
            set
            {
                susProductoIdMovimiento = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoFechaHasta
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime SusProductoFechaHasta
        {
            get
            {
                return susProductoFechaHasta;
            }
            // Changing the end date changes identity. Two nodes of one subscription that differ
            // only here compare unequal.
            set
            {
                susProductoFechaHasta = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoCantidad
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long SusProductoCantidad
        {
            get
            {
                return susProductoCantidad;
            }
            set 
            {
                susProductoCantidad = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoImporte
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public decimal SusProductoImporte
        {
            // ImporteConTipoMoneda formats this amount, which comes from the history row, with the
            // symbol of SusMontoMoneda, which comes from the subscription.
            get
            {
                return susProductoImporte;
            }
            set
            {
                susProductoImporte = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.SusProductoDescripcion
        /// </summary> 
        [System.Runtime.Serialization.DataMember]
        public string Descripcion
        {
            get
            {
                return descripcion;
            }
            set
            {
                descripcion = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripciones.LicenciasAsignadas
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int LicenciasAsignadas
        {
            get
            {
                return licenciasAsignadas;
            }
            set
            {
                licenciasAsignadas = value;
            }
        }
        /// <summary>
        /// Campo: WebSuscripcionesHistorico.ModifSaldoPositivo
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool ModifSaldoPositivo
        {
            get
            {
                return modifSaldoPositivo;
            }
            set
            {
                modifSaldoPositivo = value;
            }
        }
        #endregion

        /// <summary>
        /// Two nodes are equal when regId, susId and the product end date match; state, amount and
        /// all other fields are ignored. Null or any object that is not a NodoWebSuscripcion fails
        /// the is test and returns false. Example: (5, 12, end A) equals another (5, 12, end A)
        /// with a different SusEstado, but not (5, 12, end B).
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is NodoWebSuscripcion))
            {
                return false;
            }

            // DateTime.Equals compares ticks only, so two end dates at the same instant but with
            // different Kind still count as equal.
            return (regId.Equals(((NodoWebSuscripcion)obj).RegId) &&
                    susId.Equals(((NodoWebSuscripcion)obj).SusId) &&
                    susProductoFechaHasta.Equals(((NodoWebSuscripcion)obj).susProductoFechaHasta));
        }

        /// <summary>
        /// Adds the string hash codes of the three identity fields, so nodes equal under Equals get
        /// equal hashes in one process. DateTime.ToString follows the current culture, so changing
        /// the thread culture while a node sits in a hashed collection changes its hash. The value
        /// should not be stored or compared across runs.
        /// </summary>
        public override int GetHashCode()
        {
            return (regId.ToString().GetHashCode() + susId.ToString().GetHashCode() + 
                susProductoFechaHasta.ToString().GetHashCode());
        }

        /// <summary>
        /// Overwrites every field of this node with the values of businessObject. Strings are
        /// shared by reference, which is harmless because they are immutable. The cast throws
        /// InvalidCastException for another BusinessObject type, and a null argument throws
        /// NullReferenceException on the first property read. base.Copy is not called, so only the
        /// fields declared here change.
        /// </summary>
        public override void Copy(BusinessObject businessObject)
        {
            NodoWebSuscripcion nodoWebSuscripcion = (NodoWebSuscripcion)(businessObject);
            this.regId = nodoWebSuscripcion.RegId;
            this.susId = nodoWebSuscripcion.SusId;
            this.susSuscripcionId = nodoWebSuscripcion.SusSuscripcionId;
            this.susPagadorId = nodoWebSuscripcion.SusPagadorId;
            this.susMedioPago = nodoWebSuscripcion.SusMedioPago;
            this.susEstado = nodoWebSuscripcion.SusEstado;
            this.susPeriodoRegular = nodoWebSuscripcion.SusPeriodoRegular;
            this.susMontoMoneda = nodoWebSuscripcion.SusMontoMoneda;
            this.susComentario = nodoWebSuscripcion.SusComentario;
            this.susFechaUltimoPago = nodoWebSuscripcion.SusFechaUltimoPago;
            this.susNombre = nodoWebSuscripcion.SusNombre;
            this.susApellido = nodoWebSuscripcion.SusApellido;
            this.susDireccion = nodoWebSuscripcion.SusDireccion;
            this.susCiudad = nodoWebSuscripcion.SusCiudad;
            this.susProvinciaEstado = nodoWebSuscripcion.SusProvinciaEstado;
            this.susCodigoPostal = nodoWebSuscripcion.SusCodigoPostal;
            this.susPais = nodoWebSuscripcion.SusPais;
            this.susNombreEmpresa = nodoWebSuscripcion.SusNombreEmpresa;
            this.susIdCupon = nodoWebSuscripcion.SusIdCupon;
            this.susIdFiscal = nodoWebSuscripcion.SusIdFiscal;
            this.susProductoCodigo = nodoWebSuscripcion.SusProductoCodigo;
            this.susEdicionCodigo = nodoWebSuscripcion.SusEdicionCodigo;
            this.susProductoFechaDesde = nodoWebSuscripcion.SusProductoFechaDesde;
            this.susProductoIdMovimiento = nodoWebSuscripcion.susProductoIdMovimiento;
            this.susProductoFechaHasta = nodoWebSuscripcion.SusProductoFechaHasta;
            this.susProductoCantidad = nodoWebSuscripcion.SusProductoCantidad;
            this.susProductoImporte = nodoWebSuscripcion.SusProductoImporte;
            this.descripcion = nodoWebSuscripcion.Descripcion;
            this.licenciasAsignadas = nodoWebSuscripcion.LicenciasAsignadas;
            this.modifSaldoPositivo = nodoWebSuscripcion.ModifSaldoPositivo;
        }

        /// <summary>
        /// Returns empty text when the start date is the DateUtil.MinValue placeholder; otherwise
        /// it returns the date in the current culture's short date pattern, with no time part.
        /// </summary>
        public string FechaDesdeToString
        {
            get
            {
                if (this.SusProductoFechaDesde.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.SusProductoFechaDesde.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Same placeholder rule as FechaDesdeToString, applied to the product end date.
        /// </summary>
        public string FechaHastaToString
        {
            get
            {
                if (this.SusProductoFechaHasta.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.SusProductoFechaHasta.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Same placeholder rule, applied to the last payment date.
        /// </summary>
        public string FechaUltimoPagoToString
        {
            get
            {
                if (this.SusFechaUltimoPago.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.SusFechaUltimoPago.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Estimates the next charge as exactly 30 days after the last payment, whatever
        /// SusPeriodoRegular says. For example, a last payment on 10 January shows 9 February. With
        /// no last payment it returns empty text rather than a date 30 days after the placeholder.
        /// </summary>
        public string FechaSiguientePagoToString
        {
            get
            {
                if (this.SusFechaUltimoPago.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.SusFechaUltimoPago.AddDays(30.0).ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Turns "count unit" into Spanish text. A count of "1" maps to a single word per unit, for
        /// example "1 M" gives "Mensual" and "1 Y" gives "Anual". Any other count is kept and
        /// joined to a plural noun, for example "3 M" gives "3 meses" and "2 W" gives "2 semanas".
        /// </summary>
        public string PeriodoRegularToString
        {
            get
            {
                String periodoRegular = string.Empty;

                // Splitting on a single space keeps empty entries. "1  M" with two spaces becomes
                // ["1", "", "M"], and since strings[1] is then empty the result is empty text. A
                // null SusPeriodoRegular throws here.
                String[] strings = this.SusPeriodoRegular.Split(' ');
                // Fewer than two parts means there is no unit letter, so "M" or an empty string
                // returns empty text.
                if (strings.Length < 2)
                {
                    return periodoRegular;
                }
                // The unit match is exact and case-sensitive. "m" or any other letter falls
                // through with periodoRegular still empty, and parts after the second are ignored.
                switch (strings[1])
                {
                    case "D":
                        // Only the literal "1" selects the singular word. The count is never
                        // parsed, so "01 M" gives "01 meses" and "x D" gives "x días".
                        if (strings[0] == "1")
                        {
                            periodoRegular = "Diario";
                        }
                        else
                        {
                            periodoRegular = strings[0] + " días";
                        }
                        break;
                    case "W":
                        if (strings[0] == "1")
                        {
                            periodoRegular = "Semanal";
                        }
                        else
                        {
                            periodoRegular = strings[0] + " semanas";
                        }
                        break;
                    case "M":
                        if (strings[0] == "1")
                        {
                            periodoRegular = "Mensual";
                        }
                        else
                        {
                            periodoRegular = strings[0] + " meses";
                        }
                        break;
                    case "Y":
                        if (strings[0] == "1")
                        {
                            periodoRegular = "Anual";
                        }
                        else
                        {
                            periodoRegular = strings[0] + " años";
                        }
                        break;
                }
                return periodoRegular;
            }
        }

        /// <summary>
        /// A zero amount gives "0.00" with no symbol. Any other amount gets the symbol for
        /// SusMontoMoneda followed by the amount with two decimals: USD and 12.5 give "$12.50",
        /// while an unknown code such as MXN gives just "12.50". A negative amount keeps its sign
        /// after the symbol, as in "$-5.00".
        /// </summary>
        public string ImporteConTipoMoneda
        {
            get
            {
                if (this.SusProductoImporte == 0)
                {
                    // Formatting the int zero with "0.00" still uses the current culture's decimal
                    // separator, matching the other branch.
                    return 0.ToString("0.00");
                }
                else
                {
                    return (getCurrencySymbol(this.SusMontoMoneda) + this.SusProductoImporte.ToString("0.00"));
                }
            }
        }

        /// <summary>
        /// Looks up the symbol with an exact, case-sensitive match. USD, AUD and CAD all share "$",
        /// so the code cannot be recovered from the output. Any other code, lower-case input or
        /// null returns empty text, since a switch on a null string matches no case.
        /// </summary>
        private string getCurrencySymbol(string currency)
        {
            string symbol = string.Empty;

            switch (currency)
            {
                case "USD":
                case "AUD":
                case "CAD":
                    symbol = "$";
                    break;
                case "EUR":
                    symbol = "€";
                    break;
                case "GBP":
                    symbol = "£";
                    break;
                case "JPY":
                    symbol = "¥";
                    break;
            }
            return symbol;
        }
    }

    /// <summary>
    /// Invoice identity is the series plus the number. Id, RegId and SusId are carried as payload
    /// and play no part in equality.
    /// </summary>
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class NodoWebSuscripcionFactura : BusinessObject
    {
        #region Constants
        /// <summary>
        /// Being const, these texts are compiled into any assembly that reads them, so changing a
        /// value requires rebuilding those assemblies as well.
        /// </summary>
        public const string TIPO_MOVIMIENTO_SUSCRIPCION = "Suscripción Periódica";
        public const string TIPO_MOVIMIENTO_ACTIVACION = "Activación de Suscripción";
        public const string TIPO_MOVIMIENTO_BPOINTS = "Compra de BrickPoints";
        #endregion

        #region Campos/Propiedades
        /// <summary>
        /// Fields declared without an access modifier are private. facturaSerie and facturaNumero
        /// are the identity used by Equals and GetHashCode.
        /// </summary>
        string facturaSerie;
        long facturaNumero;
        /// <summary>
        /// DateUtil.MinValue here means no invoice date, and FacturaFechaToString then returns
        /// empty text.
        /// </summary>
        DateTime facturaFecha;
        string facturaEmpresaId;
        /// <summary>
        /// Formatted by PagoImporteToString together with the currency code in pagoMoneda.
        /// </summary>
        decimal pagoImporte;
        string pagoMoneda;
        string pagoTransaccionId;
        DateTime pagoFecha;
        string tipoMovimiento;
        long id;
        long regId;
        long susId;
        #endregion

        #region Constructores
        /// <summary>
        /// facturaSerie starts empty rather than null so that Equals can call facturaSerie.Equals
        /// on a default-built invoice.
        /// </summary>
        public NodoWebSuscripcionFactura()
        {
            this.id = 0;
            this.regId = 0;
            this.susId = 0;
            this.facturaSerie = string.Empty;
            this.facturaNumero = 0;
            this.facturaFecha = DateUtil.MinValue;
            this.facturaEmpresaId = string.Empty;
            this.pagoImporte = 0;
            this.pagoMoneda = string.Empty;
            this.pagoTransaccionId = string.Empty;
            this.pagoFecha = DateUtil.MinValue;
            this.tipoMovimiento = string.Empty;
        }

        /// <summary>
        /// Stores the arguments as given. A null facturaSerie makes a later Equals call on this
        /// instance throw NullReferenceException.
        /// </summary>
        public NodoWebSuscripcionFactura(long id, long regId, long susId, string facturaSerie,
                    long facturaNumero, DateTime facturaFecha, string facturaEmpresaId,
                    decimal pagoImporte, string pagoMoneda, string pagoTransaccionId,
                    DateTime pagoFecha, string tipoMovimiento)
        {
            this.id = id;
            this.regId = regId;
            this.susId = susId;
            this.facturaSerie = facturaSerie;
            this.facturaNumero = facturaNumero;
            this.facturaFecha = facturaFecha;
            this.facturaEmpresaId = facturaEmpresaId;
            this.pagoImporte = pagoImporte;
            this.pagoMoneda = pagoMoneda;
            this.pagoTransaccionId = pagoTransaccionId;
            this.pagoFecha = pagoFecha;
            this.tipoMovimiento = tipoMovimiento;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Not used by Equals, so two records with different Id but the same series and number
        /// compare equal.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public long Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public long RegId
        {
            get
            {
                return regId;
            }
            set
            {
                regId = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public long SusId
        {
            get
            {
                return susId;
            }
            set
            {
                susId = value;
            }
        }

        /// <summary>
        /// Changing this or FacturaNumero changes Equals and GetHashCode. Remove the object from
        /// any hashed collection before the change and re-add it after.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string FacturaSerie
        {
            get
            {
                return facturaSerie;
            }
            set
            {
                facturaSerie = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public long FacturaNumero
        {
            get
            {
                return facturaNumero;
            }
            set
            {
                facturaNumero = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime FacturaFecha
        {
            get
            {
                return facturaFecha;
            }
            set
            {
                facturaFecha = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string FacturaEmpresaId
        {
            get
            {
                return facturaEmpresaId;
            }
            set
            {
                facturaEmpresaId = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public decimal PagoImporte
        {
            get
            {
                return pagoImporte;
            }
            set
            {
                pagoImporte = value;
            }
        }

        /// <summary>
        /// Passed to getCurrencySymbol. Only an exact match of the listed upper-case codes yields a
        /// symbol.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string PagoMoneda
        {
            get
            {
                return pagoMoneda;
            }
            set
            {
                pagoMoneda = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string PagoTransaccionId
        {
            get
            {
                return pagoTransaccionId;
            }
            set
            {
                pagoTransaccionId = value;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime PagoFecha
        {
            get
            {
                return pagoFecha;
            }
            set
            {
                pagoFecha = value;
            }
        }

        /// <summary>
        /// Stored as free text, and the setter accepts any value, including null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string TipoMovimiento
        {
            get
            {
                return tipoMovimiento;
            }
            set
            {
                tipoMovimiento = value;
            }
        }
        #endregion

        #region Métodos Generales
        /// <summary>
        /// Equal when both the series and the number match; dates, amounts, transaction and ids are
        /// ignored. Null or another type returns false. Example: A/100 equals another A/100 with a
        /// different payment transaction, but not a/100, because the string comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is NodoWebSuscripcionFactura))
            {
                return false;
            }

            // facturaSerie.Equals is called on this instance, so this instance's series must be
            // non-null. The other record's series may be null and then simply compares unequal.
            return (facturaSerie.Equals(((NodoWebSuscripcionFactura)obj).facturaSerie) &&
                    facturaNumero.Equals(((NodoWebSuscripcionFactura)obj).facturaNumero));
        }

        public override int GetHashCode()
        {
            // The hash uses the series and number, the same fields that Equals compares, so
            // invoices that are equal always hash the same.
            return ((facturaSerie == null ? 0 : facturaSerie.GetHashCode()) ^ facturaNumero.GetHashCode());
        }

        /// <summary>
        /// Returns the inherited GetClone result cast to this type. The cast throws
        /// InvalidCastException if that result is of another type.
        /// </summary>
        public NodoWebSuscripcionFactura Clone()
        {
            return (NodoWebSuscripcionFactura)GetClone();
        }

        /// <summary>
        /// Overwrites all twelve fields from objBO. A different BusinessObject type throws
        /// InvalidCastException at the cast, and null throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            NodoWebSuscripcionFactura objNodoWebSuscripcionFactura = (NodoWebSuscripcionFactura)objBO;
            this.id = objNodoWebSuscripcionFactura.Id;
            this.regId = objNodoWebSuscripcionFactura.RegId;
            this.susId = objNodoWebSuscripcionFactura.SusId;
            this.facturaSerie = objNodoWebSuscripcionFactura.FacturaSerie;
            this.facturaNumero = objNodoWebSuscripcionFactura.FacturaNumero;
            this.facturaFecha = objNodoWebSuscripcionFactura.FacturaFecha;
            this.facturaEmpresaId = objNodoWebSuscripcionFactura.FacturaEmpresaId;
            this.pagoImporte = objNodoWebSuscripcionFactura.PagoImporte;
            this.pagoMoneda = objNodoWebSuscripcionFactura.PagoMoneda;
            this.pagoTransaccionId = objNodoWebSuscripcionFactura.PagoTransaccionId;
            this.pagoFecha = objNodoWebSuscripcionFactura.PagoFecha;
            this.tipoMovimiento = objNodoWebSuscripcionFactura.TipoMovimiento;
        }
        #endregion

        #region Métodos Propios
        /// <summary>
        /// Reads the field directly. The DateUtil.MinValue placeholder gives empty text; otherwise
        /// the current culture's short date pattern is used.
        /// </summary>
        public string FacturaFechaToString
        {
            get
            {
                if (this.facturaFecha.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.facturaFecha.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Follows the same rule as ImporteConTipoMoneda on the subscription node. Zero gives
        /// "0.00" without a symbol; any other amount gets the symbol for pagoMoneda, for example
        /// EUR and 20 give "€20.00".
        /// </summary>
        public string PagoImporteToString
        {
            get
            {
                if (this.pagoImporte == 0)
                {
                    return 0.ToString("0.00");
                }
                else
                {
                    return (getCurrencySymbol(this.pagoMoneda) + this.pagoImporte.ToString("0.00"));
                }
            }
        }

        /// <summary>
        /// The DateUtil.MinValue placeholder means no payment date and gives empty text.
        /// </summary>
        public string PagoFechaToString
        {
            get
            {
                if (this.pagoFecha.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                else
                {
                    return this.pagoFecha.ToShortDateString();
                }
            }
        }

        /// <summary>
        /// Repeats the subscription node's currency mapping. A code added to one must be added to
        /// the other so that invoices and subscriptions show the same symbol.
        /// </summary>
        private string getCurrencySymbol(string currency)
        {
            string symbol = string.Empty;

            switch (currency)
            {
                case "USD":
                case "AUD":
                case "CAD":
                    symbol = "$";
                    break;
                case "EUR":
                    symbol = "€";
                    break;
                case "GBP":
                    symbol = "£";
                    break;
                case "JPY":
                    symbol = "¥";
                    break;
            }
            return symbol;
        }
        #endregion
    }
}
