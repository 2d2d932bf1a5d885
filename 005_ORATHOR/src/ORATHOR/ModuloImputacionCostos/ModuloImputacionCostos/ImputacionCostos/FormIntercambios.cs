/*
 * A Windows Forms screen titled "Intercambios" whose layout is built entirely in
 * InitializeComponent: a row of action and record-navigation buttons, a header panel with a
 * counter field and a date, a secondary panel with subcontractor, manager, order, phase, zone and
 * plot fields, a lines grid and a check box. The constructor builds the controls, then runs
 * InicializarForm, then hands the whole form to Regionalizar.recorrerControles with the screen
 * code and the user's Idioma, and finally tags the title with a ScreenId. The two "B" search
 * buttons and the form's Closed event are the only events wired here. Closing the form passes the
 * form's Name to the communication layer's LiberarReferencia.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using Zalvovex.WinForms.Util;

#pragma warning disable 1591

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos
{
	public class FormIntercambios : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
        #region Orathor core
        private VelvoRia.Core.ICore coreFactory;
        #endregion;


        #region Componentes del formulario

        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorUltimoPrecioCompra;
		internal WelriTor.ZalvovexButton objZalvovexButton_NuevoRegistro;
		internal WelriTor.ZalvovexLabel objZalvovexLabel_de;
		internal WelriTor.ZalvovexButton objZalvovexButton_NuevaLinea;
		internal WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		internal WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		internal WelriTor.ZalvovexButton objZalvovexButton_Eliminar;
		internal WelriTor.ZalvovexButton objZalvovexButton_Ultimo;
		internal WelriTor.ZalvovexButton objZalvovexButton_Adelante;
		internal WelriTor.ZalvovexButton objZalvovexButton_Atras;
		internal WelriTor.ZalvovexButton objZalvovexButton_Primero;
        internal WelriTor.ZalvovexLabel objZalvovexLabel_NumeroRegistro;
		internal WelriTor.ZalvovexTextEditor objZalvovexTextEditor_NumeroRegistro;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaContador;
        private WelriTor.ZalvovexLabel objZalvovexLabelContador;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorContador;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridLineas;
        private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
        private WelriTor.ZalvovexPanel objZalvovexPanelSecundario;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaSubcontratista;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionSubcontratista;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoSubcontratista;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorParcela;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorZona;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFase;
        private WelriTor.ZalvovexLabel objZalvovexLabelSubcontratista;
        private WelriTor.ZalvovexLabel objZalvovexLabelParcela;
        private WelriTor.ZalvovexLabel objZalvovexLabelEncargado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEncargado;
        private WelriTor.ZalvovexLabel objZalvovexLabelSuPedido;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSuPedido;
        private WelriTor.ZalvovexLabel objZalvovexLabelFase;
        private WelriTor.ZalvovexLabel objZalvovexLabelZona;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
    
        #endregion

        #region Constructores
        


        public FormIntercambios()
		{
           

            // Must run first, because every later step reads or changes controls that only exist
            // after this call.
            InitializeComponent();

            InicializarForm();

            // The screen code here must stay equal to the one built in setScreenId, or the two
            // will refer to different screens.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700147", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            // Runs last, so the suffix is appended to whatever title the earlier steps leave.
            this.setScreenId();
		}

		#endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose, not on finalization. components is
			// never assigned in InitializeComponent and stays null, so this check is what keeps
			// the call from throwing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Definición componentes y gestión de eventos
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// The editors and grid get BeginInit and the panels and form get SuspendLayout before
		/// their properties are set, with EndInit and ResumeLayout afterwards. This lets their
		/// settings apply as one batch, so new property blocks belong between those calls.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objZalvovexCheckEditorUltimoPrecioCompra = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexWinGridLineas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_NuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_de = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_NuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Eliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Ultimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Adelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Atras = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Primero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_NumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_NumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaContador = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelContador = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorContador = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexPanelSecundario = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonBusquedaSubcontratista = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionSubcontratista = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoSubcontratista = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorParcela = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFase = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelSubcontratista = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelParcela = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEncargado = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEncargado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelSuPedido = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSuPedido = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFase = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridLineas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NumeroRegistro)).BeginInit();
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            this.objZalvovexPanelSecundario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubcontratista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSubcontratista)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEncargado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSuPedido)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexCheckEditorUltimoPrecioCompra
            // 
            this.objZalvovexCheckEditorUltimoPrecioCompra.Clave = false;
            this.objZalvovexCheckEditorUltimoPrecioCompra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorUltimoPrecioCompra.Location = new System.Drawing.Point(376, 52);
            this.objZalvovexCheckEditorUltimoPrecioCompra.ModificableDiseño = true;
            this.objZalvovexCheckEditorUltimoPrecioCompra.ModificableHabilitado = true;
            this.objZalvovexCheckEditorUltimoPrecioCompra.ModificableVisible = true;
            this.objZalvovexCheckEditorUltimoPrecioCompra.Name = "objZalvovexCheckEditorUltimoPrecioCompra";
            this.objZalvovexCheckEditorUltimoPrecioCompra.Size = new System.Drawing.Size(158, 20);
            this.objZalvovexCheckEditorUltimoPrecioCompra.SoloLectura = false;
            this.objZalvovexCheckEditorUltimoPrecioCompra.TabIndex = 0;
            this.objZalvovexCheckEditorUltimoPrecioCompra.Text = "Ultimo precio compra (S/N)";
            // 
            // objZalvovexWinGridLineas
            // 
            this.objZalvovexWinGridLineas.Clave = false;
            this.objZalvovexWinGridLineas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridLineas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridLineas.Location = new System.Drawing.Point(8, 220);
            this.objZalvovexWinGridLineas.ModificableDiseño = true;
            this.objZalvovexWinGridLineas.ModificableHabilitado = true;
            this.objZalvovexWinGridLineas.ModificableVisible = false;
            this.objZalvovexWinGridLineas.Name = "objZalvovexWinGridLineas";
            this.objZalvovexWinGridLineas.Size = new System.Drawing.Size(744, 419);
            this.objZalvovexWinGridLineas.SoloLectura = false;
            this.objZalvovexWinGridLineas.TabIndex = 26;
            this.objZalvovexWinGridLineas.Text = "Artículos";
            this.objZalvovexWinGridLineas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButton_NuevoRegistro
            // 
            this.objZalvovexButton_NuevoRegistro.Clave = false;
            this.objZalvovexButton_NuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_NuevoRegistro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_NuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButton_NuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButton_NuevoRegistro.ModificableVisible = true;
            this.objZalvovexButton_NuevoRegistro.Name = "objZalvovexButton_NuevoRegistro";
            this.objZalvovexButton_NuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButton_NuevoRegistro.SoloLectura = false;
            this.objZalvovexButton_NuevoRegistro.TabIndex = 30;
            this.objZalvovexButton_NuevoRegistro.Text = "Nuevo Registro";
            // 
            // objZalvovexLabel_de
            // 
            appearance5.TextHAlignAsString = "Left";
            this.objZalvovexLabel_de.Appearance = appearance5;
            this.objZalvovexLabel_de.Clave = false;
            this.objZalvovexLabel_de.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_de.Location = new System.Drawing.Point(568, 12);
            this.objZalvovexLabel_de.ModificableDiseño = true;
            this.objZalvovexLabel_de.ModificableHabilitado = true;
            this.objZalvovexLabel_de.ModificableVisible = true;
            this.objZalvovexLabel_de.Name = "objZalvovexLabel_de";
            this.objZalvovexLabel_de.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabel_de.SoloLectura = false;
            this.objZalvovexLabel_de.TabIndex = 38;
            this.objZalvovexLabel_de.Text = "de";
            // 
            // objZalvovexButton_NuevaLinea
            // 
            this.objZalvovexButton_NuevaLinea.Clave = false;
            this.objZalvovexButton_NuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_NuevaLinea.Location = new System.Drawing.Point(120, 8);
            this.objZalvovexButton_NuevaLinea.ModificableDiseño = true;
            this.objZalvovexButton_NuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButton_NuevaLinea.ModificableVisible = true;
            this.objZalvovexButton_NuevaLinea.Name = "objZalvovexButton_NuevaLinea";
            this.objZalvovexButton_NuevaLinea.Size = new System.Drawing.Size(94, 23);
            this.objZalvovexButton_NuevaLinea.SoloLectura = false;
            this.objZalvovexButton_NuevaLinea.TabIndex = 31;
            this.objZalvovexButton_NuevaLinea.Text = "Nueva Linea";
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(384, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 34;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(296, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 33;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            // 
            // objZalvovexButton_Eliminar
            // 
            this.objZalvovexButton_Eliminar.Clave = false;
            this.objZalvovexButton_Eliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Eliminar.Location = new System.Drawing.Point(216, 8);
            this.objZalvovexButton_Eliminar.ModificableDiseño = true;
            this.objZalvovexButton_Eliminar.ModificableHabilitado = true;
            this.objZalvovexButton_Eliminar.ModificableVisible = true;
            this.objZalvovexButton_Eliminar.Name = "objZalvovexButton_Eliminar";
            this.objZalvovexButton_Eliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButton_Eliminar.SoloLectura = false;
            this.objZalvovexButton_Eliminar.TabIndex = 32;
            this.objZalvovexButton_Eliminar.Text = "Eliminar";
            // 
            // objZalvovexButton_Ultimo
            // 
            this.objZalvovexButton_Ultimo.Clave = false;
            this.objZalvovexButton_Ultimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Ultimo.Location = new System.Drawing.Point(648, 8);
            this.objZalvovexButton_Ultimo.ModificableDiseño = true;
            this.objZalvovexButton_Ultimo.ModificableHabilitado = true;
            this.objZalvovexButton_Ultimo.ModificableVisible = true;
            this.objZalvovexButton_Ultimo.Name = "objZalvovexButton_Ultimo";
            this.objZalvovexButton_Ultimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButton_Ultimo.SoloLectura = false;
            this.objZalvovexButton_Ultimo.TabIndex = 41;
            this.objZalvovexButton_Ultimo.Text = ">>";
            // 
            // objZalvovexButton_Adelante
            // 
            this.objZalvovexButton_Adelante.Clave = false;
            this.objZalvovexButton_Adelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Adelante.Location = new System.Drawing.Point(624, 8);
            this.objZalvovexButton_Adelante.ModificableDiseño = true;
            this.objZalvovexButton_Adelante.ModificableHabilitado = true;
            this.objZalvovexButton_Adelante.ModificableVisible = true;
            this.objZalvovexButton_Adelante.Name = "objZalvovexButton_Adelante";
            this.objZalvovexButton_Adelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButton_Adelante.SoloLectura = false;
            this.objZalvovexButton_Adelante.TabIndex = 40;
            this.objZalvovexButton_Adelante.Text = ">";
            // 
            // objZalvovexButton_Atras
            // 
            this.objZalvovexButton_Atras.Clave = false;
            this.objZalvovexButton_Atras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Atras.Location = new System.Drawing.Point(504, 8);
            this.objZalvovexButton_Atras.ModificableDiseño = true;
            this.objZalvovexButton_Atras.ModificableHabilitado = true;
            this.objZalvovexButton_Atras.ModificableVisible = true;
            this.objZalvovexButton_Atras.Name = "objZalvovexButton_Atras";
            this.objZalvovexButton_Atras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButton_Atras.SoloLectura = false;
            this.objZalvovexButton_Atras.TabIndex = 36;
            this.objZalvovexButton_Atras.Text = "<";
            // 
            // objZalvovexButton_Primero
            // 
            this.objZalvovexButton_Primero.Clave = false;
            this.objZalvovexButton_Primero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Primero.Location = new System.Drawing.Point(472, 8);
            this.objZalvovexButton_Primero.ModificableDiseño = true;
            this.objZalvovexButton_Primero.ModificableHabilitado = true;
            this.objZalvovexButton_Primero.ModificableVisible = true;
            this.objZalvovexButton_Primero.Name = "objZalvovexButton_Primero";
            this.objZalvovexButton_Primero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButton_Primero.SoloLectura = false;
            this.objZalvovexButton_Primero.TabIndex = 35;
            this.objZalvovexButton_Primero.Text = "<<";
            // 
            // objZalvovexLabel_NumeroRegistro
            // 
            appearance7.TextHAlignAsString = "Left";
            this.objZalvovexLabel_NumeroRegistro.Appearance = appearance7;
            this.objZalvovexLabel_NumeroRegistro.Clave = false;
            this.objZalvovexLabel_NumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_NumeroRegistro.Location = new System.Drawing.Point(600, 12);
            this.objZalvovexLabel_NumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabel_NumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabel_NumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabel_NumeroRegistro.Name = "objZalvovexLabel_NumeroRegistro";
            this.objZalvovexLabel_NumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabel_NumeroRegistro.SoloLectura = false;
            this.objZalvovexLabel_NumeroRegistro.TabIndex = 39;
            // 
            // objZalvovexTextEditor_NumeroRegistro
            // 
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            this.objZalvovexTextEditor_NumeroRegistro.Appearance = appearance1;
            this.objZalvovexTextEditor_NumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditor_NumeroRegistro.Clave = false;
            this.objZalvovexTextEditor_NumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditor_NumeroRegistro.Location = new System.Drawing.Point(528, 9);
            this.objZalvovexTextEditor_NumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditor_NumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditor_NumeroRegistro.Name = "objZalvovexTextEditor_NumeroRegistro";
            this.objZalvovexTextEditor_NumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditor_NumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditor_NumeroRegistro.TabIndex = 37;
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaContador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelContador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorContador);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 39);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(360, 41);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 42;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(199, 12);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(36, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 18;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexButtonBusquedaContador
            // 
            this.objZalvovexButtonBusquedaContador.Clave = false;
            this.objZalvovexButtonBusquedaContador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaContador.Location = new System.Drawing.Point(153, 9);
            this.objZalvovexButtonBusquedaContador.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaContador.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaContador.ModificableVisible = true;
            this.objZalvovexButtonBusquedaContador.Name = "objZalvovexButtonBusquedaContador";
            this.objZalvovexButtonBusquedaContador.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBusquedaContador.SoloLectura = false;
            this.objZalvovexButtonBusquedaContador.TabIndex = 16;
            this.objZalvovexButtonBusquedaContador.Text = "B";
            this.objZalvovexButtonBusquedaContador.Click += new System.EventHandler(this.objZalvovexButtonBusquedaContador_Click);
            // 
            // objZalvovexLabelContador
            // 
            this.objZalvovexLabelContador.Clave = false;
            this.objZalvovexLabelContador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContador.Location = new System.Drawing.Point(9, 12);
            this.objZalvovexLabelContador.ModificableDiseño = true;
            this.objZalvovexLabelContador.ModificableHabilitado = true;
            this.objZalvovexLabelContador.ModificableVisible = true;
            this.objZalvovexLabelContador.Name = "objZalvovexLabelContador";
            this.objZalvovexLabelContador.Size = new System.Drawing.Size(52, 16);
            this.objZalvovexLabelContador.SoloLectura = false;
            this.objZalvovexLabelContador.TabIndex = 15;
            this.objZalvovexLabelContador.Text = "Contador";
            // 
            // objZalvovexTextEditorContador
            // 
            this.objZalvovexTextEditorContador.AutoSize = false;
            this.objZalvovexTextEditorContador.Clave = false;
            this.objZalvovexTextEditorContador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorContador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorContador.Location = new System.Drawing.Point(64, 10);
            this.objZalvovexTextEditorContador.ModificableDiseño = true;
            this.objZalvovexTextEditorContador.ModificableHabilitado = true;
            this.objZalvovexTextEditorContador.ModificableVisible = false;
            this.objZalvovexTextEditorContador.Name = "objZalvovexTextEditorContador";
            this.objZalvovexTextEditorContador.Size = new System.Drawing.Size(85, 20);
            this.objZalvovexTextEditorContador.SoloLectura = false;
            this.objZalvovexTextEditorContador.TabIndex = 14;
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(243, 10);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(105, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 40;
            // 
            // objZalvovexPanelSecundario
            // 
            this.objZalvovexPanelSecundario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelSecundario.Clave = false;
            this.objZalvovexPanelSecundario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexButtonBusquedaSubcontratista);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorDescripcionSubcontratista);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorCodigoSubcontratista);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorParcela);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorZona);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorFase);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelSubcontratista);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelParcela);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelEncargado);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorEncargado);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelSuPedido);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexTextEditorSuPedido);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelFase);
            this.objZalvovexPanelSecundario.Controls.Add(this.objZalvovexLabelZona);
            this.objZalvovexPanelSecundario.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexPanelSecundario.ModificableDiseño = true;
            this.objZalvovexPanelSecundario.ModificableHabilitado = true;
            this.objZalvovexPanelSecundario.ModificableVisible = false;
            this.objZalvovexPanelSecundario.Name = "objZalvovexPanelSecundario";
            this.objZalvovexPanelSecundario.Size = new System.Drawing.Size(518, 124);
            this.objZalvovexPanelSecundario.SoloLectura = false;
            this.objZalvovexPanelSecundario.TabIndex = 43;
            // 
            // objZalvovexButtonBusquedaSubcontratista
            // 
            this.objZalvovexButtonBusquedaSubcontratista.Clave = false;
            this.objZalvovexButtonBusquedaSubcontratista.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaSubcontratista.Location = new System.Drawing.Point(153, 9);
            this.objZalvovexButtonBusquedaSubcontratista.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaSubcontratista.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaSubcontratista.ModificableVisible = true;
            this.objZalvovexButtonBusquedaSubcontratista.Name = "objZalvovexButtonBusquedaSubcontratista";
            this.objZalvovexButtonBusquedaSubcontratista.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBusquedaSubcontratista.SoloLectura = false;
            this.objZalvovexButtonBusquedaSubcontratista.TabIndex = 39;
            this.objZalvovexButtonBusquedaSubcontratista.Text = "B";
            this.objZalvovexButtonBusquedaSubcontratista.Click += new System.EventHandler(this.objZalvovexButtonBusquedaSubcontratista_Click);
            // 
            // objZalvovexTextEditorDescripcionSubcontratista
            // 
            this.objZalvovexTextEditorDescripcionSubcontratista.AutoSize = false;
            this.objZalvovexTextEditorDescripcionSubcontratista.Clave = false;
            this.objZalvovexTextEditorDescripcionSubcontratista.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionSubcontratista.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorDescripcionSubcontratista.Location = new System.Drawing.Point(199, 10);
            this.objZalvovexTextEditorDescripcionSubcontratista.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionSubcontratista.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionSubcontratista.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionSubcontratista.Name = "objZalvovexTextEditorDescripcionSubcontratista";
            this.objZalvovexTextEditorDescripcionSubcontratista.Size = new System.Drawing.Size(307, 20);
            this.objZalvovexTextEditorDescripcionSubcontratista.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionSubcontratista.TabIndex = 38;
            // 
            // objZalvovexTextEditorCodigoSubcontratista
            // 
            this.objZalvovexTextEditorCodigoSubcontratista.AutoSize = false;
            this.objZalvovexTextEditorCodigoSubcontratista.Clave = false;
            this.objZalvovexTextEditorCodigoSubcontratista.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoSubcontratista.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorCodigoSubcontratista.Location = new System.Drawing.Point(90, 10);
            this.objZalvovexTextEditorCodigoSubcontratista.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoSubcontratista.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoSubcontratista.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoSubcontratista.Name = "objZalvovexTextEditorCodigoSubcontratista";
            this.objZalvovexTextEditorCodigoSubcontratista.Size = new System.Drawing.Size(59, 20);
            this.objZalvovexTextEditorCodigoSubcontratista.SoloLectura = false;
            this.objZalvovexTextEditorCodigoSubcontratista.TabIndex = 37;
            // 
            // objZalvovexTextEditorParcela
            // 
            this.objZalvovexTextEditorParcela.AutoSize = false;
            this.objZalvovexTextEditorParcela.Clave = false;
            this.objZalvovexTextEditorParcela.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorParcela.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorParcela.Location = new System.Drawing.Point(370, 91);
            this.objZalvovexTextEditorParcela.ModificableDiseño = true;
            this.objZalvovexTextEditorParcela.ModificableHabilitado = true;
            this.objZalvovexTextEditorParcela.ModificableVisible = false;
            this.objZalvovexTextEditorParcela.Name = "objZalvovexTextEditorParcela";
            this.objZalvovexTextEditorParcela.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorParcela.SoloLectura = false;
            this.objZalvovexTextEditorParcela.TabIndex = 36;
            // 
            // objZalvovexTextEditorZona
            // 
            this.objZalvovexTextEditorZona.AutoSize = false;
            this.objZalvovexTextEditorZona.Clave = false;
            this.objZalvovexTextEditorZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorZona.Location = new System.Drawing.Point(90, 91);
            this.objZalvovexTextEditorZona.ModificableDiseño = true;
            this.objZalvovexTextEditorZona.ModificableHabilitado = true;
            this.objZalvovexTextEditorZona.ModificableVisible = false;
            this.objZalvovexTextEditorZona.Name = "objZalvovexTextEditorZona";
            this.objZalvovexTextEditorZona.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorZona.SoloLectura = false;
            this.objZalvovexTextEditorZona.TabIndex = 35;
            // 
            // objZalvovexTextEditorFase
            // 
            this.objZalvovexTextEditorFase.AutoSize = false;
            this.objZalvovexTextEditorFase.Clave = false;
            this.objZalvovexTextEditorFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorFase.Location = new System.Drawing.Point(370, 64);
            this.objZalvovexTextEditorFase.ModificableDiseño = true;
            this.objZalvovexTextEditorFase.ModificableHabilitado = true;
            this.objZalvovexTextEditorFase.ModificableVisible = false;
            this.objZalvovexTextEditorFase.Name = "objZalvovexTextEditorFase";
            this.objZalvovexTextEditorFase.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorFase.SoloLectura = false;
            this.objZalvovexTextEditorFase.TabIndex = 34;
            // 
            // objZalvovexLabelSubcontratista
            // 
            this.objZalvovexLabelSubcontratista.Clave = false;
            this.objZalvovexLabelSubcontratista.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSubcontratista.Location = new System.Drawing.Point(9, 12);
            this.objZalvovexLabelSubcontratista.ModificableDiseño = true;
            this.objZalvovexLabelSubcontratista.ModificableHabilitado = true;
            this.objZalvovexLabelSubcontratista.ModificableVisible = true;
            this.objZalvovexLabelSubcontratista.Name = "objZalvovexLabelSubcontratista";
            this.objZalvovexLabelSubcontratista.Size = new System.Drawing.Size(77, 16);
            this.objZalvovexLabelSubcontratista.SoloLectura = false;
            this.objZalvovexLabelSubcontratista.TabIndex = 33;
            this.objZalvovexLabelSubcontratista.Text = "Subcontratista";
            // 
            // objZalvovexLabelParcela
            // 
            this.objZalvovexLabelParcela.Clave = false;
            this.objZalvovexLabelParcela.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelParcela.Location = new System.Drawing.Point(313, 93);
            this.objZalvovexLabelParcela.ModificableDiseño = true;
            this.objZalvovexLabelParcela.ModificableHabilitado = true;
            this.objZalvovexLabelParcela.ModificableVisible = true;
            this.objZalvovexLabelParcela.Name = "objZalvovexLabelParcela";
            this.objZalvovexLabelParcela.Size = new System.Drawing.Size(54, 16);
            this.objZalvovexLabelParcela.SoloLectura = false;
            this.objZalvovexLabelParcela.TabIndex = 32;
            this.objZalvovexLabelParcela.Text = "Parcela";
            // 
            // objZalvovexLabelEncargado
            // 
            this.objZalvovexLabelEncargado.Clave = false;
            this.objZalvovexLabelEncargado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEncargado.Location = new System.Drawing.Point(9, 39);
            this.objZalvovexLabelEncargado.ModificableDiseño = true;
            this.objZalvovexLabelEncargado.ModificableHabilitado = true;
            this.objZalvovexLabelEncargado.ModificableVisible = true;
            this.objZalvovexLabelEncargado.Name = "objZalvovexLabelEncargado";
            this.objZalvovexLabelEncargado.Size = new System.Drawing.Size(77, 16);
            this.objZalvovexLabelEncargado.SoloLectura = false;
            this.objZalvovexLabelEncargado.TabIndex = 31;
            this.objZalvovexLabelEncargado.Text = "Encargado";
            // 
            // objZalvovexTextEditorEncargado
            // 
            this.objZalvovexTextEditorEncargado.AutoSize = false;
            this.objZalvovexTextEditorEncargado.Clave = false;
            this.objZalvovexTextEditorEncargado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEncargado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorEncargado.Location = new System.Drawing.Point(90, 37);
            this.objZalvovexTextEditorEncargado.ModificableDiseño = true;
            this.objZalvovexTextEditorEncargado.ModificableHabilitado = true;
            this.objZalvovexTextEditorEncargado.ModificableVisible = false;
            this.objZalvovexTextEditorEncargado.Name = "objZalvovexTextEditorEncargado";
            this.objZalvovexTextEditorEncargado.Size = new System.Drawing.Size(416, 20);
            this.objZalvovexTextEditorEncargado.SoloLectura = false;
            this.objZalvovexTextEditorEncargado.TabIndex = 30;
            // 
            // objZalvovexLabelSuPedido
            // 
            this.objZalvovexLabelSuPedido.Clave = false;
            this.objZalvovexLabelSuPedido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSuPedido.Location = new System.Drawing.Point(9, 66);
            this.objZalvovexLabelSuPedido.ModificableDiseño = true;
            this.objZalvovexLabelSuPedido.ModificableHabilitado = true;
            this.objZalvovexLabelSuPedido.ModificableVisible = true;
            this.objZalvovexLabelSuPedido.Name = "objZalvovexLabelSuPedido";
            this.objZalvovexLabelSuPedido.Size = new System.Drawing.Size(77, 16);
            this.objZalvovexLabelSuPedido.SoloLectura = false;
            this.objZalvovexLabelSuPedido.TabIndex = 29;
            this.objZalvovexLabelSuPedido.Text = "Su pedido";
            // 
            // objZalvovexTextEditorSuPedido
            // 
            this.objZalvovexTextEditorSuPedido.AutoSize = false;
            this.objZalvovexTextEditorSuPedido.Clave = false;
            this.objZalvovexTextEditorSuPedido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSuPedido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.objZalvovexTextEditorSuPedido.Location = new System.Drawing.Point(90, 64);
            this.objZalvovexTextEditorSuPedido.ModificableDiseño = true;
            this.objZalvovexTextEditorSuPedido.ModificableHabilitado = true;
            this.objZalvovexTextEditorSuPedido.ModificableVisible = false;
            this.objZalvovexTextEditorSuPedido.Name = "objZalvovexTextEditorSuPedido";
            this.objZalvovexTextEditorSuPedido.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditorSuPedido.SoloLectura = false;
            this.objZalvovexTextEditorSuPedido.TabIndex = 28;
            // 
            // objZalvovexLabelFase
            // 
            this.objZalvovexLabelFase.Clave = false;
            this.objZalvovexLabelFase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFase.Location = new System.Drawing.Point(313, 66);
            this.objZalvovexLabelFase.ModificableDiseño = true;
            this.objZalvovexLabelFase.ModificableHabilitado = true;
            this.objZalvovexLabelFase.ModificableVisible = true;
            this.objZalvovexLabelFase.Name = "objZalvovexLabelFase";
            this.objZalvovexLabelFase.Size = new System.Drawing.Size(54, 16);
            this.objZalvovexLabelFase.SoloLectura = false;
            this.objZalvovexLabelFase.TabIndex = 27;
            this.objZalvovexLabelFase.Text = "Fase";
            // 
            // objZalvovexLabelZona
            // 
            this.objZalvovexLabelZona.Clave = false;
            this.objZalvovexLabelZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelZona.Location = new System.Drawing.Point(9, 93);
            this.objZalvovexLabelZona.ModificableDiseño = true;
            this.objZalvovexLabelZona.ModificableHabilitado = true;
            this.objZalvovexLabelZona.ModificableVisible = true;
            this.objZalvovexLabelZona.Name = "objZalvovexLabelZona";
            this.objZalvovexLabelZona.Size = new System.Drawing.Size(77, 16);
            this.objZalvovexLabelZona.SoloLectura = false;
            this.objZalvovexLabelZona.TabIndex = 26;
            this.objZalvovexLabelZona.Text = "Zona";
            // 
            // FormIntercambios
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 647);
            this.Controls.Add(this.objZalvovexPanelSecundario);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.Controls.Add(this.objZalvovexButton_NuevoRegistro);
            this.Controls.Add(this.objZalvovexLabel_de);
            this.Controls.Add(this.objZalvovexButton_NuevaLinea);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_Eliminar);
            this.Controls.Add(this.objZalvovexButton_Ultimo);
            this.Controls.Add(this.objZalvovexButton_Adelante);
            this.Controls.Add(this.objZalvovexButton_Atras);
            this.Controls.Add(this.objZalvovexButton_Primero);
            this.Controls.Add(this.objZalvovexLabel_NumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditor_NumeroRegistro);
            this.Controls.Add(this.objZalvovexWinGridLineas);
            this.Controls.Add(this.objZalvovexCheckEditorUltimoPrecioCompra);
            this.Name = "FormIntercambios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Intercambios";
            this.Closed += new System.EventHandler(this.FormIntercambios_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridLineas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NumeroRegistro)).EndInit();
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            this.objZalvovexPanelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            this.objZalvovexPanelSecundario.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionSubcontratista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoSubcontratista)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorParcela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEncargado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSuPedido)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

        #region Gestión de eventos

        private void InicializarForm()
        {
            
        }

        private void objZalvovexButtonBusquedaContador_Click(object sender, EventArgs e)
        {

        }

        private void objZalvovexButtonBusquedaSubcontratista_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The key passed is this.Name, which InitializeComponent sets to "FormIntercambios", so
        /// renaming the form changes which reference is released.
        /// </summary>
        private void FormIntercambios_Closed(object sender, System.EventArgs e)
        {
            //Eliminamos refencia
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        #endregion

        #region Screen identification
        /// <summary>
        /// Concatenating the ScreenId uses its ToString. Each call appends again, so calling this
        /// twice repeats the suffix in the title.
        /// </summary>
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId scrId;
            scrId = new VelvoRia.WinForms.Util.ScreenId("07", "0700147");
            this.Text += scrId;
        }
        #endregion

    }
}
