/*
 * Plain Exception subclass with the three usual constructors, each passing message and inner
 * exception to the base class unchanged.
 */
using System;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos.Excepciones
{
    public class CicloDescompuestosException : Exception
    {
         public CicloDescompuestosException() { }

        public CicloDescompuestosException(string message) : base(message) { }

        public CicloDescompuestosException(string message, Exception innerException) : base(message, innerException) { }
    }
}
