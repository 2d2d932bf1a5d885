/*
 * Wraps the PayPal NVP API for Express Checkout payments, billing agreements and transaction
 * lookups. Each call method fills a new NVPCodec with the shared API version and a METHOD name,
 * encodes it, sends it through the NVPCallerServices instance built from signature credentials,
 * and returns the decoded response as a fresh NVPCodec. The caller must be set by a credential
 * constructor or setNVPCaller before any call method runs. A token from the setExpressCheckout
 * response feeds getExpressCheckoutUrl, getExpressCheckoutDetails and doExpressCheckoutPayment,
 * and getErrorResponse turns a failed response into text.
 */
using System;
using System.Globalization;
using com.paypal.sdk.services;
using com.paypal.sdk.profiles;
using com.paypal.sdk.exceptions;
using com.paypal.sdk.util;

namespace VelvoRia.Core.WebVentas.Paypal
{
    public class ExpressCheckoutHelper
    {
        #region Instance Variables
        /// <summary>
        /// Sent as VERSION in every request, so changing it changes the API version for all methods
        /// at once.
        /// </summary>
        private const string API_VERSION = "84.0";
        /// <summary>
        /// Stays null after the parameterless constructor; every call method dereferences it, so
        /// setNVPCaller must run first, while getExpressCheckoutUrl checks for null and returns an
        /// empty string.
        /// </summary>
        private NVPCallerServices nvpCaller;
        /// <summary>
        /// An empty value means setExpressCheckout sends no notify URL at all.
        /// </summary>
        private string notifyUrl;
        #endregion Instance Variables

        /// <summary>
        /// Leaves the helper unconfigured, so it needs setNVPCaller and, optionally, setNotifyUrl
        /// before use.
        /// </summary>
        public ExpressCheckoutHelper()
        {
            this.nvpCaller = null;
            this.notifyUrl = String.Empty;
        }

        /// <summary>
        /// The environment enum name becomes the profile's Environment string, which
        /// getExpressCheckoutUrl later reads back to choose the sandbox or live host.
        /// </summary>
        public ExpressCheckoutHelper(string apiUsername, string apiPassword, string apiSignature, Environment environment)
        {
            this.nvpCaller = new NVPCallerServices();
            IAPIProfile profile = ProfileFactory.createSignatureAPIProfile();

            profile.APIUsername = apiUsername;
            profile.APIPassword = apiPassword;
            profile.APISignature = apiSignature;
            profile.Environment = environment.ToString();
            this.nvpCaller.APIProfile = profile;
        }

        /// <summary>
        /// Same setup as the four-argument constructor, plus the notify URL that setExpressCheckout
        /// adds to its request.
        /// </summary>
        public ExpressCheckoutHelper(string apiUsername, string apiPassword, string apiSignature, Environment environment, string notifyUrl)
        {
            this.nvpCaller = new NVPCallerServices();
            IAPIProfile profile = ProfileFactory.createSignatureAPIProfile();

            profile.APIUsername = apiUsername;
            profile.APIPassword = apiPassword;
            profile.APISignature = apiSignature;
            profile.Environment = environment.ToString();
            this.nvpCaller.APIProfile = profile;
            this.notifyUrl = notifyUrl;
        }

        /// <summary>
        /// Replaces any earlier caller and profile; the notify URL is left as it was.
        /// </summary>
        public void setNVPCaller(string apiUsername, string apiPassword, string apiSignature, Environment environment)
        {
            this.nvpCaller = new NVPCallerServices();
            IAPIProfile profile = ProfileFactory.createSignatureAPIProfile();

            profile.APIUsername = apiUsername;
            profile.APIPassword = apiPassword;
            profile.APISignature = apiSignature;
            profile.Environment = environment.ToString();
            this.nvpCaller.APIProfile = profile;
        }

        public void setNotifyUrl(string notifyUrl)
        {
            this.notifyUrl = notifyUrl;
        }

