using System;

namespace VelvoRia.Core.WorkFlow.TiposResultado
{
    /// <summary>
    /// Resultado de la gestión de compras con condiciones recibidas.
    /// </summary>
    [Serializable]
    public class GestionComprasCondRecibidas
    {
        private decimal importe;
        /// <summary>
        /// Constructor por defecto
        /// </summary>
        public GestionComprasCondRecibidas()
        {
            this.importe = 0;
        }

        /// <summary>
        /// Permite setear y obtener el importe
        /// </summary>
        public decimal Importe
        {
            get
            {
                return this.importe;
            }
            set
            {
                this.importe = value;
            }
        }
    }
}
