namespace ORATHOR.ModuloGestionComercial
{
    partial class FormEmisionAlbaranes
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance guiAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance guiAppearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance guiAppearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexTextEditorCodigoArticulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionArticulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPesoBruto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTara = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPesoNeto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelArticulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaArticulo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objPanelLineas = new System.Windows.Forms.Panel();
            this.objZalvovexNumericEditorPesoNeto = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorTara = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorPesoBruto = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexPanelRayaResultado = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelSimboloMenos = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDescripcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objPanelCabecera = new System.Windows.Forms.Panel();
            this.objPanelObraPropia = new System.Windows.Forms.Panel();
            this.objZalvovexComboEditorCodigoCentroNegocioDestino = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorDescripcionDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaDelegacion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDelegacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDireccion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCentroNegocioDestino = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCentroNegocioDestino = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCentroCostoOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCentroCostoOrigen = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorCodigoCentroCostoOrigen = new WelriTor.ZalvovexComboEditor();
            this.objPanelClaves = new System.Windows.Forms.Panel();
            this.objZalvovexComboEditorConductor = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelConductor = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaHora = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelNumeroAlbaran = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaAlbaran = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroAlbaran = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorMatricula = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaMatricula = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelMatricula = new WelriTor.ZalvovexLabel();
            this.objZalvovexCheckEditorVentaCliente = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorObservaciones = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObservaciones = new WelriTor.ZalvovexLabel();
            this.objErrorProviderDescripcionCentroNegocio = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescripcionCentroCosto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderNumeroAlbaran = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMatricula = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoArticulo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPesoBruto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoDelegacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoEmpresa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderConductor = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonVisualizar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objPanelLineas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoNeto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTara)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoBruto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).BeginInit();
            this.objPanelCabecera.SuspendLayout();
            this.objPanelObraPropia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCodigoCentroNegocioDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCentroNegocioDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCentroCostoOrigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCodigoCentroCostoOrigen)).BeginInit();
            this.objPanelClaves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConductor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatricula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionCentroNegocio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionCentroCosto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumeroAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMatricula)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoArticulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPesoBruto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConductor)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorCodigoArticulo
            // 
            this.objZalvovexTextEditorCodigoArticulo.AutoSize = false;
            this.objZalvovexTextEditorCodigoArticulo.Clave = false;
            this.objZalvovexTextEditorCodigoArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoArticulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoArticulo.Location = new System.Drawing.Point(76, 6);
            this.objZalvovexTextEditorCodigoArticulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoArticulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoArticulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoArticulo.Name = "objZalvovexTextEditorCodigoArticulo";
            this.objZalvovexTextEditorCodigoArticulo.Size = new System.Drawing.Size(121, 20);
            this.objZalvovexTextEditorCodigoArticulo.SoloLectura = false;
            this.objZalvovexTextEditorCodigoArticulo.TabIndex = 1;
            this.objZalvovexTextEditorCodigoArticulo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoArticulo_Leave);
            // 
            // objZalvovexTextEditorDescripcionArticulo
            // 
            this.objZalvovexTextEditorDescripcionArticulo.AutoSize = false;
            this.objZalvovexTextEditorDescripcionArticulo.Clave = false;
            this.objZalvovexTextEditorDescripcionArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionArticulo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionArticulo.Location = new System.Drawing.Point(76, 33);
            this.objZalvovexTextEditorDescripcionArticulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionArticulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionArticulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionArticulo.Name = "objZalvovexTextEditorDescripcionArticulo";
            this.objZalvovexTextEditorDescripcionArticulo.Size = new System.Drawing.Size(332, 20);
            this.objZalvovexTextEditorDescripcionArticulo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionArticulo.TabIndex = 4;
            // 
            // objZalvovexLabelPesoBruto
            // 
            this.objZalvovexLabelPesoBruto.Clave = false;
            this.objZalvovexLabelPesoBruto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPesoBruto.Location = new System.Drawing.Point(522, 7);
            this.objZalvovexLabelPesoBruto.ModificableDiseño = true;
            this.objZalvovexLabelPesoBruto.ModificableHabilitado = true;
            this.objZalvovexLabelPesoBruto.ModificableVisible = true;
            this.objZalvovexLabelPesoBruto.Name = "objZalvovexLabelPesoBruto";
            this.objZalvovexLabelPesoBruto.Size = new System.Drawing.Size(60, 16);
            this.objZalvovexLabelPesoBruto.SoloLectura = false;
            this.objZalvovexLabelPesoBruto.TabIndex = 8;
            this.objZalvovexLabelPesoBruto.Text = "Peso bruto";
            // 
            // objZalvovexLabelTara
            // 
            this.objZalvovexLabelTara.Clave = false;
            this.objZalvovexLabelTara.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTara.Location = new System.Drawing.Point(522, 35);
            this.objZalvovexLabelTara.ModificableDiseño = true;
            this.objZalvovexLabelTara.ModificableHabilitado = true;
            this.objZalvovexLabelTara.ModificableVisible = true;
            this.objZalvovexLabelTara.Name = "objZalvovexLabelTara";
            this.objZalvovexLabelTara.Size = new System.Drawing.Size(60, 16);
            this.objZalvovexLabelTara.SoloLectura = false;
            this.objZalvovexLabelTara.TabIndex = 12;
            this.objZalvovexLabelTara.Text = "Tara";
            // 
            // objZalvovexLabelPesoNeto
            // 
            this.objZalvovexLabelPesoNeto.Clave = false;
            this.objZalvovexLabelPesoNeto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPesoNeto.Location = new System.Drawing.Point(522, 63);
            this.objZalvovexLabelPesoNeto.ModificableDiseño = true;
            this.objZalvovexLabelPesoNeto.ModificableHabilitado = true;
            this.objZalvovexLabelPesoNeto.ModificableVisible = true;
            this.objZalvovexLabelPesoNeto.Name = "objZalvovexLabelPesoNeto";
            this.objZalvovexLabelPesoNeto.Size = new System.Drawing.Size(60, 16);
            this.objZalvovexLabelPesoNeto.SoloLectura = false;
            this.objZalvovexLabelPesoNeto.TabIndex = 15;
            this.objZalvovexLabelPesoNeto.Text = "Peso neto";
            // 
            // objZalvovexLabelArticulo
            // 
            this.objZalvovexLabelArticulo.Clave = false;
            this.objZalvovexLabelArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelArticulo.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelArticulo.ModificableDiseño = true;
            this.objZalvovexLabelArticulo.ModificableHabilitado = true;
            this.objZalvovexLabelArticulo.ModificableVisible = true;
            this.objZalvovexLabelArticulo.Name = "objZalvovexLabelArticulo";
            this.objZalvovexLabelArticulo.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelArticulo.SoloLectura = false;
            this.objZalvovexLabelArticulo.TabIndex = 0;
            this.objZalvovexLabelArticulo.Text = "Artículo";
            // 
            // objZalvovexButtonBusquedaArticulo
            // 
            this.objZalvovexButtonBusquedaArticulo.Clave = false;
            this.objZalvovexButtonBusquedaArticulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaArticulo.Location = new System.Drawing.Point(199, 4);
            this.objZalvovexButtonBusquedaArticulo.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaArticulo.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaArticulo.ModificableVisible = true;
            this.objZalvovexButtonBusquedaArticulo.Name = "objZalvovexButtonBusquedaArticulo";
            this.objZalvovexButtonBusquedaArticulo.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaArticulo.SoloLectura = false;
            this.objZalvovexButtonBusquedaArticulo.TabIndex = 2;
            this.objZalvovexButtonBusquedaArticulo.Text = "B";
            this.objZalvovexButtonBusquedaArticulo.Click += new System.EventHandler(this.objZalvovexButtonBusquedaArticulo_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(169, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(4, 8);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 0;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexLabelDe
            // 
            guiAppearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = guiAppearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(474, 12);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 7;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(88, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 1;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(599, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 10;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(575, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 9;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(377, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 5;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(344, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 4;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            guiAppearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = guiAppearance2;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(500, 12);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(71, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 8;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            guiAppearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            guiAppearance3.ForeColorDisabled = System.Drawing.Color.Black;
            guiAppearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = guiAppearance3;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(403, 9);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(71, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 6;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(256, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objPanelLineas
            // 
            this.objPanelLineas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelLineas.Controls.Add(this.objZalvovexNumericEditorPesoNeto);
            this.objPanelLineas.Controls.Add(this.objZalvovexNumericEditorTara);
            this.objPanelLineas.Controls.Add(this.objZalvovexNumericEditorPesoBruto);
            this.objPanelLineas.Controls.Add(this.objZalvovexPanelRayaResultado);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelSimboloMenos);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelDescripcion);
            this.objPanelLineas.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objPanelLineas.Controls.Add(this.objZalvovexTextEditorCodigoEmpresa);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelPesoBruto);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelTara);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelPesoNeto);
            this.objPanelLineas.Controls.Add(this.objZalvovexTextEditorCodigoArticulo);
            this.objPanelLineas.Controls.Add(this.objZalvovexTextEditorDescripcionArticulo);
            this.objPanelLineas.Controls.Add(this.objZalvovexLabelArticulo);
            this.objPanelLineas.Controls.Add(this.objZalvovexButtonBusquedaArticulo);
            this.objPanelLineas.Location = new System.Drawing.Point(4, 334);
            this.objPanelLineas.Name = "objPanelLineas";
            this.objPanelLineas.Size = new System.Drawing.Size(694, 88);
            this.objPanelLineas.TabIndex = 14;
            // 
            // objZalvovexNumericEditorPesoNeto
            // 
            this.objZalvovexNumericEditorPesoNeto.Clave = false;
            this.objZalvovexNumericEditorPesoNeto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPesoNeto.Location = new System.Drawing.Point(588, 63);
            this.objZalvovexNumericEditorPesoNeto.MaskInput = "nnnnnn.nnnnnn";
            this.objZalvovexNumericEditorPesoNeto.MaxValue = 999999.999999;
            this.objZalvovexNumericEditorPesoNeto.MinValue = 0;
            this.objZalvovexNumericEditorPesoNeto.ModificableDiseño = true;
            this.objZalvovexNumericEditorPesoNeto.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPesoNeto.ModificableVisible = true;
            this.objZalvovexNumericEditorPesoNeto.Name = "objZalvovexNumericEditorPesoNeto";
            this.objZalvovexNumericEditorPesoNeto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPesoNeto.PromptChar = ' ';
            this.objZalvovexNumericEditorPesoNeto.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorPesoNeto.SoloLectura = false;
            this.objZalvovexNumericEditorPesoNeto.TabIndex = 20;
            // 
            // objZalvovexNumericEditorTara
            // 
            this.objZalvovexNumericEditorTara.Clave = false;
            this.objZalvovexNumericEditorTara.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorTara.Location = new System.Drawing.Point(588, 31);
            this.objZalvovexNumericEditorTara.MaskInput = "nnnnnn.nnnnnn";
            this.objZalvovexNumericEditorTara.MaxValue = 999999.999999;
            this.objZalvovexNumericEditorTara.MinValue = 0;
            this.objZalvovexNumericEditorTara.ModificableDiseño = true;
            this.objZalvovexNumericEditorTara.ModificableHabilitado = true;
            this.objZalvovexNumericEditorTara.ModificableVisible = true;
            this.objZalvovexNumericEditorTara.Name = "objZalvovexNumericEditorTara";
            this.objZalvovexNumericEditorTara.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorTara.PromptChar = ' ';
            this.objZalvovexNumericEditorTara.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorTara.SoloLectura = false;
            this.objZalvovexNumericEditorTara.TabIndex = 19;
            // 
            // objZalvovexNumericEditorPesoBruto
            // 
            this.objZalvovexNumericEditorPesoBruto.Clave = false;
            this.objZalvovexNumericEditorPesoBruto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPesoBruto.Location = new System.Drawing.Point(588, 5);
            this.objZalvovexNumericEditorPesoBruto.MaskInput = "nnnnnn.nnnnnn";
            this.objZalvovexNumericEditorPesoBruto.MaxValue = 999999.999999;
            this.objZalvovexNumericEditorPesoBruto.MinValue = 0;
            this.objZalvovexNumericEditorPesoBruto.ModificableDiseño = true;
            this.objZalvovexNumericEditorPesoBruto.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPesoBruto.ModificableVisible = true;
            this.objZalvovexNumericEditorPesoBruto.Name = "objZalvovexNumericEditorPesoBruto";
            this.objZalvovexNumericEditorPesoBruto.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPesoBruto.PromptChar = ' ';
            this.objZalvovexNumericEditorPesoBruto.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexNumericEditorPesoBruto.SoloLectura = false;
            this.objZalvovexNumericEditorPesoBruto.TabIndex = 18;
            // 
            // objZalvovexPanelRayaResultado
            // 
            this.objZalvovexPanelRayaResultado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelRayaResultado.Clave = false;
            this.objZalvovexPanelRayaResultado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelRayaResultado.Location = new System.Drawing.Point(589, 57);
            this.objZalvovexPanelRayaResultado.ModificableDiseño = true;
            this.objZalvovexPanelRayaResultado.ModificableHabilitado = true;
            this.objZalvovexPanelRayaResultado.ModificableVisible = false;
            this.objZalvovexPanelRayaResultado.Name = "objZalvovexPanelRayaResultado";
            this.objZalvovexPanelRayaResultado.Size = new System.Drawing.Size(100, 1);
            this.objZalvovexPanelRayaResultado.SoloLectura = false;
            this.objZalvovexPanelRayaResultado.TabIndex = 16;
            // 
            // objZalvovexLabelSimboloMenos
            // 
            this.objZalvovexLabelSimboloMenos.Clave = false;
            this.objZalvovexLabelSimboloMenos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSimboloMenos.Location = new System.Drawing.Point(516, 23);
            this.objZalvovexLabelSimboloMenos.ModificableDiseño = true;
            this.objZalvovexLabelSimboloMenos.ModificableHabilitado = true;
            this.objZalvovexLabelSimboloMenos.ModificableVisible = true;
            this.objZalvovexLabelSimboloMenos.Name = "objZalvovexLabelSimboloMenos";
            this.objZalvovexLabelSimboloMenos.Size = new System.Drawing.Size(7, 10);
            this.objZalvovexLabelSimboloMenos.SoloLectura = false;
            this.objZalvovexLabelSimboloMenos.TabIndex = 11;
            this.objZalvovexLabelSimboloMenos.Text = "-";
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 63);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 5;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexLabelDescripcion
            // 
            this.objZalvovexLabelDescripcion.Clave = false;
            this.objZalvovexLabelDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescripcion.Location = new System.Drawing.Point(8, 35);
            this.objZalvovexLabelDescripcion.ModificableDiseño = true;
            this.objZalvovexLabelDescripcion.ModificableHabilitado = true;
            this.objZalvovexLabelDescripcion.ModificableVisible = true;
            this.objZalvovexLabelDescripcion.Name = "objZalvovexLabelDescripcion";
            this.objZalvovexLabelDescripcion.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelDescripcion.SoloLectura = false;
            this.objZalvovexLabelDescripcion.TabIndex = 3;
            this.objZalvovexLabelDescripcion.Text = "Descripción";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(114, 61);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(294, 20);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 7;
            // 
            // objZalvovexTextEditorCodigoEmpresa
            // 
            this.objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
            this.objZalvovexTextEditorCodigoEmpresa.Clave = false;
            this.objZalvovexTextEditorCodigoEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(76, 61);
            this.objZalvovexTextEditorCodigoEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
            this.objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(35, 20);
            this.objZalvovexTextEditorCodigoEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorCodigoEmpresa.TabIndex = 6;
            // 
            // objPanelCabecera
            // 
            this.objPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelCabecera.Controls.Add(this.objPanelObraPropia);
            this.objPanelCabecera.Controls.Add(this.objPanelClaves);
            this.objPanelCabecera.Controls.Add(this.objZalvovexCheckEditorVentaCliente);
            this.objPanelCabecera.Controls.Add(this.objZalvovexTextEditorObservaciones);
            this.objPanelCabecera.Controls.Add(this.objZalvovexLabelObservaciones);
            this.objPanelCabecera.Location = new System.Drawing.Point(4, 37);
            this.objPanelCabecera.Name = "objPanelCabecera";
            this.objPanelCabecera.Size = new System.Drawing.Size(694, 289);
            this.objPanelCabecera.TabIndex = 13;
            // 
            // objPanelObraPropia
            // 
            this.objPanelObraPropia.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelObraPropia.Controls.Add(this.objZalvovexComboEditorCodigoCentroNegocioDestino);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorDescripcionDelegacion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexButtonBusquedaDelegacion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexLabelDelegacion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorCodigoDelegacion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexLabelDireccion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorDireccion);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorDescripcionCliente);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexButtonBusquedaCliente);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexLabelCliente);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorDescripcionCentroNegocioDestino);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexButtonBusquedaCentroNegocioDestino);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexLabelCentroNegocioDestino);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexLabelCentroCostoOrigen);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexTextEditorDescripcionCentroCostoOrigen);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexButtonBusquedaCentroCostoOrigen);
            this.objPanelObraPropia.Controls.Add(this.objZalvovexComboEditorCodigoCentroCostoOrigen);
            this.objPanelObraPropia.Location = new System.Drawing.Point(4, 92);
            this.objPanelObraPropia.Name = "objPanelObraPropia";
            this.objPanelObraPropia.Size = new System.Drawing.Size(685, 121);
            this.objPanelObraPropia.TabIndex = 2;
            // 
            // objZalvovexComboEditorCodigoCentroNegocioDestino
            // 
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.Clave = false;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.Location = new System.Drawing.Point(76, 35);
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.ModificableDiseño = true;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.ModificableHabilitado = true;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.ModificableVisible = false;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.Name = "objZalvovexComboEditorCodigoCentroNegocioDestino";
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.Size = new System.Drawing.Size(178, 21);
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.SoloLectura = false;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.TabIndex = 5;
            this.objZalvovexComboEditorCodigoCentroNegocioDestino.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorCodigoCentroNegocioDestino_ValueChanged);
            // 
            // objZalvovexTextEditorDescripcionDelegacion
            // 
            this.objZalvovexTextEditorDescripcionDelegacion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDelegacion.Clave = false;
            this.objZalvovexTextEditorDescripcionDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionDelegacion.Location = new System.Drawing.Point(495, 64);
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDelegacion.Name = "objZalvovexTextEditorDescripcionDelegacion";
            this.objZalvovexTextEditorDescripcionDelegacion.Size = new System.Drawing.Size(182, 20);
            this.objZalvovexTextEditorDescripcionDelegacion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionDelegacion.TabIndex = 15;
            // 
            // objZalvovexButtonBusquedaDelegacion
            // 
            this.objZalvovexButtonBusquedaDelegacion.Clave = false;
            this.objZalvovexButtonBusquedaDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaDelegacion.Location = new System.Drawing.Point(466, 62);
            this.objZalvovexButtonBusquedaDelegacion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaDelegacion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaDelegacion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaDelegacion.Name = "objZalvovexButtonBusquedaDelegacion";
            this.objZalvovexButtonBusquedaDelegacion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaDelegacion.SoloLectura = false;
            this.objZalvovexButtonBusquedaDelegacion.TabIndex = 14;
            this.objZalvovexButtonBusquedaDelegacion.Text = "B";
            this.objZalvovexButtonBusquedaDelegacion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaDelegacion_Click);
            // 
            // objZalvovexLabelDelegacion
            // 
            this.objZalvovexLabelDelegacion.Clave = false;
            this.objZalvovexLabelDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDelegacion.Location = new System.Drawing.Point(352, 66);
            this.objZalvovexLabelDelegacion.ModificableDiseño = true;
            this.objZalvovexLabelDelegacion.ModificableHabilitado = true;
            this.objZalvovexLabelDelegacion.ModificableVisible = true;
            this.objZalvovexLabelDelegacion.Name = "objZalvovexLabelDelegacion";
            this.objZalvovexLabelDelegacion.Size = new System.Drawing.Size(61, 16);
            this.objZalvovexLabelDelegacion.SoloLectura = false;
            this.objZalvovexLabelDelegacion.TabIndex = 12;
            this.objZalvovexLabelDelegacion.Text = "Delegación";
            // 
            // objZalvovexTextEditorCodigoDelegacion
            // 
            this.objZalvovexTextEditorCodigoDelegacion.AutoSize = false;
            this.objZalvovexTextEditorCodigoDelegacion.Clave = false;
            this.objZalvovexTextEditorCodigoDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoDelegacion.Location = new System.Drawing.Point(415, 64);
            this.objZalvovexTextEditorCodigoDelegacion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoDelegacion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoDelegacion.Name = "objZalvovexTextEditorCodigoDelegacion";
            this.objZalvovexTextEditorCodigoDelegacion.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorCodigoDelegacion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoDelegacion.TabIndex = 13;
            this.objZalvovexTextEditorCodigoDelegacion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoDelegacion_Leave);
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(4, 96);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 16;
            this.objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objZalvovexTextEditorDireccion
            // 
            this.objZalvovexTextEditorDireccion.AutoSize = false;
            this.objZalvovexTextEditorDireccion.Clave = false;
            this.objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(76, 93);
            this.objZalvovexTextEditorDireccion.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccion.ModificableVisible = false;
            this.objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            this.objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(601, 20);
            this.objZalvovexTextEditorDireccion.SoloLectura = false;
            this.objZalvovexTextEditorDireccion.TabIndex = 17;
            // 
            // objZalvovexTextEditorDescripcionCliente
            // 
            this.objZalvovexTextEditorDescripcionCliente.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCliente.Clave = false;
            this.objZalvovexTextEditorDescripcionCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCliente.Location = new System.Drawing.Point(156, 64);
            this.objZalvovexTextEditorDescripcionCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCliente.Name = "objZalvovexTextEditorDescripcionCliente";
            this.objZalvovexTextEditorDescripcionCliente.Size = new System.Drawing.Size(182, 20);
            this.objZalvovexTextEditorDescripcionCliente.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCliente.TabIndex = 11;
            // 
            // objZalvovexButtonBusquedaCliente
            // 
            this.objZalvovexButtonBusquedaCliente.Clave = false;
            this.objZalvovexButtonBusquedaCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCliente.Location = new System.Drawing.Point(126, 62);
            this.objZalvovexButtonBusquedaCliente.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCliente.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCliente.Name = "objZalvovexButtonBusquedaCliente";
            this.objZalvovexButtonBusquedaCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCliente.SoloLectura = false;
            this.objZalvovexButtonBusquedaCliente.TabIndex = 10;
            this.objZalvovexButtonBusquedaCliente.Text = "B";
            this.objZalvovexButtonBusquedaCliente.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCliente_Click);
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(4, 66);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 8;
            this.objZalvovexLabelCliente.Text = "Cliente";
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(76, 64);
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 9;
            this.objZalvovexTextEditorCodigoCliente.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCliente_Leave);
            // 
            // objZalvovexTextEditorDescripcionCentroNegocioDestino
            // 
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Clave = false;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Location = new System.Drawing.Point(290, 35);
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Name = "objZalvovexTextEditorDescripcionCentroNegocioDestino";
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.Size = new System.Drawing.Size(387, 20);
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCentroNegocioDestino.TabIndex = 7;
            // 
            // objZalvovexButtonBusquedaCentroNegocioDestino
            // 
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Clave = false;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Location = new System.Drawing.Point(256, 33);
            this.objZalvovexButtonBusquedaCentroNegocioDestino.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Name = "objZalvovexButtonBusquedaCentroNegocioDestino";
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCentroNegocioDestino.SoloLectura = false;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.TabIndex = 6;
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Text = "B";
            this.objZalvovexButtonBusquedaCentroNegocioDestino.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCentroNegocio_Click);
            // 
            // objZalvovexLabelCentroNegocioDestino
            // 
            this.objZalvovexLabelCentroNegocioDestino.Clave = false;
            this.objZalvovexLabelCentroNegocioDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCentroNegocioDestino.Location = new System.Drawing.Point(4, 37);
            this.objZalvovexLabelCentroNegocioDestino.ModificableDiseño = true;
            this.objZalvovexLabelCentroNegocioDestino.ModificableHabilitado = true;
            this.objZalvovexLabelCentroNegocioDestino.ModificableVisible = true;
            this.objZalvovexLabelCentroNegocioDestino.Name = "objZalvovexLabelCentroNegocioDestino";
            this.objZalvovexLabelCentroNegocioDestino.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelCentroNegocioDestino.SoloLectura = false;
            this.objZalvovexLabelCentroNegocioDestino.TabIndex = 4;
            this.objZalvovexLabelCentroNegocioDestino.Text = "Destino";
            // 
            // objZalvovexLabelCentroCostoOrigen
            // 
            this.objZalvovexLabelCentroCostoOrigen.Clave = false;
            this.objZalvovexLabelCentroCostoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCentroCostoOrigen.Location = new System.Drawing.Point(4, 8);
            this.objZalvovexLabelCentroCostoOrigen.ModificableDiseño = true;
            this.objZalvovexLabelCentroCostoOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelCentroCostoOrigen.ModificableVisible = true;
            this.objZalvovexLabelCentroCostoOrigen.Name = "objZalvovexLabelCentroCostoOrigen";
            this.objZalvovexLabelCentroCostoOrigen.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelCentroCostoOrigen.SoloLectura = false;
            this.objZalvovexLabelCentroCostoOrigen.TabIndex = 0;
            this.objZalvovexLabelCentroCostoOrigen.Text = "Origen";
            // 
            // objZalvovexTextEditorDescripcionCentroCostoOrigen
            // 
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Clave = false;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Location = new System.Drawing.Point(290, 6);
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Name = "objZalvovexTextEditorDescripcionCentroCostoOrigen";
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.Size = new System.Drawing.Size(387, 20);
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCentroCostoOrigen.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaCentroCostoOrigen
            // 
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Clave = false;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Location = new System.Drawing.Point(256, 4);
            this.objZalvovexButtonBusquedaCentroCostoOrigen.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Name = "objZalvovexButtonBusquedaCentroCostoOrigen";
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCentroCostoOrigen.SoloLectura = false;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.TabIndex = 2;
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Text = "B";
            this.objZalvovexButtonBusquedaCentroCostoOrigen.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCentroCosto_Click);
            // 
            // objZalvovexComboEditorCodigoCentroCostoOrigen
            // 
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Clave = false;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Location = new System.Drawing.Point(76, 6);
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.ModificableDiseño = true;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.ModificableHabilitado = true;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.ModificableVisible = false;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Name = "objZalvovexComboEditorCodigoCentroCostoOrigen";
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.Size = new System.Drawing.Size(178, 21);
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.SoloLectura = false;
            this.objZalvovexComboEditorCodigoCentroCostoOrigen.TabIndex = 1;
            // 
            // objPanelClaves
            // 
            this.objPanelClaves.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objPanelClaves.Controls.Add(this.objZalvovexComboEditorConductor);
            this.objPanelClaves.Controls.Add(this.objZalvovexLabelConductor);
            this.objPanelClaves.Controls.Add(this.objZalvovexLabelFecha);
            this.objPanelClaves.Controls.Add(this.objZalvovexDateTimeEditorFechaHora);
            this.objPanelClaves.Controls.Add(this.objZalvovexLabelNumeroAlbaran);
            this.objPanelClaves.Controls.Add(this.objZalvovexButtonBusquedaAlbaran);
            this.objPanelClaves.Controls.Add(this.objZalvovexTextEditorNumeroAlbaran);
            this.objPanelClaves.Controls.Add(this.objZalvovexTextEditorMatricula);
            this.objPanelClaves.Controls.Add(this.objZalvovexButtonBusquedaMatricula);
            this.objPanelClaves.Controls.Add(this.objZalvovexLabelMatricula);
            this.objPanelClaves.Location = new System.Drawing.Point(4, 4);
            this.objPanelClaves.Name = "objPanelClaves";
            this.objPanelClaves.Size = new System.Drawing.Size(685, 61);
            this.objPanelClaves.TabIndex = 0;
            // 
            // objZalvovexComboEditorConductor
            // 
            this.objZalvovexComboEditorConductor.Clave = false;
            this.objZalvovexComboEditorConductor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorConductor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorConductor.Location = new System.Drawing.Point(290, 33);
            this.objZalvovexComboEditorConductor.ModificableDiseño = true;
            this.objZalvovexComboEditorConductor.ModificableHabilitado = true;
            this.objZalvovexComboEditorConductor.ModificableVisible = false;
            this.objZalvovexComboEditorConductor.Name = "objZalvovexComboEditorConductor";
            this.objZalvovexComboEditorConductor.Size = new System.Drawing.Size(307, 21);
            this.objZalvovexComboEditorConductor.SoloLectura = false;
            this.objZalvovexComboEditorConductor.TabIndex = 12;
            // 
            // objZalvovexLabelConductor
            // 
            this.objZalvovexLabelConductor.Clave = false;
            this.objZalvovexLabelConductor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelConductor.Location = new System.Drawing.Point(231, 36);
            this.objZalvovexLabelConductor.ModificableDiseño = true;
            this.objZalvovexLabelConductor.ModificableHabilitado = true;
            this.objZalvovexLabelConductor.ModificableVisible = true;
            this.objZalvovexLabelConductor.Name = "objZalvovexLabelConductor";
            this.objZalvovexLabelConductor.Size = new System.Drawing.Size(57, 16);
            this.objZalvovexLabelConductor.SoloLectura = false;
            this.objZalvovexLabelConductor.TabIndex = 9;
            this.objZalvovexLabelConductor.Text = "Conductor";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(231, 8);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(57, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 3;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFechaHora
            // 
            this.objZalvovexDateTimeEditorFechaHora.Clave = false;
            this.objZalvovexDateTimeEditorFechaHora.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHora.Location = new System.Drawing.Point(290, 5);
            this.objZalvovexDateTimeEditorFechaHora.MaskInput = "{LOC}dd/mm/yyyy hh:mm:ss tt";
            this.objZalvovexDateTimeEditorFechaHora.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHora.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHora.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHora.Name = "objZalvovexDateTimeEditorFechaHora";
            this.objZalvovexDateTimeEditorFechaHora.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexDateTimeEditorFechaHora.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHora.TabIndex = 4;
            this.objZalvovexDateTimeEditorFechaHora.AfterCloseUp += new System.EventHandler(this.objZalvovexDateTimeEditorFechaHora_AfterCloseUp);
            // 
            // objZalvovexLabelNumeroAlbaran
            // 
            this.objZalvovexLabelNumeroAlbaran.Clave = false;
            this.objZalvovexLabelNumeroAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroAlbaran.Location = new System.Drawing.Point(4, 8);
            this.objZalvovexLabelNumeroAlbaran.ModificableDiseño = true;
            this.objZalvovexLabelNumeroAlbaran.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroAlbaran.ModificableVisible = true;
            this.objZalvovexLabelNumeroAlbaran.Name = "objZalvovexLabelNumeroAlbaran";
            this.objZalvovexLabelNumeroAlbaran.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelNumeroAlbaran.SoloLectura = false;
            this.objZalvovexLabelNumeroAlbaran.TabIndex = 0;
            this.objZalvovexLabelNumeroAlbaran.Text = "Número";
            // 
            // objZalvovexButtonBusquedaAlbaran
            // 
            this.objZalvovexButtonBusquedaAlbaran.Clave = false;
            this.objZalvovexButtonBusquedaAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaAlbaran.Location = new System.Drawing.Point(181, 4);
            this.objZalvovexButtonBusquedaAlbaran.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaAlbaran.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaAlbaran.ModificableVisible = true;
            this.objZalvovexButtonBusquedaAlbaran.Name = "objZalvovexButtonBusquedaAlbaran";
            this.objZalvovexButtonBusquedaAlbaran.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaAlbaran.SoloLectura = false;
            this.objZalvovexButtonBusquedaAlbaran.TabIndex = 2;
            this.objZalvovexButtonBusquedaAlbaran.Text = "B";
            this.objZalvovexButtonBusquedaAlbaran.Click += new System.EventHandler(this.objZalvovexButtonBusquedaAlbaran_Click);
            // 
            // objZalvovexTextEditorNumeroAlbaran
            // 
            this.objZalvovexTextEditorNumeroAlbaran.AutoSize = false;
            this.objZalvovexTextEditorNumeroAlbaran.Clave = false;
            this.objZalvovexTextEditorNumeroAlbaran.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroAlbaran.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroAlbaran.Location = new System.Drawing.Point(76, 6);
            this.objZalvovexTextEditorNumeroAlbaran.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroAlbaran.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroAlbaran.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroAlbaran.Name = "objZalvovexTextEditorNumeroAlbaran";
            this.objZalvovexTextEditorNumeroAlbaran.Size = new System.Drawing.Size(103, 20);
            this.objZalvovexTextEditorNumeroAlbaran.SoloLectura = false;
            this.objZalvovexTextEditorNumeroAlbaran.TabIndex = 1;
            this.objZalvovexTextEditorNumeroAlbaran.Leave += new System.EventHandler(this.objZalvovexTextEditorNumeroAlbaran_Leave);
            // 
            // objZalvovexTextEditorMatricula
            // 
            this.objZalvovexTextEditorMatricula.AutoSize = false;
            this.objZalvovexTextEditorMatricula.Clave = false;
            this.objZalvovexTextEditorMatricula.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMatricula.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorMatricula.Location = new System.Drawing.Point(76, 34);
            this.objZalvovexTextEditorMatricula.ModificableDiseño = true;
            this.objZalvovexTextEditorMatricula.ModificableHabilitado = true;
            this.objZalvovexTextEditorMatricula.ModificableVisible = false;
            this.objZalvovexTextEditorMatricula.Name = "objZalvovexTextEditorMatricula";
            this.objZalvovexTextEditorMatricula.Size = new System.Drawing.Size(103, 20);
            this.objZalvovexTextEditorMatricula.SoloLectura = false;
            this.objZalvovexTextEditorMatricula.TabIndex = 7;
            this.objZalvovexTextEditorMatricula.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorMatricula_ValueChanged);
            this.objZalvovexTextEditorMatricula.Leave += new System.EventHandler(this.objZalvovexTextEditorMatricula_Leave);
            // 
            // objZalvovexButtonBusquedaMatricula
            // 
            this.objZalvovexButtonBusquedaMatricula.Clave = false;
            this.objZalvovexButtonBusquedaMatricula.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaMatricula.Location = new System.Drawing.Point(181, 32);
            this.objZalvovexButtonBusquedaMatricula.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaMatricula.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaMatricula.ModificableVisible = true;
            this.objZalvovexButtonBusquedaMatricula.Name = "objZalvovexButtonBusquedaMatricula";
            this.objZalvovexButtonBusquedaMatricula.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaMatricula.SoloLectura = false;
            this.objZalvovexButtonBusquedaMatricula.TabIndex = 8;
            this.objZalvovexButtonBusquedaMatricula.Text = "B";
            this.objZalvovexButtonBusquedaMatricula.Click += new System.EventHandler(this.objZalvovexButtonBusquedaMatricula_Click);
            // 
            // objZalvovexLabelMatricula
            // 
            this.objZalvovexLabelMatricula.Clave = false;
            this.objZalvovexLabelMatricula.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMatricula.Location = new System.Drawing.Point(4, 36);
            this.objZalvovexLabelMatricula.ModificableDiseño = true;
            this.objZalvovexLabelMatricula.ModificableHabilitado = true;
            this.objZalvovexLabelMatricula.ModificableVisible = true;
            this.objZalvovexLabelMatricula.Name = "objZalvovexLabelMatricula";
            this.objZalvovexLabelMatricula.Size = new System.Drawing.Size(63, 16);
            this.objZalvovexLabelMatricula.SoloLectura = false;
            this.objZalvovexLabelMatricula.TabIndex = 6;
            this.objZalvovexLabelMatricula.Text = "Matrícula";
            // 
            // objZalvovexCheckEditorVentaCliente
            // 
            this.objZalvovexCheckEditorVentaCliente.Clave = false;
            this.objZalvovexCheckEditorVentaCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorVentaCliente.Location = new System.Drawing.Point(4, 72);
            this.objZalvovexCheckEditorVentaCliente.ModificableDiseño = true;
            this.objZalvovexCheckEditorVentaCliente.ModificableHabilitado = true;
            this.objZalvovexCheckEditorVentaCliente.ModificableVisible = true;
            this.objZalvovexCheckEditorVentaCliente.Name = "objZalvovexCheckEditorVentaCliente";
            this.objZalvovexCheckEditorVentaCliente.Size = new System.Drawing.Size(87, 20);
            this.objZalvovexCheckEditorVentaCliente.SoloLectura = false;
            this.objZalvovexCheckEditorVentaCliente.TabIndex = 1;
            this.objZalvovexCheckEditorVentaCliente.Text = "Venta cliente";
            this.objZalvovexCheckEditorVentaCliente.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorVentaCliente_CheckedChanged);
            // 
            // objZalvovexTextEditorObservaciones
            // 
            this.objZalvovexTextEditorObservaciones.AcceptsReturn = true;
            this.objZalvovexTextEditorObservaciones.AutoSize = false;
            this.objZalvovexTextEditorObservaciones.Clave = false;
            this.objZalvovexTextEditorObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorObservaciones.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorObservaciones.Location = new System.Drawing.Point(4, 236);
            this.objZalvovexTextEditorObservaciones.ModificableDiseño = true;
            this.objZalvovexTextEditorObservaciones.ModificableHabilitado = true;
            this.objZalvovexTextEditorObservaciones.ModificableVisible = false;
            this.objZalvovexTextEditorObservaciones.Multiline = true;
            this.objZalvovexTextEditorObservaciones.Name = "objZalvovexTextEditorObservaciones";
            this.objZalvovexTextEditorObservaciones.Size = new System.Drawing.Size(685, 45);
            this.objZalvovexTextEditorObservaciones.SoloLectura = false;
            this.objZalvovexTextEditorObservaciones.TabIndex = 4;
            // 
            // objZalvovexLabelObservaciones
            // 
            this.objZalvovexLabelObservaciones.Clave = false;
            this.objZalvovexLabelObservaciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObservaciones.Location = new System.Drawing.Point(4, 220);
            this.objZalvovexLabelObservaciones.ModificableDiseño = true;
            this.objZalvovexLabelObservaciones.ModificableHabilitado = true;
            this.objZalvovexLabelObservaciones.ModificableVisible = true;
            this.objZalvovexLabelObservaciones.Name = "objZalvovexLabelObservaciones";
            this.objZalvovexLabelObservaciones.Size = new System.Drawing.Size(80, 16);
            this.objZalvovexLabelObservaciones.SoloLectura = false;
            this.objZalvovexLabelObservaciones.TabIndex = 3;
            this.objZalvovexLabelObservaciones.Text = "Observaciones";
            // 
            // objErrorProviderDescripcionCentroNegocio
            // 
            this.objErrorProviderDescripcionCentroNegocio.ContainerControl = this;
            // 
            // objErrorProviderDescripcionCentroCosto
            // 
            this.objErrorProviderDescripcionCentroCosto.ContainerControl = this;
            // 
            // objErrorProviderCodigoCliente
            // 
            this.objErrorProviderCodigoCliente.ContainerControl = this;
            // 
            // objErrorProviderNumeroAlbaran
            // 
            this.objErrorProviderNumeroAlbaran.ContainerControl = this;
            // 
            // objErrorProviderMatricula
            // 
            this.objErrorProviderMatricula.ContainerControl = this;
            // 
            // objErrorProviderFecha
            // 
            this.objErrorProviderFecha.ContainerControl = this;
            // 
            // objErrorProviderCodigoArticulo
            // 
            this.objErrorProviderCodigoArticulo.ContainerControl = this;
            // 
            // objErrorProviderPesoBruto
            // 
            this.objErrorProviderPesoBruto.ContainerControl = this;
            // 
            // objErrorProviderCodigoDelegacion
            // 
            this.objErrorProviderCodigoDelegacion.ContainerControl = this;
            // 
            // objErrorProviderCodigoEmpresa
            // 
            this.objErrorProviderCodigoEmpresa.ContainerControl = this;
            // 
            // objErrorProviderConductor
            // 
            this.objErrorProviderConductor.ContainerControl = this;
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(673, 7);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(25, 24);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 12;
            this.objZalvovexButtonImprimir.Text = "I";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexButtonVisualizar
            // 
            this.objZalvovexButtonVisualizar.Clave = false;
            this.objZalvovexButtonVisualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonVisualizar.Location = new System.Drawing.Point(647, 7);
            this.objZalvovexButtonVisualizar.ModificableDiseño = true;
            this.objZalvovexButtonVisualizar.ModificableHabilitado = true;
            this.objZalvovexButtonVisualizar.ModificableVisible = true;
            this.objZalvovexButtonVisualizar.Name = "objZalvovexButtonVisualizar";
            this.objZalvovexButtonVisualizar.Size = new System.Drawing.Size(25, 24);
            this.objZalvovexButtonVisualizar.SoloLectura = false;
            this.objZalvovexButtonVisualizar.TabIndex = 11;
            this.objZalvovexButtonVisualizar.Text = "I";
            this.objZalvovexButtonVisualizar.Click += new System.EventHandler(this.objZalvovexButtonVisualizar_Click);
            // 
            // FormEmisionAlbaranes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(702, 430);
            this.Controls.Add(this.objZalvovexButtonVisualizar);
            this.Controls.Add(this.objZalvovexButtonImprimir);
            this.Controls.Add(this.objPanelCabecera);
            this.Controls.Add(this.objPanelLineas);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Name = "FormEmisionAlbaranes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Emisión de albaranes";
            this.Closed += new System.EventHandler(this.FormEmisionAlbaranes_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objPanelLineas.ResumeLayout(false);
            this.objPanelLineas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoNeto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorTara)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPesoBruto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).EndInit();
            this.objPanelCabecera.ResumeLayout(false);
            this.objPanelObraPropia.ResumeLayout(false);
            this.objPanelObraPropia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCodigoCentroNegocioDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCentroNegocioDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCentroCostoOrigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCodigoCentroCostoOrigen)).EndInit();
            this.objPanelClaves.ResumeLayout(false);
            this.objPanelClaves.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConductor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMatricula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObservaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionCentroNegocio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcionCentroCosto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumeroAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderMatricula)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoArticulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPesoBruto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConductor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
