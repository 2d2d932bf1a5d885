using System;
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra
{
    /// <summary>
    /// Clase de FormNecesidadesCompra
    /// </summary>
    public partial class FormNecesidadesCompra : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {

        #region "Componentes internos de la clase"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridNecesidades;
        private WelriTor.ZalvovexPanel objZalvovexPanelFiltro;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoNecesidades;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoNecesidades;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridNecesidades;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
        private WelriTor.ZalvovexLabel objZalvovexLabelContratado;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
        private WelriTor.ZalvovexLabel objZalvovexLabelAutorizado;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private WelriTor.ZalvovexLabel objZalvovexLabelPropuesto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
        private WelriTor.ZalvovexLabel objZalvovexLabelPedidoPrecio;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
        private WelriTor.ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
        private WelriTor.ZalvovexLabel objZalvovexLabelPendienteAsignar;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPendienteAsignar;
        private System.Windows.Forms.Panel objPanelPeticiones;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPlantilla;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImprimir;
        private WelriTor.ZalvovexButton objZalvovexButtonRegenerarPeticiones;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarPeticiones;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorEnviarEmail;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoPlantilla;
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassNecesidades;
        private System.Data.DataSet objDataSetNecesidades;
        private long iCodigoPlantilla = 0;

        private System.Windows.Forms.Button btnGenerarPDF;
        private bool bBloqueoAfterCellUpdate = false;

        private String empresa;

        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        private VelvoRia.Core.ICore objCore;
        private System.DateTime objDateTimeRegeneracion = new System.DateTime();

        #endregion

        #region "Constructores de la clase"

        public FormNecesidadesCompra()
        {

            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();

            //
            InitializeForm();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700141", VelvoRia.LogicaNegocio.DatosUser.Idioma);

            /*metodo para añadir el numero de pantalla*/
            setScreenId();

            //Recogemos la empresa del login
            empresa = BrariTor.DatosUserGeneral.Empresa;

        }

        #endregion //Fin Constructores

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( bDisposing );
        }

        #endregion //Fin Dispose

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNecesidadesCompra));
            this.objZalvovexComboEditorTipoNecesidades = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoNecesidades = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridNecesidades = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGridNecesidades = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelFiltro = new WelriTor.ZalvovexPanel();
            this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelPedidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelNoPedidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxNoPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelPendienteAsignar = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPendienteAsignar = new WelriTor.ZalvovexUltraPictureBox();
            this.objPanelPeticiones = new System.Windows.Forms.Panel();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImprimir = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexButtonRegenerarPeticiones = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGenerarPeticiones = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorEnviarEmail = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objErrorProviderCodigoPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnGenerarPDF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).BeginInit();
            this.objZalvovexPanelFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
            this.objPanelPeticiones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorTipoNecesidades
            // 
            this.objZalvovexComboEditorTipoNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorTipoNecesidades.Clave = false;
            this.objZalvovexComboEditorTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoNecesidades.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoNecesidades.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.objZalvovexComboEditorTipoNecesidades.Location = new System.Drawing.Point(544, 6);
            this.objZalvovexComboEditorTipoNecesidades.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoNecesidades.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoNecesidades.ModificableVisible = false;
            this.objZalvovexComboEditorTipoNecesidades.Name = "objZalvovexComboEditorTipoNecesidades";
            this.objZalvovexComboEditorTipoNecesidades.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoNecesidades.Size = new System.Drawing.Size(212, 21);
            this.objZalvovexComboEditorTipoNecesidades.SoloLectura = false;
            this.objZalvovexComboEditorTipoNecesidades.TabIndex = 5;
            // 
            // objZalvovexLabelTipoNecesidades
            // 
            this.objZalvovexLabelTipoNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelTipoNecesidades.Clave = false;
            this.objZalvovexLabelTipoNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoNecesidades.Location = new System.Drawing.Point(449, 9);
            this.objZalvovexLabelTipoNecesidades.ModificableDiseño = true;
            this.objZalvovexLabelTipoNecesidades.ModificableHabilitado = true;
            this.objZalvovexLabelTipoNecesidades.ModificableVisible = true;
            this.objZalvovexLabelTipoNecesidades.Name = "objZalvovexLabelTipoNecesidades";
            this.objZalvovexLabelTipoNecesidades.ZalvovexVisible = true;
            this.objZalvovexLabelTipoNecesidades.Size = new System.Drawing.Size(93, 15);
            this.objZalvovexLabelTipoNecesidades.SoloLectura = false;
            this.objZalvovexLabelTipoNecesidades.TabIndex = 4;
            this.objZalvovexLabelTipoNecesidades.Text = "Tipo necesidades";
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(29, 15);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(57, 6);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(144, 6);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(273, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaObras
            // 
            this.objZalvovexButtonBusquedaObras.Clave = false;
            this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
            this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaObras.SoloLectura = false;
            this.objZalvovexButtonBusquedaObras.TabIndex = 2;
            this.objZalvovexButtonBusquedaObras.Text = "B";
            this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
            // 
            // objZalvovexWinGridNecesidades
            // 
            this.objZalvovexWinGridNecesidades.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridNecesidades.Clave = false;
            this.objZalvovexWinGridNecesidades.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridNecesidades.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridNecesidades.Location = new System.Drawing.Point(8, 121);
            this.objZalvovexWinGridNecesidades.ModificableDiseño = true;
            this.objZalvovexWinGridNecesidades.ModificableHabilitado = true;
            this.objZalvovexWinGridNecesidades.ModificableVisible = false;
            this.objZalvovexWinGridNecesidades.Name = "objZalvovexWinGridNecesidades";
            this.objZalvovexWinGridNecesidades.ZalvovexVisible = true;
            this.objZalvovexWinGridNecesidades.Size = new System.Drawing.Size(765, 409);
            this.objZalvovexWinGridNecesidades.SoloLectura = false;
            this.objZalvovexWinGridNecesidades.TabIndex = 3;
            this.objZalvovexWinGridNecesidades.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridNecesidades.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridNecesidades_ClickCellButton);
            this.objZalvovexWinGridNecesidades.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridNecesidades_AfterCellUpdate);
            // 
            // objErrorProviderGridNecesidades
            // 
            this.objErrorProviderGridNecesidades.ContainerControl = this;
            // 
            // objZalvovexPanelFiltro
            // 
            this.objZalvovexPanelFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelFiltro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFiltro.Clave = false;
            this.objZalvovexPanelFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexLabelTipoNecesidades);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexComboEditorTipoNecesidades);
            this.objZalvovexPanelFiltro.Controls.Add(this.objZalvovexButtonBusquedaObras);
            this.objZalvovexPanelFiltro.Location = new System.Drawing.Point(8, 39);
            this.objZalvovexPanelFiltro.ModificableDiseño = true;
            this.objZalvovexPanelFiltro.ModificableHabilitado = true;
            this.objZalvovexPanelFiltro.ModificableVisible = false;
            this.objZalvovexPanelFiltro.Name = "objZalvovexPanelFiltro";
            this.objZalvovexPanelFiltro.ZalvovexVisible = true;
            this.objZalvovexPanelFiltro.Size = new System.Drawing.Size(765, 33);
            this.objZalvovexPanelFiltro.SoloLectura = false;
            this.objZalvovexPanelFiltro.TabIndex = 1;
            // 
            // objErrorProviderCodigoObra
            // 
            this.objErrorProviderCodigoObra.ContainerControl = this;
            // 
            // objZalvovexLabelContratado
            // 
            this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelContratado.Clave = false;
            this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContratado.Location = new System.Drawing.Point(579, 548);
            this.objZalvovexLabelContratado.ModificableDiseño = true;
            this.objZalvovexLabelContratado.ModificableHabilitado = true;
            this.objZalvovexLabelContratado.ModificableVisible = true;
            this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
            this.objZalvovexLabelContratado.ZalvovexVisible = true;
            this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelContratado.SoloLectura = false;
            this.objZalvovexLabelContratado.TabIndex = 17;
            this.objZalvovexLabelContratado.Text = "Contratado";
            // 
            // objZalvovexUltraPictureBoxContratado
            // 
            this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Clave = false;
            this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(537, 548);
            this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
            this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxContratado.TabIndex = 16;
            // 
            // objZalvovexLabelAutorizado
            // 
            this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelAutorizado.Clave = false;
            this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(406, 548);
            this.objZalvovexLabelAutorizado.ModificableDiseño = true;
            this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
            this.objZalvovexLabelAutorizado.ModificableVisible = true;
            this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
            this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
            this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelAutorizado.SoloLectura = false;
            this.objZalvovexLabelAutorizado.TabIndex = 15;
            this.objZalvovexLabelAutorizado.Text = "Autorizado";
            // 
            // objZalvovexUltraPictureBoxAutorizado
            // 
            this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
            this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(364, 548);
            this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
            this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 14;
            // 
            // objZalvovexLabelPropuesto
            // 
            this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPropuesto.Clave = false;
            this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(233, 548);
            this.objZalvovexLabelPropuesto.ModificableDiseño = true;
            this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPropuesto.ModificableVisible = true;
            this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
            this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPropuesto.SoloLectura = false;
            this.objZalvovexLabelPropuesto.TabIndex = 13;
            this.objZalvovexLabelPropuesto.Text = "Propuesto";
            // 
            // objZalvovexUltraPictureBoxPropuesto
            // 
            this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
            this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(191, 548);
            this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
            this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 12;
            // 
            // objZalvovexLabelRecibidoPrecio
            // 
            this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelRecibidoPrecio.Clave = false;
            this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(579, 531);
            this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
            this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
            this.objZalvovexLabelRecibidoPrecio.TabIndex = 11;
            this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
            // 
            // objZalvovexUltraPictureBoxRecibidoPrecio
            // 
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(537, 531);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 10;
            // 
            // objZalvovexLabelPedidoPrecio
            // 
            this.objZalvovexLabelPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPedidoPrecio.Clave = false;
            this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(406, 531);
            this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
            this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelPedidoPrecio.TabIndex = 9;
            this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
            // 
            // objZalvovexUltraPictureBoxPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(364, 531);
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
            this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 8;
            // 
            // objZalvovexLabelNoPedidoPrecio
            // 
            this.objZalvovexLabelNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelNoPedidoPrecio.Clave = false;
            this.objZalvovexLabelNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNoPedidoPrecio.Location = new System.Drawing.Point(233, 531);
            this.objZalvovexLabelNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelNoPedidoPrecio.Name = "objZalvovexLabelNoPedidoPrecio";
            this.objZalvovexLabelNoPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexLabelNoPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelNoPedidoPrecio.TabIndex = 7;
            this.objZalvovexLabelNoPedidoPrecio.Text = "No pedido precio";
            // 
            // objZalvovexUltraPictureBoxNoPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Location = new System.Drawing.Point(191, 531);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Name = "objZalvovexUltraPictureBoxNoPedidoPrecio";
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 6;
            // 
            // objZalvovexLabelPendienteAsignar
            // 
            this.objZalvovexLabelPendienteAsignar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPendienteAsignar.Clave = false;
            this.objZalvovexLabelPendienteAsignar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPendienteAsignar.Location = new System.Drawing.Point(50, 531);
            this.objZalvovexLabelPendienteAsignar.ModificableDiseño = true;
            this.objZalvovexLabelPendienteAsignar.ModificableHabilitado = true;
            this.objZalvovexLabelPendienteAsignar.ModificableVisible = true;
            this.objZalvovexLabelPendienteAsignar.Name = "objZalvovexLabelPendienteAsignar";
            this.objZalvovexLabelPendienteAsignar.ZalvovexVisible = true;
            this.objZalvovexLabelPendienteAsignar.Size = new System.Drawing.Size(101, 14);
            this.objZalvovexLabelPendienteAsignar.SoloLectura = false;
            this.objZalvovexLabelPendienteAsignar.TabIndex = 5;
            this.objZalvovexLabelPendienteAsignar.Text = "Pendiente asignar";
            // 
            // objZalvovexUltraPictureBoxPendienteAsignar
            // 
            this.objZalvovexUltraPictureBoxPendienteAsignar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPendienteAsignar.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Clave = false;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Location = new System.Drawing.Point(8, 531);
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Name = "objZalvovexUltraPictureBoxPendienteAsignar";
            this.objZalvovexUltraPictureBoxPendienteAsignar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxPendienteAsignar.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPendienteAsignar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPendienteAsignar.TabIndex = 4;
            // 
            // objPanelPeticiones
            // 
            this.objPanelPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objPanelPeticiones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelPeticiones.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonBusquedaPlantilla);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorImprimir);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonRegenerarPeticiones);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexButtonGenerarPeticiones);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexCheckEditorEnviarEmail);
            this.objPanelPeticiones.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objPanelPeticiones.Location = new System.Drawing.Point(8, 80);
            this.objPanelPeticiones.Name = "objPanelPeticiones";
            this.objPanelPeticiones.Size = new System.Drawing.Size(765, 33);
            this.objPanelPeticiones.TabIndex = 2;
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(143, 6);
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(182, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 3;
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(46, 15);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexButtonBusquedaPlantilla
            // 
            this.objZalvovexButtonBusquedaPlantilla.Clave = false;
            this.objZalvovexButtonBusquedaPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPlantilla.Location = new System.Drawing.Point(111, 4);
            this.objZalvovexButtonBusquedaPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Name = "objZalvovexButtonBusquedaPlantilla";
            this.objZalvovexButtonBusquedaPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPlantilla.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPlantilla.SoloLectura = false;
            this.objZalvovexButtonBusquedaPlantilla.TabIndex = 2;
            this.objZalvovexButtonBusquedaPlantilla.Text = "B";
            this.objZalvovexButtonBusquedaPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPlantilla_Click);
            // 
            // objZalvovexCheckEditorImprimir
            // 
            this.objZalvovexCheckEditorImprimir.Clave = false;
            this.objZalvovexCheckEditorImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorImprimir.Location = new System.Drawing.Point(331, 9);
            this.objZalvovexCheckEditorImprimir.ModificableDiseño = true;
            this.objZalvovexCheckEditorImprimir.ModificableHabilitado = true;
            this.objZalvovexCheckEditorImprimir.ModificableVisible = true;
            this.objZalvovexCheckEditorImprimir.Name = "objZalvovexCheckEditorImprimir";
            this.objZalvovexCheckEditorImprimir.ZalvovexVisible = true;
            this.objZalvovexCheckEditorImprimir.Size = new System.Drawing.Size(62, 14);
            this.objZalvovexCheckEditorImprimir.SoloLectura = false;
            this.objZalvovexCheckEditorImprimir.TabIndex = 4;
            this.objZalvovexCheckEditorImprimir.Text = "Imprimir";
            // 
            // objZalvovexButtonRegenerarPeticiones
            // 
            this.objZalvovexButtonRegenerarPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRegenerarPeticiones.Clave = false;
            this.objZalvovexButtonRegenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRegenerarPeticiones.Location = new System.Drawing.Point(616, 5);
            this.objZalvovexButtonRegenerarPeticiones.ModificableDiseño = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableHabilitado = true;
            this.objZalvovexButtonRegenerarPeticiones.ModificableVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Name = "objZalvovexButtonRegenerarPeticiones";
            this.objZalvovexButtonRegenerarPeticiones.ZalvovexVisible = true;
            this.objZalvovexButtonRegenerarPeticiones.Size = new System.Drawing.Size(140, 23);
            this.objZalvovexButtonRegenerarPeticiones.SoloLectura = false;
            this.objZalvovexButtonRegenerarPeticiones.TabIndex = 7;
            this.objZalvovexButtonRegenerarPeticiones.Text = "Regenerar peticiones";
            this.objZalvovexButtonRegenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonRegenerarPeticiones_Click);
            // 
            // objZalvovexButtonGenerarPeticiones
            // 
            this.objZalvovexButtonGenerarPeticiones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonGenerarPeticiones.Clave = false;
            this.objZalvovexButtonGenerarPeticiones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarPeticiones.Location = new System.Drawing.Point(483, 5);
            this.objZalvovexButtonGenerarPeticiones.ModificableDiseño = true;
            this.objZalvovexButtonGenerarPeticiones.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarPeticiones.ModificableVisible = true;
            this.objZalvovexButtonGenerarPeticiones.Name = "objZalvovexButtonGenerarPeticiones";
            this.objZalvovexButtonGenerarPeticiones.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarPeticiones.Size = new System.Drawing.Size(130, 23);
            this.objZalvovexButtonGenerarPeticiones.SoloLectura = false;
            this.objZalvovexButtonGenerarPeticiones.TabIndex = 6;
            this.objZalvovexButtonGenerarPeticiones.Text = "Generar peticiones";
            this.objZalvovexButtonGenerarPeticiones.Click += new System.EventHandler(this.objZalvovexButtonGenerarPeticiones_Click);
            // 
            // objZalvovexCheckEditorEnviarEmail
            // 
            this.objZalvovexCheckEditorEnviarEmail.Clave = false;
            this.objZalvovexCheckEditorEnviarEmail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorEnviarEmail.Enabled = false;
            this.objZalvovexCheckEditorEnviarEmail.Location = new System.Drawing.Point(396, 9);
            this.objZalvovexCheckEditorEnviarEmail.ModificableDiseño = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableHabilitado = true;
            this.objZalvovexCheckEditorEnviarEmail.ModificableVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Name = "objZalvovexCheckEditorEnviarEmail";
            this.objZalvovexCheckEditorEnviarEmail.ZalvovexVisible = true;
            this.objZalvovexCheckEditorEnviarEmail.Size = new System.Drawing.Size(87, 14);
            this.objZalvovexCheckEditorEnviarEmail.SoloLectura = false;
            this.objZalvovexCheckEditorEnviarEmail.TabIndex = 5;
            this.objZalvovexCheckEditorEnviarEmail.Text = "Enviar e-mail";
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(57, 6);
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
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(681, 10);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 0;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objErrorProviderCodigoPlantilla
            // 
            this.objErrorProviderCodigoPlantilla.ContainerControl = this;
            // 
            // btnGenerarPDF
            // 
            this.btnGenerarPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerarPDF.Enabled = false;
            this.btnGenerarPDF.Location = new System.Drawing.Point(578, 10);
            this.btnGenerarPDF.Name = "btnGenerarPDF";
            this.btnGenerarPDF.Size = new System.Drawing.Size(97, 23);
            this.btnGenerarPDF.TabIndex = 18;
            this.btnGenerarPDF.Text = "Generar PDF";
            this.btnGenerarPDF.Visible = false;
            this.btnGenerarPDF.Click += new System.EventHandler(this.btnGenerarPDF_Click);
            // 
            // FormNecesidadesCompra
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.btnGenerarPDF);
            this.Controls.Add(this.objPanelPeticiones);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexLabelPendienteAsignar);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPendienteAsignar);
            this.Controls.Add(this.objZalvovexLabelContratado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
            this.Controls.Add(this.objZalvovexLabelAutorizado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
            this.Controls.Add(this.objZalvovexLabelPropuesto);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
            this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
            this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
            this.Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexPanelFiltro);
            this.Controls.Add(this.objZalvovexWinGridNecesidades);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormNecesidadesCompra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Necesidades de compra";
            this.Closed += new System.EventHandler(this.FormNecesidadesCompra_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoNecesidades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNecesidades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridNecesidades)).EndInit();
            this.objZalvovexPanelFiltro.ResumeLayout(false);
            this.objZalvovexPanelFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
            this.objPanelPeticiones.ResumeLayout(false);
            this.objPanelPeticiones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPlantilla)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Inicialización del formulario

        private void InitializeForm()
        {
            try
            {
                Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                this.objErrorProviderGridNecesidades.SetIconAlignment(this.objZalvovexWinGridNecesidades, System.Windows.Forms.ErrorIconAlignment.TopRight);
                this.objErrorProviderGridNecesidades.SetIconPadding(this.objZalvovexWinGridNecesidades, 2);
                this.objErrorProviderCodigoObra.SetIconAlignment(this.objZalvovexTextEditorCodigoObra, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
                this.objErrorProviderCodigoObra.SetIconPadding(this.objZalvovexTextEditorCodigoObra, 2);
                this.objErrorProviderCodigoPlantilla.SetIconAlignment(this.objZalvovexNumericEditorCodigoPlantilla, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
                this.objErrorProviderCodigoPlantilla.SetIconPadding(this.objZalvovexNumericEditorCodigoPlantilla, 2);
                this.objZalvovexCheckEditorImprimir.Checked = true;
                VelvoRia.LogicaNegocio.Combos.CargarComboEstadosArticulo(this.objZalvovexComboEditorTipoNecesidades);
                this.objZalvovexComboEditorTipoNecesidades.SelectedIndex = 0;
                this.objZalvovexTextEditorDescripcionObra.Enabled = false;
                this.objZalvovexTextEditorDescripcionPlantilla.Enabled = false;
                this.objZalvovexButtonGenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();
                this.objZalvovexButtonRegenerarPeticiones.Appearance.Image = IxraRex.Imagenes.GetImagenMailImprimir();

                this.objZalvovexUltraPictureBoxPendienteAsignar.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PendienteAsignar);
                this.objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.NoPedidoPrecio);
                this.objZalvovexUltraPictureBoxPedidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio);
                this.objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio);
                this.objZalvovexUltraPictureBoxPropuesto.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Propuesto);
                this.objZalvovexUltraPictureBoxAutorizado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Autorizado);
                this.objZalvovexUltraPictureBoxContratado.Appearance = VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Contratado);

                this.objDataSetNecesidades = new System.Data.DataSet();
                this.objDataSetNecesidades.Tables.Add(VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPendientesAsignar(null, conexion));
                this.objZalvovexGridClassNecesidades = new Zalvovex.Interfaces.ZalvovexGridClass(ref this.objZalvovexWinGridNecesidades, ref this.objDataSetNecesidades, false, conexion, this.objDataSetNecesidades.Tables[0].TableName);

                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("EstadoArticulo", "Estado del artículo", 120, 60, 240, 20, false, true, false, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("CodigoUnitario", "C. Unitario", 100, 50, 200, 15, false, true, true, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionUnitario", "Descripción unitario", 170, 85, 340, 255, false, true, true, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("TipoUnitario", "Tipo", 36, 18, 72, 3, false, true, true, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("Unidades", "Unidades", 91, 45, 180, 16, false, true, true, "Derecha", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("ANArtCod", "C. artículo", 100, 50, 200, 15, false, false, true, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("DescripcionArticulo", "Descripción artículo", 170, 85, 340, 255, false, true, true, "Izquierda", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonProveedores", "", 20, 20, 20, 0, false, true, true, "Derecha", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("BotonCompras", "", 20, 20, 20, 0, false, true, true, "Derecha", 0);
                this.objZalvovexGridClassNecesidades.InsertarColumnaGrid("CheckGenerarPeticion", "", 20, 20, 20, 0, false, false, true, "Derecha", 0);
                
                this.objZalvovexGridClassNecesidades.setColumnaExterna("BotonProveedores",true, 7);
                this.objZalvovexGridClassNecesidades.setColumnaExterna("BotonCompras",true , 8);
                
                this.objZalvovexGridClassNecesidades.setBotonEditar("BotonProveedores",IxraRex.Imagenes.GetBotonClientes());
                this.objZalvovexGridClassNecesidades.setBotonEditar("BotonCompras", IxraRex.Imagenes.GetBotonTiposOfertas());
                this.objZalvovexGridClassNecesidades.setBotonEditar("ANArtCod", IxraRex.Imagenes.GetBotonBuscarConcreto());

                this.objZalvovexGridClassNecesidades.setDecimal("Unidades");
                this.objZalvovexGridClassNecesidades.SetCheck("CheckGenerarPeticion");

                this.objZalvovexGridClassNecesidades.setPermitirFiltros("BotonProveedores", false);
                this.objZalvovexGridClassNecesidades.setPermitirFiltros("BotonCompras", false);
                this.objZalvovexGridClassNecesidades.setPermitirFiltros("CheckGenerarPeticion", false);
                this.objZalvovexGridClassNecesidades.setPermitirSumarios("BotonProveedores", false);
                this.objZalvovexGridClassNecesidades.setPermitirSumarios("BotonCompras", false);
                this.objZalvovexGridClassNecesidades.setPermitirSumarios("CheckGenerarPeticion", false);
                this.objZalvovexGridClassNecesidades.IdFormulario = "0700141";
                this.objZalvovexWinGridNecesidades.Tag = "0700141-1";
                this.objZalvovexGridClassNecesidades.IdGrid = this.objZalvovexWinGridNecesidades.Tag.ToString();
                bool dataRowFound = false;
                VelvoRia.Core.Seguridad.RolOrathor rol = null;
                roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                for (int i = 0; i < roles.getSize() && !dataRowFound; i++)
                {
                    rol = roles.getAt(i);
                    dataRowFound = rol.tienePermisos("0700141");
                }
                if (dataRowFound)
                {
                    this.objZalvovexGridClassNecesidades.IdRol = rol.Codigo;
                }
                this.objZalvovexGridClassNecesidades.setPermitirBorradoFilas(false);
                this.objZalvovexGridClassNecesidades.RefrescarGrid();
            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }
        #region Funciones privadas

        private bool ComprobacionesErrorProvider()
        {
            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            bool bComprobacion = true;

            if (this.iCodigoPlantilla == 0)
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla para poder generar o regenerar peticiones");
                bComprobacion = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Existe(this.iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, conexion))
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " + VelvoRia.LogicaNegocio.Enumerados.ToString(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos));
                bComprobacion = false;
            }
            else
            {
                this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
            }

            if (this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "Debe seleccionar un código de obra para poder generar o regenerar peticiones");
                bComprobacion = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(this.objZalvovexTextEditorCodigoObra.Text.Trim(), conexion))
            {
                this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "No existe ese código de obra");
                bComprobacion = false;
            }
            else
            {
                this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
            }

            return bComprobacion;
        }

        #endregion

        #endregion

        #region Eventos de controles Windows

        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            this.RefrescarGrid();
        }

        private void RefrescarGrid()
        {
            try
            {
                this.BloquearAfterCellUpdate();

                Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                System.Data.DataTable dtResultado = new System.Data.DataTable();

                if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PendienteAsignar))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPendientesAsignar(this.objZalvovexTextEditorCodigoObra.Text.Trim(), conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.NoPedidoPrecio))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosNoPedidoPrecio(this.objZalvovexTextEditorCodigoObra.Text.Trim(), string.Empty, conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPedidoPrecio(this.objZalvovexTextEditorCodigoObra.Text.Trim(), string.Empty, conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosRecibidoPrecio(this.objZalvovexTextEditorCodigoObra.Text.Trim(), string.Empty, conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Propuesto))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosPropuestos(this.objZalvovexTextEditorCodigoObra.Text.Trim(), string.Empty, conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Autorizado))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosAutorizados(this.objZalvovexTextEditorCodigoObra.Text.Trim(), string.Empty, conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == VelvoRia.LogicaNegocio.Enumerados.ToInt(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Contratado))
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosContratados(this.objZalvovexTextEditorCodigoObra.Text.Trim(), conexion);
                }
                else if (this.objZalvovexComboEditorTipoNecesidades.SelectedIndex == 7)
                {
                    dtResultado = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.NecesidadesDeUnitariosTodas(this.objZalvovexTextEditorCodigoObra.Text.Trim(), conexion);
                }

                this.objDataSetNecesidades = new System.Data.DataSet();
                this.objDataSetNecesidades.Tables.Add(dtResultado);
                this.objZalvovexGridClassNecesidades.RefrescarGrid(this.objDataSetNecesidades);
                string sEstadoArticulo;
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow fila in this.objZalvovexWinGridNecesidades.Rows)
                {
                    sEstadoArticulo = System.Convert.ToString(fila.Cells["EstadoArticulo"].Value);

                    if (sEstadoArticulo.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PendienteAsignar.ToString()))
                    {
                        fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        fila.Cells["CheckGenerarPeticion"].Value = 0;
                        fila.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                    else if (sEstadoArticulo.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Autorizado.ToString()) ||
                        sEstadoArticulo.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Contratado.ToString()))
                    {
                        fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        fila.Cells["CheckGenerarPeticion"].Value = 0;
                        fila.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    }
                    else
                    {
                        if (VelvoRia.SQLOrathor.Tablas.G7ProCon.ExisteProveedorSinPedirPrecio(this.objZalvovexTextEditorCodigoObra.Text.Trim(), empresa, System.Convert.ToString(fila.Cells["ANArtCod"].Value), conexion))
                        {
                            if (sEstadoArticulo.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.NoPedidoPrecio.ToString()))
                            {
                                fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                            }
                            else
                            {
                                fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            }
                            fila.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                            fila.Cells["CheckGenerarPeticion"].Value = 1;
                        }
                        else
                        {
                            if (sEstadoArticulo.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.NoPedidoPrecio.ToString()))
                            {
                                fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                            }
                            else
                            {
                                fila.Cells["ANArtCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                            }
                            fila.Cells["CheckGenerarPeticion"].Value = 0;
                            fila.Cells["CheckGenerarPeticion"].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                        }
                    }
                    
                    this.objZalvovexGridClassNecesidades.setAparienciaCeldasFila(fila, VelvoRia.LogicaNegocio.Apariencias.GetApariencia(VelvoRia.LogicaNegocio.Enumerados.ToEstadoArticulo(sEstadoArticulo)));
                }
            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
            finally
            {
                this.DesbloquearAfterCellUpdate();
            }
        }

        /// <summary>
        /// On click del botón de generar peticiones de los artículos seleccionados
        /// </summary>
        private void objZalvovexButtonGenerarPeticiones_Click(object sender, System.EventArgs e)
        {
            if (this.ComprobacionesErrorProvider())
            {
                System.DateTime dtPeticion = System.DateTime.Now;
                long iContadorDocumentos = 0;
                string sCodigoObra = this.objZalvovexTextEditorCodigoObra.Text.Trim();
                System.Collections.ArrayList arrProveedoresMarcados = new System.Collections.ArrayList();
                System.Collections.ArrayList arrProveedoresPorArticulo = new System.Collections.ArrayList();
                System.Collections.ArrayList arrArticulosMarcados = new System.Collections.ArrayList();
                System.Data.DataTable dtArticulosProveedor = new System.Data.DataTable("Articulos");
                dtArticulosProveedor.Columns.Add("Codigo", System.Type.GetType("System.String"));
                dtArticulosProveedor.Columns.Add("Descripcion", System.Type.GetType("System.String"));
                dtArticulosProveedor.Columns.Add("Unidades", System.Type.GetType("System.Decimal"));
                dtArticulosProveedor.Columns.Add("PreObservaciones", System.Type.GetType("System.String"));
                System.Data.DataRow fila;

                Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                try
                {
                    conexion.beginTransaction();
                    foreach (System.Data.DataRow filaValida in this.objDataSetNecesidades.Tables[0].Rows)
                    {
                        if (System.Convert.ToInt64(filaValida["CheckGenerarPeticion"]) == 1)
                        {
                            arrArticulosMarcados.Add(System.Convert.ToString(filaValida["ANArtCod"]));
                            arrProveedoresPorArticulo = VelvoRia.SQLOrathor.Tablas.G7ProCon.ProveedoresSinPedirPrecio(sCodigoObra, this.empresa, System.Convert.ToString(filaValida["ANArtCod"]), conexion);
                            foreach (long codigoProveedor in arrProveedoresPorArticulo)
                            {
                                if (!arrProveedoresMarcados.Contains(codigoProveedor))
                                {
                                    arrProveedoresMarcados.Add(codigoProveedor);
                                }
                            }
                        }
                    }
                    if (arrProveedoresMarcados.Count == 0)
                    {
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No ha marcado ninguna fila.", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Mensaje);
                        conexion.commitTransaction();
                    }
                    else
                    {
                        foreach (long codigoProveedor in arrProveedoresMarcados)
                        {
                            dtArticulosProveedor.Clear();
                            foreach (string articulo in arrArticulosMarcados)
                            {
                                if (VelvoRia.SQLOrathor.Tablas.G7ProCon.Existe(sCodigoObra, codigoProveedor, this.empresa, articulo, conexion) &&
                                    VelvoRia.SQLOrathor.Tablas.G7ProCon.IsNoPedidoPrecio(sCodigoObra, codigoProveedor, this.empresa, articulo, conexion))
                                {
                                    VelvoRia.SQLOrathor.Tablas.G7ProCon.UpdateFechaPeticion(sCodigoObra, codigoProveedor, this.empresa, articulo, System.DateTime.Now, conexion);

                                    fila = dtArticulosProveedor.NewRow();
                                    fila["Codigo"] = articulo;
                                    fila["Descripcion"] = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(articulo, conexion);
                                    fila["Unidades"] = VelvoRia.SQLOrathor.Tablas.G7ProCon.Unidades(sCodigoObra, codigoProveedor, this.empresa, articulo, conexion);
                                    fila["PreObservaciones"] = VelvoRia.SQLOrathor.Tablas.G7ProCon.PreObservaciones(sCodigoObra, codigoProveedor, this.empresa, articulo, conexion);
                                    dtArticulosProveedor.Rows.Add(fila);
                                }
                            }

                            string sPathFicheroAdjunto = this.GenerarDocumento(++iContadorDocumentos, sCodigoObra, codigoProveedor, dtPeticion, dtArticulosProveedor, conexion);

                            if (this.objZalvovexCheckEditorEnviarEmail.Checked)
                            {
                                //Comprobar que existe el email (en caso de no existir el
                                //proveedor, saldria una excepcion)
                                try
                                {
                                    this.EnviarDocumento(codigoProveedor, sPathFicheroAdjunto, conexion);
                                }
                                catch (GarlaVan.BrariTorException excep)
                                {
                                    if (((GarlaVan.ZalvovexException)excep).GetCodigo() == 24)
                                    {
                                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " +
                                        VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(codigoProveedor, conexion)),
                                         Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                                         Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                                    }
                                    else
                                    {
                                        throw excep;
                                    }
                                }
                            }
                        }

                        conexion.commitTransaction();
                        this.RefrescarGrid();
                    }
                }
                catch (System.Exception ex)
                {
                    conexion.rollbackTransaction();
                    Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Genera el fichero del documento de peticion de precios con forma
        /// de correo electronico
        /// </summary>
        String GenerarDocumento(long iContadorDocumentos,
                                    string sCodigoObra, long iCodigoProveedor,
                                    System.DateTime objDateTimePeticion,
                                    System.Data.DataTable objDataTableArticulos,
                                    Zalvovex.BasesDatos.BBDD objBBDD)
        {
            BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneradorDocumentos = 
                new BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(this.iCodigoPlantilla, 
                objBBDD, "Petición de precio de artículos" + System.Convert.ToString(iContadorDocumentos));

            VelvoRia.LogicaNegocio.PlantillaRTF objPlantillaRTF =
                new VelvoRia.LogicaNegocio.PlantillaRTF(objGeneradorDocumentos);

            objPlantillaRTF.PeticionPrecioArticulos(sCodigoObra, iCodigoProveedor,
                objDateTimePeticion, objDataTableArticulos,
                this.objZalvovexCheckEditorImprimir.Checked);

            //El envio de email se hara en otro metodo porque independientemente del
            //exito o no de la generacion del documento puede intentar enviar el email
            return objGeneradorDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
        }

        /// <summary>
        /// Envia en un correo electronico un fichero al proveedor
        /// </summary>
        void EnviarDocumento(long iCodigoProveedor,
            String sPathFicheroAdjunto,
            Zalvovex.BasesDatos.BBDD objTransaccion)
        {
            System.Collections.ArrayList arrayListDispositivoAContecedor =
                new System.Collections.ArrayList();
            arrayListDispositivoAContecedor.Add(sPathFicheroAdjunto);
            string cuerpoMensaje = "Apreciados Srs.:" + "\n\n" +
                "Rogamos nos envíen, con la mayor celeridad posible, los precios solicitados en el documento que se adjunta." + "\n\n" +
                "Reciban un afectuoso saludo." + "\n\n" +
                VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objTransaccion);

            try
            {
                BrariTor.Email.EnviarCorreo(VelvoRia.SQLOrathor.Tablas.UserSG.MailDireccion(objTransaccion),
                    VelvoRia.SQLOrathor.Tablas.RePro.Email(iCodigoProveedor, objTransaccion),
                    "Petición de precios",
                    cuerpoMensaje,
                    VelvoRia.SQLOrathor.Tablas.UserSG.MailServidorSMTP(objTransaccion),
                    VelvoRia.SQLOrathor.Tablas.UserSG.MailLogin(objTransaccion),
                    VelvoRia.SQLOrathor.Tablas.UserSG.MailPassword(objTransaccion),
                    arrayListDispositivoAContecedor);
            }
            catch (GarlaVan.BrariTorException excep)
            {
                if (((GarlaVan.ZalvovexException)excep).GetCodigo() == 24)
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo enviar el email al siguiente proveedor: " +
                    VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(iCodigoProveedor, objTransaccion)),
                     Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Aceptar,
                     Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Advertencia);
                }
                else
                {
                    throw excep;
                }
            }
        }

        /// <summary>
        /// On click del botón de regenerar peticiones
        /// </summary>
        private void objZalvovexButtonRegenerarPeticiones_Click(object sender, System.EventArgs e)
        {
            if (this.ComprobacionesErrorProvider())
            {
                try
                {
                    this.objDateTimeRegeneracion = new System.DateTime();
                    //Form de petición de fecha de pedido
                    ORATHOR.Comunicacion.Global.GetFormPeticionFecha(this.Name).ShowDialog();
                    if (!ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal().IsNulo(this.objDateTimeRegeneracion, System.Type.GetType("System.DateTime")))
                    {
                        ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormRegenerarPeticionesArticulos(
                            this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.objDateTimeRegeneracion, iCodigoPlantilla, 
                            this.objZalvovexCheckEditorImprimir.Checked, this.objZalvovexCheckEditorEnviarEmail.Checked).ShowDialog();
                    }
                }
                catch (GarlaVan.BrariTorException zalvovexEx)
                {
                    Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                    frm.ShowDialog();
                }
                catch (System.Exception ex)
                {
                    Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// On click del botón de selección de la plantilla
        /// </summary>
        private void objZalvovexButtonBusquedaPlantilla_Click(object sender, System.EventArgs e)
        {
            //POR DEFECTO LA PANTALLA OPTIMIZADA SARA LA QUE HABITUALMENTE SE LLAMA
            //ES LA QUE SIEMPRE SE LLAMARA EN EL ENTORNO DE NO DESARROLLO
            //EL VALOR ESTA EN el FICHERO DE CONFIGURACION
            if(VelvoRia.Config.Configuration.DevelopmentMode)
            {
                ORATHOR.ModuloComunes.Configuraciones.SeleccionPlantillaBoundForm objSeleccionPlantillaBoundForm = 
                    ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, this.Name);
                objSeleccionPlantillaBoundForm.ShowDialog(this);
            }
            else
            {
                ORATHOR.ModuloComunes.Configuraciones.FormSeleccionPlantilla objFormSeleccionPlantilla = 
                    ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, this.Name);
                objFormSeleccionPlantilla.ShowDialog(this);
            }
                this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(this.iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Lost focus del código de la plantilla
        /// </summary>
        private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
        {
            if (this.objZalvovexNumericEditorCodigoPlantilla.Value != System.DBNull.Value)
            {
                this.iCodigoPlantilla = Convert.ToInt64(this.objZalvovexNumericEditorCodigoPlantilla.Value);
                this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(this.iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }

        private void objZalvovexButtonBusquedaObras_Click(object sender, System.EventArgs e)
        {

            try
            {

                System.Data.DataTable dtDatos = Busquedas.ObrasEnEjecucion(this.empresa);

                if (dtDatos.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtDatos.Rows[0][0]);
                    this.objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtDatos.Rows[0][1]);
                }

            }

            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }

            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
        {
            try
            {

                if (!this.objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
                {
                    this.objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(this.objZalvovexTextEditorCodigoObra.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }

            }

            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }

            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }


        private void objZalvovexWinGridNecesidades_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                String sArticulo;

                //Click en el botón de proveedores
                if (e.Cell.Column.Key.ToUpper().Equals("BOTONPROVEEDORES"))
                {
                    sArticulo = Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value).Trim();

                    if (sArticulo == "")
                    {
                        System.Windows.Forms.DialogResult Resultado;
                        Resultado = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No ha asociado un artículo al unitario.\n" +
                            "¿Desea que se cree y se asigne automáticamente?\n" +
                            "(se creará, si es que no existe ya, un artículo con el mismo código y descripción que el unitario)",
                            "Pregunta:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.SiNo,
                            Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Pregunta);

                        if (Resultado == System.Windows.Forms.DialogResult.Yes)
                        {
                            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

                            try
                            {
                                string sCodigoUnitario = Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value);
                                string sDescripcionUnitario = Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionUnitario"].Value);
                                conexion.beginTransaction();
                                if (!(VelvoRia.SQLOrathor.Tablas.GArticul.Existe(sCodigoUnitario, this.empresa, conexion)))
                                {
                                    VelvoRia.SQLOrathor.Tablas.GArticul.Insert(this.empresa,
                                        sCodigoUnitario,
                                        sDescripcionUnitario,
                                        0,//Costes
                                        0,//Precio1
                                        0,//Precio2
                                        0,//Precio3
                                        0,//PCompra1
                                        0,//PCompra2
                                        0,//PCompra3
                                        0,//Impuesto
                                        VelvoRia.SQLOrathor.Tablas.GArticul.TipoIva(conexion),//TipoIva
                                        "N",//BoNoArt
                                        "U",//TipoUso
                                        null,//ArMCod
                                        0,//TipoPago
                                        VelvoRia.SQLOrathor.Tablas.GArticul.CuentaVentas(conexion),//CodCuaVen
                                        VelvoRia.SQLOrathor.Tablas.GArticul.CuentaCompras(conexion),//CodCuaCom
                                        0,//Iva1
                                        0,//Iva2
                                        null,//RegFisca
                                        null,//ANArtCod
                                        null,//CodCuaSER
                                        conexion);
                                }

                                VelvoRia.SQLOrathor.Tablas.AcopNece.UpdateArticuloAsociado(objZalvovexTextEditorCodigoObra.Text.Trim(),
                                    sCodigoUnitario, this.empresa, sCodigoUnitario, conexion);

                                conexion.commitTransaction();

                                this.BloquearAfterCellUpdate();
                                this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value = sCodigoUnitario;
                                this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = sDescripcionUnitario;
                                this.DesbloquearAfterCellUpdate();

                                using (FormProveedoresArticulo objFormProveedoresArticulo = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormProveedoresArticulo(this.empresa, this.objZalvovexTextEditorCodigoObra.Text.Trim(), sCodigoUnitario, sCodigoUnitario,
                                Convert.ToDecimal(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["Unidades"].Value)))
                                {
                                    objFormProveedoresArticulo.ShowDialog();
                                    this.RefrescarGrid();
                                }

                            }
                            catch (Exception exc)
                            {
                                conexion.rollbackTransaction();
                                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(exc);
                                frm.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        using (FormProveedoresArticulo objFormProveedoresArticulo = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormProveedoresArticulo(this.empresa, this.objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value),
                            Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value),
                            Convert.ToDecimal(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["Unidades"].Value)))
                        {
                            objFormProveedoresArticulo.ShowDialog();
                            this.RefrescarGrid();
                        }
                    }
                }
                //Click en el botón de compras
                else if (e.Cell.Column.Key.ToUpper().Equals("BOTONCOMPRAS"))
                {

                    sArticulo = Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value).Trim();

                    if (sArticulo == "")
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "Debe asociar un artículo al unitario para poder ver la pantalla de compras por artículo");
                    }
                    else
                    {
                        ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormComprasArticulo(this.objZalvovexTextEditorCodigoObra.Text.Trim(),
                            Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value),
                            Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value)).ShowDialog();
                    }

                }
                //Click en la celda del artículo provisional
                else if (e.Cell.Column.Key.ToUpper().Equals("ANARTCOD"))
                {
                    if (this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.PedidoPrecio.ToString()))
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "No puede asociar un nuevo artículo al unitario una vez que ya se ha pedido precio a algún proveedor");
                    }
                    else if (this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.RecibidoPrecio.ToString()))
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "No puede asociar un nuevo artículo al unitario una vez que ya se ha recibido precio de algún proveedor");
                    }
                    else if (this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Propuesto.ToString()))
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "No puede asociar un nuevo artículo al unitario una vez que ya se ha propuesto para su contratación");
                    }
                    else if (this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Autorizado.ToString()))
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "No puede asociar un nuevo artículo al unitario una vez que ya se ha autorizado para su contratación");
                    }
                    else if (this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["EstadoArticulo"].Value.Equals(VelvoRia.LogicaNegocio.Enumerados.EstadoArticulo.Contratado.ToString()))
                    {
                        this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "No puede asociar un nuevo artículo al unitario una vez que ya se ha hecho un contrato con algún proveedor");
                    }
                    else
                    {
                        System.Data.DataTable dtArticulo = Busquedas.ArticulosNoAsignadosEnAcopNece(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.empresa);

                        if (dtArticulo.Rows.Count > 0)
                        {
                            this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value = Convert.ToString(dtArticulo.Rows[0][0]).Trim();
                        }
                    }
                }

            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Evento que controla el cambio del código de artículo
        /// </summary>
        private void objZalvovexWinGridNecesidades_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            try
            {
                if (!this.bBloqueoAfterCellUpdate)
                {
                    this.BloquearAfterCellUpdate();

                    if (e.Cell.Column.Key.ToUpper().Equals("ANARTCOD"))
                    {
                        Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                        String sCodigoArticulo = Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["ANArtCod"].Value);

                        if ((!sCodigoArticulo.Equals("")) &&
                            (!VelvoRia.SQLOrathor.Tablas.GArticul.Existe(sCodigoArticulo, this.empresa, conexion)))
                        {
                            this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = "";
                            this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "El código de artículo introducido no existe en la base de datos");
                        }
                        else if ((!sCodigoArticulo.Equals("")) &&
                            (!VelvoRia.SQLOrathor.Tablas.AcopNece.IsPendienteDeAsignar(this.objZalvovexTextEditorCodigoObra.Text.Trim(), this.empresa, sCodigoArticulo, conexion)))
                        {
                            this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = "";
                            this.objErrorProviderGridNecesidades.SetError(this.objZalvovexWinGridNecesidades, "El código de artículo introducido ya esta asignado a otro unitario de esta misma obra");
                        }
                        else
                        {
                            conexion.beginTransaction();
                            try
                            {
                                this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["DescripcionArticulo"].Value = VelvoRia.SQLOrathor.Tablas.GArticul.DescripcionArticulo(sCodigoArticulo, conexion);
                                if ((sCodigoArticulo.Equals("")))
                                {
                                    VelvoRia.SQLOrathor.Tablas.AcopNece.UpdateArticuloAsociado(this.objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value), " ", " ", conexion);
                                }
                                else
                                {
                                    VelvoRia.SQLOrathor.Tablas.AcopNece.UpdateArticuloAsociado(this.objZalvovexTextEditorCodigoObra.Text.Trim(), Convert.ToString(this.objZalvovexWinGridNecesidades.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value), this.empresa, sCodigoArticulo, conexion);
                                }
                                conexion.commitTransaction();
                            }
                            catch (Exception exc)
                            {
                                conexion.rollbackTransaction();
                                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(exc);
                                frm.ShowDialog();
                            }
                        }

                    }

                    this.DesbloquearAfterCellUpdate();
                }
            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Funcion que bloquea el evento de AfterCellUpdate
        /// </summary>
        private void BloquearAfterCellUpdate()
        {
            this.bBloqueoAfterCellUpdate = true;
        }

        /// <summary>
        /// Funcion que desbloquea el evento de AfterCellUpdate
        /// </summary>
        private void DesbloquearAfterCellUpdate()
        {
            this.bBloqueoAfterCellUpdate = false;
        }

        /// <summary>
        /// Método que recibe mensajes de las ventanas hijas llamadas
        /// </summary>
        /// <param name="objArrayList">Parámetros que se reciben</param>
        public void Mensaje(System.Collections.ArrayList objArrayList)
        {
            try
            {
                string sVentana = (string)objArrayList[0];

                //Recepcion de mensaje de la pantalla de petición de fecha
                if (sVentana.Equals("FormPeticionFecha"))
                {
                    this.objDateTimeRegeneracion = System.Convert.ToDateTime(objArrayList[1]);
                }
                //Recepcion de mensaje de la pantalla SeleccionPlantillaBoundForm
                else if (sVentana == "SeleccionPlantillaBoundForm")
                {
                    this.iCodigoPlantilla = (int)objArrayList[1];
                    this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                    this.objZalvovexTextEditorDescripcionPlantilla.Text = VelvoRia.SQLOrathor.Tablas.NetPlantillasWord.Descripcion(this.iCodigoPlantilla, VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.PeticionPrecioArticulos, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                //Recepcion de mensaje de la pantalla FormSeleccionPlantilla
                else if (sVentana == "FormSeleccionPlantilla")
                {
                    this.iCodigoPlantilla = (int)objArrayList[1];
                    this.objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
                }
                
            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Evento de cerrar la ventana
        /// </summary>
        private void FormNecesidadesCompra_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        /// <summary>
        /// Evento qie se lanza cuando cambia el valor en la obra
        /// </summary>
        private void objZalvovexTextEditorCodigoObra_ValueChanged(object sender, System.EventArgs e)
        {
            this.objErrorProviderCodigoObra.SetError(this.objZalvovexTextEditorCodigoObra, "");
        }
        /// <summary>
        /// Evento qie se lanza cuando cambia el valor de la plantilla
        /// </summary>
        private void objZalvovexNumericEditorCodigoPlantilla_ValueChanged(object sender, System.EventArgs e)
        {
              this.objErrorProviderCodigoPlantilla.SetError(this.objZalvovexNumericEditorCodigoPlantilla, "");
        }
        /// <summary>
        /// Evento qie se lanza cuando pulsas el boton de Generar PDF
        /// </summary>
        private void btnGenerarPDF_Click(object sender, System.EventArgs e)
        {
            BrariTor.ZalvovexPDFPrinter objPDFPrinter = new BrariTor.ZalvovexPDFPrinter();
            try
            {
                objPDFPrinter.ConvertirWordAPDF();
            }
            catch (GarlaVan.BrariTorException zalvovexEx)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(zalvovexEx);
                frm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                Zalvovex.WinForms.Util.FormException frm = new Zalvovex.WinForms.Util.FormException(ex);
                frm.ShowDialog();
            }
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700141");
            this.Text = this.Text + objScreenId;
        }
        #endregion //Fin Eventos de controles Windows
    }//Fin clase
}//Fin namespace
