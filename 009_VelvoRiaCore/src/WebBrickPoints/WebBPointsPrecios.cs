/*
 * Holds one price entry as a serializable business object: a code, a currency, a start date, an
 * end date and a price. Codigo, FechaDesde and Moneda form the key: their setters raise
 * IsKeyChanged, and Equals and GetHashCode compare only them. FechaHasta and Precio changes are
 * reported to the base class as ordinary Modified changes.
 */
namespace VelvoRia.Core.WebBrickPoints
{
    using EvilAttributes;
    using NGenerics.DataStructures.General;
    using VelvoRia.Utils;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DataContract(IsReference=true)]
    public class WebBPointsPrecios : BusinessObject
    {
        private string codigo;
        private DateTime fechaDesde;
        private DateTime fechaHasta;
        private string moneda;
        private decimal precio;

        /// <summary>
        /// Empty strings, DateUtil.MinValue dates and a zero price. Equals and GetHashCode call
        /// methods on codigo and moneda, so neither may be null.
        /// </summary>
        public WebBPointsPrecios()
        {
            this.codigo = string.Empty;
            this.fechaDesde = DateUtil.MinValue;
            this.moneda = string.Empty;
            this.fechaHasta = DateUtil.MinValue;
            this.precio = 0M;
        }

        public WebBPointsPrecios(string codigo, DateTime fechaDesde, string moneda, DateTime fechaHasta, decimal precio)
        {
            this.codigo = codigo;
            this.fechaDesde = fechaDesde;
            this.moneda = moneda;
            this.fechaHasta = fechaHasta;
            this.precio = precio;
        }

        public override bool Equals(object obj)
        {
            // Equal when code and currency match ordinally and the start dates have the same
            // ticks. Entries for the same code in "USD" and "EUR" are distinct, and so are two
            // entries whose start dates differ only in time of day.
            return ((obj is WebBPointsPrecios) && ((this.codigo.Equals(((WebBPointsPrecios) obj).Codigo) && this.fechaDesde.Equals(((WebBPointsPrecios) obj).FechaDesde)) && this.moneda.Equals(((WebBPointsPrecios) obj).Moneda)));
        }

        public override int GetHashCode()
        {
            // fechaDesde.ToString() gives culture-dependent text, but equal dates yield equal text
            // under one culture, so equal objects still hash alike.
            return ((this.codigo.GetHashCode() + this.fechaDesde.ToString().GetHashCode()) + this.moneda.GetHashCode());
        }

        public WebBPointsPrecios Clone()
        {
            return (WebBPointsPrecios) base.GetClone();
        }

        public override void Copy(BusinessObject objBO)
        {
            // Assigns through the setters, so only differing values mark this object Modified, and
            // a changed code, start date or currency also sets IsKeyChanged.
            WebBPointsPrecios precios = (WebBPointsPrecios) objBO;
            this.Codigo = precios.Codigo;
            this.FechaDesde = precios.FechaDesde;
            this.Moneda = precios.Moneda;
            this.FechaHasta = precios.FechaHasta;
            this.Precio = precios.Precio;
        }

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
        /// Required key date; a change sets IsKeyChanged before being reported as Modified.
        /// </summary>
        [ValidateRequired("Campo obligatorio."), DataMember]
        public DateTime FechaDesde
        {
            get
            {
                return this.fechaDesde;
            }
            set
            {
                if (this.fechaDesde != value)
                {
                    this.fechaDesde = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaDesde");
                }
            }
        }

        /// <summary>
        /// Required key text of at most 10 characters; it must not be blank.
        /// </summary>
        [ValidateRequired("Campo obligatorio."), ValidateMaxLength(10, "El largo no puede superar 10 caracteres."), DataMember, ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string Moneda
        {
            get
            {
                return this.moneda;
            }
            set
            {
                if (this.moneda != value)
                {
                    this.moneda = value;
                    base.IsKeyChanged = true;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Moneda");
                }
            }
        }

        [DataMember]
        public DateTime FechaHasta
        {
            get
            {
                return this.fechaHasta;
            }
            set
            {
                if (this.fechaHasta != value)
                {
                    this.fechaHasta = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "FechaHasta");
                }
            }
        }

        /// <summary>
        /// The 0x12 limit is 18, matching the 18-digit message; changes are tracked but not as key
        /// changes.
        /// </summary>
        [ValidateMaxLength(0x12, "El largo no puede superar 18 dígitos."), DataMember]
        public decimal Precio
        {
            get
            {
                return this.precio;
            }
            set
            {
                if (this.precio != value)
                {
                    this.precio = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Precio");
                }
            }
        }
    }
}
