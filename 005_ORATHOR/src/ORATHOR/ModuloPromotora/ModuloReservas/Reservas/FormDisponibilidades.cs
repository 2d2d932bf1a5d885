/*
 * Shows a filterable, read-only grid of promotion products, and lets the user open a product's
 * form or its image attachments from that grid. The constructor localizes the controls, adds the
 * screen id to the caption, fills the combos and button images, then configures the grid and picks
 * the user's role. Filter controls are read only when Refrescar is clicked. At that point
 * CrearDataSet turns them into arguments for the availability query and stores the result in
 * objDataSet, which the grid helper shares by reference. The search buttons and the population
 * field's Leave handler only fill filter controls, so the grid changes only on the next refresh.
 */
namespace ORATHOR.ModuloPromotora.ModuloReservas.Reservas
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using ORATHOR.Comunicacion;
    using ORATHOR.Comunicacion.ModuloPromotora;
    using Zalvovex.BasesDatos;
    using WelriTor;
    using BrariTor;
    using GarlaVan;
    using Zalvovex.Interfaces;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.Core;
    using VelvoRia.Core.Seguridad;
    using VelvoRia.LogicaNegocio;
    using static VelvoRia.LogicaNegocio.Enumerados;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using IxraRex;
    using Zalvovex.WinForms.Util;

    /// <summary>
    /// Formulario de consulta de las disponibilidades de productos de las promociones.
    /// </summary>
    public class FormDisponibilidades : System.Windows.Forms.Form, IScreenId
    {
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDisponibilidades;
        /// <summary>
        /// Its column keys are set in InitializeForm, and the cell handlers read two of them back
        /// by name: ProdCod and ProdImagenes.
        /// </summary>
        private ZalvovexWinGrid objZalvovexWinGridDisponibilidaddes;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private ZalvovexLabel objZalvovexLabelPromocion;
        private ZalvovexLabel objZalvovexLabelTipoProyecto;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private ZalvovexButton objZalvovexButtonBuscarZona;
        private ZalvovexTextEditor objZalvovexTextEditorZona;
        private ZalvovexLabel objZalvovexLabelZona;
        private ZalvovexLabel objZalvovexLabelTipoProducto;
        private ZalvovexComboEditor objZalvovexComboEditorTipoProducto;
        private ZalvovexComboEditor objZalvovexComboEditorTipoProyecto;
        private ZalvovexButton objZalvovexButtonBuscarPoblacion;
        private ZalvovexLabel objZalvovexLabelPoblacion;
        private ZalvovexLabel objZalvovexLabelValorMax;
        private ZalvovexLabel objZalvovexLabelValorMin;
        private ZalvovexButton objZalvovexButtonBuscarPromocion;
        /// <summary>
        /// This editor is hidden and sits under objZalvovexTextEditorPostal. The text box shows the
        /// population, and this editor holds the postal code that CrearDataSet actually filters on.
        /// </summary>
        private ZalvovexNumericEditor objZalvovexNumericEditorPostal;
        /// <summary>
        /// Free-text population box; its Leave handler resolves the typed text into the postal code
        /// held by objZalvovexNumericEditorPostal.
        /// </summary>
        private ZalvovexTextEditor objZalvovexTextEditorPostal;
        /// <summary>
        /// Built in InitializeForm and rebuilt on every refresh; it holds the column layout, the
        /// form and grid ids and the role code.
        /// </summary>
        private ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Result of the last availability query, and null until the first refresh. It is passed by
        /// ref to the grid helper; CrearDataSet replaces it with a new set, and the refresh handler
        /// then rebuilds the helper around it.
        /// </summary>
        private DataSet objDataSet;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorVentaMax;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorVentaMin;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorAlquilerMax;
        private ZalvovexCurrencyEditor objZalvovexCurrencyEditorValorAlquilerMin;
        private ZalvovexLabel objZalvovexLabelValorAlquilerMax;
        private ZalvovexLabel objZalvovexLabelValorAlquilerMin;
        private ZalvovexComboEditor objZalvovexComboEditorModalidad;
        private ZalvovexLabel objZalvovexLabelModalidad;
        /// <summary>
        /// Roles of the current user, loaded again each time InitializeForm runs.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore and reused afterwards.
        /// </summary>
        private ICore objCore;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because each later call walks, fills or decorates
		/// the controls it creates.
		/// </summary>
		public FormDisponibilidades()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//

            InitializeComponent();
            // Translates control texts into the user's language. "0800020" is the same id used
            // later for the grid's form id, the permission check and the screen id.
            Regionalizar.recorrerControles(this, "0800020", DatosUser.Idioma);
            setScreenId();
            CargarCombos();
            CargarImagenes();
            // Runs last; objDataSet is still null at this point, so no query has been made yet.
            InitializeForm();
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the managed components are skipped and only the base class
			// cleanup runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.objZalvovexGroupBoxDisponibilidades = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridDisponibilidaddes = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorValorAlquilerMax = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorAlquilerMin = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelValorAlquilerMax = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValorAlquilerMin = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorModalidad = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelModalidad = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexCurrencyEditorValorVentaMax = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorValorVentaMin = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelValorMax = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelValorMin = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPoblacion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPoblacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarZona = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelZona = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorTipoProyecto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorTipoProducto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoProyecto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipoProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexGroupBoxDisponibilidades.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDisponibilidaddes)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorAlquilerMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorAlquilerMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorModalidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProyecto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDisponibilidades
            // 
            this.objZalvovexGroupBoxDisponibilidades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDisponibilidades.Clave = false;
            this.objZalvovexGroupBoxDisponibilidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDisponibilidades.Controls.Add(this.objZalvovexWinGridDisponibilidaddes);
            this.objZalvovexGroupBoxDisponibilidades.Location = new System.Drawing.Point(5, 136);
            this.objZalvovexGroupBoxDisponibilidades.ModificableDiseño = true;
            this.objZalvovexGroupBoxDisponibilidades.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDisponibilidades.ModificableVisible = true;
            this.objZalvovexGroupBoxDisponibilidades.Name = "objZalvovexGroupBoxDisponibilidades";
            this.objZalvovexGroupBoxDisponibilidades.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDisponibilidades.Size = new System.Drawing.Size(797, 416);
            this.objZalvovexGroupBoxDisponibilidades.SoloLectura = false;
            this.objZalvovexGroupBoxDisponibilidades.TabIndex = 2;
            this.objZalvovexGroupBoxDisponibilidades.TabStop = false;
            this.objZalvovexGroupBoxDisponibilidades.Text = "Datos";
            // 
            // objZalvovexWinGridDisponibilidaddes
            // 
            this.objZalvovexWinGridDisponibilidaddes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDisponibilidaddes.Clave = false;
            this.objZalvovexWinGridDisponibilidaddes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDisponibilidaddes.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexWinGridDisponibilidaddes.ModificableDiseño = true;
            this.objZalvovexWinGridDisponibilidaddes.ModificableHabilitado = true;
            this.objZalvovexWinGridDisponibilidaddes.ModificableVisible = false;
            this.objZalvovexWinGridDisponibilidaddes.Name = "objZalvovexWinGridDisponibilidaddes";
            this.objZalvovexWinGridDisponibilidaddes.ZalvovexVisible = true;
            this.objZalvovexWinGridDisponibilidaddes.Size = new System.Drawing.Size(778, 393);
            this.objZalvovexWinGridDisponibilidaddes.SoloLectura = false;
            this.objZalvovexWinGridDisponibilidaddes.TabIndex = 1;
            this.objZalvovexWinGridDisponibilidaddes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDisponibilidaddes.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDisponibilidaddes_ClickCellButton);
            this.objZalvovexWinGridDisponibilidaddes.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGridDisponibilidaddes_DoubleClickCell);
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCurrencyEditorValorAlquilerMax);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCurrencyEditorValorAlquilerMin);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelValorAlquilerMax);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelValorAlquilerMin);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorModalidad);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelModalidad);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCurrencyEditorValorVentaMax);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexCurrencyEditorValorVentaMin);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelValorMax);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelValorMin);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarPoblacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPoblacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarZona);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorZona);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelZona);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorTipoProyecto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboEditorTipoProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelTipoProyecto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelTipoProducto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.objZalvovexGroupBoxFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(808, 130);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 3;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Filtros";
            // 
            // objZalvovexCurrencyEditorValorAlquilerMax
            // 
            this.objZalvovexCurrencyEditorValorAlquilerMax.AutoSize = false;
            this.objZalvovexCurrencyEditorValorAlquilerMax.Clave = false;
            this.objZalvovexCurrencyEditorValorAlquilerMax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorAlquilerMax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorAlquilerMax.Location = new System.Drawing.Point(542, 89);
            this.objZalvovexCurrencyEditorValorAlquilerMax.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorAlquilerMax.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorAlquilerMax.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorAlquilerMax.Name = "objZalvovexCurrencyEditorValorAlquilerMax";
            this.objZalvovexCurrencyEditorValorAlquilerMax.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorAlquilerMax.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorAlquilerMax.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexCurrencyEditorValorAlquilerMax.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorAlquilerMax.TabIndex = 46;
            this.objZalvovexCurrencyEditorValorAlquilerMax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorValorAlquilerMin
            // 
            this.objZalvovexCurrencyEditorValorAlquilerMin.AutoSize = false;
            this.objZalvovexCurrencyEditorValorAlquilerMin.Clave = false;
            this.objZalvovexCurrencyEditorValorAlquilerMin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorAlquilerMin.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorAlquilerMin.Location = new System.Drawing.Point(331, 88);
            this.objZalvovexCurrencyEditorValorAlquilerMin.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorAlquilerMin.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorAlquilerMin.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorAlquilerMin.Name = "objZalvovexCurrencyEditorValorAlquilerMin";
            this.objZalvovexCurrencyEditorValorAlquilerMin.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorAlquilerMin.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorAlquilerMin.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexCurrencyEditorValorAlquilerMin.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorAlquilerMin.TabIndex = 45;
            this.objZalvovexCurrencyEditorValorAlquilerMin.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelValorAlquilerMax
            // 
            this.objZalvovexLabelValorAlquilerMax.Clave = false;
            this.objZalvovexLabelValorAlquilerMax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorAlquilerMax.Location = new System.Drawing.Point(448, 92);
            this.objZalvovexLabelValorAlquilerMax.ModificableDiseño = true;
            this.objZalvovexLabelValorAlquilerMax.ModificableHabilitado = true;
            this.objZalvovexLabelValorAlquilerMax.ModificableVisible = true;
            this.objZalvovexLabelValorAlquilerMax.Name = "objZalvovexLabelValorAlquilerMax";
            this.objZalvovexLabelValorAlquilerMax.ZalvovexVisible = true;
            this.objZalvovexLabelValorAlquilerMax.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelValorAlquilerMax.SoloLectura = false;
            this.objZalvovexLabelValorAlquilerMax.TabIndex = 44;
            this.objZalvovexLabelValorAlquilerMax.Text = "Valor Alquiler Máx.";
            // 
            // objZalvovexLabelValorAlquilerMin
            // 
            this.objZalvovexLabelValorAlquilerMin.Clave = false;
            this.objZalvovexLabelValorAlquilerMin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorAlquilerMin.Location = new System.Drawing.Point(246, 91);
            this.objZalvovexLabelValorAlquilerMin.ModificableDiseño = true;
            this.objZalvovexLabelValorAlquilerMin.ModificableHabilitado = true;
            this.objZalvovexLabelValorAlquilerMin.ModificableVisible = true;
            this.objZalvovexLabelValorAlquilerMin.Name = "objZalvovexLabelValorAlquilerMin";
            this.objZalvovexLabelValorAlquilerMin.ZalvovexVisible = true;
            this.objZalvovexLabelValorAlquilerMin.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelValorAlquilerMin.SoloLectura = false;
            this.objZalvovexLabelValorAlquilerMin.TabIndex = 43;
            this.objZalvovexLabelValorAlquilerMin.Text = "Valor Aquiler Min.";
            // 
            // objZalvovexComboEditorModalidad
            // 
            this.objZalvovexComboEditorModalidad.Clave = false;
            this.objZalvovexComboEditorModalidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorModalidad.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorModalidad.Location = new System.Drawing.Point(96, 88);
            this.objZalvovexComboEditorModalidad.ModificableDiseño = true;
            this.objZalvovexComboEditorModalidad.ModificableHabilitado = true;
            this.objZalvovexComboEditorModalidad.ModificableVisible = false;
            this.objZalvovexComboEditorModalidad.Name = "objZalvovexComboEditorModalidad";
            this.objZalvovexComboEditorModalidad.ZalvovexVisible = true;
            this.objZalvovexComboEditorModalidad.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorModalidad.SoloLectura = false;
            this.objZalvovexComboEditorModalidad.TabIndex = 42;
            // 
            // objZalvovexLabelModalidad
            // 
            this.objZalvovexLabelModalidad.Clave = false;
            this.objZalvovexLabelModalidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelModalidad.Location = new System.Drawing.Point(16, 90);
            this.objZalvovexLabelModalidad.ModificableDiseño = true;
            this.objZalvovexLabelModalidad.ModificableHabilitado = true;
            this.objZalvovexLabelModalidad.ModificableVisible = true;
            this.objZalvovexLabelModalidad.Name = "objZalvovexLabelModalidad";
            this.objZalvovexLabelModalidad.ZalvovexVisible = true;
            this.objZalvovexLabelModalidad.Size = new System.Drawing.Size(100, 16);
            this.objZalvovexLabelModalidad.SoloLectura = false;
            this.objZalvovexLabelModalidad.TabIndex = 41;
            this.objZalvovexLabelModalidad.Text = "Modalidad";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(652, 57);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(92, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 40;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonBuscarPromocion
            // 
            this.objZalvovexButtonBuscarPromocion.Clave = false;
            this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(176, 24);
            this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
            this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
            this.objZalvovexButtonBuscarPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
            this.objZalvovexButtonBuscarPromocion.TabIndex = 39;
            this.objZalvovexButtonBuscarPromocion.Text = "B";
            this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPromocion_Click);
            // 
            // objZalvovexCurrencyEditorValorVentaMax
            // 
            this.objZalvovexCurrencyEditorValorVentaMax.AutoSize = false;
            this.objZalvovexCurrencyEditorValorVentaMax.Clave = false;
            this.objZalvovexCurrencyEditorValorVentaMax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorVentaMax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorVentaMax.Location = new System.Drawing.Point(542, 58);
            this.objZalvovexCurrencyEditorValorVentaMax.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorVentaMax.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorVentaMax.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorVentaMax.Name = "objZalvovexCurrencyEditorValorVentaMax";
            this.objZalvovexCurrencyEditorValorVentaMax.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorVentaMax.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorVentaMax.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexCurrencyEditorValorVentaMax.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorVentaMax.TabIndex = 38;
            this.objZalvovexCurrencyEditorValorVentaMax.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorValorVentaMin
            // 
            this.objZalvovexCurrencyEditorValorVentaMin.AutoSize = false;
            this.objZalvovexCurrencyEditorValorVentaMin.Clave = false;
            this.objZalvovexCurrencyEditorValorVentaMin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorValorVentaMin.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorValorVentaMin.Location = new System.Drawing.Point(331, 58);
            this.objZalvovexCurrencyEditorValorVentaMin.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorValorVentaMin.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorValorVentaMin.ModificableVisible = true;
            this.objZalvovexCurrencyEditorValorVentaMin.Name = "objZalvovexCurrencyEditorValorVentaMin";
            this.objZalvovexCurrencyEditorValorVentaMin.PromptChar = ' ';
            this.objZalvovexCurrencyEditorValorVentaMin.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorValorVentaMin.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexCurrencyEditorValorVentaMin.SoloLectura = false;
            this.objZalvovexCurrencyEditorValorVentaMin.TabIndex = 37;
            this.objZalvovexCurrencyEditorValorVentaMin.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelValorMax
            // 
            this.objZalvovexLabelValorMax.Clave = false;
            this.objZalvovexLabelValorMax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorMax.Location = new System.Drawing.Point(448, 62);
            this.objZalvovexLabelValorMax.ModificableDiseño = true;
            this.objZalvovexLabelValorMax.ModificableHabilitado = true;
            this.objZalvovexLabelValorMax.ModificableVisible = true;
            this.objZalvovexLabelValorMax.Name = "objZalvovexLabelValorMax";
            this.objZalvovexLabelValorMax.ZalvovexVisible = true;
            this.objZalvovexLabelValorMax.Size = new System.Drawing.Size(96, 16);
            this.objZalvovexLabelValorMax.SoloLectura = false;
            this.objZalvovexLabelValorMax.TabIndex = 36;
            this.objZalvovexLabelValorMax.Text = "Valor Venta Máx.";
            // 
            // objZalvovexLabelValorMin
            // 
            this.objZalvovexLabelValorMin.Clave = false;
            this.objZalvovexLabelValorMin.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelValorMin.Location = new System.Drawing.Point(246, 61);
            this.objZalvovexLabelValorMin.ModificableDiseño = true;
            this.objZalvovexLabelValorMin.ModificableHabilitado = true;
            this.objZalvovexLabelValorMin.ModificableVisible = true;
            this.objZalvovexLabelValorMin.Name = "objZalvovexLabelValorMin";
            this.objZalvovexLabelValorMin.ZalvovexVisible = true;
            this.objZalvovexLabelValorMin.Size = new System.Drawing.Size(104, 16);
            this.objZalvovexLabelValorMin.SoloLectura = false;
            this.objZalvovexLabelValorMin.TabIndex = 35;
            this.objZalvovexLabelValorMin.Text = "Valor Venta Min.";
            // 
            // objZalvovexButtonBuscarPoblacion
            // 
            this.objZalvovexButtonBuscarPoblacion.Clave = false;
            this.objZalvovexButtonBuscarPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPoblacion.Location = new System.Drawing.Point(584, 24);
            this.objZalvovexButtonBuscarPoblacion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPoblacion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPoblacion.ModificableVisible = true;
            this.objZalvovexButtonBuscarPoblacion.Name = "objZalvovexButtonBuscarPoblacion";
            this.objZalvovexButtonBuscarPoblacion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPoblacion.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPoblacion.SoloLectura = false;
            this.objZalvovexButtonBuscarPoblacion.TabIndex = 34;
            this.objZalvovexButtonBuscarPoblacion.Text = "B";
            this.objZalvovexButtonBuscarPoblacion.Click += new System.EventHandler(this.objZalvovexButtonBuscarPoblacion_Click);
            // 
            // objZalvovexLabelPoblacion
            // 
            this.objZalvovexLabelPoblacion.Clave = false;
            this.objZalvovexLabelPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoblacion.Location = new System.Drawing.Point(448, 27);
            this.objZalvovexLabelPoblacion.ModificableDiseño = true;
            this.objZalvovexLabelPoblacion.ModificableHabilitado = true;
            this.objZalvovexLabelPoblacion.ModificableVisible = true;
            this.objZalvovexLabelPoblacion.Name = "objZalvovexLabelPoblacion";
            this.objZalvovexLabelPoblacion.ZalvovexVisible = true;
            this.objZalvovexLabelPoblacion.Size = new System.Drawing.Size(56, 16);
            this.objZalvovexLabelPoblacion.SoloLectura = false;
            this.objZalvovexLabelPoblacion.TabIndex = 32;
            this.objZalvovexLabelPoblacion.Text = "Población";
            // 
            // objZalvovexButtonBuscarZona
            // 
            this.objZalvovexButtonBuscarZona.Clave = false;
            this.objZalvovexButtonBuscarZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarZona.Location = new System.Drawing.Point(720, 24);
            this.objZalvovexButtonBuscarZona.ModificableDiseño = true;
            this.objZalvovexButtonBuscarZona.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarZona.ModificableVisible = true;
            this.objZalvovexButtonBuscarZona.Name = "objZalvovexButtonBuscarZona";
            this.objZalvovexButtonBuscarZona.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarZona.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarZona.SoloLectura = false;
            this.objZalvovexButtonBuscarZona.TabIndex = 31;
            this.objZalvovexButtonBuscarZona.Text = "B";
            this.objZalvovexButtonBuscarZona.Click += new System.EventHandler(this.objZalvovexButtonBuscarZona_Click);
            // 
            // objZalvovexTextEditorZona
            // 
            this.objZalvovexTextEditorZona.AutoSize = false;
            this.objZalvovexTextEditorZona.Clave = false;
            this.objZalvovexTextEditorZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorZona.Location = new System.Drawing.Point(656, 25);
            this.objZalvovexTextEditorZona.MaxLength = 5;
            this.objZalvovexTextEditorZona.ModificableDiseño = true;
            this.objZalvovexTextEditorZona.ModificableHabilitado = true;
            this.objZalvovexTextEditorZona.ModificableVisible = false;
            this.objZalvovexTextEditorZona.Name = "objZalvovexTextEditorZona";
            this.objZalvovexTextEditorZona.ZalvovexVisible = true;
            this.objZalvovexTextEditorZona.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditorZona.SoloLectura = false;
            this.objZalvovexTextEditorZona.TabIndex = 30;
            // 
            // objZalvovexLabelZona
            // 
            this.objZalvovexLabelZona.Clave = false;
            this.objZalvovexLabelZona.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelZona.Location = new System.Drawing.Point(624, 27);
            this.objZalvovexLabelZona.ModificableDiseño = true;
            this.objZalvovexLabelZona.ModificableHabilitado = true;
            this.objZalvovexLabelZona.ModificableVisible = true;
            this.objZalvovexLabelZona.Name = "objZalvovexLabelZona";
            this.objZalvovexLabelZona.ZalvovexVisible = true;
            this.objZalvovexLabelZona.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelZona.SoloLectura = false;
            this.objZalvovexLabelZona.TabIndex = 29;
            this.objZalvovexLabelZona.Text = "Zona";
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(96, 25);
            this.objZalvovexTextEditorCodigoPromocion.MaxLength = 4;
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 5;
            // 
            // objZalvovexComboEditorTipoProyecto
            // 
            this.objZalvovexComboEditorTipoProyecto.Clave = false;
            this.objZalvovexComboEditorTipoProyecto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoProyecto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoProyecto.Location = new System.Drawing.Point(296, 25);
            this.objZalvovexComboEditorTipoProyecto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoProyecto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoProyecto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoProyecto.Name = "objZalvovexComboEditorTipoProyecto";
            this.objZalvovexComboEditorTipoProyecto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoProyecto.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexComboEditorTipoProyecto.SoloLectura = false;
            this.objZalvovexComboEditorTipoProyecto.TabIndex = 4;
            // 
            // objZalvovexComboEditorTipoProducto
            // 
            this.objZalvovexComboEditorTipoProducto.Clave = false;
            this.objZalvovexComboEditorTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoProducto.Location = new System.Drawing.Point(96, 57);
            this.objZalvovexComboEditorTipoProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoProducto.ModificableVisible = false;
            this.objZalvovexComboEditorTipoProducto.Name = "objZalvovexComboEditorTipoProducto";
            this.objZalvovexComboEditorTipoProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoProducto.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoProducto.SoloLectura = false;
            this.objZalvovexComboEditorTipoProducto.TabIndex = 3;
            // 
            // objZalvovexLabelTipoProyecto
            // 
            this.objZalvovexLabelTipoProyecto.Clave = false;
            this.objZalvovexLabelTipoProyecto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoProyecto.Location = new System.Drawing.Point(208, 27);
            this.objZalvovexLabelTipoProyecto.ModificableDiseño = true;
            this.objZalvovexLabelTipoProyecto.ModificableHabilitado = true;
            this.objZalvovexLabelTipoProyecto.ModificableVisible = true;
            this.objZalvovexLabelTipoProyecto.Name = "objZalvovexLabelTipoProyecto";
            this.objZalvovexLabelTipoProyecto.ZalvovexVisible = true;
            this.objZalvovexLabelTipoProyecto.Size = new System.Drawing.Size(88, 16);
            this.objZalvovexLabelTipoProyecto.SoloLectura = false;
            this.objZalvovexLabelTipoProyecto.TabIndex = 2;
            this.objZalvovexLabelTipoProyecto.Text = "Tipo Promoción";
            // 
            // objZalvovexLabelTipoProducto
            // 
            this.objZalvovexLabelTipoProducto.Clave = false;
            this.objZalvovexLabelTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoProducto.Location = new System.Drawing.Point(16, 59);
            this.objZalvovexLabelTipoProducto.ModificableDiseño = true;
            this.objZalvovexLabelTipoProducto.ModificableHabilitado = true;
            this.objZalvovexLabelTipoProducto.ModificableVisible = true;
            this.objZalvovexLabelTipoProducto.Name = "objZalvovexLabelTipoProducto";
            this.objZalvovexLabelTipoProducto.ZalvovexVisible = true;
            this.objZalvovexLabelTipoProducto.Size = new System.Drawing.Size(100, 16);
            this.objZalvovexLabelTipoProducto.SoloLectura = false;
            this.objZalvovexLabelTipoProducto.TabIndex = 1;
            this.objZalvovexLabelTipoProducto.Text = "Tipo Producto";
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(16, 27);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 0;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexTextEditorPostal
            // 
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(504, 25);
            this.objZalvovexTextEditorPostal.MaxLength = 20;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = false;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorPostal.SoloLectura = false;
            this.objZalvovexTextEditorPostal.TabIndex = 18;
            this.objZalvovexTextEditorPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorPostal_Leave);
            // 
            // objZalvovexNumericEditorPostal
            // 
            this.objZalvovexNumericEditorPostal.Clave = false;
            this.objZalvovexNumericEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPostal.Location = new System.Drawing.Point(504, 25);
            this.objZalvovexNumericEditorPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPostal.MaxValue = 1410065407;
            this.objZalvovexNumericEditorPostal.MinValue = 0;
            this.objZalvovexNumericEditorPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditorPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPostal.ModificableVisible = true;
            this.objZalvovexNumericEditorPostal.Name = "objZalvovexNumericEditorPostal";
            this.objZalvovexNumericEditorPostal.Nullable = true;
            this.objZalvovexNumericEditorPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.objZalvovexNumericEditorPostal.PromptChar = ' ';
            this.objZalvovexNumericEditorPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPostal.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexNumericEditorPostal.SoloLectura = false;
            this.objZalvovexNumericEditorPostal.TabIndex = 17;
            this.objZalvovexNumericEditorPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPostal.Value = null;
            this.objZalvovexNumericEditorPostal.Visible = false;
            // 
            // FormDisponibilidades
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(808, 557);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.objZalvovexGroupBoxDisponibilidades);
            this.Name = "FormDisponibilidades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Disponibilidades";
            this.Closed += new System.EventHandler(this.FormDisponibilidades_Closed);
            this.objZalvovexGroupBoxDisponibilidades.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDisponibilidaddes)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorAlquilerMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorAlquilerMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorModalidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorValorVentaMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProyecto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Metodo que se ejecuta en el constructor y realiza las operaciones necesarias para la creación y configuración del grid y la asignación del rol del usuario.
        /// </summary>
        private void InitializeForm()
        {
            // The helper wraps the grid and the shared objDataSet by ref. Row insertion and
            // deletion are then switched off, so the grid only displays the query result.
            objZalvovexGridBaseClass = new ZalvovexGridBaseClass(ref objZalvovexWinGridDisponibilidaddes, ref objDataSet, false,
                        BBDDOrathor.GetConexionPrincipal(),
                        new string[] { "" });
            objZalvovexGridBaseClass.setPermitirBorradoFilas(false);
            objZalvovexGridBaseClass.setPermitirInsercionFilas(false);
            // The key of each column is what the cell handlers look up; ProdCod identifies the
            // product when a row is double-clicked or its image button is pressed, so renaming it
            // breaks both handlers.
            objZalvovexGridBaseClass.InsertarColumnaGrid("PromCod", "Cod. Promoción", 90, 50, 160, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PromTip", "Cod. Tipo", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PromTipDsc", "Tipo Prom.", 100, 70, 250, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCod", "Cod. Producto", 105, 50, 160, 15, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdTip", "Cod. Tipo.", 100, 50, 160, 15, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdTipDsc", "Tipo Prod.", 92, 70, 250, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdPvp", "Precio Venta", 102, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdPvAlq", "Precio Alquiler", 102, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PromCPCod", "Cod.Postal", 100, 50, 160, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("PromCPCodDsc", "Población", 120, 70, 250, 30, false, true, true, "Izquiereda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdZonCod", "Cod.Zona", 100, 50, 160, 4, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdZonDsc", "Zona", 120, 70, 250, 30, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdImagenes", "", 20, 20, 20, 0, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdMCon", "M2 Const.", 100, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCarMSa", "M2 Salón", 100, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCarMTe", "M2 Terraza", 100, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCarNDo", "Nº Dormitorios", 100, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("ProdCarNBa", "Nº Baños", 100, 50, 160, 4, false, true, true, "Derecha", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Propiedad", "Propiedad", 100, 50, 160, 4, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClass.InsertarColumnaGrid("Modalidad", "Modalidad", 100, 50, 160, 4, false, true, true, "Izquierda", 0);
            // The narrow ProdImagenes column only carries a cell button, so filters and summaries
            // are switched off for it.
            objZalvovexGridBaseClass.setBotonEditar("ProdImagenes", Imagenes.GetBotonConstrucciones());
            objZalvovexGridBaseClass.setPermitirFiltros("ProdImagenes", false);
            objZalvovexGridBaseClass.setPermitirSumarios("ProdImagenes", false);
            // The two price columns are formatted as currency.
            objZalvovexGridBaseClass.setMoneda("ProdPvp");
            objZalvovexGridBaseClass.setMoneda("ProdPvAlq");

            // Form id, grid id (taken from the Tag set just below) and role code identify this
            // grid to the helper.
            objZalvovexGridBaseClass.IdFormulario = "0800020";
            objZalvovexWinGridDisponibilidaddes.Tag = "0800020-1";
            objZalvovexGridBaseClass.IdGrid = objZalvovexWinGridDisponibilidaddes.Tag.ToString();
            bool blnEncontrado = false;
            RolOrathor objRol = null;
            // Picks the first of the user's roles that has permission on "0800020"; the loop stops
            // as soon as one is found, leaving objRol on it. Example: roles A (no permission) then
            // B (permission) give IdRol = B's code. With no roles, or none with permission, IdRol
            // is left unset.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !blnEncontrado; i++)
            {
                objRol = roles.getAt(i);
                blnEncontrado = objRol.tienePermisos("0800020");
            }
            if (blnEncontrado)
            {
                objZalvovexGridBaseClass.IdRol = objRol.Codigo;
            }
        }

        /// <summary>
        /// Creates the core once on first use and returns the same instance on every later call.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Metodo que carga los Combo del formulario: tipo de producto, tipo de promoción y modalidad.
        /// </summary>
        private void CargarCombos() 
        {
            // Only the product-type combo reads from the database; the other two are filled
            // without a connection. CrearDataSet treats index 0 of each combo as "no filter".
            Combos.CargarComboProducto(ref objZalvovexComboEditorTipoProducto,BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboTipoProyecto(ref objZalvovexComboEditorTipoProyecto);
            Combos.CargarComboVentaOAlquiler(ref objZalvovexComboEditorModalidad);
        }

        /// <summary>
        /// Metodo que carga las imagenes de los botones de acceso a los formularios de busquedas y los de refrescar.
        /// </summary>
        private void CargarImagenes() 
        {
            // All three search buttons share the same image; the refresh button gets its own.
            objZalvovexButtonBuscarPromocion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarZona.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPoblacion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
        }

        /// <summary>
        /// Metodo encargado de rellenar el Dataset.
        /// </summary>
        private void CrearDataSet()
        {
            // Each filter starts at its empty value ("" or 0). The query receives that value when
            // the control is blank or left on its first combo item.
            BBDD ConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
            String strPromCod = "";
            String strPromTip = "";
            String strPromZonCod = "";
            String strProdTip = "";
            String strPromCPCod = "";
            String strVendedor = "";
            String strModalidad = "";
            long lngCodigoPostal = 0;
            decimal deciValVentMin = 0;
            decimal deciValVentMax = 0;
            decimal deciValAlquilerMin = 0;
            decimal deciValAlquilerMax = 0;
            //
            // codigo de la promocion
            //
            if (!objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals(""))
            {
              strPromCod = objZalvovexTextEditorCodigoPromocion.Text.Trim();
            }
             //
            // tipo del la promocion
            //
            if (objZalvovexComboEditorTipoProyecto.SelectedIndex != 0)
            {
                // The selected item's value is sent, not its display text.
                strPromTip = objZalvovexComboEditorTipoProyecto.Value.ToString().Trim();
            }
            //
            // codigo postal
            //
            if (Convert.ToInt64(objZalvovexNumericEditorPostal.Value) != 0)
            {
                // Convert.ToInt64 of a null Value gives 0. So both the designer's null and the 0
                // set for an empty population mean "no postal filter". The Leave handler's
                // 999999999 is nonzero and is passed on.
                lngCodigoPostal = Convert.ToInt64(objZalvovexNumericEditorPostal.Value);
            }
            //
            // codigo de la zona
            //
            if (!objZalvovexTextEditorZona.Text.Trim().Equals(""))
            {
                strPromZonCod = objZalvovexTextEditorZona.Text.Trim();
            }
            //
            // tipo del producto
            //
            if (objZalvovexComboEditorTipoProducto.SelectedIndex != 0)
            {
                strProdTip = objZalvovexComboEditorTipoProducto.Value.ToString().Trim();
            }
            //
            //precio minimo de venta
            //
            if (Convert.ToDecimal(objZalvovexCurrencyEditorValorVentaMin.Value) != 0)
            {
                // Price bounds follow the same zero rule. A bound left at 0 or null stays 0, and
                // no check is made that the minimum is below the maximum.
                deciValVentMin = Convert.ToDecimal(objZalvovexCurrencyEditorValorVentaMin.Value);
            }
            //
            //precio maximo de venta
            //
            if (Convert.ToDecimal(objZalvovexCurrencyEditorValorVentaMax.Value) != 0)
            {
                deciValVentMax = Convert.ToDecimal(objZalvovexCurrencyEditorValorVentaMax.Value);
            }
            //
            //modalidad
            //
            if (objZalvovexComboEditorModalidad.SelectedIndex != 0)
            {
                // The combo value "VentaOAlquiler" is rewritten to "Venta/Alquiler" before it
                // reaches the query; any other value is sent trimmed.
                if (objZalvovexComboEditorModalidad.Value.ToString().Equals("VentaOAlquiler"))
                {
                    strModalidad = "Venta/Alquiler";
                }
                else
                {
                    strModalidad = objZalvovexComboEditorModalidad.Value.ToString().Trim();
                } 
            }
            //
            //precio minimo de alquiler
            //
            if (Convert.ToDecimal(objZalvovexCurrencyEditorValorAlquilerMin.Value) != 0)
            {
                deciValAlquilerMin = Convert.ToDecimal(objZalvovexCurrencyEditorValorAlquilerMin.Value);
            }
            //
            //precio maximo de alquiler
            //
            if (Convert.ToDecimal(objZalvovexCurrencyEditorValorAlquilerMax.Value) != 0)
            {
                deciValAlquilerMax = Convert.ToDecimal(objZalvovexCurrencyEditorValorAlquilerMax.Value);
            }
            // The logged-in user's name is always sent as the vendor argument.
            strVendedor = Convert.ToString(DatosUserGeneral.Nombre).Trim();
            // Replaces objDataSet with a new set. The grid shows it only after the refresh handler
            // rebuilds the helper and calls RefrescarGrid.
            objDataSet = Promocio.dsDisponibiliadesPromocion(strPromCod,
                                                                                strPromTip,
                                                                                lngCodigoPostal,
                                                                                strPromZonCod,
                                                                                strProdTip,
                                                                                strVendedor,
                                                                                deciValVentMin,
                                                                                deciValVentMax,
                                                                                strModalidad,
                                                                                deciValAlquilerMin,
                                                                                deciValAlquilerMax,
                                                                                ConexionPrincipal);
        }

        /// <summary>
        /// Metodo que llama al formulario de busqueda de las promociones.
        /// </summary>
        private void objZalvovexButtonBuscarPromocion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the promotion search. If the user picks a row, its first column becomes
                // the promotion code; an empty table leaves the field unchanged.
                DataTable objDataTableResultado = Busquedas.Promociones();
                if (objDataTableResultado.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(objDataTableResultado.Rows[0][0]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                // Library exceptions and all others get the same handling: they are logged and
                // then shown with the standard error message, and the form stays open.
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
 
        /// <summary>
        /// Metodo que llama al formulario de busqueda de las poblaciones.
        /// </summary>
        private void objZalvovexButtonBuscarPoblacion_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the postal code search without a prefilled name.
                DataTable objDataTableResultado = Busquedas.CodigosPostales();
                if (objDataTableResultado.Rows.Count > 0)
                {
                    // Column 0 of the picked row fills the visible population text, and column 2
                    // fills the hidden postal editor that CrearDataSet reads.
                    objZalvovexTextEditorPostal.Text = Convert.ToString(objDataTableResultado.Rows[0][0]).Trim();
                    objZalvovexNumericEditorPostal.Text = Convert.ToString(objDataTableResultado.Rows[0][2]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }
  
        /// <summary>
        /// Metodo que llama al formulario de busqueda de las zonas.
        /// </summary>
        private void objZalvovexButtonBuscarZona_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the zone search; column 0 of the first row becomes the zone code, and an
                // empty result changes nothing.
                DataTable objDataTableResultado = Busquedas.Zonas();
                if (objDataTableResultado.Rows.Count > 0)
                {
                    objZalvovexTextEditorZona.Text = Convert.ToString(objDataTableResultado.Rows[0][0]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                // Handled the same way as in the promotion search: logged, then shown.
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Metodo que llama al metodo para generar el dataset y a refrescar el grid.
        /// y pasa por parametro el dataset ya cargado para refrescar el grid.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // The order matters. The query must run first so that InitializeForm, which rebuilds
            // the grid helper around objDataSet, picks up the new set; RefrescarGrid then loads
            // that set into the grid. Each refresh also reloads the user's roles.
            CrearDataSet();
            InitializeForm();
            objZalvovexGridBaseClass.RefrescarGrid(objDataSet);
        }

        /// <summary>
        /// Metodo que se ejecuta al cerrar el form y libera de la memoria las referencias a ese formulario.
        /// </summary>
        private void FormDisponibilidades_Closed(object sender, System.EventArgs e)
        {
            // Releases the reference the module keeps for this form, keyed by the form's Name.
            ORATHOR.Comunicacion.ModuloPromotora.Reservas.liberarReferencia(Name);
        }

        /// <summary>
        /// Metodo que se ejecuta al pulsar sobre una celda con el doble click izquierdo, con el evento controlamos que no se ejecute el click en las celdas de las imagenes.
        /// </summary>
        private void objZalvovexWinGridDisponibilidaddes_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-clicks on the image column are ignored here; that column is handled by
            // ClickCellButton.
            String stringColumnaClave = e.Cell.Column.Key;
            if (!stringColumnaClave.ToUpper().Equals("PRODIMAGENES"))
            {
                //
                //comprobamos que el estado de la reserva del producto sea libre.
                //
                if (Producto.EstadoReserva(Convert.ToString(e.Cell.Row.Cells["ProdCod"].Value), BBDDOrathor.GetConexionPrincipal()))
                {
                    String stringCodElemento;
                    String stringCodVendedor;
                    String stringGrupoActivo;
                    // Looks up the vendor code for the logged-in user and then that vendor's
                    // active group; both are passed to the product form, which opens non-modally
                    // with its two flags false.
                    stringCodVendedor = Vendedor.CodigoVendedor(DatosUserGeneral.Nombre.Trim(), BBDDOrathor.GetConexionPrincipal());
                    stringGrupoActivo = Vendedor.GrupoActivo(stringCodVendedor.Trim(), BBDDOrathor.GetConexionPrincipal());
                    stringCodElemento = Convert.ToString(e.Cell.Row.Cells["ProdCod"].Value);
                    Comunicacion.ModuloPromotora.Ficheros.getFormProductos(false, false, stringCodElemento, stringCodVendedor, stringGrupoActivo).Show();
                }
                else 
                {
                    // Shown whenever EstadoReserva returns false for the row's product.
                    ZalvovexMessageBox.Show("El Producto ya esta reservado");
                }
            }
        }
        /// <summary>
        /// Metodo que se ejecuta al pulsar el boton de la columna de imagenes y muestra los ficheros adjuntos del producto.
        /// </summary>
        private void objZalvovexWinGridDisponibilidaddes_ClickCellButton(object sender, CellEventArgs e)
        {
            String stringColumnaClave = e.Cell.Column.Key;
            // Buttons in any other column do nothing here.
            if (stringColumnaClave.ToUpper().Equals("PRODIMAGENES"))
            {
                // Only image files (the plans) are listed, and the dialog is modal.
                Comunicacion.ModuloPromotora.Ficheros.getFormProductosFicherosAdjuntos(Convert.ToString(e.Cell.Row.Cells["ProdCod"].Value), TipoFichero.Imagen).ShowDialog();
            }
        }

        /// <summary>
        /// Evento que se ejecuta al abandonar el campo de la poblacion y obtiene su codigo postal.
        /// </summary>    
        private void objZalvovexTextEditorPostal_Leave(object sender, System.EventArgs e)
        {
            // Resolves the typed population into the postal code in the hidden editor. The check
            // is an exact match against "", so text of only spaces goes on to the lookups trimmed
            // to an empty string.
            if (!objZalvovexTextEditorPostal.Text.Equals(""))
            {

                if (CPostale.ExistePoblacion(objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    // When the name matches more than one record, the user chooses in a search
                    // filtered by that name. Picking a row replaces the text with the chosen
                    // population and sets its code; an empty result leaves both editors as they
                    // were.
                    if (CPostale.VerificaRegistros(objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()) > 1)
                    {
                        DataTable objDataTableResultado = Busquedas.CodigosPostales(objZalvovexTextEditorPostal.Text.Trim());
                        if (objDataTableResultado.Rows.Count > 0)
                        {
                            objZalvovexTextEditorPostal.Text = Convert.ToString(objDataTableResultado.Rows[0][0]).Trim();
                            objZalvovexNumericEditorPostal.Text = Convert.ToString(objDataTableResultado.Rows[0][2]).Trim();
                        }
                    }
                    else
                    {
                        // A single match takes its code straight from CPostale.CodigoPostal.
                        objZalvovexNumericEditorPostal.Text =Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
                    }
                }
                else
                {
                    // An unknown population sets a nonzero value, so CrearDataSet still sends a
                    // postal filter instead of dropping it.
                    objZalvovexNumericEditorPostal.Value = 999999999;
                }
            }
            else
            {
                // An empty box clears the postal filter by setting 0.
                objZalvovexNumericEditorPostal.Value = 0;
            }
        }

        #region IScreenId Members

        /// <summary>
        /// Appends the screen id to the window caption. The constructor calls it once; a second
        /// call would append it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("08", "0800020");
            Text += screenId;
        }
        #endregion
    }
}