        /// <summary>
        /// Starts a checkout and returns the decoded response; the billing agreement description is
        /// also sent as the payment description, and notes and shipping are always switched off.
        /// </summary>
        public NVPCodec setExpressCheckout(BillingType billingType, String billingAgreementDescription, PaymentAction paymentAction, decimal amount, string currencyCode, string custom, String returnURL, String cancelURL)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "SetExpressCheckout";
            encoder["L_BILLINGTYPE0"] = billingType.ToString();
            encoder["L_BILLINGAGREEMENTDESCRIPTION0"] = billingAgreementDescription;
            // Formatting with en-US numbers keeps a dot as decimal separator whatever the thread
            // culture is, e.g. 12.5m becomes "12.5" rather than "12,5".
            encoder["PAYMENTREQUEST_0_AMT"] = amount.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
            encoder["PAYMENTREQUEST_0_PAYMENTACTION"] = paymentAction.ToString();
            encoder["PAYMENTREQUEST_0_CURRENCYCODE"] = currencyCode;
            encoder["ALLOWNOTE"] = "0";
            encoder["NOSHIPPING"] = "1";
            encoder["RETURNURL"] = returnURL;
            encoder["CANCELURL"] = cancelURL;
            encoder["PAYMENTREQUEST_0_DESC"] = billingAgreementDescription;
            encoder["PAYMENTREQUEST_0_CUSTOM"] = custom ;
            // Only added when a notify URL was set, so an empty or null value leaves the field out
            // of the request.
            if (!String.IsNullOrEmpty(this.notifyUrl))
                encoder["PAYMENTREQUEST_0_NOTIFYURL"] = this.notifyUrl;

            string pStrrequestforNvp = encoder.Encode();
            // Blocks on the remote call; the raw response string is parsed into a new codec
            // instead of reusing the encoder.
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        /// <summary>
        /// Builds the redirect URL for a token, returning an empty string when no caller is
        /// configured.
        /// </summary>
        public string getExpressCheckoutUrl(string token)
        {
            string landingPageUrl = String.Empty;

            if (this.nvpCaller != null)
            {
                // Both sides are lowercased because Sandbox and SANDBOX share a value and ToString
                // may give either name; any environment other than sandbox gets the live host.
                landingPageUrl = nvpCaller.APIProfile.Environment.ToLower() == Environment.Sandbox.ToString().ToLower() ?
                    "https://www.sandbox.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=" + token :
                    "https://www.paypal.com/cgi-bin/webscr?cmd=_express-checkout&token=" + token;
            }

            return landingPageUrl;
        }

        public String getErrorResponse(NVPCodec nvpCodec)
        {
            string responseError = String.Empty;

            // Only an ACK of exactly "Success" counts as no error, so SuccessWithWarning also
            // yields a message; only the first error entry, index 0, is reported.
            if (nvpCodec["ACK"] != ACK_Status.Success.ToString())
                responseError = String.Concat("Error Code: ", nvpCodec["L_ERRORCODE0"], "\nShort message: ", nvpCodec["L_SHORTMESSAGE0"], "\nLong message: ", nvpCodec["L_LONGMESSAGE0"], "\nSeverity code: ", nvpCodec["L_SEVERITYCODE0"]);

            return responseError;
        }

        /// <summary>
        /// Reads the checkout state, including payer data, for a token.
        /// </summary>
        public NVPCodec getExpressCheckoutDetails(string token)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "GetExpressCheckoutDetails";
            encoder["TOKEN"] = token;

            string pStrrequestforNvp = encoder.Encode();
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        /// <summary>
        /// Completes the checkout for the token and payer; unlike setExpressCheckout it sends the
        /// plain AMT, PAYMENTACTION and CURRENCYCODE fields, formatted the same way.
        /// </summary>
        public NVPCodec doExpressCheckoutPayment(string token, string payerId, BillingType billingType, string billingAgreementDescription, PaymentAction paymentAction, decimal amount, string currencyCode)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "DoExpressCheckoutPayment";
            encoder["TOKEN"] = token;
            encoder["PAYERID"] = payerId;
            encoder["L_BILLINGTYPE0"] = billingType.ToString();
            encoder["L_BILLINGAGREEMENTDESCRIPTION0"] = billingAgreementDescription;
            encoder["PAYMENTACTION"] = paymentAction.ToString();
            encoder["AMT"] = amount.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
            encoder["CURRENCYCODE"] = currencyCode;

