/*
 * A BC3Exception subtype with no state of its own; catching BC3Exception also catches it, while a
 * specific handler can target it.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3RaizDuplicada : BC3Exception
    {
        public BC3RaizDuplicada() 
        {
        }
    
        public BC3RaizDuplicada(string message) : base(message)
        {
        }

        public BC3RaizDuplicada(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
