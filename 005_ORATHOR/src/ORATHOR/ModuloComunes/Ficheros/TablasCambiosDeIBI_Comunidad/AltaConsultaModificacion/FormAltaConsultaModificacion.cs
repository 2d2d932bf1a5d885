/*
 * Screen for editing the IBIS1 lines that hang under one header key taken from IBIS (promotion
 * code, expense type and product type), with record navigation, refresh, confirm and bulk line
 * generation. A ClassCabecera object owns the header/detail data and moves between records; it is
 * fed the key editor, the two key combos and the form's buttons, while a ZalvovexGridClass defines
 * the grid's columns, lookups, formats and security. Each navigation, refresh and close first asks
 * about unsaved data and, on Yes, runs ComprobacionesErrorProvider before confirming. After
 * records load, ActualizarCamposExternos fills the per-row renewal and contract-end columns, and
 * navigation also calls VerificarGastoComunidad to lock columns for the COM expense type. Grid
 * cell events keep IBIPREANT tied to IBIPREACT whenever a change date is set, passing the old
 * price between events through lPrecioAnterior.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using GarlaVan;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using ORATHOR.Comunicacion;


namespace ORATHOR.ModuloComunes.Ficheros.TablasCambiosDeIBI_Comunidad.AltaConsultaModificacion
{

	/// <summary>
	/// Also implements IScreenId, whose setScreenId appends the screen number to the title after
	/// the texts have been translated.
	/// </summary>
	public class FormAltaConsultaModificacion : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{

		#region Propiedades

		/// <summary>
		/// Header/detail controller built at the end of InitializeForm; every navigation, refresh
		/// and save of this form goes through it.
		/// </summary>
		private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
		/// <summary>
		/// Grid definition object; it must exist before objClassCabecera, which receives it by
		/// reference.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_AltaConsultaModificacion;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoProducto;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoGasto;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPromocion;
		private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
		private WelriTor.ZalvovexLabel objZalvovexLablTipodeGasto;
		private WelriTor.ZalvovexLabel objZalvovexLabelTipodeProducto;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		private System.Windows.Forms.ErrorProvider objErrorProviderFiltros;
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexPanel objZalvovexPanelConsulaAltaModificacion;
		private WelriTor.ZalvovexButton objZalvovexButton_GenerarLineas;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexLabel objZalvovexLabelDe;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
		private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
		private WelriTor.ZalvovexButton objZalvovexButtonAtras;
		private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		private string aCodigo = string.Empty;
		private string aTipoProducto = string.Empty;
		private string aTipoGasto = string.Empty;
		/// <summary>
		/// Price held between BeforeCellUpdate and AfterCellUpdate on IBIPREACT; it is only written
		/// when the row's change date is set, so it can keep a value from an earlier edit.
		/// </summary>
		private long lPrecioAnterior;
		/// <summary>
		/// Roles of the current user, read once in InitializeForm to pick the role code for the
		/// grid's security.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore; use GetCore rather than this field directly.
		/// </summary>
		private ICore objCore;

		#endregion Propiedades


		#region Contructor

		/// <summary>
		/// Order matters: controls must exist before InitializeForm binds them, and translation
		/// runs before setScreenId so the appended screen number is not passed to the translator.
		/// </summary>
		public FormAltaConsultaModificacion()
		{
			InitializeComponent();

			// Loads combos, defines the grid and builds the header controller, which loads the
			// first record's data.
			InitializeForm();
            // Walks every control and translates its text for the user's language, using the
            // screen identifier as the lookup key.
            Regionalizar.recorrerControles(this, "0200099", DatosUser.Idioma);
            setScreenId();
		}

		#endregion Contructor


		#region Métodos

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-generated layout; it also wires the grid events and the button Click handlers
		/// that the rest of this class depends on, so edits here must keep those subscriptions.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGrid_AltaConsultaModificacion = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_GenerarLineas = new WelriTor.ZalvovexButton();
            this.objZalvovexLablTipodeGasto = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipoProducto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorTipoGasto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipodeProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelConsulaAltaModificacion = new WelriTor.ZalvovexPanel();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AltaConsultaModificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoGasto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
            this.objZalvovexPanelConsulaAltaModificacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFiltros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_AltaConsultaModificacion
            // 
            this.objZalvovexWinGrid_AltaConsultaModificacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_AltaConsultaModificacion.Clave = false;
            this.objZalvovexWinGrid_AltaConsultaModificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_AltaConsultaModificacion.Location = new System.Drawing.Point(8, 128);
            this.objZalvovexWinGrid_AltaConsultaModificacion.ModificableDiseño = true;
            this.objZalvovexWinGrid_AltaConsultaModificacion.ModificableHabilitado = true;
            this.objZalvovexWinGrid_AltaConsultaModificacion.ModificableVisible = false;
            this.objZalvovexWinGrid_AltaConsultaModificacion.Name = "objZalvovexWinGrid_AltaConsultaModificacion";
            this.objZalvovexWinGrid_AltaConsultaModificacion.ZalvovexVisible = true;
            this.objZalvovexWinGrid_AltaConsultaModificacion.Size = new System.Drawing.Size(736, 352);
            this.objZalvovexWinGrid_AltaConsultaModificacion.SoloLectura = false;
            this.objZalvovexWinGrid_AltaConsultaModificacion.TabIndex = 0;
            this.objZalvovexWinGrid_AltaConsultaModificacion.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_AltaConsultaModificacion.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_BeforeCellUpdate);
            this.objZalvovexWinGrid_AltaConsultaModificacion.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_AfterExitEditMode);
            this.objZalvovexWinGrid_AltaConsultaModificacion.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_ClickCellButton);
            this.objZalvovexWinGrid_AltaConsultaModificacion.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_AfterRowInsert);
            this.objZalvovexWinGrid_AltaConsultaModificacion.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_BeforeCellDeactivate);
            this.objZalvovexWinGrid_AltaConsultaModificacion.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_AfterRowsDeleted);
            this.objZalvovexWinGrid_AltaConsultaModificacion.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AltaConsultaModificacion_AfterCellUpdate);
            // 
            // objZalvovexButton_GenerarLineas
            // 
            this.objZalvovexButton_GenerarLineas.Clave = false;
            this.objZalvovexButton_GenerarLineas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_GenerarLineas.Location = new System.Drawing.Point(512, 39);
            this.objZalvovexButton_GenerarLineas.ModificableDiseño = true;
            this.objZalvovexButton_GenerarLineas.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarLineas.ModificableVisible = true;
            this.objZalvovexButton_GenerarLineas.Name = "objZalvovexButton_GenerarLineas";
            this.objZalvovexButton_GenerarLineas.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarLineas.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButton_GenerarLineas.SoloLectura = false;
            this.objZalvovexButton_GenerarLineas.TabIndex = 12;
            this.objZalvovexButton_GenerarLineas.Text = "Generar Líneas";
            this.objZalvovexButton_GenerarLineas.Click += new System.EventHandler(this.objZalvovexButton_GenerarLineas_Click);
            // 
            // objZalvovexLablTipodeGasto
            // 
            this.objZalvovexLablTipodeGasto.Clave = false;
            this.objZalvovexLablTipodeGasto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLablTipodeGasto.Location = new System.Drawing.Point(7, 48);
            this.objZalvovexLablTipodeGasto.ModificableDiseño = true;
            this.objZalvovexLablTipodeGasto.ModificableHabilitado = true;
            this.objZalvovexLablTipodeGasto.ModificableVisible = true;
            this.objZalvovexLablTipodeGasto.Name = "objZalvovexLablTipodeGasto";
            this.objZalvovexLablTipodeGasto.ZalvovexVisible = true;
            this.objZalvovexLablTipodeGasto.Size = new System.Drawing.Size(80, 14);
            this.objZalvovexLablTipodeGasto.SoloLectura = false;
            this.objZalvovexLablTipodeGasto.TabIndex = 7;
            this.objZalvovexLablTipodeGasto.Text = "Tipo de Gasto";
            // 
            // objZalvovexComboEditorTipoProducto
            // 
            this.objZalvovexComboEditorTipoProducto.Clave = false;
            this.objZalvovexComboEditorTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoProducto.Location = new System.Drawing.Point(352, 41);
            this.objZalvovexComboEditorTipoProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoProducto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoProducto.Name = "objZalvovexComboEditorTipoProducto";
            this.objZalvovexComboEditorTipoProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoProducto.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoProducto.SoloLectura = false;
            this.objZalvovexComboEditorTipoProducto.TabIndex = 6;
            // 
            // objZalvovexComboEditorTipoGasto
            // 
            this.objZalvovexComboEditorTipoGasto.Clave = false;
            this.objZalvovexComboEditorTipoGasto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoGasto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoGasto.Location = new System.Drawing.Point(88, 41);
            this.objZalvovexComboEditorTipoGasto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoGasto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoGasto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoGasto.Name = "objZalvovexComboEditorTipoGasto";
            this.objZalvovexComboEditorTipoGasto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoGasto.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoGasto.SoloLectura = false;
            this.objZalvovexComboEditorTipoGasto.TabIndex = 5;
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPromocion.Enabled = false;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(88, 10);
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(72, 20);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 2;
            // 
            // objZalvovexTextEditorPromocion
            // 
            this.objZalvovexTextEditorPromocion.AutoSize = false;
            this.objZalvovexTextEditorPromocion.Clave = false;
            this.objZalvovexTextEditorPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPromocion.Enabled = false;
            this.objZalvovexTextEditorPromocion.Location = new System.Drawing.Point(200, 10);
            this.objZalvovexTextEditorPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorPromocion.Name = "objZalvovexTextEditorPromocion";
            this.objZalvovexTextEditorPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPromocion.Size = new System.Drawing.Size(296, 20);
            this.objZalvovexTextEditorPromocion.SoloLectura = false;
            this.objZalvovexTextEditorPromocion.TabIndex = 4;
            // 
            // objZalvovexButtonBusquedaPromocion
            // 
            this.objZalvovexButtonBusquedaPromocion.Clave = false;
            this.objZalvovexButtonBusquedaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPromocion.Location = new System.Drawing.Point(166, 6);
            this.objZalvovexButtonBusquedaPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Name = "objZalvovexButtonBusquedaPromocion";
            this.objZalvovexButtonBusquedaPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPromocion.SoloLectura = false;
            this.objZalvovexButtonBusquedaPromocion.TabIndex = 3;
            this.objZalvovexButtonBusquedaPromocion.Text = "B";
            this.objZalvovexButtonBusquedaPromocion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPromocion_Click);
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(59, 14);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 1;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexLabelTipodeProducto
            // 
            this.objZalvovexLabelTipodeProducto.Clave = false;
            this.objZalvovexLabelTipodeProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipodeProducto.Location = new System.Drawing.Point(247, 48);
            this.objZalvovexLabelTipodeProducto.ModificableDiseño = true;
            this.objZalvovexLabelTipodeProducto.ModificableHabilitado = true;
            this.objZalvovexLabelTipodeProducto.ModificableVisible = true;
            this.objZalvovexLabelTipodeProducto.Name = "objZalvovexLabelTipodeProducto";
            this.objZalvovexLabelTipodeProducto.ZalvovexVisible = true;
            this.objZalvovexLabelTipodeProducto.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelTipodeProducto.SoloLectura = false;
            this.objZalvovexLabelTipodeProducto.TabIndex = 29;
            this.objZalvovexLabelTipodeProducto.Text = "Tipo de Producto";
            // 
            // objZalvovexPanelConsulaAltaModificacion
            // 
            this.objZalvovexPanelConsulaAltaModificacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelConsulaAltaModificacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelConsulaAltaModificacion.Clave = false;
            this.objZalvovexPanelConsulaAltaModificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexLablTipodeGasto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexComboEditorTipoProducto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexComboEditorTipoGasto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexTextEditorPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexButtonBusquedaPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexLabelTipodeProducto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexButton_GenerarLineas);
            this.objZalvovexPanelConsulaAltaModificacion.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexPanelConsulaAltaModificacion.ModificableDiseño = true;
            this.objZalvovexPanelConsulaAltaModificacion.ModificableHabilitado = true;
            this.objZalvovexPanelConsulaAltaModificacion.ModificableVisible = false;
            this.objZalvovexPanelConsulaAltaModificacion.Name = "objZalvovexPanelConsulaAltaModificacion";
            this.objZalvovexPanelConsulaAltaModificacion.ZalvovexVisible = true;
            this.objZalvovexPanelConsulaAltaModificacion.Size = new System.Drawing.Size(736, 72);
            this.objZalvovexPanelConsulaAltaModificacion.SoloLectura = false;
            this.objZalvovexPanelConsulaAltaModificacion.TabIndex = 28;
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // objErrorProviderFiltros
            // 
            this.objErrorProviderFiltros.ContainerControl = this;
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 41;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(98, 6);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 11;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance9;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(320, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 37;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(456, 6);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(80, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 31;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Visible = false;
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(405, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 40;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(380, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 39;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(241, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 35;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(208, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 34;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance15.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance15;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(344, 10);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 38;
            this.objZalvovexLabelNumeroRegistro.Text = "9999";
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance18.ForeColorDisabled = System.Drawing.Color.Black;
            appearance18.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance18;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(272, 7);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(45, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 36;
            // 
            // FormAltaConsultaModificacion
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 485);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexPanelConsulaAltaModificacion);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexWinGrid_AltaConsultaModificacion);
            this.Name = "FormAltaConsultaModificacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Alta/Consulta/Modificacion";
            this.Closed += new System.EventHandler(this.FormAltaConsultaModificacion_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAltaConsultaModificacion_Closing);
            this.Load += new System.EventHandler(this.FormAltaConsultaModificacion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AltaConsultaModificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoGasto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
            this.objZalvovexPanelConsulaAltaModificacion.ResumeLayout(false);
            this.objZalvovexPanelConsulaAltaModificacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFiltros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.ResumeLayout(false);

        }

		private void InitializeForm()
		{
			// One connection object is shared by the grid definition and the header controller
			// below.
			BBDD oCNOrathor = BBDDOrathor.GetConexionPrincipal();

			// Combos are filled before InsertarClaveCombo registers them as key fields, so the
			// header controller sees populated lists.
			CargarCombos();

			//Iconos de los botones
			objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
			objZalvovexButtonEliminar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
			objZalvovexButton_GenerarLineas.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();

			//Inicializamos parametros para el error Provider
			objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_AltaConsultaModificacion, ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_AltaConsultaModificacion, 2);

			DataSet oDataSet1 = new DataSet();
			System.Data.DataTable oDataTable = new System.Data.DataTable();

			// Header query over the three key columns; sSentencia1 selects the detail columns
			// whose names match the grid columns defined below.
			string sSentencia = "SELECT IBIPROM, IBICOM, IBITIPPROD FROM IBIS";
			string sSentencia1 = "SELECT IBIPROM,IBICOM,IBITIPPROD,IBIPROD,IBIFECCAM,IBIPREANT,IBIPREACT,IBIPERCOB,IBIFECIP,IBIPRE,IBIPAR,IBISUBP FROM IBIS1";

			// The grid class is bound to the IBIS1 table and the shared DataSet, which
			// ClassCabecera later receives by reference as well.
			objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGrid_AltaConsultaModificacion, ref oDataSet1, false, oCNOrathor, new string[1]{"IBIS1"});
			objZalvovexGridClass.inicializarEventos();

			// The three key columns are added with the last flag false; the header controller
			// fills them from the key editors, and AfterRowInsert copies them into new rows.
			objZalvovexGridClass.InsertarColumnaGrid("IBIPROM", "Cod. Prom", 50, 50, 140, 4, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBICOM", "Cod. Ibis.", 50, 50, 190, 3, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBITIPPROD", "Cod. Prod", 50, 50, 190, 2, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPROD", "Cod.Pro.", 80, 50, 726, 10, false, true, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIFECCAM", "F.Ini. Nuevo Imp.", 140, 50, 160, 30, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPREANT", "Precio Ant.", 180, 50, 140, 18, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPREACT", "Precio Act.", 180, 50, 190, 18, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPERCOB", "Per. del Cobro", 130, 50, 190, 1, false, false, true, "Izquierda", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIFECIP", "Fec.Ini.Per", 100, 50, 190, 30, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPRE", "Pres. ", 100, 50, 726, 10, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBIPAR", "Partida", 120, 50, 160, 10, false, false, true, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("IBISUBP", "Subpar", 100, 50, 100, 5, false, false, true, "Derecha", 0);
			
			// These five columns are filled by lookups or by ActualizarCamposExternos rather than
			// loaded from IBIS1; setColumnaExterna marks them as such further down.
			objZalvovexGridClass.InsertarColumnaGrid("CODIGORESERVA", "CODIGORESERVA", 100, 50, 100, 5, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("CODIGOPROMOCION", "CODIGOPROMOCION", 100, 50, 100, 5, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("CODIGOEMPRESA", "CODIGOEMPRESA", 100, 50, 100, 5, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("CODIGOULTIMARENO", "CODIGOULTIMARENO", 100, 50, 100, 5, false, false, false, "Derecha", 0);
			objZalvovexGridClass.InsertarColumnaGrid("FECHAFINCONTRATO", "Fin. Co.", 100, 50, 100, 5, false, true, true, "Derecha", 0);
			
			//Parametros de seguridad del grid
			objZalvovexGridClass.IdFormulario = "0200099";
			// The grid's Tag doubles as its security identifier, so the Tag must be set before
			// IdGrid reads it.
			this.objZalvovexWinGrid_AltaConsultaModificacion.Tag = "0200099-1";
			objZalvovexGridClass.IdGrid = this.objZalvovexWinGrid_AltaConsultaModificacion.Tag.ToString();
			// The loop stops at the first role that grants the screen, leaving oRol pointing to
			// it; with no roles, or none granting, IdRol is left unset.
			bool bTienePermisos = false;
			RolOrathor oRol = null;
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (int iRol = 0; iRol < roles.getSize() && !bTienePermisos; iRol++)
			{
				oRol = roles.getAt(iRol);
				bTienePermisos = oRol.tienePermisos("0200099");
			}
			if (bTienePermisos)
				objZalvovexGridClass.IdRol = oRol.Codigo;

			// CODIGORESERVA is read as PRODRES from PRODUCTO, taking PRODCOD from the row's
			// IBIPROD value; CODIGOPROMOCION below uses the same parameter for PRODPMC.
			objZalvovexGridClass.setColumnaExterna("CODIGORESERVA", true, 12);
			ArrayList alParam1 = new ArrayList();
			ArrayList alColParam1 = new ArrayList();
			alParam1.Add("PRODCOD");
			alColParam1.Add("IBIPROD");            
			objZalvovexGridClass.setParametrosColExterna("CODIGORESERVA", "PRODRES", "PRODUCTO", alParam1, alColParam1);

			objZalvovexGridClass.setColumnaExterna("CODIGOPROMOCION", true, 13);
			ArrayList alParam2 = new ArrayList();
			ArrayList alColParam2 = new ArrayList();
			alParam2.Add("PRODCOD");
			alColParam2.Add("IBIPROD");            
			objZalvovexGridClass.setParametrosColExterna("CODIGOPROMOCION", "PRODPMC", "PRODUCTO", alParam2, alColParam2);

			// CODIGOEMPRESA chains on the previous lookup: PROMOCIO is searched by PROMCOD equal
			// to the row's CODIGOPROMOCION column, not a stored column.
			objZalvovexGridClass.setColumnaExterna("CODIGOEMPRESA", true, 14);
			ArrayList alParam3 = new ArrayList();
			ArrayList alColParam3 = new ArrayList();
			alParam3.Add("PROMCOD");
			alColParam3.Add("CODIGOPROMOCION");            
			objZalvovexGridClass.setParametrosColExterna("CODIGOEMPRESA", "PROMEMIBC", "PROMOCIO", alParam3, alColParam3);

			// These two get no lookup parameters; ActualizarCamposExternos fills them row by row.
			objZalvovexGridClass.setColumnaExterna("CODIGOULTIMARENO", true, 15);
			objZalvovexGridClass.setColumnaExterna("FECHAFINCONTRATO", true, 16);

			// IBIFECCAM doubles as the switch for the price rules: comparisons elsewhere treat the
			// minimum DateTime (01/01/0001) as no change date.
			objZalvovexGridClass.setFecha("IBIFECCAM", "dd/MM/yyyy");
			objZalvovexGridClass.setFecha("IBIFECIP", "dd/MM/yyyy");
			objZalvovexGridClass.setFecha("FECHAFINCONTRATO", "dd/MM/yyyy");

			// Both prices are shown with two decimals; AfterExitEditMode reformats values with
			// more than fifteen integer digits.
			objZalvovexGridClass.setDecimal("IBIPREANT",2);
			objZalvovexGridClass.setDecimal("IBIPREACT",2);

			// The period column becomes a drop-down whose values are the enum members and whose
			// texts come from Enumerados.ToString.
			ArrayList alTipoPeriodos = Enumerados.ObtenerArrayListTipoPeriodo();
			Infragistics.Win.ValueList oValueListTipoPeriodos = new Infragistics.Win.ValueList();
			foreach(Enumerados.TipoPeriodo eTipoPeriodo in alTipoPeriodos) 
			{
				oValueListTipoPeriodos.ValueListItems.Add(eTipoPeriodo,Enumerados.ToString(eTipoPeriodo));
			}

			objZalvovexGridClass.setCombo("IBIPERCOB",oValueListTipoPeriodos);

			// These three columns get a search button handled in ClickCellButton, where each
			// lookup requires the one before it.
			objZalvovexGridClass.setBotonEditar("IBIPRE",IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridClass.setBotonEditar("IBIPAR",IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridClass.setBotonEditar("IBISUBP",IxraRex.Imagenes.GetBotonBuscarConcreto());

			// Row deletion is switched off at the grid level; the Eliminar button is also hidden
			// in the designer.
			objZalvovexGridClass.setPermitirBorradoFilas(false);

			// Header controller over IBIS and IBIS1; it shares the DataTable, DataSet, record
			// counter controls and grid class passed by reference.
			objClassCabecera = new ClassCabecera("Ibis","Ibis1",sSentencia,sSentencia1,ref oDataTable,ref oDataSet1,ref this.objZalvovexTextEditorNumeroRegistro,ref this.objZalvovexLabelNumeroRegistro,ref objZalvovexGridClass,oCNOrathor);			
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();
			// The anular calls come first; SetBotones then hands over the form's buttons, whose
			// Click handlers in this class add the save prompt and validation.
			objClassCabecera.SetBotones(ref this.objZalvovexButtonEliminar,ref this.objZalvovexButtonAtras,ref this.objZalvovexButtonAdelante,ref this.objZalvovexButtonPrimero,ref this.objZalvovexButtonUltimo,ref this.objZalvovexButton_Refrescar,ref this.objZalvovexButton_Confirmar);
			// Each key control is mapped to its IBIS column; IBIPROM is compared as a string.
			objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorCodigoPromocion,"IBIPROM","System.String");
			objClassCabecera.InsertarClaveCombo(ref this.objZalvovexComboEditorTipoGasto,"IBICOM");
			objClassCabecera.InsertarClaveCombo(ref this.objZalvovexComboEditorTipoProducto,"IBITIPPROD");
			// Must run after the key fields and buttons are registered; this call loads the
			// initial data.
			objClassCabecera.Inicializar();

			// Fills the promotion description and the renewal and contract-end columns for the
			// rows that were just loaded.
			ActualizarCamposExternos();
		}

		/// <summary>
		/// Devuelve el core, creandolo si no existe
		/// </summary>
		private ICore GetCore()
		{
			// The core is created on first use and reused afterwards.
			if (objCore == null)
			{
				objCore = CoreFactory.createCore();
			}
			return objCore;
		}

        /// <summary>
        /// Devuelve el Codigo de la utltima renovacion
        /// </summary>
        /// <param name="sCodigoProducto">Codigo del producto</param>
        /// <param name="sCodigoPromocion">Codigo de la Promocion</param>
        /// <param name="CodigoReserva">Codigo de la reserva</param>
        /// <param name="CodigoEmpresa">Codigo de la empresa</param>
        private string CodigoUtimaRenovacion(string sCodigoProducto, string sCodigoPromocion, string CodigoReserva, string CodigoEmpresa, BBDD objBBDD)
        {
            // Follows the product to its promotion and then to the reservation header matching the
            // company and reservation number, returning its ReRUlt; text filters go through
            // TratarCadena and the reservation number through TratarNumero.
            string SentSQL = "SELECT RES_CABE.ReRUlt FROM IBIS1 INNER JOIN PRODUCTO ON IBIS1.IBIProd = PRODUCTO.ProdCod INNER JOIN PROMOCIO ON PRODUCTO.ProdPmC = PROMOCIO.PromCod INNER JOIN RES_CABE ON PROMOCIO.PromEmIBC = RES_CABE.EMIBCOD AND PRODUCTO.ProdRes = RES_CABE.ReNro WHERE"
                + objBBDD.SQL.TratarCadena("IBIS1.IBIProd", sCodigoProducto)
                + "AND" + objBBDD.SQL.TratarCadena("PROMOCIO.PromCod", sCodigoPromocion)
                + "AND" + objBBDD.SQL.TratarCadena("RES_CABE.EMIBCOD", CodigoEmpresa)
                + "AND" + objBBDD.SQL.TratarNumero("RES_CABE.ReNro", CodigoReserva);

            // Returns whatever single value ExecuteString produces for the query; that value is
            // passed on unchanged as the renewal code in FechaFinContrato.
            return objBBDD.ExecuteString(SentSQL); 
        }

        /// <summary>
        /// Devuelve la fecha de fin de contrato
        /// </summary>
        /// <param name="CodigoReserva">Codigo de la reserva</param>
        /// <param name="CodigoEmpresa">Codigo de la empresa</param>
        /// <param name="CodigoRenovacion">Codigo de la renovacion</param>
        private DateTime FechaFinContrato(string CodigoReserva, string CodigoEmpresa, string CodigoRenovacion, BBDD objBBDD)
        {
            // Looks up ReFFCo of the reservation identified by company, reservation number and
            // renewal code together.
            string SentSQL = "SELECT RESERVAS.ReFFCo FROM RESERVAS WHERE"
                + objBBDD.SQL.TratarCadena("RESERVAS.EMIBCOD", CodigoEmpresa)
                + "AND" + objBBDD.SQL.TratarNumero("RESERVAS.ReNro", CodigoReserva)
                + "AND" + objBBDD.SQL.TratarNumero("RESERVAS.ReRen", CodigoRenovacion);

            return objBBDD.ExecuteDateTime(SentSQL); 
        }

		/// <summary>
		/// Establece los datos de los campos externos al grid
		/// </summary>
		private void ActualizarCamposExternos()
		{
			// The description is fetched for the trimmed promotion code each time this runs, so it
			// follows any change made to the code editor.
			this.objZalvovexTextEditorPromocion.Text = VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(
				this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),
				BBDDOrathor.GetConexionPrincipal());

            string sCodigoProducto = string.Empty;
            string sCodigoReserva = string.Empty;
            string sCodigoPromocion = string.Empty;
            string sCodigoEmpresa = string.Empty;
            string sCodigoUltimaReno = string.Empty;

            // Runs two queries per grid row, one for the last renewal and one for the contract end
            // that depends on it, so cost grows with the row count.
            foreach (UltraGridRow oUltraGridRow in this.objZalvovexWinGrid_AltaConsultaModificacion.Rows)
            {
                sCodigoProducto = Convert.ToString(oUltraGridRow.Cells["IBIPROD"].Value);
                sCodigoReserva = Convert.ToString(oUltraGridRow.Cells["CODIGORESERVA"].Value);
                sCodigoPromocion = Convert.ToString(oUltraGridRow.Cells["CODIGOPROMOCION"].Value);
                sCodigoEmpresa = Convert.ToString(oUltraGridRow.Cells["CODIGOEMPRESA"].Value);

                // The reservation, promotion and company values come from the lookup columns set
                // in InitializeForm, so they must be filled before this runs.
                sCodigoUltimaReno = CodigoUtimaRenovacion(sCodigoProducto, sCodigoPromocion, sCodigoReserva, sCodigoEmpresa, BBDDOrathor.GetConexionPrincipal());

                oUltraGridRow.Cells["CODIGOULTIMARENO"].Value = sCodigoUltimaReno;
                // The renewal code just computed is a parameter here; the two steps cannot be
                // swapped.
                oUltraGridRow.Cells["FECHAFINCONTRATO"].Value = FechaFinContrato(sCodigoReserva, sCodigoEmpresa, sCodigoUltimaReno, BBDDOrathor.GetConexionPrincipal());
                
            }
		}

		/// <summary>
		/// Carga los combos
		/// </summary>
		private void CargarCombos()
		{
			Combos.CargarComboIbis(ref this.objZalvovexComboEditorTipoGasto);
			Combos.CargarComboProducto(ref this.objZalvovexComboEditorTipoProducto,BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
		/// Realiza las comprobaciones pertienentes antes de grabar
		/// Devuelven si se pueden grabar
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			// Returns true only when the three filters and every grid row pass; filter errors go
			// to objErrorProviderFiltros and all row errors are gathered into one message on
			// objErrorProviderGrid.
			string CodigoAplicacion = "";
			string CodigoPresupuesto = "";
			string CodigoPartida = "";
			bool Correcto = true;
			string CamposAComprobar = "";
			int Contador = 0;
			// Each check either sets an error or clears it, so errors from an earlier run
			// disappear once corrected.
			if (this.objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
			{
				this.objErrorProviderFiltros.SetError(this.objZalvovexTextEditorCodigoPromocion,"Debe Seleccionar el codigo de Promocion");
				Correcto = false;
			} 
			else
				this.objErrorProviderFiltros.SetError(this.objZalvovexTextEditorCodigoPromocion,"");

			// The combos are checked by their shown text; the placeholder text "No seleccionado"
			// counts as no choice.
			if (this.objZalvovexComboEditorTipoGasto.Text.Trim().Equals("No seleccionado")) 
			{
				this.objErrorProviderFiltros.SetError(this.objZalvovexComboEditorTipoGasto,"Debe Seleccionar tipo de gasto");
				Correcto = false;
			} 
			else
				this.objErrorProviderFiltros.SetError(this.objZalvovexComboEditorTipoGasto,"");
			
			if (this.objZalvovexComboEditorTipoProducto.Text.Trim().Equals("No seleccionado")) 
			{
				this.objErrorProviderFiltros.SetError(this.objZalvovexComboEditorTipoProducto,"Debe Seleccionar tipo de producto");
				Correcto = false;
			} 
			else
				this.objErrorProviderFiltros.SetError(this.objZalvovexComboEditorTipoProducto,"");

			//Comprobanciones en el Grid
			foreach (UltraGridRow Linea in this.objZalvovexWinGrid_AltaConsultaModificacion.Rows) 
			{
				// Contador is incremented before the checks, so rows are numbered from 1; a second
				// row without product adds "Error en Fila 2" and then the product message.
				Contador++;
				if (Linea.Cells["IBIPROD"].Value == DBNull.Value)
				{
					CamposAComprobar += "Error en Fila "+Convert.ToString(Contador)+"\n";
					//Comprobamos el producto
					if (Linea.Cells["IBIPROD"].Value == DBNull.Value)
						CamposAComprobar += "   Error : Debe introducir código de producto\n";
					
				}
				//Comprobamos el periodo
				if (Convert.ToInt64(Linea.Cells["IBIPREACT"].Value) != 0 || Convert.ToDateTime(Linea.Cells["IBIFECCAM"].Value) != Convert.ToDateTime("01/01/0001"))
				{
					// The period is required only when the row has a nonzero current price or a
					// change date other than 01/01/0001.
					if (Linea.Cells["IBIPERCOB"].Value == DBNull.Value)
					{
						CamposAComprobar += "Error en Fila "+Convert.ToString(Contador)+"\n";
						if (Convert.ToInt64(Linea.Cells["IBIPREACT"].Value) != 0 || Convert.ToDateTime(Linea.Cells["IBIFECCAM"].Value) != Convert.ToDateTime("01/01/0001"))
							CamposAComprobar += "   Error : Debe introducir una Período\n";						
					}
				}

				//Comprobamos el presupuesto
				if (!Linea.Cells["IBIPRE"].Text.Trim().Equals(""))
				{
					// Existence is checked against the promotion in the header editor; the partida
					// and subpartida checks below add one more code each, so a subpartida is
					// validated only with both parents filled.
					CodigoAplicacion = Linea.Cells["IBIPRE"].Text;
					if (! Presu.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),Convert.ToString(CodigoAplicacion),BBDDOrathor.GetConexionPrincipal()))
					{
						if (Contador == 0)
							CamposAComprobar += "Error en Fila "+Convert.ToString(Contador)+"\n";

						CamposAComprobar += "   Error : Código no existe \n";
					}
				}

				//Comprobamos la Partida
				if (!Linea.Cells["IBIPRE"].Text.Trim().Equals("") && !Linea.Cells["IBIPAR"].Text.Trim().Equals(""))
				{
					CodigoAplicacion = Linea.Cells["IBIPRE"].Text;
					CodigoPresupuesto = Linea.Cells["IBIPAR"].Text;
					if (! Presu1.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),Convert.ToString(CodigoAplicacion),Convert.ToString(CodigoPresupuesto),BBDDOrathor.GetConexionPrincipal()))
					{
						if (Contador == 0)
							CamposAComprobar += "Error en Fila "+Convert.ToString(Contador)+"\n";

						CamposAComprobar += "   Error : Código no existe \n";
					}
				}

				//Comprobamos la Subpartida
				if (!Linea.Cells["IBIPRE"].Text.Trim().Equals("") && !Linea.Cells["IBIPAR"].Text.Trim().Equals("") && !Linea.Cells["IBISUBP"].Text.Trim().Equals(""))
				{
					CodigoAplicacion = Linea.Cells["IBIPRE"].Text;
					CodigoPresupuesto = Linea.Cells["IBIPAR"].Text;
					CodigoPartida = Linea.Cells["IBISUBP"].Text;
					if (! PresuSub.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(),Convert.ToString(CodigoAplicacion),Convert.ToString(CodigoPresupuesto),Convert.ToString(CodigoPartida),BBDDOrathor.GetConexionPrincipal()))
					{
						if (Contador == 0)
							CamposAComprobar += "Error en Fila "+Convert.ToString(Contador)+"\n";

						CamposAComprobar += "   Error : Código no existe \n";
					}
				}
			}

			// Any row message makes the whole result false even when all three filters are fine.
			if (!CamposAComprobar.Equals(""))
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_AltaConsultaModificacion,CamposAComprobar);
				Correcto = false;
			} 
			else
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_AltaConsultaModificacion,"");

			return Correcto;
		}

		/// <summary>
		/// Confirma los datos del grid
		/// </summary>
		private void Confirmar()
		{
			// Saves only when validation passes; the Confirmar button handler validates once more
			// before calling this.
			if (this.ComprobacionesErrorProvider()) 
			{
				this.objClassCabecera.Confirmar();				
			}
		}

		private void VerificarGastoComunidad() 
		{
			// COM rows lose the period and current price for editing, and IBIFECIP is set to
			// 01/01/0001 on every row.
			if (this.objZalvovexComboEditorTipoGasto.Value.ToString().Equals("COM"))
			{				
				foreach (UltraGridRow oUltragrigrid in this.objZalvovexWinGrid_AltaConsultaModificacion.Rows)
				{
					oUltragrigrid.Cells["IBIPERCOB"].Activation = Activation.Disabled;
					oUltragrigrid.Cells["IBIPREACT"].Activation = Activation.Disabled;
					oUltragrigrid.Cells["IBIFECIP"].Value = "01/01/0001";
					oUltragrigrid.Cells["IBIFECIP"].Activation = Activation.Disabled;
				}
			}
		}

		/// <summary>
		/// Establece los decimales para el precio
		/// </summary>
		/// <param name="sCantidad">Cantidad</param>
		/// <param name="iColumna">Nombre de la columna</param>
		private void Decimales(string sCantidad,int iColumna)
		{
			string sParteEntera=string.Empty;
			string sDecima=string.Empty;


            // Both separators are removed first, so "1.234,56" becomes "123456"; the caller only
            // passes values above 999999999999999, so at least 16 digits remain and
            // Substring(0,15) fits.
            sCantidad = sCantidad.Replace(".", "").Trim();
            sCantidad = sCantidad.Replace(",", "").Trim();

			string sSeparador = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;


			// With 16 digits one decimal is kept, with more two, and any digits past the
			// seventeenth are dropped: 18 digits "123456789012345678" give 15 integer digits,
			// decimals "67", and the trailing 8 is lost.
			if (sCantidad.Length == 16)
			{
				sDecima=sCantidad.Substring(15,1);
			}
			else
			{
				if (sCantidad.Length > 16)
				{
					sDecima=sCantidad.Substring(15,2);
				}
			}

			// The first fifteen digits are always the integer part, so 1234567890123456 becomes
			// 123456789012345 plus the culture separator plus 6.
			sParteEntera=sCantidad.Substring(0,15);

			// iColumna 0 writes IBIPREANT, 1 writes IBIPREACT, and any other value writes nothing.
			if (sDecima.Trim().Equals(""))
			{
				switch(iColumna)
				{
					case 0:
						this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value = sParteEntera;	
						break;
					case 1:
						this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value = sParteEntera;	
						break;
					default:				
						break;	
				}
			}
			else
			{
				switch(iColumna)
				{
					case 0:
						this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value=sParteEntera+sSeparador+sDecima;			
						break;
					case 1:
						this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value=sParteEntera+sSeparador+sDecima;			
						break;
					default:
						break;					
				}
			}			
		}

		/// <summary>
		/// Verifica si están actualizados los contenidos de los controles
		/// </summary>
		/// <param name="e">cancelar el evento</param>
		private System.Windows.Forms.DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{
			// Either the grid or the header holding unsaved data is enough to prompt.
			if(!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos()) 
			{
				// The answer is stored in the form's DialogResult as well as returned; the caption
				// is the lower-cased title, screen number included.
				DialogResult=Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this,Regionalizar.traducirTexto("¿desea guardar los cambios?"),Regionalizar.traducirTexto(this.Text.ToLower()),ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,ZalvovexMessageBox.ZalvovexIcon.Question);
				return DialogResult;
			}

			// None means nothing to save; callers treat it like No and go ahead without saving.
			return System.Windows.Forms.DialogResult.None;
				
		}

		/// <summary>
		/// Coloca el nº de ficha, teniendo en cuenta el menú en el que está
		/// </summary>
		public void setScreenId()
		{			
			// The first argument is the menu code and the second the screen identifier also used
			// for translation and security.
			VelvoRia.WinForms.Util.ScreenId oScreenId = new VelvoRia.WinForms.Util.ScreenId("02","0200099");
			this.Text += oScreenId.ToString();
		}
					
		#endregion Métodos


		#region Eventos

		private void objZalvovexButtonBusquedaPromocion_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Only the first column of the first returned row is used as the new code; an
				// empty result leaves the editor unchanged.
				System.Data.DataTable oDataTable = Busquedas.Promociones();
				if (oDataTable.Rows.Count>0)
				{
					// The grid is not reloaded here; a later refresh or navigation loads data for
					// the new key.
					this.objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(oDataTable.Rows[0][0]).Trim();
					ActualizarCamposExternos();
				}
			}
			catch(BrariTorException Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
			catch(Exception Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
		}

		private void FormAltaConsultaModificacion_Closed(object sender, System.EventArgs e)
		{
			// Releases the form's entry under its Name so the module can open it again.
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}

		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			
			// Yes saves first and refreshes only if validation passes; No and None refresh and
			// drop the edits; Cancel does nothing.
			DialogResult Result= VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if (Result == System.Windows.Forms.DialogResult.Yes) 
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.RefrescarPorClave();
					ActualizarCamposExternos();
					this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_AltaConsultaModificacion,"");
				}
			}
			else if (Result == System.Windows.Forms.DialogResult.No || Result == System.Windows.Forms.DialogResult.None) 
			{
				// Reloads the current key's lines, then recalculates the external columns, which
				// the reload does not fill, and clears any old grid error.
				this.objClassCabecera.RefrescarPorClave();
				ActualizarCamposExternos();
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_AltaConsultaModificacion,"");
			}
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			// Validation runs here and again inside Confirmar, so its database lookups run twice
			// per click.
			if (ComprobacionesErrorProvider())
			{
				Confirmar();
				ActualizarCamposExternos();
			}
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{

			try
			{
				// New rows take their key from the header controls so they belong to the record
				// shown; the values go to ActiveRow, the row just inserted.
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPROM"].Value = this.objZalvovexTextEditorCodigoPromocion.Text.Trim();
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBICOM"].Value = Convert.ToString(this.objZalvovexComboEditorTipoGasto.Value);
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBITIPPROD"].Value = Convert.ToString(this.objZalvovexComboEditorTipoProducto.Value);
				// Both prices start at zero, which keeps the period check in validation from
				// firing unless a change date is entered.
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value = 0;
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value = 0;
				// Default collection period for new lines.
				this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPERCOB"].Value = "M";
			}
			catch(BrariTorException Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
			catch(Exception Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
		}

		private void FormAltaConsultaModificacion_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Yes with valid data saves and closes; Yes with errors keeps the form open so they
			// can be fixed; Cancel keeps it open; No and None close without saving.
			DialogResult Result = VerificarSiHayCambios(e);
			if (Result == DialogResult.Yes)
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					// Moves to the next record after saving, just before the form closes.
					this.objClassCabecera.Siguiente();
				}
				else
				{
					// Setting e.Cancel stops the close; Activate brings the form back to the front
					// to show the errors.
					this.Activate();
					e.Cancel = true;
				}
			}
			else
				if (Result == DialogResult.Cancel)
			{
				// Cancelling the prompt also stops the close.
				this.Activate();
				e.Cancel=true;
			}
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_AltaConsultaModificacion,"");
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_AfterExitEditMode(object sender, System.EventArgs e)
		{
			//Se controla la longitud en el precio actual y precio anterior
			
			try
			{
				// Runs after any cell edit on the active row, not just the price cells, and only
				// reformats a price whose whole-number value exceeds fifteen digits.
				if (this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value != DBNull.Value || this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value != DBNull.Value)
				{
					string sCantidad=string.Empty;
					int iNumeroCol=3;
					if (this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value != DBNull.Value)
					{
						// 999999999999999 is the largest fifteen-digit number; a larger value is
						// read as digits typed without a separator, so Decimales splits it into
						// fifteen integer digits and decimals.
						if (Convert.ToInt64(this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value) > 999999999999999)
						{
							sCantidad=this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value.ToString();
							iNumeroCol=0;
							Decimales(sCantidad,iNumeroCol);
						
						}
					}
					if (this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value != DBNull.Value)
					{
						if (Convert.ToInt64(this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value) > 999999999999999)
						{
							sCantidad=this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value.ToString();
							iNumeroCol=1;
							Decimales(sCantidad,iNumeroCol);
						}
					}				
				}
			}
			catch(BrariTorException Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
			catch(Exception Exc)
			{
				FormException Frm = new FormException(Exc);
				Frm.ShowDialog();
			}
		}

		private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
			DialogResult Result= VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if (Result == System.Windows.Forms.DialogResult.Yes) 
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.PrimerRegistro();
					ActualizarCamposExternos();
					VerificarGastoComunidad();
				}
			}
			else if (Result == System.Windows.Forms.DialogResult.No || Result == System.Windows.Forms.DialogResult.None) 
			{
				this.objClassCabecera.PrimerRegistro();
				ActualizarCamposExternos();
				VerificarGastoComunidad();
			}
		}

		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
			DialogResult Result= VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if (Result == System.Windows.Forms.DialogResult.Yes) 
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.Anterior();
					ActualizarCamposExternos();
					VerificarGastoComunidad();
				}
			}
			else if (Result == System.Windows.Forms.DialogResult.No || Result == System.Windows.Forms.DialogResult.None) 
			{
				this.objClassCabecera.Anterior();
				ActualizarCamposExternos();
				VerificarGastoComunidad();
			}
		}

		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
			DialogResult Result= VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if (Result == System.Windows.Forms.DialogResult.Yes) 
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.Siguiente();
					ActualizarCamposExternos();
					VerificarGastoComunidad();
				}
			}
			else if (Result == System.Windows.Forms.DialogResult.No || Result == System.Windows.Forms.DialogResult.None) 
			{
				this.objClassCabecera.Siguiente();
				ActualizarCamposExternos();
				VerificarGastoComunidad();
			}
		}

		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
			DialogResult Result= VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			if (Result == System.Windows.Forms.DialogResult.Yes) 
			{
				if (this.ComprobacionesErrorProvider()) 
				{
					this.objClassCabecera.Confirmar();
					this.objClassCabecera.UltimoRegistro();
					ActualizarCamposExternos();
					VerificarGastoComunidad();
				}
			}
			else if (Result == System.Windows.Forms.DialogResult.No || Result == System.Windows.Forms.DialogResult.None) 
			{
				this.objClassCabecera.UltimoRegistro();
				ActualizarCamposExternos();
				VerificarGastoComunidad();
			}
		}

		private void objZalvovexButton_GenerarLineas_Click(object sender, System.EventArgs e)
		{
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
			try
			{
				if (ComprobacionesErrorProvider()) 
				{
					// Lines are created in the data layer for the header key; only on a true
					// result is the grid reloaded and the external columns recalculated.
					if (VelvoRia.SQLOrathor.Tablas.Ibis.GenerarRegistrosIbis1(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(),this.objZalvovexComboEditorTipoGasto.Value.ToString(),this.objZalvovexComboEditorTipoProducto.Value.ToString(),objBBDD))
					{
						this.objClassCabecera.RefrescarPorClave();
						ActualizarCamposExternos();
					}
				}
			}
			catch
			{
			}
		}
		
		private void objZalvovexWinGrid_AltaConsultaModificacion_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Leaving IBIPREANT while a change date is set makes it match IBIPREACT: with
			// IBIPREACT at 120.50, typing 100 in IBIPREANT reverts it to 120.50 when the cell is
			// left.
			if (this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveCell.Column.Key.ToUpper().Equals("IBIPREANT"))
			{
				decimal iValorActual = Convert.ToDecimal(this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREACT"].Value);
				// The reset also applies when IBIPREANT is empty; without a change date the cell
				// keeps what was typed.
				if (Convert.ToDateTime(this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIFECCAM"].Value) != Convert.ToDateTime("01/01/0001") && (this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value == DBNull.Value || Convert.ToDecimal(this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value) != iValorActual))
					this.objZalvovexWinGrid_AltaConsultaModificacion.ActiveRow.Cells["IBIPREANT"].Value = iValorActual;
			}
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			
			//Busqueda de presupuesto
			if (e.Cell.Column.Key.ToUpper().Equals("IBIPRE"))
			{
				// Each search takes the first column of the first returned row; an empty result
				// leaves the cell unchanged.
				System.Data.DataTable oDataTable = Busquedas.Presupuestos(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd());
				if (oDataTable.Rows.Count>0)
				{
					this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPRE"].Value = Convert.ToString(oDataTable.Rows[0][0]).Trim();
				}
			}

			//Busqueda de partida
			if (e.Cell.Column.Key.ToUpper().Equals("IBIPAR"))
			{
				// A partida search needs the presupuesto in the same row; the check uses the
				// cell's shown text.
				if (this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPRE"].Text == String.Empty)
				{
					ZalvovexMessageBox.Show("Primero debe escojer un presupuesto para asociarlo a una partida", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				}
				else
				{
					System.Data.DataTable oDataTable = Busquedas.Partidas(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(), Convert.ToString(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPRE"].Value));
					if (oDataTable.Rows.Count>0)
					{
						this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPAR"].Value = Convert.ToString(oDataTable.Rows[0][0]).Trim();
					}
				}
			}

			//Busqueda de subpartida
			if (e.Cell.Column.Key.ToUpper().Equals("IBISUBP"))
			{
				// A subpartida search needs both presupuesto and partida, matching the order of
				// the validation checks.
				if (this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPRE"].Text == String.Empty || this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPAR"].Text == String.Empty)
				{
					ZalvovexMessageBox.Show("Primero debe escojer un presupuesto y una partida para asociarlo a una subpartida", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
				}
				else
				{
					System.Data.DataTable oDataTable = Busquedas.Subpartidas(this.objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(), Convert.ToString(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPRE"].Value) , Convert.ToString(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPAR"].Value));
					if (oDataTable.Rows.Count>0)
					{
						this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBISUBP"].Value = Convert.ToString(oDataTable.Rows[0][0]).Trim();
					}
				}			
			}
		}

		private void FormAltaConsultaModificacion_Load(object sender, System.EventArgs e)
		{
			// Applies the COM column locks to the rows loaded during construction, which run
			// before the form is shown.
			VerificarGastoComunidad();
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			if (e.Cell.Column.Key.ToUpper().Equals("IBIPREACT"))
			{
				// Only rows with a change date save the old price; without one, IBIPREANT is left
				// alone in AfterCellUpdate as well.
				if(Convert.ToDateTime(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIFECCAM"].Value) != Convert.ToDateTime("01/01/0001"))
				{
					// The price before the edit is kept as a whole number; for a numeric value
					// Convert.ToInt64 rounds to the nearest integer, ties to even, so 120.50 is
					// kept as 120 and 120.75 as 121.
					this.lPrecioAnterior = Convert.ToInt64(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPREACT"].Value);
				}
			}
		}

		private void objZalvovexWinGrid_AltaConsultaModificacion_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			
			if (e.Cell.Column.Key.ToUpper().Equals("IBIPREACT"))
			{
				if(Convert.ToDateTime(this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIFECCAM"].Value) != Convert.ToDateTime("01/01/0001"))
				{
					// Completes the pair with BeforeCellUpdate: the price saved there becomes
					// IBIPREANT once IBIPREACT holds the new value.
					this.objZalvovexWinGrid_AltaConsultaModificacion.Rows[e.Cell.Row.Index].Cells["IBIPREANT"].Value = this.lPrecioAnterior;
				}
			}
		}


		#endregion Eventos


	}
}
