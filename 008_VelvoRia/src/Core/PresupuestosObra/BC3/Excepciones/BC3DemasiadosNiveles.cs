/*
 * A BC3Exception subtype that adds nothing but its type, so callers can catch this case alone or
 * as any BC3Exception.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3DemasiadosNiveles : BC3Exception 
    {
        public BC3DemasiadosNiveles() 
        {
        }
    
        public BC3DemasiadosNiveles(string message) : base(message)
        {
        }

        public BC3DemasiadosNiveles(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
