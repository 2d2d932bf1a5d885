using System;
using System.Windows.Forms;
using System.Drawing;

using IxraRex;
using Imagenes = IxraRex;
using BrariTor.Observer;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace WelriTor
{
	/// <summary>
	/// Funciones
	/// </summary>
	public class Funciones
	{
		#region RecorrerControles
		/// <summary>
		/// Propiedades que te permite Recorrer todos los controles de un formulario, para retocarlos
		/// en ejecución
		/// </summary>
		/// <param name="objParControl">Formulario o Control de partida</param>
		public static void RecorrerControles(Control objParControl)
		{
			//VER SI EL OBJETO ES UN FORMULARIO
			if (objParControl is Form)
			{
				((Form)objParControl).BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
			}

			//RECORRER LOS CONTROLES DEL OBJETO
			foreach (Control objControl in objParControl.Controls)
			{
				//MIRO SI EL BOTON ES UN SHMBUTTON
				if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexButton"))
				{
					// The image is chosen by the prefix of the control's Name, so a designer name
					// such as objZalvovexButtonBusquedaCliente still gets the search image. Branch
					// order matters when one prefix starts another; the first match wins.
					if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonBusqueda"))
					{
						((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
					}
					else if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonConfirmar"))
					{
						((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
					}
					else if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonEliminar"))
					{
						((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonEliminar();
					}
					else if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonRefrescar"))
					{
						((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
					}
                    else if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonNuevoRegistro"))
					{
						((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonInsertarRegistro();
					}

                    else if (((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonNuevaLinea") || ((ZalvovexButton)objControl).Name.StartsWith("objZalvovexButtonInsertar"))
                    {
                        ((ZalvovexButton)objControl).Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
                    }

					//CAMBIO EL COLOR DE LOS BOTONES
					((ZalvovexButton)objControl).Appearance.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
				}

				//MIRO SI EL BOTON ES UN SHMCHECKEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexCheckEditor"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMCOLORPICKER
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexColorPicker"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMCOMBOEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexComboEditor"))
				{
					//CAMBIO DEL COMBO A LIST OBLIGATORIO
					((ZalvovexComboEditor)objControl).DropDownStyle = DropDownStyle.DropDownList;
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexComboEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexComboEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMCURRENCYEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexCurrencyEditor"))
				{
					((ZalvovexCurrencyEditor)objControl).AutoSize = false;
					((ZalvovexCurrencyEditor)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexCurrencyEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexCurrencyEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMDATETIMEEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexDateTimeEditor"))
				{
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexDateTimeEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexDateTimeEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMEXPLORERBAR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexExplorerBar"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMFONTNAMEEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexFontNameEditor"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMGROUPBOX
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexGroupBox"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMLABEL
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexLabel"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMLISTBOX
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexListBox"))
				{
					((ZalvovexListBox)objControl).BorderStyle = BorderStyle.FixedSingle;
				}

				//MIRO SI EL BOTON ES UN SHMMASKEDEDIT
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexMaskedEdit"))
				{
					((ZalvovexMaskedEdit)objControl).AutoSize = false;
					((ZalvovexMaskedEdit)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexMaskedEdit)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexMaskedEdit)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMNUMERICEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexNumericEditor"))
				{
					((ZalvovexNumericEditor)objControl).AutoSize = false;
					((ZalvovexNumericEditor)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexNumericEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexNumericEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
					((ZalvovexNumericEditor)objControl).Nullable = true;
				}

				//MIRO SI EL BOTON ES UN SHMOPTIONSET
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexOptionSet"))
				{
					((ZalvovexOptionSet)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexOptionSet)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMPANEL
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexPanel"))
				{
					((ZalvovexPanel)objControl).BorderStyle = BorderStyle.FixedSingle;
					// Only panels, status-bar containers, group boxes and tab pages are walked
					// into, so children of any other container keep their designer look.
					Funciones.RecorrerControles(objControl);
				}

				//MIRO SI EL BOTON ES UN SHMSTATUSBAR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexStatusBar"))
				{
					// A status bar holds its embedded controls in its panels rather than in
					// Controls, so they are reached through RecorrerPaneles.
					Funciones.RecorrerPaneles(((ZalvovexStatusBar)objControl).Panels);
				}

				//MIRO SI EL BOTON ES UN SHMTABCONTROL
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexTabControl"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMTEXTEDITOR
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexTextEditor"))
				{
					((ZalvovexTextEditor)objControl).AutoSize = false;
					((ZalvovexTextEditor)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
					//CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
					((ZalvovexTextEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
					((ZalvovexTextEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240,240,240);
				}

				//MIRO SI EL BOTON ES UN SHMULTRAPICTUREBOX
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexUltraPictureBox"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMULTRATREE
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexUltraTree"))
				{
				}

				//MIRO SI EL BOTON ES UN SHMWINGRID
				else if (objControl.GetType().ToString().Equals("WelriTor.ZalvovexWinGrid"))
				{
					((ZalvovexWinGrid)objControl).SupportThemes = false;
				}

				//MIRO SI EL BOTON ES UN Panel
				else if (objControl.GetType().ToString().Equals("System.Windows.Forms.Panel"))
				{
					// A plain Panel is walked here, and RecorrerControlesWinForms also matches it
					// exactly at the Panel check, where it sets the background and walks it again.
					Funciones.RecorrerControles(objControl);
				}

                // Runs for every child, including those already handled by a Zalvovex branch above.
                // The checks in RecorrerControlesWinForms compare exact types, so a Zalvovex
                // subclass never matches them and its branch is the only styling it gets.
                RecorrerControlesWinForms(objControl);
			}
		}
		#endregion
		
		#region RecorrerControlesWinForms
        /// <summary>
        /// Styles plain WinForms and stock Infragistics controls the same way the Zalvovex versions
        /// are styled. Each check is a separate "if", but with exact type tests at most one of them
        /// can match a given control.
        /// </summary>
        private static void RecorrerControlesWinForms(Object objControl)
        {
            // The test is GetType() == typeof(...) rather than "is", so only the stock
            // Infragistics or WinForms class matches here. Derived controls are styled by the
            // Zalvovex branches in RecorrerControles, or left untouched.
            if (objControl.GetType() == typeof(UltraComboEditor))
            {
                ((UltraComboEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
                ((UltraComboEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }
            if (objControl.GetType() == typeof(UltraDateTimeEditor))
            {
                ((UltraDateTimeEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
                ((UltraDateTimeEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }

            if (objControl.GetType() == typeof(ListBox))
            {
                ((ListBox)objControl).BorderStyle = BorderStyle.FixedSingle;
            }

            if (objControl.GetType() == typeof(UltraMaskedEdit))
            {
                ((UltraMaskedEdit)objControl).AutoSize = false;
                ((UltraMaskedEdit)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                ((UltraMaskedEdit)objControl).Appearance.ForeColorDisabled = Color.Black;
                ((UltraMaskedEdit)objControl).Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }

            if (objControl.GetType() == typeof(UltraNumericEditor))
            {
                ((UltraNumericEditor)objControl).AutoSize = false;
                ((UltraNumericEditor)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                //CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
                ((UltraNumericEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
                ((UltraNumericEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
                ((UltraNumericEditor)objControl).Nullable = true;
            }

            if (objControl.GetType() == typeof(UltraTextEditor))
            {
                ((UltraTextEditor)objControl).AutoSize = false;
                ((UltraTextEditor)objControl).DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
                //CAMBIO EL COLOR DEL LETRERO DE ETIQUETAS
                ((UltraTextEditor)objControl).Appearance.ForeColorDisabled = Color.Black;
                ((UltraTextEditor)objControl).Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }

            // Panel, GroupBox and the tab pages get the screen background before their children
            // are walked, so nested containers are coloured top-down.
            if (objControl.GetType() == typeof(Panel))
            {
                Panel objPanel = (Panel)objControl;
                objPanel.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
                RecorrerControles(objPanel);
            }

            if (objControl.GetType() == typeof(GroupBox))
            {
                GroupBox objGroupBox = (GroupBox)objControl;
                objGroupBox.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
                RecorrerControles(objGroupBox);
            }

            if (objControl.GetType() == typeof(TabControl))
            {
                TabControl objTab = (TabControl)objControl;
                // TabPages are iterated by index and each page is recoloured and walked. A
                // TabControl with no pages does nothing.
                for (int i = 0; i < objTab.TabPages.Count; i++)
                {
                    objTab.TabPages[i].BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
                    RecorrerControles(objTab.TabPages[i]);
                }
            }

            if (objControl.GetType() == typeof(Button))
            {
                Button objButton = (Button)objControl;
                objButton.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
            }

            if (objControl.GetType() == typeof(UltraGroupBox))
            {
                UltraGroupBox objUltraGroupBox = (UltraGroupBox)objControl;
                objUltraGroupBox.Appearance.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
                RecorrerControles(objUltraGroupBox);
            }

            if (objControl.GetType() == typeof(UltraButton))
            {
                UltraButton objButton = (UltraButton)objControl;
                objButton.Appearance.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
            }

            if (objControl.GetType() == typeof(UltraOptionSet))
            {
                UltraOptionSet objOption = (UltraOptionSet)objControl;
                objOption.Appearance.BackColor = Imagenes.Imagenes.GetColorFondoPantalla();
            }
        }
		#endregion

        #region Paneles
        /// <summary>
		/// Recorre los paneles de un StatusBar para darle color
		/// </summary>
        private static void RecorrerPaneles(UltraStatusPanelsCollection objUltraStatusPanelsCollection)
        {
            foreach (UltraStatusPanel objUltraStatusPanel in objUltraStatusPanelsCollection)
            {
                // Only ControlContainer panels can host a Control, and that Control may still be
                // unset, so both checks are needed before recursing.
                if (objUltraStatusPanel.Style.Equals(PanelStyle.ControlContainer))
                {
                    if (objUltraStatusPanel.Control != null)
                    {
                        // The hosted control is treated as a starting point of its own. If it is a
                        // Form it also gets the screen background.
                        Funciones.RecorrerControles(objUltraStatusPanel.Control);
                    }
                }
            }
        }
        #endregion
    }

	#region ZalvovexWinChart
	/// <summary>
	/// ZalvovexWinChart
	/// </summary>
	public class ZalvovexWinChart : UltraChart, System.ICloneable
	{
		/// <summary>
		/// ColorDeFondo keeps its own copy of the colour. Setting BackColor directly does not
		/// update it.
		/// </summary>
		private Color objColorFondo;
		/// <summary>
		/// Starts true so ZalvovexVisible reports visible before anyone assigns it.
		/// </summary>
		private bool bVisibleDiseño = true;
		private bool bSoloLectura;
		private bool bModificableDiseño;
		private bool bModificableHabilitado;
		private object objZalvovexChartClass;

		/// <summary>
		/// Constructor de ZalvovexWinChart
		/// </summary>
		public ZalvovexWinChart()
		{
			// The constructor sets the same defaults as the field initialisers. SoloLectura starts
			// false and both modifiability flags start true.
			bModificableDiseño = true;
			bModificableHabilitado = true;
			bSoloLectura = false;
			objZalvovexChartClass = null;
		}

		/// <summary>
		/// Especifica si el control se puede modificar en tiempo de ejecución
		/// </summary>
		public bool SoloLectura
		{
			get
			{
				return this.bSoloLectura;
			}

			set
			{
				bSoloLectura = value;
			}
		}

		/// <summary>
		/// Especifica el color de concepto en tiempo de ejecución
		/// </summary>
		public Color ColorDeFondo
		{
			get
			{
				return this.objColorFondo;
			}

			set
			{
				this.objColorFondo = value;
				// The chart's real background is changed together with the stored value, so the
				// two match only when the colour is set through this property.
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Especifica si el control es visible o no en tiempo de diseño
		/// </summary>
		public bool ZalvovexVisible
		{
			get
			{
				return this.bVisibleDiseño;
			}

			set
			{
				this.bVisibleDiseño = value;
				// ZalvovexVisible writes Visible as well. Reading it returns the last assigned
				// value, not the control's current Visible state.
				base.Visible = value;
			}
		}

		/// <summary>
		/// Especifica la clase del nivel lógico asociado al control
		/// </summary>
		public object ObjZalvovexChartClass
		{
			get
			{
				return this.objZalvovexChartClass;
			}

			set
			{
				this.objZalvovexChartClass = value;
			}
		}
		#region Métodos Generados por Visual C#

        public object Clone()
        {
            throw (new Exception("The method or operation is not implemented."));
        }
        #endregion
	}
	#endregion
    #region "Control de formatted link label"
    /// <summary>
    /// ZalvovexUltraFormattedTextEditor
    /// </summary>
    public class ZalvovexUltraFormattedTextEditor : UltraFormattedTextEditor, ISHMControlPersonalizable
    {
        private Color objColorFondo = new Color();
        private bool bSoloLectura;
        private bool bModificableDiseño = true;
        private bool bModificableHabilitado = true;
        private bool bModificableVisible = true;
        private bool bVisibleDiseño = true;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ZalvovexUltraFormattedTextEditor()
        {
            // Repeats the field initialisers, so a new editor starts editable and modifiable, not
            // read-only.
            bModificableDiseño = true;
            bModificableHabilitado = true;
            bModificableVisible = true;
            bSoloLectura = false;
        }
        #endregion

        #region ISHMControlPersonalizable Members

        #region SoloLectura
        /// <summary>
        /// SoloLectura
        /// </summary>
        public bool SoloLectura
        {
            get
            {
                return bSoloLectura;
            }
            set
            {
                bSoloLectura = value;
            }
        }
        #endregion

        #region Clave
        /// <summary>
        /// Clave
        /// </summary>
        public bool Clave
        {
            get
            {
                // Clave is fixed at false, and its setter ignores the value. That makes the Clave
                // branches in ModificableHabilitado and ModificableVisible unreachable in this
                // class.
                return false;
            }
            set
            {
            }
        }
        #endregion

        #region ColorDeFondo
        /// <summary>
        /// ColorDeFondo
        /// </summary>
        public Color ColorDeFondo
        {
            get
            {
                return objColorFondo;
            }
            set
            {
                objColorFondo = value;
                this.BackColor = value;
            }
        }
        #endregion

        #region ModificableDiseño
        /// <summary>
        /// ModificableDiseño
        /// </summary>
        public bool ModificableDiseño
        {
            get
            {
                return bModificableDiseño;
            }
            set
            {
                bModificableDiseño = value;
            }
        }
        #endregion

        #region ModificableHabilitado
        /// <summary>
        /// ModificableHabilitado
        /// </summary>
        public bool ModificableHabilitado
        {
            get
            {
                // When Clave is true the control is never reported as editable, whatever was
                // stored.
                if (Clave)
                {
                    return false;
                }
                else
                {
                    return bModificableHabilitado;
                }
            }
            set
            {
                // With Clave set, the stored flag is forced to false, so clearing Clave later does
                // not restore an earlier true.
                if (Clave)
                {
                    bModificableHabilitado = false;
                }
                else
                {
                    bModificableHabilitado = value;
                }
            }
        }
        #endregion

        #region ModificableVisible
        /// <summary>
        /// ModificableVisible
        /// </summary>
        public bool ModificableVisible
        {
            get
            {
                if (Clave)
                {
                    return false;
                }
                else
                {
                    return bModificableVisible;
                }
            }
            set
            {
                // Same rule as ModificableHabilitado: Clave forces the stored value to false.
                if (Clave)
                {
                    bModificableVisible = false;
                }
                else
                {
                    bModificableVisible = value;
                }
            }
        }
        #endregion

        #region ZalvovexVisible
        /// <summary>
        /// ZalvovexVisible
        /// </summary>
        public bool ZalvovexVisible
        {
            get
            {
                return bVisibleDiseño;
            }
            set
            {
                bVisibleDiseño = value;
                // Also sets the editor's own Visible, so the stored value and the actual
                // visibility change together.
                base.Visible = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion

    #region "Control de toolbars"
    /// <summary>
    /// ZalvovexUltraToolbarsManager
    /// </summary>
    public class ZalvovexUltraToolbarsManager : UltraToolbarsManager, ISHMControlPersonalizable
    {
        private Color objColorFondo = new Color();
        private bool bSoloLectura;
        private bool bModificableDiseño = true;
        private bool bModificableHabilitado = true;
        private bool bModificableVisible = true;
        private bool bVisibleDiseño = true;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ZalvovexUltraToolbarsManager()
        {
            // Same defaults as the field initialisers: modifiable and enabled, not read-only.
            bModificableDiseño = true;
            bModificableHabilitado = true;
            bModificableVisible = true;
            bSoloLectura = false;
        }
        #endregion

        #region ISHMControlPersonalizable Members

        #region SoloLectura
        /// <summary>
        /// SoloLectura
        /// </summary>
        public bool SoloLectura
        {
            get
            {
                return bSoloLectura;
            }
            set
            {
                bSoloLectura = value;
            }
        }
        #endregion

        #region Clave
        /// <summary>
        /// Clave
        /// </summary>
        public bool Clave
        {
            get
            {
                // Clave is fixed at false here as well, so the Clave checks below always take the
                // else branch.
                return false;
            }
            set
            {
            }
        }
        #endregion

        #region ColorDeFondo
        /// <summary>
        /// ColorDeFondo
        /// </summary>
        public Color ColorDeFondo
        {
            get
            {
                return objColorFondo;
            }
            set
            {
                // Unlike the formatted-text editor, this ColorDeFondo only stores the colour.
                // Nothing on the toolbars manager is repainted.
                objColorFondo = value;
            }
        }
        #endregion

        #region ModificableDiseño
        /// <summary>
        /// ModificableDiseño
        /// </summary>
        public bool ModificableDiseño
        {
            get
            {
                return bModificableDiseño;
            }
            set
            {
                bModificableDiseño = value;
            }
        }
        #endregion

        #region ModificableHabilitado
        /// <summary>
        /// ModificableHabilitado
        /// </summary>
        public bool ModificableHabilitado
        {
            get
            {
                if (Clave)
                {
                    return false;
                }
                else
                {
                    return bModificableHabilitado;
                }
            }
            set
            {
                if (Clave)
                {
                    bModificableHabilitado = false;
                }
                else
                {
                    bModificableHabilitado = value;
                }
            }
        }
        #endregion

        #region ModificableVisible
        /// <summary>
        /// ModificableVisible
        /// </summary>
        public bool ModificableVisible
        {
            get
            {
                if (Clave)
                {
                    return false;
                }
                else
                {
                    return bModificableVisible;
                }
            }
            set
            {
                if (Clave)
                {
                    bModificableVisible = false;
                }
                else
                {
                    bModificableVisible = value;
                }
            }
        }
        #endregion

        #region ZalvovexVisible
        /// <summary>
        /// ZalvovexVisible
        /// </summary>
        public bool ZalvovexVisible
        {
            get
            {
                return bVisibleDiseño;
            }
            set
            {
                bVisibleDiseño = value;
                // The toolbars manager's Visible is assigned along with the stored flag.
                base.Visible = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion

    #region "Control de progressbar"
    /// <summary>
    /// ZalvovexProgressBar
    /// </summary>
    public class ZalvovexProgressBar : UltraProgressBar, IObserverProgressBar
    {
        #region Métodos Públicos

        /// <summary>
        /// These delegate types exist only so that notifyTexto and notifyProgreso can be passed to
        /// Invoke.
        /// </summary>
        delegate void SetTextDelegate(string texto);

        delegate void SetValueDelegate(int value);

        /// <summary>
        /// Progress can be reported from a worker thread. InvokeRequired marshals the call back
        /// onto the UI thread before Value is set.
        /// </summary>
        public void notifyProgreso(int progress)
        {
            if (this.InvokeRequired)
            {
                SetValueDelegate d = new SetValueDelegate(notifyProgreso);
                // Invoke blocks the worker until the UI thread has applied the value. The value is
                // still limited to the bar's Minimum and Maximum range.
                Invoke(d, new object[] { progress });
            }
            else
            {
                // Runs only on the thread that owns the control handle.
                this.Value = progress;
            }
        }

        /// <summary>
        /// Same marshalling as notifyProgreso, so status text can be sent from any thread.
        /// </summary>
        public void notifyTexto(string texto)
        {
            if (this.InvokeRequired)
            {
                SetTextDelegate d = new SetTextDelegate(notifyTexto);
                // Re-enters notifyTexto on the UI thread, where InvokeRequired is false and the
                // text is assigned.
                Invoke(d, new object[] { texto });
            }
            else
            {
                this.Text = texto;
            }
        }
        #endregion
    }
    #endregion
}
