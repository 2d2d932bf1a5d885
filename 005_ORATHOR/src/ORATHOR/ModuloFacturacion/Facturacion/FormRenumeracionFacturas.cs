/*
 * Lists sales invoices filtered by state and date range and lets the user renumber and reprint
 * them one row at a time. RefrescarGrid builds the query from the filters and reloads the grid
 * through the grid helper. It then fills the computed columns and enables each row's buttons
 * according to the selected state. RenumerarDocumentos writes proposed series and numbers into the
 * rows whose "No desea reimprimir" check is cleared, and it touches only grid cells. The database
 * changes only when a row's print button is confirmed: RenumerarYReimprimir opens a transaction
 * and renumbers the document and its related records. Rows whose NombreTabla is exactly "Imfra"
 * follow one set of tables, every other row follows a second set, and both then pass through a
 * common set before the document is printed. The two template-type fields, set by the search
 * buttons or the Leave handlers, are what ValidarPlantillasElegidas checks before any renumbering
 * starts.
 */
#region Using directives

using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using GarlaVan;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms;
using VelvoRia.WinForms.Util;

using System;
using System.Data;
using System.Windows.Forms;

using VelvoRia.SQLOrathor.ServiciosDeConsulta;

using ORATHOR.Comunicacion;
using BrariTor.GeneracionDeDocumentos;
using IxraRex;
using VelvoRia.Config;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces;

#endregion Using directives

namespace ORATHOR.ModuloFacturacion.Facturacion
{
	/// <summary>
	/// FormRenumeracionFacturas
	/// </summary>
	/// <revision num="2" data="18/02/2008">
	/// Realización de cambios varios
	/// </revision>
	public class FormRenumeracionFacturas : Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Error code carried by every BrariTorException the renumbering helpers throw.
		/// RenumerarYReimprimir matches on it to show the plain message in a message box instead of
		/// the full exception form.
		/// </summary>
		private const int CodigoErrorRenumeracion = 13;

		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
		private WelriTor.ZalvovexLabel objZalvovexLabelEstado;
		private WelriTor.ZalvovexLabel objZalvovexLabelHasta;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonRenumeracion;
		/// <summary>
		/// Roles of the current user, read in InitializeForm to find the first one that has
		/// permission on screen "0600111".
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore; read only through that method.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		/// <summary>
		/// Grid helper that owns the grid's query, data set and column definitions. RefrescarGrid
		/// replaces its SelectTxt before every reload.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		/// <summary>
		/// Expected template type for invoices with delivery notes. It is set by the search button
		/// or by the code editor's Leave handler, and ValidarPlantillasElegidas requires it to be
		/// FacturasDeVentaAlbaranes for non-"Imfra" rows. Until one of those handlers runs it holds
		/// the enum's default value.
		/// </summary>
		private TipoPlantilla eTipoPlantillaAlbaranes;
		/// <summary>
		/// Expected template type for "Imfra" rows. ValidarPlantillasElegidas requires
		/// FacturasDeVentaFacturas here, and the value is set the same way as the field above.
		/// </summary>
		private TipoPlantilla eTipoPlantillaFacturas;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturas;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorNuevoNumeroFactura;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNuevaSerie;
		private WelriTor.ZalvovexLabel objZalvovexLabelNuevoNumero;
		private WelriTor.ZalvovexLabel objZalvovexLabelAccionActual;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBoxPlantillas;
		private WelriTor.ZalvovexGroupBox zalvovexGroupBoxRenumeracion;
		private WelriTor.ZalvovexGroupBox zalvovexGroupFiltros;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexLabel zalvovexLabel3;
		/// <summary>
		/// Read-only description of the template chosen in objNumericEditorCodigoPlantillaFacturas,
		/// despite the name.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSAlbaranes;
		/// <summary>
		/// Read-only description of the template chosen in
		/// objNumericEditorCodigoPlantillaAlbaranes.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCAlbaranes;
        private WelriTor.ZalvovexButton objZalvovexBotonBuscarConAlba;
        private WelriTor.ZalvovexButton objZalvovexBotonBuscarSinAlba;
        private WelriTor.ZalvovexNumericEditor objNumericEditorCodigoPlantillaAlbaranes;
		private WelriTor.ZalvovexNumericEditor objNumericEditorCodigoPlantillaFacturas;
        /// <summary>
        /// Shows the wrong-template message next to the delivery-note template code. Both providers
        /// are cleared whenever their editor's value changes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderAlbaranes;
        private System.Windows.Forms.ErrorProvider objErrorProviderFacturas;
        private WelriTor.ZalvovexLabel objZalvovexLabelDesde;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;

        /// <summary>
        /// Designer container that owns both error providers; Dispose releases it.
        /// </summary>
        private IContainer components;

