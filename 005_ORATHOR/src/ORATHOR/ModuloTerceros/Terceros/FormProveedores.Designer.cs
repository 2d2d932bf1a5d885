namespace ORATHOR.ModuloTerceros.Terceros
{
    partial class FormProveedores
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objLabelSRI = new System.Windows.Forms.Label();
        	this.objZalvovexWinGridSRI = new WelriTor.ZalvovexWinGrid();
        	this.objZalvovexButtonNuevaLineaSRI = new WelriTor.ZalvovexButton();
        	this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.zalvovexPanel11 = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditorTipoCual = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexCheckEditorProveedorCual = new WelriTor.ZalvovexCheckEditor();
        	this.objZalvovexButtonBuscarTipoCual = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditorDescripcionTipoCual = new WelriTor.ZalvovexTextEditor();
        	this.zalvovexLabel45 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexPanelDatosUbicacion = new WelriTor.ZalvovexPanel();
        	this.objZalvovexLabelMail = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelFax = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelTelefono = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Mail = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_Telefono = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_Web = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_Fax = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelWeb = new WelriTor.ZalvovexLabel();
        	this.objZalvovexPanelDatosCliente = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelProvincia = new WelriTor.ZalvovexLabel();
        	this.objshmTextEditorPais = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelPais = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditorCodigoPostal = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelCodigoPostal = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_CodigoPostal = new WelriTor.ZalvovexNumericEditor();
        	this.objZalvovexButton_BuscarCodigoPostal = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_Poblacion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
        	this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Empresa = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexDateTimeEditorFechaAlta = new WelriTor.ZalvovexDateTimeEditor();
        	this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
        	this.objZalvovexGroupBoxProveedor = new WelriTor.ZalvovexGroupBox();
        	this.objZalvovexTextEditor_Nombre = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_Apellido2 = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelApellido2 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Apellido1 = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelApellido1 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelDomicilio = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Domicilio = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexPanelCliente = new WelriTor.ZalvovexPanel();
        	this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Codigo = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexButton_BuscarProveedor = new WelriTor.ZalvovexButton();
        	this.objZalvovexLabel_Dni = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditorDni = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexWinGridContactos = new WelriTor.ZalvovexWinGrid();
        	this.objZalvovexButtonNuevoContacto = new WelriTor.ZalvovexButton();
        	this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objZalvovexButton_GenerarCuentas = new WelriTor.ZalvovexButton();
        	this.objZalvovexPanelCuentas = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditor_Inicio = new WelriTor.ZalvovexMaskedEdit();
        	this.objZalvovexTextEditor_AProvinciaRetencion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexButtonBuscarProvincia = new WelriTor.ZalvovexButton();
        	this.objZalvovexLabelRetencionIrpf = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelRetencionGarantia = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabeIvaAplicar = new WelriTor.ZalvovexLabel();
        	this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_RetGarantia = new WelriTor.ZalvovexNumericEditor();
        	this.objZalvovexTextEditor_ProvinciaRetencion = new WelriTor.ZalvovexNumericEditor();
        	this.objZalvovexTextEditor_RetIrpf = new WelriTor.ZalvovexNumericEditor();
        	this.objZalvovexButton_BuscaRetencion = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_CodigoRetencion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexButton_BuscaTipoIva = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_TipoIva = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexComboEditor_TipoIvaAplicar = new WelriTor.ZalvovexComboEditor();
        	this.objZalvovexTextEditor_DescripcionProvincia = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_DescripcionRetencion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_DescripcionIva = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelCodigoRetencion = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelInicio = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelTipoIva = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditorNumeroRegistroCuenta = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelNumeroRegistroCuenta = new WelriTor.ZalvovexLabel();
        	this.objZalvovexButtonLineaCuenta = new WelriTor.ZalvovexButton();
        	this.objZalvovexWinGridCuentas = new WelriTor.ZalvovexWinGrid();
        	this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objZalvovexButtonNuevaDomiciliacion = new WelriTor.ZalvovexButton();
        	this.objZalvovexWinGridDomiciliacionBancaria = new WelriTor.ZalvovexWinGrid();
        	this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objZalvovexTextEditorNumeroRegistroFinanciero = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelNumeroRegistroFinanciero = new WelriTor.ZalvovexLabel();
        	this.objZalvovexButtonLineaDatosFinancieros = new WelriTor.ZalvovexButton();
        	this.objZalvovexWinGridFinancieros = new WelriTor.ZalvovexWinGrid();
        	this.objZalvovexPanelFinanciero = new WelriTor.ZalvovexPanel();
        	this.objZalvovexButton_BuscaDomiciliacion = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_Domiciliacion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelDomiciliacion = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditorDescripcionDomiciliacion = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexButton_BuscaFormaPago = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_FormaPago = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditorDescripcionPago = new WelriTor.ZalvovexTextEditor();
        	this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objZalvovexButtonInsertarDireccion = new WelriTor.ZalvovexButton();
        	this.objZalvovexWinGridDireccionEntrega = new WelriTor.ZalvovexWinGrid();
        	this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditor_Cargo = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelCargo = new WelriTor.ZalvovexLabel();
        	this.objZalvovexPanelNotario = new WelriTor.ZalvovexPanel();
        	this.objZalvovexLabelEscritura = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelFechaPoder = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelNotario = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_Notario = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_Escritura = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexDateTimeEditorFechaPoder = new WelriTor.ZalvovexDateTimeEditor();
        	this.objZalvovexPanelDatosApoderado = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditorPostalApoderado = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelDomicilioApoderado = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelPoblacionApoderado = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelPostalApoderado = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelApellidpApoderado2 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelApellidpApoderado1 = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelNombreApoderado = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_PostalApoderado = new WelriTor.ZalvovexNumericEditor();
        	this.objZalvovexButton_BuscarPostalApoderado = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditor_PoblacionApoderado = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_DomicilioApoderado = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_NombreApoderado = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_ApellidoApoderado = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_ApellidoApoderado2 = new WelriTor.ZalvovexTextEditor();
        	this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.objZalvovexTabControlPais = new WelriTor.ZalvovexTabControl();
        	this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        	this.objLabel_CodigoPostal = new System.Windows.Forms.Label();
        	this.objLabel_Email = new System.Windows.Forms.Label();
        	this.objZalvovexButtonRefrescarContacto = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonConfirmarProveedor = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonEliminarProveedor = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
        	this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
        	this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
        	this.objZalvovexButtonNuevoProveedor = new WelriTor.ZalvovexButton();
        	this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
        	this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        	this.objErrorProviderGridContactos = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderFormaPago = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderDni = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderGridCuentas = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderGridFinanciero = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderGridDomiciliacionBancaria = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderCodigoProveedor = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTipoIva = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderDomiciliacion = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderGlobal = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderCodigoPostal = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderRetProvincia = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderRetencion = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabProveedor = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabFinanciero = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabDelegacion = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabDomiciliacion = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabCuentas = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderGridDelegacion = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objLabel_Posicion = new System.Windows.Forms.Label();
        	this.objErrorProviderValidoNif = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderDniDoble = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderValidoCif = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderTabApoderado = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objErrorProviderPostalApoderado = new System.Windows.Forms.ErrorProvider(this.components);
        	this.objZalvovexPanelCargo = new WelriTor.ZalvovexPanel();
        	this.objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexLabelCodigoProveedor = new WelriTor.ZalvovexLabel();
        	this.objZalvovexLabelDniNif = new WelriTor.ZalvovexLabel();
        	this.objZalvovexTextEditor_DniNif = new WelriTor.ZalvovexTextEditor();
        	this.objZalvovexTextEditor_NombreProveedor = new WelriTor.ZalvovexTextEditor();
        	this.objErrorProviderSRI = new System.Windows.Forms.ErrorProvider(this.components);
        	this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        	this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
        	this.zalvovexTabControl2 = new WelriTor.ZalvovexTabControl();
        	this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        	this.objErrorProviderTipCual = new System.Windows.Forms.ErrorProvider(this.components);
        	this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSRI)).BeginInit();
            this.objUltraTabPageControlProductos.SuspendLayout();
            this.zalvovexPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoCual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTipoCual)).BeginInit();
            this.objZalvovexPanelDatosUbicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Mail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Web)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).BeginInit();
            this.objZalvovexPanelDatosCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlta)).BeginInit();
            this.objZalvovexGroupBoxProveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).BeginInit();
            this.objZalvovexPanelCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexPanelCuentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_AProvinciaRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetGarantia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetIrpf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_TipoIvaAplicar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistroCuenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistroFinanciero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).BeginInit();
            this.objZalvovexPanelFinanciero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionEntrega)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cargo)).BeginInit();
            this.objZalvovexPanelNotario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Notario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Escritura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).BeginInit();
            this.objZalvovexPanelDatosApoderado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PostalApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPais)).BeginInit();
            this.objZalvovexTabControlPais.SuspendLayout();
            this.ultraTabSharedControlsPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).BeginInit();
            this.objZalvovexTabControlProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridContactos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFormaPago)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridCuentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridFinanciero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridDomiciliacionBancaria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipoIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRetProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabFinanciero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabDomiciliacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabCuentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidoNif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDniDoble)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderValidoCif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTabApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPostalApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DniNif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSRI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTipCual)).BeginInit();
            this.zalvovexPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.objLabelSRI);
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexWinGridSRI);
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexButtonNuevaLineaSRI);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(2,24);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(728, 515);
            // 
            // objLabelSRI
            // 
            this.objLabelSRI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabelSRI.AutoSize = true;
            this.objLabelSRI.Location = new System.Drawing.Point(662, 27);
            this.objLabelSRI.Name = "objLabelSRI";
            this.objLabelSRI.Size = new System.Drawing.Size(0,13);
            this.objLabelSRI.TabIndex = 0;
            // 
            // objZalvovexWinGridSRI
            // 
            this.objZalvovexWinGridSRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridSRI.Clave = false;
            this.objZalvovexWinGridSRI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSRI.EventCounter = 0;
            this.objZalvovexWinGridSRI.Location = new System.Drawing.Point(3,46);
            this.objZalvovexWinGridSRI.ModificableDiseño = true;
            this.objZalvovexWinGridSRI.ModificableHabilitado = true;
            this.objZalvovexWinGridSRI.ModificableVisible = false;
            this.objZalvovexWinGridSRI.Name = "objZalvovexWinGridSRI";
            this.objZalvovexWinGridSRI.ZalvovexVisible = true;
            this.objZalvovexWinGridSRI.Size = new System.Drawing.Size(722, 466);
            this.objZalvovexWinGridSRI.SoloLectura = false;
            this.objZalvovexWinGridSRI.TabIndex = 1;
            this.objZalvovexWinGridSRI.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSRI.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridSRI_AfterExitEditMode);
            this.objZalvovexWinGridSRI.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridSRI_AfterRowInsert);
            // 
            // objZalvovexButtonNuevaLineaSRI
            // 
            this.objZalvovexButtonNuevaLineaSRI.Clave = false;
            this.objZalvovexButtonNuevaLineaSRI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaSRI.Location = new System.Drawing.Point(15,17);
            this.objZalvovexButtonNuevaLineaSRI.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLineaSRI.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLineaSRI.ModificableVisible = true;
            this.objZalvovexButtonNuevaLineaSRI.Name = "objZalvovexButtonNuevaLineaSRI";
            this.objZalvovexButtonNuevaLineaSRI.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLineaSRI.Size = new System.Drawing.Size(111, 23);
            this.objZalvovexButtonNuevaLineaSRI.SoloLectura = false;
            this.objZalvovexButtonNuevaLineaSRI.TabIndex = 0;
            this.objZalvovexButtonNuevaLineaSRI.Text = "Nueva Linea";
            this.objZalvovexButtonNuevaLineaSRI.Click += new System.EventHandler(this.objZalvovexButtonNuevaLineaSRI_Click);
            // 
            // objUltraTabPageControlProductos
            // 
            this.objUltraTabPageControlProductos.Controls.Add(this.zalvovexPanel11);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosUbicacion);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosCliente);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelCliente);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexWinGridContactos);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexButtonNuevoContacto);
            this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(2,24);
            this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
            this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(732, 541);
            // 
            // zalvovexPanel11
            // 
            this.zalvovexPanel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel11.Clave = false;
            this.zalvovexPanel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel11.Controls.Add(this.objZalvovexTextEditorTipoCual);
            this.zalvovexPanel11.Controls.Add(this.objZalvovexCheckEditorProveedorCual);
            this.zalvovexPanel11.Controls.Add(this.objZalvovexButtonBuscarTipoCual);
            this.zalvovexPanel11.Controls.Add(this.objZalvovexTextEditorDescripcionTipoCual);
            this.zalvovexPanel11.Controls.Add(this.zalvovexLabel45);
            this.zalvovexPanel11.Cursor = System.Windows.Forms.Cursors.Default;
            this.zalvovexPanel11.Location = new System.Drawing.Point(9,302);
            this.zalvovexPanel11.ModificableDiseño = true;
            this.zalvovexPanel11.ModificableHabilitado = true;
            this.zalvovexPanel11.ModificableVisible = false;
            this.zalvovexPanel11.Name = "zalvovexPanel11";
            this.zalvovexPanel11.ZalvovexVisible = true;
            this.zalvovexPanel11.Size = new System.Drawing.Size(712,40);
            this.zalvovexPanel11.SoloLectura = false;
            this.zalvovexPanel11.TabIndex = 4;
            // 
            // objZalvovexTextEditorTipoCual
            // 
            this.objZalvovexTextEditorTipoCual.AutoSize = false;
            this.objZalvovexTextEditorTipoCual.Clave = false;
            this.objZalvovexTextEditorTipoCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipoCual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorTipoCual.Location = new System.Drawing.Point(328,10);
            this.objZalvovexTextEditorTipoCual.MaxLength = 15;
            this.objZalvovexTextEditorTipoCual.ModificableDiseño = true;
            this.objZalvovexTextEditorTipoCual.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipoCual.ModificableVisible = false;
            this.objZalvovexTextEditorTipoCual.Name = "objZalvovexTextEditorTipoCual";
            this.objZalvovexTextEditorTipoCual.ReadOnly = true;
            this.objZalvovexTextEditorTipoCual.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipoCual.Size = new System.Drawing.Size(84,20);
            this.objZalvovexTextEditorTipoCual.SoloLectura = true;
            this.objZalvovexTextEditorTipoCual.TabIndex = 2;
            this.objZalvovexTextEditorTipoCual.TabStop = false;
            this.objZalvovexTextEditorTipoCual.Leave += new System.EventHandler(this.objZalvovexTextEditorTipoCual_Leave);
            // 
            // objZalvovexCheckEditorProveedorCual
            // 
            this.objZalvovexCheckEditorProveedorCual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorProveedorCual.Clave = false;
            this.objZalvovexCheckEditorProveedorCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorProveedorCual.Location = new System.Drawing.Point(18,10);
            this.objZalvovexCheckEditorProveedorCual.ModificableDiseño = true;
            this.objZalvovexCheckEditorProveedorCual.ModificableHabilitado = true;
            this.objZalvovexCheckEditorProveedorCual.ModificableVisible = true;
            this.objZalvovexCheckEditorProveedorCual.Name = "objZalvovexCheckEditorProveedorCual";
            this.objZalvovexCheckEditorProveedorCual.ZalvovexVisible = true;
            this.objZalvovexCheckEditorProveedorCual.Size = new System.Drawing.Size(138,21);
            this.objZalvovexCheckEditorProveedorCual.SoloLectura = true;
            this.objZalvovexCheckEditorProveedorCual.TabIndex = 0;
            this.objZalvovexCheckEditorProveedorCual.TabStop = false;
            this.objZalvovexCheckEditorProveedorCual.Text = "Proveedor Cualificado";
            this.objZalvovexCheckEditorProveedorCual.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorProveedorCual_CheckedChanged);
            // 
            // objZalvovexButtonBuscarTipoCual
            // 
            this.objZalvovexButtonBuscarTipoCual.Clave = false;
            this.objZalvovexButtonBuscarTipoCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarTipoCual.Enabled = false;
            this.objZalvovexButtonBuscarTipoCual.Location = new System.Drawing.Point(421,9);
            this.objZalvovexButtonBuscarTipoCual.ModificableDiseño = true;
            this.objZalvovexButtonBuscarTipoCual.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarTipoCual.ModificableVisible = true;
            this.objZalvovexButtonBuscarTipoCual.Name = "objZalvovexButtonBuscarTipoCual";
            this.objZalvovexButtonBuscarTipoCual.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarTipoCual.Size = new System.Drawing.Size(24,21);
            this.objZalvovexButtonBuscarTipoCual.SoloLectura = false;
            this.objZalvovexButtonBuscarTipoCual.TabIndex = 3;
            this.objZalvovexButtonBuscarTipoCual.TabStop = false;
            this.objZalvovexButtonBuscarTipoCual.Click += new System.EventHandler(this.objZalvovexButtonBuscarTipoCual_Click);
            // 
            // objZalvovexTextEditorDescripcionTipoCual
            // 
            this.objZalvovexTextEditorDescripcionTipoCual.AutoSize = false;
            this.objZalvovexTextEditorDescripcionTipoCual.Clave = false;
            this.objZalvovexTextEditorDescripcionTipoCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionTipoCual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionTipoCual.Location = new System.Drawing.Point(453,10);
            this.objZalvovexTextEditorDescripcionTipoCual.MaxLength = 20;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionTipoCual.Name = "objZalvovexTextEditorDescripcionTipoCual";
            this.objZalvovexTextEditorDescripcionTipoCual.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionTipoCual.Size = new System.Drawing.Size(209,20);
            this.objZalvovexTextEditorDescripcionTipoCual.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionTipoCual.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionTipoCual.TabStop = false;
            // 
            // zalvovexLabel45
            // 
            this.zalvovexLabel45.Clave = false;
            this.zalvovexLabel45.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel45.Location = new System.Drawing.Point(214,13);
            this.zalvovexLabel45.ModificableDiseño = true;
            this.zalvovexLabel45.ModificableHabilitado = true;
            this.zalvovexLabel45.ModificableVisible = true;
            this.zalvovexLabel45.Name = "zalvovexLabel45";
            this.zalvovexLabel45.ZalvovexVisible = true;
            this.zalvovexLabel45.Size = new System.Drawing.Size(121,14);
            this.zalvovexLabel45.SoloLectura = false;
            this.zalvovexLabel45.TabIndex = 1;
            this.zalvovexLabel45.Text = "Tipo de Cualificación";
            // 
            // objZalvovexPanelDatosUbicacion
            // 
            this.objZalvovexPanelDatosUbicacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelDatosUbicacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosUbicacion.Clave = false;
            this.objZalvovexPanelDatosUbicacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelMail);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelFax);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelTelefono);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Mail);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Telefono);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Web);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Fax);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelWeb);
            this.objZalvovexPanelDatosUbicacion.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexPanelDatosUbicacion.Location = new System.Drawing.Point(9,234);
            this.objZalvovexPanelDatosUbicacion.ModificableDiseño = true;
            this.objZalvovexPanelDatosUbicacion.ModificableHabilitado = true;
            this.objZalvovexPanelDatosUbicacion.ModificableVisible = false;
            this.objZalvovexPanelDatosUbicacion.Name = "objZalvovexPanelDatosUbicacion";
            this.objZalvovexPanelDatosUbicacion.ZalvovexVisible = true;
            this.objZalvovexPanelDatosUbicacion.Size = new System.Drawing.Size(712,61);
            this.objZalvovexPanelDatosUbicacion.SoloLectura = false;
            this.objZalvovexPanelDatosUbicacion.TabIndex = 0;
            // 
            // objZalvovexLabelMail
            // 
            this.objZalvovexLabelMail.Clave = false;
            this.objZalvovexLabelMail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMail.Location = new System.Drawing.Point(288,34);
            this.objZalvovexLabelMail.ModificableDiseño = true;
            this.objZalvovexLabelMail.ModificableHabilitado = true;
            this.objZalvovexLabelMail.ModificableVisible = true;
            this.objZalvovexLabelMail.Name = "objZalvovexLabelMail";
            this.objZalvovexLabelMail.ZalvovexVisible = true;
            this.objZalvovexLabelMail.Size = new System.Drawing.Size(56,14);
            this.objZalvovexLabelMail.SoloLectura = false;
            this.objZalvovexLabelMail.TabIndex = 6;
            this.objZalvovexLabelMail.Text = "e-Mail";
            // 
            // objZalvovexLabelFax
            // 
            this.objZalvovexLabelFax.Clave = false;
            this.objZalvovexLabelFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFax.Location = new System.Drawing.Point(15,35);
            this.objZalvovexLabelFax.ModificableDiseño = true;
            this.objZalvovexLabelFax.ModificableHabilitado = true;
            this.objZalvovexLabelFax.ModificableVisible = true;
            this.objZalvovexLabelFax.Name = "objZalvovexLabelFax";
            this.objZalvovexLabelFax.ZalvovexVisible = true;
            this.objZalvovexLabelFax.Size = new System.Drawing.Size(76,14);
            this.objZalvovexLabelFax.SoloLectura = false;
            this.objZalvovexLabelFax.TabIndex = 4;
            this.objZalvovexLabelFax.Text = "Tfn. Fax";
            // 
            // objZalvovexLabelTelefono
            // 
            this.objZalvovexLabelTelefono.Clave = false;
            this.objZalvovexLabelTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefono.Location = new System.Drawing.Point(15,11);
            this.objZalvovexLabelTelefono.ModificableDiseño = true;
            this.objZalvovexLabelTelefono.ModificableHabilitado = true;
            this.objZalvovexLabelTelefono.ModificableVisible = true;
            this.objZalvovexLabelTelefono.Name = "objZalvovexLabelTelefono";
            this.objZalvovexLabelTelefono.ZalvovexVisible = true;
            this.objZalvovexLabelTelefono.Size = new System.Drawing.Size(76,14);
            this.objZalvovexLabelTelefono.SoloLectura = false;
            this.objZalvovexLabelTelefono.TabIndex = 0;
            this.objZalvovexLabelTelefono.Text = "Teléfono";
            // 
            // objZalvovexTextEditor_Mail
            // 
            this.objZalvovexTextEditor_Mail.AutoSize = false;
            this.objZalvovexTextEditor_Mail.Clave = false;
            this.objZalvovexTextEditor_Mail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Mail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_Mail.Location = new System.Drawing.Point(354,32);
            this.objZalvovexTextEditor_Mail.MaxLength = 50;
            this.objZalvovexTextEditor_Mail.ModificableDiseño = true;
            this.objZalvovexTextEditor_Mail.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Mail.ModificableVisible = false;
            this.objZalvovexTextEditor_Mail.Name = "objZalvovexTextEditor_Mail";
            this.objZalvovexTextEditor_Mail.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Mail.Size = new System.Drawing.Size(328,20);
            this.objZalvovexTextEditor_Mail.SoloLectura = false;
            this.objZalvovexTextEditor_Mail.TabIndex = 7;
            // 
            // objZalvovexTextEditor_Telefono
            // 
            this.objZalvovexTextEditor_Telefono.AutoSize = false;
            this.objZalvovexTextEditor_Telefono.Clave = false;
            this.objZalvovexTextEditor_Telefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Telefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_Telefono.Location = new System.Drawing.Point(95,8);
            this.objZalvovexTextEditor_Telefono.MaxLength = 15;
            this.objZalvovexTextEditor_Telefono.ModificableDiseño = true;
            this.objZalvovexTextEditor_Telefono.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Telefono.ModificableVisible = false;
            this.objZalvovexTextEditor_Telefono.Name = "objZalvovexTextEditor_Telefono";
            this.objZalvovexTextEditor_Telefono.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Telefono.Size = new System.Drawing.Size(136,20);
            this.objZalvovexTextEditor_Telefono.SoloLectura = false;
            this.objZalvovexTextEditor_Telefono.TabIndex = 1;
            // 
            // objZalvovexTextEditor_Web
            // 
            this.objZalvovexTextEditor_Web.AutoSize = false;
            this.objZalvovexTextEditor_Web.Clave = false;
            this.objZalvovexTextEditor_Web.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Web.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_Web.Location = new System.Drawing.Point(354,8);
            this.objZalvovexTextEditor_Web.MaxLength = 50;
            this.objZalvovexTextEditor_Web.ModificableDiseño = true;
            this.objZalvovexTextEditor_Web.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Web.ModificableVisible = false;
            this.objZalvovexTextEditor_Web.Name = "objZalvovexTextEditor_Web";
            this.objZalvovexTextEditor_Web.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Web.Size = new System.Drawing.Size(328,20);
            this.objZalvovexTextEditor_Web.SoloLectura = false;
            this.objZalvovexTextEditor_Web.TabIndex = 3;
            // 
            // objZalvovexTextEditor_Fax
            // 
            this.objZalvovexTextEditor_Fax.AutoSize = false;
            this.objZalvovexTextEditor_Fax.Clave = false;
            this.objZalvovexTextEditor_Fax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Fax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_Fax.Location = new System.Drawing.Point(95,32);
            this.objZalvovexTextEditor_Fax.MaxLength = 15;
            this.objZalvovexTextEditor_Fax.ModificableDiseño = true;
            this.objZalvovexTextEditor_Fax.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Fax.ModificableVisible = false;
            this.objZalvovexTextEditor_Fax.Name = "objZalvovexTextEditor_Fax";
            this.objZalvovexTextEditor_Fax.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Fax.Size = new System.Drawing.Size(136,20);
            this.objZalvovexTextEditor_Fax.SoloLectura = false;
            this.objZalvovexTextEditor_Fax.TabIndex = 5;
            // 
            // objZalvovexLabelWeb
            // 
            this.objZalvovexLabelWeb.Clave = false;
            this.objZalvovexLabelWeb.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelWeb.Location = new System.Drawing.Point(288,11);
            this.objZalvovexLabelWeb.ModificableDiseño = true;
            this.objZalvovexLabelWeb.ModificableHabilitado = true;
            this.objZalvovexLabelWeb.ModificableVisible = true;
            this.objZalvovexLabelWeb.Name = "objZalvovexLabelWeb";
            this.objZalvovexLabelWeb.ZalvovexVisible = true;
            this.objZalvovexLabelWeb.Size = new System.Drawing.Size(64,14);
            this.objZalvovexLabelWeb.SoloLectura = false;
            this.objZalvovexLabelWeb.TabIndex = 2;
            this.objZalvovexLabelWeb.Text = "Sitio Web";
            // 
            // objZalvovexPanelDatosCliente
            // 
            this.objZalvovexPanelDatosCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelDatosCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosCliente.Clave = false;
            this.objZalvovexPanelDatosCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosCliente.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelProvincia);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objshmTextEditorPais);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexDateTimeEditorFechaAlta);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelPais);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_CodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexButton_BuscarCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Poblacion);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxProveedor);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelDomicilio);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Domicilio);
            this.objZalvovexPanelDatosCliente.Location = new System.Drawing.Point(9,52);
            this.objZalvovexPanelDatosCliente.ModificableDiseño = true;
            this.objZalvovexPanelDatosCliente.ModificableHabilitado = true;
            this.objZalvovexPanelDatosCliente.ModificableVisible = false;
            this.objZalvovexPanelDatosCliente.Name = "objZalvovexPanelDatosCliente";
            this.objZalvovexPanelDatosCliente.ZalvovexVisible = true;
            this.objZalvovexPanelDatosCliente.Size = new System.Drawing.Size(711,176);
            this.objZalvovexPanelDatosCliente.SoloLectura = false;
            this.objZalvovexPanelDatosCliente.TabIndex = 1;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorProvincia.Enabled = false;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(436,146);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(102,20);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 11;
            // 
            // objZalvovexLabelProvincia
            // 
            this.objZalvovexLabelProvincia.Clave = false;
            this.objZalvovexLabelProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProvincia.Location = new System.Drawing.Point(382,149);
            this.objZalvovexLabelProvincia.ModificableDiseño = true;
            this.objZalvovexLabelProvincia.ModificableHabilitado = true;
            this.objZalvovexLabelProvincia.ModificableVisible = true;
            this.objZalvovexLabelProvincia.Name = "objZalvovexLabelProvincia";
            this.objZalvovexLabelProvincia.ZalvovexVisible = true;
            this.objZalvovexLabelProvincia.Size = new System.Drawing.Size(64,14);
            this.objZalvovexLabelProvincia.SoloLectura = false;
            this.objZalvovexLabelProvincia.TabIndex = 10;
            this.objZalvovexLabelProvincia.Text = "Provincia";
            // 
            // objshmTextEditorPais
            // 
            this.objshmTextEditorPais.AutoSize = false;
            this.objshmTextEditorPais.Clave = false;
            this.objshmTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objshmTextEditorPais.Enabled = false;
            this.objshmTextEditorPais.Location = new System.Drawing.Point(580,146);
            this.objshmTextEditorPais.ModificableDiseño = true;
            this.objshmTextEditorPais.ModificableHabilitado = true;
            this.objshmTextEditorPais.ModificableVisible = false;
            this.objshmTextEditorPais.Name = "objshmTextEditorPais";
            this.objshmTextEditorPais.ReadOnly = true;
            this.objshmTextEditorPais.ZalvovexVisible = true;
            this.objshmTextEditorPais.Size = new System.Drawing.Size(102,20);
            this.objshmTextEditorPais.SoloLectura = true;
            this.objshmTextEditorPais.TabIndex = 13;
            // 
            // objZalvovexLabelPais
            // 
            this.objZalvovexLabelPais.Clave = false;
            this.objZalvovexLabelPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPais.Location = new System.Drawing.Point(550,149);
            this.objZalvovexLabelPais.ModificableDiseño = true;
            this.objZalvovexLabelPais.ModificableHabilitado = true;
            this.objZalvovexLabelPais.ModificableVisible = true;
            this.objZalvovexLabelPais.Name = "objZalvovexLabelPais";
            this.objZalvovexLabelPais.ZalvovexVisible = true;
            this.objZalvovexLabelPais.Size = new System.Drawing.Size(32,14);
            this.objZalvovexLabelPais.SoloLectura = false;
            this.objZalvovexLabelPais.TabIndex = 12;
            this.objZalvovexLabelPais.Text = "País";
            // 
            // objZalvovexTextEditorCodigoPostal
            // 
            this.objZalvovexTextEditorCodigoPostal.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostal.Clave = false;
            this.objZalvovexTextEditorCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPostal.Location = new System.Drawing.Point(94,146);
            this.objZalvovexTextEditorCodigoPostal.MaxLength = 20;
            this.objZalvovexTextEditorCodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPostal.Name = "objZalvovexTextEditorCodigoPostal";
            this.objZalvovexTextEditorCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Size = new System.Drawing.Size(104,21);
            this.objZalvovexTextEditorCodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPostal.TabIndex = 7;
            this.objZalvovexTextEditorCodigoPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_ValueChanged);
            this.objZalvovexTextEditorCodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_Leave);
            // 
            // objZalvovexLabelCodigoPostal
            // 
            this.objZalvovexLabelCodigoPostal.Clave = false;
            this.objZalvovexLabelCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostal.Location = new System.Drawing.Point(15,149);
            this.objZalvovexLabelCodigoPostal.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostal.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostal.Name = "objZalvovexLabelCodigoPostal";
            this.objZalvovexLabelCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostal.Size = new System.Drawing.Size(76,14);
            this.objZalvovexLabelCodigoPostal.SoloLectura = false;
            this.objZalvovexLabelCodigoPostal.TabIndex = 6;
            this.objZalvovexLabelCodigoPostal.Text = "Código Postal";
            // 
            // objZalvovexTextEditor_CodigoPostal
            // 
            this.objZalvovexTextEditor_CodigoPostal.Clave = false;
            this.objZalvovexTextEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditor_CodigoPostal.Location = new System.Drawing.Point(94,146);
            this.objZalvovexTextEditor_CodigoPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexTextEditor_CodigoPostal.MaxValue = 1410065407;
            this.objZalvovexTextEditor_CodigoPostal.MinValue = 0;
            this.objZalvovexTextEditor_CodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableVisible = true;
            this.objZalvovexTextEditor_CodigoPostal.Name = "objZalvovexTextEditor_CodigoPostal";
            this.objZalvovexTextEditor_CodigoPostal.Nullable = true;
            this.objZalvovexTextEditor_CodigoPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
            this.objZalvovexTextEditor_CodigoPostal.PromptChar = ' ';
            this.objZalvovexTextEditor_CodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoPostal.Size = new System.Drawing.Size(88,21);
            this.objZalvovexTextEditor_CodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoPostal.TabIndex = 6;
            this.objZalvovexTextEditor_CodigoPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexTextEditor_CodigoPostal.Value = null;
            // 
            // objZalvovexButton_BuscarCodigoPostal
            // 
            this.objZalvovexButton_BuscarCodigoPostal.Clave = false;
            this.objZalvovexButton_BuscarCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCodigoPostal.Location = new System.Drawing.Point(206,146);
            this.objZalvovexButton_BuscarCodigoPostal.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Name = "objZalvovexButton_BuscarCodigoPostal";
            this.objZalvovexButton_BuscarCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Size = new System.Drawing.Size(24,21);
            this.objZalvovexButton_BuscarCodigoPostal.SoloLectura = false;
            this.objZalvovexButton_BuscarCodigoPostal.TabIndex = 8;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}
