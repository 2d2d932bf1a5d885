using System;

namespace VelvoRia.Core.PresupuestosObra.Precios.Excepciones
{
    /// <summary>
    /// Se produce cuando se intenta acceder a un maestro de precios que no existe, en un maestro de correspondencia de precios.
    /// </summary>
    public class MaestroInexistenteException : Exception
    {
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public MaestroInexistenteException()
        {
            
        }

        /// <summary>
        /// Constructor con Mensaje
        /// </summary>
        /// <param name="message">Mensaje de Error</param>
        public MaestroInexistenteException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Constructor con Mensaje e inner exception
        /// </summary>
        /// <param name="message">Mensaje de Error</param>
        /// <param name="innerException">Inner exception</param>
        public MaestroInexistenteException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
