/*
 * Holds the price and discount of a company's article for one delegation of a client, serialized
 * as a data contract with references preserved. Empresa, Articulo, Cliente and Delegacion make up
 * the key: their setters set IsKeyChanged and call ChangePersistenceState with Modified and the
 * property name, while Precio and Descuento only call ChangePersistenceState. Equals and
 * GetHashCode rest on the four key values alone. Copy transfers all six values straight into the
 * backing fields, bypassing that tracking.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Precio y descuento de un artículo de una empresa para una delegación de un cliente (tabla Net03ArticulosDelegacion).
    /// </summary>
    [DataContract(IsReference = true)]
    public class ArticulosDelegacion : BusinessObject
    {
        private string empresa;
        private string articulo;
        private int cliente;
        private string delegacion;
        private decimal precio;
        private decimal descuento;

        /// <summary>
        /// Strings start empty and numbers at zero; Cliente at 0 does not satisfy the
        /// greater-than-zero rule stated by its attribute, so a fresh instance needs a client
        /// before it can pass that check.
        /// </summary>
        public ArticulosDelegacion()
        {
            this.empresa = string.Empty;
            this.articulo = string.Empty;
            this.cliente = 0;
            this.delegacion = string.Empty;
            this.precio = 0;
            this.descuento = 0;
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string Empresa
        {
            get { return this.empresa; }
            set
            {
                // Like every setter here, nothing happens when the new value equals the stored
                // one, so repeated assignments do not mark the key as changed.
                if (this.empresa != value)
                {
                    this.empresa = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Empresa");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [DataMember]
        public string Articulo
        {
            get { return this.articulo; }
            set
            {
                if (this.articulo != value)
                {
                    this.articulo = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Articulo");
                }
            }
        }

        /// <summary>
        /// Cliente is the only numeric part of the key; it carries required and positive-number
        /// rules but no length limit.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidatePositiveNumber("El código debe ser mayor que cero.")]
        [DataMember]
        public int Cliente
        {
            get { return this.cliente; }
            set
            {
                // Integer comparison; changing the client moves the row to another key, hence
                // IsKeyChanged below.
                if (this.cliente != value)
                {
                    this.cliente = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Cliente");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El campo no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        [DataMember]
        public string Delegacion
        {
            get { return this.delegacion; }
            set
            {
                if (this.delegacion != value)
                {
                    this.delegacion = value;
                    this.IsKeyChanged = true;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Delegacion");
                }
            }
        }

        /// <summary>
        /// Precio and Descuento are not part of the key, so changing them never sets IsKeyChanged.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [DataMember]
        public decimal Precio
        {
            get { return this.precio; }
            set
            {
                // Decimal equality is numeric, so 10.0 and 10.00 count as the same price and no
                // change is recorded.
                if (this.precio != value)
                {
                    this.precio = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return this.descuento; }
            set
            {
                // Descuento has no validation attributes here, so only the persistence state
                // reacts to it.
                if (this.descuento != value)
                {
                    this.descuento = value;
                    this.ChangePersistenceState(PersistenceStateEnum.Modified, "Descuento");
                }
            }
        }

        public override bool Equals(object obj)
        {
            // Matches on the four key values, with ordinal comparison for the strings and value
            // comparison for Cliente; price and discount are ignored.
            return obj is ArticulosDelegacion && this.empresa.Equals(((ArticulosDelegacion)obj).empresa) && this.articulo.Equals(((ArticulosDelegacion)obj).articulo) && this.cliente.Equals(((ArticulosDelegacion)obj).cliente) && this.delegacion.Equals(((ArticulosDelegacion)obj).delegacion);
        }

        public override int GetHashCode()
        {
            // Cliente is rendered as decimal text inside the joined key, e.g. "01", "A1", 7, "D2"
            // hash as "01|A1|7|D2", which keeps GetHashCode aligned with Equals.
            return (this.empresa + "|" + this.articulo + "|" + this.cliente + "|" + this.delegacion).GetHashCode();
        }

        public ArticulosDelegacion Clone()
        {
            return (ArticulosDelegacion)this.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // The cast throws InvalidCastException for other BusinessObject types; assigning
            // backing fields directly means Copy records no key or persistence change.
            ArticulosDelegacion other = (ArticulosDelegacion)objBO;
            this.empresa = other.empresa;
            this.articulo = other.articulo;
            this.cliente = other.cliente;
            this.delegacion = other.delegacion;
            this.precio = other.precio;
            this.descuento = other.descuento;
        }
    }
}
