/*
 * Holds one seller group of a promotion: its minimum entry and phase-two percentages, maximum
 * phase term, commission, type, minimum reserve, retention type and reserve validity. Each setter
 * reports a real change to the BusinessObject base by property name through
 * ChangePersistenceState. The pair of promotion code and group code is the identity. Changing
 * either one also sets IsKeyChanged, and Equals and GetHashCode compare only that pair. Copy
 * overwrites all ten fields from another GrupoVendedor without going through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.Promotora
{
    /// <summary>
    /// Grupo de vendedores de una promoción con sus condiciones de entrada, comisión y reserva (tabla PROMGRUV).
    /// </summary>
    [DataContract(IsReference = true)]
    public class GrupoVendedor : BusinessObject
    {
        /// <summary>
        /// First half of the identity; it carries no validation attributes, unlike CodigoGrupo.
        /// </summary>
        private String codigoPromocion;
        /// <summary>
        /// Second half of the identity, and the only member declared required and not blank.
        /// </summary>
        private String codigoGrupo;
        private Decimal porcentajeEntradaMin;
        private Decimal porcentajeFase2Min;
        private Int32 plazoMaximoFase;
        private Decimal comision;
        private String tipo;
        private Decimal reservaMinima;
        private String tipoRetencion;
        private Int32 validezReserva;

        /// <summary>
        /// Strings start empty and numbers at zero, so a new group has no null field before it is
        /// filled, which Equals and GetHashCode rely on when they call methods on the two codes.
        /// </summary>
        public GrupoVendedor()
        {
            this.codigoPromocion = string.Empty;
            this.codigoGrupo = string.Empty;
            this.porcentajeEntradaMin = 0;
            this.porcentajeFase2Min = 0;
            this.plazoMaximoFase = 0;
            this.comision = 0;
            this.tipo = string.Empty;
            this.reservaMinima = 0;
            this.tipoRetencion = string.Empty;
            this.validezReserva = 0;
        }

        [DataMember]
        public String CodigoPromocion
        {
            get { return this.codigoPromocion; }
            set
            {
                // Skips unchanged values, so setting the same promotion code again neither marks
                // the object Modified nor flags a key change.
                if (this.codigoPromocion != value)
                {
                    this.codigoPromocion = value;
                    // Changing a key part changes the object's identity for Equals and
                    // GetHashCode, hence the extra flag next to the Modified state.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoPromocion");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [DataMember]
        public String CodigoGrupo
        {
            get { return this.codigoGrupo; }
            set
            {
                if (this.codigoGrupo != value)
                {
                    this.codigoGrupo = value;
                    // Same key handling as CodigoPromocion.
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "CodigoGrupo");
                }
            }
        }

        [DataMember]
        public Decimal PorcentajeEntradaMin
        {
            get { return this.porcentajeEntradaMin; }
            set
            {
                // Non-key members only report Modified. Equality and hashing ignore them, so a
                // group with a different commission still equals one with the same two codes.
                if (this.porcentajeEntradaMin != value)
                {
                    this.porcentajeEntradaMin = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeEntradaMin");
                }
            }
        }

        [DataMember]
        public Decimal PorcentajeFase2Min
        {
            get { return this.porcentajeFase2Min; }
            set
            {
                if (this.porcentajeFase2Min != value)
                {
                    this.porcentajeFase2Min = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PorcentajeFase2Min");
                }
            }
        }

        [DataMember]
        public Int32 PlazoMaximoFase
        {
            get { return this.plazoMaximoFase; }
            set
            {
                if (this.plazoMaximoFase != value)
                {
                    this.plazoMaximoFase = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "PlazoMaximoFase");
                }
            }
        }

        [DataMember]
        public Decimal Comision
        {
            get { return this.comision; }
            set
            {
                if (this.comision != value)
                {
                    this.comision = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Comision");
                }
            }
        }

        [DataMember]
        public String Tipo
        {
            get { return this.tipo; }
            set
            {
                if (this.tipo != value)
                {
                    this.tipo = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Tipo");
                }
            }
        }

        [DataMember]
        public Decimal ReservaMinima
        {
            get { return this.reservaMinima; }
            set
            {
                if (this.reservaMinima != value)
                {
                    this.reservaMinima = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ReservaMinima");
                }
            }
        }

        [DataMember]
        public String TipoRetencion
        {
            get { return this.tipoRetencion; }
            set
            {
                if (this.tipoRetencion != value)
                {
                    this.tipoRetencion = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "TipoRetencion");
                }
            }
        }

        [DataMember]
        public Int32 ValidezReserva
        {
            get { return this.validezReserva; }
            set
            {
                if (this.validezReserva != value)
                {
                    this.validezReserva = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "ValidezReserva");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Both code parts must match, with the ordinal, case-sensitive comparison of
            // string.Equals, so "p1" and "P1" are different promotions.
            return obj is GrupoVendedor
                && this.codigoPromocion.Equals(((GrupoVendedor)obj).codigoPromocion)
                && this.codigoGrupo.Equals(((GrupoVendedor)obj).codigoGrupo);
        }

        public override int GetHashCode()
        {
            // The separator keeps different splits apart. Promotion "A" with group "BC" hashes
            // "A|BC", while "AB" with "C" hashes "AB|C". Equal pairs always give the same text, so
            // the hash agrees with Equals.
            return (this.codigoPromocion + "|" + this.codigoGrupo).GetHashCode();
        }

        public GrupoVendedor Clone()
        {
            // Wraps the base GetClone with a cast to this type.
            return (GrupoVendedor)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException when objBO is not a GrupoVendedor.
            GrupoVendedor other = (GrupoVendedor)objBO;
            // Every field, key parts included, is assigned directly. There is no
            // ChangePersistenceState call and IsKeyChanged is left as it was.
            this.codigoPromocion = other.codigoPromocion;
            this.codigoGrupo = other.codigoGrupo;
            this.porcentajeEntradaMin = other.porcentajeEntradaMin;
            this.porcentajeFase2Min = other.porcentajeFase2Min;
            this.plazoMaximoFase = other.plazoMaximoFase;
            this.comision = other.comision;
            this.tipo = other.tipo;
            this.reservaMinima = other.reservaMinima;
            this.tipoRetencion = other.tipoRetencion;
            this.validezReserva = other.validezReserva;
        }
    }
}
