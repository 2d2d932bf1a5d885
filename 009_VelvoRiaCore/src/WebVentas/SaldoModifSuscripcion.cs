using System;
using System.Runtime.Serialization;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas
{
    /// <summary>
    /// Metadata information for SaldoModifSuscripcion Object
    /// </summary>
    public class SaldoModifSuscripcion
    {
        /// <summary>
        /// Constructor for SaldoModifSuscripcion
        /// </summary>
        public SaldoModifSuscripcion()
        {
            // This is not a BusinessObject, so it tracks no changes. All the fields start empty or
            // zero so that the computed values give 0 until they are filled in.
            PaypalBaseUrl = String.Empty;
            Encrypted = String.Empty;
            TipoSuscrActual = String.Empty;
            CantidadActual = 0;
            ImporteActual = 0;
            TipoSuscrNueva = String.Empty;
            CantidadNueva = 0;
            ImporteNuevo = 0;
            FechaInicioPeriodo = DateUtil.MinValue;
            FechaAjuste = DateUtil.MinValue;
            FechaFinalAjuste = DateUtil.MinValue;
            DiasAjustar = 0;
            DiasPeriodo = 0;
            DiasPasados = 0;
            Moneda = String.Empty;
            Periodo = String.Empty;
        }

        /// <summary>
        /// URL base de Paypal.
        /// </summary>
        [DataMember]
        public string PaypalBaseUrl { get; set; }

        /// <summary>
        /// String encriptado con los datos de la Suscripc.
        /// </summary>
        [DataMember]
        public String Encrypted { get; set; }

        /// <summary>
        /// Tipo de Suscripción actual.
        /// </summary>
        [DataMember]
        public String TipoSuscrActual { get; set; }

        /// <summary>
        /// Cantidad de la Suscripción actual
        /// </summary>
        [DataMember]
        public long CantidadActual { get; set; }

        /// <summary>
        /// Importe de la suscripción actual
        /// </summary>
        [DataMember]
        public decimal ImporteActual { get; set; }

        /// <summary>
        /// Tipo de Suscripción Nuevo.
        /// </summary>
        [DataMember]
        public String TipoSuscrNueva { get; set; }

        /// <summary>
        /// Cantidad de la Suscripción Nueva.
        /// </summary>
        [DataMember]
        public long CantidadNueva { get; set; }

        /// <summary>
        /// Importe de la suscripción nueva.
        /// </summary>
        [DataMember]
        public decimal ImporteNuevo { get; set; }

        /// <summary>
        /// Fecha de inicio del Período.
        /// </summary>
        [DataMember]
        public DateTime FechaInicioPeriodo { get; set; }

        /// <summary>
        /// Fecha de Ajuste de la Suscripción.
        /// </summary>
        [DataMember]
        public DateTime FechaAjuste { get; set; }

        /// <summary>
        /// Fecha Final de Ajuste
        /// </summary>
        [DataMember]
        public DateTime FechaFinalAjuste { get; set; }

        /// <summary>
        /// Cuántos días tengo que ajustar.
        /// </summary>
        [DataMember]
        public int DiasAjustar { get; set; }

        /// <summary>
        /// Cuántos días tiene el período.
        /// </summary>
        [DataMember]
        public int DiasPeriodo { get; set; }

        /// <summary>
        /// Cuántos días ya pasaron en el Período actual.
        /// </summary>
        [DataMember]
        public int DiasPasados { get; set; }

        /// <summary>
        /// Moneda de la suscripción actual.
        /// </summary>
        [DataMember]
        public String Moneda { get; set; }

        /// <summary>
        /// Período de la Suscripción (Mensual o Anual)
        /// </summary>
        [DataMember]
        public String Periodo { get; set; }

        /// <summary>
        /// El Valor del Período Nuevo pero sólo los días que se pasaron con la Suscripción Nueva
        /// </summary>
        [DataMember]
        public decimal ValorCuotaParteNuevo
        {
            get
            {
                // A zero-day period would make the division below throw DivideByZeroException, so
                // 0 is returned instead.
                if (this.DiasPeriodo == 0)
                    return 0;
                // The division comes first, so the daily rate is taken before scaling. For
                // example, 300 / 30 * 10 = 100.
                return this.ImporteNuevo / this.DiasPeriodo * this.DiasAjustar;
            }
            // The empty setter exists only so the computed value can be serialized as a
            // DataMember. Values written to it are discarded.
            set { }
        }

        /// <summary>
        /// El Valor del Período Actual pero sólo los días que se pasaron.
        /// </summary>
        [DataMember]
        public decimal ValorCuotaParteDiasPasados
        {
            get
            {
                if (this.DiasPeriodo == 0)
                    return 0;
                // For example, 150 / 30 * 20 = 100 for the 20 days already used of the current
                // subscription.
                return this.ImporteActual / this.DiasPeriodo * this.DiasPasados;
            }
            set { }
        }

        /// <summary>
        /// El Valor del Período completo.
        /// </summary>
        [DataMember]
        public decimal ValorPeriodo
        {
            get { return this.ValorCuotaParteNuevo + this.ValorCuotaParteDiasPasados; }
            set { }
        }

        /// <summary>
        /// El Saldo a Pagar.
        /// </summary>
        [DataMember]
        public decimal SaldoAPagar
        {
            // With 100 new and 100 used, against 150 current, the result is 200 - 150 = 50. A
            // negative value is possible when the new subscription costs less.
            get { return this.ValorPeriodo - this.ImporteActual; }
            set { }
        }

        /// <summary>
        /// El símbolo de la Moneda.
        /// </summary>
        [DataMember]
        public String MonedaSimbolo
        {
            get 
            {
                var result = String.Empty;
                // The switch is case-sensitive and has no default. Any other currency, or the
                // empty default, gives an empty symbol.
                switch (this.Moneda)
                {
                    // USD, AUD and CAD share "$", so the symbol alone does not tell these
                    // currencies apart.
                    case "USD":
                    case "AUD":
                    case "CAD":
                        result = "$";    
                    break;
                    case "EUR":
                        result = "€";
                    break;
                    case "GBP":
                        result = "£";
                    break;
                    case "JPY":
                        result = "¥";
                    break;
                }
                return result;
            }
            set { }
        }
 
    }
}