            string pStrrequestforNvp = encoder.Encode();
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        /// <summary>
        /// Charges again against an existing reference ID, using the same en-US amount formatting
        /// as the other payment calls.
        /// </summary>
        public NVPCodec doReferenceTransaction(string referenceId, PaymentAction paymentAction, decimal amount, string currencyCode)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "DoReferenceTransaction";
            encoder["REFERENCEID"] = referenceId;
            encoder["AMT"] = amount.ToString(CultureInfo.CreateSpecificCulture("en-US").NumberFormat);
            encoder["CURRENCYCODE"] = currencyCode;
            encoder["PAYMENTACTION"] = paymentAction.ToString();

            string pStrrequestforNvp = encoder.Encode();
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        public NVPCodec billAgreementUpdate(string referenceId, string billingAgreementDescription, BillAgreementAction billAgreementAction)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "BillAgreementUpdate";
            encoder["REFERENCEID"] = referenceId;

            // Update sends only the new description; Cancel sends its enum name "Cancel" as the
            // agreement status and no description.
            if (billAgreementAction == BillAgreementAction.Update)
                encoder["BILLINGAGREEMENTDESCRIPTION"] = billingAgreementDescription;
            else
                encoder["BILLINGAGREEMENTSTATUS"] = billAgreementAction.ToString();
            

            string pStrrequestforNvp = encoder.Encode();
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        /// <summary>
        /// Looks up a single transaction by its ID and returns the decoded fields.
        /// </summary>
        public NVPCodec getTransactionDetails(string transactionID)
        {
            NVPCodec encoder = new NVPCodec();
            encoder["VERSION"] = API_VERSION;
            encoder["METHOD"] = "GetTransactionDetails";
            encoder["TRANSACTIONID"] = transactionID;
            string pStrrequestforNvp = encoder.Encode();
            string pStresponsenvp = nvpCaller.Call(pStrrequestforNvp);

            NVPCodec decoder = new NVPCodec();
            decoder.Decode(pStresponsenvp);
            return decoder;
        }

        public enum Checkout_Status
        {
            PaymentActionNotInitiated,
            PaymentActionFailed,
            PaymentActionInProgress,
            PaymentCompleted
        }

        /// <summary>
        /// Names match the text PayPal returns in ACK; getErrorResponse compares against Success
        /// only.
        /// </summary>
        public enum ACK_Status
        {
            Success,
            SuccessWithWarning,
            PartialSuccess,
            Failure,
            FailureWithWarning
        }

        /// <summary>
        /// The enum name is stored in the profile as text, so names must stay valid environment
        /// strings.
        /// </summary>
        public enum Environment
        {
            Live,
            Sandbox,
            /// <summary>
            /// Upper-case aliases share values with Live and Sandbox, so they behave the same in
            /// every comparison.
            /// </summary>
            LIVE = Live,
            SANDBOX = Sandbox
        }

        public enum PaymentPeriod
        {
            Annual,
            Monthly
        }

        /// <summary>
        /// The name is sent as L_BILLINGTYPE0 text, so renaming a member changes the request.
        /// </summary>
        public enum BillingType
        {
            MerchantInitiatedBilling,
            RecurringPayments
        }

        /// <summary>
        /// Sent by name as the payment action, so members must match the API's accepted values.
        /// </summary>
        public enum PaymentAction
        {
            Authorization,
            Order,
            Sale
        }

        /// <summary>
        /// Update selects a description change; any other member is sent by name as the new
        /// agreement status.
        /// </summary>
        public enum BillAgreementAction
        {
            Cancel,
            Update
        }
    }
}
