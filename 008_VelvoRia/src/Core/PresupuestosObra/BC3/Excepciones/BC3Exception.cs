/*
 * Common base for the BC3 exceptions, adding no members; its three constructors just forward
 * message and inner exception to Exception.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3Exception : Exception 
    {
        public BC3Exception() 
        {
        }
    
        public BC3Exception(string message) : base(message)
        {
        }

        public BC3Exception(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
