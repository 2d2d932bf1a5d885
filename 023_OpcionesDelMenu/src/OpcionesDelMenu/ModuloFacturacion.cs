/*
 * Supplies the string keys of one more branch through get-only static properties that return
 * literals. Unlike ModuloCartera and ModuloContabilidad, the top-level class returns its own
 * AString ("Facturacion") and lists nine entry keys directly, beside two nested classes.
 */
using System.Windows.Forms;

namespace OpcionesDelMenu
{
    public static class ModuloFacturacion
    {
        public static string AString { get { return "Facturacion"; } }
        public static string FactManual { get { return "FactManual"; } }
        public static string ImpFactManu { get { return "ImpFactManu"; } }
        public static string FactMensual { get { return "FactMensual"; } }
        public static string ReImpFactCom { get { return "ReImpFactCom"; } }
        public static string ConsFactComCli { get { return "ConsFactComCli"; } }
        public static string ContFact { get { return "ContFact"; } }
        public static string ReFactCert { get { return "ReFactCert"; } }
        public static string ContFactCert { get { return "ContFactCert"; } }
        public static string RenumFactVen { get { return "RenumFactVen"; } }
            /// <summary>
            /// Recibos and Listados are nested directly in ModuloFacturacion. Listados.AString
            /// returns the same "Listados" value as two other classes.
            /// </summary>
            public static class Recibos
            {
                public static string AString { get { return "Recibos"; } }
                public static string Impresion { get { return "Impresion"; } }
                public static string Reimpresion { get { return "Reimpresion"; } }
            }

            public static class Listados
            {
                public static string AString { get { return "Listados"; } }
                public static string ListFactEmit { get { return "ListFactEmit"; } }
            }
    }
}
