/*
 * Holds one purchase record as a serializable business object: four identifiers, the purchased
 * points and price, an optional coupon and discount, payment details, invoice details and a card
 * description. Each tracked setter compares the new value with the stored one. Only when they
 * differ does it store the value and report the property name to the base class as Modified; the
 * four identifier setters also raise IsKeyChanged. Those same four identifiers are the only fields
 * that Equals and GetHashCode read, so identity ignores amounts and statuses. Read-only
 * ...ToString properties turn dates and amounts into display text, with amounts prefixed by a
 * symbol from getCurrencySymbol.
 */
namespace VelvoRia.Core.WebBrickPoints
{
    using EvilAttributes;
    using NGenerics.DataStructures.General;
    using VelvoRia.Utils;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// IsReference=true makes DataContractSerializer write each instance once and refer back to it,
    /// so shared or cyclic references survive a round trip. The serializer creates instances
    /// without running either constructor and fills the DataMember properties through their
    /// setters, so the defaults set below do not apply to deserialized objects.
    /// </summary>
    [DataContract(IsReference=true)]
    public class WebBPointsComprados : BusinessObject
    {
        /// <summary>
        /// Text key. Together with regId, susId and compraId it forms the identity that Equals and
        /// GetHashCode use, and both call methods on it, so it must not be null.
        /// </summary>
        private string codigo;
        private string compraIdCupon;
        private long compraId;
        private decimal compraDescuento;
        private string compraFacturaEmpresa;
        private long compraFacturaNumero;
        /// <summary>
        /// All three dates start at DateUtil.MinValue; CompraFechaToString and
        /// CompraPagoFechaToString treat that value as "no date" and print empty text for it.
        /// </summary>
        private DateTime compraFacturaFecha;
        private string compraFacturaSerie;
        private string compraMoneda;
        private string compraPagoEstado;
        private decimal compraPagoImporte;
        private string compraPagoMedio;
        private string compraPagoMoneda;
        private string compraPagoPagadorEstado;
        private string compraPagoPagadorId;
        private System.DateTime compraPagoFecha;
        private string compraPagoTransaccionId;
        private string compraPagoTransaccionTipo;
        private decimal compraPrecio;
        private long compraPuntos;
        private System.DateTime compraFecha;
        private string compraUsuario;
        private long regId;
        private long susId;
        /// <summary>
        /// tarjetaDesc is the only field whose setter skips change tracking entirely.
        /// </summary>
        private string tarjetaDesc;

        /// <summary>
        /// Sets every string to string.Empty, every number to zero and every date to
        /// DateUtil.MinValue. Equals, GetHashCode and the display properties can then run on a
        /// fresh instance without hitting a null codigo.
        /// </summary>
        public WebBPointsComprados()
        {
            this.regId = 0L;
            this.susId = 0L;
            this.compraId = 0L;
            this.codigo = string.Empty;
            this.compraUsuario = string.Empty;
            this.compraFecha = DateUtil.MinValue;
            this.compraPuntos = 0L;
            this.compraMoneda = string.Empty;
            this.compraPrecio = 0M;
            this.compraIdCupon = string.Empty;
            this.compraDescuento = 0M;
            this.compraPagoMedio = string.Empty;
            this.compraPagoTransaccionId = string.Empty;
            this.compraPagoTransaccionTipo = string.Empty;
            this.compraPagoFecha = DateUtil.MinValue;
            this.compraPagoEstado = string.Empty;
            this.compraPagoImporte = 0M;
            this.compraPagoMoneda = string.Empty;
            this.compraPagoPagadorId = string.Empty;
            this.compraPagoPagadorEstado = string.Empty;
            this.compraFacturaEmpresa = string.Empty;
            this.compraFacturaSerie = string.Empty;
            this.compraFacturaNumero = 0L;
            this.compraFacturaFecha = DateUtil.MinValue;
            this.tarjetaDesc = string.Empty;
        }

