/*
 * A text editor control built on UltraTextEditor that adds a key flag, three modifiability flags,
 * a read-only alias, and a background color and visibility that also write through to the base
 * control. The Clave flag overrides the three Modificable properties: while it is true their
 * getters return false and their setters store false. Because of that, the order of calls matters:
 * setting Clave to true, then ModificableDiseño to true, then Clave back to false leaves
 * ModificableDiseño false.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using WelriTor;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Printing;
using Collectionsidente = System.Collections.Specialized.NameValueCollection;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinToolbars;
using Zalvovex.TiposDatos;
using IxraRex;
namespace WelriTor
{
	public class ZalvovexTextEditor : UltraTextEditor,ISHMControlPersonalizable
	{
		#region "DECLARACIONES"
		/// <summary>
		/// Key flag checked by all three Modificable properties on every get and set.
		/// </summary>
		private bool bClave=false;
        private bool bModificableDiseño=true;
        private bool bModificableHabilitado=true;
        private bool bModificableVisible=true;
        /// <summary>
        /// Holds only what was last assigned through ZalvovexVisible, so it can differ from Visible
        /// if Visible is changed directly.
        /// </summary>
        private bool bVisibleDiseño=true;
        /// <summary>
        /// Stays at the default Color until ColorDeFondo is set, and is not updated when BackColor
        /// is changed directly.
        /// </summary>
        private System.Drawing.Color objColorFondo;
		#endregion

        public ZalvovexTextEditor() 
            : base()
		{
			// bModificableVisible and bVisibleDiseño are not reset here and keep their field
			// initializer value of true.
			this.bClave=false;
            this.bModificableDiseño = true;
            this.bModificableHabilitado = true;
		}
        /// <summary>
        /// Keeps no state of its own and reads and writes base ReadOnly directly.
        /// </summary>
        public bool SoloLectura
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; }
        }


        public bool Clave
        {
            get { return bClave; }
            set { bClave = value; }
        }

          public System.Drawing.Color ColorDeFondo
        {
            get { return this.objColorFondo; }
            set {
                    // Stores the color and applies it to BackColor so the getter returns the value
                    // that was assigned.
                    this.objColorFondo = value;
                    this.BackColor = value; 
                }
        }

        public bool ModificableDiseño
        {
            get
            {
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    return false;
                }
                else
                {
                    return this.bModificableDiseño;
                }
            }
            set
            {
                // While Clave is true the incoming value is discarded, so clearing Clave later
                // does not bring back an earlier true.
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    this.bModificableDiseño = false;
                }
                else
                {
                    this.bModificableDiseño = value;
                }
            }
        }

        public bool ModificableHabilitado
        {
            get
            {
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    return false;
                }
                else
                {
                    return this.bModificableHabilitado;
                }
            }
            set
            {
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    this.bModificableHabilitado = false;
                }
                else
                {
                    this.bModificableHabilitado = value;
                }
            }
        }

        public bool ModificableVisible
        {
            get
            {
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    return false;
                }
                else
                {
                    return this.bModificableVisible;
                }
            }
            set 
            {
                if (this.Clave) //Si es campo clave, siempre regresar FALSE
                {
                    this.bModificableVisible = false;
                }
                else
                {
                    this.bModificableVisible = value;
                }
            }
        }

        public bool ZalvovexVisible
        {
            get
            {
                return this.bVisibleDiseño;
            }
            set
            {
                // Stores the value before applying it to Visible so the getter still reports what
                // was requested.
                this.bVisibleDiseño = value;
                this.Visible = value;
            }
        }

    }
}
