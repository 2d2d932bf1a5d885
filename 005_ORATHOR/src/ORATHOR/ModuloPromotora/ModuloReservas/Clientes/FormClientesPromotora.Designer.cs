using WelriTor;
namespace ORATHOR.ModuloPromotora.ModuloReservas.Clientes {
    partial class FormClientesPromotora {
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
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexPanel3 = new WelriTor.ZalvovexPanel();
            this.objZalvovexComboEditorEstadoCivil = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexNumericEditorNHijos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelNHijo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEstadoCivil = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorEdadAproximada = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorProfesion = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabelEdadAproximada = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProfesión = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelDatosCliente = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelApellido1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorApellido1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorApellido2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelApellido2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorCodigoPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDomicilio = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDomicilio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelTfnFax = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorTfnTrabajo = new WelriTor.ZalvovexTextEditor();
            this.objshmTextEditorTlfParticular = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTfnParticular2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFax = new WelriTor.ZalvovexTextEditor();
            this.objshmLabelTfnParticular = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTfnParticular2 = new WelriTor.ZalvovexLabel();
            this.objshmLabelTfnTrabajo = new WelriTor.ZalvovexLabel();
            this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorLugarExpedicion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorLugarExpedicion = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexDateTimeFechaExpedicion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaContrato = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonBuscarLugar = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorExpedicionDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFechaDeContacto = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelLugarExpediciónDNI = new WelriTor.ZalvovexLabel();
            this.objZalvovexFechaExpediciónDNI = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexPanelDatosUbicacion = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorLugarExpedicion2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorLugarExpedicion2 = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexComboEditorTipoDeDocumento = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorDNIApoderado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDNICIF = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaExpedicion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelTipoDeDocumento = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaExpedicion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelLugarDeExpedicion = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarLugarApoderado = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorLugarExpedicionDescripcion2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelNotario = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelEscritura = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNotario = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEscritura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFechaPoder = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexPanel4 = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorCodPostal2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNacinalidad = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNacionalidad = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCargo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCargo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDomicilio2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel2doApellido2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNombre2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor1erApellido2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpresa2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDomicilio2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNombre2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor2doApellido2 = new WelriTor.ZalvovexTextEditor();
            this.objshmButtonBuscarPostalApoderado = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditorCodigoPostal2 = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionCodPostal2 = new WelriTor.ZalvovexTextEditor();
            this.onjZalvovexLabelCodigoPostal2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonEliminarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevoCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorNombreCompleto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTabControlClientes = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objErrorProviderCodigoCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderLugarExpDni = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodPostalApoderado = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderLugarExpedicion = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.zalvovexPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstadoCivil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNHijos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEdadAproximada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProfesion)).BeginInit();
            this.objZalvovexPanelDatosCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido2)).BeginInit();
            this.zalvovexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTfnTrabajo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorTlfParticular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTfnParticular2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLugarExpedicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaExpedicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorExpedicionDescripcion)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.objZalvovexPanelDatosUbicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicion2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLugarExpedicion2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoDeDocumento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDNIApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaExpedicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicionDescripcion2)).BeginInit();
            this.objZalvovexPanelNotario.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEscritura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).BeginInit();
            this.zalvovexPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPostal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNacionalidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCargo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor1erApellido2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor2doApellido2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPostal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCodPostal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objZalvovexPanelCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreCompleto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlClientes)).BeginInit();
            this.objZalvovexTabControlClientes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLugarExpDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodPostalApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLugarExpedicion)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ultraTabPageControl1.Controls.Add(this.zalvovexPanel3);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelDatosCliente);
            this.ultraTabPageControl1.Controls.Add(this.zalvovexPanel2);
            this.ultraTabPageControl1.Controls.Add(this.zalvovexPanel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(720, 399);
            // 
            // zalvovexPanel3
            // 
            this.zalvovexPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel3.Clave = false;
            this.zalvovexPanel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel3.Controls.Add(this.objZalvovexComboEditorEstadoCivil);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexNumericEditorNHijos);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexLabelNHijo);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexLabelEstadoCivil);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexNumericEditorEdadAproximada);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexTextEditorProfesion);
            this.zalvovexPanel3.Controls.Add(this.zalvovexLabelEdadAproximada);
            this.zalvovexPanel3.Controls.Add(this.objZalvovexLabelProfesión);
            this.zalvovexPanel3.Location = new System.Drawing.Point(15, 102);
            this.zalvovexPanel3.ModificableDiseño = true;
            this.zalvovexPanel3.ModificableHabilitado = true;
            this.zalvovexPanel3.ModificableVisible = true;
            this.zalvovexPanel3.Name = "zalvovexPanel3";
            this.zalvovexPanel3.ZalvovexVisible = true;
            this.zalvovexPanel3.Size = new System.Drawing.Size(686, 73);
            this.zalvovexPanel3.SoloLectura = false;
            this.zalvovexPanel3.TabIndex = 1;
            // 
            // objZalvovexComboEditorEstadoCivil
            // 
            this.objZalvovexComboEditorEstadoCivil.Clave = false;
            this.objZalvovexComboEditorEstadoCivil.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorEstadoCivil.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorEstadoCivil.Location = new System.Drawing.Point(513, 9);
            this.objZalvovexComboEditorEstadoCivil.ModificableDiseño = true;
            this.objZalvovexComboEditorEstadoCivil.ModificableHabilitado = true;
            this.objZalvovexComboEditorEstadoCivil.ModificableVisible = false;
            this.objZalvovexComboEditorEstadoCivil.Name = "objZalvovexComboEditorEstadoCivil";
            this.objZalvovexComboEditorEstadoCivil.ZalvovexVisible = true;
            this.objZalvovexComboEditorEstadoCivil.Size = new System.Drawing.Size(158, 21);
            this.objZalvovexComboEditorEstadoCivil.SoloLectura = false;
            this.objZalvovexComboEditorEstadoCivil.TabIndex = 3;
            // 
            // objZalvovexNumericEditorNHijos
            // 
            this.objZalvovexNumericEditorNHijos.Clave = false;
            this.objZalvovexNumericEditorNHijos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorNHijos.Location = new System.Drawing.Point(87, 9);
            this.objZalvovexNumericEditorNHijos.MaskInput = "nn";
            this.objZalvovexNumericEditorNHijos.MaxValue = ((object)(99));
            this.objZalvovexNumericEditorNHijos.MinValue = ((object)(0));
            this.objZalvovexNumericEditorNHijos.ModificableDiseño = true;
            this.objZalvovexNumericEditorNHijos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorNHijos.ModificableVisible = true;
            this.objZalvovexNumericEditorNHijos.Name = "objZalvovexNumericEditorNHijos";
            this.objZalvovexNumericEditorNHijos.PromptChar = ' ';
            this.objZalvovexNumericEditorNHijos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorNHijos.Size = new System.Drawing.Size(33, 21);
            this.objZalvovexNumericEditorNHijos.SoloLectura = false;
            this.objZalvovexNumericEditorNHijos.TabIndex = 1;
            // 
            // objZalvovexLabelNHijo
            // 
            this.objZalvovexLabelNHijo.Clave = false;
            this.objZalvovexLabelNHijo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNHijo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelNHijo.Location = new System.Drawing.Point(11, 11);
            this.objZalvovexLabelNHijo.ModificableDiseño = true;
            this.objZalvovexLabelNHijo.ModificableHabilitado = true;
            this.objZalvovexLabelNHijo.ModificableVisible = true;
            this.objZalvovexLabelNHijo.Name = "objZalvovexLabelNHijo";
            this.objZalvovexLabelNHijo.ZalvovexVisible = true;
            this.objZalvovexLabelNHijo.Size = new System.Drawing.Size(78, 17);
            this.objZalvovexLabelNHijo.SoloLectura = false;
            this.objZalvovexLabelNHijo.TabIndex = 0;
            this.objZalvovexLabelNHijo.Text = "N Hijos";
            // 
            // objZalvovexLabelEstadoCivil
            // 
            this.objZalvovexLabelEstadoCivil.Clave = false;
            this.objZalvovexLabelEstadoCivil.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEstadoCivil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelEstadoCivil.Location = new System.Drawing.Point(438, 10);
            this.objZalvovexLabelEstadoCivil.ModificableDiseño = true;
            this.objZalvovexLabelEstadoCivil.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoCivil.ModificableVisible = true;
            this.objZalvovexLabelEstadoCivil.Name = "objZalvovexLabelEstadoCivil";
            this.objZalvovexLabelEstadoCivil.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoCivil.Size = new System.Drawing.Size(78, 18);
            this.objZalvovexLabelEstadoCivil.SoloLectura = false;
            this.objZalvovexLabelEstadoCivil.TabIndex = 2;
            this.objZalvovexLabelEstadoCivil.Text = "Estado Civil";
            // 
            // objZalvovexNumericEditorEdadAproximada
            // 
            this.objZalvovexNumericEditorEdadAproximada.Clave = false;
            this.objZalvovexNumericEditorEdadAproximada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorEdadAproximada.Location = new System.Drawing.Point(635, 43);
            this.objZalvovexNumericEditorEdadAproximada.MaskInput = "nnn";
            this.objZalvovexNumericEditorEdadAproximada.MaxValue = ((object)(999));
            this.objZalvovexNumericEditorEdadAproximada.MinValue = ((object)(0));
            this.objZalvovexNumericEditorEdadAproximada.ModificableDiseño = true;
            this.objZalvovexNumericEditorEdadAproximada.ModificableHabilitado = true;
            this.objZalvovexNumericEditorEdadAproximada.ModificableVisible = true;
            this.objZalvovexNumericEditorEdadAproximada.Name = "objZalvovexNumericEditorEdadAproximada";
            this.objZalvovexNumericEditorEdadAproximada.PromptChar = ' ';
            this.objZalvovexNumericEditorEdadAproximada.ZalvovexVisible = true;
            this.objZalvovexNumericEditorEdadAproximada.Size = new System.Drawing.Size(36, 21);
            this.objZalvovexNumericEditorEdadAproximada.SoloLectura = false;
            this.objZalvovexNumericEditorEdadAproximada.TabIndex = 7;
            // 
            // objZalvovexTextEditorProfesion
            // 
            this.objZalvovexTextEditorProfesion.Clave = false;
            this.objZalvovexTextEditorProfesion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProfesion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorProfesion.Location = new System.Drawing.Point(87, 43);
            this.objZalvovexTextEditorProfesion.MaxLength = 30;
            this.objZalvovexTextEditorProfesion.ModificableDiseño = true;
            this.objZalvovexTextEditorProfesion.ModificableHabilitado = true;
            this.objZalvovexTextEditorProfesion.ModificableVisible = true;
            this.objZalvovexTextEditorProfesion.Name = "objZalvovexTextEditorProfesion";
            this.objZalvovexTextEditorProfesion.ZalvovexVisible = true;
            this.objZalvovexTextEditorProfesion.Size = new System.Drawing.Size(197, 21);
            this.objZalvovexTextEditorProfesion.SoloLectura = false;
            this.objZalvovexTextEditorProfesion.TabIndex = 5;
            // 
            // zalvovexLabelEdadAproximada
            // 
            this.zalvovexLabelEdadAproximada.Clave = false;
            this.zalvovexLabelEdadAproximada.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelEdadAproximada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.zalvovexLabelEdadAproximada.Location = new System.Drawing.Point(513, 44);
            this.zalvovexLabelEdadAproximada.ModificableDiseño = true;
            this.zalvovexLabelEdadAproximada.ModificableHabilitado = true;
            this.zalvovexLabelEdadAproximada.ModificableVisible = true;
            this.zalvovexLabelEdadAproximada.Name = "zalvovexLabelEdadAproximada";
            this.zalvovexLabelEdadAproximada.ZalvovexVisible = true;
            this.zalvovexLabelEdadAproximada.Size = new System.Drawing.Size(101, 18);
            this.zalvovexLabelEdadAproximada.SoloLectura = false;
            this.zalvovexLabelEdadAproximada.TabIndex = 6;
            this.zalvovexLabelEdadAproximada.Text = "Edad Aproximada";
            // 
            // objZalvovexLabelProfesión
            // 
            this.objZalvovexLabelProfesión.Clave = false;
            this.objZalvovexLabelProfesión.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProfesión.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelProfesión.Location = new System.Drawing.Point(11, 44);
            this.objZalvovexLabelProfesión.ModificableDiseño = true;
            this.objZalvovexLabelProfesión.ModificableHabilitado = true;
            this.objZalvovexLabelProfesión.ModificableVisible = true;
            this.objZalvovexLabelProfesión.Name = "objZalvovexLabelProfesión";
            this.objZalvovexLabelProfesión.ZalvovexVisible = true;
            this.objZalvovexLabelProfesión.Size = new System.Drawing.Size(78, 18);
            this.objZalvovexLabelProfesión.SoloLectura = false;
            this.objZalvovexLabelProfesión.TabIndex = 4;
            this.objZalvovexLabelProfesión.Text = "Profesión";
            // 
            // objZalvovexPanelDatosCliente
            // 
            this.objZalvovexPanelDatosCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosCliente.Clave = false;
            this.objZalvovexPanelDatosCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelApellido1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorApellido1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorApellido2);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelApellido2);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexPanelDatosCliente.Location = new System.Drawing.Point(15, 16);
            this.objZalvovexPanelDatosCliente.ModificableDiseño = true;
            this.objZalvovexPanelDatosCliente.ModificableHabilitado = true;
            this.objZalvovexPanelDatosCliente.ModificableVisible = false;
            this.objZalvovexPanelDatosCliente.Name = "objZalvovexPanelDatosCliente";
            this.objZalvovexPanelDatosCliente.ZalvovexVisible = true;
            this.objZalvovexPanelDatosCliente.Size = new System.Drawing.Size(686, 78);
            this.objZalvovexPanelDatosCliente.SoloLectura = false;
            this.objZalvovexPanelDatosCliente.TabIndex = 0;
            // 
            // objZalvovexLabelApellido1
            // 
            this.objZalvovexLabelApellido1.Clave = false;
            this.objZalvovexLabelApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido1.Location = new System.Drawing.Point(217, 18);
            this.objZalvovexLabelApellido1.ModificableDiseño = true;
            this.objZalvovexLabelApellido1.ModificableHabilitado = true;
            this.objZalvovexLabelApellido1.ModificableVisible = true;
            this.objZalvovexLabelApellido1.Name = "objZalvovexLabelApellido1";
            this.objZalvovexLabelApellido1.ZalvovexVisible = true;
            this.objZalvovexLabelApellido1.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelApellido1.SoloLectura = false;
            this.objZalvovexLabelApellido1.TabIndex = 2;
            this.objZalvovexLabelApellido1.Text = "1º Apellido";
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(11, 18);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(46, 14);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 0;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexTextEditorApellido1
            // 
            this.objZalvovexTextEditorApellido1.AutoSize = false;
            this.objZalvovexTextEditorApellido1.Clave = false;
            this.objZalvovexTextEditorApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorApellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorApellido1.Location = new System.Drawing.Point(278, 15);
            this.objZalvovexTextEditorApellido1.MaxLength = 20;
            this.objZalvovexTextEditorApellido1.ModificableDiseño = true;
            this.objZalvovexTextEditorApellido1.ModificableHabilitado = true;
            this.objZalvovexTextEditorApellido1.ModificableVisible = false;
            this.objZalvovexTextEditorApellido1.Name = "objZalvovexTextEditorApellido1";
            this.objZalvovexTextEditorApellido1.ZalvovexVisible = true;
            this.objZalvovexTextEditorApellido1.Size = new System.Drawing.Size(145, 21);
            this.objZalvovexTextEditorApellido1.SoloLectura = false;
            this.objZalvovexTextEditorApellido1.TabIndex = 3;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(69, 47);
            this.objZalvovexTextEditorEmpresa.MaxLength = 50;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(354, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 7;
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(69, 15);
            this.objZalvovexTextEditorNombre.MaxLength = 30;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(138, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = false;
            this.objZalvovexTextEditorNombre.TabIndex = 1;
            // 
            // objZalvovexTextEditorApellido2
            // 
            this.objZalvovexTextEditorApellido2.AutoSize = false;
            this.objZalvovexTextEditorApellido2.Clave = false;
            this.objZalvovexTextEditorApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorApellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorApellido2.Location = new System.Drawing.Point(501, 15);
            this.objZalvovexTextEditorApellido2.MaxLength = 20;
            this.objZalvovexTextEditorApellido2.ModificableDiseño = true;
            this.objZalvovexTextEditorApellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditorApellido2.ModificableVisible = false;
            this.objZalvovexTextEditorApellido2.Name = "objZalvovexTextEditorApellido2";
            this.objZalvovexTextEditorApellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditorApellido2.Size = new System.Drawing.Size(170, 21);
            this.objZalvovexTextEditorApellido2.SoloLectura = false;
            this.objZalvovexTextEditorApellido2.TabIndex = 5;
            // 
            // objZalvovexLabelApellido2
            // 
            this.objZalvovexLabelApellido2.Clave = false;
            this.objZalvovexLabelApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido2.Location = new System.Drawing.Point(438, 18);
            this.objZalvovexLabelApellido2.ModificableDiseño = true;
            this.objZalvovexLabelApellido2.ModificableHabilitado = true;
            this.objZalvovexLabelApellido2.ModificableVisible = true;
            this.objZalvovexLabelApellido2.Name = "objZalvovexLabelApellido2";
            this.objZalvovexLabelApellido2.ZalvovexVisible = true;
            this.objZalvovexLabelApellido2.Size = new System.Drawing.Size(65, 14);
            this.objZalvovexLabelApellido2.SoloLectura = false;
            this.objZalvovexLabelApellido2.TabIndex = 4;
            this.objZalvovexLabelApellido2.Text = "2º Apellido";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(11, 49);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(57, 17);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 6;
            this.zalvovexLabel1.Text = "Empresa";
            // 
            // zalvovexPanel2
            // 
            this.zalvovexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel2.Clave = false;
            this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorCodigoPostal);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelCodigoPostal);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelDomicilio);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorDomicilio);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonBuscarPostal);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorDescripcionPostal);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexNumericEditorPostal);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelTfnFax);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorTfnTrabajo);
            this.zalvovexPanel2.Controls.Add(this.objshmTextEditorTlfParticular);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorTfnParticular2);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorFax);
            this.zalvovexPanel2.Controls.Add(this.objshmLabelTfnParticular);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelTfnParticular2);
            this.zalvovexPanel2.Controls.Add(this.objshmLabelTfnTrabajo);
            this.zalvovexPanel2.Location = new System.Drawing.Point(15, 184);
            this.zalvovexPanel2.ModificableDiseño = true;
            this.zalvovexPanel2.ModificableHabilitado = true;
            this.zalvovexPanel2.ModificableVisible = true;
            this.zalvovexPanel2.Name = "zalvovexPanel2";
            this.zalvovexPanel2.ZalvovexVisible = true;
            this.zalvovexPanel2.Size = new System.Drawing.Size(685, 113);
            this.zalvovexPanel2.SoloLectura = false;
            this.zalvovexPanel2.TabIndex = 2;
            // 
            // objZalvovexTextEditorCodigoPostal
            // 
            this.objZalvovexTextEditorCodigoPostal.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostal.Clave = false;
            this.objZalvovexTextEditorCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPostal.Location = new System.Drawing.Point(419, 11);
            this.objZalvovexTextEditorCodigoPostal.MaxLength = 20;
            this.objZalvovexTextEditorCodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPostal.Name = "objZalvovexTextEditorCodigoPostal";
            this.objZalvovexTextEditorCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexTextEditorCodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPostal.TabIndex = 3;
            this.objZalvovexTextEditorCodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_Leave);
            // 
            // objZalvovexLabelCodigoPostal
            // 
            this.objZalvovexLabelCodigoPostal.Clave = false;
            this.objZalvovexLabelCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostal.Location = new System.Drawing.Point(343, 13);
            this.objZalvovexLabelCodigoPostal.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostal.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostal.Name = "objZalvovexLabelCodigoPostal";
            this.objZalvovexLabelCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostal.Size = new System.Drawing.Size(77, 17);
            this.objZalvovexLabelCodigoPostal.SoloLectura = false;
            this.objZalvovexLabelCodigoPostal.TabIndex = 2;
            this.objZalvovexLabelCodigoPostal.Text = "Código Postal";
            // 
            // objZalvovexLabelDomicilio
            // 
            this.objZalvovexLabelDomicilio.Clave = false;
            this.objZalvovexLabelDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilio.Location = new System.Drawing.Point(11, 12);
            this.objZalvovexLabelDomicilio.ModificableDiseño = true;
            this.objZalvovexLabelDomicilio.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilio.ModificableVisible = true;
            this.objZalvovexLabelDomicilio.Name = "objZalvovexLabelDomicilio";
            this.objZalvovexLabelDomicilio.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilio.Size = new System.Drawing.Size(53, 18);
            this.objZalvovexLabelDomicilio.SoloLectura = false;
            this.objZalvovexLabelDomicilio.TabIndex = 0;
            this.objZalvovexLabelDomicilio.Text = "Domicilio";
            // 
            // objZalvovexTextEditorDomicilio
            // 
            this.objZalvovexTextEditorDomicilio.AutoSize = false;
            this.objZalvovexTextEditorDomicilio.Clave = false;
            this.objZalvovexTextEditorDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDomicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomicilio.Location = new System.Drawing.Point(87, 11);
            this.objZalvovexTextEditorDomicilio.MaxLength = 40;
            this.objZalvovexTextEditorDomicilio.ModificableDiseño = true;
            this.objZalvovexTextEditorDomicilio.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomicilio.ModificableVisible = false;
            this.objZalvovexTextEditorDomicilio.Name = "objZalvovexTextEditorDomicilio";
            this.objZalvovexTextEditorDomicilio.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomicilio.Size = new System.Drawing.Size(238, 21);
            this.objZalvovexTextEditorDomicilio.SoloLectura = false;
            this.objZalvovexTextEditorDomicilio.TabIndex = 1;
            // 
            // objZalvovexButtonBuscarPostal
            // 
            this.objZalvovexButtonBuscarPostal.Clave = false;
            this.objZalvovexButtonBuscarPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPostal.Location = new System.Drawing.Point(485, 9);
            this.objZalvovexButtonBuscarPostal.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPostal.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPostal.ModificableVisible = true;
            this.objZalvovexButtonBuscarPostal.Name = "objZalvovexButtonBuscarPostal";
            this.objZalvovexButtonBuscarPostal.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPostal.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarPostal.SoloLectura = false;
            this.objZalvovexButtonBuscarPostal.TabIndex = 4;
            this.objZalvovexButtonBuscarPostal.TabStop = false;
            this.objZalvovexButtonBuscarPostal.Click += new System.EventHandler(this.objZalvovexButtonBuscarPostal_Click);
            // 
            // objZalvovexTextEditorDescripcionPostal
            // 
            this.objZalvovexTextEditorDescripcionPostal.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPostal.Clave = false;
            this.objZalvovexTextEditorDescripcionPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionPostal.Location = new System.Drawing.Point(519, 11);
            this.objZalvovexTextEditorDescripcionPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPostal.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPostal.Name = "objZalvovexTextEditorDescripcionPostal";
            this.objZalvovexTextEditorDescripcionPostal.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPostal.Size = new System.Drawing.Size(152, 21);
            this.objZalvovexTextEditorDescripcionPostal.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPostal.TabIndex = 5;
            this.objZalvovexTextEditorDescripcionPostal.TabStop = false;
            // 
            // objZalvovexNumericEditorPostal
            // 
            this.objZalvovexNumericEditorPostal.Clave = false;
            this.objZalvovexNumericEditorPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorPostal.Location = new System.Drawing.Point(423, 11);
            this.objZalvovexNumericEditorPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorPostal.MaxValue = ((object)(1410065407));
            this.objZalvovexNumericEditorPostal.MinValue = ((object)(0));
            this.objZalvovexNumericEditorPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditorPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPostal.ModificableVisible = true;
            this.objZalvovexNumericEditorPostal.Name = "objZalvovexNumericEditorPostal";
            this.objZalvovexNumericEditorPostal.Nullable = true;
            this.objZalvovexNumericEditorPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPostal.PromptChar = ' ';
            this.objZalvovexNumericEditorPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPostal.Size = new System.Drawing.Size(49, 21);
            this.objZalvovexNumericEditorPostal.SoloLectura = false;
            this.objZalvovexNumericEditorPostal.TabIndex = 12;
            this.objZalvovexNumericEditorPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorPostal.Value = null;
            this.objZalvovexNumericEditorPostal.Visible = false;
            // 
            // objZalvovexLabelTfnFax
            // 
            this.objZalvovexLabelTfnFax.Clave = false;
            this.objZalvovexLabelTfnFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTfnFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelTfnFax.Location = new System.Drawing.Point(438, 81);
            this.objZalvovexLabelTfnFax.ModificableDiseño = true;
            this.objZalvovexLabelTfnFax.ModificableHabilitado = true;
            this.objZalvovexLabelTfnFax.ModificableVisible = true;
            this.objZalvovexLabelTfnFax.Name = "objZalvovexLabelTfnFax";
            this.objZalvovexLabelTfnFax.ZalvovexVisible = true;
            this.objZalvovexLabelTfnFax.Size = new System.Drawing.Size(75, 18);
            this.objZalvovexLabelTfnFax.SoloLectura = false;
            this.objZalvovexLabelTfnFax.TabIndex = 12;
            this.objZalvovexLabelTfnFax.Text = "Tfn.Fax";
            // 
            // objZalvovexTextEditorTfnTrabajo
            // 
            this.objZalvovexTextEditorTfnTrabajo.Clave = false;
            this.objZalvovexTextEditorTfnTrabajo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTfnTrabajo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTfnTrabajo.Location = new System.Drawing.Point(513, 47);
            this.objZalvovexTextEditorTfnTrabajo.MaxLength = 15;
            this.objZalvovexTextEditorTfnTrabajo.ModificableDiseño = true;
            this.objZalvovexTextEditorTfnTrabajo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTfnTrabajo.ModificableVisible = true;
            this.objZalvovexTextEditorTfnTrabajo.Name = "objZalvovexTextEditorTfnTrabajo";
            this.objZalvovexTextEditorTfnTrabajo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTfnTrabajo.Size = new System.Drawing.Size(158, 21);
            this.objZalvovexTextEditorTfnTrabajo.SoloLectura = false;
            this.objZalvovexTextEditorTfnTrabajo.TabIndex = 9;
            // 
            // objshmTextEditorTlfParticular
            // 
            this.objshmTextEditorTlfParticular.Clave = false;
            this.objshmTextEditorTlfParticular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorTlfParticular.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objshmTextEditorTlfParticular.Location = new System.Drawing.Point(87, 47);
            this.objshmTextEditorTlfParticular.MaxLength = 15;
            this.objshmTextEditorTlfParticular.ModificableDiseño = true;
            this.objshmTextEditorTlfParticular.ModificableHabilitado = true;
            this.objshmTextEditorTlfParticular.ModificableVisible = true;
            this.objshmTextEditorTlfParticular.Name = "objshmTextEditorTlfParticular";
            this.objshmTextEditorTlfParticular.ZalvovexVisible = true;
            this.objshmTextEditorTlfParticular.Size = new System.Drawing.Size(158, 21);
            this.objshmTextEditorTlfParticular.SoloLectura = false;
            this.objshmTextEditorTlfParticular.TabIndex = 7;
            // 
            // objZalvovexTextEditorTfnParticular2
            // 
            this.objZalvovexTextEditorTfnParticular2.Clave = false;
            this.objZalvovexTextEditorTfnParticular2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTfnParticular2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTfnParticular2.Location = new System.Drawing.Point(87, 80);
            this.objZalvovexTextEditorTfnParticular2.MaxLength = 15;
            this.objZalvovexTextEditorTfnParticular2.ModificableDiseño = true;
            this.objZalvovexTextEditorTfnParticular2.ModificableHabilitado = true;
            this.objZalvovexTextEditorTfnParticular2.ModificableVisible = true;
            this.objZalvovexTextEditorTfnParticular2.Name = "objZalvovexTextEditorTfnParticular2";
            this.objZalvovexTextEditorTfnParticular2.ZalvovexVisible = true;
            this.objZalvovexTextEditorTfnParticular2.Size = new System.Drawing.Size(158, 21);
            this.objZalvovexTextEditorTfnParticular2.SoloLectura = false;
            this.objZalvovexTextEditorTfnParticular2.TabIndex = 11;
            // 
            // objZalvovexTextEditorFax
            // 
            this.objZalvovexTextEditorFax.Clave = false;
            this.objZalvovexTextEditorFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFax.Location = new System.Drawing.Point(513, 80);
            this.objZalvovexTextEditorFax.MaxLength = 15;
            this.objZalvovexTextEditorFax.ModificableDiseño = true;
            this.objZalvovexTextEditorFax.ModificableHabilitado = true;
            this.objZalvovexTextEditorFax.ModificableVisible = true;
            this.objZalvovexTextEditorFax.Name = "objZalvovexTextEditorFax";
            this.objZalvovexTextEditorFax.ZalvovexVisible = true;
            this.objZalvovexTextEditorFax.Size = new System.Drawing.Size(158, 21);
            this.objZalvovexTextEditorFax.SoloLectura = false;
            this.objZalvovexTextEditorFax.TabIndex = 13;
            // 
            // objshmLabelTfnParticular
            // 
            this.objshmLabelTfnParticular.Clave = false;
            this.objshmLabelTfnParticular.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabelTfnParticular.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objshmLabelTfnParticular.Location = new System.Drawing.Point(11, 47);
            this.objshmLabelTfnParticular.ModificableDiseño = true;
            this.objshmLabelTfnParticular.ModificableHabilitado = true;
            this.objshmLabelTfnParticular.ModificableVisible = true;
            this.objshmLabelTfnParticular.Name = "objshmLabelTfnParticular";
            this.objshmLabelTfnParticular.ZalvovexVisible = true;
            this.objshmLabelTfnParticular.Size = new System.Drawing.Size(92, 21);
            this.objshmLabelTfnParticular.SoloLectura = false;
            this.objshmLabelTfnParticular.TabIndex = 6;
            this.objshmLabelTfnParticular.Text = "Tfn.Particular";
            // 
            // objZalvovexLabelTfnParticular2
            // 
            this.objZalvovexLabelTfnParticular2.Clave = false;
            this.objZalvovexLabelTfnParticular2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTfnParticular2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelTfnParticular2.Location = new System.Drawing.Point(11, 81);
            this.objZalvovexLabelTfnParticular2.ModificableDiseño = true;
            this.objZalvovexLabelTfnParticular2.ModificableHabilitado = true;
            this.objZalvovexLabelTfnParticular2.ModificableVisible = true;
            this.objZalvovexLabelTfnParticular2.Name = "objZalvovexLabelTfnParticular2";
            this.objZalvovexLabelTfnParticular2.ZalvovexVisible = true;
            this.objZalvovexLabelTfnParticular2.Size = new System.Drawing.Size(92, 19);
            this.objZalvovexLabelTfnParticular2.SoloLectura = false;
            this.objZalvovexLabelTfnParticular2.TabIndex = 10;
            this.objZalvovexLabelTfnParticular2.Text = "Tfn.Particular";
            // 
            // objshmLabelTfnTrabajo
            // 
            this.objshmLabelTfnTrabajo.Clave = false;
            this.objshmLabelTfnTrabajo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabelTfnTrabajo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objshmLabelTfnTrabajo.Location = new System.Drawing.Point(438, 47);
            this.objshmLabelTfnTrabajo.ModificableDiseño = true;
            this.objshmLabelTfnTrabajo.ModificableHabilitado = true;
            this.objshmLabelTfnTrabajo.ModificableVisible = true;
            this.objshmLabelTfnTrabajo.Name = "objshmLabelTfnTrabajo";
            this.objshmLabelTfnTrabajo.ZalvovexVisible = true;
            this.objshmLabelTfnTrabajo.Size = new System.Drawing.Size(80, 21);
            this.objshmLabelTfnTrabajo.SoloLectura = false;
            this.objshmLabelTfnTrabajo.TabIndex = 8;
            this.objshmLabelTfnTrabajo.Text = "Tfn.Trabajo";
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorLugarExpedicion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorLugarExpedicion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeFechaExpedicion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorFechaContrato);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBuscarLugar);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorExpedicionDescripcion);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelFechaDeContacto);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelLugarExpediciónDNI);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexFechaExpediciónDNI);
            this.zalvovexPanel1.Location = new System.Drawing.Point(15, 303);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = true;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(686, 82);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 3;
            // 
            // objZalvovexTextEditorLugarExpedicion
            // 
            this.objZalvovexTextEditorLugarExpedicion.AutoSize = false;
            this.objZalvovexTextEditorLugarExpedicion.Clave = false;
            this.objZalvovexTextEditorLugarExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorLugarExpedicion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorLugarExpedicion.Location = new System.Drawing.Point(139, 46);
            this.objZalvovexTextEditorLugarExpedicion.MaxLength = 10;
            this.objZalvovexTextEditorLugarExpedicion.ModificableDiseño = true;
            this.objZalvovexTextEditorLugarExpedicion.ModificableHabilitado = true;
            this.objZalvovexTextEditorLugarExpedicion.ModificableVisible = false;
            this.objZalvovexTextEditorLugarExpedicion.Name = "objZalvovexTextEditorLugarExpedicion";
            this.objZalvovexTextEditorLugarExpedicion.ZalvovexVisible = true;
            this.objZalvovexTextEditorLugarExpedicion.Size = new System.Drawing.Size(73, 21);
            this.objZalvovexTextEditorLugarExpedicion.SoloLectura = false;
            this.objZalvovexTextEditorLugarExpedicion.TabIndex = 5;
            this.objZalvovexTextEditorLugarExpedicion.Leave += new System.EventHandler(this.objZalvovexTextEditorLugarExpedicion_Leave);
            // 
            // objZalvovexNumericEditorLugarExpedicion
            // 
            this.objZalvovexNumericEditorLugarExpedicion.Clave = false;
            this.objZalvovexNumericEditorLugarExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorLugarExpedicion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorLugarExpedicion.Location = new System.Drawing.Point(139, 46);
            this.objZalvovexNumericEditorLugarExpedicion.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorLugarExpedicion.MaxValue = ((object)(1410065407));
            this.objZalvovexNumericEditorLugarExpedicion.MinValue = ((object)(0));
            this.objZalvovexNumericEditorLugarExpedicion.ModificableDiseño = true;
            this.objZalvovexNumericEditorLugarExpedicion.ModificableHabilitado = true;
            this.objZalvovexNumericEditorLugarExpedicion.ModificableVisible = true;
            this.objZalvovexNumericEditorLugarExpedicion.Name = "objZalvovexNumericEditorLugarExpedicion";
            this.objZalvovexNumericEditorLugarExpedicion.Nullable = true;
            this.objZalvovexNumericEditorLugarExpedicion.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorLugarExpedicion.PromptChar = ' ';
            this.objZalvovexNumericEditorLugarExpedicion.ZalvovexVisible = true;
            this.objZalvovexNumericEditorLugarExpedicion.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditorLugarExpedicion.SoloLectura = false;
            this.objZalvovexNumericEditorLugarExpedicion.TabIndex = 6;
            this.objZalvovexNumericEditorLugarExpedicion.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorLugarExpedicion.Value = null;
            this.objZalvovexNumericEditorLugarExpedicion.Visible = false;
            // 
            // objZalvovexDateTimeFechaExpedicion
            // 
            this.objZalvovexDateTimeFechaExpedicion.Clave = false;
            this.objZalvovexDateTimeFechaExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFechaExpedicion.DateTime = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            this.objZalvovexDateTimeFechaExpedicion.Location = new System.Drawing.Point(139, 10);
            this.objZalvovexDateTimeFechaExpedicion.ModificableDiseño = true;
            this.objZalvovexDateTimeFechaExpedicion.ModificableHabilitado = true;
            this.objZalvovexDateTimeFechaExpedicion.ModificableVisible = true;
            this.objZalvovexDateTimeFechaExpedicion.Name = "objZalvovexDateTimeFechaExpedicion";
            this.objZalvovexDateTimeFechaExpedicion.ZalvovexVisible = true;
            this.objZalvovexDateTimeFechaExpedicion.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeFechaExpedicion.SoloLectura = false;
            this.objZalvovexDateTimeFechaExpedicion.TabIndex = 1;
            this.objZalvovexDateTimeFechaExpedicion.Value = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            // 
            // objZalvovexDateTimeEditorFechaContrato
            // 
            this.objZalvovexDateTimeEditorFechaContrato.Clave = false;
            this.objZalvovexDateTimeEditorFechaContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaContrato.DateTime = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaContrato.Location = new System.Drawing.Point(567, 9);
            this.objZalvovexDateTimeEditorFechaContrato.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaContrato.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaContrato.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaContrato.Name = "objZalvovexDateTimeEditorFechaContrato";
            this.objZalvovexDateTimeEditorFechaContrato.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaContrato.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaContrato.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaContrato.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaContrato.Value = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            // 
            // objZalvovexButtonBuscarLugar
            // 
            this.objZalvovexButtonBuscarLugar.Clave = false;
            this.objZalvovexButtonBuscarLugar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarLugar.Location = new System.Drawing.Point(218, 44);
            this.objZalvovexButtonBuscarLugar.ModificableDiseño = true;
            this.objZalvovexButtonBuscarLugar.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarLugar.ModificableVisible = true;
            this.objZalvovexButtonBuscarLugar.Name = "objZalvovexButtonBuscarLugar";
            this.objZalvovexButtonBuscarLugar.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarLugar.Size = new System.Drawing.Size(25, 24);
            this.objZalvovexButtonBuscarLugar.SoloLectura = false;
            this.objZalvovexButtonBuscarLugar.TabIndex = 6;
            this.objZalvovexButtonBuscarLugar.TabStop = false;
            this.objZalvovexButtonBuscarLugar.Click += new System.EventHandler(this.objZalvovexButtonBuscarLugar_Click);
            // 
            // objZalvovexTextEditorExpedicionDescripcion
            // 
            this.objZalvovexTextEditorExpedicionDescripcion.Clave = false;
            this.objZalvovexTextEditorExpedicionDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorExpedicionDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorExpedicionDescripcion.Location = new System.Drawing.Point(252, 46);
            this.objZalvovexTextEditorExpedicionDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorExpedicionDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorExpedicionDescripcion.ModificableVisible = true;
            this.objZalvovexTextEditorExpedicionDescripcion.Name = "objZalvovexTextEditorExpedicionDescripcion";
            this.objZalvovexTextEditorExpedicionDescripcion.ReadOnly = true;
            this.objZalvovexTextEditorExpedicionDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorExpedicionDescripcion.Size = new System.Drawing.Size(300, 21);
            this.objZalvovexTextEditorExpedicionDescripcion.SoloLectura = true;
            this.objZalvovexTextEditorExpedicionDescripcion.TabIndex = 7;
            this.objZalvovexTextEditorExpedicionDescripcion.TabStop = false;
            // 
            // objZalvovexLabelFechaDeContacto
            // 
            this.objZalvovexLabelFechaDeContacto.Clave = false;
            this.objZalvovexLabelFechaDeContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDeContacto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelFechaDeContacto.Location = new System.Drawing.Point(438, 9);
            this.objZalvovexLabelFechaDeContacto.ModificableDiseño = true;
            this.objZalvovexLabelFechaDeContacto.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDeContacto.ModificableVisible = true;
            this.objZalvovexLabelFechaDeContacto.Name = "objZalvovexLabelFechaDeContacto";
            this.objZalvovexLabelFechaDeContacto.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDeContacto.Size = new System.Drawing.Size(118, 21);
            this.objZalvovexLabelFechaDeContacto.SoloLectura = false;
            this.objZalvovexLabelFechaDeContacto.TabIndex = 2;
            this.objZalvovexLabelFechaDeContacto.Text = "Fecha de Contacto";
            // 
            // objZalvovexLabelLugarExpediciónDNI
            // 
            this.objZalvovexLabelLugarExpediciónDNI.Clave = false;
            this.objZalvovexLabelLugarExpediciónDNI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelLugarExpediciónDNI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexLabelLugarExpediciónDNI.Location = new System.Drawing.Point(11, 47);
            this.objZalvovexLabelLugarExpediciónDNI.ModificableDiseño = true;
            this.objZalvovexLabelLugarExpediciónDNI.ModificableHabilitado = true;
            this.objZalvovexLabelLugarExpediciónDNI.ModificableVisible = true;
            this.objZalvovexLabelLugarExpediciónDNI.Name = "objZalvovexLabelLugarExpediciónDNI";
            this.objZalvovexLabelLugarExpediciónDNI.ZalvovexVisible = true;
            this.objZalvovexLabelLugarExpediciónDNI.Size = new System.Drawing.Size(157, 19);
            this.objZalvovexLabelLugarExpediciónDNI.SoloLectura = false;
            this.objZalvovexLabelLugarExpediciónDNI.TabIndex = 4;
            this.objZalvovexLabelLugarExpediciónDNI.Text = "Lugar Expedición D.N.I.";
            // 
            // objZalvovexFechaExpediciónDNI
            // 
            this.objZalvovexFechaExpediciónDNI.Clave = false;
            this.objZalvovexFechaExpediciónDNI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexFechaExpediciónDNI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexFechaExpediciónDNI.Location = new System.Drawing.Point(11, 11);
            this.objZalvovexFechaExpediciónDNI.ModificableDiseño = true;
            this.objZalvovexFechaExpediciónDNI.ModificableHabilitado = true;
            this.objZalvovexFechaExpediciónDNI.ModificableVisible = true;
            this.objZalvovexFechaExpediciónDNI.Name = "objZalvovexFechaExpediciónDNI";
            this.objZalvovexFechaExpediciónDNI.ZalvovexVisible = true;
            this.objZalvovexFechaExpediciónDNI.Size = new System.Drawing.Size(157, 19);
            this.objZalvovexFechaExpediciónDNI.SoloLectura = false;
            this.objZalvovexFechaExpediciónDNI.TabIndex = 0;
            this.objZalvovexFechaExpediciónDNI.Text = "Fecha Expedición D.N.I.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelDatosUbicacion);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelNotario);
            this.ultraTabPageControl2.Controls.Add(this.zalvovexPanel4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(720, 399);
            // 
            // objZalvovexPanelDatosUbicacion
            // 
            this.objZalvovexPanelDatosUbicacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosUbicacion.Clave = false;
            this.objZalvovexPanelDatosUbicacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditorLugarExpedicion2);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexNumericEditorLugarExpedicion2);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexComboEditorTipoDeDocumento);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditorDNIApoderado);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelDNICIF);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexDateTimeEditorFechaExpedicion);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelTipoDeDocumento);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelFechaExpedicion);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelLugarDeExpedicion);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexButtonBuscarLugarApoderado);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditorLugarExpedicionDescripcion2);
            this.objZalvovexPanelDatosUbicacion.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexPanelDatosUbicacion.Location = new System.Drawing.Point(15, 194);
            this.objZalvovexPanelDatosUbicacion.ModificableDiseño = true;
            this.objZalvovexPanelDatosUbicacion.ModificableHabilitado = true;
            this.objZalvovexPanelDatosUbicacion.ModificableVisible = false;
            this.objZalvovexPanelDatosUbicacion.Name = "objZalvovexPanelDatosUbicacion";
            this.objZalvovexPanelDatosUbicacion.ZalvovexVisible = true;
            this.objZalvovexPanelDatosUbicacion.Size = new System.Drawing.Size(686, 76);
            this.objZalvovexPanelDatosUbicacion.SoloLectura = false;
            this.objZalvovexPanelDatosUbicacion.TabIndex = 1;
            // 
            // objZalvovexTextEditorLugarExpedicion2
            // 
            this.objZalvovexTextEditorLugarExpedicion2.AutoSize = false;
            this.objZalvovexTextEditorLugarExpedicion2.Clave = false;
            this.objZalvovexTextEditorLugarExpedicion2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorLugarExpedicion2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorLugarExpedicion2.Location = new System.Drawing.Point(421, 38);
            this.objZalvovexTextEditorLugarExpedicion2.MaxLength = 10;
            this.objZalvovexTextEditorLugarExpedicion2.ModificableDiseño = true;
            this.objZalvovexTextEditorLugarExpedicion2.ModificableHabilitado = true;
            this.objZalvovexTextEditorLugarExpedicion2.ModificableVisible = false;
            this.objZalvovexTextEditorLugarExpedicion2.Name = "objZalvovexTextEditorLugarExpedicion2";
            this.objZalvovexTextEditorLugarExpedicion2.ZalvovexVisible = true;
            this.objZalvovexTextEditorLugarExpedicion2.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexTextEditorLugarExpedicion2.SoloLectura = false;
            this.objZalvovexTextEditorLugarExpedicion2.TabIndex = 7;
            this.objZalvovexTextEditorLugarExpedicion2.Leave += new System.EventHandler(this.objZalvovexTextEditorLugarExpedicion2_Leave);
            // 
            // objZalvovexNumericEditorLugarExpedicion2
            // 
            this.objZalvovexNumericEditorLugarExpedicion2.Clave = false;
            this.objZalvovexNumericEditorLugarExpedicion2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorLugarExpedicion2.Location = new System.Drawing.Point(421, 38);
            this.objZalvovexNumericEditorLugarExpedicion2.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorLugarExpedicion2.MaxValue = ((object)(1410065407));
            this.objZalvovexNumericEditorLugarExpedicion2.MinValue = ((object)(0));
            this.objZalvovexNumericEditorLugarExpedicion2.ModificableDiseño = true;
            this.objZalvovexNumericEditorLugarExpedicion2.ModificableHabilitado = true;
            this.objZalvovexNumericEditorLugarExpedicion2.ModificableVisible = true;
            this.objZalvovexNumericEditorLugarExpedicion2.Name = "objZalvovexNumericEditorLugarExpedicion2";
            this.objZalvovexNumericEditorLugarExpedicion2.Nullable = true;
            this.objZalvovexNumericEditorLugarExpedicion2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorLugarExpedicion2.PromptChar = ' ';
            this.objZalvovexNumericEditorLugarExpedicion2.ZalvovexVisible = true;
            this.objZalvovexNumericEditorLugarExpedicion2.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexNumericEditorLugarExpedicion2.SoloLectura = false;
            this.objZalvovexNumericEditorLugarExpedicion2.TabIndex = 7;
            this.objZalvovexNumericEditorLugarExpedicion2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorLugarExpedicion2.Value = null;
            this.objZalvovexNumericEditorLugarExpedicion2.Visible = false;
            // 
            // objZalvovexComboEditorTipoDeDocumento
            // 
            this.objZalvovexComboEditorTipoDeDocumento.Clave = false;
            this.objZalvovexComboEditorTipoDeDocumento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoDeDocumento.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoDeDocumento.Location = new System.Drawing.Point(420, 9);
            this.objZalvovexComboEditorTipoDeDocumento.MaxLength = 15;
            this.objZalvovexComboEditorTipoDeDocumento.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoDeDocumento.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoDeDocumento.ModificableVisible = false;
            this.objZalvovexComboEditorTipoDeDocumento.Name = "objZalvovexComboEditorTipoDeDocumento";
            this.objZalvovexComboEditorTipoDeDocumento.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoDeDocumento.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexComboEditorTipoDeDocumento.SoloLectura = false;
            this.objZalvovexComboEditorTipoDeDocumento.TabIndex = 3;
            // 
            // objZalvovexTextEditorDNIApoderado
            // 
            this.objZalvovexTextEditorDNIApoderado.AutoSize = false;
            this.objZalvovexTextEditorDNIApoderado.Clave = false;
            this.objZalvovexTextEditorDNIApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDNIApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDNIApoderado.Location = new System.Drawing.Point(124, 9);
            this.objZalvovexTextEditorDNIApoderado.MaxLength = 10;
            this.objZalvovexTextEditorDNIApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditorDNIApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditorDNIApoderado.ModificableVisible = false;
            this.objZalvovexTextEditorDNIApoderado.Name = "objZalvovexTextEditorDNIApoderado";
            this.objZalvovexTextEditorDNIApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditorDNIApoderado.Size = new System.Drawing.Size(136, 21);
            this.objZalvovexTextEditorDNIApoderado.SoloLectura = false;
            this.objZalvovexTextEditorDNIApoderado.TabIndex = 1;
            // 
            // objZalvovexLabelDNICIF
            // 
            this.objZalvovexLabelDNICIF.Clave = false;
            this.objZalvovexLabelDNICIF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDNICIF.Location = new System.Drawing.Point(12, 10);
            this.objZalvovexLabelDNICIF.ModificableDiseño = true;
            this.objZalvovexLabelDNICIF.ModificableHabilitado = true;
            this.objZalvovexLabelDNICIF.ModificableVisible = true;
            this.objZalvovexLabelDNICIF.Name = "objZalvovexLabelDNICIF";
            this.objZalvovexLabelDNICIF.ZalvovexVisible = true;
            this.objZalvovexLabelDNICIF.Size = new System.Drawing.Size(99, 18);
            this.objZalvovexLabelDNICIF.SoloLectura = false;
            this.objZalvovexLabelDNICIF.TabIndex = 0;
            this.objZalvovexLabelDNICIF.Text = "DNI/CIF/Pas/T.R.";
            // 
            // objZalvovexDateTimeEditorFechaExpedicion
            // 
            this.objZalvovexDateTimeEditorFechaExpedicion.Clave = false;
            this.objZalvovexDateTimeEditorFechaExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaExpedicion.DateTime = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaExpedicion.Location = new System.Drawing.Point(156, 41);
            this.objZalvovexDateTimeEditorFechaExpedicion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaExpedicion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaExpedicion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaExpedicion.Name = "objZalvovexDateTimeEditorFechaExpedicion";
            this.objZalvovexDateTimeEditorFechaExpedicion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaExpedicion.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaExpedicion.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaExpedicion.TabIndex = 5;
            this.objZalvovexDateTimeEditorFechaExpedicion.Value = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            // 
            // objZalvovexLabelTipoDeDocumento
            // 
            this.objZalvovexLabelTipoDeDocumento.Clave = false;
            this.objZalvovexLabelTipoDeDocumento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoDeDocumento.Location = new System.Drawing.Point(294, 10);
            this.objZalvovexLabelTipoDeDocumento.ModificableDiseño = true;
            this.objZalvovexLabelTipoDeDocumento.ModificableHabilitado = true;
            this.objZalvovexLabelTipoDeDocumento.ModificableVisible = true;
            this.objZalvovexLabelTipoDeDocumento.Name = "objZalvovexLabelTipoDeDocumento";
            this.objZalvovexLabelTipoDeDocumento.ZalvovexVisible = true;
            this.objZalvovexLabelTipoDeDocumento.Size = new System.Drawing.Size(120, 18);
            this.objZalvovexLabelTipoDeDocumento.SoloLectura = false;
            this.objZalvovexLabelTipoDeDocumento.TabIndex = 2;
            this.objZalvovexLabelTipoDeDocumento.Text = "Tipo de Documento";
            // 
            // objZalvovexLabelFechaExpedicion
            // 
            this.objZalvovexLabelFechaExpedicion.Clave = false;
            this.objZalvovexLabelFechaExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaExpedicion.Location = new System.Drawing.Point(12, 42);
            this.objZalvovexLabelFechaExpedicion.ModificableDiseño = true;
            this.objZalvovexLabelFechaExpedicion.ModificableHabilitado = true;
            this.objZalvovexLabelFechaExpedicion.ModificableVisible = true;
            this.objZalvovexLabelFechaExpedicion.Name = "objZalvovexLabelFechaExpedicion";
            this.objZalvovexLabelFechaExpedicion.ZalvovexVisible = true;
            this.objZalvovexLabelFechaExpedicion.Size = new System.Drawing.Size(136, 18);
            this.objZalvovexLabelFechaExpedicion.SoloLectura = false;
            this.objZalvovexLabelFechaExpedicion.TabIndex = 4;
            this.objZalvovexLabelFechaExpedicion.Text = "Fecha Expedición D.N.I.";
            // 
            // objZalvovexLabelLugarDeExpedicion
            // 
            this.objZalvovexLabelLugarDeExpedicion.Clave = false;
            this.objZalvovexLabelLugarDeExpedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelLugarDeExpedicion.Location = new System.Drawing.Point(294, 42);
            this.objZalvovexLabelLugarDeExpedicion.ModificableDiseño = true;
            this.objZalvovexLabelLugarDeExpedicion.ModificableHabilitado = true;
            this.objZalvovexLabelLugarDeExpedicion.ModificableVisible = true;
            this.objZalvovexLabelLugarDeExpedicion.Name = "objZalvovexLabelLugarDeExpedicion";
            this.objZalvovexLabelLugarDeExpedicion.ZalvovexVisible = true;
            this.objZalvovexLabelLugarDeExpedicion.Size = new System.Drawing.Size(144, 13);
            this.objZalvovexLabelLugarDeExpedicion.SoloLectura = false;
            this.objZalvovexLabelLugarDeExpedicion.TabIndex = 6;
            this.objZalvovexLabelLugarDeExpedicion.Text = "Lugar Expedición D.N.I.";
            // 
            // objZalvovexButtonBuscarLugarApoderado
            // 
            this.objZalvovexButtonBuscarLugarApoderado.Clave = false;
            this.objZalvovexButtonBuscarLugarApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarLugarApoderado.Location = new System.Drawing.Point(488, 36);
            this.objZalvovexButtonBuscarLugarApoderado.ModificableDiseño = true;
            this.objZalvovexButtonBuscarLugarApoderado.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarLugarApoderado.ModificableVisible = true;
            this.objZalvovexButtonBuscarLugarApoderado.Name = "objZalvovexButtonBuscarLugarApoderado";
            this.objZalvovexButtonBuscarLugarApoderado.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarLugarApoderado.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarLugarApoderado.SoloLectura = false;
            this.objZalvovexButtonBuscarLugarApoderado.TabIndex = 8;
            this.objZalvovexButtonBuscarLugarApoderado.TabStop = false;
            this.objZalvovexButtonBuscarLugarApoderado.Click += new System.EventHandler(this.objZalvovexButtonBuscarLugarApoderado_Click);
            // 
            // objZalvovexTextEditorLugarExpedicionDescripcion2
            // 
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.AutoSize = false;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.Clave = false;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.Location = new System.Drawing.Point(518, 38);
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.MaxLength = 50;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ModificableDiseño = true;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ModificableHabilitado = true;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ModificableVisible = false;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.Name = "objZalvovexTextEditorLugarExpedicionDescripcion2";
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ReadOnly = true;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.ZalvovexVisible = true;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.Size = new System.Drawing.Size(155, 21);
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.SoloLectura = true;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.TabIndex = 9;
            this.objZalvovexTextEditorLugarExpedicionDescripcion2.TabStop = false;
            // 
            // objZalvovexPanelNotario
            // 
            this.objZalvovexPanelNotario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelNotario.Clave = false;
            this.objZalvovexPanelNotario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelEscritura);
            this.objZalvovexPanelNotario.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditorNotario);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditorEscritura);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexDateTimeEditorFechaPoder);
            this.objZalvovexPanelNotario.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexPanelNotario.Location = new System.Drawing.Point(15, 278);
            this.objZalvovexPanelNotario.ModificableDiseño = true;
            this.objZalvovexPanelNotario.ModificableHabilitado = true;
            this.objZalvovexPanelNotario.ModificableVisible = false;
            this.objZalvovexPanelNotario.Name = "objZalvovexPanelNotario";
            this.objZalvovexPanelNotario.ZalvovexVisible = true;
            this.objZalvovexPanelNotario.Size = new System.Drawing.Size(686, 55);
            this.objZalvovexPanelNotario.SoloLectura = false;
            this.objZalvovexPanelNotario.TabIndex = 2;
            // 
            // objZalvovexLabelEscritura
            // 
            this.objZalvovexLabelEscritura.Clave = false;
            this.objZalvovexLabelEscritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEscritura.Location = new System.Drawing.Point(488, 19);
            this.objZalvovexLabelEscritura.ModificableDiseño = true;
            this.objZalvovexLabelEscritura.ModificableHabilitado = true;
            this.objZalvovexLabelEscritura.ModificableVisible = true;
            this.objZalvovexLabelEscritura.Name = "objZalvovexLabelEscritura";
            this.objZalvovexLabelEscritura.ZalvovexVisible = true;
            this.objZalvovexLabelEscritura.Size = new System.Drawing.Size(65, 14);
            this.objZalvovexLabelEscritura.SoloLectura = false;
            this.objZalvovexLabelEscritura.TabIndex = 4;
            this.objZalvovexLabelEscritura.Text = "Nº Escritura";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(12, 19);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Notario";
            // 
            // objZalvovexTextEditorNotario
            // 
            this.objZalvovexTextEditorNotario.AutoSize = false;
            this.objZalvovexTextEditorNotario.Clave = false;
            this.objZalvovexTextEditorNotario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNotario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNotario.Location = new System.Drawing.Point(88, 16);
            this.objZalvovexTextEditorNotario.MaxLength = 30;
            this.objZalvovexTextEditorNotario.ModificableDiseño = true;
            this.objZalvovexTextEditorNotario.ModificableHabilitado = true;
            this.objZalvovexTextEditorNotario.ModificableVisible = false;
            this.objZalvovexTextEditorNotario.Name = "objZalvovexTextEditorNotario";
            this.objZalvovexTextEditorNotario.ZalvovexVisible = true;
            this.objZalvovexTextEditorNotario.Size = new System.Drawing.Size(186, 21);
            this.objZalvovexTextEditorNotario.SoloLectura = false;
            this.objZalvovexTextEditorNotario.TabIndex = 1;
            // 
            // objZalvovexTextEditorEscritura
            // 
            this.objZalvovexTextEditorEscritura.AutoSize = false;
            this.objZalvovexTextEditorEscritura.Clave = false;
            this.objZalvovexTextEditorEscritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEscritura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEscritura.Location = new System.Drawing.Point(559, 16);
            this.objZalvovexTextEditorEscritura.MaxLength = 15;
            this.objZalvovexTextEditorEscritura.ModificableDiseño = true;
            this.objZalvovexTextEditorEscritura.ModificableHabilitado = true;
            this.objZalvovexTextEditorEscritura.ModificableVisible = false;
            this.objZalvovexTextEditorEscritura.Name = "objZalvovexTextEditorEscritura";
            this.objZalvovexTextEditorEscritura.ZalvovexVisible = true;
            this.objZalvovexTextEditorEscritura.Size = new System.Drawing.Size(115, 21);
            this.objZalvovexTextEditorEscritura.SoloLectura = false;
            this.objZalvovexTextEditorEscritura.TabIndex = 5;
            // 
            // objZalvovexDateTimeEditorFechaPoder
            // 
            this.objZalvovexDateTimeEditorFechaPoder.Clave = false;
            this.objZalvovexDateTimeEditorFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaPoder.DateTime = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFechaPoder.Location = new System.Drawing.Point(364, 16);
            this.objZalvovexDateTimeEditorFechaPoder.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaPoder.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaPoder.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaPoder.Name = "objZalvovexDateTimeEditorFechaPoder";
            this.objZalvovexDateTimeEditorFechaPoder.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaPoder.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaPoder.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaPoder.TabIndex = 3;
            this.objZalvovexDateTimeEditorFechaPoder.Value = new System.DateTime(2007, 6, 28, 0, 0, 0, 0);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(294, 19);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(76, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 2;
            this.zalvovexLabel3.Text = "Fecha Poder";
            // 
            // zalvovexPanel4
            // 
            this.zalvovexPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel4.Clave = false;
            this.zalvovexPanel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorCodPostal2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabelNacinalidad);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorNacionalidad);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorCargo);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabelCargo);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabelDomicilio2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabel2doApellido2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabelEmpresa2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexLabelNombre2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditor1erApellido2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorEmpresa2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorDomicilio2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorNombre2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditor2doApellido2);
            this.zalvovexPanel4.Controls.Add(this.objshmButtonBuscarPostalApoderado);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexNumericEditorCodigoPostal2);
            this.zalvovexPanel4.Controls.Add(this.objZalvovexTextEditorDescripcionCodPostal2);
            this.zalvovexPanel4.Controls.Add(this.onjZalvovexLabelCodigoPostal2);
            this.zalvovexPanel4.Controls.Add(this.zalvovexLabel5);
            this.zalvovexPanel4.Location = new System.Drawing.Point(15, 16);
            this.zalvovexPanel4.ModificableDiseño = true;
            this.zalvovexPanel4.ModificableHabilitado = true;
            this.zalvovexPanel4.ModificableVisible = false;
            this.zalvovexPanel4.Name = "zalvovexPanel4";
            this.zalvovexPanel4.ZalvovexVisible = true;
            this.zalvovexPanel4.Size = new System.Drawing.Size(686, 170);
            this.zalvovexPanel4.SoloLectura = false;
            this.zalvovexPanel4.TabIndex = 0;
            // 
            // objZalvovexTextEditorCodPostal2
            // 
            this.objZalvovexTextEditorCodPostal2.AutoSize = false;
            this.objZalvovexTextEditorCodPostal2.Clave = false;
            this.objZalvovexTextEditorCodPostal2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPostal2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodPostal2.Location = new System.Drawing.Point(421, 120);
            this.objZalvovexTextEditorCodPostal2.MaxLength = 10;
            this.objZalvovexTextEditorCodPostal2.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPostal2.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPostal2.ModificableVisible = false;
            this.objZalvovexTextEditorCodPostal2.Name = "objZalvovexTextEditorCodPostal2";
            this.objZalvovexTextEditorCodPostal2.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPostal2.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexTextEditorCodPostal2.SoloLectura = false;
            this.objZalvovexTextEditorCodPostal2.TabIndex = 15;
            this.objZalvovexTextEditorCodPostal2.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPostal2_Leave);
            // 
            // objZalvovexLabelNacinalidad
            // 
            this.objZalvovexLabelNacinalidad.Clave = false;
            this.objZalvovexLabelNacinalidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNacinalidad.Location = new System.Drawing.Point(12, 53);
            this.objZalvovexLabelNacinalidad.ModificableDiseño = true;
            this.objZalvovexLabelNacinalidad.ModificableHabilitado = true;
            this.objZalvovexLabelNacinalidad.ModificableVisible = true;
            this.objZalvovexLabelNacinalidad.Name = "objZalvovexLabelNacinalidad";
            this.objZalvovexLabelNacinalidad.ZalvovexVisible = true;
            this.objZalvovexLabelNacinalidad.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelNacinalidad.SoloLectura = false;
            this.objZalvovexLabelNacinalidad.TabIndex = 6;
            this.objZalvovexLabelNacinalidad.Text = "Nacionalidad";
            // 
            // objZalvovexTextEditorNacionalidad
            // 
            this.objZalvovexTextEditorNacionalidad.AutoSize = false;
            this.objZalvovexTextEditorNacionalidad.Clave = false;
            this.objZalvovexTextEditorNacionalidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNacionalidad.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNacionalidad.Location = new System.Drawing.Point(88, 50);
            this.objZalvovexTextEditorNacionalidad.MaxLength = 30;
            this.objZalvovexTextEditorNacionalidad.ModificableDiseño = true;
            this.objZalvovexTextEditorNacionalidad.ModificableHabilitado = true;
            this.objZalvovexTextEditorNacionalidad.ModificableVisible = false;
            this.objZalvovexTextEditorNacionalidad.Name = "objZalvovexTextEditorNacionalidad";
            this.objZalvovexTextEditorNacionalidad.ZalvovexVisible = true;
            this.objZalvovexTextEditorNacionalidad.Size = new System.Drawing.Size(138, 21);
            this.objZalvovexTextEditorNacionalidad.SoloLectura = false;
            this.objZalvovexTextEditorNacionalidad.TabIndex = 7;
            // 
            // objZalvovexTextEditorCargo
            // 
            this.objZalvovexTextEditorCargo.AutoSize = false;
            this.objZalvovexTextEditorCargo.Clave = false;
            this.objZalvovexTextEditorCargo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCargo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCargo.Location = new System.Drawing.Point(303, 50);
            this.objZalvovexTextEditorCargo.MaxLength = 30;
            this.objZalvovexTextEditorCargo.ModificableDiseño = true;
            this.objZalvovexTextEditorCargo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCargo.ModificableVisible = false;
            this.objZalvovexTextEditorCargo.Name = "objZalvovexTextEditorCargo";
            this.objZalvovexTextEditorCargo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCargo.Size = new System.Drawing.Size(145, 21);
            this.objZalvovexTextEditorCargo.SoloLectura = false;
            this.objZalvovexTextEditorCargo.TabIndex = 9;
            // 
            // objZalvovexLabelCargo
            // 
            this.objZalvovexLabelCargo.Clave = false;
            this.objZalvovexLabelCargo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCargo.Location = new System.Drawing.Point(243, 53);
            this.objZalvovexLabelCargo.ModificableDiseño = true;
            this.objZalvovexLabelCargo.ModificableHabilitado = true;
            this.objZalvovexLabelCargo.ModificableVisible = true;
            this.objZalvovexLabelCargo.Name = "objZalvovexLabelCargo";
            this.objZalvovexLabelCargo.ZalvovexVisible = true;
            this.objZalvovexLabelCargo.Size = new System.Drawing.Size(49, 14);
            this.objZalvovexLabelCargo.SoloLectura = false;
            this.objZalvovexLabelCargo.TabIndex = 8;
            this.objZalvovexLabelCargo.Text = "Cargo";
            // 
            // objZalvovexLabelDomicilio2
            // 
            this.objZalvovexLabelDomicilio2.Clave = false;
            this.objZalvovexLabelDomicilio2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilio2.Location = new System.Drawing.Point(12, 124);
            this.objZalvovexLabelDomicilio2.ModificableDiseño = true;
            this.objZalvovexLabelDomicilio2.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilio2.ModificableVisible = true;
            this.objZalvovexLabelDomicilio2.Name = "objZalvovexLabelDomicilio2";
            this.objZalvovexLabelDomicilio2.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilio2.Size = new System.Drawing.Size(59, 13);
            this.objZalvovexLabelDomicilio2.SoloLectura = false;
            this.objZalvovexLabelDomicilio2.TabIndex = 12;
            this.objZalvovexLabelDomicilio2.Text = "Domicilio";
            // 
            // objZalvovexLabel2doApellido2
            // 
            this.objZalvovexLabel2doApellido2.Clave = false;
            this.objZalvovexLabel2doApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel2doApellido2.Location = new System.Drawing.Point(463, 15);
            this.objZalvovexLabel2doApellido2.ModificableDiseño = true;
            this.objZalvovexLabel2doApellido2.ModificableHabilitado = true;
            this.objZalvovexLabel2doApellido2.ModificableVisible = true;
            this.objZalvovexLabel2doApellido2.Name = "objZalvovexLabel2doApellido2";
            this.objZalvovexLabel2doApellido2.ZalvovexVisible = true;
            this.objZalvovexLabel2doApellido2.Size = new System.Drawing.Size(59, 17);
            this.objZalvovexLabel2doApellido2.SoloLectura = false;
            this.objZalvovexLabel2doApellido2.TabIndex = 4;
            this.objZalvovexLabel2doApellido2.Text = "2º Apellido";
            // 
            // objZalvovexLabelEmpresa2
            // 
            this.objZalvovexLabelEmpresa2.Clave = false;
            this.objZalvovexLabelEmpresa2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa2.Location = new System.Drawing.Point(12, 86);
            this.objZalvovexLabelEmpresa2.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa2.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa2.ModificableVisible = true;
            this.objZalvovexLabelEmpresa2.Name = "objZalvovexLabelEmpresa2";
            this.objZalvovexLabelEmpresa2.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa2.Size = new System.Drawing.Size(49, 20);
            this.objZalvovexLabelEmpresa2.SoloLectura = false;
            this.objZalvovexLabelEmpresa2.TabIndex = 10;
            this.objZalvovexLabelEmpresa2.Text = "Empresa";
            // 
            // objZalvovexLabelNombre2
            // 
            this.objZalvovexLabelNombre2.Clave = false;
            this.objZalvovexLabelNombre2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre2.Location = new System.Drawing.Point(12, 15);
            this.objZalvovexLabelNombre2.ModificableDiseño = true;
            this.objZalvovexLabelNombre2.ModificableHabilitado = true;
            this.objZalvovexLabelNombre2.ModificableVisible = true;
            this.objZalvovexLabelNombre2.Name = "objZalvovexLabelNombre2";
            this.objZalvovexLabelNombre2.ZalvovexVisible = true;
            this.objZalvovexLabelNombre2.Size = new System.Drawing.Size(49, 17);
            this.objZalvovexLabelNombre2.SoloLectura = false;
            this.objZalvovexLabelNombre2.TabIndex = 0;
            this.objZalvovexLabelNombre2.Text = "Nombre";
            // 
            // objZalvovexTextEditor1erApellido2
            // 
            this.objZalvovexTextEditor1erApellido2.AutoSize = false;
            this.objZalvovexTextEditor1erApellido2.Clave = false;
            this.objZalvovexTextEditor1erApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor1erApellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor1erApellido2.Location = new System.Drawing.Point(303, 13);
            this.objZalvovexTextEditor1erApellido2.MaxLength = 20;
            this.objZalvovexTextEditor1erApellido2.ModificableDiseño = true;
            this.objZalvovexTextEditor1erApellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditor1erApellido2.ModificableVisible = false;
            this.objZalvovexTextEditor1erApellido2.Name = "objZalvovexTextEditor1erApellido2";
            this.objZalvovexTextEditor1erApellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditor1erApellido2.Size = new System.Drawing.Size(145, 21);
            this.objZalvovexTextEditor1erApellido2.SoloLectura = false;
            this.objZalvovexTextEditor1erApellido2.TabIndex = 3;
            // 
            // objZalvovexTextEditorEmpresa2
            // 
            this.objZalvovexTextEditorEmpresa2.AutoSize = false;
            this.objZalvovexTextEditorEmpresa2.Clave = false;
            this.objZalvovexTextEditorEmpresa2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa2.Location = new System.Drawing.Point(88, 86);
            this.objZalvovexTextEditorEmpresa2.MaxLength = 50;
            this.objZalvovexTextEditorEmpresa2.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa2.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa2.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa2.Name = "objZalvovexTextEditorEmpresa2";
            this.objZalvovexTextEditorEmpresa2.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa2.Size = new System.Drawing.Size(360, 21);
            this.objZalvovexTextEditorEmpresa2.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa2.TabIndex = 11;
            // 
            // objZalvovexTextEditorDomicilio2
            // 
            this.objZalvovexTextEditorDomicilio2.AutoSize = false;
            this.objZalvovexTextEditorDomicilio2.Clave = false;
            this.objZalvovexTextEditorDomicilio2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDomicilio2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomicilio2.Location = new System.Drawing.Point(88, 120);
            this.objZalvovexTextEditorDomicilio2.MaxLength = 40;
            this.objZalvovexTextEditorDomicilio2.ModificableDiseño = true;
            this.objZalvovexTextEditorDomicilio2.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomicilio2.ModificableVisible = false;
            this.objZalvovexTextEditorDomicilio2.Name = "objZalvovexTextEditorDomicilio2";
            this.objZalvovexTextEditorDomicilio2.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomicilio2.Size = new System.Drawing.Size(230, 21);
            this.objZalvovexTextEditorDomicilio2.SoloLectura = false;
            this.objZalvovexTextEditorDomicilio2.TabIndex = 13;
            // 
            // objZalvovexTextEditorNombre2
            // 
            this.objZalvovexTextEditorNombre2.AutoSize = false;
            this.objZalvovexTextEditorNombre2.Clave = false;
            this.objZalvovexTextEditorNombre2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNombre2.Location = new System.Drawing.Point(88, 13);
            this.objZalvovexTextEditorNombre2.MaxLength = 30;
            this.objZalvovexTextEditorNombre2.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre2.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre2.ModificableVisible = false;
            this.objZalvovexTextEditorNombre2.Name = "objZalvovexTextEditorNombre2";
            this.objZalvovexTextEditorNombre2.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre2.Size = new System.Drawing.Size(138, 21);
            this.objZalvovexTextEditorNombre2.SoloLectura = false;
            this.objZalvovexTextEditorNombre2.TabIndex = 1;
            // 
            // objZalvovexTextEditor2doApellido2
            // 
            this.objZalvovexTextEditor2doApellido2.AutoSize = false;
            this.objZalvovexTextEditor2doApellido2.Clave = false;
            this.objZalvovexTextEditor2doApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor2doApellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor2doApellido2.Location = new System.Drawing.Point(528, 13);
            this.objZalvovexTextEditor2doApellido2.MaxLength = 20;
            this.objZalvovexTextEditor2doApellido2.ModificableDiseño = true;
            this.objZalvovexTextEditor2doApellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditor2doApellido2.ModificableVisible = false;
            this.objZalvovexTextEditor2doApellido2.Name = "objZalvovexTextEditor2doApellido2";
            this.objZalvovexTextEditor2doApellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditor2doApellido2.Size = new System.Drawing.Size(145, 21);
            this.objZalvovexTextEditor2doApellido2.SoloLectura = false;
            this.objZalvovexTextEditor2doApellido2.TabIndex = 5;
            // 
            // objshmButtonBuscarPostalApoderado
            // 
            this.objshmButtonBuscarPostalApoderado.Clave = false;
            this.objshmButtonBuscarPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonBuscarPostalApoderado.Location = new System.Drawing.Point(486, 118);
            this.objshmButtonBuscarPostalApoderado.ModificableDiseño = true;
            this.objshmButtonBuscarPostalApoderado.ModificableHabilitado = true;
            this.objshmButtonBuscarPostalApoderado.ModificableVisible = true;
            this.objshmButtonBuscarPostalApoderado.Name = "objshmButtonBuscarPostalApoderado";
            this.objshmButtonBuscarPostalApoderado.ZalvovexVisible = true;
            this.objshmButtonBuscarPostalApoderado.Size = new System.Drawing.Size(24, 24);
            this.objshmButtonBuscarPostalApoderado.SoloLectura = false;
            this.objshmButtonBuscarPostalApoderado.TabIndex = 16;
            this.objshmButtonBuscarPostalApoderado.TabStop = false;
            this.objshmButtonBuscarPostalApoderado.Click += new System.EventHandler(this.objshmButtonBuscarPostalApoderado_Click);
            // 
            // objZalvovexNumericEditorCodigoPostal2
            // 
            this.objZalvovexNumericEditorCodigoPostal2.Clave = false;
            this.objZalvovexNumericEditorCodigoPostal2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPostal2.Location = new System.Drawing.Point(419, 120);
            this.objZalvovexNumericEditorCodigoPostal2.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorCodigoPostal2.MaxValue = ((object)(1410065407));
            this.objZalvovexNumericEditorCodigoPostal2.MinValue = ((object)(0));
            this.objZalvovexNumericEditorCodigoPostal2.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPostal2.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPostal2.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPostal2.Name = "objZalvovexNumericEditorCodigoPostal2";
            this.objZalvovexNumericEditorCodigoPostal2.Nullable = true;
            this.objZalvovexNumericEditorCodigoPostal2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorCodigoPostal2.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPostal2.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPostal2.Size = new System.Drawing.Size(59, 21);
            this.objZalvovexNumericEditorCodigoPostal2.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPostal2.TabIndex = 16;
            this.objZalvovexNumericEditorCodigoPostal2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorCodigoPostal2.Value = null;
            this.objZalvovexNumericEditorCodigoPostal2.Visible = false;
            // 
            // objZalvovexTextEditorDescripcionCodPostal2
            // 
            this.objZalvovexTextEditorDescripcionCodPostal2.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCodPostal2.Clave = false;
            this.objZalvovexTextEditorDescripcionCodPostal2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCodPostal2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCodPostal2.Location = new System.Drawing.Point(518, 120);
            this.objZalvovexTextEditorDescripcionCodPostal2.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCodPostal2.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCodPostal2.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCodPostal2.Name = "objZalvovexTextEditorDescripcionCodPostal2";
            this.objZalvovexTextEditorDescripcionCodPostal2.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionCodPostal2.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCodPostal2.Size = new System.Drawing.Size(156, 21);
            this.objZalvovexTextEditorDescripcionCodPostal2.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionCodPostal2.TabIndex = 17;
            this.objZalvovexTextEditorDescripcionCodPostal2.TabStop = false;
            // 
            // onjZalvovexLabelCodigoPostal2
            // 
            this.onjZalvovexLabelCodigoPostal2.Clave = false;
            this.onjZalvovexLabelCodigoPostal2.ColorDeFondo = System.Drawing.Color.Empty;
            this.onjZalvovexLabelCodigoPostal2.Location = new System.Drawing.Point(337, 124);
            this.onjZalvovexLabelCodigoPostal2.ModificableDiseño = true;
            this.onjZalvovexLabelCodigoPostal2.ModificableHabilitado = true;
            this.onjZalvovexLabelCodigoPostal2.ModificableVisible = true;
            this.onjZalvovexLabelCodigoPostal2.Name = "onjZalvovexLabelCodigoPostal2";
            this.onjZalvovexLabelCodigoPostal2.ZalvovexVisible = true;
            this.onjZalvovexLabelCodigoPostal2.Size = new System.Drawing.Size(76, 13);
            this.onjZalvovexLabelCodigoPostal2.SoloLectura = false;
            this.onjZalvovexLabelCodigoPostal2.TabIndex = 14;
            this.onjZalvovexLabelCodigoPostal2.Text = "Código Postal";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(243, 15);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(66, 17);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 2;
            this.zalvovexLabel5.Text = "1º Apellido";
            // 
            // objZalvovexButtonEliminarCliente
            // 
            this.objZalvovexButtonEliminarCliente.Clave = false;
            this.objZalvovexButtonEliminarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminarCliente.Location = new System.Drawing.Point(141, 12);
            this.objZalvovexButtonEliminarCliente.ModificableDiseño = true;
            this.objZalvovexButtonEliminarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonEliminarCliente.ModificableVisible = true;
            this.objZalvovexButtonEliminarCliente.Name = "objZalvovexButtonEliminarCliente";
            this.objZalvovexButtonEliminarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonEliminarCliente.Size = new System.Drawing.Size(136, 23);
            this.objZalvovexButtonEliminarCliente.SoloLectura = false;
            this.objZalvovexButtonEliminarCliente.TabIndex = 1;
            this.objZalvovexButtonEliminarCliente.Text = "Eliminar Cliente";
            this.objZalvovexButtonEliminarCliente.Click += new System.EventHandler(this.objZalvovexButtonEliminarCliente_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(661, 12);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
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
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(637, 12);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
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
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(501, 12);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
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
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(469, 12);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 4;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(533, 15);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 6;
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(589, 18);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 8;
            // 
            // objZalvovexButtonNuevoCliente
            // 
            this.objZalvovexButtonNuevoCliente.Clave = false;
            this.objZalvovexButtonNuevoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoCliente.Location = new System.Drawing.Point(13, 12);
            this.objZalvovexButtonNuevoCliente.ModificableDiseño = true;
            this.objZalvovexButtonNuevoCliente.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoCliente.ModificableVisible = true;
            this.objZalvovexButtonNuevoCliente.Name = "objZalvovexButtonNuevoCliente";
            this.objZalvovexButtonNuevoCliente.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoCliente.Size = new System.Drawing.Size(128, 23);
            this.objZalvovexButtonNuevoCliente.SoloLectura = false;
            this.objZalvovexButtonNuevoCliente.TabIndex = 0;
            this.objZalvovexButtonNuevoCliente.Text = "Nuevo Cliente";
            this.objZalvovexButtonNuevoCliente.Click += new System.EventHandler(this.objZalvovexButtonNuevoCliente_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance9;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(573, 18);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 7;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonRefrescarCliente
            // 
            this.objZalvovexButtonRefrescarCliente.Clave = false;
            this.objZalvovexButtonRefrescarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarCliente.Location = new System.Drawing.Point(373, 12);
            this.objZalvovexButtonRefrescarCliente.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarCliente.ModificableVisible = true;
            this.objZalvovexButtonRefrescarCliente.Name = "objZalvovexButtonRefrescarCliente";
            this.objZalvovexButtonRefrescarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescarCliente.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonRefrescarCliente.SoloLectura = false;
            this.objZalvovexButtonRefrescarCliente.TabIndex = 3;
            this.objZalvovexButtonRefrescarCliente.Text = "Refrescar";
            this.objZalvovexButtonRefrescarCliente.Click += new System.EventHandler(this.objZalvovexButtonRefrescarCliente_Click);
            // 
            // objZalvovexButtonConfirmarCliente
            // 
            this.objZalvovexButtonConfirmarCliente.Clave = false;
            this.objZalvovexButtonConfirmarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarCliente.Location = new System.Drawing.Point(277, 12);
            this.objZalvovexButtonConfirmarCliente.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarCliente.ModificableVisible = true;
            this.objZalvovexButtonConfirmarCliente.Name = "objZalvovexButtonConfirmarCliente";
            this.objZalvovexButtonConfirmarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarCliente.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonConfirmarCliente.SoloLectura = false;
            this.objZalvovexButtonConfirmarCliente.TabIndex = 2;
            this.objZalvovexButtonConfirmarCliente.Text = "Confirmar";
            this.objZalvovexButtonConfirmarCliente.Click += new System.EventHandler(this.objZalvovexButtonConfirmarCliente_Click);
            // 
            // objZalvovexPanelCabecera
            // 
            this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCabecera.Clave = false;
            this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorNombreCompleto);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexComboEditorTipo);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelTipo);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexButtonBuscarCliente);
            this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(13, 46);
            this.objZalvovexPanelCabecera.ModificableDiseño = true;
            this.objZalvovexPanelCabecera.ModificableHabilitado = true;
            this.objZalvovexPanelCabecera.ModificableVisible = false;
            this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
            this.objZalvovexPanelCabecera.ZalvovexVisible = true;
            this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(680, 43);
            this.objZalvovexPanelCabecera.SoloLectura = false;
            this.objZalvovexPanelCabecera.TabIndex = 11;
            // 
            // objZalvovexTextEditorNombreCompleto
            // 
            this.objZalvovexTextEditorNombreCompleto.Clave = false;
            this.objZalvovexTextEditorNombreCompleto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreCompleto.Location = new System.Drawing.Point(164, 12);
            this.objZalvovexTextEditorNombreCompleto.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreCompleto.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreCompleto.ModificableVisible = false;
            this.objZalvovexTextEditorNombreCompleto.Name = "objZalvovexTextEditorNombreCompleto";
            this.objZalvovexTextEditorNombreCompleto.ReadOnly = true;
            this.objZalvovexTextEditorNombreCompleto.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombreCompleto.Size = new System.Drawing.Size(278, 21);
            this.objZalvovexTextEditorNombreCompleto.SoloLectura = true;
            this.objZalvovexTextEditorNombreCompleto.TabIndex = 6;
            this.objZalvovexTextEditorNombreCompleto.TabStop = false;
            // 
            // objZalvovexComboEditorTipo
            // 
            this.objZalvovexComboEditorTipo.Clave = false;
            this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(492, 12);
            this.objZalvovexComboEditorTipo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipo.ModificableVisible = false;
            this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
            this.objZalvovexComboEditorTipo.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(176, 21);
            this.objZalvovexComboEditorTipo.SoloLectura = false;
            this.objZalvovexComboEditorTipo.TabIndex = 5;
            // 
            // objZalvovexLabelTipo
            // 
            this.objZalvovexLabelTipo.Clave = false;
            this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipo.Location = new System.Drawing.Point(456, 15);
            this.objZalvovexLabelTipo.ModificableDiseño = true;
            this.objZalvovexLabelTipo.ModificableHabilitado = true;
            this.objZalvovexLabelTipo.ModificableVisible = true;
            this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
            this.objZalvovexLabelTipo.ZalvovexVisible = true;
            this.objZalvovexLabelTipo.Size = new System.Drawing.Size(26, 14);
            this.objZalvovexLabelTipo.SoloLectura = false;
            this.objZalvovexLabelTipo.TabIndex = 4;
            this.objZalvovexLabelTipo.Text = "Tipo:";
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(54, 12);
            this.objZalvovexTextEditorCodigoCliente.MaxLength = 15;
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
            this.objZalvovexTextEditorCodigoCliente.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCliente_Leave);
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 15);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(40, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código:";
            // 
            // objZalvovexButtonBuscarCliente
            // 
            this.objZalvovexButtonBuscarCliente.Clave = false;
            this.objZalvovexButtonBuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarCliente.Location = new System.Drawing.Point(130, 10);
            this.objZalvovexButtonBuscarCliente.ModificableDiseño = true;
            this.objZalvovexButtonBuscarCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarCliente.ModificableVisible = true;
            this.objZalvovexButtonBuscarCliente.Name = "objZalvovexButtonBuscarCliente";
            this.objZalvovexButtonBuscarCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarCliente.SoloLectura = false;
            this.objZalvovexButtonBuscarCliente.TabIndex = 2;
            this.objZalvovexButtonBuscarCliente.TabStop = false;
            this.objZalvovexButtonBuscarCliente.Click += new System.EventHandler(this.objZalvovexButtonBuscarCliente_Click);
            // 
            // objZalvovexTabControlClientes
            // 
            this.objZalvovexTabControlClientes.Clave = false;
            this.objZalvovexTabControlClientes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlClientes.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlClientes.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlClientes.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlClientes.Location = new System.Drawing.Point(13, 106);
            this.objZalvovexTabControlClientes.ModificableDiseño = true;
            this.objZalvovexTabControlClientes.ModificableHabilitado = true;
            this.objZalvovexTabControlClientes.ModificableVisible = true;
            this.objZalvovexTabControlClientes.Name = "objZalvovexTabControlClientes";
            this.objZalvovexTabControlClientes.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlClientes.ZalvovexVisible = true;
            this.objZalvovexTabControlClientes.Size = new System.Drawing.Size(724, 425);
            this.objZalvovexTabControlClientes.SoloLectura = false;
            this.objZalvovexTabControlClientes.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Datos del Cliente";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Datos del Apoderado";
            this.objZalvovexTabControlClientes.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(720, 399);
            // 
            // objErrorProviderCodigoCliente
            // 
            this.objErrorProviderCodigoCliente.ContainerControl = this;
            // 
            // objErrorProviderCodPostal
            // 
            this.objErrorProviderCodPostal.ContainerControl = this;
            // 
            // objErrorProviderLugarExpDni
            // 
            this.objErrorProviderLugarExpDni.ContainerControl = this;
            // 
            // objErrorProviderCodPostalApoderado
            // 
            this.objErrorProviderCodPostalApoderado.ContainerControl = this;
            // 
            // errorProvider4
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // objErrorProviderLugarExpedicion
            // 
            this.objErrorProviderLugarExpedicion.ContainerControl = this;
            // 
            // FormClientesPromotora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 539);
            this.Controls.Add(this.objZalvovexTabControlClientes);
            this.Controls.Add(this.objZalvovexButtonEliminarCliente);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevoCliente);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonRefrescarCliente);
            this.Controls.Add(this.objZalvovexButtonConfirmarCliente);
            this.Controls.Add(this.objZalvovexPanelCabecera);
            this.Name = "FormClientesPromotora";
            this.Text = "A/B/C/M Clientes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClientesPromotora_FormClosed);
            this.Load += new System.EventHandler(this.FormClientesPromotora_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.zalvovexPanel3.ResumeLayout(false);
            this.zalvovexPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEstadoCivil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorNHijos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorEdadAproximada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProfesion)).EndInit();
            this.objZalvovexPanelDatosCliente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorApellido2)).EndInit();
            this.zalvovexPanel2.ResumeLayout(false);
            this.zalvovexPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTfnTrabajo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorTlfParticular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTfnParticular2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLugarExpedicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaExpedicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorExpedicionDescripcion)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexPanelDatosUbicacion.ResumeLayout(false);
            this.objZalvovexPanelDatosUbicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicion2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLugarExpedicion2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoDeDocumento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDNIApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaExpedicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorLugarExpedicionDescripcion2)).EndInit();
            this.objZalvovexPanelNotario.ResumeLayout(false);
            this.objZalvovexPanelNotario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNotario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEscritura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).EndInit();
            this.zalvovexPanel4.ResumeLayout(false);
            this.zalvovexPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodPostal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNacionalidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCargo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor1erApellido2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicilio2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor2doApellido2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPostal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCodPostal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objZalvovexPanelCabecera.ResumeLayout(false);
            this.objZalvovexPanelCabecera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreCompleto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlClientes)).EndInit();
            this.objZalvovexTabControlClientes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLugarExpDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodPostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderLugarExpedicion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