        /// <summary>
        /// Assigns the fields directly, so unlike the setters it neither raises IsKeyChanged nor
        /// reports a Modified state; a null string argument is stored as given.
        /// </summary>
        public WebBPointsComprados(long regId, long susId, long compraId, string codigo, string compraUsuario, DateTime compraFecha, long compraPuntos, string compraMoneda, decimal compraPrecio, string compraIdCupon, decimal compraDescuento, string compraPagoMedio, string compraPagoTransaccionId, string compraPagoTransaccionTipo, DateTime compraPagoFecha, string compraPagoEstado, decimal compraPagoImporte, string compraPagoMoneda, string compraPagoPagadorId, string compraPagoPagadorEstado, string compraFacturaEmpresa, string compraFacturaSerie, long compraFacturaNumero, DateTime compraFacturaFecha, string tarjetaDesc)
        {
            this.regId = regId;
            this.susId = susId;
            this.compraId = compraId;
            this.codigo = codigo;
            this.compraUsuario = compraUsuario;
            this.compraFecha = compraFecha;
            this.compraPuntos = compraPuntos;
            this.compraMoneda = compraMoneda;
            this.compraPrecio = compraPrecio;
            this.compraIdCupon = compraIdCupon;
            this.compraDescuento = compraDescuento;
            this.compraPagoMedio = compraPagoMedio;
            this.compraPagoTransaccionId = compraPagoTransaccionId;
            this.compraPagoTransaccionTipo = compraPagoTransaccionTipo;
            this.compraPagoFecha = compraPagoFecha;
            this.compraPagoEstado = compraPagoEstado;
            this.compraPagoImporte = compraPagoImporte;
            this.compraPagoMoneda = compraPagoMoneda;
            this.compraPagoPagadorId = compraPagoPagadorId;
            this.compraPagoPagadorEstado = compraPagoPagadorEstado;
            this.compraFacturaEmpresa = compraFacturaEmpresa;
            this.compraFacturaSerie = compraFacturaSerie;
            this.compraFacturaNumero = compraFacturaNumero;
            this.compraFacturaFecha = compraFacturaFecha;
            this.tarjetaDesc = tarjetaDesc;
        }

        public override bool Equals(object obj)
        {
            // Equal when regId, susId and compraId match and the codigo strings match ordinally
            // and case-sensitively. Amounts, dates and payment fields are ignored, so two records
            // that differ only in CompraPrecio compare equal.
            return ((obj is WebBPointsComprados) && (((this.regId.Equals(((WebBPointsComprados) obj).RegId) && this.susId.Equals(((WebBPointsComprados) obj).SusId)) && this.compraId.Equals(((WebBPointsComprados) obj).CompraId)) && this.codigo.Equals(((WebBPointsComprados) obj).Codigo)));
        }

        public override int GetHashCode()
        {
            // Adds the hash codes of the three ids' decimal text to codigo's hash, reading the
            // same four fields as Equals, so equal objects hash alike. Because it is a plain sum,
            // regId 1 with susId 2 and regId 2 with susId 1 collide. Since the key properties are
            // settable, changing one on an object already used as a dictionary key or set member
            // leaves it in the wrong bucket.
            return (((this.regId.ToString().GetHashCode() + this.susId.ToString().GetHashCode()) + this.compraId.ToString().GetHashCode()) + this.codigo.GetHashCode());
        }

        public WebBPointsComprados Clone()
        {
            // Returns whatever the base GetClone produces, cast to this type; the cast throws
            // InvalidCastException if that result is some other type.
            return (WebBPointsComprados) base.GetClone();
        }

