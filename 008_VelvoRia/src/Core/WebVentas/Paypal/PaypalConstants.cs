/*
 * Groups the string values used with PayPal: the same cmd values as ActionTypes, plus subscr_* and
 * web_accept values. Some names share one value (BUY_NOW and DONATION, SHOPPING_CART and
 * CART_UPLOAD), so comparing against either gives the same result.
 */
using System.Web;

namespace VelvoRia.Core.WebVentas.Paypal
{
    public class PaypalConstants
    {
        public const string BUY_NOW = "_xclick";
        public const string DONATION = "_xclick";
        public const string SUBSCRIPTION = "_xclick-subscriptions";
        public const string SHOPPING_CART = "_cart";
        public const string CART_UPLOAD = "_cart";
        public const string SUBSCR_SIGNUP = "subscr_signup";
        public const string SUBSCR_PAYMENT = "subscr_payment";
        public const string SUBSCR_FAILED = "subscr_failed";
        public const string SUBSCR_MODIFY = "subscr_modify";
        public const string SUBSCR_CANCEL = "subscr_cancel";
        public const string SUBSCR_EOT = "subscr_eot";
        public const string SINGLE_PAYMENT = "web_accept";
    }
}
