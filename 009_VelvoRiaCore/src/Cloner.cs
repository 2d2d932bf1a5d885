namespace VelvoRia.Core
{
    /// <summary>Esta clase contiene una función estática para clonar contenedores.
    /// </summary>
    public static class Cloner
    {
        /// <summary>
        /// Always returns null, whatever the argument.
        /// </summary>
        public static object Clone(object obj) {
            return null;
        }
    }

}