        /// <summary>
        /// Copies through the public setters rather than the fields. Each value that differs
        /// therefore marks this object Modified, and a differing key value also raises
        /// IsKeyChanged, while equal values leave the state untouched. The cast throws
        /// InvalidCastException for any other BusinessObject subtype, and a null objBO fails on the
        /// first property read.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            WebBPointsComprados comprados = (WebBPointsComprados) objBO;
            this.RegId = comprados.RegId;
            this.SusId = comprados.SusId;
            this.CompraId = comprados.CompraId;
            this.Codigo = comprados.Codigo;
            this.CompraUsuario = comprados.CompraUsuario;
            this.CompraFecha = comprados.CompraFecha;
            this.CompraPuntos = comprados.CompraPuntos;
            this.CompraMoneda = comprados.CompraMoneda;
            this.CompraPrecio = comprados.CompraPrecio;
            this.CompraIdCupon = comprados.CompraIdCupon;
            this.CompraDescuento = comprados.CompraDescuento;
            this.CompraPagoMedio = comprados.CompraPagoMedio;
            this.CompraPagoTransaccionId = comprados.CompraPagoTransaccionId;
            this.CompraPagoTransaccionTipo = comprados.CompraPagoTransaccionTipo;
            this.CompraPagoFecha = comprados.CompraPagoFecha;
            this.CompraPagoEstado = comprados.CompraPagoEstado;
            this.CompraPagoImporte = comprados.CompraPagoImporte;
            this.CompraPagoMoneda = comprados.CompraPagoMoneda;
            this.CompraPagoPagadorId = comprados.CompraPagoPagadorId;
            this.CompraPagoPagadorEstado = comprados.CompraPagoPagadorEstado;
            this.CompraFacturaEmpresa = comprados.CompraFacturaEmpresa;
            this.CompraFacturaSerie = comprados.CompraFacturaSerie;
            this.CompraFacturaNumero = comprados.CompraFacturaNumero;
            this.CompraFacturaFecha = comprados.CompraFacturaFecha;
        }