		#region Constructores
		/// <summary>
		/// Constructor
		/// </summary>
		public FormRenumeracionFacturas()
		{
			// Controls must exist before setScreenId appends to the caption and before
			// InitializeForm configures the grid and filters.
			InitializeComponent();
			// Appends the screen identifier to the caption that InitializeComponent just set.
			setScreenId();
			// Inicialización
			InitializeForm();			
			// Runs last, so it walks every control with the screen code and the user's language,
			// including the grid columns added in InitializeForm.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this,"0600111",DatosUser.Idioma);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the component container; a finalizer call skips it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	
		#endregion Constructores	
		
		#region Inicialización
		/// <summary>
		/// Diseño del formulario
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelEstado = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRenumeracion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridFacturas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexTextEditorNuevaSerie = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorNuevoNumeroFactura = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNuevoNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelAccionActual = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBoxPlantillas = new WelriTor.ZalvovexGroupBox();
            this.objNumericEditorCodigoPlantillaFacturas = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorCAlbaranes = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorSAlbaranes = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexBotonBuscarConAlba = new WelriTor.ZalvovexButton();
            this.objZalvovexBotonBuscarSinAlba = new WelriTor.ZalvovexButton();
            this.objNumericEditorCodigoPlantillaAlbaranes = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexGroupBoxRenumeracion = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objErrorProviderAlbaranes = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFacturas = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNuevaSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNuevoNumeroFactura)).BeginInit();
            this.zalvovexGroupBoxPlantillas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objNumericEditorCodigoPlantillaFacturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCAlbaranes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSAlbaranes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objNumericEditorCodigoPlantillaAlbaranes)).BeginInit();
            this.zalvovexGroupBoxRenumeracion.SuspendLayout();
            this.zalvovexGroupFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAlbaranes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFacturas)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(56, 20);
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = false;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(177, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 1;
            // 
            // objZalvovexLabelEstado
            // 
            this.objZalvovexLabelEstado.Clave = false;
            this.objZalvovexLabelEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstado.Location = new System.Drawing.Point(10, 24);
            this.objZalvovexLabelEstado.ModificableDiseño = true;
            this.objZalvovexLabelEstado.ModificableHabilitado = true;
            this.objZalvovexLabelEstado.ModificableVisible = true;
            this.objZalvovexLabelEstado.Name = "objZalvovexLabelEstado";
            this.objZalvovexLabelEstado.ZalvovexVisible = true;
            this.objZalvovexLabelEstado.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelEstado.SoloLectura = false;
            this.objZalvovexLabelEstado.TabIndex = 2;
            this.objZalvovexLabelEstado.Text = "Estado";
            // 
            // objZalvovexLabelHasta
            // 
            this.objZalvovexLabelHasta.Clave = false;
            this.objZalvovexLabelHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHasta.Location = new System.Drawing.Point(155, 50);
            this.objZalvovexLabelHasta.ModificableDiseño = true;
            this.objZalvovexLabelHasta.ModificableHabilitado = true;
            this.objZalvovexLabelHasta.ModificableVisible = true;
            this.objZalvovexLabelHasta.Name = "objZalvovexLabelHasta";
            this.objZalvovexLabelHasta.ZalvovexVisible = true;
            this.objZalvovexLabelHasta.Size = new System.Drawing.Size(35, 16);
            this.objZalvovexLabelHasta.SoloLectura = false;
            this.objZalvovexLabelHasta.TabIndex = 3;
            this.objZalvovexLabelHasta.Text = "Hasta";
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(192, 47);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 2;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(4, 183);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonRenumeracion
            // 
            this.objZalvovexButtonRenumeracion.Clave = false;
            this.objZalvovexButtonRenumeracion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRenumeracion.Enabled = false;
            this.objZalvovexButtonRenumeracion.Location = new System.Drawing.Point(204, 18);
            this.objZalvovexButtonRenumeracion.ModificableDiseño = true;
            this.objZalvovexButtonRenumeracion.ModificableHabilitado = true;
            this.objZalvovexButtonRenumeracion.ModificableVisible = true;
            this.objZalvovexButtonRenumeracion.Name = "objZalvovexButtonRenumeracion";
            this.objZalvovexButtonRenumeracion.ZalvovexVisible = true;
            this.objZalvovexButtonRenumeracion.Size = new System.Drawing.Size(152, 23);
            this.objZalvovexButtonRenumeracion.SoloLectura = false;
            this.objZalvovexButtonRenumeracion.TabIndex = 2;
            this.objZalvovexButtonRenumeracion.Text = "Renumeración automática";
            this.objZalvovexButtonRenumeracion.Click += new System.EventHandler(this.objZalvovexButtonRenumeracion_Click);
            // 
            // objZalvovexWinGridFacturas
            // 
            this.objZalvovexWinGridFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturas.Clave = false;
            this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridFacturas.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridFacturas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridFacturas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridFacturas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(4, 212);
            this.objZalvovexWinGridFacturas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturas.ModificableVisible = false;
            this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
            this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(688, 450);
            this.objZalvovexWinGridFacturas.SoloLectura = false;
            this.objZalvovexWinGridFacturas.TabIndex = 4;
            this.objZalvovexWinGridFacturas.Text = "zalvovexWinGrid1";
            this.objZalvovexWinGridFacturas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridFacturas_ClickCellButton);
            this.objZalvovexWinGridFacturas.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridFacturas_CellChange);
            // 
            // objZalvovexTextEditorNuevaSerie
            // 
            this.objZalvovexTextEditorNuevaSerie.Clave = false;
            this.objZalvovexTextEditorNuevaSerie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNuevaSerie.Location = new System.Drawing.Point(97, 21);
            this.objZalvovexTextEditorNuevaSerie.MaxLength = 4;
            this.objZalvovexTextEditorNuevaSerie.ModificableDiseño = true;
            this.objZalvovexTextEditorNuevaSerie.ModificableHabilitado = true;
            this.objZalvovexTextEditorNuevaSerie.ModificableVisible = false;
            this.objZalvovexTextEditorNuevaSerie.Name = "objZalvovexTextEditorNuevaSerie";
            this.objZalvovexTextEditorNuevaSerie.ZalvovexVisible = true;
            this.objZalvovexTextEditorNuevaSerie.Size = new System.Drawing.Size(62, 21);
            this.objZalvovexTextEditorNuevaSerie.SoloLectura = false;
            this.objZalvovexTextEditorNuevaSerie.TabIndex = 0;
            this.objZalvovexTextEditorNuevaSerie.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNuevaSerie_ValueChanged);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(10, 23);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(65, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 9;
            this.zalvovexLabel1.Text = "Nueva serie";
            // 
            // objZalvovexNumericEditorNuevoNumeroFactura
            // 
            this.objZalvovexNumericEditorNuevoNumeroFactura.Clave = false;
            this.objZalvovexNumericEditorNuevoNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNuevoNumeroFactura.Location = new System.Drawing.Point(97, 48);
            this.objZalvovexNumericEditorNuevoNumeroFactura.ModificableDiseño = true;
            this.objZalvovexNumericEditorNuevoNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNuevoNumeroFactura.ModificableVisible = true;
            this.objZalvovexNumericEditorNuevoNumeroFactura.Name = "objZalvovexNumericEditorNuevoNumeroFactura";
            this.objZalvovexNumericEditorNuevoNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNuevoNumeroFactura.Size = new System.Drawing.Size(82, 21);
            this.objZalvovexNumericEditorNuevoNumeroFactura.SoloLectura = false;
            this.objZalvovexNumericEditorNuevoNumeroFactura.TabIndex = 1;
            this.objZalvovexNumericEditorNuevoNumeroFactura.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorNuevoNumeroFactura_AfterEnterEditMode);
            this.objZalvovexNumericEditorNuevoNumeroFactura.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorNuevoNumeroFactura_ValueChanged);
            // 
            // objZalvovexLabelNuevoNumero
            // 
            this.objZalvovexLabelNuevoNumero.Clave = false;
            this.objZalvovexLabelNuevoNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNuevoNumero.Location = new System.Drawing.Point(10, 51);
            this.objZalvovexLabelNuevoNumero.ModificableDiseño = true;
            this.objZalvovexLabelNuevoNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNuevoNumero.ModificableVisible = true;
            this.objZalvovexLabelNuevoNumero.Name = "objZalvovexLabelNuevoNumero";
            this.objZalvovexLabelNuevoNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNuevoNumero.Size = new System.Drawing.Size(92, 16);
            this.objZalvovexLabelNuevoNumero.SoloLectura = false;
            this.objZalvovexLabelNuevoNumero.TabIndex = 7;
            this.objZalvovexLabelNuevoNumero.Text = "Nuevo Nº  inicial";
            // 
            // objZalvovexLabelAccionActual
            // 
            appearance13.TextHAlignAsString = "Left";
            this.objZalvovexLabelAccionActual.Appearance = appearance13;
            this.objZalvovexLabelAccionActual.Clave = false;
            this.objZalvovexLabelAccionActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAccionActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabelAccionActual.Location = new System.Drawing.Point(239, 134);
            this.objZalvovexLabelAccionActual.ModificableDiseño = true;
            this.objZalvovexLabelAccionActual.ModificableHabilitado = true;
            this.objZalvovexLabelAccionActual.ModificableVisible = true;
            this.objZalvovexLabelAccionActual.Name = "objZalvovexLabelAccionActual";
            this.objZalvovexLabelAccionActual.ZalvovexVisible = true;
            this.objZalvovexLabelAccionActual.Size = new System.Drawing.Size(208, 17);
            this.objZalvovexLabelAccionActual.SoloLectura = false;
            this.objZalvovexLabelAccionActual.TabIndex = 10;
            // 
            // zalvovexGroupBoxPlantillas
            // 
            this.zalvovexGroupBoxPlantillas.Clave = false;
            this.zalvovexGroupBoxPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objNumericEditorCodigoPlantillaFacturas);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objZalvovexTextEditorCAlbaranes);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objZalvovexTextEditorSAlbaranes);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.zalvovexLabel2);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objZalvovexBotonBuscarConAlba);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objZalvovexBotonBuscarSinAlba);
            this.zalvovexGroupBoxPlantillas.Controls.Add(this.objNumericEditorCodigoPlantillaAlbaranes);
            this.zalvovexGroupBoxPlantillas.Location = new System.Drawing.Point(380, 4);
            this.zalvovexGroupBoxPlantillas.ModificableDiseño = true;
            this.zalvovexGroupBoxPlantillas.ModificableHabilitado = true;
            this.zalvovexGroupBoxPlantillas.ModificableVisible = true;
            this.zalvovexGroupBoxPlantillas.Name = "zalvovexGroupBoxPlantillas";
            this.zalvovexGroupBoxPlantillas.ZalvovexVisible = true;
            this.zalvovexGroupBoxPlantillas.Size = new System.Drawing.Size(312, 173);
            this.zalvovexGroupBoxPlantillas.SoloLectura = false;
            this.zalvovexGroupBoxPlantillas.TabIndex = 2;
            this.zalvovexGroupBoxPlantillas.TabStop = false;
            this.zalvovexGroupBoxPlantillas.Text = "Plantillas";
            // 
            // objNumericEditorCodigoPlantillaFacturas
            // 
            this.objNumericEditorCodigoPlantillaFacturas.Clave = false;
            this.objNumericEditorCodigoPlantillaFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objNumericEditorCodigoPlantillaFacturas.Location = new System.Drawing.Point(8, 87);
            this.objNumericEditorCodigoPlantillaFacturas.MaskInput = "nnn";
            this.objNumericEditorCodigoPlantillaFacturas.MaxValue = 999;
            this.objNumericEditorCodigoPlantillaFacturas.MinValue = 0;
            this.objNumericEditorCodigoPlantillaFacturas.ModificableDiseño = true;
            this.objNumericEditorCodigoPlantillaFacturas.ModificableHabilitado = true;
            this.objNumericEditorCodigoPlantillaFacturas.ModificableVisible = true;
            this.objNumericEditorCodigoPlantillaFacturas.Name = "objNumericEditorCodigoPlantillaFacturas";
            this.objNumericEditorCodigoPlantillaFacturas.ZalvovexVisible = true;
            this.objNumericEditorCodigoPlantillaFacturas.Size = new System.Drawing.Size(60, 21);
            this.objNumericEditorCodigoPlantillaFacturas.SoloLectura = false;
            this.objNumericEditorCodigoPlantillaFacturas.TabIndex = 1;
            this.objNumericEditorCodigoPlantillaFacturas.ValueChanged += new System.EventHandler(this.objNumericEditorCodigoPlantillaFacturas_ValueChanged);
            this.objNumericEditorCodigoPlantillaFacturas.Leave += new System.EventHandler(this.objNumericEditorCodigoPlantillaFacturas_Leave);
            // 
            // objZalvovexTextEditorCAlbaranes
            // 
            this.objZalvovexTextEditorCAlbaranes.Clave = false;
            this.objZalvovexTextEditorCAlbaranes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCAlbaranes.Location = new System.Drawing.Point(74, 34);
            this.objZalvovexTextEditorCAlbaranes.ModificableDiseño = true;
            this.objZalvovexTextEditorCAlbaranes.ModificableHabilitado = true;
            this.objZalvovexTextEditorCAlbaranes.ModificableVisible = false;
            this.objZalvovexTextEditorCAlbaranes.Name = "objZalvovexTextEditorCAlbaranes";
            this.objZalvovexTextEditorCAlbaranes.ReadOnly = true;
            this.objZalvovexTextEditorCAlbaranes.ZalvovexVisible = true;
            this.objZalvovexTextEditorCAlbaranes.Size = new System.Drawing.Size(195, 21);
            this.objZalvovexTextEditorCAlbaranes.SoloLectura = true;
            this.objZalvovexTextEditorCAlbaranes.TabIndex = 2;
            // 
            // objZalvovexTextEditorSAlbaranes
            // 
            this.objZalvovexTextEditorSAlbaranes.Clave = false;
            this.objZalvovexTextEditorSAlbaranes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSAlbaranes.Location = new System.Drawing.Point(74, 87);
            this.objZalvovexTextEditorSAlbaranes.ModificableDiseño = true;
            this.objZalvovexTextEditorSAlbaranes.ModificableHabilitado = true;
            this.objZalvovexTextEditorSAlbaranes.ModificableVisible = false;
            this.objZalvovexTextEditorSAlbaranes.Name = "objZalvovexTextEditorSAlbaranes";
            this.objZalvovexTextEditorSAlbaranes.ReadOnly = true;
            this.objZalvovexTextEditorSAlbaranes.ZalvovexVisible = true;
            this.objZalvovexTextEditorSAlbaranes.Size = new System.Drawing.Size(195, 21);
            this.objZalvovexTextEditorSAlbaranes.SoloLectura = true;
            this.objZalvovexTextEditorSAlbaranes.TabIndex = 0;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(6, 69);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(98, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 5;
            this.zalvovexLabel3.Text = "Fac. S/Albaranes.";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(5, 19);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(96, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 4;
            this.zalvovexLabel2.Text = "Fac. C/Albaranes.";
            // 
            // objZalvovexBotonBuscarConAlba
            // 
            this.objZalvovexBotonBuscarConAlba.Clave = false;
            this.objZalvovexBotonBuscarConAlba.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBotonBuscarConAlba.Location = new System.Drawing.Point(275, 33);
            this.objZalvovexBotonBuscarConAlba.ModificableDiseño = true;
            this.objZalvovexBotonBuscarConAlba.ModificableHabilitado = true;
            this.objZalvovexBotonBuscarConAlba.ModificableVisible = true;
            this.objZalvovexBotonBuscarConAlba.Name = "objZalvovexBotonBuscarConAlba";
            this.objZalvovexBotonBuscarConAlba.ZalvovexVisible = true;
            this.objZalvovexBotonBuscarConAlba.Size = new System.Drawing.Size(29, 23);
            this.objZalvovexBotonBuscarConAlba.SoloLectura = false;
            this.objZalvovexBotonBuscarConAlba.TabIndex = 1;
            this.objZalvovexBotonBuscarConAlba.Click += new System.EventHandler(this.objZalvovexBotonBuscarConAlba_Click);
            // 
            // objZalvovexBotonBuscarSinAlba
            // 
            this.objZalvovexBotonBuscarSinAlba.Clave = false;
            this.objZalvovexBotonBuscarSinAlba.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBotonBuscarSinAlba.Location = new System.Drawing.Point(275, 85);
            this.objZalvovexBotonBuscarSinAlba.ModificableDiseño = true;
            this.objZalvovexBotonBuscarSinAlba.ModificableHabilitado = true;
            this.objZalvovexBotonBuscarSinAlba.ModificableVisible = true;
            this.objZalvovexBotonBuscarSinAlba.Name = "objZalvovexBotonBuscarSinAlba";
            this.objZalvovexBotonBuscarSinAlba.ZalvovexVisible = true;
            this.objZalvovexBotonBuscarSinAlba.Size = new System.Drawing.Size(29, 23);
            this.objZalvovexBotonBuscarSinAlba.SoloLectura = false;
            this.objZalvovexBotonBuscarSinAlba.TabIndex = 2;
            this.objZalvovexBotonBuscarSinAlba.Click += new System.EventHandler(this.objZalvovexBotonBuscarSinAlba_Click);
            // 
            // objNumericEditorCodigoPlantillaAlbaranes
            // 
            this.objNumericEditorCodigoPlantillaAlbaranes.Clave = false;
            this.objNumericEditorCodigoPlantillaAlbaranes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objNumericEditorCodigoPlantillaAlbaranes.Location = new System.Drawing.Point(8, 34);
            this.objNumericEditorCodigoPlantillaAlbaranes.MaskInput = "nnn";
            this.objNumericEditorCodigoPlantillaAlbaranes.MaxValue = 999;
            this.objNumericEditorCodigoPlantillaAlbaranes.MinValue = 0;
            this.objNumericEditorCodigoPlantillaAlbaranes.ModificableDiseño = true;
            this.objNumericEditorCodigoPlantillaAlbaranes.ModificableHabilitado = true;
            this.objNumericEditorCodigoPlantillaAlbaranes.ModificableVisible = true;
            this.objNumericEditorCodigoPlantillaAlbaranes.Name = "objNumericEditorCodigoPlantillaAlbaranes";
            this.objNumericEditorCodigoPlantillaAlbaranes.ZalvovexVisible = true;
            this.objNumericEditorCodigoPlantillaAlbaranes.Size = new System.Drawing.Size(60, 21);
            this.objNumericEditorCodigoPlantillaAlbaranes.SoloLectura = false;
            this.objNumericEditorCodigoPlantillaAlbaranes.TabIndex = 0;
            this.objNumericEditorCodigoPlantillaAlbaranes.ValueChanged += new System.EventHandler(this.objNumericEditorCodigoPlantillaAlbaranes_ValueChanged);
            this.objNumericEditorCodigoPlantillaAlbaranes.Leave += new System.EventHandler(this.objNumericEditorCodigoPlantillaAlbaranes_Leave);
            // 
            // zalvovexGroupBoxRenumeracion
            // 
            this.zalvovexGroupBoxRenumeracion.Clave = false;
            this.zalvovexGroupBoxRenumeracion.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBoxRenumeracion.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBoxRenumeracion.Controls.Add(this.objZalvovexNumericEditorNuevoNumeroFactura);
            this.zalvovexGroupBoxRenumeracion.Controls.Add(this.objZalvovexTextEditorNuevaSerie);
            this.zalvovexGroupBoxRenumeracion.Controls.Add(this.objZalvovexLabelNuevoNumero);
            this.zalvovexGroupBoxRenumeracion.Controls.Add(this.objZalvovexButtonRenumeracion);
            this.zalvovexGroupBoxRenumeracion.Location = new System.Drawing.Point(4, 93);
            this.zalvovexGroupBoxRenumeracion.ModificableDiseño = true;
            this.zalvovexGroupBoxRenumeracion.ModificableHabilitado = true;
            this.zalvovexGroupBoxRenumeracion.ModificableVisible = true;
            this.zalvovexGroupBoxRenumeracion.Name = "zalvovexGroupBoxRenumeracion";
            this.zalvovexGroupBoxRenumeracion.ZalvovexVisible = true;
            this.zalvovexGroupBoxRenumeracion.Size = new System.Drawing.Size(370, 84);
            this.zalvovexGroupBoxRenumeracion.SoloLectura = false;
            this.zalvovexGroupBoxRenumeracion.TabIndex = 1;
            this.zalvovexGroupBoxRenumeracion.TabStop = false;
            this.zalvovexGroupBoxRenumeracion.Text = "Renumeracion";
            // 
            // zalvovexGroupFiltros
            // 
            this.zalvovexGroupFiltros.Clave = false;
            this.zalvovexGroupFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexLabelDesde);
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexLabelHasta);
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexLabelEstado);
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexComboEditorEstado);
            this.zalvovexGroupFiltros.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.zalvovexGroupFiltros.Location = new System.Drawing.Point(4, 4);
            this.zalvovexGroupFiltros.ModificableDiseño = true;
            this.zalvovexGroupFiltros.ModificableHabilitado = true;
            this.zalvovexGroupFiltros.ModificableVisible = true;
            this.zalvovexGroupFiltros.Name = "zalvovexGroupFiltros";
            this.zalvovexGroupFiltros.ZalvovexVisible = true;
            this.zalvovexGroupFiltros.Size = new System.Drawing.Size(370, 83);
            this.zalvovexGroupFiltros.SoloLectura = false;
            this.zalvovexGroupFiltros.TabIndex = 0;
            this.zalvovexGroupFiltros.TabStop = false;
            this.zalvovexGroupFiltros.Text = "Filtros";
            // 
            // objZalvovexLabelDesde
            // 
            this.objZalvovexLabelDesde.Clave = false;
            this.objZalvovexLabelDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesde.Location = new System.Drawing.Point(10, 51);
            this.objZalvovexLabelDesde.ModificableDiseño = true;
            this.objZalvovexLabelDesde.ModificableHabilitado = true;
            this.objZalvovexLabelDesde.ModificableVisible = true;
            this.objZalvovexLabelDesde.Name = "objZalvovexLabelDesde";
            this.objZalvovexLabelDesde.ZalvovexVisible = true;
            this.objZalvovexLabelDesde.Size = new System.Drawing.Size(37, 17);
            this.objZalvovexLabelDesde.SoloLectura = false;
            this.objZalvovexLabelDesde.TabIndex = 5;
            this.objZalvovexLabelDesde.Text = "Desde";
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(56, 47);
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 4;
            // 
            // objErrorProviderAlbaranes
            // 
            this.objErrorProviderAlbaranes.ContainerControl = this;
            // 
            // objErrorProviderFacturas
            // 
            this.objErrorProviderFacturas.ContainerControl = this;
            // 
            // FormRenumeracionFacturas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(698, 668);
            this.Controls.Add(this.zalvovexGroupFiltros);
            this.Controls.Add(this.zalvovexGroupBoxRenumeracion);
            this.Controls.Add(this.zalvovexGroupBoxPlantillas);
            this.Controls.Add(this.objZalvovexLabelAccionActual);
            this.Controls.Add(this.objZalvovexWinGridFacturas);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Name = "FormRenumeracionFacturas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Renumeración de facturas";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormRenumeracionFacturas_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNuevaSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNuevoNumeroFactura)).EndInit();
            this.zalvovexGroupBoxPlantillas.ResumeLayout(false);
            this.zalvovexGroupBoxPlantillas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objNumericEditorCodigoPlantillaFacturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCAlbaranes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSAlbaranes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objNumericEditorCodigoPlantillaAlbaranes)).EndInit();
            this.zalvovexGroupBoxRenumeracion.ResumeLayout(false);
            this.zalvovexGroupBoxRenumeracion.PerformLayout();
            this.zalvovexGroupFiltros.ResumeLayout(false);
            this.zalvovexGroupFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderAlbaranes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFacturas)).EndInit();
            this.ResumeLayout(false);
		}
	
		/// <summary>
		/// Inicialización del formulario
		/// </summary>
		private void InitializeForm()
		{			
            // Main connection handed to the grid helper. The same object is later used for SQL
            // formatting, lookups and transactions.
            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
			// Passed by reference, so the grid helper works on this data set.
			DataSet objDsGrid = new DataSet();

            // The error icons sit at the top-right of each template code editor with 2 pixels of
            // padding, so they do not cover the search buttons.
            objErrorProviderAlbaranes.SetIconAlignment(objNumericEditorCodigoPlantillaAlbaranes, ErrorIconAlignment.TopRight);
            objErrorProviderAlbaranes.SetIconPadding(objNumericEditorCodigoPlantillaAlbaranes,2);
            objErrorProviderFacturas.SetIconAlignment(objNumericEditorCodigoPlantillaFacturas, ErrorIconAlignment.TopRight);
            objErrorProviderFacturas.SetIconPadding(objNumericEditorCodigoPlantillaFacturas, 2);

            // Selecting the first state guarantees that RefrescarGrid reads a non-empty value from
            // the combo on the first refresh.
            Combos.CargarComboEstadosFacturas(objZalvovexComboEditorEstado);
            objZalvovexComboEditorEstado.SelectedIndex = 0;


            objZalvovexBotonBuscarConAlba.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexBotonBuscarSinAlba.Appearance.Image = Imagenes.GetBotonBuscarConcreto();

			// Both dates default to today, so the first refresh covers only today's invoices.
			objZalvovexDateTimeEditorFechaDesde.Value = DateTime.Today;
			objZalvovexDateTimeEditorFechaHasta.Value = DateTime.Today;
						
			// The query starts empty; RefrescarGrid assigns the real SQL through SelectTxt before
			// each reload.
			string sSelect = string.Empty;			

			// The last argument names the table the helper works against.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridFacturas, 
                                                              sSelect,
                                                              ref objDsGrid,
                                                              false,
                                                              objConexion,
															  new string[]{"FacturasVentaSinContabilizar"});

			// Two header lines, matching the "\n" in most of the captions below.
			objZalvovexGridSoloClass.setHeaderLines(2);
			
		    // NombreTabla decides which set of tables a row is renumbered and printed through. In
		    // development mode the ninth argument is true, otherwise false; every other argument
		    // is the same.
		    if (Configuration.DevelopmentMode)
		    {
				objZalvovexGridSoloClass.InsertarColumnaGrid("NombreTabla", "NombreTabla", 50, 50, 50, 10, false, true, true, "Izquierda");
			}
		    else
		    {
				objZalvovexGridSoloClass.InsertarColumnaGrid("NombreTabla", "NombreTabla", 50, 50, 50, 10, false, true, false, "Izquierda");
			}
			// Column keys registered here are looked up by string throughout the form, so renaming
			// one means changing every Cells["..."] access as well.
			objZalvovexGridSoloClass.InsertarColumnaGrid("Empresa", "Código\nEmpresa", 80, 75, 100, 10, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("Serie", "Serie", 62, 55, 100, 5, true, true, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("NumeroFactura", "Número\nfactura", 75, 70, 130, 15, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("CodigoCliente", "Código\ncliente", 75, 70, 130, 5, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("NombreCliente", "Nombre cliente", 150, 100, 500, 100, false, true, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("FechaFactura", "Fecha\nfactura", 75, 70, 130, 10, false, true, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("TotalFactura", "Total\nfactura", 70, 70, 90, 18, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("NuevaSerie", "Nueva\nserie", 80, 68, 120, 5, true, true, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("NuevoNumeroFactura", "Nuevo Núm.\nfactura", 100, 70, 130, 15, false, true, true, "Derecha");
			objZalvovexGridSoloClass.InsertarColumnaGrid("BotonReImprimir", "", 60, 60, 60, 15, false, false, true, "Centro");
			objZalvovexGridSoloClass.InsertarColumnaGrid("CheckNoReImprimir", "No desea\nreimprimir", 90, 90, 90, 15, false, false, true, "Centro");
			objZalvovexGridSoloClass.InsertarColumnaGrid("BotonModificar", "Datos\nS.R.I.", 60, 60, 60, 15, false, false, true, "Centro");
			objZalvovexGridSoloClass.InsertarColumnaGrid("BotonAnular", "", 60, 60, 60, 15, false, false, true, "Centro");
			
			// Summaries are switched off for all fourteen columns one by one.
			objZalvovexGridSoloClass.setPermitirSumarios("NombreTabla", false);
			objZalvovexGridSoloClass.setPermitirSumarios("Empresa", false);
			objZalvovexGridSoloClass.setPermitirSumarios("Serie", false);
			objZalvovexGridSoloClass.setPermitirSumarios("NumeroFactura", false);
			objZalvovexGridSoloClass.setPermitirSumarios("CodigoCliente", false);
			objZalvovexGridSoloClass.setPermitirSumarios("NombreCliente", false);
			objZalvovexGridSoloClass.setPermitirSumarios("FechaFactura", false);
		    objZalvovexGridSoloClass.setPermitirSumarios("TotalFactura", false);
			objZalvovexGridSoloClass.setPermitirSumarios("NuevaSerie", false);
			objZalvovexGridSoloClass.setPermitirSumarios("NuevoNumeroFactura", false);
			objZalvovexGridSoloClass.setPermitirSumarios("BotonReImprimir", false);
			objZalvovexGridSoloClass.setPermitirSumarios("CheckNoReImprimir", false);
			objZalvovexGridSoloClass.setPermitirSumarios("BotonModificar", false);
			objZalvovexGridSoloClass.setPermitirSumarios("BotonAnular", false);

			// Columns marked external do not come from the query. RefrescarGrid fills
			// NombreCliente, TotalFactura and the button captions, and RenumerarDocumentos fills
			// NuevaSerie and NuevoNumeroFactura.
			objZalvovexGridSoloClass.setColumnaExterna("NombreCliente", true, 5);
			objZalvovexGridSoloClass.setColumnaExterna("TotalFactura", true, 7);
			objZalvovexGridSoloClass.setMoneda("TotalFactura");
			objZalvovexGridSoloClass.setColumnaExterna("NuevaSerie", true, 8);
			objZalvovexGridSoloClass.setColumnaExterna("NuevoNumeroFactura", true, 9);				
			objZalvovexGridSoloClass.setColumnaExterna("BotonReImprimir", true, 10);
			// Button columns raise ClickCellButton, which
			// objZalvovexWinGridFacturas_ClickCellButton dispatches by column key.
			objZalvovexGridSoloClass.setBotonNormal("BotonReImprimir");
			objZalvovexGridSoloClass.setColumnaExterna("CheckNoReImprimir", true, 11);
			// Check column whose change is handled by AplicarCambiosSegunEstadoCheck through
			// CellChange.
			objZalvovexGridSoloClass.SetCheck("CheckNoReImprimir");
			objZalvovexGridSoloClass.setColumnaExterna("BotonModificar", true, 12);
			objZalvovexGridSoloClass.setBotonNormal("BotonModificar");
			objZalvovexGridSoloClass.setColumnaExterna("BotonAnular", true, 13);
			objZalvovexGridSoloClass.setBotonNormal("BotonAnular");

			// Rows come only from the query; the user cannot add any.
			objZalvovexGridSoloClass.setPermitirInsercionFilas(false);
			
			// Seguridad
			objZalvovexGridSoloClass.IdFormulario = "0600111";
			// The grid Tag doubles as the grid identifier for the security settings.
			objZalvovexWinGridFacturas.Tag = "0600111-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridFacturas.Tag.ToString();
			// The loop stops at the first role that has permission on "0600111". If none does,
			// IdRol is left unset, even though objRol then holds the last role checked.
			bool bEncontradoRol = false;
			RolOrathor objRol = null;
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (int i=0; i<roles.getSize() && !bEncontradoRol; ++i)
			{
				objRol = roles.getAt(i);
				bEncontradoRol = objRol.tienePermisos("0600111");
			}
			if (bEncontradoRol) 
			{
				objZalvovexGridSoloClass.IdRol = objRol.Codigo;
			}
		}
		#endregion Inicialización
		#region Propiedades
		/// <summary>
		/// Obtención del Core.
		/// </summary>
		/// <returns>El Core.</returns>
		private VelvoRia.Core.ICore GetCore() 
		{
			// Lazy creation: the core is built on the first call and then reused.
			if (objCore == null)
				objCore = VelvoRia.Core.CoreFactory.createCore();
			return objCore;
		}
		#endregion Propiedades
		#region Grid Python
		#region Métodos Privados
		/// <summary>
		/// Refrescar el grid y los datos que LLEVA ASOCIADOS otras tablas.
		/// Aquí es donde hay que asociar los valores a los campos externos
		/// </summary>
		private void RefrescarGrid()
		{
            // Refresh paints the status label before the slow query and the row-by-row lookups
            // start.
            objZalvovexLabelAccionActual.Text = "Actualizando los datos...";
            this.Refresh();


            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
			
			// The state value both filters the query and, further down, decides which buttons each
			// row enables.
			string sEstado = Convert.ToString(objZalvovexComboEditorEstado.Value);
			// TratarFecha formats each date for the connection's SQL dialect before it goes into
			// the query text.
			var fecha_desde = objConexion.SQL.TratarFecha(objZalvovexDateTimeEditorFechaDesde.Value);
			var fecha_hasta = objConexion.SQL.TratarFecha(objZalvovexDateTimeEditorFechaHasta.Value);

            objZalvovexGridSoloClass.SelectTxt = VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.GetSqlGridRenumeracionFacturas(sEstado, fecha_desde, fecha_hasta, objConexion);

            // Reloading rebuilds the rows, so every external value and activation below must be
            // set again after each refresh.
            objZalvovexGridSoloClass.RefrescarGrid();
			
			// Each row costs several database lookups (total, customer name and, in one state, the
			// accounting check), so a wide date range makes refreshing slow.
			foreach (UltraGridRow objGridRow in this.objZalvovexWinGridFacturas.Rows)
			{
				#region Inicializaciones
				// All three buttons get a caption and start disabled (NoEdit). The check starts
				// true, so every row is excluded from renumbering until the user clears it.
				objGridRow.Cells["BotonReImprimir"].Value = "Imprimir";
				objGridRow.Cells["BotonReImprimir"].Activation = Activation.NoEdit;
				objGridRow.Cells["BotonModificar"].Value = "Modificar";
				objGridRow.Cells["BotonModificar"].Activation = Activation.NoEdit;
				objGridRow.Cells["BotonAnular"].Value = "Anular";
				objGridRow.Cells["BotonAnular"].Activation = Activation.NoEdit;
				objGridRow.Cells["CheckNoReImprimir"].Value = true;

				string sGridEmpresa = objGridRow.Cells["Empresa"].Text.Trim();
				string sGridSerie = objGridRow.Cells["Serie"].Text.Trim();
				string sGridNroFac = objGridRow.Cells["NumeroFactura"].Text.Trim();
				// The date keeps only its day part, as the accounting check below needs it.
				DateTime dFecha = Convert.ToDateTime(objGridRow.Cells["FechaFactura"].Value).Date;
				long sCliente = Convert.ToInt64(objGridRow.Cells["CodigoCliente"].Value);	
				#endregion Inicializaciones
				#region Datos
				// The total is read from ImFra for "Imfra" rows and from GFACVen1 for all others,
				// with the same company, series and number.
				if (objGridRow.Cells["NombreTabla"].Text.Trim() == "Imfra")
				{
					objGridRow.Cells["TotalFactura"].Value = ImFra.TotalFactura(sGridEmpresa, sGridSerie, sGridNroFac, objConexion);
				}
				else
				{
					objGridRow.Cells["TotalFactura"].Value = GFACVen1.TotalFactura(sGridEmpresa, sGridSerie, sGridNroFac, objConexion);
				}
				objGridRow.Cells["NombreCliente"].Value = TeCli.NombreCompleto(sCliente, objConexion);
				#endregion Datos
				#region Permisos
				// "ReImpresa" enables only Anular. "ReImpresaContabilizada" enables Modificar only
				// when RetRep.Contabilizado returns false, and locks the check in both cases. In
				// any other state the buttons stay disabled and the check keeps the grid's default
				// activation.
				if (objZalvovexComboEditorEstado.Value.ToString() == "ReImpresa")
				{
					objGridRow.Cells["BotonAnular"].Activation = Activation.ActivateOnly;
				}
				else if (objZalvovexComboEditorEstado.Value.ToString() == "ReImpresaContabilizada")
				{
					if (RetRep.Contabilizado(sGridEmpresa, sGridNroFac, sGridSerie, dFecha, objConexion))
					{
						objGridRow.Cells["BotonModificar"].Activation = Activation.NoEdit;
						objGridRow.Cells["CheckNoReImprimir"].Activation = Activation.NoEdit;
					}
					else
					{
						objGridRow.Cells["BotonModificar"].Activation = Activation.ActivateOnly;
						objGridRow.Cells["CheckNoReImprimir"].Activation = Activation.NoEdit;
					}
				}
				#endregion Permisos
            }
            objZalvovexLabelAccionActual.Text = string.Empty;
        }

        /// <summary>
        /// Habilita el botón de renumeración si hay serie y número inicial
        /// </summary>
        private void HabilitarRenumeracionDeFacturas()
        {
            // The DBNull test must come first because Convert.ToInt64 cannot convert DBNull. For
            // example, number 100 with series "A" enables the button, while number 0 or a blank
            // series disables it.
            if (objZalvovexNumericEditorNuevoNumeroFactura.Value != System.DBNull.Value)
            {
                if (Convert.ToInt64(objZalvovexNumericEditorNuevoNumeroFactura.Value) > 0 && objZalvovexTextEditorNuevaSerie.Text.Trim().Length > 0)
                {
                    objZalvovexButtonRenumeracion.Enabled = true;
                }
                else
                {
                    objZalvovexButtonRenumeracion.Enabled = false;
                }
            }
            else
            {
                objZalvovexButtonRenumeracion.Enabled = false;
            }
        }

		/// <summary>
		/// Se renumeran las facturas
		/// </summary>
		private void RenumerarDocumentos()
		{
            // Stays true unless at least one visible row has its check cleared; it triggers the
            // warning at the end.
            bool bNoSeleccion = true;
            objZalvovexLabelAccionActual.Text = "Renumerando documentos...";
            this.Refresh();
            // Starting number, incremented once per row that receives a proposal.
            long sNuevoNroComprobante = Convert.ToInt64(objZalvovexNumericEditorNuevoNumeroFactura.Value);
            string sNuevaSerie= objZalvovexTextEditorNuevaSerie.Text.Trim();
			// Rows hidden by a filter and group-by rows get neither a proposal nor a clearing.
			foreach(UltraGridRow objUltraGridRow in objZalvovexWinGridFacturas.Rows)
			{
				if (!objUltraGridRow.IsFilteredOut && !objUltraGridRow.IsGroupByRow)
				{
					// Consecutive numbers go only to unchecked rows, in grid order. For example,
					// with start 100 and rows A unchecked, B checked and C unchecked, A gets 100,
					// C gets 101 and B is cleared.
					if (Convert.ToBoolean(objUltraGridRow.Cells["CheckNoReImprimir"].Value) == false)
					{
						objUltraGridRow.Cells["NuevaSerie"].Value = sNuevaSerie;
						objUltraGridRow.Cells["NuevoNumeroFactura"].Value = sNuevoNroComprobante;
						// Proposing values enables the row's print button directly, whatever it
						// was before.
						HabilitarImprimir(objUltraGridRow.Cells["BotonReImprimir"]);
						sNuevoNroComprobante++;
                        bNoSeleccion = false;
					}
					else
					{
						// Checked rows lose any earlier proposal, so the print path cannot reuse
						// stale numbers. The non-short-circuit | evaluates both sides, which
						// changes nothing here.
						if ((objUltraGridRow.Cells["NuevaSerie"].Value != null) | (objUltraGridRow.Cells["NuevoNumeroFactura"].Value != null))
						{
							objUltraGridRow.Cells["NuevaSerie"].Value = null;
							objUltraGridRow.Cells["NuevoNumeroFactura"].Value = null;
						}
					}
				}
			}
            objZalvovexLabelAccionActual.Text = string.Empty;
            if (bNoSeleccion)
            {
                ZalvovexMessageBox.Show("Debe quitar la marca de \"No desea reimprimir\" en al menos un documento", "Renumeración de documentos", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
            }
        }

		/// <summary>
		/// Se activan o desactivan opciones en el grid
		/// </summary>
		/// <param name="objUltraGridCell"></param>
		private void HabilitarOpcionesGrid(Infragistics.Win.UltraWinGrid.UltraGridCell objUltraGridCell) 
		{
            try
            {
                // Only the "No desea reimprimir" column reacts to cell changes; every other column
                // falls through the default case.
                switch (objUltraGridCell.Column.Key)
                {
                    case "CheckNoReImprimir":
                        AplicarCambiosSegunEstadoCheck(objUltraGridCell);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while applying the change is shown in the exception form rather than
                // propagated to the grid event.
                Zalvovex.WinForms.Util.FormException objfe = new Zalvovex.WinForms.Util.FormException(ex);
                objfe.ShowDialog();
            }
		}

		/// <summary>
		/// Se habilita o deshabilita la reimpresión según el estado del check
		/// </summary>
		/// <param name="objUltraCell"></param>
        private void AplicarCambiosSegunEstadoCheck(Infragistics.Win.UltraWinGrid.UltraGridCell objUltraCell)
        {
            // Reads Text, the edit in progress, compared in upper case. Checking the box disables
            // the print button.
            if (objUltraCell.Text.ToUpper() == "TRUE")
            {
                objUltraCell.Row.Cells["BotonReImprimir"].Activation = Activation.NoEdit;
            }
            else
            {
                // Clearing the box re-enables printing only when RenumerarDocumentos has already
                // proposed both a series and a number for this row.
                if (objUltraCell.Row.Cells["NuevaSerie"].Value != null && objUltraCell.Row.Cells["NuevoNumeroFactura"].Value != null)
                {
                    HabilitarImprimir(objUltraCell.Row.Cells["BotonReImprimir"]);
                }
            }

            this.Refresh();
        }

		private void HabilitarImprimir(Infragistics.Win.UltraWinGrid.UltraGridCell objUltraCellButton)
		{
			// ActivateOnly lets the button be clicked while its caption stays uneditable.
			objUltraCellButton.Activation = Activation.ActivateOnly;
		}

        /// <summary>
        /// Renumbers an ImFra invoice and its records in ImFra1, ImFra11 and ImFra2 inside the
        /// caller's transaction, throwing code 13 so the caller rolls everything back. The old key
        /// must exist, and the new key must be free in both ImFra and GFACVen1, so numbers stay
        /// unique across the two document kinds.
        /// </summary>
        private void ActualizarFacturasYReleaciones(string sEmpresa, string sSerie, string sNumero, string sNuevaSerie, string sNuevoNumero, BBDD objTransaccion)
        {
            int iNroRegistrosAfectados = 0;
            string sMensajeError1 = GetMensajeError1(sSerie, sNumero, sEmpresa);
            string sMensajeError2 = GetMensajeError2(sNuevaSerie, sNuevoNumero, sEmpresa);

            if (ImFra.ExisteFactura(sEmpresa, sSerie, sNumero, objTransaccion))
            {
                if (!ImFra.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion) && !GFACVen1.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                {
                    // The header is renumbered first. Zero affected rows means the old key
                    // vanished since the check, reported as already renumbered by another user.
                    iNroRegistrosAfectados = ImFra.RenumerarFactura(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                    if (iNroRegistrosAfectados == 0)
                    {
                        throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
                    }

                    // Before each related table is updated, the header is confirmed under the new
                    // key. The order header, ImFra1, ImFra11 and then ImFra2 depends on that
                    // check.
                    if (ImFra.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                    {
                        ImFra1.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                    }
                    else
                    {
                        throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
                    }

                    if (ImFra.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                    {
                        ImFra11.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                    }
                    else
                    {
                        throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
                    }

                    if (ImFra.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                    {
                        ImFra2.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                    }
                    else
                    {
                        throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
                    }
                }
                else
                {
                    // The new series and number already belong to a document, so the user is asked
                    // for a different number.
                    throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                }
            }
            else
            {
                // The original document no longer exists under its old key.
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }
        }

        /// <summary>
        /// Same sequence for GFACVen1 documents and their records in GFacVen2, GFAVe1 and GFAVe11.
        /// It checks the new key in GFACVen1 and in ImFra separately, and a failed check after the
        /// header update reports the "already exists" message rather than the "renumbered by
        /// another user" one.
        /// </summary>
        private void ActualizarAlbaranesYReleaciones(string sEmpresa, string sSerie, string sNumero, string sNuevaSerie, string sNuevoNumero, BBDD objTransaccion)
        {
            int iNroRegistrosAfectados = 0;
            string sMensajeError1 = GetMensajeError1(sSerie, sNumero, sEmpresa);
            string sMensajeError2 = GetMensajeError2(sNuevaSerie, sNuevoNumero, sEmpresa);


            if (GFACVen1.ExisteFactura(sEmpresa, sSerie, sNumero, objTransaccion))
            {
                if (!GFACVen1.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                {
                    if (!ImFra.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                    {
                        // A zero count means the old key was no longer there when the update ran.
                        iNroRegistrosAfectados = GFACVen1.RenumerarFactura(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                        if (iNroRegistrosAfectados == 0)
                        {
                            throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
                        }

                        if (GFACVen1.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                        {
                            GFacVen2.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion); 
                        }
                        else
                        {
                            throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                        }

                        if (GFACVen1.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                        {
                            GFAVe1.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                        }
                        else
                        {
                            throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                        }

                        if (GFACVen1.ExisteFactura(sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
                        {
                            GFAVe11.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
                        }
                        else
                        {
                            throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                        }

                    }
                    else
                    {
                        throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                    }
                }
                else
                {
                    throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError2);
                }
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }
        }

        /// <summary>
        /// Runs after the table-specific step inside the same transaction. It updates the related
        /// tables shared by both kinds, each time first confirming the document exists under its
        /// new key in its own table. CabCert.Renumerar is the only call here without a company
        /// argument.
        /// </summary>
        private void ActualizarRelacionesComunes(string sNombreTabla, string sEmpresa, string sSerie, string sNumero, string sNuevaSerie, string sNuevoNumero, BBDD objTransaccion)
        {
            string sMensajeError1 = GetMensajeError1(sSerie, sNumero, sEmpresa);

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Realqm.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Sennales.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }
            
            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Res_F2.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }
            
            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                // Three separate reservation updates (contado, hipoteca, fase 4), each guarded by
                // the same existence check.
                Reservas.RenumerarReservasContado(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Reservas.RenumerarReservasHipoteca(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Reservas.RenumerarReservasFase4(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                CabCert.Renumerar(sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }

            if (ExisteDocumentoEnTabla(sNombreTabla, sEmpresa, sNuevaSerie, sNuevoNumero, objTransaccion))
            {
                Cosfaol.Renumerar(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objTransaccion);
            }
            else
            {
                throw new BrariTorException(CodigoErrorRenumeracion, sMensajeError1);
            }
        }

        /// <summary>
        /// Any table name other than exactly "Imfra" is looked up in GFACVen1.
        /// </summary>
        private bool ExisteDocumentoEnTabla(string sNombreTabla, string sEmpresa, string sSerie, string sNumero, BBDD objTransaccion)
        {
            bool bExisteDocumento;

            if (sNombreTabla == "Imfra")
            {
                bExisteDocumento = ImFra.ExisteFactura(sEmpresa, sSerie, sNumero, objTransaccion);
            }
            else
            {
                bExisteDocumento = GFACVen1.ExisteFactura(sEmpresa, sSerie, sNumero, objTransaccion);
            }
            return bExisteDocumento;
        }

        /// <summary>
        /// Renumera en una transacción el documento de la fila y lo reimprime
        /// </summary>
        /// <param name="objUltraGridRow"></param>
        private void RenumerarYReimprimir(UltraGridRow objUltraGridRow)
        {
            // Series, number and table are read as trimmed text. The new values come from the
            // cells that RenumerarDocumentos filled, so they are empty if it was never run for
            // this row.
            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();
            string sEmpresa = objUltraGridRow.Cells["Empresa"].Text.Trim();
            string sSerie = objUltraGridRow.Cells["Serie"].Text.Trim();
            string sNumero = objUltraGridRow.Cells["NumeroFactura"].Text.Trim();
            string sNuevaSerie = objUltraGridRow.Cells["NuevaSerie"].Text.Trim();
            string sNuevoNumero = objUltraGridRow.Cells["NuevoNumeroFactura"].Text.Trim();
            string sNombreTabla = objUltraGridRow.Cells["NombreTabla"].Text.Trim();
            
            // All updates share one transaction on the main connection, and any exception rolls
            // back every table touched so far.
            try
            {
                // comenzar la transaccion
                objConexion.beginTransaction();

                // The same exact comparison with "Imfra" chooses the branch here, in
                // ExisteDocumentoEnTabla and in Imprimir, so all three treat a row the same way.
                if (sNombreTabla == "Imfra")
                {
                    ActualizarFacturasYReleaciones(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objConexion);
                }
                else
                {
                    ActualizarAlbaranesYReleaciones(sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objConexion);
                }
                // The common tables can only be updated after the header holds the new key,
                // because every step re-checks that key.
                ActualizarRelacionesComunes(sNombreTabla, sEmpresa, sSerie, sNumero, sNuevaSerie, sNuevoNumero, objConexion);

                //confirma la transaccion
                objConexion.commitTransaction();
                
                //Imprimir
                Imprimir(sEmpresa, sNuevaSerie, sNuevoNumero, sNombreTabla);
            }
            catch (BrariTorException e)
            {
                // Code 13 carries a message already worded for the user; any other
                // BrariTorException code goes to the full exception form.
                objConexion.rollbackTransaction();
                if (e.GetCodigo() == CodigoErrorRenumeracion)
                {
                    ZalvovexMessageBox.Show(e.GetMensaje(), "Error", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                else
                {
                    Zalvovex.WinForms.Util.FormException objfe = new Zalvovex.WinForms.Util.FormException(e);
                    objfe.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any other failure also rolls back before it is shown.
                objConexion.rollbackTransaction();
                Zalvovex.WinForms.Util.FormException objfe = new Zalvovex.WinForms.Util.FormException(ex);
                objfe.ShowDialog();
            }
        }

        /// <summary>
        /// Función encargada de imprimir
        /// </summary>
        /// <param name="sEmpresa">Código de la empresa</param>
        /// <param name="sSerie">Serie de la factura</param>
        /// <param name="sNroFac">Nro de la factura</param>
        /// <param name="sNombreTabla">Tabla de donde sale la factura</param>
        private void Imprimir(string sEmpresa, string sSerie, string sNroFac, string sNombreTabla)
        {
            // Printing runs after the commit and catches its own exceptions, so a printing failure
            // leaves the renumbering committed.
            long iCodigoPlantilla = 0;
            string sNombreDocumento = string.Empty;
            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            try
            {
                if (sNombreTabla == "Imfra")
                {
                    sNombreDocumento = "FacturaDeVenta";
                }
                else
                {
                    sNombreDocumento = "FacturaAlbaranes";
                }

                // The document name joins the prefix with the new series and number; for example,
                // series "A" and number "100" on an Imfra row give "FacturaDeVentaA100".
                sNombreDocumento = sNombreDocumento + sSerie + sNroFac;
                if (sNombreTabla == "Imfra")
                {
                    // The template code comes from the editor that matches the row's table, the
                    // same pairing ValidarPlantillasElegidas checked before the transaction.
                    iCodigoPlantilla = Convert.ToInt64(objNumericEditorCodigoPlantillaFacturas.Value);
                }
                else
                {
                    iCodigoPlantilla = Convert.ToInt64(objNumericEditorCodigoPlantillaAlbaranes.Value);
                }
                GeneradorDeDocumentos objGeneradorDeDocumentos = new GeneradorDeDocumentos(iCodigoPlantilla, objConexion, sNombreDocumento);
                PlantillaRTF objPlantillasRTF = new PlantillaRTF(objGeneradorDeDocumentos);

                if (sNombreTabla == "Imfra")
                {
                    // The number text must convert to a long here.
                    objPlantillasRTF.FacturasDeVentaFacturas(sEmpresa, Convert.ToInt64(sNroFac), sSerie, false);
                }
                else
                {
                    objPlantillasRTF.FacturasDeVentaAlbaranes(sEmpresa, Convert.ToInt64(sNroFac), sSerie, false);
                }
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objfe = new Zalvovex.WinForms.Util.FormException(ex);
                objfe.ShowDialog();
            }
        }
		#endregion Métodos Privados
		#region Métodos Generales
		/// <summary>
		/// Se busca la plantilla seleccionada
		/// </summary>
		private void BuscarPlantilla(TipoPlantilla eTipoPlantilla)
		{
			// Development mode opens the bound selection form and otherwise the plain one. Either
			// way the chosen code is read after the modal dialog closes.
			ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm frmSeleccionBound;
			ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla frmSeleccion;
			int iNroPlantillaModelo = 0;

			if (Configuration.DevelopmentMode)
			{
                frmSeleccionBound = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(eTipoPlantilla, this.Name);
				frmSeleccionBound.ShowDialog(this);
                iNroPlantillaModelo = frmSeleccionBound.CodigoTipoPlantilla;
			}
			else
			{
                frmSeleccion = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(eTipoPlantilla, this.Name);
				frmSeleccion.ShowDialog(this);
				iNroPlantillaModelo = frmSeleccion.CodigoTipoPlantilla;
			}
			
            // FacturasDeVentaAlbaranes fills the delivery-note editor and its description; any
            // other type fills the invoice editor. Assigning Value raises ValueChanged, which
            // clears that editor's error icon.
            switch (eTipoPlantilla)
            {
                case TipoPlantilla.FacturasDeVentaAlbaranes:
                    objNumericEditorCodigoPlantillaAlbaranes.Value = iNroPlantillaModelo;
                    objZalvovexTextEditorCAlbaranes.Text = NetPlantillasWord.Descripcion(iNroPlantillaModelo, BBDDOrathor.GetConexionPrincipal());
                    break;
                default:
                    objNumericEditorCodigoPlantillaFacturas.Value = iNroPlantillaModelo;
                    objZalvovexTextEditorSAlbaranes.Text = NetPlantillasWord.Descripcion(iNroPlantillaModelo, BBDDOrathor.GetConexionPrincipal());
                    break;
            }
		}

	    private bool ValidarPlantillasElegidas(string sTabla)
	    {
            bool resul = false;
	        // Compares case-insensitively and checks the recorded type field, not the code
	        // currently in the editor. A table name other than the two shown returns false and
	        // sets no error message.
	        if (sTabla.ToUpper().Trim() == "GFACVEN1")
	        {
	            string mensaje = "La plantilla seleccionada no correspode a reimpresión de facturas con albaranes.";
	            if (eTipoPlantillaAlbaranes == TipoPlantilla.FacturasDeVentaAlbaranes)
	            {
	                resul = true;
                    // An empty error text removes the error icon.
                    objErrorProviderAlbaranes.SetError(objNumericEditorCodigoPlantillaAlbaranes, "");
	            }
                else
	            {
                    objErrorProviderAlbaranes.SetError(objNumericEditorCodigoPlantillaAlbaranes, mensaje);
	            }
	        }
            else if (sTabla.ToUpper().Trim() == "IMFRA")
	        {
	            string mensaje = "La plantilla seleccionada no correspode a reimpresión de facturas sin albaranes.";
	            if (eTipoPlantillaFacturas == TipoPlantilla.FacturasDeVentaFacturas)
	            {
	                resul = true;
                    objErrorProviderFacturas.SetError(objNumericEditorCodigoPlantillaFacturas, "");
	            }
                else
	            {
                    objErrorProviderFacturas.SetError(objNumericEditorCodigoPlantillaFacturas, mensaje);
	            }
	        }
	        return resul;
	    }

        private string GetMensajeError1(string sSerie, string sNumero, string sEmpresa)
        {
            // Used when the original key is missing or a renumber step finds nothing, read as
            // another user having renumbered it first.
            return "El documento Serie: " + sSerie + ", Nro.: " + sNumero + " de la empresa " + sEmpresa + "\nya fue renumerado por otro usuario"; 
        }

        private string GetMensajeError2(string sSerie, string sNumero, string sEmpresa)
        {
            // Used when the target series and number are already taken.
            return "Ya existe un documento con Serie: " + sSerie + " y Nro.: " + sNumero + " de la empresa " + sEmpresa + "\nIndique un número distinto e inténtelo nuevamente"; 
        }
        #endregion Métodos Generales
		#endregion Grid Python
		#region Eventos
		/// <summary>
		/// Refresca el Grid
		/// </summary>
		/// <param name="sender">Origen del evento.</param>
		/// <param name="e">Argumentos del evento.</param>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{			
			RefrescarGrid();
		}
		
		/// <summary>
		/// Fills proposals in the grid only; nothing is written to the database until a print
		/// button is confirmed.
		/// </summary>
		private void objZalvovexButtonRenumeracion_Click(object sender, System.EventArgs e)
		{
		    RenumerarDocumentos();
		}

	    private void FormRenumeracionFacturas_Closing(object sender, CancelEventArgs e)
	    {
            // Releases this form's reference, kept under its Name, when it closes.
            ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.liberarReferencia(Name);
        }

        /// <summary>
        /// Both the number and the series editors re-evaluate whether the renumber button can be
        /// used.
        /// </summary>
        private void objZalvovexNumericEditorNuevoNumeroFactura_ValueChanged(object sender, EventArgs e)
        {
            HabilitarRenumeracionDeFacturas();
        }

        private void objZalvovexTextEditorNuevaSerie_ValueChanged(object sender, EventArgs e)
        {
            HabilitarRenumeracionDeFacturas();
        }

		/// <summary>
		/// Actualiza las opciones de la fila al cambiar una celda
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGridFacturas_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			HabilitarOpcionesGrid(e.Cell);
		}

		private void objZalvovexNumericEditorNuevoNumeroFactura_AfterEnterEditMode(object sender, EventArgs e)
		{	
			// Selecting the whole value on entry lets a new starting number replace the old one as
			// it is typed.
			objZalvovexNumericEditorNuevoNumeroFactura.SelectAll();
		}

    	private void objZalvovexWinGridFacturas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
            // Instancia de la Base de datos
            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();

            #region Imprimir
            // Reprinting first requires the right template type for the row's table, then an
            // explicit Yes, because renumbering cannot be undone.
            if (e.Cell.Column.Key == "BotonReImprimir")
            {
                if (ValidarPlantillasElegidas(e.Cell.Row.Cells["NombreTabla"].Text))
                {
                    DialogResult respuesta = ZalvovexMessageBox.Show(
                        "Se procederá a renumerar y reimprimir el documento:\nNro. Serie: " + e.Cell.Row.Cells["Serie"].Text + 
                        ", Nro. Factura: " + e.Cell.Row.Cells["NumeroFactura"].Text + "\nSe trata de un proceso IRREVERSIBLE.\n\n¿Confirma que desea continuar?",
                        "Reimpresión de documentos",
                        ZalvovexMessageBox.ZalvovexButtons.SiNo,
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Pregunta);

                    if (respuesta == DialogResult.Yes)
                    {
                        RenumerarYReimprimir(e.Cell.Row);
                    }
                }
            }
            #endregion Imprimir
            #region Modificar
            else if (e.Cell.Column.Key == "BotonModificar")
            {
                string sEmpresa = e.Cell.Row.Cells["Empresa"].Text.Trim();
                string sSerie = e.Cell.Row.Cells["Serie"].Text.Trim();
                string sNroFac = e.Cell.Row.Cells["NumeroFactura"].Text.Trim();
                string sNroCliente = e.Cell.Row.Cells["CodigoCliente"].Text.Trim();
                DateTime dFechaFac = Convert.ToDateTime(e.Cell.Row.Cells["FechaFactura"].Text.Trim());

                if (FacRep.Modificar(sNroFac, sSerie, sEmpresa, dFechaFac, objConexion))
                {
                    FormRegistroComprobantesRetencion objFormRegistroComprobantesRetencion;
                    objFormRegistroComprobantesRetencion = ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.getFormRegistroComprobantesRetencion(sEmpresa, sNroCliente, sNroFac, sSerie, dFechaFac);
                    objFormRegistroComprobantesRetencion.ShowDialog();
                    
                    RefrescarGrid();
                }
            }
            #endregion Modificar
            #region Anular
            else if (e.Cell.Column.Key == "BotonAnular")
            {
                string sEmpresa = e.Cell.Row.Cells["Empresa"].Text;
                long lNroCliente = Convert.ToInt64(e.Cell.Row.Cells["CodigoCliente"].Text);
                string sNroComprobante = e.Cell.Row.Cells["NumeroFactura"].Text;
                string sSerieComprobante = e.Cell.Row.Cells["Serie"].Text;
                DateTime dFechaComprobante = Convert.ToDateTime(e.Cell.Row.Cells["FechaFactura"].Value);
                if (FacRep.Anular(sNroComprobante, sSerieComprobante, sEmpresa, dFechaComprobante, objConexion))
                {
                    FormAnulacionComprobantes objFormAnulacionComprobantes;
                    objFormAnulacionComprobantes = ORATHOR.Comunicacion.ModuloFacturacion.Facturacion.getFormAnulacionComprobantes(sEmpresa, lNroCliente, sNroComprobante, sSerieComprobante, dFechaComprobante);
                    objFormAnulacionComprobantes.ShowDialog();
                    RefrescarGrid();
                }
            }
            #endregion Anular
        }

        /// <summary>
        /// Records the expected type before the search opens; a later Leave on the code editor
        /// replaces it with the type read for the typed code.
        /// </summary>
        private void objZalvovexBotonBuscarConAlba_Click(object sender, EventArgs e)
        {
            eTipoPlantillaAlbaranes = TipoPlantilla.FacturasDeVentaAlbaranes;
            BuscarPlantilla(eTipoPlantillaAlbaranes);
        }

        private void objZalvovexBotonBuscarSinAlba_Click(object sender, EventArgs e)
        {
            eTipoPlantillaFacturas = TipoPlantilla.FacturasDeVentaFacturas;
            BuscarPlantilla(eTipoPlantillaFacturas);
        }

        /// <summary>
        /// Typing a code updates the description and reads the template's real type. If GetTipo
        /// throws, the previous type stays in place.
        /// </summary>
        private void objNumericEditorCodigoPlantillaAlbaranes_Leave(object sender, EventArgs e)
        {
            objZalvovexTextEditorCAlbaranes.Text = NetPlantillasWord.Descripcion(Convert.ToInt64(objNumericEditorCodigoPlantillaAlbaranes.Value), BBDDOrathor.GetConexionPrincipal());
            try
            {
                eTipoPlantillaAlbaranes = NetPlantillasWord.GetTipo(Convert.ToInt64(objNumericEditorCodigoPlantillaAlbaranes.Value), BBDDOrathor.GetConexionPrincipal());
                
            }
            catch (Exception){}
        }

        private void objNumericEditorCodigoPlantillaFacturas_Leave(object sender, EventArgs e)
        {
            objZalvovexTextEditorSAlbaranes.Text = NetPlantillasWord.Descripcion(Convert.ToInt64(objNumericEditorCodigoPlantillaFacturas.Value), BBDDOrathor.GetConexionPrincipal());
            try
            {
                eTipoPlantillaFacturas = NetPlantillasWord.GetTipo(Convert.ToInt64(objNumericEditorCodigoPlantillaFacturas.Value), BBDDOrathor.GetConexionPrincipal());
                
            }
            catch (Exception){}
        }

        /// <summary>
        /// Any new code clears a previous wrong-template message until the next validation.
        /// </summary>
        private void objNumericEditorCodigoPlantillaAlbaranes_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderAlbaranes.SetError(objNumericEditorCodigoPlantillaAlbaranes, "");
        }

        private void objNumericEditorCodigoPlantillaFacturas_ValueChanged(object sender, EventArgs e)
        {
            objErrorProviderFacturas.SetError(objNumericEditorCodigoPlantillaFacturas, "");
        }


        #endregion Eventos
        /// <summary>
        /// Establece el identificador de pantalla
        /// </summary>
        public void setScreenId()
        {
            // Appends the ScreenId object's string form to the caption set by InitializeComponent.
            VelvoRia.WinForms.Util.ScreenId screenIdControl = new VelvoRia.WinForms.Util.ScreenId("06", "0600111");
            this.Text = this.Text + screenIdControl;
        }
    }
}
