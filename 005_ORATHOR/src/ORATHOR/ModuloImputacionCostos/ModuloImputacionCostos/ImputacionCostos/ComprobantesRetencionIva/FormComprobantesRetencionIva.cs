/*
 * Filters supplier invoices for the user's company and lists them in a grid so that a VAT
 * withholding voucher can be printed or cancelled for one chosen invoice. The constructor loads
 * the state combo and button images, sets both dates to today and builds the grid through
 * InitializeForm. Refrescar then runs the query through FacSop.dsFacturasIva, rebinds the grid and
 * sets which buttons are enabled from the row count and the state "N" or "S". Printing needs a
 * template code in iCodPlantilla, which the Leave handler, Mensaje or the template search fills
 * in. Print and cancel each accept exactly one selected row, copy its cells into the shared
 * fields, open a modal dialog and refresh the grid afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using System.Collections;

using GarlaVan;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.LogicaNegocio;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.Interfaces;
using IxraRex;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	/// <summary>
	/// Summary description for FormComprobantesRetencionIva.
	/// </summary>
	public class FormComprobantesRetencionIva : System.Windows.Forms.Form, IScreenId
	{
		#region Variables y Constructor
		/// <summary>
		/// Holds errors for the template code editor. The Refrescar handler also uses it to mark
		/// the supplier search button when the supplier code is invalid.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderPlantilla;
		/// <summary>
		/// Shows the selection errors from the print and cancel checks on the grid.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderGridFacturas;

		private System.ComponentModel.IContainer components;
            /// <summary>
            /// Roles of the current user, reloaded on every InitializeForm call and searched for
            /// one with permissions on form 0700122.
            /// </summary>
            private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
            private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
            private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
            private WelriTor.ZalvovexButton objZalvovexButtonBuscarProveedor;
            private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
            private WelriTor.ZalvovexComboEditor objZalvovexComboEditorEstado;
            private WelriTor.ZalvovexLabel objZalvovexLabelEstado;
            private WelriTor.ZalvovexLabel objZalvovexLabelDesde;
            private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
            private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFacturasFiltradas;
            private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturas;
            private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumero;
            private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
            private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaDesde;
            private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaHasta;
            private WelriTor.ZalvovexLabel objZalvovexLabelHasta;
            private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
            private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
            private WelriTor.ZalvovexButton objZalvovexButtonBuscarPlantilla;
            private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
            private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
            private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
            private WelriTor.ZalvovexButton objZalvovexButtonAnular;

            /// <summary>
            /// Grid helper that binds objDataSet to the invoice grid. It is created anew on each
            /// InitializeForm call, including each refresh.
            /// </summary>
            private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
		/// <summary>
		/// Stays null until CrearDataSet assigns the query result, so the first grid helper is
		/// built with no data.
		/// </summary>
		private System.Data.DataSet objDataSet;

		/// <summary>
		/// Zero means no template has been chosen, and ComprobacionErrorProviderImprimir rejects
		/// it. Leave, Mensaje and the print handler overwrite it.
		/// </summary>
		private long iCodPlantilla = 0;

		/// <summary>
		/// These fields and dFecha hold the cells of the selected row, copied by the print and
		/// cancel handlers just before they open their dialogs. CrearDataSet declares locals named
		/// sEmpresa and sProveedor that hide these fields.
		/// </summary>
		private string sEmpresa = string.Empty;
		private string sProveedor = string.Empty;
		private string sFactura = string.Empty;
		private string sOrden = string.Empty;
		/// <summary>
		/// Holds DateTime.MinValue until a row is printed or cancelled.
		/// </summary>
		private DateTime dFecha = new DateTime();

		/// <summary>
		/// Created on first use by GetCore and kept for the life of the form.
		/// </summary>
		private VelvoRia.Core.ICore objCore = null;

		public FormComprobantesRetencionIva()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because it fills the combo that InitializeComponent
			// creates.
			CargarCombos();
			CargarImagenes();

			//
			// Seguridad
			//

            this.objZalvovexButtonImprimir.Enabled = false;
            // Cancel starts enabled with an empty grid; the first ActivarBotones call after a
            // refresh sets it from the rows and state.
            this.objZalvovexButtonAnular.Enabled = true;


			// With both dates set to today, the first query covers only the current day unless the
			// user changes them.
			this.objZalvovexDateTimeFechaDesde.DateTime = System.DateTime.Today.Date;
			this.objZalvovexDateTimeFechaHasta.DateTime = System.DateTime.Today.Date;


			// The grid helper is built here while objDataSet is still null; Refrescar later
			// supplies the data.
			InitializeForm();

			// Form id 0700122 is the same id used for the grid, the role search and the screen id.
			Regionalizar.recorrerControles(this, "0700122", DatosUser.Idioma);
            // Appends the screen id to the window title.
            this.setScreenId();
		}
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposing is true on an explicit Dispose; components owns the two error providers
            // created in InitializeComponent.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumero = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorEstado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelEstado = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxFacturasFiltradas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridFacturas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAnular = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFacturas = new System.Windows.Forms.ErrorProvider(this.components);

            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            this.objZalvovexDateTimeFechaHasta.BeginInit();
            this.objZalvovexDateTimeFechaDesde.BeginInit();
            this.objZalvovexTextEditorNumero.BeginInit();
            this.objZalvovexTextEditorCodigoProveedor.BeginInit();
            this.objZalvovexComboEditorEstado.BeginInit();
            this.objZalvovexGroupBoxFacturasFiltradas.SuspendLayout();
            this.objZalvovexWinGridFacturas.BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            this.objZalvovexNumericEditorCodigoPlantilla.BeginInit();
            this.objZalvovexTextEditorDescripcionPlantilla.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturas)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeFechaHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelHasta);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeFechaDesde);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorNumero);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarProveedor);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoProveedor);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorEstado);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelEstado);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelDesde);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(6, 0);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(706, 96);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 0;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros";
            // 
            // objZalvovexDateTimeFechaHasta
            // 
            this.objZalvovexDateTimeFechaHasta.Clave = false;
            this.objZalvovexDateTimeFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaHasta.Location = new System.Drawing.Point(280, 54);
            this.objZalvovexDateTimeFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeFechaHasta.Name = "objZalvovexDateTimeFechaHasta";
            this.objZalvovexDateTimeFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaHasta.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeFechaHasta.TabIndex = 10;
            this.objZalvovexDateTimeFechaHasta.Value = null;
            // 
            // objZalvovexLabelHasta
            // 
            this.objZalvovexLabelHasta.Clave = false;
            this.objZalvovexLabelHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHasta.Location = new System.Drawing.Point(224, 59);
            this.objZalvovexLabelHasta.ModificableDiseño = true;
            this.objZalvovexLabelHasta.ModificableHabilitado = true;
            this.objZalvovexLabelHasta.ModificableVisible = true;
            this.objZalvovexLabelHasta.Name = "objZalvovexLabelHasta";
            this.objZalvovexLabelHasta.ZalvovexVisible = true;
            this.objZalvovexLabelHasta.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelHasta.SoloLectura = false;
            this.objZalvovexLabelHasta.TabIndex = 9;
            this.objZalvovexLabelHasta.Text = "Hasta";
            // 
            // objZalvovexDateTimeFechaDesde
            // 
            this.objZalvovexDateTimeFechaDesde.Clave = false;
            this.objZalvovexDateTimeFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaDesde.Location = new System.Drawing.Point(80, 54);
            this.objZalvovexDateTimeFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeFechaDesde.Name = "objZalvovexDateTimeFechaDesde";
            this.objZalvovexDateTimeFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaDesde.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeFechaDesde.TabIndex = 8;
            this.objZalvovexDateTimeFechaDesde.Value = null;
            // 
            // objZalvovexTextEditorNumero
            // 
            this.objZalvovexTextEditorNumero.AutoSize = false;
            this.objZalvovexTextEditorNumero.Clave = false;
            this.objZalvovexTextEditorNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorNumero.Location = new System.Drawing.Point(280, 22);
            this.objZalvovexTextEditorNumero.MaxLength = 15;
            this.objZalvovexTextEditorNumero.ModificableDiseño = true;
            this.objZalvovexTextEditorNumero.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumero.ModificableVisible = false;
            this.objZalvovexTextEditorNumero.Name = "objZalvovexTextEditorNumero";
            this.objZalvovexTextEditorNumero.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumero.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexTextEditorNumero.SoloLectura = false;
            this.objZalvovexTextEditorNumero.TabIndex = 4;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(224, 27);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 3;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(464, 54);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(157, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 11;
            this.objZalvovexButtonRefrescar.TabStop = false;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonBuscarProveedor
            // 
            this.objZalvovexButtonBuscarProveedor.Clave = false;
            this.objZalvovexButtonBuscarProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarProveedor.Location = new System.Drawing.Point(176, 20);
            this.objZalvovexButtonBuscarProveedor.ModificableDiseño = true;
            this.objZalvovexButtonBuscarProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarProveedor.ModificableVisible = true;
            this.objZalvovexButtonBuscarProveedor.Name = "objZalvovexButtonBuscarProveedor";
            this.objZalvovexButtonBuscarProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarProveedor.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarProveedor.SoloLectura = false;
            this.objZalvovexButtonBuscarProveedor.TabIndex = 2;
            this.objZalvovexButtonBuscarProveedor.TabStop = false;
            this.objZalvovexButtonBuscarProveedor.Text = "B";
            this.objZalvovexButtonBuscarProveedor.Click += new System.EventHandler(this.objZalvovexButtonBuscarProveedor_Click);
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            this.objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            this.objZalvovexTextEditorCodigoProveedor.Clave = false;
            this.objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(80, 22);
            this.objZalvovexTextEditorCodigoProveedor.MaxLength = 4;
            this.objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            this.objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexTextEditorCodigoProveedor.SoloLectura = false;
            this.objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            // 
            // objZalvovexComboEditorEstado
            // 
            this.objZalvovexComboEditorEstado.Clave = false;
            this.objZalvovexComboEditorEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorEstado.Location = new System.Drawing.Point(464, 22);
            this.objZalvovexComboEditorEstado.ModificableDiseño = true;
            this.objZalvovexComboEditorEstado.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstado.ModificableVisible = false;
            this.objZalvovexComboEditorEstado.Name = "objZalvovexComboEditorEstado";
            this.objZalvovexComboEditorEstado.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstado.Size = new System.Drawing.Size(157, 21);
            this.objZalvovexComboEditorEstado.SoloLectura = false;
            this.objZalvovexComboEditorEstado.TabIndex = 6;
            this.objZalvovexComboEditorEstado.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorEstado_ValueChanged);
            // 
            // objZalvovexLabelEstado
            // 
            this.objZalvovexLabelEstado.Clave = false;
            this.objZalvovexLabelEstado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstado.Location = new System.Drawing.Point(416, 27);
            this.objZalvovexLabelEstado.ModificableDiseño = true;
            this.objZalvovexLabelEstado.ModificableHabilitado = true;
            this.objZalvovexLabelEstado.ModificableVisible = true;
            this.objZalvovexLabelEstado.Name = "objZalvovexLabelEstado";
            this.objZalvovexLabelEstado.ZalvovexVisible = true;
            this.objZalvovexLabelEstado.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelEstado.SoloLectura = false;
            this.objZalvovexLabelEstado.TabIndex = 5;
            this.objZalvovexLabelEstado.Text = "Estado";
            // 
            // objZalvovexLabelDesde
            // 
            this.objZalvovexLabelDesde.Clave = false;
            this.objZalvovexLabelDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesde.Location = new System.Drawing.Point(16, 59);
            this.objZalvovexLabelDesde.ModificableDiseño = true;
            this.objZalvovexLabelDesde.ModificableHabilitado = true;
            this.objZalvovexLabelDesde.ModificableVisible = true;
            this.objZalvovexLabelDesde.Name = "objZalvovexLabelDesde";
            this.objZalvovexLabelDesde.ZalvovexVisible = true;
            this.objZalvovexLabelDesde.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelDesde.SoloLectura = false;
            this.objZalvovexLabelDesde.TabIndex = 7;
            this.objZalvovexLabelDesde.Text = "Desde";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 27);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexGroupBoxFacturasFiltradas
            // 
            this.objZalvovexGroupBoxFacturasFiltradas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexGroupBoxFacturasFiltradas.Clave = false;
            this.objZalvovexGroupBoxFacturasFiltradas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFacturasFiltradas.Controls.Add(this.objZalvovexWinGridFacturas);
            this.objZalvovexGroupBoxFacturasFiltradas.Location = new System.Drawing.Point(6, 104);
            this.objZalvovexGroupBoxFacturasFiltradas.ModificableDiseño = true;
            this.objZalvovexGroupBoxFacturasFiltradas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFacturasFiltradas.ModificableVisible = true;
            this.objZalvovexGroupBoxFacturasFiltradas.Name = "objZalvovexGroupBoxFacturasFiltradas";
            this.objZalvovexGroupBoxFacturasFiltradas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFacturasFiltradas.Size = new System.Drawing.Size(706, 336);
            this.objZalvovexGroupBoxFacturasFiltradas.SoloLectura = false;
            this.objZalvovexGroupBoxFacturasFiltradas.TabIndex = 1;
            this.objZalvovexGroupBoxFacturasFiltradas.TabStop = false;
            this.objZalvovexGroupBoxFacturasFiltradas.Text = "Facturas Filtradas";
            // 
            // objZalvovexWinGridFacturas
            // 
            this.objZalvovexWinGridFacturas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexWinGridFacturas.Clave = false;
            this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexWinGridFacturas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturas.ModificableVisible = false;
            this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
            this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(680, 313);
            this.objZalvovexWinGridFacturas.SoloLectura = false;
            this.objZalvovexWinGridFacturas.TabIndex = 0;
            this.objZalvovexWinGridFacturas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFacturas.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGridFacturas_DoubleClickCell);
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAnular);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonBuscarPlantilla);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(8, 448);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(704, 58);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 2;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexButtonAnular
            // 
            this.objZalvovexButtonAnular.Clave = false;
            this.objZalvovexButtonAnular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAnular.Location = new System.Drawing.Point(620, 22);
            this.objZalvovexButtonAnular.ModificableDiseño = true;
            this.objZalvovexButtonAnular.ModificableHabilitado = true;
            this.objZalvovexButtonAnular.ModificableVisible = true;
            this.objZalvovexButtonAnular.Name = "objZalvovexButtonAnular";
            this.objZalvovexButtonAnular.ZalvovexVisible = true;
            this.objZalvovexButtonAnular.Size = new System.Drawing.Size(76, 23);
            this.objZalvovexButtonAnular.SoloLectura = false;
            this.objZalvovexButtonAnular.TabIndex = 5;
            this.objZalvovexButtonAnular.TabStop = false;
            this.objZalvovexButtonAnular.Text = "Anular";
            this.objZalvovexButtonAnular.Click += new System.EventHandler(this.objZalvovexButtonAnular_Click);
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(61, 24);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = 999;
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = 0;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 1;
            this.objZalvovexNumericEditorCodigoPlantilla.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_ValueChanged);
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(153, 23);
            this.objZalvovexTextEditorDescripcionPlantilla.MaxLength = 4;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(237, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(414, 22);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(200, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 4;
            this.objZalvovexButtonImprimir.TabStop = false;
            this.objZalvovexButtonImprimir.Text = "S.R.I./Imprimir Doc. Retención";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexButtonBuscarPlantilla
            // 
            this.objZalvovexButtonBuscarPlantilla.Clave = false;
            this.objZalvovexButtonBuscarPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPlantilla.Location = new System.Drawing.Point(121, 22);
            this.objZalvovexButtonBuscarPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Name = "objZalvovexButtonBuscarPlantilla";
            this.objZalvovexButtonBuscarPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPlantilla.SoloLectura = false;
            this.objZalvovexButtonBuscarPlantilla.TabIndex = 2;
            this.objZalvovexButtonBuscarPlantilla.TabStop = false;
            this.objZalvovexButtonBuscarPlantilla.Text = "B";
            this.objZalvovexButtonBuscarPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBuscarPlantilla_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(16, 29);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objErrorProviderPlantilla
            // 
            this.objErrorProviderPlantilla.ContainerControl = this;
            // 
            // objErrorProviderGridFacturas
            // 
            this.objErrorProviderGridFacturas.ContainerControl = this;

            // 
            // FormComprobantesRetencionIva
            // 
            this.ClientSize = new System.Drawing.Size(720, 517);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.objZalvovexGroupBoxFacturasFiltradas);
            this.Name = "FormComprobantesRetencionIva";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Impresión/Reimpresión Comprobantes retención  I.V.A. Soportado";
            this.Closed += new EventHandler(this.FormComprobantesRetencionIva_Closed);

            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            this.objZalvovexDateTimeFechaHasta.EndInit();
            this.objZalvovexDateTimeFechaDesde.EndInit();
            this.objZalvovexTextEditorNumero.EndInit();
            this.objZalvovexTextEditorCodigoProveedor.EndInit();
            this.objZalvovexComboEditorEstado.EndInit();
            this.objZalvovexGroupBoxFacturasFiltradas.ResumeLayout(false);
            this.objZalvovexWinGridFacturas.EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            this.objZalvovexGroupBoxAcciones.PerformLayout();
            this.objZalvovexNumericEditorCodigoPlantilla.EndInit();
            this.objZalvovexTextEditorDescripcionPlantilla.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturas)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		#region Métodos
		/// <summary>
		/// Inicializa el error provider y el grid de facturas
		/// </summary>
		private void InitializeForm()
		{
			// Sets icon positions before any SetError call shows an error.
			InicializarErrorProvider();

			// The grid and dataset are passed by reference to the helper. Row deletion and
			// insertion are disabled, so the user can only view and select rows.
			objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridFacturas, ref objDataSet, false,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{""});
			objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
			objZalvovexGridBaseClass.setPermitirInsercionFilas(false);

			//columnas del grid
			objZalvovexGridBaseClass.InsertarColumnaGrid("Empresa", "Empresa", 80, 50, 160, 15, false, true, true, "Izquierda", 0);
			// The column keys Empresa, Proveedor, Numero, Fecha and Orden must match the cell
			// names that the print and cancel handlers read.
			objZalvovexGridBaseClass.InsertarColumnaGrid("Proveedor", "Proveedor", 80, 50, 160, 15, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Nombre", "Nombre", 250, 50, 320, 200, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Numero", "Nro. Factura", 100, 70, 250, 30, false, true, true, "Izquierda", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Fecha", "Fecha", 80, 50, 160, 15, false, true, true, "Izquierda", 0);
			// Orden is the only column passed false as the ninth argument. Both action handlers
			// still read its cell text.
			objZalvovexGridBaseClass.InsertarColumnaGrid("Orden", "Orden", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Total", "Total", 100, 70, 250, 30, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("Retencion", "Retención", 100, 50, 160, 30, false, true, true, "Derecha", 0);
			objZalvovexGridBaseClass.InsertarColumnaGrid("RetencionIRPF", "Retención IRPF", 120, 50, 160, 30, false, true, true, "Derecha", 0);

			// Money formatting applies to the three amount columns only.
			objZalvovexGridBaseClass.setMoneda("Total");
			objZalvovexGridBaseClass.setMoneda("Retencion");
			objZalvovexGridBaseClass.setMoneda("RetencionIRPF");

			//rol y ventana de seguridad
			objZalvovexGridBaseClass.IdFormulario = "0700122";
			// The grid id becomes "0700122-1", the form id plus a grid suffix.
			objZalvovexWinGridFacturas.Tag = "0700122" + "-" + "1";
			objZalvovexGridBaseClass.IdGrid = objZalvovexWinGridFacturas.Tag.ToString();

			//Busca que rol tiene permisos en esta ventana
			bool bEncontrado = false;
			VelvoRia.Core.Seguridad.RolOrathor rRol = null;
			// Roles are looked up by the logged-in user's name.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

			// The loop stops at the first role with permission on this form. For example, roles A
			// (no), B (yes) and C (yes) give B.
			for (int i = 0; (i < roles.getSize()) && !bEncontrado; i++)
			{
				rRol = roles.getAt(i);
				bEncontrado = rRol.tienePermisos("0700122");
			}

			// Without this guard rRol would be null for an empty list, or the last role checked,
			// which has no permission. In that case IdRol keeps its previous value.
			if (bEncontrado)
			{
				objZalvovexGridBaseClass.IdRol = rRol.Codigo;
			}
		}

		/// <summary>
		/// Instancia la clase de alto nivel que nos va a comunicar con la capa de soporte(BDD)
		/// </summary>
		/// <returns></returns>
		private VelvoRia.Core.ICore GetCore()
		{
			// Creates the core on the first call only, so later calls reuse the same instance.
			if (objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// CargarCombos
		/// </summary>
		private void CargarCombos()
		{
			// Fills the state combo. ActivarBotones and the ValueChanged handler compare its value
			// with "N" and "S".
			Combos.CargarComboComprobanteFactura(ref objZalvovexComboEditorEstado);
		}
		/// <summary>
		/// InicializarErrorProvider
		/// </summary>
		private void InicializarErrorProvider()
		{
			// The template error icon sits to the left of the code editor and the grid error icon
			// at the grid's top right.
			objErrorProviderPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla, ErrorIconAlignment.MiddleLeft);
			objErrorProviderPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla, 2);

			objErrorProviderGridFacturas.SetIconAlignment(objZalvovexWinGridFacturas, ErrorIconAlignment.TopRight);
			objErrorProviderGridFacturas.SetIconPadding(objZalvovexWinGridFacturas, 2);
		}

		/// <summary>
		/// Comprobación de error
		/// </summary>
		/// <returns>bool</returns>
		private bool ComprobacionErrorProviderImprimir()
		{
			// Both checks always run, so template and grid errors can show together. True is
			// returned only when neither check sets an error.
			bool bCreados = true;
			int iSelecionados = 0;
			string sResultado = string.Empty;

			// Zero is the default value and means no template has been picked yet.
			if (iCodPlantilla == 0)
			{
				objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla");
				bCreados = false;
			}
			else if (!NetPlantillasWord.Existe(iCodPlantilla,TipoPlantilla.RetencionDeIVA, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
			{
				// Existence is checked only among templates of the RetencionDeIVA type.
				objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + Enumerados.ToString(TipoPlantilla.RetencionDeIVA));
				bCreados = false;
			}
			else
			{
				objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
			}

			//valido que haya solo un registro seleccionado
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow myRow in objZalvovexWinGridFacturas.Rows)
			{
				// Counts selected rows across the whole grid.
				if (myRow.Selected)
				{
					iSelecionados = iSelecionados + 1;
				}
			}
			// Only one message is set, tested in this order: empty grid, no selection, several
			// selected. For example, 3 rows with 2 selected gives the "more than one" message.
			if (objZalvovexWinGridFacturas.Rows.Count == 0)
			{
				sResultado = sResultado + "No existen registros para imprimir";
			}
			else if (iSelecionados == 0)
			{
				sResultado = sResultado + "No ha seleccionado un registro a imprimir, seleccione solo uno";
			}
			else if (iSelecionados > 1)
			{
				sResultado = sResultado + "Existe mas de un registro seleccionado, seleccione solo uno";
			}

			// An empty result here means exactly one row is selected.
			if (!sResultado.Equals(""))
			{
				objErrorProviderGridFacturas.SetError(objZalvovexWinGridFacturas, sResultado);
				bCreados = false;
			}
			else
			{
				objErrorProviderGridFacturas.SetError(objZalvovexWinGridFacturas, "");
			}

			//Devuelve el resultado final de las comprobaciones
			return bCreados;
		}
		/// <summary>
		/// Applies the same single-row rule as the print check, with no template check and with
		/// messages that mention cancelling.
		/// </summary>
		private bool ComprobacionErrorProviderAnular()
		{
			bool bCreados = true;
			int iSelecionados = 0;
			string sResultado = string.Empty;

			//valido que haya solo un registro seleccionado
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow myRow in objZalvovexWinGridFacturas.Rows)
			{
				if (myRow.Selected)
				{
					iSelecionados = iSelecionados + 1;
				}
			}
			if (objZalvovexWinGridFacturas.Rows.Count == 0)
			{
				sResultado = sResultado + "No existen registros para anular";
			}
			else if (iSelecionados == 0)
			{
				sResultado = sResultado + "No ha seleccionado un registro a anular, seleccione solo uno";
			}
			else if (iSelecionados > 1)
			{
				sResultado = sResultado + "Existe mas de un registro seleccionado, seleccione solo uno";
			}

			if (!sResultado.Equals(""))
			{
				objErrorProviderGridFacturas.SetError(objZalvovexWinGridFacturas, sResultado);
				bCreados = false;
			}
			else
			{
				objErrorProviderGridFacturas.SetError(objZalvovexWinGridFacturas, "");
			}

			//Devuelve el resultado final de las comprobaciones
			return bCreados;
		}
		/// <summary>
		/// Limpia los errores del error provider
		/// </summary>
		private void LimpiarErrorProvider()
		{
			// Clears both providers, for example after a refresh or before a dialog opens.
			objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
			objErrorProviderGridFacturas.SetError(objZalvovexWinGridFacturas, "");
		}

		/// <summary>
		/// Carga imagenes de los botones de la forma
		/// </summary>
		private void CargarImagenes()
		{
			// Both search buttons use the same image. The Anular button gets none.
			this.objZalvovexButtonBuscarProveedor.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarPlantilla.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			this.objZalvovexButtonImprimir.Appearance.Image = Imagenes.GetBotonImprimir();
		}

		/// <summary>
		/// Activa o desactiva los botones segun el estado y los registros del grid
		/// </summary>
		private void ActivarBotones()
		{
			// Rows with state "N" enable the template input and printing. Rows with "S" enable
			// Anular only. For example, 5 rows in state "S" disable printing and enable Anular,
			// and an empty grid disables everything.
			if (objZalvovexWinGridFacturas.Rows.Count > 0 && objZalvovexComboEditorEstado.Value.ToString() == "N")
			{
				objZalvovexNumericEditorCodigoPlantilla.ReadOnly = false;
				objZalvovexButtonBuscarPlantilla.Enabled = true;
				objZalvovexButtonImprimir.Enabled = true;
			}
			else
			{
				objZalvovexNumericEditorCodigoPlantilla.ReadOnly = true;
				objZalvovexButtonBuscarPlantilla.Enabled = false;
				objZalvovexButtonImprimir.Enabled = false;
			}

			if (objZalvovexWinGridFacturas.Rows.Count > 0 && objZalvovexComboEditorEstado.Value.ToString() == "S")
			{
				objZalvovexButtonAnular.Enabled = true;
			}
			else
			{
				objZalvovexButtonAnular.Enabled = false;
			}
		}

        /// <summary>
        /// Crar el dataset solo con las facturas seleccionados en el filtro
        /// </summary>
        private void CrearDataSet()
        {
            // The query uses the main connection, the same one used for the template lookups.
            BBDD connBaseDatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            string sProveedor = "";
            string sNumero = "";
            string sEstado = "";
            string sEmpresa = "";
            // Blank filter boxes are passed as empty strings.
            if (!objZalvovexTextEditorCodigoProveedor.Text.Trim().Equals(""))
            {
                sProveedor = objZalvovexTextEditorCodigoProveedor.Text.Trim();
            }
            if (!objZalvovexTextEditorNumero.Text.Trim().Equals(""))
            {
                sNumero = objZalvovexTextEditorNumero.Text.Trim();
            }
            // The state combo value is always sent as a filter.
            sEstado = objZalvovexComboEditorEstado.Value.ToString().Trim();
            DateTime dFechaHasta;
            DateTime dFechaDesde;
            // A cleared start date becomes 1/1/0001, which leaves the lower bound open.
            if (objZalvovexDateTimeFechaDesde.Value == null)
            {
                dFechaDesde = new DateTime(1, 1, 1);
            }
            else
            {
                dFechaDesde = objZalvovexDateTimeFechaDesde.DateTime;
            }
            if (objZalvovexDateTimeFechaHasta.Value == null)
            {
                // A cleared end date becomes 31/12/9999, which leaves the upper bound open.
                dFechaHasta = new DateTime(9999, 12, 31);
            }
            else
            {
                dFechaHasta = objZalvovexDateTimeFechaHasta.DateTime;
            }
            // The company comes from the user's session, not from a filter control.
            sEmpresa = Convert.ToString(DatosUserGeneral.Empresa).Trim();
            // This replaces the objDataSet reference; the grid shows the new rows only after
            // Refrescar calls RefrescarGrid.
            objDataSet = FacSop.dsFacturasIva(sEmpresa, sProveedor, sNumero, sEstado, dFechaDesde, dFechaHasta, connBaseDatos);
        }
        /// <summary>
        /// Refrescar la pantalla
        /// </summary>
        private void Refrescar()
        {
            //se vuelve a lanzar la consulta
            CrearDataSet();

            //Volvemos a obtener el rol con permisos en esta ventana en es que ahora hay nuevos datos en el grid
            InitializeForm();

            //refrescamos el grid
            objZalvovexGridBaseClass.RefrescarGrid(objDataSet);

            //limpiamos que hiya errores
            LimpiarErrorProvider();

            //activar los botones cuando se refresca
            ActivarBotones();
        }
        /// <summary>
        /// Cuando se selecciona desde busqueda dinamica, devuelve a traves
        /// de un arraylist seleccionado la plantilla
        /// </summary>
        /// <param name="objArrayList"></param>
        public void Mensaje(ArrayList objArrayList)
        {
            // Receives the result of a template selection form. Element 0 names the sender and
            // element 1 holds the code, which must be a boxed int because the (int) cast fails for
            // any other boxed type. Failures are shown in FormException.
            try
            {
                string sOrigen = (string)objArrayList[0];

                // For any other sender the code stays unchanged, but the description is still
                // reloaded for the current iCodPlantilla.
                if (sOrigen == "SeleccionPlantillaBoundForm")
                {
                    iCodPlantilla = (int)objArrayList[1];
                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodPlantilla;

                }
                else if (sOrigen == "FormSeleccionPlantilla")
                {

                    iCodPlantilla = (int)objArrayList[1];
                    objZalvovexNumericEditorCodigoPlantilla.Value = iCodPlantilla;
                }

                //El resto de las veces
                objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, TipoPlantilla.RetencionDeIVA, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
            catch (BrariTorException sgeE)
            {
                // Errors are reported in a modal dialog and the template keeps its previous value.
                FormException fE = new FormException(sgeE);
                fE.ShowDialog();
            }
            catch (Exception sgeE)
            {
                FormException fE = new FormException(sgeE);
                fE.ShowDialog();
            }
        }


        #endregion
        #region Eventos
        /// <summary>
        /// Takes the first column of the first result row as the supplier code. An empty result
        /// leaves the text box unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarProveedor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the supplier search and returns its results as a DataTable.
                DataTable dtResultados = Busquedas.Proveedores();
                if (dtResultados.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoProveedor.Text = Convert.ToString(dtResultados.Rows[0][0]).Trim();

                }
            }
            catch (BrariTorException sgeE)
            {
                FormException fE = new FormException(sgeE);
                fE.ShowDialog();
            }
            catch (Exception sgeE)
            {
                FormException fE = new FormException(sgeE);
                fE.ShowDialog();
            }
        }
        /// <summary>
        /// Abrir la forma de busqueda dinamica de plantillas
        /// para seleccionar una
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void objZalvovexButtonBuscarPlantilla_Click(object sender, System.EventArgs e)
		{
			// DevelopmentMode selects which selection form opens. Both are modal and receive this
			// form's Name.
			if (VelvoRia.Config.Configuration.DevelopmentMode)
			{
				ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm
					frmSeleccionPlantillaBind = Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(TipoPlantilla.RetencionDeIVA, this.Name);

				frmSeleccionPlantillaBind.ShowDialog(this);
			}
			else
			{
				ModuloComunes.Configuraciones.FormSeleccionPlantilla
					frmSeleccionPlantilla = Comunicacion.ModuloComunes.getFormSeleccionPlantilla(TipoPlantilla.RetencionDeIVA, this.Name);

				frmSeleccionPlantilla.ShowDialog(this);
			}

			//seleccionar
			objZalvovexNumericEditorCodigoPlantilla.Value = Convert.ToInt64(iCodPlantilla);

			//leer la descripcion
			objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, TipoPlantilla.RetencionDeIVA, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}

        /// <summary>
        /// Refrescamos el grid con los filtros que se desean
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // Receives the parsed number, which is used only to test that the supplier code is
            // valid.
            int iNumero = 0;
            //si existe el código del proveedor
            objErrorProviderPlantilla.SetError(objZalvovexButtonBuscarProveedor, string.Empty);
            // A refresh requires the supplier code to parse as int. "0123" passes, while "" or
            // "AB" show the error on the search button and leave the grid unchanged.
            if (int.TryParse(objZalvovexTextEditorCodigoProveedor.Text, out iNumero))
            {
                Refrescar();
            }
            else
            {
                objErrorProviderPlantilla.SetError(objZalvovexButtonBuscarProveedor, "Código de Proveedor invalido.");
            }
        }

        /// <summary>
        /// Imprimos si esta todo bien
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objZalvovexButtonImprimir_Click(object sender, System.EventArgs e)
        {

			// The row is read and the dialog opened only when the template and the selection both
			// pass.
			if (ComprobacionErrorProviderImprimir())
			{
				//quiere decir que se ha seleccionado una fila
				foreach (Infragistics.Win.UltraWinGrid.UltraGridRow myRow in objZalvovexWinGridFacturas.Rows)
				{
					if (myRow.Selected)
					{
						// The check above ensures exactly one selected row, so these fields come
						// from that row.
						sEmpresa = myRow.Cells["Empresa"].Text;
						sProveedor = myRow.Cells["Proveedor"].Text;
						sFactura = myRow.Cells["Numero"].Text;
						dFecha = Convert.ToDateTime(myRow.Cells["Fecha"].Value);
						sOrden = myRow.Cells["Orden"].Text;
					}
				}

				// Re-read from the editor, when it holds a value, so the code printed matches what is
				// displayed. The check above used the field value set by Leave or Mensaje.
				if (objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
				{
					iCodPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
				}

				LimpiarErrorProvider();

				// The print dialog receives the row's key values and the template code.
				FormImpreReimpreComprobanteIvaSopor frmImpreReimpreRetencionIvaFacPro = 
					ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImpreReimpreComprobanteIvaSopor(sEmpresa, sProveedor, sFactura, sOrden, dFecha, iCodPlantilla);

				// Modal, so the refresh waits until the dialog closes.
				frmImpreReimpreRetencionIvaFacPro.ShowDialog();
                // Reloads the grid so that state changes made in the dialog appear. This also
                // rebuilds the grid helper and the role.
                Refrescar();
            }
        }

        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
        {
            // A cleared editor leaves iCodPlantilla and the description at their previous values.
            if (objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
            {

                iCodPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);

                objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodPlantilla, TipoPlantilla.RetencionDeIVA, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }

        private void objZalvovexNumericEditorCodigoPlantilla_ValueChanged(object sender, System.EventArgs e)
        {
            // Any edit clears the template error, which comes back on the next print check if it
            // still applies.
            objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
        }

        /// <summary>
        /// Releases this form's reference by its Name.
        /// </summary>
        private void FormComprobantesRetencionIva_Closed(object sender, System.EventArgs e)
        {
            //Cuando se cierra el formulario se libera su referencia
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// The handler does nothing.
        /// </summary>
        private void objZalvovexWinGridFacturas_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
        }

        /// <summary>
        /// The row count is never negative, so only the state decides. Any state other than "N"
        /// locks the template and print controls, and "N" disables Anular. This handler only
        /// disables; ActivarBotones enables them on refresh.
        /// </summary>
        private void objZalvovexComboEditorEstado_ValueChanged(object sender, System.EventArgs e)
        {
            //desactivar los botones segun el estado seleccionado
            if (!(objZalvovexComboEditorEstado.Value.ToString() == "N") && objZalvovexWinGridFacturas.Rows.Count >= 0)
            {
                objZalvovexNumericEditorCodigoPlantilla.ReadOnly = true;
                objZalvovexButtonBuscarPlantilla.Enabled = false;
                objZalvovexButtonImprimir.Enabled = false;
            }
            else if (!(objZalvovexComboEditorEstado.Value.ToString() == "S") && objZalvovexWinGridFacturas.Rows.Count >= 0)
            {
                objZalvovexButtonAnular.Enabled = false;                
            }
        }
        #endregion

        /// <summary>
        /// Disabled at once to block a second click. It is turned back on only by Refrescar, which
        /// runs only when the selection check passes.
        /// </summary>
        private void objZalvovexButtonAnular_Click(object sender, EventArgs e)
        {
            this.objZalvovexButtonAnular.Enabled = false;
            if (ComprobacionErrorProviderAnular())
            {
                //quiere decir que se ha seleccionado una fila
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow myRow in objZalvovexWinGridFacturas.Rows)
                {
                    if (myRow.Selected)
                    {
                        sEmpresa = myRow.Cells["Empresa"].Text;
                        sProveedor = myRow.Cells["Proveedor"].Text;
                        sFactura = myRow.Cells["Numero"].Text;
                        sOrden = myRow.Cells["Orden"].Text;
                        dFecha = Convert.ToDateTime(myRow.Cells["Fecha"].Value);
                    }
                }

                LimpiarErrorProvider();

                // The cancel dialog receives the row's key values but no template.
                FormAnulacionComprobanteRetencionIvaSop frmAnulacionRetencionIva= ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormAnulacionComprobanteRetencionIvaSop(sEmpresa, sProveedor, sFactura, sOrden, dFecha);

                frmAnulacionRetencionIva.ShowDialog();
                // Rebuilds the grid and calls ActivarBotones, which sets Anular again from the
                // rows and state.
                Refrescar();
            }
        }
        // 
        // Setear el cod de formulario
        // 
        public void setScreenId()
        {
            // Module "07" and form id 0700122, appended to the title through string concatenation.
            ScreenId sid = new ScreenId("07", "0700122");
            this.Text = this.Text + sid;
        }
	}
}
