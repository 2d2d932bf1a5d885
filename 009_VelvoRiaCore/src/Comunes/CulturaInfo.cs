namespace VelvoRia.Core.Comunes
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Entidad CulturaInfo
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    public class CulturaInfo : BusinessObject
    {
        /// <summary>
        /// Código cultura
        /// </summary>
        private string codigoCultura;

        /// <summary>
        /// Separador decimales
        /// </summary>
        private string separadorDecimales;

        /// <summary>
        /// Separador miles
        /// </summary>
        private string separadorMiles;

        /// <summary>
        /// Formato fecha
        /// </summary>
        private string formatoFecha;


        /// <summary>
        /// Constructor
        /// </summary>
        public CulturaInfo()
        {
            // All format settings start empty, not null. Consumers receive "" until a real culture
            // is loaded.
            this.codigoCultura = string.Empty;
            this.separadorDecimales = string.Empty;
            this.separadorMiles = string.Empty;
            this.formatoFecha = string.Empty;
        }


        #region Propiedades Públicas

        /// <summary>
        /// Getter/Setter de Código cultura
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string CodigoCultura
        {
            set
            {
                // Setters store values as given with no change tracking. This entity serves as
                // configuration data rather than a persisted edit.
                this.codigoCultura = value;
            }
            get
            {
                return this.codigoCultura;
            }
        }

        /// <summary>
        /// Getter/Setter de Separador decimales
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SeparadorDecimales
        {
            set
            {
                this.separadorDecimales = value;
            }
            get
            {
                return this.separadorDecimales;
            }
        }

        /// <summary>
        /// Getter/Setter de Separador Miles
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string SeparadorMiles
        {
            set
            {
                this.separadorMiles = value;
            }
            get
            {
                return this.separadorMiles;
            }
        }

        /// <summary>
        /// Getter/Setter de Formato Fecha
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string FormatoFecha
        {
            set
            {
                this.formatoFecha = value;
            }
            get
            {
                return this.formatoFecha;
            }
        }


        #endregion

        #region Métodos Públicos


        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="objBO">Instancia del BO del que se copian los valores</param>
        public override void Copy(BusinessObject objBO)
        {
            // Throws InvalidCastException if objBO is not a CulturaInfo. Assignment is direct, so
            // no notifications are raised.
            CulturaInfo objCultura = (CulturaInfo)objBO;
            this.codigoCultura = objCultura.CodigoCultura;
            this.separadorDecimales = objCultura.SeparadorDecimales;
            this.separadorMiles = objCultura.SeparadorMiles;
            this.formatoFecha = objCultura.FormatoFecha;
        }

        #endregion
    }
}
