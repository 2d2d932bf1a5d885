using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zalvovex.WinForms.Util;
using WelriTor;
using GarlaVan;
using System.Collections.Generic;

using Infragistics.Win;

namespace VelvoRia.WinForms.Terceros {
    public partial class ProveedoresBoundForm: Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {
 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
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
            this.objZalvovexTextEditorCodigoPostal = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaAlta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProvincia = new WelriTor.ZalvovexLabel();
            this.objshmTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPais = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodigoPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_BuscarCodigoPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_Poblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_Empresa = new WelriTor.ZalvovexTextEditor();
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
            this.objZalvovexNumericEditor_CodigoPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexPanelCliente = new WelriTor.ZalvovexPanel();
            this.objZalvovexComboEditorTipoIdentificador = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexButtonCargarImg = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCargarDoc = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditor_Codigo = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel_Dni = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDni = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGridContactos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonNuevoContacto = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButton_GenerarCuentas = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelCuentas = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditor_Inicio = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditor_ProvinciaRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarProvincia = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelRetencionIrpf = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelRetencionGarantia = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabeIvaAplicar = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_RetGarantia = new WelriTor.ZalvovexNumericEditor();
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
            this.objZalvovexButtonLineaCuenta = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridCuentas = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevaDomiciliacion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDomiciliacionBancaria = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
            this.objZalvovexNumericEditor_PostalApoderado = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButton_BuscarPostalApoderado = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_PoblacionApoderado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_DomicilioApoderado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_NombreApoderado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_ApellidoApoderado = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_ApellidoApoderado2 = new WelriTor.ZalvovexTextEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexTabControlPais = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelCodigoProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_NombreProveedor = new WelriTor.ZalvovexTextEditor();
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexButtonRefrescarProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.errorProviderProveedor = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderCuentas = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderDomicili = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderDatosFin = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderDelegacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderApod = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderSri = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexUltraPictureBoxImagenPreliminar = new WelriTor.ZalvovexUltraPictureBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).BeginInit();
            this.objZalvovexGroupBoxProveedor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_CodigoPostal)).BeginInit();
            this.objZalvovexPanelCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIdentificador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexPanelCuentas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetGarantia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetIrpf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_TipoIvaAplicar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PostalApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPais)).BeginInit();
            this.objZalvovexTabControlPais.SuspendLayout();
            this.ultraTabSharedControlsPage2.SuspendLayout();
            this.zalvovexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).BeginInit();
            this.objZalvovexTabControlProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCuentas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDomicili)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderApod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSri)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.objLabelSRI);
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexWinGridSRI);
            this.ultraTabPageControl7.Controls.Add(this.objZalvovexButtonNuevaLineaSRI);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(866, 515);
            // 
            // objLabelSRI
            // 
            this.objLabelSRI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objLabelSRI.AutoSize = true;
            this.objLabelSRI.Location = new System.Drawing.Point(800, 27);
            this.objLabelSRI.Name = "objLabelSRI";
            this.objLabelSRI.Size = new System.Drawing.Size(0, 13);
            this.objLabelSRI.TabIndex = 2;
            // 
            // objZalvovexWinGridSRI
            // 
            this.objZalvovexWinGridSRI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridSRI.Clave = false;
            this.objZalvovexWinGridSRI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSRI.EventCounter = 0;
            this.objZalvovexWinGridSRI.Location = new System.Drawing.Point(3, 46);
            this.objZalvovexWinGridSRI.ModificableDiseño = true;
            this.objZalvovexWinGridSRI.ModificableHabilitado = true;
            this.objZalvovexWinGridSRI.ModificableVisible = false;
            this.objZalvovexWinGridSRI.Name = "objZalvovexWinGridSRI";
            this.objZalvovexWinGridSRI.ZalvovexVisible = true;
            this.objZalvovexWinGridSRI.Size = new System.Drawing.Size(860, 466);
            this.objZalvovexWinGridSRI.SoloLectura = false;
            this.objZalvovexWinGridSRI.TabIndex = 1;
            this.objZalvovexWinGridSRI.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSRI.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridSRI_AfterExitEditMode);
            // 
            // objZalvovexButtonNuevaLineaSRI
            // 
            this.objZalvovexButtonNuevaLineaSRI.Clave = false;
            this.objZalvovexButtonNuevaLineaSRI.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLineaSRI.Location = new System.Drawing.Point(15, 17);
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
            this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(-10000, -10000);
            this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
            this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(870, 541);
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
            this.zalvovexPanel11.Location = new System.Drawing.Point(9, 302);
            this.zalvovexPanel11.ModificableDiseño = true;
            this.zalvovexPanel11.ModificableHabilitado = true;
            this.zalvovexPanel11.ModificableVisible = false;
            this.zalvovexPanel11.Name = "zalvovexPanel11";
            this.zalvovexPanel11.ZalvovexVisible = true;
            this.zalvovexPanel11.Size = new System.Drawing.Size(858, 40);
            this.zalvovexPanel11.SoloLectura = false;
            this.zalvovexPanel11.TabIndex = 3;
            // 
            // objZalvovexTextEditorTipoCual
            // 
            this.objZalvovexTextEditorTipoCual.AutoSize = false;
            this.objZalvovexTextEditorTipoCual.Clave = false;
            this.objZalvovexTextEditorTipoCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipoCual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorTipoCual.Location = new System.Drawing.Point(328, 10);
            this.objZalvovexTextEditorTipoCual.MaxLength = 15;
            this.objZalvovexTextEditorTipoCual.ModificableDiseño = true;
            this.objZalvovexTextEditorTipoCual.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipoCual.ModificableVisible = false;
            this.objZalvovexTextEditorTipoCual.Name = "objZalvovexTextEditorTipoCual";
            this.objZalvovexTextEditorTipoCual.ReadOnly = true;
            this.objZalvovexTextEditorTipoCual.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipoCual.Size = new System.Drawing.Size(84, 20);
            this.objZalvovexTextEditorTipoCual.SoloLectura = true;
            this.objZalvovexTextEditorTipoCual.TabIndex = 2;
            this.objZalvovexTextEditorTipoCual.Leave += new System.EventHandler(this.objZalvovexTextEditorTipoCual_Leave);
            // 
            // objZalvovexCheckEditorProveedorCual
            // 
            this.objZalvovexCheckEditorProveedorCual.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorProveedorCual.Clave = false;
            this.objZalvovexCheckEditorProveedorCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorProveedorCual.Location = new System.Drawing.Point(18, 10);
            this.objZalvovexCheckEditorProveedorCual.ModificableDiseño = true;
            this.objZalvovexCheckEditorProveedorCual.ModificableHabilitado = true;
            this.objZalvovexCheckEditorProveedorCual.ModificableVisible = true;
            this.objZalvovexCheckEditorProveedorCual.Name = "objZalvovexCheckEditorProveedorCual";
            this.objZalvovexCheckEditorProveedorCual.ZalvovexVisible = true;
            this.objZalvovexCheckEditorProveedorCual.Size = new System.Drawing.Size(138, 21);
            this.objZalvovexCheckEditorProveedorCual.SoloLectura = true;
            this.objZalvovexCheckEditorProveedorCual.TabIndex = 0;
            this.objZalvovexCheckEditorProveedorCual.Text = "Proveedor Cualificado";
            this.objZalvovexCheckEditorProveedorCual.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorProveedorCual_CheckedChanged);
            // 
            // objZalvovexButtonBuscarTipoCual
            // 
            this.objZalvovexButtonBuscarTipoCual.Clave = false;
            this.objZalvovexButtonBuscarTipoCual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarTipoCual.Enabled = false;
            this.objZalvovexButtonBuscarTipoCual.Location = new System.Drawing.Point(421, 9);
            this.objZalvovexButtonBuscarTipoCual.ModificableDiseño = true;
            this.objZalvovexButtonBuscarTipoCual.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarTipoCual.ModificableVisible = true;
            this.objZalvovexButtonBuscarTipoCual.Name = "objZalvovexButtonBuscarTipoCual";
            this.objZalvovexButtonBuscarTipoCual.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarTipoCual.Size = new System.Drawing.Size(24, 21);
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
            this.objZalvovexTextEditorDescripcionTipoCual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorDescripcionTipoCual.Location = new System.Drawing.Point(453, 10);
            this.objZalvovexTextEditorDescripcionTipoCual.MaxLength = 20;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionTipoCual.Name = "objZalvovexTextEditorDescripcionTipoCual";
            this.objZalvovexTextEditorDescripcionTipoCual.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionTipoCual.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionTipoCual.Size = new System.Drawing.Size(209, 20);
            this.objZalvovexTextEditorDescripcionTipoCual.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionTipoCual.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionTipoCual.TabStop = false;
            // 
            // zalvovexLabel45
            // 
            this.zalvovexLabel45.Clave = false;
            this.zalvovexLabel45.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel45.Location = new System.Drawing.Point(214, 13);
            this.zalvovexLabel45.ModificableDiseño = true;
            this.zalvovexLabel45.ModificableHabilitado = true;
            this.zalvovexLabel45.ModificableVisible = true;
            this.zalvovexLabel45.Name = "zalvovexLabel45";
            this.zalvovexLabel45.ZalvovexVisible = true;
            this.zalvovexLabel45.Size = new System.Drawing.Size(121, 14);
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
            this.objZalvovexPanelDatosUbicacion.Location = new System.Drawing.Point(9, 234);
            this.objZalvovexPanelDatosUbicacion.ModificableDiseño = true;
            this.objZalvovexPanelDatosUbicacion.ModificableHabilitado = true;
            this.objZalvovexPanelDatosUbicacion.ModificableVisible = false;
            this.objZalvovexPanelDatosUbicacion.Name = "objZalvovexPanelDatosUbicacion";
            this.objZalvovexPanelDatosUbicacion.ZalvovexVisible = true;
            this.objZalvovexPanelDatosUbicacion.Size = new System.Drawing.Size(858, 61);
            this.objZalvovexPanelDatosUbicacion.SoloLectura = false;
            this.objZalvovexPanelDatosUbicacion.TabIndex = 2;
            // 
            // objZalvovexLabelMail
            // 
            this.objZalvovexLabelMail.Clave = false;
            this.objZalvovexLabelMail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMail.Location = new System.Drawing.Point(288, 34);
            this.objZalvovexLabelMail.ModificableDiseño = true;
            this.objZalvovexLabelMail.ModificableHabilitado = true;
            this.objZalvovexLabelMail.ModificableVisible = true;
            this.objZalvovexLabelMail.Name = "objZalvovexLabelMail";
            this.objZalvovexLabelMail.ZalvovexVisible = true;
            this.objZalvovexLabelMail.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelMail.SoloLectura = false;
            this.objZalvovexLabelMail.TabIndex = 6;
            this.objZalvovexLabelMail.Text = "e-Mail";
            // 
            // objZalvovexLabelFax
            // 
            this.objZalvovexLabelFax.Clave = false;
            this.objZalvovexLabelFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFax.Location = new System.Drawing.Point(15, 35);
            this.objZalvovexLabelFax.ModificableDiseño = true;
            this.objZalvovexLabelFax.ModificableHabilitado = true;
            this.objZalvovexLabelFax.ModificableVisible = true;
            this.objZalvovexLabelFax.Name = "objZalvovexLabelFax";
            this.objZalvovexLabelFax.ZalvovexVisible = true;
            this.objZalvovexLabelFax.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelFax.SoloLectura = false;
            this.objZalvovexLabelFax.TabIndex = 4;
            this.objZalvovexLabelFax.Text = "Tfn. Fax";
            // 
            // objZalvovexLabelTelefono
            // 
            this.objZalvovexLabelTelefono.Clave = false;
            this.objZalvovexLabelTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefono.Location = new System.Drawing.Point(15, 11);
            this.objZalvovexLabelTelefono.ModificableDiseño = true;
            this.objZalvovexLabelTelefono.ModificableHabilitado = true;
            this.objZalvovexLabelTelefono.ModificableVisible = true;
            this.objZalvovexLabelTelefono.Name = "objZalvovexLabelTelefono";
            this.objZalvovexLabelTelefono.ZalvovexVisible = true;
            this.objZalvovexLabelTelefono.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelTelefono.SoloLectura = false;
            this.objZalvovexLabelTelefono.TabIndex = 0;
            this.objZalvovexLabelTelefono.Text = "Teléfono";
            // 
            // objZalvovexTextEditor_Mail
            // 
            this.objZalvovexTextEditor_Mail.AutoSize = false;
            this.objZalvovexTextEditor_Mail.Clave = false;
            this.objZalvovexTextEditor_Mail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Mail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Mail.Location = new System.Drawing.Point(354, 32);
            this.objZalvovexTextEditor_Mail.MaxLength = 50;
            this.objZalvovexTextEditor_Mail.ModificableDiseño = true;
            this.objZalvovexTextEditor_Mail.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Mail.ModificableVisible = false;
            this.objZalvovexTextEditor_Mail.Name = "objZalvovexTextEditor_Mail";
            this.objZalvovexTextEditor_Mail.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Mail.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditor_Mail.SoloLectura = false;
            this.objZalvovexTextEditor_Mail.TabIndex = 12;
            // 
            // objZalvovexTextEditor_Telefono
            // 
            this.objZalvovexTextEditor_Telefono.AutoSize = false;
            this.objZalvovexTextEditor_Telefono.Clave = false;
            this.objZalvovexTextEditor_Telefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Telefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Telefono.Location = new System.Drawing.Point(95, 8);
            this.objZalvovexTextEditor_Telefono.MaxLength = 15;
            this.objZalvovexTextEditor_Telefono.ModificableDiseño = true;
            this.objZalvovexTextEditor_Telefono.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Telefono.ModificableVisible = false;
            this.objZalvovexTextEditor_Telefono.Name = "objZalvovexTextEditor_Telefono";
            this.objZalvovexTextEditor_Telefono.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Telefono.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Telefono.SoloLectura = false;
            this.objZalvovexTextEditor_Telefono.TabIndex = 9;
            // 
            // objZalvovexTextEditor_Web
            // 
            this.objZalvovexTextEditor_Web.AutoSize = false;
            this.objZalvovexTextEditor_Web.Clave = false;
            this.objZalvovexTextEditor_Web.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Web.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Web.Location = new System.Drawing.Point(354, 8);
            this.objZalvovexTextEditor_Web.MaxLength = 50;
            this.objZalvovexTextEditor_Web.ModificableDiseño = true;
            this.objZalvovexTextEditor_Web.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Web.ModificableVisible = false;
            this.objZalvovexTextEditor_Web.Name = "objZalvovexTextEditor_Web";
            this.objZalvovexTextEditor_Web.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Web.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditor_Web.SoloLectura = false;
            this.objZalvovexTextEditor_Web.TabIndex = 10;
            // 
            // objZalvovexTextEditor_Fax
            // 
            this.objZalvovexTextEditor_Fax.AutoSize = false;
            this.objZalvovexTextEditor_Fax.Clave = false;
            this.objZalvovexTextEditor_Fax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Fax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Fax.Location = new System.Drawing.Point(95, 32);
            this.objZalvovexTextEditor_Fax.MaxLength = 15;
            this.objZalvovexTextEditor_Fax.ModificableDiseño = true;
            this.objZalvovexTextEditor_Fax.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Fax.ModificableVisible = false;
            this.objZalvovexTextEditor_Fax.Name = "objZalvovexTextEditor_Fax";
            this.objZalvovexTextEditor_Fax.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Fax.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Fax.SoloLectura = false;
            this.objZalvovexTextEditor_Fax.TabIndex = 11;
            // 
            // objZalvovexLabelWeb
            // 
            this.objZalvovexLabelWeb.Clave = false;
            this.objZalvovexLabelWeb.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelWeb.Location = new System.Drawing.Point(288, 11);
            this.objZalvovexLabelWeb.ModificableDiseño = true;
            this.objZalvovexLabelWeb.ModificableHabilitado = true;
            this.objZalvovexLabelWeb.ModificableVisible = true;
            this.objZalvovexLabelWeb.Name = "objZalvovexLabelWeb";
            this.objZalvovexLabelWeb.ZalvovexVisible = true;
            this.objZalvovexLabelWeb.Size = new System.Drawing.Size(64, 14);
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
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexDateTimeEditorFechaAlta);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelProvincia);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objshmTextEditorPais);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelPais);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexButton_BuscarCodigoPostal);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Poblacion);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxProveedor);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelDomicilio);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Domicilio);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexNumericEditor_CodigoPostal);
            this.objZalvovexPanelDatosCliente.Location = new System.Drawing.Point(9, 52);
            this.objZalvovexPanelDatosCliente.ModificableDiseño = true;
            this.objZalvovexPanelDatosCliente.ModificableHabilitado = true;
            this.objZalvovexPanelDatosCliente.ModificableVisible = false;
            this.objZalvovexPanelDatosCliente.Name = "objZalvovexPanelDatosCliente";
            this.objZalvovexPanelDatosCliente.ZalvovexVisible = true;
            this.objZalvovexPanelDatosCliente.Size = new System.Drawing.Size(858, 176);
            this.objZalvovexPanelDatosCliente.SoloLectura = false;
            this.objZalvovexPanelDatosCliente.TabIndex = 1;
            // 
            // objZalvovexTextEditorCodigoPostal
            // 
            this.objZalvovexTextEditorCodigoPostal.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostal.Clave = false;
            this.objZalvovexTextEditorCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorCodigoPostal.Location = new System.Drawing.Point(94, 146);
            this.objZalvovexTextEditorCodigoPostal.MaxLength = 20;
            this.objZalvovexTextEditorCodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPostal.Name = "objZalvovexTextEditorCodigoPostal";
            this.objZalvovexTextEditorCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorCodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPostal.TabIndex = 7;
            this.objZalvovexTextEditorCodigoPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_ValueChanged);
            this.objZalvovexTextEditorCodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_Leave);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(470, 84);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(69, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 20;
            this.zalvovexLabel1.Text = "Fecha Alta";
            // 
            // objZalvovexDateTimeEditorFechaAlta
            // 
            this.objZalvovexDateTimeEditorFechaAlta.Clave = false;
            this.objZalvovexDateTimeEditorFechaAlta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAlta.Location = new System.Drawing.Point(539, 77);
            this.objZalvovexDateTimeEditorFechaAlta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAlta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAlta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAlta.Name = "objZalvovexDateTimeEditorFechaAlta";
            this.objZalvovexDateTimeEditorFechaAlta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAlta.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaAlta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaAlta.TabIndex = 5;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(436, 146);
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = false;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ReadOnly = true;
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(102, 20);
            this.objZalvovexTextEditorProvincia.SoloLectura = true;
            this.objZalvovexTextEditorProvincia.TabIndex = 11;
            this.objZalvovexTextEditorProvincia.TabStop = false;
            // 
            // objZalvovexLabelProvincia
            // 
            this.objZalvovexLabelProvincia.Clave = false;
            this.objZalvovexLabelProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProvincia.Location = new System.Drawing.Point(377, 149);
            this.objZalvovexLabelProvincia.ModificableDiseño = true;
            this.objZalvovexLabelProvincia.ModificableHabilitado = true;
            this.objZalvovexLabelProvincia.ModificableVisible = true;
            this.objZalvovexLabelProvincia.Name = "objZalvovexLabelProvincia";
            this.objZalvovexLabelProvincia.ZalvovexVisible = true;
            this.objZalvovexLabelProvincia.Size = new System.Drawing.Size(53, 17);
            this.objZalvovexLabelProvincia.SoloLectura = false;
            this.objZalvovexLabelProvincia.TabIndex = 20;
            this.objZalvovexLabelProvincia.Text = "Provincia";
            // 
            // objshmTextEditorPais
            // 
            this.objshmTextEditorPais.AutoSize = false;
            this.objshmTextEditorPais.Clave = false;
            this.objshmTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objshmTextEditorPais.Location = new System.Drawing.Point(580, 146);
            this.objshmTextEditorPais.ModificableDiseño = true;
            this.objshmTextEditorPais.ModificableHabilitado = true;
            this.objshmTextEditorPais.ModificableVisible = false;
            this.objshmTextEditorPais.Name = "objshmTextEditorPais";
            this.objshmTextEditorPais.ReadOnly = true;
            this.objshmTextEditorPais.ZalvovexVisible = true;
            this.objshmTextEditorPais.Size = new System.Drawing.Size(102, 20);
            this.objshmTextEditorPais.SoloLectura = true;
            this.objshmTextEditorPais.TabIndex = 20;
            this.objshmTextEditorPais.TabStop = false;
            // 
            // objZalvovexLabelPais
            // 
            this.objZalvovexLabelPais.Clave = false;
            this.objZalvovexLabelPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPais.Location = new System.Drawing.Point(550, 149);
            this.objZalvovexLabelPais.ModificableDiseño = true;
            this.objZalvovexLabelPais.ModificableHabilitado = true;
            this.objZalvovexLabelPais.ModificableVisible = true;
            this.objZalvovexLabelPais.Name = "objZalvovexLabelPais";
            this.objZalvovexLabelPais.ZalvovexVisible = true;
            this.objZalvovexLabelPais.Size = new System.Drawing.Size(32, 14);
            this.objZalvovexLabelPais.SoloLectura = false;
            this.objZalvovexLabelPais.TabIndex = 20;
            this.objZalvovexLabelPais.Text = "País";
            // 
            // objZalvovexLabelCodigoPostal
            // 
            this.objZalvovexLabelCodigoPostal.Clave = false;
            this.objZalvovexLabelCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostal.Location = new System.Drawing.Point(15, 149);
            this.objZalvovexLabelCodigoPostal.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostal.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostal.Name = "objZalvovexLabelCodigoPostal";
            this.objZalvovexLabelCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostal.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelCodigoPostal.SoloLectura = false;
            this.objZalvovexLabelCodigoPostal.TabIndex = 20;
            this.objZalvovexLabelCodigoPostal.Text = "Código Postal";
            // 
            // objZalvovexButton_BuscarCodigoPostal
            // 
            this.objZalvovexButton_BuscarCodigoPostal.Clave = false;
            this.objZalvovexButton_BuscarCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCodigoPostal.Location = new System.Drawing.Point(206, 146);
            this.objZalvovexButton_BuscarCodigoPostal.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Name = "objZalvovexButton_BuscarCodigoPostal";
            this.objZalvovexButton_BuscarCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarCodigoPostal.SoloLectura = false;
            this.objZalvovexButton_BuscarCodigoPostal.TabIndex = 8;
            this.objZalvovexButton_BuscarCodigoPostal.TabStop = false;
            this.objZalvovexButton_BuscarCodigoPostal.Click += new System.EventHandler(this.objZalvovexButton_BuscarCodigoPostal_Click);
            // 
            // objZalvovexTextEditor_Poblacion
            // 
            this.objZalvovexTextEditor_Poblacion.AutoSize = false;
            this.objZalvovexTextEditor_Poblacion.Clave = false;
            this.objZalvovexTextEditor_Poblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Poblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Poblacion.Location = new System.Drawing.Point(240, 146);
            this.objZalvovexTextEditor_Poblacion.MaxLength = 20;
            this.objZalvovexTextEditor_Poblacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Poblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Poblacion.ModificableVisible = false;
            this.objZalvovexTextEditor_Poblacion.Name = "objZalvovexTextEditor_Poblacion";
            this.objZalvovexTextEditor_Poblacion.ReadOnly = true;
            this.objZalvovexTextEditor_Poblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Poblacion.Size = new System.Drawing.Size(122, 20);
            this.objZalvovexTextEditor_Poblacion.SoloLectura = true;
            this.objZalvovexTextEditor_Poblacion.TabIndex = 20;
            this.objZalvovexTextEditor_Poblacion.TabStop = false;
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditor_Empresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(8, 61);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(437, 50);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 1;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // objZalvovexTextEditor_Empresa
            // 
            this.objZalvovexTextEditor_Empresa.AutoSize = false;
            this.objZalvovexTextEditor_Empresa.Clave = false;
            this.objZalvovexTextEditor_Empresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Empresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Empresa.Location = new System.Drawing.Point(64, 18);
            this.objZalvovexTextEditor_Empresa.MaxLength = 50;
            this.objZalvovexTextEditor_Empresa.ModificableDiseño = true;
            this.objZalvovexTextEditor_Empresa.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Empresa.ModificableVisible = false;
            this.objZalvovexTextEditor_Empresa.Name = "objZalvovexTextEditor_Empresa";
            this.objZalvovexTextEditor_Empresa.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Empresa.Size = new System.Drawing.Size(350, 20);
            this.objZalvovexTextEditor_Empresa.SoloLectura = false;
            this.objZalvovexTextEditor_Empresa.TabIndex = 4;
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(7, 20);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(52, 17);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 20;
            this.objZalvovexLabelEmpresa.Text = "Nombre";
            // 
            // objZalvovexGroupBoxProveedor
            // 
            this.objZalvovexGroupBoxProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxProveedor.Clave = false;
            this.objZalvovexGroupBoxProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Nombre);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Apellido2);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelApellido2);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Apellido1);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelApellido1);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxProveedor.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexGroupBoxProveedor.ModificableDiseño = true;
            this.objZalvovexGroupBoxProveedor.ModificableHabilitado = true;
            this.objZalvovexGroupBoxProveedor.ModificableVisible = true;
            this.objZalvovexGroupBoxProveedor.Name = "objZalvovexGroupBoxProveedor";
            this.objZalvovexGroupBoxProveedor.ZalvovexVisible = true;
            this.objZalvovexGroupBoxProveedor.Size = new System.Drawing.Size(840, 50);
            this.objZalvovexGroupBoxProveedor.SoloLectura = false;
            this.objZalvovexGroupBoxProveedor.TabIndex = 0;
            this.objZalvovexGroupBoxProveedor.TabStop = false;
            this.objZalvovexGroupBoxProveedor.Text = "Proveedor";
            // 
            // objZalvovexTextEditor_Nombre
            // 
            this.objZalvovexTextEditor_Nombre.AutoSize = false;
            this.objZalvovexTextEditor_Nombre.Clave = false;
            this.objZalvovexTextEditor_Nombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Nombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Nombre.Location = new System.Drawing.Point(49, 18);
            this.objZalvovexTextEditor_Nombre.MaxLength = 30;
            this.objZalvovexTextEditor_Nombre.ModificableDiseño = true;
            this.objZalvovexTextEditor_Nombre.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Nombre.ModificableVisible = false;
            this.objZalvovexTextEditor_Nombre.Name = "objZalvovexTextEditor_Nombre";
            this.objZalvovexTextEditor_Nombre.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Nombre.Size = new System.Drawing.Size(208, 20);
            this.objZalvovexTextEditor_Nombre.SoloLectura = false;
            this.objZalvovexTextEditor_Nombre.TabIndex = 1;
            // 
            // objZalvovexTextEditor_Apellido2
            // 
            this.objZalvovexTextEditor_Apellido2.AutoSize = false;
            this.objZalvovexTextEditor_Apellido2.Clave = false;
            this.objZalvovexTextEditor_Apellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Apellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Apellido2.Location = new System.Drawing.Point(531, 18);
            this.objZalvovexTextEditor_Apellido2.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido2.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido2.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido2.Name = "objZalvovexTextEditor_Apellido2";
            this.objZalvovexTextEditor_Apellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido2.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido2.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido2.TabIndex = 3;
            // 
            // objZalvovexLabelApellido2
            // 
            this.objZalvovexLabelApellido2.Clave = false;
            this.objZalvovexLabelApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido2.Location = new System.Drawing.Point(472, 21);
            this.objZalvovexLabelApellido2.ModificableDiseño = true;
            this.objZalvovexLabelApellido2.ModificableHabilitado = true;
            this.objZalvovexLabelApellido2.ModificableVisible = true;
            this.objZalvovexLabelApellido2.Name = "objZalvovexLabelApellido2";
            this.objZalvovexLabelApellido2.ZalvovexVisible = true;
            this.objZalvovexLabelApellido2.Size = new System.Drawing.Size(58, 20);
            this.objZalvovexLabelApellido2.SoloLectura = false;
            this.objZalvovexLabelApellido2.TabIndex = 20;
            this.objZalvovexLabelApellido2.Text = "2º Apellido";
            // 
            // objZalvovexTextEditor_Apellido1
            // 
            this.objZalvovexTextEditor_Apellido1.AutoSize = false;
            this.objZalvovexTextEditor_Apellido1.Clave = false;
            this.objZalvovexTextEditor_Apellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Apellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Apellido1.Location = new System.Drawing.Point(323, 17);
            this.objZalvovexTextEditor_Apellido1.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido1.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido1.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido1.Name = "objZalvovexTextEditor_Apellido1";
            this.objZalvovexTextEditor_Apellido1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido1.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido1.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido1.TabIndex = 2;
            // 
            // objZalvovexLabelApellido1
            // 
            this.objZalvovexLabelApellido1.Clave = false;
            this.objZalvovexLabelApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido1.Location = new System.Drawing.Point(267, 21);
            this.objZalvovexLabelApellido1.ModificableDiseño = true;
            this.objZalvovexLabelApellido1.ModificableHabilitado = true;
            this.objZalvovexLabelApellido1.ModificableVisible = true;
            this.objZalvovexLabelApellido1.Name = "objZalvovexLabelApellido1";
            this.objZalvovexLabelApellido1.ZalvovexVisible = true;
            this.objZalvovexLabelApellido1.Size = new System.Drawing.Size(59, 14);
            this.objZalvovexLabelApellido1.SoloLectura = false;
            this.objZalvovexLabelApellido1.TabIndex = 20;
            this.objZalvovexLabelApellido1.Text = "1º Apellido";
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(6, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(52, 14);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 20;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexLabelDomicilio
            // 
            this.objZalvovexLabelDomicilio.Clave = false;
            this.objZalvovexLabelDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilio.Location = new System.Drawing.Point(15, 122);
            this.objZalvovexLabelDomicilio.ModificableDiseño = true;
            this.objZalvovexLabelDomicilio.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilio.ModificableVisible = true;
            this.objZalvovexLabelDomicilio.Name = "objZalvovexLabelDomicilio";
            this.objZalvovexLabelDomicilio.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilio.Size = new System.Drawing.Size(53, 14);
            this.objZalvovexLabelDomicilio.SoloLectura = false;
            this.objZalvovexLabelDomicilio.TabIndex = 20;
            this.objZalvovexLabelDomicilio.Text = "Domicilio";
            // 
            // objZalvovexTextEditor_Domicilio
            // 
            this.objZalvovexTextEditor_Domicilio.AutoSize = false;
            this.objZalvovexTextEditor_Domicilio.Clave = false;
            this.objZalvovexTextEditor_Domicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Domicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Domicilio.Location = new System.Drawing.Point(94, 119);
            this.objZalvovexTextEditor_Domicilio.MaxLength = 30;
            this.objZalvovexTextEditor_Domicilio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Domicilio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Domicilio.ModificableVisible = false;
            this.objZalvovexTextEditor_Domicilio.Name = "objZalvovexTextEditor_Domicilio";
            this.objZalvovexTextEditor_Domicilio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Domicilio.Size = new System.Drawing.Size(444, 20);
            this.objZalvovexTextEditor_Domicilio.SoloLectura = false;
            this.objZalvovexTextEditor_Domicilio.TabIndex = 6;
            // 
            // objZalvovexNumericEditor_CodigoPostal
            // 
            this.objZalvovexNumericEditor_CodigoPostal.Clave = false;
            this.objZalvovexNumericEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexNumericEditor_CodigoPostal.Location = new System.Drawing.Point(94, 146);
            this.objZalvovexNumericEditor_CodigoPostal.MinValue = 0;
            this.objZalvovexNumericEditor_CodigoPostal.ModificableDiseño = true;
            this.objZalvovexNumericEditor_CodigoPostal.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_CodigoPostal.ModificableVisible = true;
            this.objZalvovexNumericEditor_CodigoPostal.Name = "objZalvovexNumericEditor_CodigoPostal";
            this.objZalvovexNumericEditor_CodigoPostal.NullText = "0";
            this.objZalvovexNumericEditor_CodigoPostal.PromptChar = ' ';
            this.objZalvovexNumericEditor_CodigoPostal.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_CodigoPostal.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditor_CodigoPostal.SoloLectura = false;
            this.objZalvovexNumericEditor_CodigoPostal.TabIndex = 26;
            this.objZalvovexNumericEditor_CodigoPostal.Visible = false;
            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexComboEditorTipoIdentificador);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButtonCargarImg);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButtonCargarDoc);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexNumericEditor_Codigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabel_Dni);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditorDni);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(9, 8);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(858, 38);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 0;
            // 
            // objZalvovexComboEditorTipoIdentificador
            // 
            this.objZalvovexComboEditorTipoIdentificador.Clave = false;
            this.objZalvovexComboEditorTipoIdentificador.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoIdentificador.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoIdentificador.Location = new System.Drawing.Point(292, 8);
            this.objZalvovexComboEditorTipoIdentificador.MaxLength = 15;
            this.objZalvovexComboEditorTipoIdentificador.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoIdentificador.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoIdentificador.ModificableVisible = false;
            this.objZalvovexComboEditorTipoIdentificador.Name = "objZalvovexComboEditorTipoIdentificador";
            this.objZalvovexComboEditorTipoIdentificador.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoIdentificador.Size = new System.Drawing.Size(177, 21);
            this.objZalvovexComboEditorTipoIdentificador.SoloLectura = false;
            this.objZalvovexComboEditorTipoIdentificador.TabIndex = 22;
            // 
            // objZalvovexButtonCargarImg
            // 
            this.objZalvovexButtonCargarImg.Clave = false;
            this.objZalvovexButtonCargarImg.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarImg.Location = new System.Drawing.Point(724, 7);
            this.objZalvovexButtonCargarImg.ModificableDiseño = true;
            this.objZalvovexButtonCargarImg.ModificableHabilitado = true;
            this.objZalvovexButtonCargarImg.ModificableVisible = true;
            this.objZalvovexButtonCargarImg.Name = "objZalvovexButtonCargarImg";
            this.objZalvovexButtonCargarImg.ZalvovexVisible = true;
            this.objZalvovexButtonCargarImg.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonCargarImg.SoloLectura = false;
            this.objZalvovexButtonCargarImg.TabIndex = 2;
            this.objZalvovexButtonCargarImg.Text = "Cargar Fotos";
            this.objZalvovexButtonCargarImg.Click += new System.EventHandler(this.objZalvovexButtonCargarImg_Click);
            // 
            // objZalvovexButtonCargarDoc
            // 
            this.objZalvovexButtonCargarDoc.Clave = false;
            this.objZalvovexButtonCargarDoc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarDoc.Location = new System.Drawing.Point(597, 7);
            this.objZalvovexButtonCargarDoc.ModificableDiseño = true;
            this.objZalvovexButtonCargarDoc.ModificableHabilitado = true;
            this.objZalvovexButtonCargarDoc.ModificableVisible = true;
            this.objZalvovexButtonCargarDoc.Name = "objZalvovexButtonCargarDoc";
            this.objZalvovexButtonCargarDoc.ZalvovexVisible = true;
            this.objZalvovexButtonCargarDoc.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonCargarDoc.SoloLectura = false;
            this.objZalvovexButtonCargarDoc.TabIndex = 1;
            this.objZalvovexButtonCargarDoc.Text = "Cargar Documentos";
            this.objZalvovexButtonCargarDoc.Click += new System.EventHandler(this.objZalvovexButtonCargarDoc_Click);
            // 
            // objZalvovexNumericEditor_Codigo
            // 
            this.objZalvovexNumericEditor_Codigo.Clave = false;
            this.objZalvovexNumericEditor_Codigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_Codigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexNumericEditor_Codigo.Location = new System.Drawing.Point(110, 8);
            this.objZalvovexNumericEditor_Codigo.MaxValue = 99999;
            this.objZalvovexNumericEditor_Codigo.MinValue = 0;
            this.objZalvovexNumericEditor_Codigo.ModificableDiseño = true;
            this.objZalvovexNumericEditor_Codigo.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_Codigo.ModificableVisible = true;
            this.objZalvovexNumericEditor_Codigo.Name = "objZalvovexNumericEditor_Codigo";
            this.objZalvovexNumericEditor_Codigo.PromptChar = ' ';
            this.objZalvovexNumericEditor_Codigo.ReadOnly = true;
            this.objZalvovexNumericEditor_Codigo.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_Codigo.Size = new System.Drawing.Size(78, 21);
            this.objZalvovexNumericEditor_Codigo.SoloLectura = true;
            this.objZalvovexNumericEditor_Codigo.TabIndex = 20;
            this.objZalvovexNumericEditor_Codigo.TabStop = false;
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(15, 11);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 20;
            this.objZalvovexLabelCodigo.Text = "Código Proveedor";
            // 
            // objZalvovexLabel_Dni
            // 
            this.objZalvovexLabel_Dni.Clave = false;
            this.objZalvovexLabel_Dni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Dni.Location = new System.Drawing.Point(191, 11);
            this.objZalvovexLabel_Dni.ModificableDiseño = true;
            this.objZalvovexLabel_Dni.ModificableHabilitado = true;
            this.objZalvovexLabel_Dni.ModificableVisible = true;
            this.objZalvovexLabel_Dni.Name = "objZalvovexLabel_Dni";
            this.objZalvovexLabel_Dni.ZalvovexVisible = true;
            this.objZalvovexLabel_Dni.Size = new System.Drawing.Size(117, 14);
            this.objZalvovexLabel_Dni.SoloLectura = false;
            this.objZalvovexLabel_Dni.TabIndex = 20;
            this.objZalvovexLabel_Dni.Text = "Identificador Fiscal";
            // 
            // objZalvovexTextEditorDni
            // 
            this.objZalvovexTextEditorDni.AutoSize = false;
            this.objZalvovexTextEditorDni.Clave = false;
            this.objZalvovexTextEditorDni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorDni.Location = new System.Drawing.Point(472, 8);
            this.objZalvovexTextEditorDni.MaxLength = 15;
            this.objZalvovexTextEditorDni.ModificableDiseño = true;
            this.objZalvovexTextEditorDni.ModificableHabilitado = true;
            this.objZalvovexTextEditorDni.ModificableVisible = false;
            this.objZalvovexTextEditorDni.Name = "objZalvovexTextEditorDni";
            this.objZalvovexTextEditorDni.ZalvovexVisible = true;
            this.objZalvovexTextEditorDni.Size = new System.Drawing.Size(121, 20);
            this.objZalvovexTextEditorDni.SoloLectura = false;
            this.objZalvovexTextEditorDni.TabIndex = 0;
            // 
            // objZalvovexWinGridContactos
            // 
            this.objZalvovexWinGridContactos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridContactos.Clave = false;
            this.objZalvovexWinGridContactos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridContactos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGridContactos.EventCounter = 0;
            this.objZalvovexWinGridContactos.Location = new System.Drawing.Point(9, 383);
            this.objZalvovexWinGridContactos.ModificableDiseño = true;
            this.objZalvovexWinGridContactos.ModificableHabilitado = true;
            this.objZalvovexWinGridContactos.ModificableVisible = false;
            this.objZalvovexWinGridContactos.Name = "objZalvovexWinGridContactos";
            this.objZalvovexWinGridContactos.ZalvovexVisible = true;
            this.objZalvovexWinGridContactos.Size = new System.Drawing.Size(857, 152);
            this.objZalvovexWinGridContactos.SoloLectura = false;
            this.objZalvovexWinGridContactos.TabIndex = 14;
            this.objZalvovexWinGridContactos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonNuevoContacto
            // 
            this.objZalvovexButtonNuevoContacto.Clave = false;
            this.objZalvovexButtonNuevoContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoContacto.Location = new System.Drawing.Point(9, 354);
            this.objZalvovexButtonNuevoContacto.ModificableDiseño = true;
            this.objZalvovexButtonNuevoContacto.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoContacto.ModificableVisible = true;
            this.objZalvovexButtonNuevoContacto.Name = "objZalvovexButtonNuevoContacto";
            this.objZalvovexButtonNuevoContacto.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoContacto.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonNuevoContacto.SoloLectura = false;
            this.objZalvovexButtonNuevoContacto.TabIndex = 13;
            this.objZalvovexButtonNuevoContacto.Text = "Nueva Línea";
            this.objZalvovexButtonNuevoContacto.Click += new System.EventHandler(this.objZalvovexButtonNuevoContacto_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_GenerarCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonLineaCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCuentas);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexButton_GenerarCuentas
            // 
            this.objZalvovexButton_GenerarCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButton_GenerarCuentas.Clave = false;
            this.objZalvovexButton_GenerarCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_GenerarCuentas.Enabled = false;
            this.objZalvovexButton_GenerarCuentas.Location = new System.Drawing.Point(19, 513);
            this.objZalvovexButton_GenerarCuentas.ModificableDiseño = true;
            this.objZalvovexButton_GenerarCuentas.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarCuentas.ModificableVisible = true;
            this.objZalvovexButton_GenerarCuentas.Name = "objZalvovexButton_GenerarCuentas";
            this.objZalvovexButton_GenerarCuentas.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarCuentas.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_GenerarCuentas.SoloLectura = false;
            this.objZalvovexButton_GenerarCuentas.TabIndex = 3;
            this.objZalvovexButton_GenerarCuentas.Text = "Generar Cuentas";
            this.objZalvovexButton_GenerarCuentas.Click += new System.EventHandler(this.objZalvovexButton_GenerarCuentas_Click);
            // 
            // objZalvovexPanelCuentas
            // 
            this.objZalvovexPanelCuentas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCuentas.Clave = false;
            this.objZalvovexPanelCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_Inicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_ProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButtonBuscarProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabeIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.zalvovexLabel17);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_RetGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_RetIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_CodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaTipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_TipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexComboEditor_TipoIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelCodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelInicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelTipoIva);
            this.objZalvovexPanelCuentas.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCuentas.ModificableDiseño = true;
            this.objZalvovexPanelCuentas.ModificableHabilitado = true;
            this.objZalvovexPanelCuentas.ModificableVisible = false;
            this.objZalvovexPanelCuentas.Name = "objZalvovexPanelCuentas";
            this.objZalvovexPanelCuentas.ZalvovexVisible = true;
            this.objZalvovexPanelCuentas.Size = new System.Drawing.Size(704, 104);
            this.objZalvovexPanelCuentas.SoloLectura = false;
            this.objZalvovexPanelCuentas.TabIndex = 0;
            // 
            // objZalvovexTextEditor_Inicio
            // 
            this.objZalvovexTextEditor_Inicio.Clave = false;
            this.objZalvovexTextEditor_Inicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Inicio.Location = new System.Drawing.Point(40, 8);
            this.objZalvovexTextEditor_Inicio.MaskInput = "nnnnnnnnnnnnnnn";
            this.objZalvovexTextEditor_Inicio.MaxValue = 999999999999999L;
            this.objZalvovexTextEditor_Inicio.MinValue = 0;
            this.objZalvovexTextEditor_Inicio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Inicio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Inicio.ModificableVisible = true;
            this.objZalvovexTextEditor_Inicio.Name = "objZalvovexTextEditor_Inicio";
            this.objZalvovexTextEditor_Inicio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_Inicio.PromptChar = ' ';
            this.objZalvovexTextEditor_Inicio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Inicio.Size = new System.Drawing.Size(111, 21);
            this.objZalvovexTextEditor_Inicio.SoloLectura = false;
            this.objZalvovexTextEditor_Inicio.TabIndex = 0;
            this.objZalvovexTextEditor_Inicio.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_Inicio_ValueChanged);
            // 
            // objZalvovexTextEditor_ProvinciaRetencion
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_ProvinciaRetencion.Appearance = appearance1;
            this.objZalvovexTextEditor_ProvinciaRetencion.AutoSize = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.Clave = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ProvinciaRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_ProvinciaRetencion.Location = new System.Drawing.Point(233, 40);
            this.objZalvovexTextEditor_ProvinciaRetencion.MaxLength = 10;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.Name = "objZalvovexTextEditor_ProvinciaRetencion";
            this.objZalvovexTextEditor_ProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditor_ProvinciaRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.TabIndex = 3;
            this.objZalvovexTextEditor_ProvinciaRetencion.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditor_ProvinciaRetencion_AfterEnterEditMode);
            this.objZalvovexTextEditor_ProvinciaRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_ProvinciaRetencion_Leave);
            // 
            // objZalvovexButtonBuscarProvincia
            // 
            this.objZalvovexButtonBuscarProvincia.Clave = false;
            this.objZalvovexButtonBuscarProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarProvincia.Location = new System.Drawing.Point(295, 39);
            this.objZalvovexButtonBuscarProvincia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarProvincia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarProvincia.ModificableVisible = true;
            this.objZalvovexButtonBuscarProvincia.Name = "objZalvovexButtonBuscarProvincia";
            this.objZalvovexButtonBuscarProvincia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarProvincia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarProvincia.SoloLectura = false;
            this.objZalvovexButtonBuscarProvincia.TabIndex = 3;
            this.objZalvovexButtonBuscarProvincia.TabStop = false;
            this.objZalvovexButtonBuscarProvincia.Click += new System.EventHandler(this.objZalvovexButtonBuscarProvincia_Click);
            // 
            // objZalvovexLabelRetencionIrpf
            // 
            this.objZalvovexLabelRetencionIrpf.Clave = false;
            this.objZalvovexLabelRetencionIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionIrpf.Location = new System.Drawing.Point(570, 42);
            this.objZalvovexLabelRetencionIrpf.ModificableDiseño = true;
            this.objZalvovexLabelRetencionIrpf.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionIrpf.ModificableVisible = true;
            this.objZalvovexLabelRetencionIrpf.Name = "objZalvovexLabelRetencionIrpf";
            this.objZalvovexLabelRetencionIrpf.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionIrpf.Size = new System.Drawing.Size(70, 16);
            this.objZalvovexLabelRetencionIrpf.SoloLectura = false;
            this.objZalvovexLabelRetencionIrpf.TabIndex = 20;
            this.objZalvovexLabelRetencionIrpf.Text = "% Ret. IRPF";
            // 
            // objZalvovexLabelRetencionGarantia
            // 
            this.objZalvovexLabelRetencionGarantia.Clave = false;
            this.objZalvovexLabelRetencionGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionGarantia.Location = new System.Drawing.Point(540, 11);
            this.objZalvovexLabelRetencionGarantia.ModificableDiseño = true;
            this.objZalvovexLabelRetencionGarantia.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionGarantia.ModificableVisible = true;
            this.objZalvovexLabelRetencionGarantia.Name = "objZalvovexLabelRetencionGarantia";
            this.objZalvovexLabelRetencionGarantia.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionGarantia.Size = new System.Drawing.Size(98, 14);
            this.objZalvovexLabelRetencionGarantia.SoloLectura = false;
            this.objZalvovexLabelRetencionGarantia.TabIndex = 20;
            this.objZalvovexLabelRetencionGarantia.Text = "% Ret. de garantía";
            // 
            // objZalvovexLabeIvaAplicar
            // 
            this.objZalvovexLabeIvaAplicar.Clave = false;
            this.objZalvovexLabeIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeIvaAplicar.Location = new System.Drawing.Point(384, 76);
            this.objZalvovexLabeIvaAplicar.ModificableDiseño = true;
            this.objZalvovexLabeIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexLabeIvaAplicar.ModificableVisible = true;
            this.objZalvovexLabeIvaAplicar.Name = "objZalvovexLabeIvaAplicar";
            this.objZalvovexLabeIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexLabeIvaAplicar.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabeIvaAplicar.SoloLectura = false;
            this.objZalvovexLabeIvaAplicar.TabIndex = 20;
            this.objZalvovexLabeIvaAplicar.Text = "Tipo de IVA a aplicar";
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(160, 43);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(75, 14);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 20;
            this.zalvovexLabel17.Text = "Provincia Ret.";
            // 
            // objZalvovexTextEditor_RetGarantia
            // 
            this.objZalvovexTextEditor_RetGarantia.Clave = false;
            this.objZalvovexTextEditor_RetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_RetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_RetGarantia.Location = new System.Drawing.Point(640, 8);
            this.objZalvovexTextEditor_RetGarantia.MaskInput = "{double:3.2}";
            this.objZalvovexTextEditor_RetGarantia.MaxValue = 100;
            this.objZalvovexTextEditor_RetGarantia.MinValue = 0;
            this.objZalvovexTextEditor_RetGarantia.ModificableDiseño = true;
            this.objZalvovexTextEditor_RetGarantia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_RetGarantia.ModificableVisible = true;
            this.objZalvovexTextEditor_RetGarantia.Name = "objZalvovexTextEditor_RetGarantia";
            this.objZalvovexTextEditor_RetGarantia.Nullable = true;
            this.objZalvovexTextEditor_RetGarantia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_RetGarantia.PromptChar = ' ';
            this.objZalvovexTextEditor_RetGarantia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_RetGarantia.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditor_RetGarantia.SoloLectura = false;
            this.objZalvovexTextEditor_RetGarantia.TabIndex = 2;
            this.objZalvovexTextEditor_RetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexTextEditor_RetIrpf
            // 
            this.objZalvovexTextEditor_RetIrpf.Clave = false;
            this.objZalvovexTextEditor_RetIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_RetIrpf.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_RetIrpf.Location = new System.Drawing.Point(640, 40);
            this.objZalvovexTextEditor_RetIrpf.MaskInput = "{double:3.2}";
            this.objZalvovexTextEditor_RetIrpf.MaxValue = 999.99;
            this.objZalvovexTextEditor_RetIrpf.MinValue = 0;
            this.objZalvovexTextEditor_RetIrpf.ModificableDiseño = true;
            this.objZalvovexTextEditor_RetIrpf.ModificableHabilitado = true;
            this.objZalvovexTextEditor_RetIrpf.ModificableVisible = true;
            this.objZalvovexTextEditor_RetIrpf.Name = "objZalvovexTextEditor_RetIrpf";
            this.objZalvovexTextEditor_RetIrpf.Nullable = true;
            this.objZalvovexTextEditor_RetIrpf.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_RetIrpf.PromptChar = ' ';
            this.objZalvovexTextEditor_RetIrpf.ReadOnly = true;
            this.objZalvovexTextEditor_RetIrpf.ZalvovexVisible = true;
            this.objZalvovexTextEditor_RetIrpf.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditor_RetIrpf.SoloLectura = true;
            this.objZalvovexTextEditor_RetIrpf.TabIndex = 13;
            this.objZalvovexTextEditor_RetIrpf.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexTextEditor_RetIrpf.TabStop = false;
            // 
            // objZalvovexButton_BuscaRetencion
            // 
            this.objZalvovexButton_BuscaRetencion.Clave = false;
            this.objZalvovexButton_BuscaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaRetencion.Location = new System.Drawing.Point(295, 8);
            this.objZalvovexButton_BuscaRetencion.ModificableDiseño = true;
            this.objZalvovexButton_BuscaRetencion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaRetencion.ModificableVisible = true;
            this.objZalvovexButton_BuscaRetencion.Name = "objZalvovexButton_BuscaRetencion";
            this.objZalvovexButton_BuscaRetencion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaRetencion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaRetencion.SoloLectura = false;
            this.objZalvovexButton_BuscaRetencion.TabIndex = 1;
            this.objZalvovexButton_BuscaRetencion.TabStop = false;
            this.objZalvovexButton_BuscaRetencion.Click += new System.EventHandler(this.objZalvovexButton_BuscaRetencion_Click);
            // 
            // objZalvovexTextEditor_CodigoRetencion
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_CodigoRetencion.Appearance = appearance2;
            this.objZalvovexTextEditor_CodigoRetencion.AutoSize = false;
            this.objZalvovexTextEditor_CodigoRetencion.Clave = false;
            this.objZalvovexTextEditor_CodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_CodigoRetencion.Location = new System.Drawing.Point(233, 8);
            this.objZalvovexTextEditor_CodigoRetencion.MaxLength = 2;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoRetencion.Name = "objZalvovexTextEditor_CodigoRetencion";
            this.objZalvovexTextEditor_CodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoRetencion.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexTextEditor_CodigoRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoRetencion.TabIndex = 1;
            this.objZalvovexTextEditor_CodigoRetencion.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_AfterEnterEditMode);
            this.objZalvovexTextEditor_CodigoRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_Leave);
            // 
            // objZalvovexButton_BuscaTipoIva
            // 
            this.objZalvovexButton_BuscaTipoIva.Clave = false;
            this.objZalvovexButton_BuscaTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaTipoIva.Location = new System.Drawing.Point(128, 72);
            this.objZalvovexButton_BuscaTipoIva.ModificableDiseño = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Name = "objZalvovexButton_BuscaTipoIva";
            this.objZalvovexButton_BuscaTipoIva.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaTipoIva.SoloLectura = false;
            this.objZalvovexButton_BuscaTipoIva.TabIndex = 4;
            this.objZalvovexButton_BuscaTipoIva.TabStop = false;
            this.objZalvovexButton_BuscaTipoIva.Click += new System.EventHandler(this.objZalvovexButton_BuscaTipoIva_Click);
            // 
            // objZalvovexTextEditor_TipoIva
            // 
            appearance3.TextHAlignAsString = "Left";
            this.objZalvovexTextEditor_TipoIva.Appearance = appearance3;
            this.objZalvovexTextEditor_TipoIva.AutoSize = false;
            this.objZalvovexTextEditor_TipoIva.Clave = false;
            this.objZalvovexTextEditor_TipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_TipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_TipoIva.Location = new System.Drawing.Point(56, 72);
            this.objZalvovexTextEditor_TipoIva.MaxLength = 2;
            this.objZalvovexTextEditor_TipoIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_TipoIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_TipoIva.ModificableVisible = false;
            this.objZalvovexTextEditor_TipoIva.Name = "objZalvovexTextEditor_TipoIva";
            this.objZalvovexTextEditor_TipoIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_TipoIva.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexTextEditor_TipoIva.SoloLectura = false;
            this.objZalvovexTextEditor_TipoIva.TabIndex = 4;
            this.objZalvovexTextEditor_TipoIva.Leave += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_Leave);
            // 
            // objZalvovexComboEditor_TipoIvaAplicar
            // 
            this.objZalvovexComboEditor_TipoIvaAplicar.Clave = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_TipoIvaAplicar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditor_TipoIvaAplicar.Location = new System.Drawing.Point(496, 72);
            this.objZalvovexComboEditor_TipoIvaAplicar.MaxLength = 15;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableDiseño = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableVisible = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.Name = "objZalvovexComboEditor_TipoIvaAplicar";
            this.objZalvovexComboEditor_TipoIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexComboEditor_TipoIvaAplicar.SoloLectura = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.TabIndex = 5;
            // 
            // objZalvovexTextEditor_DescripcionProvincia
            // 
            this.objZalvovexTextEditor_DescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Clave = false;
            this.objZalvovexTextEditor_DescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_DescripcionProvincia.Location = new System.Drawing.Point(323, 40);
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Name = "objZalvovexTextEditor_DescripcionProvincia";
            this.objZalvovexTextEditor_DescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionProvincia.Size = new System.Drawing.Size(210, 20);
            this.objZalvovexTextEditor_DescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionProvincia.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionProvincia.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionRetencion
            // 
            this.objZalvovexTextEditor_DescripcionRetencion.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Clave = false;
            this.objZalvovexTextEditor_DescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_DescripcionRetencion.Location = new System.Drawing.Point(323, 8);
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Name = "objZalvovexTextEditor_DescripcionRetencion";
            this.objZalvovexTextEditor_DescripcionRetencion.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionRetencion.Size = new System.Drawing.Size(210, 20);
            this.objZalvovexTextEditor_DescripcionRetencion.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionRetencion.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionRetencion.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionIva
            // 
            this.objZalvovexTextEditor_DescripcionIva.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionIva.Clave = false;
            this.objZalvovexTextEditor_DescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_DescripcionIva.Location = new System.Drawing.Point(160, 72);
            this.objZalvovexTextEditor_DescripcionIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionIva.Name = "objZalvovexTextEditor_DescripcionIva";
            this.objZalvovexTextEditor_DescripcionIva.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionIva.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditor_DescripcionIva.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionIva.TabIndex = 20;
            this.objZalvovexTextEditor_DescripcionIva.TabStop = false;
            // 
            // objZalvovexLabelCodigoRetencion
            // 
            this.objZalvovexLabelCodigoRetencion.Clave = false;
            this.objZalvovexLabelCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoRetencion.Location = new System.Drawing.Point(160, 10);
            this.objZalvovexLabelCodigoRetencion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoRetencion.ModificableVisible = true;
            this.objZalvovexLabelCodigoRetencion.Name = "objZalvovexLabelCodigoRetencion";
            this.objZalvovexLabelCodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoRetencion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoRetencion.SoloLectura = false;
            this.objZalvovexLabelCodigoRetencion.TabIndex = 20;
            this.objZalvovexLabelCodigoRetencion.Text = "Código Ret.";
            // 
            // objZalvovexLabelInicio
            // 
            this.objZalvovexLabelInicio.Clave = false;
            this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInicio.Location = new System.Drawing.Point(8, 11);
            this.objZalvovexLabelInicio.ModificableDiseño = true;
            this.objZalvovexLabelInicio.ModificableHabilitado = true;
            this.objZalvovexLabelInicio.ModificableVisible = true;
            this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
            this.objZalvovexLabelInicio.ZalvovexVisible = true;
            this.objZalvovexLabelInicio.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelInicio.SoloLectura = false;
            this.objZalvovexLabelInicio.TabIndex = 20;
            this.objZalvovexLabelInicio.Text = "Inicio";
            // 
            // objZalvovexLabelTipoIva
            // 
            this.objZalvovexLabelTipoIva.Clave = false;
            this.objZalvovexLabelTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoIva.Location = new System.Drawing.Point(8, 75);
            this.objZalvovexLabelTipoIva.ModificableDiseño = true;
            this.objZalvovexLabelTipoIva.ModificableHabilitado = true;
            this.objZalvovexLabelTipoIva.ModificableVisible = true;
            this.objZalvovexLabelTipoIva.Name = "objZalvovexLabelTipoIva";
            this.objZalvovexLabelTipoIva.ZalvovexVisible = true;
            this.objZalvovexLabelTipoIva.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelTipoIva.SoloLectura = false;
            this.objZalvovexLabelTipoIva.TabIndex = 20;
            this.objZalvovexLabelTipoIva.Text = "Tipo IVA";
            // 
            // objZalvovexButtonLineaCuenta
            // 
            this.objZalvovexButtonLineaCuenta.Clave = false;
            this.objZalvovexButtonLineaCuenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaCuenta.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexButtonLineaCuenta.ModificableDiseño = true;
            this.objZalvovexButtonLineaCuenta.ModificableHabilitado = true;
            this.objZalvovexButtonLineaCuenta.ModificableVisible = true;
            this.objZalvovexButtonLineaCuenta.Name = "objZalvovexButtonLineaCuenta";
            this.objZalvovexButtonLineaCuenta.ZalvovexVisible = true;
            this.objZalvovexButtonLineaCuenta.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaCuenta.SoloLectura = false;
            this.objZalvovexButtonLineaCuenta.TabIndex = 6;
            this.objZalvovexButtonLineaCuenta.Text = "Nueva Línea";
            this.objZalvovexButtonLineaCuenta.Click += new System.EventHandler(this.objZalvovexButtonLineaCuenta_Click);
            // 
            // objZalvovexWinGridCuentas
            // 
            this.objZalvovexWinGridCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCuentas.Clave = false;
            this.objZalvovexWinGridCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCuentas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridCuentas.EventCounter = 0;
            this.objZalvovexWinGridCuentas.Location = new System.Drawing.Point(8, 168);
            this.objZalvovexWinGridCuentas.ModificableDiseño = true;
            this.objZalvovexWinGridCuentas.ModificableHabilitado = true;
            this.objZalvovexWinGridCuentas.ModificableVisible = false;
            this.objZalvovexWinGridCuentas.Name = "objZalvovexWinGridCuentas";
            this.objZalvovexWinGridCuentas.ZalvovexVisible = true;
            this.objZalvovexWinGridCuentas.Size = new System.Drawing.Size(859, 339);
            this.objZalvovexWinGridCuentas.SoloLectura = false;
            this.objZalvovexWinGridCuentas.TabIndex = 7;
            this.objZalvovexWinGridCuentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridCuentas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridCuentas_InitializeRow);
            this.objZalvovexWinGridCuentas.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridCuentas_AfterExitEditMode);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevaDomiciliacion);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridDomiciliacionBancaria);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexButtonNuevaDomiciliacion
            // 
            this.objZalvovexButtonNuevaDomiciliacion.Clave = false;
            this.objZalvovexButtonNuevaDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaDomiciliacion.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexButtonNuevaDomiciliacion.ModificableDiseño = true;
            this.objZalvovexButtonNuevaDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaDomiciliacion.ModificableVisible = true;
            this.objZalvovexButtonNuevaDomiciliacion.Name = "objZalvovexButtonNuevaDomiciliacion";
            this.objZalvovexButtonNuevaDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaDomiciliacion.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonNuevaDomiciliacion.SoloLectura = false;
            this.objZalvovexButtonNuevaDomiciliacion.TabIndex = 0;
            this.objZalvovexButtonNuevaDomiciliacion.Text = "Nueva Línea";
            this.objZalvovexButtonNuevaDomiciliacion.Click += new System.EventHandler(this.objZalvovexButtonNuevaDomiciliacion_Click);
            // 
            // objZalvovexWinGridDomiciliacionBancaria
            // 
            this.objZalvovexWinGridDomiciliacionBancaria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDomiciliacionBancaria.Clave = false;
            this.objZalvovexWinGridDomiciliacionBancaria.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDomiciliacionBancaria.EventCounter = 0;
            this.objZalvovexWinGridDomiciliacionBancaria.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGridDomiciliacionBancaria.ModificableDiseño = true;
            this.objZalvovexWinGridDomiciliacionBancaria.ModificableHabilitado = true;
            this.objZalvovexWinGridDomiciliacionBancaria.ModificableVisible = false;
            this.objZalvovexWinGridDomiciliacionBancaria.Name = "objZalvovexWinGridDomiciliacionBancaria";
            this.objZalvovexWinGridDomiciliacionBancaria.ZalvovexVisible = true;
            this.objZalvovexWinGridDomiciliacionBancaria.Size = new System.Drawing.Size(858, 487);
            this.objZalvovexWinGridDomiciliacionBancaria.SoloLectura = false;
            this.objZalvovexWinGridDomiciliacionBancaria.TabIndex = 1;
            this.objZalvovexWinGridDomiciliacionBancaria.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDomiciliacionBancaria.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridDomiciliacionBancaria_InitializeRow);
            this.objZalvovexWinGridDomiciliacionBancaria.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridDomiciliacionBancaria_AfterExitEditMode);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonLineaDatosFinancieros);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFinancieros);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelFinanciero);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexButtonLineaDatosFinancieros
            // 
            this.objZalvovexButtonLineaDatosFinancieros.Clave = false;
            this.objZalvovexButtonLineaDatosFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonLineaDatosFinancieros.Location = new System.Drawing.Point(8, 103);
            this.objZalvovexButtonLineaDatosFinancieros.ModificableDiseño = true;
            this.objZalvovexButtonLineaDatosFinancieros.ModificableHabilitado = true;
            this.objZalvovexButtonLineaDatosFinancieros.ModificableVisible = true;
            this.objZalvovexButtonLineaDatosFinancieros.Name = "objZalvovexButtonLineaDatosFinancieros";
            this.objZalvovexButtonLineaDatosFinancieros.ZalvovexVisible = true;
            this.objZalvovexButtonLineaDatosFinancieros.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonLineaDatosFinancieros.SoloLectura = false;
            this.objZalvovexButtonLineaDatosFinancieros.TabIndex = 4;
            this.objZalvovexButtonLineaDatosFinancieros.Text = "Nueva Línea";
            this.objZalvovexButtonLineaDatosFinancieros.Click += new System.EventHandler(this.objZalvovexButtonLineaDatosFinancieros_Click);
            // 
            // objZalvovexWinGridFinancieros
            // 
            this.objZalvovexWinGridFinancieros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFinancieros.Clave = false;
            this.objZalvovexWinGridFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFinancieros.EventCounter = 0;
            this.objZalvovexWinGridFinancieros.Location = new System.Drawing.Point(8, 132);
            this.objZalvovexWinGridFinancieros.ModificableDiseño = true;
            this.objZalvovexWinGridFinancieros.ModificableHabilitado = true;
            this.objZalvovexWinGridFinancieros.ModificableVisible = false;
            this.objZalvovexWinGridFinancieros.Name = "objZalvovexWinGridFinancieros";
            this.objZalvovexWinGridFinancieros.ZalvovexVisible = true;
            this.objZalvovexWinGridFinancieros.Size = new System.Drawing.Size(858, 403);
            this.objZalvovexWinGridFinancieros.SoloLectura = false;
            this.objZalvovexWinGridFinancieros.TabIndex = 5;
            this.objZalvovexWinGridFinancieros.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridFinancieros.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridFinancieros_InitializeRow);
            this.objZalvovexWinGridFinancieros.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridFinancieros_AfterExitEditMode);
            // 
            // objZalvovexPanelFinanciero
            // 
            this.objZalvovexPanelFinanciero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelFinanciero.Clave = false;
            this.objZalvovexPanelFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscaDomiciliacion);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_Domiciliacion);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelDomiciliacion);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionDomiciliacion);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscaFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_FormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelFormaPago);
            this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionPago);
            this.objZalvovexPanelFinanciero.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelFinanciero.ModificableDiseño = true;
            this.objZalvovexPanelFinanciero.ModificableHabilitado = true;
            this.objZalvovexPanelFinanciero.ModificableVisible = false;
            this.objZalvovexPanelFinanciero.Name = "objZalvovexPanelFinanciero";
            this.objZalvovexPanelFinanciero.ZalvovexVisible = true;
            this.objZalvovexPanelFinanciero.Size = new System.Drawing.Size(709, 69);
            this.objZalvovexPanelFinanciero.SoloLectura = false;
            this.objZalvovexPanelFinanciero.TabIndex = 0;
            // 
            // objZalvovexButton_BuscaDomiciliacion
            // 
            this.objZalvovexButton_BuscaDomiciliacion.Clave = false;
            this.objZalvovexButton_BuscaDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaDomiciliacion.Location = new System.Drawing.Point(204, 37);
            this.objZalvovexButton_BuscaDomiciliacion.ModificableDiseño = true;
            this.objZalvovexButton_BuscaDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaDomiciliacion.ModificableVisible = true;
            this.objZalvovexButton_BuscaDomiciliacion.Name = "objZalvovexButton_BuscaDomiciliacion";
            this.objZalvovexButton_BuscaDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaDomiciliacion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaDomiciliacion.SoloLectura = false;
            this.objZalvovexButton_BuscaDomiciliacion.TabIndex = 3;
            this.objZalvovexButton_BuscaDomiciliacion.TabStop = false;
            this.objZalvovexButton_BuscaDomiciliacion.Click += new System.EventHandler(this.objZalvovexButton_BuscaDomiciliacion_Click);
            // 
            // objZalvovexTextEditor_Domiciliacion
            // 
            this.objZalvovexTextEditor_Domiciliacion.AutoSize = false;
            this.objZalvovexTextEditor_Domiciliacion.Clave = false;
            this.objZalvovexTextEditor_Domiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Domiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Domiciliacion.Location = new System.Drawing.Point(92, 37);
            this.objZalvovexTextEditor_Domiciliacion.MaxLength = 2;
            this.objZalvovexTextEditor_Domiciliacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Domiciliacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Domiciliacion.ModificableVisible = false;
            this.objZalvovexTextEditor_Domiciliacion.Name = "objZalvovexTextEditor_Domiciliacion";
            this.objZalvovexTextEditor_Domiciliacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Domiciliacion.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexTextEditor_Domiciliacion.SoloLectura = false;
            this.objZalvovexTextEditor_Domiciliacion.TabIndex = 2;
            this.objZalvovexTextEditor_Domiciliacion.Leave += new System.EventHandler(this.objZalvovexTextEditor_Domiciliacion_Leave);
            // 
            // objZalvovexLabelDomiciliacion
            // 
            this.objZalvovexLabelDomiciliacion.Clave = false;
            this.objZalvovexLabelDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomiciliacion.Location = new System.Drawing.Point(8, 41);
            this.objZalvovexLabelDomiciliacion.ModificableDiseño = true;
            this.objZalvovexLabelDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexLabelDomiciliacion.ModificableVisible = true;
            this.objZalvovexLabelDomiciliacion.Name = "objZalvovexLabelDomiciliacion";
            this.objZalvovexLabelDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexLabelDomiciliacion.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelDomiciliacion.SoloLectura = false;
            this.objZalvovexLabelDomiciliacion.TabIndex = 10;
            this.objZalvovexLabelDomiciliacion.Text = "Domiciliación";
            // 
            // objZalvovexTextEditorDescripcionDomiciliacion
            // 
            this.objZalvovexTextEditorDescripcionDomiciliacion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Clave = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDomiciliacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Location = new System.Drawing.Point(244, 37);
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Name = "objZalvovexTextEditorDescripcionDomiciliacion";
            this.objZalvovexTextEditorDescripcionDomiciliacion.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.Size = new System.Drawing.Size(280, 20);
            this.objZalvovexTextEditorDescripcionDomiciliacion.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionDomiciliacion.TabIndex = 10;
            this.objZalvovexTextEditorDescripcionDomiciliacion.TabStop = false;
            // 
            // objZalvovexButton_BuscaFormaPago
            // 
            this.objZalvovexButton_BuscaFormaPago.Clave = false;
            this.objZalvovexButton_BuscaFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaFormaPago.Location = new System.Drawing.Point(204, 4);
            this.objZalvovexButton_BuscaFormaPago.ModificableDiseño = true;
            this.objZalvovexButton_BuscaFormaPago.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaFormaPago.ModificableVisible = true;
            this.objZalvovexButton_BuscaFormaPago.Name = "objZalvovexButton_BuscaFormaPago";
            this.objZalvovexButton_BuscaFormaPago.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaFormaPago.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaFormaPago.SoloLectura = false;
            this.objZalvovexButton_BuscaFormaPago.TabIndex = 1;
            this.objZalvovexButton_BuscaFormaPago.TabStop = false;
            this.objZalvovexButton_BuscaFormaPago.Click += new System.EventHandler(this.objZalvovexButton_BuscaFormaPago_Click);
            // 
            // objZalvovexTextEditor_FormaPago
            // 
            this.objZalvovexTextEditor_FormaPago.AutoSize = false;
            this.objZalvovexTextEditor_FormaPago.Clave = false;
            this.objZalvovexTextEditor_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_FormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_FormaPago.Location = new System.Drawing.Point(92, 4);
            this.objZalvovexTextEditor_FormaPago.MaxLength = 5;
            this.objZalvovexTextEditor_FormaPago.ModificableDiseño = true;
            this.objZalvovexTextEditor_FormaPago.ModificableHabilitado = true;
            this.objZalvovexTextEditor_FormaPago.ModificableVisible = false;
            this.objZalvovexTextEditor_FormaPago.Name = "objZalvovexTextEditor_FormaPago";
            this.objZalvovexTextEditor_FormaPago.ZalvovexVisible = true;
            this.objZalvovexTextEditor_FormaPago.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexTextEditor_FormaPago.SoloLectura = false;
            this.objZalvovexTextEditor_FormaPago.TabIndex = 0;
            this.objZalvovexTextEditor_FormaPago.Leave += new System.EventHandler(this.objZalvovexTextEditor_FormaPago_Leave);
            // 
            // objZalvovexLabelFormaPago
            // 
            this.objZalvovexLabelFormaPago.Clave = false;
            this.objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFormaPago.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexLabelFormaPago.ModificableDiseño = true;
            this.objZalvovexLabelFormaPago.ModificableHabilitado = true;
            this.objZalvovexLabelFormaPago.ModificableVisible = true;
            this.objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
            this.objZalvovexLabelFormaPago.ZalvovexVisible = true;
            this.objZalvovexLabelFormaPago.Size = new System.Drawing.Size(72, 16);
            this.objZalvovexLabelFormaPago.SoloLectura = false;
            this.objZalvovexLabelFormaPago.TabIndex = 10;
            this.objZalvovexLabelFormaPago.Text = "Forma Pago";
            // 
            // objZalvovexTextEditorDescripcionPago
            // 
            this.objZalvovexTextEditorDescripcionPago.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPago.Clave = false;
            this.objZalvovexTextEditorDescripcionPago.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorDescripcionPago.Location = new System.Drawing.Point(244, 5);
            this.objZalvovexTextEditorDescripcionPago.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPago.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPago.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPago.Name = "objZalvovexTextEditorDescripcionPago";
            this.objZalvovexTextEditorDescripcionPago.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPago.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPago.Size = new System.Drawing.Size(280, 20);
            this.objZalvovexTextEditorDescripcionPago.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPago.TabIndex = 10;
            this.objZalvovexTextEditorDescripcionPago.TabStop = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexButtonInsertarDireccion);
            this.ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridDireccionEntrega);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexButtonInsertarDireccion
            // 
            this.objZalvovexButtonInsertarDireccion.Clave = false;
            this.objZalvovexButtonInsertarDireccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertarDireccion.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexButtonInsertarDireccion.ModificableDiseño = true;
            this.objZalvovexButtonInsertarDireccion.ModificableHabilitado = true;
            this.objZalvovexButtonInsertarDireccion.ModificableVisible = true;
            this.objZalvovexButtonInsertarDireccion.Name = "objZalvovexButtonInsertarDireccion";
            this.objZalvovexButtonInsertarDireccion.ZalvovexVisible = true;
            this.objZalvovexButtonInsertarDireccion.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonInsertarDireccion.SoloLectura = false;
            this.objZalvovexButtonInsertarDireccion.TabIndex = 0;
            this.objZalvovexButtonInsertarDireccion.Text = "Nueva Línea";
            this.objZalvovexButtonInsertarDireccion.Click += new System.EventHandler(this.objZalvovexButtonInsertarDireccion_Click);
            // 
            // objZalvovexWinGridDireccionEntrega
            // 
            this.objZalvovexWinGridDireccionEntrega.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDireccionEntrega.Clave = false;
            this.objZalvovexWinGridDireccionEntrega.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridDireccionEntrega.EventCounter = 0;
            this.objZalvovexWinGridDireccionEntrega.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexWinGridDireccionEntrega.ModificableDiseño = true;
            this.objZalvovexWinGridDireccionEntrega.ModificableHabilitado = true;
            this.objZalvovexWinGridDireccionEntrega.ModificableVisible = false;
            this.objZalvovexWinGridDireccionEntrega.Name = "objZalvovexWinGridDireccionEntrega";
            this.objZalvovexWinGridDireccionEntrega.ZalvovexVisible = true;
            this.objZalvovexWinGridDireccionEntrega.Size = new System.Drawing.Size(858, 487);
            this.objZalvovexWinGridDireccionEntrega.SoloLectura = false;
            this.objZalvovexWinGridDireccionEntrega.TabIndex = 1;
            this.objZalvovexWinGridDireccionEntrega.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridDireccionEntrega.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDireccionEntrega_AfterCellUpdate);
            this.objZalvovexWinGridDireccionEntrega.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridDireccionEntrega_InitializeRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.zalvovexPanel1);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelNotario);
            this.ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosApoderado);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(870, 541);
            // 
            // zalvovexPanel1
            // 
            this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_Cargo);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCargo);
            this.zalvovexPanel1.Location = new System.Drawing.Point(8, 216);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.ZalvovexVisible = true;
            this.zalvovexPanel1.Size = new System.Drawing.Size(408, 56);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 2;
            // 
            // objZalvovexTextEditor_Cargo
            // 
            this.objZalvovexTextEditor_Cargo.AutoSize = false;
            this.objZalvovexTextEditor_Cargo.Clave = false;
            this.objZalvovexTextEditor_Cargo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Cargo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Cargo.Location = new System.Drawing.Point(8, 22);
            this.objZalvovexTextEditor_Cargo.MaxLength = 50;
            this.objZalvovexTextEditor_Cargo.ModificableDiseño = true;
            this.objZalvovexTextEditor_Cargo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Cargo.ModificableVisible = false;
            this.objZalvovexTextEditor_Cargo.Name = "objZalvovexTextEditor_Cargo";
            this.objZalvovexTextEditor_Cargo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Cargo.Size = new System.Drawing.Size(368, 20);
            this.objZalvovexTextEditor_Cargo.SoloLectura = false;
            this.objZalvovexTextEditor_Cargo.TabIndex = 9;
            // 
            // objZalvovexLabelCargo
            // 
            this.objZalvovexLabelCargo.Clave = false;
            this.objZalvovexLabelCargo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCargo.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexLabelCargo.ModificableDiseño = true;
            this.objZalvovexLabelCargo.ModificableHabilitado = true;
            this.objZalvovexLabelCargo.ModificableVisible = true;
            this.objZalvovexLabelCargo.Name = "objZalvovexLabelCargo";
            this.objZalvovexLabelCargo.ZalvovexVisible = true;
            this.objZalvovexLabelCargo.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelCargo.SoloLectura = false;
            this.objZalvovexLabelCargo.TabIndex = 20;
            this.objZalvovexLabelCargo.Text = "Cargo";
            // 
            // objZalvovexPanelNotario
            // 
            this.objZalvovexPanelNotario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelNotario.Clave = false;
            this.objZalvovexPanelNotario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelEscritura);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelFechaPoder);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelNotario);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Notario);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Escritura);
            this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexDateTimeEditorFechaPoder);
            this.objZalvovexPanelNotario.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexPanelNotario.ModificableDiseño = true;
            this.objZalvovexPanelNotario.ModificableHabilitado = true;
            this.objZalvovexPanelNotario.ModificableVisible = false;
            this.objZalvovexPanelNotario.Name = "objZalvovexPanelNotario";
            this.objZalvovexPanelNotario.ZalvovexVisible = true;
            this.objZalvovexPanelNotario.Size = new System.Drawing.Size(714, 64);
            this.objZalvovexPanelNotario.SoloLectura = false;
            this.objZalvovexPanelNotario.TabIndex = 1;
            // 
            // objZalvovexLabelEscritura
            // 
            this.objZalvovexLabelEscritura.Clave = false;
            this.objZalvovexLabelEscritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEscritura.Location = new System.Drawing.Point(540, 8);
            this.objZalvovexLabelEscritura.ModificableDiseño = true;
            this.objZalvovexLabelEscritura.ModificableHabilitado = true;
            this.objZalvovexLabelEscritura.ModificableVisible = true;
            this.objZalvovexLabelEscritura.Name = "objZalvovexLabelEscritura";
            this.objZalvovexLabelEscritura.ZalvovexVisible = true;
            this.objZalvovexLabelEscritura.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelEscritura.SoloLectura = false;
            this.objZalvovexLabelEscritura.TabIndex = 20;
            this.objZalvovexLabelEscritura.Text = "Nº Escritura";
            // 
            // objZalvovexLabelFechaPoder
            // 
            this.objZalvovexLabelFechaPoder.Clave = false;
            this.objZalvovexLabelFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaPoder.Location = new System.Drawing.Point(420, 8);
            this.objZalvovexLabelFechaPoder.ModificableDiseño = true;
            this.objZalvovexLabelFechaPoder.ModificableHabilitado = true;
            this.objZalvovexLabelFechaPoder.ModificableVisible = true;
            this.objZalvovexLabelFechaPoder.Name = "objZalvovexLabelFechaPoder";
            this.objZalvovexLabelFechaPoder.ZalvovexVisible = true;
            this.objZalvovexLabelFechaPoder.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelFechaPoder.SoloLectura = false;
            this.objZalvovexLabelFechaPoder.TabIndex = 20;
            this.objZalvovexLabelFechaPoder.Text = "Fecha Poder";
            // 
            // objZalvovexLabelNotario
            // 
            this.objZalvovexLabelNotario.Clave = false;
            this.objZalvovexLabelNotario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNotario.Location = new System.Drawing.Point(12, 8);
            this.objZalvovexLabelNotario.ModificableDiseño = true;
            this.objZalvovexLabelNotario.ModificableHabilitado = true;
            this.objZalvovexLabelNotario.ModificableVisible = true;
            this.objZalvovexLabelNotario.Name = "objZalvovexLabelNotario";
            this.objZalvovexLabelNotario.ZalvovexVisible = true;
            this.objZalvovexLabelNotario.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelNotario.SoloLectura = false;
            this.objZalvovexLabelNotario.TabIndex = 20;
            this.objZalvovexLabelNotario.Text = "Notario";
            // 
            // objZalvovexTextEditor_Notario
            // 
            this.objZalvovexTextEditor_Notario.AutoSize = false;
            this.objZalvovexTextEditor_Notario.Clave = false;
            this.objZalvovexTextEditor_Notario.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Notario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Notario.Location = new System.Drawing.Point(12, 24);
            this.objZalvovexTextEditor_Notario.MaxLength = 50;
            this.objZalvovexTextEditor_Notario.ModificableDiseño = true;
            this.objZalvovexTextEditor_Notario.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Notario.ModificableVisible = false;
            this.objZalvovexTextEditor_Notario.Name = "objZalvovexTextEditor_Notario";
            this.objZalvovexTextEditor_Notario.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Notario.Size = new System.Drawing.Size(392, 20);
            this.objZalvovexTextEditor_Notario.SoloLectura = false;
            this.objZalvovexTextEditor_Notario.TabIndex = 6;
            // 
            // objZalvovexTextEditor_Escritura
            // 
            this.objZalvovexTextEditor_Escritura.AutoSize = false;
            this.objZalvovexTextEditor_Escritura.Clave = false;
            this.objZalvovexTextEditor_Escritura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Escritura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_Escritura.Location = new System.Drawing.Point(540, 24);
            this.objZalvovexTextEditor_Escritura.MaxLength = 15;
            this.objZalvovexTextEditor_Escritura.ModificableDiseño = true;
            this.objZalvovexTextEditor_Escritura.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Escritura.ModificableVisible = false;
            this.objZalvovexTextEditor_Escritura.Name = "objZalvovexTextEditor_Escritura";
            this.objZalvovexTextEditor_Escritura.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Escritura.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Escritura.SoloLectura = false;
            this.objZalvovexTextEditor_Escritura.TabIndex = 8;
            // 
            // objZalvovexDateTimeEditorFechaPoder
            // 
            this.objZalvovexDateTimeEditorFechaPoder.Clave = false;
            this.objZalvovexDateTimeEditorFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaPoder.Location = new System.Drawing.Point(420, 24);
            this.objZalvovexDateTimeEditorFechaPoder.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaPoder.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaPoder.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaPoder.Name = "objZalvovexDateTimeEditorFechaPoder";
            this.objZalvovexDateTimeEditorFechaPoder.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaPoder.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaPoder.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaPoder.TabIndex = 7;
            this.objZalvovexDateTimeEditorFechaPoder.Value = null;
            // 
            // objZalvovexPanelDatosApoderado
            // 
            this.objZalvovexPanelDatosApoderado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosApoderado.Clave = false;
            this.objZalvovexPanelDatosApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditorPostalApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelDomicilioApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPoblacionApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPostalApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado2);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado1);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelNombreApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexNumericEditor_PostalApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexButton_BuscarPostalApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_PoblacionApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_DomicilioApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_NombreApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado);
            this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado2);
            this.objZalvovexPanelDatosApoderado.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexPanelDatosApoderado.ModificableDiseño = true;
            this.objZalvovexPanelDatosApoderado.ModificableHabilitado = true;
            this.objZalvovexPanelDatosApoderado.ModificableVisible = false;
            this.objZalvovexPanelDatosApoderado.Name = "objZalvovexPanelDatosApoderado";
            this.objZalvovexPanelDatosApoderado.ZalvovexVisible = true;
            this.objZalvovexPanelDatosApoderado.Size = new System.Drawing.Size(714, 104);
            this.objZalvovexPanelDatosApoderado.SoloLectura = false;
            this.objZalvovexPanelDatosApoderado.TabIndex = 0;
            // 
            // objZalvovexTextEditorPostalApoderado
            // 
            appearance4.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorPostalApoderado.Appearance = appearance4;
            this.objZalvovexTextEditorPostalApoderado.AutoSize = false;
            this.objZalvovexTextEditorPostalApoderado.Clave = false;
            this.objZalvovexTextEditorPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorPostalApoderado.Location = new System.Drawing.Point(264, 64);
            this.objZalvovexTextEditorPostalApoderado.MaxLength = 20;
            this.objZalvovexTextEditorPostalApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditorPostalApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditorPostalApoderado.ModificableVisible = false;
            this.objZalvovexTextEditorPostalApoderado.Name = "objZalvovexTextEditorPostalApoderado";
            this.objZalvovexTextEditorPostalApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditorPostalApoderado.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorPostalApoderado.SoloLectura = false;
            this.objZalvovexTextEditorPostalApoderado.TabIndex = 4;
            this.objZalvovexTextEditorPostalApoderado.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorPostalApoderado_ValueChanged);
            this.objZalvovexTextEditorPostalApoderado.Leave += new System.EventHandler(this.objZalvovexTextEditorPostalApoderado_Leave);
            // 
            // objZalvovexLabelDomicilioApoderado
            // 
            this.objZalvovexLabelDomicilioApoderado.Clave = false;
            this.objZalvovexLabelDomicilioApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilioApoderado.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelDomicilioApoderado.ModificableDiseño = true;
            this.objZalvovexLabelDomicilioApoderado.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilioApoderado.ModificableVisible = true;
            this.objZalvovexLabelDomicilioApoderado.Name = "objZalvovexLabelDomicilioApoderado";
            this.objZalvovexLabelDomicilioApoderado.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilioApoderado.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelDomicilioApoderado.SoloLectura = false;
            this.objZalvovexLabelDomicilioApoderado.TabIndex = 20;
            this.objZalvovexLabelDomicilioApoderado.Text = "Domicilio";
            // 
            // objZalvovexLabelPoblacionApoderado
            // 
            this.objZalvovexLabelPoblacionApoderado.Clave = false;
            this.objZalvovexLabelPoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoblacionApoderado.Location = new System.Drawing.Point(404, 48);
            this.objZalvovexLabelPoblacionApoderado.ModificableDiseño = true;
            this.objZalvovexLabelPoblacionApoderado.ModificableHabilitado = true;
            this.objZalvovexLabelPoblacionApoderado.ModificableVisible = true;
            this.objZalvovexLabelPoblacionApoderado.Name = "objZalvovexLabelPoblacionApoderado";
            this.objZalvovexLabelPoblacionApoderado.ZalvovexVisible = true;
            this.objZalvovexLabelPoblacionApoderado.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelPoblacionApoderado.SoloLectura = false;
            this.objZalvovexLabelPoblacionApoderado.TabIndex = 20;
            this.objZalvovexLabelPoblacionApoderado.Text = "Población";
            // 
            // objZalvovexLabelPostalApoderado
            // 
            this.objZalvovexLabelPostalApoderado.Clave = false;
            this.objZalvovexLabelPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPostalApoderado.Location = new System.Drawing.Point(264, 48);
            this.objZalvovexLabelPostalApoderado.ModificableDiseño = true;
            this.objZalvovexLabelPostalApoderado.ModificableHabilitado = true;
            this.objZalvovexLabelPostalApoderado.ModificableVisible = true;
            this.objZalvovexLabelPostalApoderado.Name = "objZalvovexLabelPostalApoderado";
            this.objZalvovexLabelPostalApoderado.ZalvovexVisible = true;
            this.objZalvovexLabelPostalApoderado.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelPostalApoderado.SoloLectura = false;
            this.objZalvovexLabelPostalApoderado.TabIndex = 20;
            this.objZalvovexLabelPostalApoderado.Text = "Código Postal";
            // 
            // objZalvovexLabelApellidpApoderado2
            // 
            this.objZalvovexLabelApellidpApoderado2.Clave = false;
            this.objZalvovexLabelApellidpApoderado2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellidpApoderado2.Location = new System.Drawing.Point(448, 8);
            this.objZalvovexLabelApellidpApoderado2.ModificableDiseño = true;
            this.objZalvovexLabelApellidpApoderado2.ModificableHabilitado = true;
            this.objZalvovexLabelApellidpApoderado2.ModificableVisible = true;
            this.objZalvovexLabelApellidpApoderado2.Name = "objZalvovexLabelApellidpApoderado2";
            this.objZalvovexLabelApellidpApoderado2.ZalvovexVisible = true;
            this.objZalvovexLabelApellidpApoderado2.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelApellidpApoderado2.SoloLectura = false;
            this.objZalvovexLabelApellidpApoderado2.TabIndex = 20;
            this.objZalvovexLabelApellidpApoderado2.Text = "2º Apellido";
            // 
            // objZalvovexLabelApellidpApoderado1
            // 
            this.objZalvovexLabelApellidpApoderado1.Clave = false;
            this.objZalvovexLabelApellidpApoderado1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellidpApoderado1.Location = new System.Drawing.Point(264, 8);
            this.objZalvovexLabelApellidpApoderado1.ModificableDiseño = true;
            this.objZalvovexLabelApellidpApoderado1.ModificableHabilitado = true;
            this.objZalvovexLabelApellidpApoderado1.ModificableVisible = true;
            this.objZalvovexLabelApellidpApoderado1.Name = "objZalvovexLabelApellidpApoderado1";
            this.objZalvovexLabelApellidpApoderado1.ZalvovexVisible = true;
            this.objZalvovexLabelApellidpApoderado1.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelApellidpApoderado1.SoloLectura = false;
            this.objZalvovexLabelApellidpApoderado1.TabIndex = 20;
            this.objZalvovexLabelApellidpApoderado1.Text = "1º Apellido";
            // 
            // objZalvovexLabelNombreApoderado
            // 
            this.objZalvovexLabelNombreApoderado.Clave = false;
            this.objZalvovexLabelNombreApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombreApoderado.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelNombreApoderado.ModificableDiseño = true;
            this.objZalvovexLabelNombreApoderado.ModificableHabilitado = true;
            this.objZalvovexLabelNombreApoderado.ModificableVisible = true;
            this.objZalvovexLabelNombreApoderado.Name = "objZalvovexLabelNombreApoderado";
            this.objZalvovexLabelNombreApoderado.ZalvovexVisible = true;
            this.objZalvovexLabelNombreApoderado.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelNombreApoderado.SoloLectura = false;
            this.objZalvovexLabelNombreApoderado.TabIndex = 20;
            this.objZalvovexLabelNombreApoderado.Text = "Nombre";
            // 
            // objZalvovexNumericEditor_PostalApoderado
            // 
            this.objZalvovexNumericEditor_PostalApoderado.Clave = false;
            this.objZalvovexNumericEditor_PostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_PostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexNumericEditor_PostalApoderado.Location = new System.Drawing.Point(264, 64);
            this.objZalvovexNumericEditor_PostalApoderado.MaskInput = "nnnnnnnnn";
            this.objZalvovexNumericEditor_PostalApoderado.MaxValue = 999999999;
            this.objZalvovexNumericEditor_PostalApoderado.MinValue = 0;
            this.objZalvovexNumericEditor_PostalApoderado.ModificableDiseño = true;
            this.objZalvovexNumericEditor_PostalApoderado.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_PostalApoderado.ModificableVisible = true;
            this.objZalvovexNumericEditor_PostalApoderado.Name = "objZalvovexNumericEditor_PostalApoderado";
            this.objZalvovexNumericEditor_PostalApoderado.Nullable = true;
            this.objZalvovexNumericEditor_PostalApoderado.PromptChar = ' ';
            this.objZalvovexNumericEditor_PostalApoderado.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_PostalApoderado.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexNumericEditor_PostalApoderado.SoloLectura = false;
            this.objZalvovexNumericEditor_PostalApoderado.TabIndex = 9;
            this.objZalvovexNumericEditor_PostalApoderado.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexButton_BuscarPostalApoderado
            // 
            this.objZalvovexButton_BuscarPostalApoderado.Clave = false;
            this.objZalvovexButton_BuscarPostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarPostalApoderado.Location = new System.Drawing.Point(373, 64);
            this.objZalvovexButton_BuscarPostalApoderado.ModificableDiseño = true;
            this.objZalvovexButton_BuscarPostalApoderado.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarPostalApoderado.ModificableVisible = true;
            this.objZalvovexButton_BuscarPostalApoderado.Name = "objZalvovexButton_BuscarPostalApoderado";
            this.objZalvovexButton_BuscarPostalApoderado.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarPostalApoderado.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarPostalApoderado.SoloLectura = false;
            this.objZalvovexButton_BuscarPostalApoderado.TabIndex = 5;
            this.objZalvovexButton_BuscarPostalApoderado.TabStop = false;
            this.objZalvovexButton_BuscarPostalApoderado.Click += new System.EventHandler(this.objZalvovexButton_BuscarPostalApoderado_Click);
            // 
            // objZalvovexTextEditor_PoblacionApoderado
            // 
            this.objZalvovexTextEditor_PoblacionApoderado.AutoSize = false;
            this.objZalvovexTextEditor_PoblacionApoderado.Clave = false;
            this.objZalvovexTextEditor_PoblacionApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_PoblacionApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_PoblacionApoderado.Location = new System.Drawing.Point(404, 64);
            this.objZalvovexTextEditor_PoblacionApoderado.MaxLength = 20;
            this.objZalvovexTextEditor_PoblacionApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditor_PoblacionApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditor_PoblacionApoderado.ModificableVisible = false;
            this.objZalvovexTextEditor_PoblacionApoderado.Name = "objZalvovexTextEditor_PoblacionApoderado";
            this.objZalvovexTextEditor_PoblacionApoderado.ReadOnly = true;
            this.objZalvovexTextEditor_PoblacionApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditor_PoblacionApoderado.Size = new System.Drawing.Size(160, 20);
            this.objZalvovexTextEditor_PoblacionApoderado.SoloLectura = true;
            this.objZalvovexTextEditor_PoblacionApoderado.TabIndex = 20;
            this.objZalvovexTextEditor_PoblacionApoderado.TabStop = false;
            // 
            // objZalvovexTextEditor_DomicilioApoderado
            // 
            this.objZalvovexTextEditor_DomicilioApoderado.AutoSize = false;
            this.objZalvovexTextEditor_DomicilioApoderado.Clave = false;
            this.objZalvovexTextEditor_DomicilioApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DomicilioApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_DomicilioApoderado.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexTextEditor_DomicilioApoderado.MaxLength = 30;
            this.objZalvovexTextEditor_DomicilioApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditor_DomicilioApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DomicilioApoderado.ModificableVisible = false;
            this.objZalvovexTextEditor_DomicilioApoderado.Name = "objZalvovexTextEditor_DomicilioApoderado";
            this.objZalvovexTextEditor_DomicilioApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DomicilioApoderado.Size = new System.Drawing.Size(240, 20);
            this.objZalvovexTextEditor_DomicilioApoderado.SoloLectura = false;
            this.objZalvovexTextEditor_DomicilioApoderado.TabIndex = 3;
            // 
            // objZalvovexTextEditor_NombreApoderado
            // 
            this.objZalvovexTextEditor_NombreApoderado.AutoSize = false;
            this.objZalvovexTextEditor_NombreApoderado.Clave = false;
            this.objZalvovexTextEditor_NombreApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_NombreApoderado.Location = new System.Drawing.Point(8, 24);
            this.objZalvovexTextEditor_NombreApoderado.MaxLength = 30;
            this.objZalvovexTextEditor_NombreApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreApoderado.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreApoderado.Name = "objZalvovexTextEditor_NombreApoderado";
            this.objZalvovexTextEditor_NombreApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreApoderado.Size = new System.Drawing.Size(240, 20);
            this.objZalvovexTextEditor_NombreApoderado.SoloLectura = false;
            this.objZalvovexTextEditor_NombreApoderado.TabIndex = 0;
            // 
            // objZalvovexTextEditor_ApellidoApoderado
            // 
            this.objZalvovexTextEditor_ApellidoApoderado.AutoSize = false;
            this.objZalvovexTextEditor_ApellidoApoderado.Clave = false;
            this.objZalvovexTextEditor_ApellidoApoderado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ApellidoApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_ApellidoApoderado.Location = new System.Drawing.Point(264, 24);
            this.objZalvovexTextEditor_ApellidoApoderado.MaxLength = 20;
            this.objZalvovexTextEditor_ApellidoApoderado.ModificableDiseño = true;
            this.objZalvovexTextEditor_ApellidoApoderado.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ApellidoApoderado.ModificableVisible = false;
            this.objZalvovexTextEditor_ApellidoApoderado.Name = "objZalvovexTextEditor_ApellidoApoderado";
            this.objZalvovexTextEditor_ApellidoApoderado.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ApellidoApoderado.Size = new System.Drawing.Size(150, 20);
            this.objZalvovexTextEditor_ApellidoApoderado.SoloLectura = false;
            this.objZalvovexTextEditor_ApellidoApoderado.TabIndex = 1;
            // 
            // objZalvovexTextEditor_ApellidoApoderado2
            // 
            this.objZalvovexTextEditor_ApellidoApoderado2.AutoSize = false;
            this.objZalvovexTextEditor_ApellidoApoderado2.Clave = false;
            this.objZalvovexTextEditor_ApellidoApoderado2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ApellidoApoderado2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_ApellidoApoderado2.Location = new System.Drawing.Point(448, 24);
            this.objZalvovexTextEditor_ApellidoApoderado2.MaxLength = 20;
            this.objZalvovexTextEditor_ApellidoApoderado2.ModificableDiseño = true;
            this.objZalvovexTextEditor_ApellidoApoderado2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ApellidoApoderado2.ModificableVisible = false;
            this.objZalvovexTextEditor_ApellidoApoderado2.Name = "objZalvovexTextEditor_ApellidoApoderado2";
            this.objZalvovexTextEditor_ApellidoApoderado2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ApellidoApoderado2.Size = new System.Drawing.Size(150, 20);
            this.objZalvovexTextEditor_ApellidoApoderado2.SoloLectura = false;
            this.objZalvovexTextEditor_ApellidoApoderado2.TabIndex = 2;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.objZalvovexTabControlPais);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexTabControlPais
            // 
            this.objZalvovexTabControlPais.Clave = false;
            this.objZalvovexTabControlPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlPais.Controls.Add(this.ultraTabSharedControlsPage2);
            this.objZalvovexTabControlPais.Controls.Add(this.ultraTabPageControl7);
            this.objZalvovexTabControlPais.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexTabControlPais.Location = new System.Drawing.Point(0, 0);
            this.objZalvovexTabControlPais.ModificableDiseño = true;
            this.objZalvovexTabControlPais.ModificableHabilitado = true;
            this.objZalvovexTabControlPais.ModificableVisible = true;
            this.objZalvovexTabControlPais.Name = "objZalvovexTabControlPais";
            this.objZalvovexTabControlPais.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.objZalvovexWinGridSRI,
            this.objZalvovexButtonNuevaLineaSRI});
            this.objZalvovexTabControlPais.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.objZalvovexTabControlPais.ZalvovexVisible = true;
            this.objZalvovexTabControlPais.Size = new System.Drawing.Size(870, 541);
            this.objZalvovexTabControlPais.SoloLectura = false;
            this.objZalvovexTabControlPais.TabIndex = 0;
            // 
            // ultraTab1
            // 
            ultraTab1.Key = "Ecuador";
            ultraTab1.TabPage = this.ultraTabPageControl7;
            ultraTab1.Text = "Ecuador";
            this.objZalvovexTabControlPais.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Controls.Add(this.objZalvovexWinGridSRI);
            this.ultraTabSharedControlsPage2.Controls.Add(this.objZalvovexButtonNuevaLineaSRI);
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(866, 515);
            // 
            // zalvovexPanel2
            // 
            this.zalvovexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zalvovexPanel2.Clave = false;
            this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel2.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelCodigoProveedor);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditor_NombreProveedor);
            this.zalvovexPanel2.Location = new System.Drawing.Point(22, 40);
            this.zalvovexPanel2.ModificableDiseño = true;
            this.zalvovexPanel2.ModificableHabilitado = true;
            this.zalvovexPanel2.ModificableVisible = true;
            this.zalvovexPanel2.Name = "zalvovexPanel2";
            this.zalvovexPanel2.ZalvovexVisible = true;
            this.zalvovexPanel2.Size = new System.Drawing.Size(582, 34);
            this.zalvovexPanel2.SoloLectura = false;
            this.zalvovexPanel2.TabIndex = 5;
            // 
            // objZalvovexNumericEditorCodigoProveedor
            // 
            this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
            this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(121, 6);
            this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
            this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
            this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 50;
            this.objZalvovexNumericEditorCodigoProveedor.TabStop = false;
            // 
            // objZalvovexLabelCodigoProveedor
            // 
            this.objZalvovexLabelCodigoProveedor.Clave = false;
            this.objZalvovexLabelCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoProveedor.Location = new System.Drawing.Point(15, 10);
            this.objZalvovexLabelCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexLabelCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoProveedor.ModificableVisible = true;
            this.objZalvovexLabelCodigoProveedor.Name = "objZalvovexLabelCodigoProveedor";
            this.objZalvovexLabelCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoProveedor.Size = new System.Drawing.Size(101, 19);
            this.objZalvovexLabelCodigoProveedor.SoloLectura = false;
            this.objZalvovexLabelCodigoProveedor.TabIndex = 50;
            this.objZalvovexLabelCodigoProveedor.Text = "Código Proveedor";
            // 
            // objZalvovexTextEditor_NombreProveedor
            // 
            this.objZalvovexTextEditor_NombreProveedor.AutoSize = false;
            this.objZalvovexTextEditor_NombreProveedor.Clave = false;
            this.objZalvovexTextEditor_NombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_NombreProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditor_NombreProveedor.Location = new System.Drawing.Point(217, 6);
            this.objZalvovexTextEditor_NombreProveedor.MaxLength = 15;
            this.objZalvovexTextEditor_NombreProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditor_NombreProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditor_NombreProveedor.ModificableVisible = false;
            this.objZalvovexTextEditor_NombreProveedor.Name = "objZalvovexTextEditor_NombreProveedor";
            this.objZalvovexTextEditor_NombreProveedor.ReadOnly = true;
            this.objZalvovexTextEditor_NombreProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditor_NombreProveedor.Size = new System.Drawing.Size(343, 20);
            this.objZalvovexTextEditor_NombreProveedor.SoloLectura = true;
            this.objZalvovexTextEditor_NombreProveedor.TabIndex = 50;
            this.objZalvovexTextEditor_NombreProveedor.TabStop = false;
            // 
            // objLabel_Posicion
            // 
            this.objLabel_Posicion.Location = new System.Drawing.Point(19, 77);
            this.objLabel_Posicion.Name = "objLabel_Posicion";
            this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
            this.objLabel_Posicion.TabIndex = 19;
            // 
            // objZalvovexTabControlProductos
            // 
            this.objZalvovexTabControlProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControlProductos.Clave = false;
            this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl6);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl4);
            this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl5);
            this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(11, 93);
            this.objZalvovexTabControlProductos.ModificableDiseño = true;
            this.objZalvovexTabControlProductos.ModificableHabilitado = true;
            this.objZalvovexTabControlProductos.ModificableVisible = true;
            this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
            this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlProductos.ZalvovexVisible = true;
            this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(874, 567);
            this.objZalvovexTabControlProductos.SoloLectura = false;
            this.objZalvovexTabControlProductos.TabIndex = 0;
            // 
            // ultraTab2
            // 
            ultraTab2.Key = "Proveedores";
            ultraTab2.TabPage = this.objUltraTabPageControlProductos;
            ultraTab2.Text = "Proveedores";
            // 
            // ultraTab3
            // 
            ultraTab3.Key = "Cuentas";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Cuentas";
            // 
            // ultraTab4
            // 
            ultraTab4.Key = "Domiciliacion";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Domiciliación Bancaria";
            // 
            // ultraTab5
            // 
            ultraTab5.Key = "Financiero";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Datos Financieros";
            // 
            // ultraTab6
            // 
            ultraTab6.Key = "Delegaciones";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "Delegaciones";
            // 
            // ultraTab7
            // 
            ultraTab7.Key = "Apoderado";
            ultraTab7.TabPage = this.ultraTabPageControl4;
            ultraTab7.Text = "Datos Apoderado";
            // 
            // ultraTab8
            // 
            ultraTab8.Key = "DatosInternac";
            ultraTab8.TabPage = this.ultraTabPageControl5;
            ultraTab8.Text = "Datos Internac.";
            // 
            // objZalvovexTabControlProductos
            // 
            this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            this.objZalvovexTabControlProductos.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(870, 541);
            // 
            // objZalvovexButtonRefrescarProveedor
            // 
            this.objZalvovexButtonRefrescarProveedor.Clave = false;
            this.objZalvovexButtonRefrescarProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarProveedor.Location = new System.Drawing.Point(365, 11);
            this.objZalvovexButtonRefrescarProveedor.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarProveedor.ModificableVisible = true;
            this.objZalvovexButtonRefrescarProveedor.Name = "objZalvovexButtonRefrescarProveedor";
            this.objZalvovexButtonRefrescarProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescarProveedor.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonRefrescarProveedor.SoloLectura = false;
            this.objZalvovexButtonRefrescarProveedor.TabIndex = 51;
            this.objZalvovexButtonRefrescarProveedor.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescarProveedor.Click += new System.EventHandler(this.objZalvovexButtonRefrescarProveedor_Click);
            // 
            // objZalvovexButtonConfirmarProveedor
            // 
            this.objZalvovexButtonConfirmarProveedor.Clave = false;
            this.objZalvovexButtonConfirmarProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarProveedor.Location = new System.Drawing.Point(248, 11);
            this.objZalvovexButtonConfirmarProveedor.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarProveedor.ModificableVisible = true;
            this.objZalvovexButtonConfirmarProveedor.Name = "objZalvovexButtonConfirmarProveedor";
            this.objZalvovexButtonConfirmarProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarProveedor.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonConfirmarProveedor.SoloLectura = false;
            this.objZalvovexButtonConfirmarProveedor.TabIndex = 50;
            this.objZalvovexButtonConfirmarProveedor.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmarProveedor.Click += new System.EventHandler(this.objZalvovexButtonConfirmarProveedor_Click);
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Clave = false;
            this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(481, 11);
            this.objZalvovexButtonCerrar.ModificableDiseño = true;
            this.objZalvovexButtonCerrar.ModificableHabilitado = true;
            this.objZalvovexButtonCerrar.ModificableVisible = true;
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.ZalvovexVisible = true;
            this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(111, 23);
            this.objZalvovexButtonCerrar.SoloLectura = false;
            this.objZalvovexButtonCerrar.TabIndex = 52;
            this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
            this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // errorProviderProveedor
            // 
            this.errorProviderProveedor.ContainerControl = this;
            // 
            // errorProviderCuentas
            // 
            this.errorProviderCuentas.ContainerControl = this;
            // 
            // errorProviderDomicili
            // 
            this.errorProviderDomicili.ContainerControl = this;
            // 
            // errorProviderDatosFin
            // 
            this.errorProviderDatosFin.ContainerControl = this;
            // 
            // errorProviderDelegacion
            // 
            this.errorProviderDelegacion.ContainerControl = this;
            // 
            // errorProviderApod
            // 
            this.errorProviderApod.ContainerControl = this;
            // 
            // errorProviderSri
            // 
            this.errorProviderSri.ContainerControl = this;
            // 
            // objZalvovexUltraPictureBoxImagenPreliminar
            // 
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Clave = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Location = new System.Drawing.Point(623, 12);
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Name = "objZalvovexUltraPictureBoxImagenPreliminar";
            this.objZalvovexUltraPictureBoxImagenPreliminar.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxImagenPreliminar.Size = new System.Drawing.Size(101, 72);
            this.objZalvovexUltraPictureBoxImagenPreliminar.SoloLectura = false;
            this.objZalvovexUltraPictureBoxImagenPreliminar.TabIndex = 26;
            // 
            // ProveedoresBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 667);
            this.Controls.Add(this.objZalvovexUltraPictureBoxImagenPreliminar);
            this.Controls.Add(this.objZalvovexButtonCerrar);
            this.Controls.Add(this.zalvovexPanel2);
            this.Controls.Add(this.objLabel_Posicion);
            this.Controls.Add(this.objZalvovexTabControlProductos);
            this.Controls.Add(this.objZalvovexButtonRefrescarProveedor);
            this.Controls.Add(this.objZalvovexButtonConfirmarProveedor);
            this.MaximizeBox = false;
            this.Name = "ProveedoresBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProveedoresBoundForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProveedoresBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.ProveedoresBoundForm_Load);
            this.ultraTabPageControl7.ResumeLayout(false);
            this.ultraTabPageControl7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSRI)).EndInit();
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.zalvovexPanel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipoCual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTipoCual)).EndInit();
            this.objZalvovexPanelDatosUbicacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Mail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Web)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).EndInit();
            this.objZalvovexPanelDatosCliente.ResumeLayout(false);
            this.objZalvovexPanelDatosCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPostal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaAlta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).EndInit();
            this.objZalvovexGroupBoxProveedor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_CodigoPostal)).EndInit();
            this.objZalvovexPanelCliente.ResumeLayout(false);
            this.objZalvovexPanelCliente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIdentificador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexPanelCuentas.ResumeLayout(false);
            this.objZalvovexPanelCuentas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetGarantia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_RetIrpf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditor_TipoIvaAplicar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDomiciliacionBancaria)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).EndInit();
            this.objZalvovexPanelFinanciero.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDomiciliacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionEntrega)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.zalvovexPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cargo)).EndInit();
            this.objZalvovexPanelNotario.ResumeLayout(false);
            this.objZalvovexPanelNotario.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Notario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Escritura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).EndInit();
            this.objZalvovexPanelDatosApoderado.ResumeLayout(false);
            this.objZalvovexPanelDatosApoderado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PostalApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlPais)).EndInit();
            this.objZalvovexTabControlPais.ResumeLayout(false);
            this.ultraTabSharedControlsPage2.ResumeLayout(false);
            this.zalvovexPanel2.ResumeLayout(false);
            this.zalvovexPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
            this.objZalvovexTabControlProductos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCuentas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDomicili)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderApod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderSri)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
