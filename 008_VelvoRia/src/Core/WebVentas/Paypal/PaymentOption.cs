using System;
using System.Web;
using System.Text;

namespace VelvoRia.Core.WebVentas.Paypal
{
    /// <summary>
    /// Opción de pago de Paypal, es la clase base de la cual heredan las dos opciones de pago: Compra única o suscripción.
    /// </summary>
    public abstract class PaymentOption
    {
        /// <summary>
        /// Live and sandbox endpoints. Nothing here assigns either one to PaypalBaseUrl, which
        /// starts empty.
        /// </summary>
        public const string PAYPAL_BASE_URL = "https://www.paypal.com/cgi-bin/webscr";
        public const string PAYPAL_BASE_URL_SANDBOX = "https://www.sandbox.paypal.com/cgi-bin/webscr";

        public string PaypalBaseUrl { get; set; }
        public string PaypalImageUrl { get; set; }

        public string ActionType { get; set; }
        public string PaypalAccount { get; set; }
        public string ItemName { get; set; }
        public string ItemNumber { get; set; }
        public string ReturnUrl { get; set; }//urls de redirección
        public string CancelUrl { get; set; }
        public string NotifyUrl { get; set; }
        public string CurrencyCode { get; set; }
        public string NoNote { get; set; }//si no se desea que paypal registre notificaciones hacia la cuenta de comerciante
        public string NoShipping { get; set; }//si no se desea que paypal pida datos de destinatario de pagos

        public string Custom { get; set; }//campo para pasar datos personalizables

        #region EncryptionData

        public abstract string getEncryptedData();

        #endregion

        #region Constructor

        /// <summary>
        /// Every text field starts as empty rather than null, so the subclasses'
        /// String.IsNullOrEmpty checks leave unset fields out of the payment data.
        /// </summary>
        public PaymentOption()
        {
            //inicializar campos de texto!
            this.PaypalBaseUrl = String.Empty;
            this.PaypalImageUrl = String.Empty;
            this.ActionType = String.Empty;
            this.PaypalAccount = String.Empty;
            this.ItemName = String.Empty;
            this.ItemNumber = String.Empty;
            this.ReturnUrl = String.Empty;
            this.CancelUrl = String.Empty;
            this.NotifyUrl = String.Empty;
            this.CurrencyCode = String.Empty;
            this.NoNote = String.Empty;
            this.NoShipping = String.Empty;
            this.Custom = String.Empty;
        }

        #endregion

        #region protected methods
        /// <summary>
        /// Writes name and value verbatim, then the separator. For example, ("cmd", "_xclick",
        /// "\n") gives "cmd=_xclick\n", and an empty separator ends the pair with nothing.
        /// </summary>
        protected StringBuilder getPairNameValue(string name, string value, string separator)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0}={1}{2}", name, value, separator);

            return sb;
        }

        #endregion

    }
}
