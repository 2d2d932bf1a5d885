/*
 * Another member-less BC3Exception subtype; its three constructors forward message and inner
 * exception to the base unchanged, letting callers single out this case.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3ErrorDeLectura : BC3Exception 
    {
        public BC3ErrorDeLectura() 
        {
        }
    
        public BC3ErrorDeLectura(string message) : base(message)
        {
        }

        public BC3ErrorDeLectura(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
