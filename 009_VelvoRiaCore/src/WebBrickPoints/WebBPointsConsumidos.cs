/*
 * Holds one points-consumption record as a serializable business object: three numeric identifiers
 * plus a text code, request and completion dates, points, user and a one-character status. Each
 * tracked setter stores and reports a value to the base class as Modified only when it differs
 * from the current one. The four identifier setters also raise IsKeyChanged, and those four fields
 * are the only ones that Equals and GetHashCode compare.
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
    /// IsReference=true keeps shared references intact through DataContractSerializer. That
    /// serializer builds instances without running a constructor and fills members through the
    /// setters, so the constructor defaults do not apply after deserialization.
    /// </summary>
    [DataContract(IsReference=true)]
    public class WebBPointsConsumidos : BusinessObject
    {
        private string codigo;
        private long consumoId;
        private string consumoEstado;
        private DateTime consumoFechaFinalizacion;
        private DateTime consumoFechaSolicitud;
        private long consumoPuntos;
        private string consumoUsuario;
        private long regId;
        private long susId;

        /// <summary>
        /// Empty strings, zero numbers and DateUtil.MinValue dates. Equals and GetHashCode call
        /// methods on codigo, so it must not be left null.
        /// </summary>
        public WebBPointsConsumidos()
        {
            this.regId = 0L;
            this.susId = 0L;
            this.consumoId = 0L;
            this.codigo = string.Empty;
            this.consumoFechaSolicitud = DateUtil.MinValue;
            this.consumoFechaFinalizacion = DateUtil.MinValue;
            this.consumoPuntos = 0L;
            this.consumoUsuario = string.Empty;
            this.consumoEstado = string.Empty;
        }

        /// <summary>
        /// Writes the fields directly, bypassing the setters, so construction neither raises
        /// IsKeyChanged nor reports any property as Modified.
        /// </summary>
        public WebBPointsConsumidos(long regId, long susId, long consumoId, string codigo, DateTime consumoFechaSolicitud, DateTime consumoFechaFinalizacion, long consumoPuntos, string consumoUsuario, string consumoEstado)
        {
            this.regId = regId;
            this.susId = susId;
            this.consumoId = consumoId;
            this.codigo = codigo;
            this.consumoFechaSolicitud = consumoFechaSolicitud;
            this.consumoFechaFinalizacion = consumoFechaFinalizacion;
            this.consumoPuntos = consumoPuntos;
            this.consumoUsuario = consumoUsuario;
            this.consumoEstado = consumoEstado;
        }

        public override bool Equals(object obj)
        {
            // Equal when regId, susId and consumoId match and codigo matches ordinally and
            // case-sensitively. Two records that differ only in ConsumoPuntos or ConsumoEstado
            // therefore compare equal.
            return ((obj is WebBPointsConsumidos) && (((this.regId.Equals(((WebBPointsConsumidos) obj).RegId) && this.susId.Equals(((WebBPointsConsumidos) obj).SusId)) && this.consumoId.Equals(((WebBPointsConsumidos) obj).ConsumoId)) && this.codigo.Equals(((WebBPointsConsumidos) obj).Codigo)));
        }

        public override int GetHashCode()
        {
            // Sums the hash codes of the ids' decimal text and codigo, using the same fields as
            // Equals so equal objects hash alike. Changing a key property while the object sits in
            // a hash-based collection leaves it in the wrong bucket.
            return (((this.regId.ToString().GetHashCode() + this.susId.ToString().GetHashCode()) + this.consumoId.ToString().GetHashCode()) + this.codigo.GetHashCode());
        }

        public WebBPointsConsumidos Clone()
        {
            return (WebBPointsConsumidos) base.GetClone();
        }

        /// <summary>
        /// Goes through the setters, so only values that differ from the current ones mark this
        /// object Modified, and differing keys also set IsKeyChanged. The cast throws
        /// InvalidCastException for any other BusinessObject subtype.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            WebBPointsConsumidos consumidos = (WebBPointsConsumidos) objBO;
            this.RegId = consumidos.RegId;
            this.SusId = consumidos.SusId;
            this.ConsumoId = consumidos.ConsumoId;
            this.Codigo = consumidos.Codigo;
            this.ConsumoFechaSolicitud = consumidos.ConsumoFechaSolicitud;
            this.ConsumoFechaFinalizacion = consumidos.ConsumoFechaFinalizacion;
            this.ConsumoPuntos = consumidos.ConsumoPuntos;
            this.ConsumoUsuario = consumidos.ConsumoUsuario;
            this.ConsumoEstado = consumidos.ConsumoEstado;
        }

        /// <summary>
        /// Key property: an unchanged value is ignored, otherwise it is stored, IsKeyChanged is set
        /// and the name is reported as Modified. Required and capped at 10 digits.
        /// </summary>
        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos."), DataMember, ValidateRequired("Campo obligatorio.")]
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

        [DataMember, ValidateMaxLength(10, "El largo no puede superar 10 dígitos."), ValidateRequired("Campo obligatorio.")]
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
        public long ConsumoId
        {
            get
            {
                return this.consumoId;
            }
            set
            {
                if (this.consumoId != value)
                {
                    this.consumoId = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoId");
                }
            }
        }

        /// <summary>
        /// The only text key; the attributes require a non-blank value of at most 10 characters,
        /// and string != compares by value.
        /// </summary>
        [ValidateRequired("Campo obligatorio."), ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), ValidateNotBlankString("El Código no puede quedar en blanco."), DataMember]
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
        /// Non-key from here on: changes are reported as Modified without touching IsKeyChanged.
        /// DateTime != compares ticks and ignores Kind.
        /// </summary>
        [DataMember]
        public DateTime ConsumoFechaSolicitud
        {
            get
            {
                return this.consumoFechaSolicitud;
            }
            set
            {
                if (this.consumoFechaSolicitud != value)
                {
                    this.consumoFechaSolicitud = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoFechaSolicitud");
                }
            }
        }

        [DataMember]
        public DateTime ConsumoFechaFinalizacion
        {
            get
            {
                return this.consumoFechaFinalizacion;
            }
            set
            {
                if (this.consumoFechaFinalizacion != value)
                {
                    this.consumoFechaFinalizacion = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoFechaFinalizacion");
                }
            }
        }

        [ValidateMaxLength(10, "El largo no puede superar 10 dígitos."), DataMember]
        public long ConsumoPuntos
        {
            get
            {
                return this.consumoPuntos;
            }
            set
            {
                if (this.consumoPuntos != value)
                {
                    this.consumoPuntos = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoPuntos");
                }
            }
        }

        [ValidateMaxLength(0xff, "El largo no puede superar 255 caracteres."), DataMember]
        public string ConsumoUsuario
        {
            get
            {
                return this.consumoUsuario;
            }
            set
            {
                if (this.consumoUsuario != value)
                {
                    this.consumoUsuario = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoUsuario");
                }
            }
        }

        /// <summary>
        /// The attribute caps the status at a single character; the empty default passes the length
        /// check.
        /// </summary>
        [ValidateMaxLength(1, "El largo no puede superar 1 caracteres."), DataMember]
        public string ConsumoEstado
        {
            get
            {
                return this.consumoEstado;
            }
            set
            {
                if (this.consumoEstado != value)
                {
                    this.consumoEstado = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "ConsumoEstado");
                }
            }
        }
    }
}
