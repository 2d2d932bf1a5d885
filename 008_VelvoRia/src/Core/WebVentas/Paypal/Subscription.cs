/*
 * Builds the signed and encrypted PayPal data for a recurring subscription, and a plain query
 * string for the subscription lookup link. getEncryptedData follows the same steps as the one-off
 * payment. It writes the inherited fields, then the a3, p3, t3, src, sra, custom and modify pairs,
 * then cert_id. Finally it encrypts through PaymentEncryption, using the PKCS#12 file and PayPal
 * certificate under the configured folder. getNonEncryptedCancel builds its string without
 * PaymentEncryption.
 */
using System;
using System.Linq;
using System.Web;
using System.Text;
using VelvoRia.Config;
using System.IO;

namespace VelvoRia.Core.WebVentas.Paypal
{
    /// <summary>
    /// Opción de pago de suscripción.
    /// </summary>
    public class Subscription : PaymentOption
    {
        #region Properties

        public string A1 { get; set; }
        public string P1 { get; set; }
        public string T1 { get; set; }
        public string A2 { get; set; }
        public string P2 { get; set; }
        public string T2 { get; set; }
        /// <summary>
        /// A3, P3 and T3 are written under the lower-case keys a3, p3 and t3, each only when
        /// non-empty.
        /// </summary>
        public string A3 { get; set; }
        public string P3 { get; set; }
        public string T3 { get; set; }
        public string Src { get; set; }
        public string Sra { get; set; }
        public string Modify { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Every field starts empty, so the IsNullOrEmpty checks skip it until the caller sets it.
        /// ActionType is set to the subscription cmd.
        /// </summary>
        public Subscription()
        {
            base.ActionType = ActionTypes.SUBSCRIPTION;

            this.A1 = String.Empty;
            this.P1 = String.Empty;
            this.T1 = String.Empty;
            this.A2 = String.Empty;
            this.P2 = String.Empty;
            this.T2 = String.Empty;
            this.A3 = String.Empty;
            this.P3 = String.Empty;
            this.T3 = String.Empty;
            this.Src = String.Empty;
            this.Sra = String.Empty;
            this.Modify = String.Empty;
        }

        #endregion
        /// <summary>
        /// Obtener un valor que es resultado de los datos encriptados con 
        /// la clave publica de Paypal y el certificado local y la clave
        /// privada local.
        /// </summary>
        /// <returns>un String correspondiente a la encriptacion</returns>
        public override string getEncryptedData()
        {
            // cmd is taken from the ActionTypes.SUBSCRIPTION constant, not the ActionType
            // property, so changing ActionType does not change the cmd sent here. Pairs are
            // separated by newlines, and cmd and business are always written.
            const string separator = "\n";

            StringBuilder sb = new StringBuilder();
            //properties
            sb.Append(getPairNameValue("cmd", ActionTypes.SUBSCRIPTION, separator));
            sb.Append(getPairNameValue("business", PaypalAccount, separator));

            if (!String.IsNullOrEmpty(ReturnUrl))
                sb.Append(getPairNameValue("return", ReturnUrl, separator));

            if (!String.IsNullOrEmpty(CancelUrl))
                sb.Append(getPairNameValue("cancel_return", CancelUrl, separator));

            if (!String.IsNullOrEmpty(NotifyUrl))
                sb.Append(getPairNameValue("notify_url", NotifyUrl, separator));

            if (!String.IsNullOrEmpty(ItemName))
                sb.Append(getPairNameValue("item_name", ItemName, separator));

            if (!String.IsNullOrEmpty(ItemNumber))
                sb.Append(getPairNameValue("item_number", ItemNumber, separator));

            if (!String.IsNullOrEmpty(NoShipping))
                sb.Append(getPairNameValue("no_shipping", NoShipping, separator));

            if (!String.IsNullOrEmpty(NoNote))
                sb.Append(getPairNameValue("no_note", NoNote, separator));

            if (!String.IsNullOrEmpty(CurrencyCode))
                sb.Append(getPairNameValue("currency_code", CurrencyCode, separator));

            // Each value is checked on its own, so setting A3 without P3 or T3 sends a3 alone.
            if (!String.IsNullOrEmpty(A3))
                sb.Append(getPairNameValue("a3", A3, separator));

            if (!String.IsNullOrEmpty(P3))
                sb.Append(getPairNameValue("p3", P3, separator));
            
            if (!String.IsNullOrEmpty(T3))
                sb.Append(getPairNameValue("t3", T3, separator));
                


            // Src, Sra and Modify are copied exactly as given when non-empty. modify comes after
            // custom, just before cert_id.
            if (!String.IsNullOrEmpty(Src))
                sb.Append(getPairNameValue("src", Src, separator));

            if (!String.IsNullOrEmpty(Sra))
                sb.Append(getPairNameValue("sra", Sra, separator));

            if (!String.IsNullOrEmpty(Custom))
                sb.Append(getPairNameValue("custom", Custom, separator));

            if (!String.IsNullOrEmpty(Modify))
                sb.Append(getPairNameValue("modify", Modify, separator));


            //security attributes
            sb.AppendFormat("{0}={1}", "cert_id", Configuration.IdCertificado);

            // cert_id is appended last with no separator, so the text ends with its value. For
            // example, with only business=shop and a3=5.00 set, the lines are
            // cmd=_xclick-subscriptions, business=shop, a3=5.00 and cert_id.
            string pathCertificados = Configuration.PathCertificadosPaypal;
            string paypalPublicCert = Path.Combine(pathCertificados, Configuration.PaypalCertFile);
            string paypalP12 = Path.Combine(pathCertificados, Configuration.Pkcs12File);
            string paypalpassword= Configuration.Pkcs12Password;

            string stringToEncrypt = sb.ToString();

            //Encrypt class
            Paypal.PaymentEncryption encryption = new Paypal.PaymentEncryption();
            // Both must be set before SignAndEncrypt is called. A new PaymentEncryption is created
            // on every call.
            encryption.LoadSignerCredential(paypalP12, paypalpassword);
            encryption.RecipientPublicCertPath = paypalPublicCert;

            //encrypt
            return encryption.SignAndEncrypt(stringToEncrypt);
        }
        /// <summary>
        /// Obtiene un valor para suscripciones recurrentes que no se encriptan
        /// </summary>
        /// <returns></returns>
        public string getNonEncryptedCancel()
        {
            // Uses & as the separator and leaves the last pair without one. For account shop this
            // gives cmd=_subscr-find&alias=shop. Values are inserted as given, and nothing is
            // signed or encrypted.
            const string separator = "&";
            StringBuilder sb = new StringBuilder();
            //properties
            sb.Append(getPairNameValue("cmd", "_subscr-find", separator));
            sb.Append(getPairNameValue("alias", PaypalAccount, String.Empty));
            return sb.ToString();
        }
    }
}
