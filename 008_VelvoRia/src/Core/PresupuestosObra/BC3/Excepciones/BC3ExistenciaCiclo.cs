/*
 * Distinguishes one more BC3 failure by type alone, forwarding every constructor argument to
 * BC3Exception so general BC3 handlers still catch it.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.BC3.Excepciones
{
    public class BC3ExistenciaCiclo : BC3Exception         
    {
        public BC3ExistenciaCiclo() 
        {
        }
    
        public BC3ExistenciaCiclo(string message) : base(message)
        {
        }

        public BC3ExistenciaCiclo(string message, Exception innerException) : base(message, innerException) 
        {
        }

    }
}
