using System;
using System.Windows.Forms;


namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    /// <summary>
    ///   User control que mostrará o la pantalla del presupuesto o el resto de pantallas.
    ///   Lo utilizamos cuando se muestra una presupuesto en otro lugar, por ejemplo en la Obra que primero se mostraba la invocación 
    ///   de la tarea y al lado el presupuesto con el detalle. Esto ahora lo mostraremos aquí, de forma que estará en el lado 
    ///   izquierdo. De este forma podemos mostrar lo primero que necesitamos y luego todo lo relativo a unidades de obra, partidas,
    ///   certificaciones, etc. No tendría mucho sentido que estuviera en la propia pantalla del presupuesto en sí.
    /// </summary>
    public partial class UserControlSubPantalla : UserControl
    {     
        #region constructores

        public UserControlSubPantalla ()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the lower panel starts hidden. It sets only the
            // split container, so the measurement control's Collapsed flag is left unchanged here.
            objSplitContainerPrimario.Panel2Collapsed = true;
        }

        #endregion constructores


        #region properties

        /// <summary>
        /// Devuelve el control de Presupuesto que está abierto
        /// </summary>
        public UserControlPresupuesto UserControlPresupuesto
        {
            get { return objUserControlPresupuesto; }
        }
                
        /// <summary>
        /// Devuelve el control que contiene las mediciones de las partidas y sus unidades de obra
        /// </summary>
        public UserControlUnidadesDeMedida UserControlUnidadesDeMedida
        {
            get { return objUserControlUnidadesDeMedida; }
        }

        /// <summary>
        /// Devuelve el control de impresion. OJO!!! tiene que obtener el de la pantalla que esta mostrando el presupuesto!!!
        /// </summary>
        public UserControlImprimir ControlImpresion
        {
            // Read from the budget control on every access, so it follows the budget screen shown
            // above.
            get { return objUserControlPresupuesto.ControlImpresion; }
        }

        /// <summary>
        /// Establece si la subparte de la pantalla estará replegada o no
        /// </summary>
        public bool Panel2Collapsed
        {
            set 
            {
                this.objSplitContainerPrimario.Panel2Collapsed = value;
                // Keeps the measurement control's Collapsed flag matching the panel. The getter
                // reads only the split container.
                this.UserControlUnidadesDeMedida.Collapsed = value;
            }
            get { return this.objSplitContainerPrimario.Panel2Collapsed; }
        }
     
        #endregion properties

        #region eventos

        private void objUserControlUnidadesDeMedida_Load(object sender, EventArgs e)
        {
            // The close button is wired only once the measurement control has loaded.
            this.objUserControlUnidadesDeMedida.BotonCerrar.Click += new EventHandler(BotonCerrar_Click);
        }

        private void BotonCerrar_Click(object sender, EventArgs e)
        {
            // Uses the property so the panel and the measurement control's flag change together.
            this.Panel2Collapsed = true;
        }

        #endregion eventos
    }

    /// <summary>
    /// The tab index is set once in the constructor and is read-only afterwards.
    /// </summary>
    public class SubPantallaActivaEventArgs : EventArgs
    {
        /// <summary>
        /// Indice de la pestaña mostrada
        /// </summary>
        private int iIndex;

        public SubPantallaActivaEventArgs(int indice)
        {
            this.iIndex = indice;
        }

        /// <summary>
        /// Indice de la pestaña mostrada
        /// </summary>
        public int Indice
        {
            get { return this.iIndex; }
        }
    }

}
