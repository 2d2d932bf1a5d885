namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.IntroduccionFacturasSubcontratas
{
    public partial class FormIntroduccionFacturasSubcontratas : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoProveedor = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFacturasSubcontratas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderContrato = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTotales = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFecha = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProvider1FPago = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxMedicion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaAnterior = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaAnterior = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonDarConformidad = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorRetencion = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelPorcRetencion = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelFPagoRetencion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelSobre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorFPagoRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorSobre = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonFPagoRetencion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoFPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxElementos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridFacturasSubcontratas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorDiferencia = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImpFac = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotales = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotIva = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorTotRetGarantia = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorBaseImp = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelBaseImp = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxContrato = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonFPago = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorAnticipo = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorContrato = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorTipoIva = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoEmpresa = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionFPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFPago = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaContrato = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelAnticipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelIva = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxFactura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonBusquedaDeFacturas = new WelriTor.ZalvovexButton();
            this.objZalvovexCurrencyEditorTotal = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDireccion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDireccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaProveedores = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNif = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumeroFactura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNif = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objErrorProviderFPago = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturasSubcontratas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider1FPago)).BeginInit();
            this.objZalvovexGroupBoxMedicion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAnterior)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPagoRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSobre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFPago)).BeginInit();
            this.objZalvovexGroupBoxElementos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasSubcontratas)).BeginInit();
            this.objZalvovexGroupBoxTotales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDiferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImpFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRetGarantia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImp)).BeginInit();
            this.objZalvovexGroupBoxContrato.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAnticipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            this.objZalvovexGroupBoxFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFPago)).BeginInit();
            this.SuspendLayout();
            // 
            // objErrorProviderCodigoObra
            // 
            this.objErrorProviderCodigoObra.ContainerControl = this;
            // 
            // objErrorProviderCodigoProveedor
            // 
            this.objErrorProviderCodigoProveedor.ContainerControl = this;
            // 
            // objErrorProviderGridFacturasSubcontratas
            // 
            this.objErrorProviderGridFacturasSubcontratas.ContainerControl = this;
            // 
            // objErrorProviderContrato
            // 
            this.objErrorProviderContrato.ContainerControl = this;
            // 
            // objErrorProviderTotales
            // 
            this.objErrorProviderTotales.ContainerControl = this;
            // 
            // objErrorProviderFecha
            // 
            this.objErrorProviderFecha.ContainerControl = this;
            // 
            // objErrorProvider1FPago
            // 
            this.objErrorProvider1FPago.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Enabled = false;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(610, 255);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(171, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 13;
            this.objZalvovexButtonRefrescar.Text = "Cargar Descompuestos";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(139, 7);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(144, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 29;
            this.objZalvovexButtonEliminar.Text = "Eliminar Factura [F11]";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexGroupBoxMedicion
            // 
            this.objZalvovexGroupBoxMedicion.Clave = false;
            this.objZalvovexGroupBoxMedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxMedicion.Controls.Add(this.objZalvovexTextEditorPresupuesto);
            this.objZalvovexGroupBoxMedicion.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.objZalvovexGroupBoxMedicion.Controls.Add(this.objZalvovexDateTimeEditorFechaAnterior);
            this.objZalvovexGroupBoxMedicion.Controls.Add(this.objZalvovexLabelFechaAnterior);
            this.objZalvovexGroupBoxMedicion.Location = new System.Drawing.Point(393, 200);
            this.objZalvovexGroupBoxMedicion.ModificableDiseño = true;
            this.objZalvovexGroupBoxMedicion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxMedicion.ModificableVisible = true;
            this.objZalvovexGroupBoxMedicion.Name = "objZalvovexGroupBoxMedicion";
            this.objZalvovexGroupBoxMedicion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxMedicion.Size = new System.Drawing.Size(388, 46);
            this.objZalvovexGroupBoxMedicion.SoloLectura = false;
            this.objZalvovexGroupBoxMedicion.TabIndex = 20;
            this.objZalvovexGroupBoxMedicion.TabStop = false;
            this.objZalvovexGroupBoxMedicion.Text = "Datos Medición de Producción";
            // 
            // objZalvovexTextEditorPresupuesto
            // 
            this.objZalvovexTextEditorPresupuesto.AutoSize = false;
            this.objZalvovexTextEditorPresupuesto.Clave = false;
            this.objZalvovexTextEditorPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorPresupuesto.Enabled = false;
            this.objZalvovexTextEditorPresupuesto.Location = new System.Drawing.Point(89, 17);
            this.objZalvovexTextEditorPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorPresupuesto.Name = "objZalvovexTextEditorPresupuesto";
            this.objZalvovexTextEditorPresupuesto.ReadOnly = true;
            this.objZalvovexTextEditorPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorPresupuesto.Size = new System.Drawing.Size(70, 21);
            this.objZalvovexTextEditorPresupuesto.SoloLectura = true;
            this.objZalvovexTextEditorPresupuesto.TabIndex = 20;
            this.objZalvovexTextEditorPresupuesto.TabStop = false;
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(8, 20);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(70, 16);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 20;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexDateTimeEditorFechaAnterior
            // 
            this.objZalvovexDateTimeEditorFechaAnterior.Clave = false;
            this.objZalvovexDateTimeEditorFechaAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAnterior.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaAnterior.Location = new System.Drawing.Point(256, 17);
            this.objZalvovexDateTimeEditorFechaAnterior.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAnterior.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAnterior.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAnterior.Name = "objZalvovexDateTimeEditorFechaAnterior";
            this.objZalvovexDateTimeEditorFechaAnterior.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaAnterior.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAnterior.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaAnterior.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaAnterior.TabIndex = 20;
            this.objZalvovexDateTimeEditorFechaAnterior.TabStop = false;
            this.objZalvovexDateTimeEditorFechaAnterior.Value = null;
            // 
            // objZalvovexLabelFechaAnterior
            // 
            this.objZalvovexLabelFechaAnterior.Clave = false;
            this.objZalvovexLabelFechaAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaAnterior.Location = new System.Drawing.Point(210, 19);
            this.objZalvovexLabelFechaAnterior.ModificableDiseño = true;
            this.objZalvovexLabelFechaAnterior.ModificableHabilitado = true;
            this.objZalvovexLabelFechaAnterior.ModificableVisible = true;
            this.objZalvovexLabelFechaAnterior.Name = "objZalvovexLabelFechaAnterior";
            this.objZalvovexLabelFechaAnterior.ZalvovexVisible = true;
            this.objZalvovexLabelFechaAnterior.Size = new System.Drawing.Size(45, 17);
            this.objZalvovexLabelFechaAnterior.SoloLectura = false;
            this.objZalvovexLabelFechaAnterior.TabIndex = 20;
            this.objZalvovexLabelFechaAnterior.Text = "Fecha";
            // 
            // objZalvovexButtonNuevo
            // 
            this.objZalvovexButtonNuevo.Clave = false;
            this.objZalvovexButtonNuevo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevo.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexButtonNuevo.ModificableDiseño = true;
            this.objZalvovexButtonNuevo.ModificableHabilitado = true;
            this.objZalvovexButtonNuevo.ModificableVisible = true;
            this.objZalvovexButtonNuevo.Name = "objZalvovexButtonNuevo";
            this.objZalvovexButtonNuevo.ZalvovexVisible = true;
            this.objZalvovexButtonNuevo.Size = new System.Drawing.Size(130, 23);
            this.objZalvovexButtonNuevo.SoloLectura = false;
            this.objZalvovexButtonNuevo.TabIndex = 28;
            this.objZalvovexButtonNuevo.Text = "Nueva Factura [F3]";
            this.objZalvovexButtonNuevo.Click += new System.EventHandler(this.objZalvovexButtonNuevo_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(284, 7);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 26;
            this.objZalvovexButtonAceptar.Text = "Confirmar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(494, 7);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 27;
            this.objZalvovexButtonSalir.Text = "Refrescar [F5]";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonDarConformidad
            // 
            this.objZalvovexButtonDarConformidad.Clave = false;
            this.objZalvovexButtonDarConformidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDarConformidad.Enabled = false;
            this.objZalvovexButtonDarConformidad.Location = new System.Drawing.Point(389, 7);
            this.objZalvovexButtonDarConformidad.ModificableDiseño = true;
            this.objZalvovexButtonDarConformidad.ModificableHabilitado = true;
            this.objZalvovexButtonDarConformidad.ModificableVisible = true;
            this.objZalvovexButtonDarConformidad.Name = "objZalvovexButtonDarConformidad";
            this.objZalvovexButtonDarConformidad.ZalvovexVisible = true;
            this.objZalvovexButtonDarConformidad.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonDarConformidad.SoloLectura = false;
            this.objZalvovexButtonDarConformidad.TabIndex = 25;
            this.objZalvovexButtonDarConformidad.Text = "Recalcular [F9]";
            this.objZalvovexButtonDarConformidad.Click += new System.EventHandler(this.objZalvovexButtonDarConformidad_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexNumericEditorRetencion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelPorcRetencion);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabelFPagoRetencion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelSobre);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorFPagoRetencion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexComboEditorSobre);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonFPagoRetencion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorCodigoFPago);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 200);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(368, 77);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 8;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Retención por Garantía";
            // 
            // objZalvovexNumericEditorRetencion
            // 
            this.objZalvovexNumericEditorRetencion.Clave = false;
            this.objZalvovexNumericEditorRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditorRetencion.Location = new System.Drawing.Point(81, 17);
            this.objZalvovexNumericEditorRetencion.MaxValue = 99999;
            this.objZalvovexNumericEditorRetencion.MinValue = 0;
            this.objZalvovexNumericEditorRetencion.ModificableDiseño = true;
            this.objZalvovexNumericEditorRetencion.ModificableHabilitado = true;
            this.objZalvovexNumericEditorRetencion.ModificableVisible = true;
            this.objZalvovexNumericEditorRetencion.Name = "objZalvovexNumericEditorRetencion";
            this.objZalvovexNumericEditorRetencion.Nullable = true;
            this.objZalvovexNumericEditorRetencion.PromptChar = ' ';
            this.objZalvovexNumericEditorRetencion.ReadOnly = true;
            this.objZalvovexNumericEditorRetencion.ZalvovexVisible = true;
            this.objZalvovexNumericEditorRetencion.Size = new System.Drawing.Size(49, 21);
            this.objZalvovexNumericEditorRetencion.SoloLectura = true;
            this.objZalvovexNumericEditorRetencion.TabIndex = 10;
            this.objZalvovexNumericEditorRetencion.Value = null;
            // 
            // objZalvovexLabelPorcRetencion
            // 
            this.objZalvovexLabelPorcRetencion.Clave = false;
            this.objZalvovexLabelPorcRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPorcRetencion.Location = new System.Drawing.Point(10, 21);
            this.objZalvovexLabelPorcRetencion.ModificableDiseño = true;
            this.objZalvovexLabelPorcRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelPorcRetencion.ModificableVisible = true;
            this.objZalvovexLabelPorcRetencion.Name = "objZalvovexLabelPorcRetencion";
            this.objZalvovexLabelPorcRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelPorcRetencion.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelPorcRetencion.SoloLectura = false;
            this.objZalvovexLabelPorcRetencion.TabIndex = 10;
            this.objZalvovexLabelPorcRetencion.Text = "% Retención";
            // 
            // zalvovexLabelFPagoRetencion
            // 
            this.zalvovexLabelFPagoRetencion.Clave = false;
            this.zalvovexLabelFPagoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelFPagoRetencion.Location = new System.Drawing.Point(10, 50);
            this.zalvovexLabelFPagoRetencion.ModificableDiseño = true;
            this.zalvovexLabelFPagoRetencion.ModificableHabilitado = true;
            this.zalvovexLabelFPagoRetencion.ModificableVisible = true;
            this.zalvovexLabelFPagoRetencion.Name = "zalvovexLabelFPagoRetencion";
            this.zalvovexLabelFPagoRetencion.ZalvovexVisible = true;
            this.zalvovexLabelFPagoRetencion.Size = new System.Drawing.Size(68, 16);
            this.zalvovexLabelFPagoRetencion.SoloLectura = false;
            this.zalvovexLabelFPagoRetencion.TabIndex = 9;
            this.zalvovexLabelFPagoRetencion.Text = "F. Pago Ret.";
            // 
            // objZalvovexLabelSobre
            // 
            this.objZalvovexLabelSobre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelSobre.Clave = false;
            this.objZalvovexLabelSobre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSobre.Location = new System.Drawing.Point(201, 21);
            this.objZalvovexLabelSobre.ModificableDiseño = true;
            this.objZalvovexLabelSobre.ModificableHabilitado = true;
            this.objZalvovexLabelSobre.ModificableVisible = true;
            this.objZalvovexLabelSobre.Name = "objZalvovexLabelSobre";
            this.objZalvovexLabelSobre.ZalvovexVisible = true;
            this.objZalvovexLabelSobre.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelSobre.SoloLectura = false;
            this.objZalvovexLabelSobre.TabIndex = 8;
            this.objZalvovexLabelSobre.Text = "Sobre";
            // 
            // objZalvovexTextEditorFPagoRetencion
            // 
            this.objZalvovexTextEditorFPagoRetencion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorFPagoRetencion.Clave = false;
            this.objZalvovexTextEditorFPagoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFPagoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorFPagoRetencion.Enabled = false;
            this.objZalvovexTextEditorFPagoRetencion.Location = new System.Drawing.Point(167, 46);
            this.objZalvovexTextEditorFPagoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditorFPagoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditorFPagoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditorFPagoRetencion.Name = "objZalvovexTextEditorFPagoRetencion";
            this.objZalvovexTextEditorFPagoRetencion.ReadOnly = true;
            this.objZalvovexTextEditorFPagoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditorFPagoRetencion.Size = new System.Drawing.Size(188, 21);
            this.objZalvovexTextEditorFPagoRetencion.SoloLectura = true;
            this.objZalvovexTextEditorFPagoRetencion.TabIndex = 10;
            this.objZalvovexTextEditorFPagoRetencion.TabStop = false;
            // 
            // objZalvovexComboEditorSobre
            // 
            this.objZalvovexComboEditorSobre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorSobre.Clave = false;
            this.objZalvovexComboEditorSobre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorSobre.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorSobre.Location = new System.Drawing.Point(247, 17);
            this.objZalvovexComboEditorSobre.ModificableDiseño = true;
            this.objZalvovexComboEditorSobre.ModificableHabilitado = true;
            this.objZalvovexComboEditorSobre.ModificableVisible = false;
            this.objZalvovexComboEditorSobre.Name = "objZalvovexComboEditorSobre";
            this.objZalvovexComboEditorSobre.ZalvovexVisible = true;
            this.objZalvovexComboEditorSobre.Size = new System.Drawing.Size(108, 21);
            this.objZalvovexComboEditorSobre.SoloLectura = false;
            this.objZalvovexComboEditorSobre.TabIndex = 8;
            // 
            // objZalvovexButtonFPagoRetencion
            // 
            this.objZalvovexButtonFPagoRetencion.Clave = false;
            this.objZalvovexButtonFPagoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFPagoRetencion.Location = new System.Drawing.Point(135, 46);
            this.objZalvovexButtonFPagoRetencion.ModificableDiseño = true;
            this.objZalvovexButtonFPagoRetencion.ModificableHabilitado = true;
            this.objZalvovexButtonFPagoRetencion.ModificableVisible = true;
            this.objZalvovexButtonFPagoRetencion.Name = "objZalvovexButtonFPagoRetencion";
            this.objZalvovexButtonFPagoRetencion.ZalvovexVisible = true;
            this.objZalvovexButtonFPagoRetencion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFPagoRetencion.SoloLectura = false;
            this.objZalvovexButtonFPagoRetencion.TabIndex = 10;
            this.objZalvovexButtonFPagoRetencion.TabStop = false;
            this.objZalvovexButtonFPagoRetencion.Text = "B";
            this.objZalvovexButtonFPagoRetencion.Click += new System.EventHandler(this.objZalvovexButtonFPagoRetencion_Click);
            // 
            // objZalvovexTextEditorCodigoFPago
            // 
            this.objZalvovexTextEditorCodigoFPago.Clave = false;
            this.objZalvovexTextEditorCodigoFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoFPago.Location = new System.Drawing.Point(81, 46);
            this.objZalvovexTextEditorCodigoFPago.MaxLength = 5;
            this.objZalvovexTextEditorCodigoFPago.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoFPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoFPago.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoFPago.Name = "objZalvovexTextEditorCodigoFPago";
            this.objZalvovexTextEditorCodigoFPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoFPago.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorCodigoFPago.SoloLectura = false;
            this.objZalvovexTextEditorCodigoFPago.TabIndex = 9;
            this.objZalvovexTextEditorCodigoFPago.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoFPago_Leave);
            // 
            // objZalvovexGroupBoxElementos
            // 
            this.objZalvovexGroupBoxElementos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxElementos.Clave = false;
            this.objZalvovexGroupBoxElementos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxElementos.Controls.Add(this.objZalvovexWinGridFacturasSubcontratas);
            this.objZalvovexGroupBoxElementos.Location = new System.Drawing.Point(8, 283);
            this.objZalvovexGroupBoxElementos.ModificableDiseño = true;
            this.objZalvovexGroupBoxElementos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxElementos.ModificableVisible = true;
            this.objZalvovexGroupBoxElementos.Name = "objZalvovexGroupBoxElementos";
            this.objZalvovexGroupBoxElementos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxElementos.Size = new System.Drawing.Size(772, 199);
            this.objZalvovexGroupBoxElementos.SoloLectura = false;
            this.objZalvovexGroupBoxElementos.TabIndex = 14;
            this.objZalvovexGroupBoxElementos.TabStop = false;
            this.objZalvovexGroupBoxElementos.Text = "Elementos Subcontratados";
            // 
            // objZalvovexWinGridFacturasSubcontratas
            // 
            this.objZalvovexWinGridFacturasSubcontratas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturasSubcontratas.Clave = false;
            this.objZalvovexWinGridFacturasSubcontratas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFacturasSubcontratas.EventCounter = 0;
            this.objZalvovexWinGridFacturasSubcontratas.Location = new System.Drawing.Point(14, 19);
            this.objZalvovexWinGridFacturasSubcontratas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturasSubcontratas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturasSubcontratas.ModificableVisible = false;
            this.objZalvovexWinGridFacturasSubcontratas.Name = "objZalvovexWinGridFacturasSubcontratas";
            this.objZalvovexWinGridFacturasSubcontratas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturasSubcontratas.Size = new System.Drawing.Size(745, 171);
            this.objZalvovexWinGridFacturasSubcontratas.SoloLectura = false;
            this.objZalvovexWinGridFacturasSubcontratas.TabIndex = 16;
            this.objZalvovexWinGridFacturasSubcontratas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFacturasSubcontratas.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGridFacturasSubcontratas_BeforeCellDeactivate);
            this.objZalvovexWinGridFacturasSubcontratas.Leave += new System.EventHandler(this.objZalvovexWinGridFacturasSubcontratas_Leave);
            // 
            // objZalvovexGroupBoxTotales
            // 
            this.objZalvovexGroupBoxTotales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxTotales.Clave = false;
            this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorDiferencia);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel8);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorImpFac);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel6);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotales);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotIva);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorTotRetGarantia);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexCurrencyEditorBaseImp);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexLabelBaseImp);
            this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(9, 486);
            this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotales.ModificableVisible = true;
            this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
            this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(772, 78);
            this.objZalvovexGroupBoxTotales.SoloLectura = false;
            this.objZalvovexGroupBoxTotales.TabIndex = 14;
            this.objZalvovexGroupBoxTotales.TabStop = false;
            this.objZalvovexGroupBoxTotales.Text = "Totales";
            // 
            // objZalvovexCurrencyEditorDiferencia
            // 
            this.objZalvovexCurrencyEditorDiferencia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorDiferencia.AutoSize = false;
            this.objZalvovexCurrencyEditorDiferencia.Clave = false;
            this.objZalvovexCurrencyEditorDiferencia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorDiferencia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorDiferencia.Location = new System.Drawing.Point(645, 43);
            this.objZalvovexCurrencyEditorDiferencia.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorDiferencia.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorDiferencia.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorDiferencia.ModificableVisible = true;
            this.objZalvovexCurrencyEditorDiferencia.Name = "objZalvovexCurrencyEditorDiferencia";
            this.objZalvovexCurrencyEditorDiferencia.PromptChar = ' ';
            this.objZalvovexCurrencyEditorDiferencia.ReadOnly = true;
            this.objZalvovexCurrencyEditorDiferencia.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorDiferencia.Size = new System.Drawing.Size(117, 21);
            this.objZalvovexCurrencyEditorDiferencia.SoloLectura = true;
            this.objZalvovexCurrencyEditorDiferencia.TabIndex = 22;
            this.objZalvovexCurrencyEditorDiferencia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(572, 51);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(77, 13);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 21;
            this.zalvovexLabel8.Text = "Diferencia";
            // 
            // objZalvovexCurrencyEditorImpFac
            // 
            this.objZalvovexCurrencyEditorImpFac.AutoSize = false;
            this.objZalvovexCurrencyEditorImpFac.Clave = false;
            this.objZalvovexCurrencyEditorImpFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImpFac.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImpFac.Location = new System.Drawing.Point(93, 17);
            this.objZalvovexCurrencyEditorImpFac.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorImpFac.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImpFac.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImpFac.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImpFac.Name = "objZalvovexCurrencyEditorImpFac";
            this.objZalvovexCurrencyEditorImpFac.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImpFac.ReadOnly = true;
            this.objZalvovexCurrencyEditorImpFac.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImpFac.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorImpFac.SoloLectura = true;
            this.objZalvovexCurrencyEditorImpFac.TabIndex = 20;
            this.objZalvovexCurrencyEditorImpFac.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImpFac.Visible = false;
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(6, 21);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(84, 17);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 20;
            this.zalvovexLabel6.Text = "Importe Factura";
            this.zalvovexLabel6.Visible = false;
            // 
            // objZalvovexCurrencyEditorTotales
            // 
            this.objZalvovexCurrencyEditorTotales.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotales.AutoSize = false;
            this.objZalvovexCurrencyEditorTotales.Clave = false;
            this.objZalvovexCurrencyEditorTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorTotales.Location = new System.Drawing.Point(645, 15);
            this.objZalvovexCurrencyEditorTotales.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotales.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotales.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotales.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotales.Name = "objZalvovexCurrencyEditorTotales";
            this.objZalvovexCurrencyEditorTotales.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotales.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotales.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotales.Size = new System.Drawing.Size(117, 21);
            this.objZalvovexCurrencyEditorTotales.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotales.TabIndex = 20;
            this.objZalvovexCurrencyEditorTotales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTotIva
            // 
            this.objZalvovexCurrencyEditorTotIva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotIva.AutoSize = false;
            this.objZalvovexCurrencyEditorTotIva.Clave = false;
            this.objZalvovexCurrencyEditorTotIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorTotIva.Location = new System.Drawing.Point(464, 15);
            this.objZalvovexCurrencyEditorTotIva.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotIva.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotIva.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotIva.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotIva.Name = "objZalvovexCurrencyEditorTotIva";
            this.objZalvovexCurrencyEditorTotIva.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotIva.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotIva.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotIva.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorTotIva.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotIva.TabIndex = 20;
            this.objZalvovexCurrencyEditorTotIva.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorTotRetGarantia
            // 
            this.objZalvovexCurrencyEditorTotRetGarantia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotRetGarantia.AutoSize = false;
            this.objZalvovexCurrencyEditorTotRetGarantia.Clave = false;
            this.objZalvovexCurrencyEditorTotRetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotRetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorTotRetGarantia.Location = new System.Drawing.Point(464, 43);
            this.objZalvovexCurrencyEditorTotRetGarantia.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotRetGarantia.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.Name = "objZalvovexCurrencyEditorTotRetGarantia";
            this.objZalvovexCurrencyEditorTotRetGarantia.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotRetGarantia.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexCurrencyEditorTotRetGarantia.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotRetGarantia.TabIndex = 20;
            this.objZalvovexCurrencyEditorTotRetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorBaseImp
            // 
            this.objZalvovexCurrencyEditorBaseImp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorBaseImp.AutoSize = false;
            this.objZalvovexCurrencyEditorBaseImp.Clave = false;
            this.objZalvovexCurrencyEditorBaseImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorBaseImp.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorBaseImp.Location = new System.Drawing.Point(287, 15);
            this.objZalvovexCurrencyEditorBaseImp.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorBaseImp.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorBaseImp.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorBaseImp.ModificableVisible = true;
            this.objZalvovexCurrencyEditorBaseImp.Name = "objZalvovexCurrencyEditorBaseImp";
            this.objZalvovexCurrencyEditorBaseImp.PromptChar = ' ';
            this.objZalvovexCurrencyEditorBaseImp.ReadOnly = true;
            this.objZalvovexCurrencyEditorBaseImp.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorBaseImp.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexCurrencyEditorBaseImp.SoloLectura = true;
            this.objZalvovexCurrencyEditorBaseImp.TabIndex = 20;
            this.objZalvovexCurrencyEditorBaseImp.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(572, 23);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(77, 13);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 20;
            this.zalvovexLabel5.Text = "Total Factura";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(397, 23);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(61, 13);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 20;
            this.zalvovexLabel4.Text = "Total IVA";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(397, 43);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(72, 29);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 20;
            this.zalvovexLabel1.Text = "Retención por Garantía";
            // 
            // objZalvovexLabelBaseImp
            // 
            this.objZalvovexLabelBaseImp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelBaseImp.Clave = false;
            this.objZalvovexLabelBaseImp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelBaseImp.Location = new System.Drawing.Point(228, 15);
            this.objZalvovexLabelBaseImp.ModificableDiseño = true;
            this.objZalvovexLabelBaseImp.ModificableHabilitado = true;
            this.objZalvovexLabelBaseImp.ModificableVisible = true;
            this.objZalvovexLabelBaseImp.Name = "objZalvovexLabelBaseImp";
            this.objZalvovexLabelBaseImp.ZalvovexVisible = true;
            this.objZalvovexLabelBaseImp.Size = new System.Drawing.Size(58, 32);
            this.objZalvovexLabelBaseImp.SoloLectura = false;
            this.objZalvovexLabelBaseImp.TabIndex = 20;
            this.objZalvovexLabelBaseImp.Text = "Base Imponible";
            // 
            // objZalvovexGroupBoxContrato
            // 
            this.objZalvovexGroupBoxContrato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxContrato.Clave = false;
            this.objZalvovexGroupBoxContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexButtonFPago);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescObra);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexNumericEditorAnticipo);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexNumericEditorContrato);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexComboEditorTipoIva);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorCodigoEmpresa);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorDescripcionFPago);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorFPago);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.zalvovexLabel11);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexButtonBusquedaContrato);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelFormaPago);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelAnticipo);
            this.objZalvovexGroupBoxContrato.Controls.Add(this.objZalvovexLabelIva);
            this.objZalvovexGroupBoxContrato.Location = new System.Drawing.Point(8, 120);
            this.objZalvovexGroupBoxContrato.ModificableDiseño = true;
            this.objZalvovexGroupBoxContrato.ModificableHabilitado = true;
            this.objZalvovexGroupBoxContrato.ModificableVisible = true;
            this.objZalvovexGroupBoxContrato.Name = "objZalvovexGroupBoxContrato";
            this.objZalvovexGroupBoxContrato.ZalvovexVisible = true;
            this.objZalvovexGroupBoxContrato.Size = new System.Drawing.Size(772, 76);
            this.objZalvovexGroupBoxContrato.SoloLectura = false;
            this.objZalvovexGroupBoxContrato.TabIndex = 5;
            this.objZalvovexGroupBoxContrato.TabStop = false;
            this.objZalvovexGroupBoxContrato.Text = "Datos del Contrato";
            // 
            // objZalvovexButtonFPago
            // 
            this.objZalvovexButtonFPago.Clave = false;
            this.objZalvovexButtonFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFPago.Location = new System.Drawing.Point(120, 46);
            this.objZalvovexButtonFPago.ModificableDiseño = true;
            this.objZalvovexButtonFPago.ModificableHabilitado = true;
            this.objZalvovexButtonFPago.ModificableVisible = true;
            this.objZalvovexButtonFPago.Name = "objZalvovexButtonFPago";
            this.objZalvovexButtonFPago.ZalvovexVisible = true;
            this.objZalvovexButtonFPago.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFPago.SoloLectura = false;
            this.objZalvovexButtonFPago.TabIndex = 11;
            this.objZalvovexButtonFPago.TabStop = false;
            this.objZalvovexButtonFPago.Text = "B";
            this.objZalvovexButtonFPago.Click += new System.EventHandler(this.objZalvovexButtonFPago_Click);
            // 
            // objZalvovexTextEditorDescObra
            // 
            this.objZalvovexTextEditorDescObra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescObra.AutoSize = false;
            this.objZalvovexTextEditorDescObra.Clave = false;
            this.objZalvovexTextEditorDescObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescObra.Enabled = false;
            this.objZalvovexTextEditorDescObra.Location = new System.Drawing.Point(253, 17);
            this.objZalvovexTextEditorDescObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescObra.Name = "objZalvovexTextEditorDescObra";
            this.objZalvovexTextEditorDescObra.ReadOnly = true;
            this.objZalvovexTextEditorDescObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescObra.Size = new System.Drawing.Size(122, 21);
            this.objZalvovexTextEditorDescObra.SoloLectura = true;
            this.objZalvovexTextEditorDescObra.TabIndex = 8;
            this.objZalvovexTextEditorDescObra.TabStop = false;
            // 
            // objZalvovexNumericEditorAnticipo
            // 
            this.objZalvovexNumericEditorAnticipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexNumericEditorAnticipo.Clave = false;
            this.objZalvovexNumericEditorAnticipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorAnticipo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexNumericEditorAnticipo.Location = new System.Drawing.Point(700, 46);
            this.objZalvovexNumericEditorAnticipo.MaxValue = 99999;
            this.objZalvovexNumericEditorAnticipo.MinValue = 0;
            this.objZalvovexNumericEditorAnticipo.ModificableDiseño = true;
            this.objZalvovexNumericEditorAnticipo.ModificableHabilitado = true;
            this.objZalvovexNumericEditorAnticipo.ModificableVisible = true;
            this.objZalvovexNumericEditorAnticipo.Name = "objZalvovexNumericEditorAnticipo";
            this.objZalvovexNumericEditorAnticipo.Nullable = true;
            this.objZalvovexNumericEditorAnticipo.PromptChar = ' ';
            this.objZalvovexNumericEditorAnticipo.ReadOnly = true;
            this.objZalvovexNumericEditorAnticipo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorAnticipo.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexNumericEditorAnticipo.SoloLectura = true;
            this.objZalvovexNumericEditorAnticipo.TabIndex = 6;
            this.objZalvovexNumericEditorAnticipo.Value = null;
            this.objZalvovexNumericEditorAnticipo.Visible = false;
            // 
            // objZalvovexNumericEditorContrato
            // 
            this.objZalvovexNumericEditorContrato.Clave = false;
            this.objZalvovexNumericEditorContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorContrato.Location = new System.Drawing.Point(57, 17);
            this.objZalvovexNumericEditorContrato.ModificableDiseño = true;
            this.objZalvovexNumericEditorContrato.ModificableHabilitado = true;
            this.objZalvovexNumericEditorContrato.ModificableVisible = true;
            this.objZalvovexNumericEditorContrato.Name = "objZalvovexNumericEditorContrato";
            this.objZalvovexNumericEditorContrato.PromptChar = ' ';
            this.objZalvovexNumericEditorContrato.ZalvovexVisible = true;
            this.objZalvovexNumericEditorContrato.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexNumericEditorContrato.SoloLectura = false;
            this.objZalvovexNumericEditorContrato.TabIndex = 5;
            this.objZalvovexNumericEditorContrato.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorContrato_AfterEnterEditMode);
            this.objZalvovexNumericEditorContrato.Leave += new System.EventHandler(this.objZalvovexNumericEditorContrato_Leave);
            // 
            // objZalvovexComboEditorTipoIva
            // 
            this.objZalvovexComboEditorTipoIva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorTipoIva.Clave = false;
            this.objZalvovexComboEditorTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoIva.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoIva.Location = new System.Drawing.Point(460, 46);
            this.objZalvovexComboEditorTipoIva.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoIva.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoIva.ModificableVisible = false;
            this.objZalvovexComboEditorTipoIva.Name = "objZalvovexComboEditorTipoIva";
            this.objZalvovexComboEditorTipoIva.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoIva.Size = new System.Drawing.Size(162, 21);
            this.objZalvovexComboEditorTipoIva.SoloLectura = false;
            this.objZalvovexComboEditorTipoIva.TabIndex = 7;
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(526, 17);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(236, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 6;
            this.objZalvovexTextEditorDescripcionEmpresa.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoEmpresa
            // 
            this.objZalvovexTextEditorCodigoEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorCodigoEmpresa.AutoSize = false;
            this.objZalvovexTextEditorCodigoEmpresa.Clave = false;
            this.objZalvovexTextEditorCodigoEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoEmpresa.Enabled = false;
            this.objZalvovexTextEditorCodigoEmpresa.Location = new System.Drawing.Point(460, 17);
            this.objZalvovexTextEditorCodigoEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoEmpresa.Name = "objZalvovexTextEditorCodigoEmpresa";
            this.objZalvovexTextEditorCodigoEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorCodigoEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoEmpresa.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditorCodigoEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorCodigoEmpresa.TabIndex = 6;
            this.objZalvovexTextEditorCodigoEmpresa.TabStop = false;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(401, 20);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(61, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 6;
            this.zalvovexLabel2.Text = "Empresa";
            // 
            // objZalvovexTextEditorDescripcionFPago
            // 
            this.objZalvovexTextEditorDescripcionFPago.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionFPago.AutoSize = false;
            this.objZalvovexTextEditorDescripcionFPago.Clave = false;
            this.objZalvovexTextEditorDescripcionFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionFPago.Enabled = false;
            this.objZalvovexTextEditorDescripcionFPago.Location = new System.Drawing.Point(148, 46);
            this.objZalvovexTextEditorDescripcionFPago.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionFPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionFPago.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionFPago.Name = "objZalvovexTextEditorDescripcionFPago";
            this.objZalvovexTextEditorDescripcionFPago.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionFPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionFPago.Size = new System.Drawing.Size(227, 21);
            this.objZalvovexTextEditorDescripcionFPago.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionFPago.TabIndex = 6;
            this.objZalvovexTextEditorDescripcionFPago.TabStop = false;
            // 
            // objZalvovexTextEditorFPago
            // 
            this.objZalvovexTextEditorFPago.AutoSize = false;
            this.objZalvovexTextEditorFPago.Clave = false;
            this.objZalvovexTextEditorFPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFPago.Location = new System.Drawing.Point(58, 46);
            this.objZalvovexTextEditorFPago.ModificableDiseño = true;
            this.objZalvovexTextEditorFPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorFPago.ModificableVisible = false;
            this.objZalvovexTextEditorFPago.Name = "objZalvovexTextEditorFPago";
            this.objZalvovexTextEditorFPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorFPago.Size = new System.Drawing.Size(58, 21);
            this.objZalvovexTextEditorFPago.SoloLectura = false;
            this.objZalvovexTextEditorFPago.TabIndex = 6;
            this.objZalvovexTextEditorFPago.Leave += new System.EventHandler(this.objZalvovexTextEditorFPago_Leave);
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(8, 20);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 5;
            this.zalvovexLabel11.Text = "Contrato";
            // 
            // objZalvovexButtonBusquedaContrato
            // 
            this.objZalvovexButtonBusquedaContrato.Clave = false;
            this.objZalvovexButtonBusquedaContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaContrato.Location = new System.Drawing.Point(126, 17);
            this.objZalvovexButtonBusquedaContrato.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaContrato.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaContrato.ModificableVisible = true;
            this.objZalvovexButtonBusquedaContrato.Name = "objZalvovexButtonBusquedaContrato";
            this.objZalvovexButtonBusquedaContrato.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaContrato.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaContrato.SoloLectura = false;
            this.objZalvovexButtonBusquedaContrato.TabIndex = 6;
            this.objZalvovexButtonBusquedaContrato.TabStop = false;
            this.objZalvovexButtonBusquedaContrato.Text = "B";
            this.objZalvovexButtonBusquedaContrato.Click += new System.EventHandler(this.objZalvovexButtonBusquedaContrato_Click);
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(190, 17);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(61, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 6;
            this.objZalvovexTextEditorCodigoObra.TabStop = false;
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(158, 19);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(36, 17);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 6;
            this.objZalvovexLabelObra.Text = "Obra";
            // 
            // objZalvovexLabelFormaPago
            // 
            this.objZalvovexLabelFormaPago.Clave = false;
            this.objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFormaPago.Location = new System.Drawing.Point(8, 51);
            this.objZalvovexLabelFormaPago.ModificableDiseño = true;
            this.objZalvovexLabelFormaPago.ModificableHabilitado = true;
            this.objZalvovexLabelFormaPago.ModificableVisible = true;
            this.objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
            this.objZalvovexLabelFormaPago.ZalvovexVisible = true;
            this.objZalvovexLabelFormaPago.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelFormaPago.SoloLectura = false;
            this.objZalvovexLabelFormaPago.TabIndex = 6;
            this.objZalvovexLabelFormaPago.Text = "F. Pago";
            // 
            // objZalvovexLabelAnticipo
            // 
            this.objZalvovexLabelAnticipo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelAnticipo.Clave = false;
            this.objZalvovexLabelAnticipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAnticipo.Location = new System.Drawing.Point(637, 51);
            this.objZalvovexLabelAnticipo.ModificableDiseño = true;
            this.objZalvovexLabelAnticipo.ModificableHabilitado = true;
            this.objZalvovexLabelAnticipo.ModificableVisible = true;
            this.objZalvovexLabelAnticipo.Name = "objZalvovexLabelAnticipo";
            this.objZalvovexLabelAnticipo.ZalvovexVisible = true;
            this.objZalvovexLabelAnticipo.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelAnticipo.SoloLectura = false;
            this.objZalvovexLabelAnticipo.TabIndex = 6;
            this.objZalvovexLabelAnticipo.Text = "% Anticipo";
            this.objZalvovexLabelAnticipo.Visible = false;
            // 
            // objZalvovexLabelIva
            // 
            this.objZalvovexLabelIva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelIva.Clave = false;
            this.objZalvovexLabelIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIva.Location = new System.Drawing.Point(401, 51);
            this.objZalvovexLabelIva.ModificableDiseño = true;
            this.objZalvovexLabelIva.ModificableHabilitado = true;
            this.objZalvovexLabelIva.ModificableVisible = true;
            this.objZalvovexLabelIva.Name = "objZalvovexLabelIva";
            this.objZalvovexLabelIva.ZalvovexVisible = true;
            this.objZalvovexLabelIva.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelIva.SoloLectura = false;
            this.objZalvovexLabelIva.TabIndex = 7;
            this.objZalvovexLabelIva.Text = "Tipo Iva";
            // 
            // objZalvovexGroupBoxFactura
            // 
            this.objZalvovexGroupBoxFactura.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFactura.Clave = false;
            this.objZalvovexGroupBoxFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexButtonBusquedaDeFacturas);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexCurrencyEditorTotal);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelTotal);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorDireccion);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelDireccion);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorPostal);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorDescripcionProvincia);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelPostal);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexButtonBusquedaProveedores);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelNif);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorNumeroFactura);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexTextEditorNif);
            this.objZalvovexGroupBoxFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxFactura.Location = new System.Drawing.Point(8, 42);
            this.objZalvovexGroupBoxFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxFactura.Name = "objZalvovexGroupBoxFactura";
            this.objZalvovexGroupBoxFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFactura.Size = new System.Drawing.Size(772, 74);
            this.objZalvovexGroupBoxFactura.SoloLectura = false;
            this.objZalvovexGroupBoxFactura.TabIndex = 0;
            this.objZalvovexGroupBoxFactura.TabStop = false;
            this.objZalvovexGroupBoxFactura.Text = "Datos de la Factura";
            // 
            // objZalvovexButtonBusquedaDeFacturas
            // 
            this.objZalvovexButtonBusquedaDeFacturas.Clave = false;
            this.objZalvovexButtonBusquedaDeFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaDeFacturas.Location = new System.Drawing.Point(126, 16);
            this.objZalvovexButtonBusquedaDeFacturas.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaDeFacturas.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaDeFacturas.ModificableVisible = true;
            this.objZalvovexButtonBusquedaDeFacturas.Name = "objZalvovexButtonBusquedaDeFacturas";
            this.objZalvovexButtonBusquedaDeFacturas.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaDeFacturas.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaDeFacturas.SoloLectura = false;
            this.objZalvovexButtonBusquedaDeFacturas.TabIndex = 1;
            this.objZalvovexButtonBusquedaDeFacturas.TabStop = false;
            this.objZalvovexButtonBusquedaDeFacturas.Text = "B";
            this.objZalvovexButtonBusquedaDeFacturas.Click += new System.EventHandler(this.objZalvovexButtonBusquedaDeFacturas_Click);
            // 
            // objZalvovexCurrencyEditorTotal
            // 
            this.objZalvovexCurrencyEditorTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexCurrencyEditorTotal.AutoSize = false;
            this.objZalvovexCurrencyEditorTotal.Clave = false;
            this.objZalvovexCurrencyEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorTotal.Location = new System.Drawing.Point(646, 45);
            this.objZalvovexCurrencyEditorTotal.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotal.Name = "objZalvovexCurrencyEditorTotal";
            this.objZalvovexCurrencyEditorTotal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotal.Size = new System.Drawing.Size(120, 21);
            this.objZalvovexCurrencyEditorTotal.SoloLectura = false;
            this.objZalvovexCurrencyEditorTotal.TabIndex = 7;
            this.objZalvovexCurrencyEditorTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotal.AfterEnterEditMode += new System.EventHandler(this.objZalvovexCurrencyEditorTotal_AfterEnterEditMode);
            // 
            // objZalvovexLabelTotal
            // 
            this.objZalvovexLabelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelTotal.Clave = false;
            this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotal.Location = new System.Drawing.Point(613, 48);
            this.objZalvovexLabelTotal.ModificableDiseño = true;
            this.objZalvovexLabelTotal.ModificableHabilitado = true;
            this.objZalvovexLabelTotal.ModificableVisible = true;
            this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            this.objZalvovexLabelTotal.ZalvovexVisible = true;
            this.objZalvovexLabelTotal.Size = new System.Drawing.Size(35, 16);
            this.objZalvovexLabelTotal.SoloLectura = false;
            this.objZalvovexLabelTotal.TabIndex = 7;
            this.objZalvovexLabelTotal.Text = "Total";
            // 
            // objZalvovexTextEditorDireccion
            // 
            this.objZalvovexTextEditorDireccion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDireccion.Clave = false;
            this.objZalvovexTextEditorDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDireccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDireccion.Enabled = false;
            this.objZalvovexTextEditorDireccion.Location = new System.Drawing.Point(466, 45);
            this.objZalvovexTextEditorDireccion.MaxLength = 30;
            this.objZalvovexTextEditorDireccion.ModificableDiseño = true;
            this.objZalvovexTextEditorDireccion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDireccion.ModificableVisible = false;
            this.objZalvovexTextEditorDireccion.Name = "objZalvovexTextEditorDireccion";
            this.objZalvovexTextEditorDireccion.ReadOnly = true;
            this.objZalvovexTextEditorDireccion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDireccion.Size = new System.Drawing.Size(141, 21);
            this.objZalvovexTextEditorDireccion.SoloLectura = true;
            this.objZalvovexTextEditorDireccion.TabIndex = 20;
            this.objZalvovexTextEditorDireccion.TabStop = false;
            // 
            // objZalvovexLabelDireccion
            // 
            this.objZalvovexLabelDireccion.Clave = false;
            this.objZalvovexLabelDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDireccion.Location = new System.Drawing.Point(413, 48);
            this.objZalvovexLabelDireccion.ModificableDiseño = true;
            this.objZalvovexLabelDireccion.ModificableHabilitado = true;
            this.objZalvovexLabelDireccion.ModificableVisible = true;
            this.objZalvovexLabelDireccion.Name = "objZalvovexLabelDireccion";
            this.objZalvovexLabelDireccion.ZalvovexVisible = true;
            this.objZalvovexLabelDireccion.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelDireccion.SoloLectura = false;
            this.objZalvovexLabelDireccion.TabIndex = 20;
            this.objZalvovexLabelDireccion.Text = "Dirección";
            // 
            // objZalvovexTextEditorPostal
            // 
            this.objZalvovexTextEditorPostal.AutoSize = false;
            this.objZalvovexTextEditorPostal.Clave = false;
            this.objZalvovexTextEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorPostal.Enabled = false;
            this.objZalvovexTextEditorPostal.Location = new System.Drawing.Point(208, 45);
            this.objZalvovexTextEditorPostal.MaxLength = 20;
            this.objZalvovexTextEditorPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostal.ModificableVisible = false;
            this.objZalvovexTextEditorPostal.Name = "objZalvovexTextEditorPostal";
            this.objZalvovexTextEditorPostal.ReadOnly = true;
            this.objZalvovexTextEditorPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostal.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditorPostal.SoloLectura = true;
            this.objZalvovexTextEditorPostal.TabIndex = 20;
            this.objZalvovexTextEditorPostal.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionProvincia
            // 
            this.objZalvovexTextEditorDescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProvincia.Clave = false;
            this.objZalvovexTextEditorDescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionProvincia.Enabled = false;
            this.objZalvovexTextEditorDescripcionProvincia.Location = new System.Drawing.Point(266, 45);
            this.objZalvovexTextEditorDescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProvincia.Name = "objZalvovexTextEditorDescripcionProvincia";
            this.objZalvovexTextEditorDescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProvincia.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexTextEditorDescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionProvincia.TabIndex = 20;
            this.objZalvovexTextEditorDescripcionProvincia.TabStop = false;
            // 
            // objZalvovexLabelPostal
            // 
            this.objZalvovexLabelPostal.Clave = false;
            this.objZalvovexLabelPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostal.Location = new System.Drawing.Point(158, 48);
            this.objZalvovexLabelPostal.ModificableDiseño = true;
            this.objZalvovexLabelPostal.ModificableHabilitado = true;
            this.objZalvovexLabelPostal.ModificableVisible = true;
            this.objZalvovexLabelPostal.Name = "objZalvovexLabelPostal";
            this.objZalvovexLabelPostal.ZalvovexVisible = true;
            this.objZalvovexLabelPostal.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelPostal.SoloLectura = false;
            this.objZalvovexLabelPostal.TabIndex = 20;
            this.objZalvovexLabelPostal.Text = "C. Postal";
            // 
            // objZalvovexNumericEditorCodigoProveedor
            // 
            this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
            this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(240, 16);
            this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
            this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
            this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
            this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(67, 21);
            this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 2;
            this.objZalvovexNumericEditorCodigoProveedor.Value = null;
            this.objZalvovexNumericEditorCodigoProveedor.AfterEnterEditMode += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_AfterEnterEditMode);
            this.objZalvovexNumericEditorCodigoProveedor.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoProveedor_Leave);
            // 
            // objZalvovexTextEditorNombreProveedor
            // 
            this.objZalvovexTextEditorNombreProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorNombreProveedor.Clave = false;
            this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNombreProveedor.Enabled = false;
            this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(348, 16);
            this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
            this.objZalvovexTextEditorNombreProveedor.ReadOnly = true;
            this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(284, 21);
            this.objZalvovexTextEditorNombreProveedor.SoloLectura = true;
            this.objZalvovexTextEditorNombreProveedor.TabIndex = 20;
            this.objZalvovexTextEditorNombreProveedor.TabStop = false;
            // 
            // objZalvovexButtonBusquedaProveedores
            // 
            this.objZalvovexButtonBusquedaProveedores.Clave = false;
            this.objZalvovexButtonBusquedaProveedores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaProveedores.Location = new System.Drawing.Point(313, 16);
            this.objZalvovexButtonBusquedaProveedores.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaProveedores.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaProveedores.ModificableVisible = true;
            this.objZalvovexButtonBusquedaProveedores.Name = "objZalvovexButtonBusquedaProveedores";
            this.objZalvovexButtonBusquedaProveedores.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaProveedores.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaProveedores.SoloLectura = false;
            this.objZalvovexButtonBusquedaProveedores.TabIndex = 3;
            this.objZalvovexButtonBusquedaProveedores.TabStop = false;
            this.objZalvovexButtonBusquedaProveedores.Text = "B";
            this.objZalvovexButtonBusquedaProveedores.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedores_Click);
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(180, 19);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 2;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexLabelNif
            // 
            this.objZalvovexLabelNif.Clave = false;
            this.objZalvovexLabelNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNif.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelNif.ModificableDiseño = true;
            this.objZalvovexLabelNif.ModificableHabilitado = true;
            this.objZalvovexLabelNif.ModificableVisible = true;
            this.objZalvovexLabelNif.Name = "objZalvovexLabelNif";
            this.objZalvovexLabelNif.ZalvovexVisible = true;
            this.objZalvovexLabelNif.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNif.SoloLectura = false;
            this.objZalvovexLabelNif.TabIndex = 20;
            this.objZalvovexLabelNif.Text = "NIF/CIF";
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(638, 18);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 4;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(677, 16);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.Nullable = false;
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 4;
            this.objZalvovexDateTimeEditorFecha.Leave += new System.EventHandler(this.objZalvovexDateTimeEditorFecha_Leave);
            // 
            // objZalvovexTextEditorNumeroFactura
            // 
            this.objZalvovexTextEditorNumeroFactura.Clave = false;
            this.objZalvovexTextEditorNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumeroFactura.Location = new System.Drawing.Point(56, 16);
            this.objZalvovexTextEditorNumeroFactura.MaxLength = 30;
            this.objZalvovexTextEditorNumeroFactura.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroFactura.Name = "objZalvovexTextEditorNumeroFactura";
            this.objZalvovexTextEditorNumeroFactura.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroFactura.Size = new System.Drawing.Size(64, 21);
            this.objZalvovexTextEditorNumeroFactura.SoloLectura = false;
            this.objZalvovexTextEditorNumeroFactura.TabIndex = 0;
            this.objZalvovexTextEditorNumeroFactura.Leave += new System.EventHandler(this.objZalvovexTextEditorNumeroFactura_Leave);
            // 
            // objZalvovexTextEditorNif
            // 
            this.objZalvovexTextEditorNif.AutoSize = false;
            this.objZalvovexTextEditorNif.Clave = false;
            this.objZalvovexTextEditorNif.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNif.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNif.Enabled = false;
            this.objZalvovexTextEditorNif.Location = new System.Drawing.Point(56, 45);
            this.objZalvovexTextEditorNif.MaxLength = 20;
            this.objZalvovexTextEditorNif.ModificableDiseño = true;
            this.objZalvovexTextEditorNif.ModificableHabilitado = true;
            this.objZalvovexTextEditorNif.ModificableVisible = false;
            this.objZalvovexTextEditorNif.Name = "objZalvovexTextEditorNif";
            this.objZalvovexTextEditorNif.ReadOnly = true;
            this.objZalvovexTextEditorNif.ZalvovexVisible = true;
            this.objZalvovexTextEditorNif.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexTextEditorNif.SoloLectura = true;
            this.objZalvovexTextEditorNif.TabIndex = 20;
            this.objZalvovexTextEditorNif.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 0;
            this.objZalvovexLabelNumero.Text = "Número:";
            // 
            // objErrorProviderFPago
            // 
            this.objErrorProviderFPago.ContainerControl = this;
            // 
            // FormIntroduccionFacturasSubcontratas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexGroupBoxMedicion);
            this.Controls.Add(this.objZalvovexButtonNuevo);
            this.Controls.Add(this.objZalvovexButtonAceptar);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexButtonDarConformidad);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxElementos);
            this.Controls.Add(this.objZalvovexGroupBoxTotales);
            this.Controls.Add(this.objZalvovexGroupBoxContrato);
            this.Controls.Add(this.objZalvovexGroupBoxFactura);
            this.Name = "FormIntroduccionFacturasSubcontratas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Facturas de Subcontratas";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormIntroduccionFacturasSubcontratas_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFacturasSubcontratas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider1FPago)).EndInit();
            this.objZalvovexGroupBoxMedicion.ResumeLayout(false);
            this.objZalvovexGroupBoxMedicion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAnterior)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPagoRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSobre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoFPago)).EndInit();
            this.objZalvovexGroupBoxElementos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasSubcontratas)).EndInit();
            this.objZalvovexGroupBoxTotales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDiferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImpFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotRetGarantia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorBaseImp)).EndInit();
            this.objZalvovexGroupBoxContrato.ResumeLayout(false);
            this.objZalvovexGroupBoxContrato.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorAnticipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            this.objZalvovexGroupBoxFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFPago)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
