/*
 * Builds the name=value text for a one-off PayPal payment and returns it signed and encrypted. The
 * constructor sets the cmd to BUY_NOW. getEncryptedData writes each field that has a value on its
 * own line and adds the certificate id from Configuration. It then passes the text to
 * PaymentEncryption, together with the local PKCS#12 file and PayPal's certificate, both found
 * under the configured certificate folder.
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
    /// Opción de pago de compra única.
    /// </summary>
    public class SinglePayment:PaymentOption
    {

        public const string PAGO_SUSCRIPCION = "S";
        public const string PAGO_BPOINTS = "P";

        #region Propiedades Adicionales

        /// <summary>
        /// Amount is kept as text and written exactly as given, so its format, including the
        /// decimal separator and digits, is whatever the caller sets.
        /// </summary>
        public string Amount { get; set; }
        //no obligatorias
        public string Quantity { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Quantity is not initialised and stays null. IsNullOrEmpty treats null and empty alike,
        /// so quantity is left out until it is set.
        /// </summary>
        public SinglePayment()
        {
            base.ActionType= ActionTypes.BUY_NOW;
            this.Amount = String.Empty;
        }

        #endregion


        /// <summary>
        /// Pairs appear in the order of the appends below. cmd and business are written even when
        /// empty; every other field is skipped when it is null or empty. cmd comes from the
        /// ActionType property, so a caller can change it after construction.
        /// </summary>
        public override string getEncryptedData()
        {
            const string separator = "\n";

            StringBuilder sb = new StringBuilder();
            //properties
            sb.Append(getPairNameValue("cmd", ActionType, separator));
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
            
            if (!String.IsNullOrEmpty(Amount))
                sb.Append(getPairNameValue("amount", Amount, separator));
            
            if (!String.IsNullOrEmpty(Quantity))
                sb.Append(getPairNameValue("quantity", Quantity, separator));

            if (!String.IsNullOrEmpty(Custom))
                sb.Append(getPairNameValue("custom", Custom, separator));


            //security attributes
            sb.AppendFormat("{0}={1}", "cert_id", Configuration.IdCertificado);

            // cert_id is the last pair and has no trailing newline. For example, with
            // business=shop and amount=10.00 the text is cmd=_xclick, business=shop, amount=10.00
            // and cert_id, each on its own line. Both file paths are joined under the configured
            // certificate folder.
            string pathCertificados = Configuration.PathCertificadosPaypal;
            string paypalPublicCert = Path.Combine(pathCertificados, Configuration.PaypalCertFile);
            string paypalP12 = Path.Combine(pathCertificados, Configuration.Pkcs12File);
            string paypalPassword= Configuration.Pkcs12Password;

            string stringToEncrypt = sb.ToString();

            //Encrypt class
            Paypal.PaymentEncryption encryption = new Paypal.PaymentEncryption();
            // The signer credential and recipient path are set before SignAndEncrypt. A new
            // PaymentEncryption is created on every call.
            encryption.LoadSignerCredential(paypalP12, paypalPassword);
            encryption.RecipientPublicCertPath = paypalPublicCert;

            //encrypt
            return encryption.SignAndEncrypt(stringToEncrypt);
        }
    }
}
