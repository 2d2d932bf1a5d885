using System.Web;

namespace VelvoRia.Core.WebVentas.Paypal
{
    /// <summary>
    /// Clase que agrupa las propiedades útiles para la integración
    /// con Paypal
    /// </summary>
    public class ActionTypes
    {
        /// <summary>
        /// BUY_NOW and DONATION share "_xclick", and SHOPPING_CART and CART_UPLOAD share "_cart",
        /// so the value alone cannot tell them apart.
        /// </summary>
        public const string BUY_NOW = "_xclick";
        public const string DONATION = "_xclick";
        public const string SUBSCRIPTION = "_xclick-subscriptions";
        public const string SHOPPING_CART = "_cart";
        public const string CART_UPLOAD = "_cart";
    }
}
