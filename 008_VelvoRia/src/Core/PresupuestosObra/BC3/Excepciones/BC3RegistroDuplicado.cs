/*
 * Carries no data beyond message and inner exception, which all three constructors hand to
 * BC3Exception; its type alone marks this BC3 failure.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3RegistroDuplicado : BC3Exception        
    {
        public BC3RegistroDuplicado() 
        {
        }
    
        public BC3RegistroDuplicado(string message) : base(message)
        {
        }

        public BC3RegistroDuplicado(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
