using System;

namespace VelvoRia.Core.WorkFlow.TiposResultado
{
    /// <summary>
    /// Clase base de resultados Instancia de GestionComprasCondRecibida
    /// </summary>
    [Serializable]
    public class TipoResultado
    {
        private GestionComprasCondRecibidas gestionComprasCondRecibidas;
        public TipoResultado()
        {
            // Inicializar todos los RES
            this.gestionComprasCondRecibidas = new GestionComprasCondRecibidas();

        }

        /// <summary>
        /// Instancia de GestionComprasCondRecibida
        /// </summary>
        public GestionComprasCondRecibidas GestionComprasCondRecibidas
        {
            get
            {
                return this.gestionComprasCondRecibidas;
            }
            set
            {
                this.gestionComprasCondRecibidas = value;
            }
        }
    }
}
