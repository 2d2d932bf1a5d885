namespace Nornezo.Utils.StringResources
{
    /// <summary>
    /// Pieces of the validation messages that Proveedor joins around a number, e.g.
    /// Validacion_MaximoDe + 100 + Validacion_Caracteres; constants, as attribute arguments need them.
    /// The text is the one the other business objects write out in full.
    /// </summary>
    public static class Mensajes
    {
        public const string Validacion_MaximoDe = "El largo no puede superar ";
        public const string Validacion_Caracteres = " caracteres.";
        public const string Validacion_Caracter = " carácter.";
        public const string Validacion_Digitos = " dígitos.";
    }
}