        /// <summary>
        /// First of the four key properties: an unchanged value is ignored, otherwise it is stored,
        /// IsKeyChanged is set and "RegId" is reported as Modified. The attributes mark it required
        /// and cap it at 10 digits.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        [ValidateRequired("Campo obligatorio."), DataMember]
        public long RegId
        {
            get
            {
                return this.regId;
            }
            set
            {
                if (this.regId != value)
                {
                    this.regId = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "RegId");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos."), DataMember, ValidateRequired("Campo obligatorio.")]
        public long SusId
        {
            get
            {
                return this.susId;
            }
            set
            {
                if (this.susId != value)
                {
                    this.susId = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "SusId");
                }
            }
        }

        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos."), ValidateRequired("Campo obligatorio.")]
        public long CompraId
        {
            get
            {
                return this.compraId;
            }
            set
            {
                if (this.compraId != value)
                {
                    this.compraId = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraId");
                }
            }
        }

        /// <summary>
        /// The only text key. String != compares by value, so assigning an equal string from
        /// another instance does not flag a change. The attributes require a non-blank value of at
        /// most 10 characters.
        /// </summary>
        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), ValidateRequired("Campo obligatorio."), ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Codigo
        {
            get
            {
                return this.codigo;
            }
            set
            {
                if (this.codigo != value)
                {
                    this.codigo = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }

        /// <summary>
        /// From here on the properties follow the same compare, store and report pattern but never
        /// touch IsKeyChanged, so editing them marks the object Modified without signalling an
        /// identity change.
        /// </summary>
        [ValidateMaxLength(0xff, "El largo no puede superar 255 caracteres."), DataMember]
        public string CompraUsuario
        {
            get
            {
                return this.compraUsuario;
            }
            set
            {
                if (this.compraUsuario != value)
                {
                    this.compraUsuario = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraUsuario");
                }
            }
        }

        /// <summary>
        /// DateTime != compares ticks only, so assigning the same instant with a different Kind is
        /// not treated as a change.
        /// </summary>
        [DataMember]
        public DateTime CompraFecha
        {
            get
            {
                return this.compraFecha;
            }
            set
            {
                if (this.compraFecha != value)
                {
                    this.compraFecha = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraFecha");
                }
            }
        }

        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
        public long CompraPuntos
        {
            get
            {
                return this.compraPuntos;
            }
            set
            {
                if (this.compraPuntos != value)
                {
                    this.compraPuntos = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPuntos");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), DataMember]
        public string CompraMoneda
        {
            get
            {
                return this.compraMoneda;
            }
            set
            {
                if (this.compraMoneda != value)
                {
                    this.compraMoneda = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraMoneda");
                }
            }
        }

        /// <summary>
        /// The 0x12 limit is 18, matching the 18-digit message; the same limit is used for
        /// CompraDescuento and CompraPagoImporte.
        /// </summary>
        [DataMember, ValidateMaxLength(0x12, "El largo no puede superar 18 dígitos.")]
        public decimal CompraPrecio
        {
            get
            {
                return this.compraPrecio;
            }
            set
            {
                if (this.compraPrecio != value)
                {
                    this.compraPrecio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPrecio");
                }
            }
        }

        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres."), DataMember]
        public string CompraIdCupon
        {
            get
            {
                return this.compraIdCupon;
            }
            set
            {
                if (this.compraIdCupon != value)
                {
                    this.compraIdCupon = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraIdCupon");
                }
            }
        }

        [DataMember, ValidateMaxLength(0x12, "El largo no puede superar 18 dígitos.")]
        public decimal CompraDescuento
        {
            get
            {
                return this.compraDescuento;
            }
            set
            {
                if (this.compraDescuento != value)
                {
                    this.compraDescuento = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraDescuento");
                }
            }
        }

        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CompraPagoMedio
        {
            get
            {
                return this.compraPagoMedio;
            }
            set
            {
                if (this.compraPagoMedio != value)
                {
                    this.compraPagoMedio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoMedio");
                }
            }
        }

        [DataMember, ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
        public string CompraPagoTransaccionId
        {
            get
            {
                return this.compraPagoTransaccionId;
            }
            set
            {
                if (this.compraPagoTransaccionId != value)
                {
                    this.compraPagoTransaccionId = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoTransaccionId");
                }
            }
        }

        [DataMember, ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CompraPagoTransaccionTipo
        {
            get
            {
                return this.compraPagoTransaccionTipo;
            }
            set
            {
                if (this.compraPagoTransaccionTipo != value)
                {
                    this.compraPagoTransaccionTipo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoTransaccionTipo");
                }
            }
        }

        [DataMember]
        public DateTime CompraPagoFecha
        {
            get
            {
                return this.compraPagoFecha;
            }
            set
            {
                if (this.compraPagoFecha != value)
                {
                    this.compraPagoFecha = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoFecha");
                }
            }
        }

        [DataMember, ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CompraPagoEstado
        {
            get
            {
                return this.compraPagoEstado;
            }
            set
            {
                if (this.compraPagoEstado != value)
                {
                    this.compraPagoEstado = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoEstado");
                }
            }
        }

        [ValidateMaxLength(0x12, "El largo no puede superar 18 dígitos."), DataMember]
        public decimal CompraPagoImporte
        {
            get
            {
                return this.compraPagoImporte;
            }
            set
            {
                if (this.compraPagoImporte != value)
                {
                    this.compraPagoImporte = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoImporte");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), DataMember]
        public string CompraPagoMoneda
        {
            get
            {
                return this.compraPagoMoneda;
            }
            set
            {
                if (this.compraPagoMoneda != value)
                {
                    this.compraPagoMoneda = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoMoneda");
                }
            }
        }

        [DataMember, ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CompraPagoPagadorId
        {
            get
            {
                return this.compraPagoPagadorId;
            }
            set
            {
                if (this.compraPagoPagadorId != value)
                {
                    this.compraPagoPagadorId = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoPagadorId");
                }
            }
        }

        [DataMember, ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string CompraPagoPagadorEstado
        {
            get
            {
                return this.compraPagoPagadorEstado;
            }
            set
            {
                if (this.compraPagoPagadorEstado != value)
                {
                    this.compraPagoPagadorEstado = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraPagoPagadorEstado");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), DataMember]
        public string CompraFacturaEmpresa
        {
            get
            {
                return this.compraFacturaEmpresa;
            }
            set
            {
                if (this.compraFacturaEmpresa != value)
                {
                    this.compraFacturaEmpresa = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraFacturaEmpresa");
                }
            }
        }

        [DataMember, ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CompraFacturaSerie
        {
            get
            {
                return this.compraFacturaSerie;
            }
            set
            {
                if (this.compraFacturaSerie != value)
                {
                    this.compraFacturaSerie = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraFacturaSerie");
                }
            }
        }

        [ValidateMaxLength(15, "El largo no puede superar 15 dígitos."), DataMember]
        public long CompraFacturaNumero
        {
            get
            {
                return this.compraFacturaNumero;
            }
            set
            {
                if (this.compraFacturaNumero != value)
                {
                    this.compraFacturaNumero = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraFacturaNumero");
                }
            }
        }

        [DataMember]
        public DateTime CompraFacturaFecha
        {
            get
            {
                return this.compraFacturaFecha;
            }
            set
            {
                if (this.compraFacturaFecha != value)
                {
                    this.compraFacturaFecha = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "CompraFacturaFecha");
                }
            }
        }

        [DataMember]
        public string TarjetaDesc
        {
            get
            {
                return this.tarjetaDesc;
            }
            set
            {
                // Stores the value unconditionally and never calls ChangePersistenceState, so
                // editing only TarjetaDesc leaves the persistence state as it was.
                this.tarjetaDesc = value;
            }
        }
        /// <summary>
        /// Returns empty text for the DateUtil.MinValue placeholder. Otherwise it returns the date
        /// in the current culture's short date pattern, so the output differs between cultures.
        /// </summary>
        public string CompraFechaToString
        {
            get
            {
                if (this.compraFecha.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                return this.compraFecha.ToShortDateString();
            }
        }
        public string CompraPagoFechaToString
        {
            get
            {
                if (this.compraPagoFecha.Equals(DateUtil.MinValue))
                {
                    return string.Empty;
                }
                return this.compraPagoFecha.ToShortDateString();
            }
        }
        /// <summary>
        /// Zero gives "0.00" with no currency symbol. Any other value gets
        /// getCurrencySymbol(compraMoneda) in front of the two-decimal text: compraMoneda "EUR"
        /// with 12.5 gives "€12.50", 3.456 rounds to "3.46", and an unlisted code gives just
        /// "12.50". The decimal separator follows the current culture.
        /// </summary>
        public string CompraPrecioToString
        {
            get
            {
                if (this.compraPrecio == 0M)
                {
                    return 0M.ToString("0.00");
                }
                return (this.getCurrencySymbol(this.compraMoneda) + this.compraPrecio.ToString("0.00"));
            }
        }
        /// <summary>
        /// Takes its symbol from compraMoneda, like the price, so the discount is shown in the
        /// purchase currency; a discount of -2 with "USD" prints "$-2.00".
        /// </summary>
        public string CompraDescuentoToString
        {
            get
            {
                if (this.compraDescuento == 0M)
                {
                    return 0M.ToString("0.00");
                }
                return (this.getCurrencySymbol(this.compraMoneda) + this.compraDescuento.ToString("0.00"));
            }
        }
        /// <summary>
        /// Unlike the two amounts above, it picks the symbol from compraPagoMoneda, so a payment in
        /// a different currency from the price shows that currency's symbol.
        /// </summary>
        public string CompraPagoImporteToString
        {
            get
            {
                if (this.compraPagoImporte == 0M)
                {
                    return 0M.ToString("0.00");
                }
                return (this.getCurrencySymbol(this.compraPagoMoneda) + this.compraPagoImporte.ToString("0.00"));
            }
        }

        /// <summary>
        /// Exact, case-sensitive match: "USD", "AUD" and "CAD" share "$", "EUR" maps to "€", "GBP"
        /// to "£" and "JPY" to "¥". Lowercase codes, any other code and null match no case and
        /// return the empty string, so callers print the bare amount.
        /// </summary>
        private string getCurrencySymbol(string currency)
        {
            string str = string.Empty;
            switch (currency)
            {
                case "USD":
                case "AUD":
                case "CAD":
                    str = "$";
                    break;
                case "EUR":
                    str = "€";
                    break;
                case "GBP":
                    str = "£";
                    break;
                case "JPY":
                    str = "¥";
                    break;
            }
            return str;
        }
    }
}
