using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinChart;

using Excel = Infragistics.Excel;

using Infragistics.Win.UltraWinToolTip;

using WelriTor;
using Infragistics.Win.UltraWinMaskedEdit;

namespace ORATHOR.ModuloTerceros.Terceros
{
    /// <summary>
    /// Formulario para la gestión de Clientes
    /// </summary>
    public partial class FormClientesTerceros : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexPanelDatosUbicacion = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorCodigoPostal = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMail = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPoblacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFax = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTelefono = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodigoPostal = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_CodigoPostal = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButton_BuscarCodigoPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_Poblacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Mail = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Telefono = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Web = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Fax = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelWeb = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelDatosCliente = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelDomicilio = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelApellido2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelApellido1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_Apellido1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Empresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Domicilio = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Nombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_Apellido2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelCliente = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_Codigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_BuscarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexLabel_Dni = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDni = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGridContactos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonNuevoContacto = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonGenerarCuenta = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistroCuenta = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistroCuenta = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonLineaCuenta = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridCuentas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelCuentas = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelRetencionIrpf = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelRetencionGarantia = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabeIvaAplicar = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProvinciaRetencion = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditor_RetGarantia = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_RetIrpf = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_ProvinciaRetencion = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexButton_BuscaRetencion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_CodigoRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_BuscaTipoIva = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_TipoIva = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexComboEditor_TipoIvaAplicar = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditor_DescripcionProvincia = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_DescripcionRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_DescripcionIva = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_BuscaProvincia = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCodigoRetencion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelInicio = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipoIva = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonLineaPagos = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonLineaDatosFinancieros = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridPagos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridFinancieros = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelFinanciero = new WelriTor.ZalvovexPanel();
            this.objZalvovexButton_BuscaFormaPago = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_FormaPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionPago = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNumeroRegistroFinanciero = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistroFinanciero = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevaDomiciliacion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDomiciliacionBancaria = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonLineaRepresentante = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistroGestion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistroGestion = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonLineaGestion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridEmpresa = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridRepresentante = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelVarios = new WelriTor.ZalvovexPanel();
            this.objZalvovexCheckEditorFactura = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorSeguroVenta = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorAceptacionEfecto = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorRecargo = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorIva = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexPanelGestion = new WelriTor.ZalvovexPanel();
            this.objZalvovexButton_BuscaMoneda = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_BuscaZona = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditor_CodigoMoneda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_CodigoZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDtoArticulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_DescripcionMoneda = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoZona = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_DescripcionZona = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoMoneda = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelRiesgoConcedido = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_TipoDescuento = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_RiesgoConcedido = new WelriTor.ZalvovexNumericEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonNuevaTarifa1 = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaTarifa = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridPreciosOferta = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridTarifas = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonInsertarDireccion = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDireccionEntrega = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexPanelCargo = new WelriTor.ZalvovexPanel();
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
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor2 = new WelriTor.ZalvovexTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor6 = new WelriTor.ZalvovexTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor9 = new WelriTor.ZalvovexTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor18 = new WelriTor.ZalvovexTextEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor20 = new WelriTor.ZalvovexTextEditor();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor14 = new WelriTor.ZalvovexTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor17 = new WelriTor.ZalvovexTextEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor5 = new WelriTor.ZalvovexTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.zalvovexTextEditor10 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonRefrescarContacto = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminarCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevoCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objErrorProviderCodigoCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridContactos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDni = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objErrorProviderGridDomiciliacionBancaria = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFormaPago = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridCuentas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFinanciero = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridFinancieros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridEmpresas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridRepresentante = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridTarifas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridPrecios = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTipoIva = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoPostal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderRetencion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderRetProvincia = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderZona = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderMoneda = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGridEntrega = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderGlobal = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabCuentas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabClientes = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabFinanciero = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabDomiciliacion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabGestion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabTarifas = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderTabEntrega = new System.Windows.Forms.ErrorProvider(this.components);
            this.objLabel_Posicion = new System.Windows.Forms.Label();
            this.objErrorProviderTabApoderado = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderPostalApoderado = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderValidoCif = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderValidoNif = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDniDoble = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelDniNif = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelCodigoCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_DniNif = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_NombreCliente = new WelriTor.ZalvovexTextEditor();
            this.objLabel_CodigoCliente = new System.Windows.Forms.Label();
            this.objZalvovexNumericEditor_Inicio = new WelriTor.ZalvovexMaskedEdit();
            this.objUltraTabPageControlProductos.SuspendLayout();
            this.objZalvovexPanelDatosUbicacion.SuspendLayout();
            this.objZalvovexTextEditorCodigoPostal.BeginInit();
            this.objZalvovexTextEditor_CodigoPostal.BeginInit();
            this.objZalvovexTextEditor_Poblacion.BeginInit();
            this.objZalvovexTextEditor_Mail.BeginInit();
            this.objZalvovexTextEditor_Telefono.BeginInit();
            this.objZalvovexTextEditor_Web.BeginInit();
            this.objZalvovexTextEditor_Fax.BeginInit();
            this.objZalvovexPanelDatosCliente.SuspendLayout();
            this.objZalvovexTextEditor_Apellido1.BeginInit();
            this.objZalvovexTextEditor_Empresa.BeginInit();
            this.objZalvovexTextEditor_Domicilio.BeginInit();
            this.objZalvovexTextEditor_Nombre.BeginInit();
            this.objZalvovexTextEditor_Apellido2.BeginInit();
            this.objZalvovexPanelCliente.SuspendLayout();
            this.objZalvovexTextEditor_Codigo.BeginInit();
            this.objZalvovexTextEditorDni.BeginInit();
            this.objZalvovexWinGridContactos.BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexTextEditorNumeroRegistroCuenta.BeginInit();
            this.objZalvovexWinGridCuentas.BeginInit();
            this.objZalvovexPanelCuentas.SuspendLayout();
            this.objZalvovexNumericEditor_RetGarantia.BeginInit();
            this.objZalvovexNumericEditor_RetIrpf.BeginInit();
            this.objZalvovexNumericEditor_ProvinciaRetencion.BeginInit();
            this.objZalvovexTextEditor_CodigoRetencion.BeginInit();
            this.objZalvovexTextEditor_TipoIva.BeginInit();
            this.objZalvovexComboEditor_TipoIvaAplicar.BeginInit();
            this.objZalvovexTextEditor_DescripcionProvincia.BeginInit();
            this.objZalvovexTextEditor_DescripcionRetencion.BeginInit();
            this.objZalvovexTextEditor_DescripcionIva.BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.objZalvovexWinGridPagos.BeginInit();
            this.objZalvovexWinGridFinancieros.BeginInit();
            this.objZalvovexPanelFinanciero.SuspendLayout();
            this.objZalvovexTextEditor_FormaPago.BeginInit();
            this.objZalvovexTextEditorDescripcionPago.BeginInit();
            this.objZalvovexTextEditorNumeroRegistroFinanciero.BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.objZalvovexWinGridDomiciliacionBancaria.BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.objZalvovexTextEditorNumeroRegistroGestion.BeginInit();
            this.objZalvovexWinGridEmpresa.BeginInit();
            this.objZalvovexWinGridRepresentante.BeginInit();
            this.objZalvovexPanelVarios.SuspendLayout();
            this.objZalvovexPanelGestion.SuspendLayout();
            this.objZalvovexTextEditor_CodigoMoneda.BeginInit();
            this.objZalvovexTextEditor_CodigoZona.BeginInit();
            this.objZalvovexTextEditor_DescripcionMoneda.BeginInit();
            this.objZalvovexTextEditor_DescripcionZona.BeginInit();
            this.objZalvovexTextEditor_TipoDescuento.BeginInit();
            this.objZalvovexNumericEditor_RiesgoConcedido.BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.objZalvovexWinGridPreciosOferta.BeginInit();
            this.objZalvovexWinGridTarifas.BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.objZalvovexWinGridDireccionEntrega.BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            this.objZalvovexPanelCargo.SuspendLayout();
            this.objZalvovexTextEditor_Cargo.BeginInit();
            this.objZalvovexPanelNotario.SuspendLayout();
            this.objZalvovexTextEditor_Notario.BeginInit();
            this.objZalvovexTextEditor_Escritura.BeginInit();
            this.objZalvovexDateTimeEditorFechaPoder.BeginInit();
            this.objZalvovexPanelDatosApoderado.SuspendLayout();
            this.objZalvovexTextEditorPostalApoderado.BeginInit();
            this.objZalvovexTextEditor_PostalApoderado.BeginInit();
            this.objZalvovexTextEditor_PoblacionApoderado.BeginInit();
            this.objZalvovexTextEditor_DomicilioApoderado.BeginInit();
            this.objZalvovexTextEditor_NombreApoderado.BeginInit();
            this.objZalvovexTextEditor_ApellidoApoderado.BeginInit();
            this.objZalvovexTextEditor_ApellidoApoderado2.BeginInit();
            this.zalvovexTextEditor2.BeginInit();
            this.zalvovexTextEditor6.BeginInit();
            this.zalvovexTextEditor9.BeginInit();
            this.zalvovexTextEditor18.BeginInit();
            this.zalvovexTextEditor20.BeginInit();
            this.zalvovexTextEditor14.BeginInit();
            this.zalvovexTextEditor17.BeginInit();
            this.zalvovexTextEditor5.BeginInit();
            this.zalvovexTextEditor10.BeginInit();
            this.objZalvovexTextEditorNumeroRegistro.BeginInit();
            this.objErrorProviderCodigoCliente.BeginInit();
            this.objErrorProviderGridContactos.BeginInit();
            this.objErrorProviderDni.BeginInit();
            this.objZalvovexTabControlProductos.BeginInit();
            this.objZalvovexTabControlProductos.SuspendLayout();
            this.objErrorProviderGridDomiciliacionBancaria.BeginInit();
            this.objErrorProviderFormaPago.BeginInit();
            this.objErrorProviderGridCuentas.BeginInit();
            this.objErrorProviderGridFinanciero.BeginInit();
            this.objErrorProviderGridFinancieros.BeginInit();
            this.objErrorProviderGridEmpresas.BeginInit();
            this.objErrorProviderGridRepresentante.BeginInit();
            this.objErrorProviderGridTarifas.BeginInit();
            this.objErrorProviderGridPrecios.BeginInit();
            this.objErrorProviderTipoIva.BeginInit();
            this.objErrorProviderCodigoPostal.BeginInit();
            this.objErrorProviderRetencion.BeginInit();
            this.objErrorProviderRetProvincia.BeginInit();
            this.objErrorProviderZona.BeginInit();
            this.objErrorProviderMoneda.BeginInit();
            this.objErrorProviderGridEntrega.BeginInit();
            this.objErrorProviderGlobal.BeginInit();
            this.objErrorProviderTabCuentas.BeginInit();
            this.objErrorProviderTabClientes.BeginInit();
            this.objErrorProviderTabFinanciero.BeginInit();
            this.objErrorProviderTabDomiciliacion.BeginInit();
            this.objErrorProviderTabGestion.BeginInit();
            this.objErrorProviderTabTarifas.BeginInit();
            this.objErrorProviderTabEntrega.BeginInit();
            this.objErrorProviderTabApoderado.BeginInit();
            this.objErrorProviderPostalApoderado.BeginInit();
            this.objErrorProviderValidoCif.BeginInit();
            this.objErrorProviderValidoNif.BeginInit();
            this.objErrorProviderDniDoble.BeginInit();
            this.objZalvovexPanelCabecera.SuspendLayout();
            this.objZalvovexTextEditor_DniNif.BeginInit();
            this.objZalvovexTextEditorCodigoCliente.BeginInit();
            this.objZalvovexTextEditor_NombreCliente.BeginInit();
            this.SuspendLayout();

            // 
            // objUltraTabPageControlProductos
            // 
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosUbicacion);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosCliente);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelCliente);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexWinGridContactos);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexButtonNuevoContacto);
            this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(-10000, -10000);
            this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
            this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(732, 518);
            // 
            // objZalvovexPanelDatosUbicacion
            // 
            this.objZalvovexPanelDatosUbicacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelDatosUbicacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosUbicacion.Clave = false;
            this.objZalvovexPanelDatosUbicacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditorCodigoPostal);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelMail);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelPoblacion);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelFax);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelTelefono);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelCodigoPostal);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_CodigoPostal);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexButton_BuscarCodigoPostal);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Poblacion);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Mail);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Telefono);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Web);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexTextEditor_Fax);
            this.objZalvovexPanelDatosUbicacion.Controls.Add(this.objZalvovexLabelWeb);
            this.objZalvovexPanelDatosUbicacion.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexPanelDatosUbicacion.Location = new System.Drawing.Point(8, 200);
            this.objZalvovexPanelDatosUbicacion.ModificableDiseño = true;
            this.objZalvovexPanelDatosUbicacion.ModificableHabilitado = true;
            this.objZalvovexPanelDatosUbicacion.ModificableVisible = false;
            this.objZalvovexPanelDatosUbicacion.Name = "objZalvovexPanelDatosUbicacion";
            this.objZalvovexPanelDatosUbicacion.ZalvovexVisible = true;
            this.objZalvovexPanelDatosUbicacion.Size = new System.Drawing.Size(704, 96);
            this.objZalvovexPanelDatosUbicacion.SoloLectura = false;
            this.objZalvovexPanelDatosUbicacion.TabIndex = 2;
            // 
            // objZalvovexTextEditorCodigoPostal
            // 
            this.objZalvovexTextEditorCodigoPostal.AutoSize = false;
            this.objZalvovexTextEditorCodigoPostal.Clave = false;
            this.objZalvovexTextEditorCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPostal.Location = new System.Drawing.Point(88, 10);
            this.objZalvovexTextEditorCodigoPostal.MaxLength = 20;
            this.objZalvovexTextEditorCodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPostal.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPostal.Name = "objZalvovexTextEditorCodigoPostal";
            this.objZalvovexTextEditorCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPostal.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorCodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPostal.TabIndex = 1;
            this.objZalvovexTextEditorCodigoPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_ValueChanged);
            this.objZalvovexTextEditorCodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPostal_Leave);
            // 
            // objZalvovexLabelMail
            // 
            this.objZalvovexLabelMail.Clave = false;
            this.objZalvovexLabelMail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMail.Location = new System.Drawing.Point(240, 64);
            this.objZalvovexLabelMail.ModificableDiseño = true;
            this.objZalvovexLabelMail.ModificableHabilitado = true;
            this.objZalvovexLabelMail.ModificableVisible = true;
            this.objZalvovexLabelMail.Name = "objZalvovexLabelMail";
            this.objZalvovexLabelMail.ZalvovexVisible = true;
            this.objZalvovexLabelMail.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelMail.SoloLectura = false;
            this.objZalvovexLabelMail.TabIndex = 11;
            this.objZalvovexLabelMail.Text = "e-mail";
            // 
            // objZalvovexLabelPoblacion
            // 
            this.objZalvovexLabelPoblacion.Clave = false;
            this.objZalvovexLabelPoblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPoblacion.Location = new System.Drawing.Point(240, 13);
            this.objZalvovexLabelPoblacion.ModificableDiseño = true;
            this.objZalvovexLabelPoblacion.ModificableHabilitado = true;
            this.objZalvovexLabelPoblacion.ModificableVisible = true;
            this.objZalvovexLabelPoblacion.Name = "objZalvovexLabelPoblacion";
            this.objZalvovexLabelPoblacion.ZalvovexVisible = true;
            this.objZalvovexLabelPoblacion.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelPoblacion.SoloLectura = false;
            this.objZalvovexLabelPoblacion.TabIndex = 3;
            this.objZalvovexLabelPoblacion.Text = "Población";
            // 
            // objZalvovexLabelFax
            // 
            this.objZalvovexLabelFax.Clave = false;
            this.objZalvovexLabelFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFax.Location = new System.Drawing.Point(8, 64);
            this.objZalvovexLabelFax.ModificableDiseño = true;
            this.objZalvovexLabelFax.ModificableHabilitado = true;
            this.objZalvovexLabelFax.ModificableVisible = true;
            this.objZalvovexLabelFax.Name = "objZalvovexLabelFax";
            this.objZalvovexLabelFax.ZalvovexVisible = true;
            this.objZalvovexLabelFax.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelFax.SoloLectura = false;
            this.objZalvovexLabelFax.TabIndex = 9;
            this.objZalvovexLabelFax.Text = "Tfn. Fax";
            // 
            // objZalvovexLabelTelefono
            // 
            this.objZalvovexLabelTelefono.Clave = false;
            this.objZalvovexLabelTelefono.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTelefono.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexLabelTelefono.ModificableDiseño = true;
            this.objZalvovexLabelTelefono.ModificableHabilitado = true;
            this.objZalvovexLabelTelefono.ModificableVisible = true;
            this.objZalvovexLabelTelefono.Name = "objZalvovexLabelTelefono";
            this.objZalvovexLabelTelefono.ZalvovexVisible = true;
            this.objZalvovexLabelTelefono.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelTelefono.SoloLectura = false;
            this.objZalvovexLabelTelefono.TabIndex = 5;
            this.objZalvovexLabelTelefono.Text = "Teléfono";
            // 
            // objZalvovexLabelCodigoPostal
            // 
            this.objZalvovexLabelCodigoPostal.Clave = false;
            this.objZalvovexLabelCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoPostal.Location = new System.Drawing.Point(8, 13);
            this.objZalvovexLabelCodigoPostal.ModificableDiseño = true;
            this.objZalvovexLabelCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoPostal.ModificableVisible = true;
            this.objZalvovexLabelCodigoPostal.Name = "objZalvovexLabelCodigoPostal";
            this.objZalvovexLabelCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoPostal.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelCodigoPostal.SoloLectura = false;
            this.objZalvovexLabelCodigoPostal.TabIndex = 0;
            this.objZalvovexLabelCodigoPostal.Text = "Código Postal";
            // 
            // objZalvovexTextEditor_CodigoPostal
            // 
            this.objZalvovexTextEditor_CodigoPostal.Clave = false;
            this.objZalvovexTextEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_CodigoPostal.Location = new System.Drawing.Point(88, 10);
            this.objZalvovexTextEditor_CodigoPostal.MaskInput = "nnnnnnnnnn";
            this.objZalvovexTextEditor_CodigoPostal.MaxValue = 1410065407;
            this.objZalvovexTextEditor_CodigoPostal.MinValue = 0;
            this.objZalvovexTextEditor_CodigoPostal.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoPostal.ModificableVisible = true;
            this.objZalvovexTextEditor_CodigoPostal.Name = "objZalvovexTextEditor_CodigoPostal";
            this.objZalvovexTextEditor_CodigoPostal.Nullable = true;
            this.objZalvovexTextEditor_CodigoPostal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_CodigoPostal.PromptChar = ' ';
            this.objZalvovexTextEditor_CodigoPostal.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoPostal.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexTextEditor_CodigoPostal.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoPostal.TabIndex = 1;
            this.objZalvovexTextEditor_CodigoPostal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexTextEditor_CodigoPostal.Value = null;
            this.objZalvovexTextEditor_CodigoPostal.Visible = false;
            // 
            // objZalvovexButton_BuscarCodigoPostal
            // 
            this.objZalvovexButton_BuscarCodigoPostal.Clave = false;
            this.objZalvovexButton_BuscarCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCodigoPostal.Location = new System.Drawing.Point(200, 10);
            this.objZalvovexButton_BuscarCodigoPostal.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Name = "objZalvovexButton_BuscarCodigoPostal";
            this.objZalvovexButton_BuscarCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarCodigoPostal.SoloLectura = false;
            this.objZalvovexButton_BuscarCodigoPostal.TabIndex = 2;
            this.objZalvovexButton_BuscarCodigoPostal.TabStop = false;
            this.objZalvovexButton_BuscarCodigoPostal.Click += new System.EventHandler(this.objZalvovexButton_BuscarCodigoPostal_Click);
            // 
            // objZalvovexTextEditor_Poblacion
            // 
            this.objZalvovexTextEditor_Poblacion.AutoSize = false;
            this.objZalvovexTextEditor_Poblacion.Clave = false;
            this.objZalvovexTextEditor_Poblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Poblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Poblacion.Location = new System.Drawing.Point(312, 10);
            this.objZalvovexTextEditor_Poblacion.MaxLength = 20;
            this.objZalvovexTextEditor_Poblacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Poblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Poblacion.ModificableVisible = false;
            this.objZalvovexTextEditor_Poblacion.Name = "objZalvovexTextEditor_Poblacion";
            this.objZalvovexTextEditor_Poblacion.ReadOnly = true;
            this.objZalvovexTextEditor_Poblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Poblacion.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Poblacion.SoloLectura = true;
            this.objZalvovexTextEditor_Poblacion.TabIndex = 4;
            this.objZalvovexTextEditor_Poblacion.TabStop = false;
            // 
            // objZalvovexTextEditor_Mail
            // 
            this.objZalvovexTextEditor_Mail.AutoSize = false;
            this.objZalvovexTextEditor_Mail.Clave = false;
            this.objZalvovexTextEditor_Mail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Mail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Mail.Location = new System.Drawing.Point(312, 61);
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
            this.objZalvovexTextEditor_Telefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Telefono.Location = new System.Drawing.Point(88, 37);
            this.objZalvovexTextEditor_Telefono.MaxLength = 15;
            this.objZalvovexTextEditor_Telefono.ModificableDiseño = true;
            this.objZalvovexTextEditor_Telefono.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Telefono.ModificableVisible = false;
            this.objZalvovexTextEditor_Telefono.Name = "objZalvovexTextEditor_Telefono";
            this.objZalvovexTextEditor_Telefono.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Telefono.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Telefono.SoloLectura = false;
            this.objZalvovexTextEditor_Telefono.TabIndex = 6;
            // 
            // objZalvovexTextEditor_Web
            // 
            this.objZalvovexTextEditor_Web.AutoSize = false;
            this.objZalvovexTextEditor_Web.Clave = false;
            this.objZalvovexTextEditor_Web.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Web.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Web.Location = new System.Drawing.Point(312, 37);
            this.objZalvovexTextEditor_Web.MaxLength = 50;
            this.objZalvovexTextEditor_Web.ModificableDiseño = true;
            this.objZalvovexTextEditor_Web.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Web.ModificableVisible = false;
            this.objZalvovexTextEditor_Web.Name = "objZalvovexTextEditor_Web";
            this.objZalvovexTextEditor_Web.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Web.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditor_Web.SoloLectura = false;
            this.objZalvovexTextEditor_Web.TabIndex = 8;
            // 
            // objZalvovexTextEditor_Fax
            // 
            this.objZalvovexTextEditor_Fax.AutoSize = false;
            this.objZalvovexTextEditor_Fax.Clave = false;
            this.objZalvovexTextEditor_Fax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Fax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Fax.Location = new System.Drawing.Point(88, 61);
            this.objZalvovexTextEditor_Fax.MaxLength = 15;
            this.objZalvovexTextEditor_Fax.ModificableDiseño = true;
            this.objZalvovexTextEditor_Fax.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Fax.ModificableVisible = false;
            this.objZalvovexTextEditor_Fax.Name = "objZalvovexTextEditor_Fax";
            this.objZalvovexTextEditor_Fax.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Fax.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexTextEditor_Fax.SoloLectura = false;
            this.objZalvovexTextEditor_Fax.TabIndex = 10;
            // 
            // objZalvovexLabelWeb
            // 
            this.objZalvovexLabelWeb.Clave = false;
            this.objZalvovexLabelWeb.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelWeb.Location = new System.Drawing.Point(240, 40);
            this.objZalvovexLabelWeb.ModificableDiseño = true;
            this.objZalvovexLabelWeb.ModificableHabilitado = true;
            this.objZalvovexLabelWeb.ModificableVisible = true;
            this.objZalvovexLabelWeb.Name = "objZalvovexLabelWeb";
            this.objZalvovexLabelWeb.ZalvovexVisible = true;
            this.objZalvovexLabelWeb.Size = new System.Drawing.Size(64, 14);
            this.objZalvovexLabelWeb.SoloLectura = false;
            this.objZalvovexLabelWeb.TabIndex = 7;
            this.objZalvovexLabelWeb.Text = "Pág. WWW";
            // 
            // objZalvovexPanelDatosCliente
            // 
            this.objZalvovexPanelDatosCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelDatosCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelDatosCliente.Clave = false;
            this.objZalvovexPanelDatosCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelDomicilio);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelApellido2);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelApellido1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Apellido1);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Empresa);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Domicilio);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Nombre);
            this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Apellido2);
            this.objZalvovexPanelDatosCliente.Location = new System.Drawing.Point(8, 56);
            this.objZalvovexPanelDatosCliente.ModificableDiseño = true;
            this.objZalvovexPanelDatosCliente.ModificableHabilitado = true;
            this.objZalvovexPanelDatosCliente.ModificableVisible = false;
            this.objZalvovexPanelDatosCliente.Name = "objZalvovexPanelDatosCliente";
            this.objZalvovexPanelDatosCliente.ZalvovexVisible = true;
            this.objZalvovexPanelDatosCliente.Size = new System.Drawing.Size(704, 136);
            this.objZalvovexPanelDatosCliente.SoloLectura = false;
            this.objZalvovexPanelDatosCliente.TabIndex = 1;
            // 
            // objZalvovexLabelDomicilio
            // 
            this.objZalvovexLabelDomicilio.Clave = false;
            this.objZalvovexLabelDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilio.Location = new System.Drawing.Point(8, 87);
            this.objZalvovexLabelDomicilio.ModificableDiseño = true;
            this.objZalvovexLabelDomicilio.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilio.ModificableVisible = true;
            this.objZalvovexLabelDomicilio.Name = "objZalvovexLabelDomicilio";
            this.objZalvovexLabelDomicilio.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilio.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelDomicilio.SoloLectura = false;
            this.objZalvovexLabelDomicilio.TabIndex = 8;
            this.objZalvovexLabelDomicilio.Text = "Domicilio";
            // 
            // objZalvovexLabelApellido2
            // 
            this.objZalvovexLabelApellido2.Clave = false;
            this.objZalvovexLabelApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido2.Location = new System.Drawing.Point(400, 5);
            this.objZalvovexLabelApellido2.ModificableDiseño = true;
            this.objZalvovexLabelApellido2.ModificableHabilitado = true;
            this.objZalvovexLabelApellido2.ModificableVisible = true;
            this.objZalvovexLabelApellido2.Name = "objZalvovexLabelApellido2";
            this.objZalvovexLabelApellido2.ZalvovexVisible = true;
            this.objZalvovexLabelApellido2.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelApellido2.SoloLectura = false;
            this.objZalvovexLabelApellido2.TabIndex = 4;
            this.objZalvovexLabelApellido2.Text = "2º Apellido";
            // 
            // objZalvovexLabelApellido1
            // 
            this.objZalvovexLabelApellido1.Clave = false;
            this.objZalvovexLabelApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido1.Location = new System.Drawing.Point(240, 5);
            this.objZalvovexLabelApellido1.ModificableDiseño = true;
            this.objZalvovexLabelApellido1.ModificableHabilitado = true;
            this.objZalvovexLabelApellido1.ModificableVisible = true;
            this.objZalvovexLabelApellido1.Name = "objZalvovexLabelApellido1";
            this.objZalvovexLabelApellido1.ZalvovexVisible = true;
            this.objZalvovexLabelApellido1.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelApellido1.SoloLectura = false;
            this.objZalvovexLabelApellido1.TabIndex = 2;
            this.objZalvovexLabelApellido1.Text = "1º Apellido";
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 48);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 6;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(8, 5);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(76, 14);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 0;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexTextEditor_Apellido1
            // 
            this.objZalvovexTextEditor_Apellido1.AutoSize = false;
            this.objZalvovexTextEditor_Apellido1.Clave = false;
            this.objZalvovexTextEditor_Apellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Apellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Apellido1.Location = new System.Drawing.Point(240, 21);
            this.objZalvovexTextEditor_Apellido1.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido1.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido1.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido1.Name = "objZalvovexTextEditor_Apellido1";
            this.objZalvovexTextEditor_Apellido1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido1.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido1.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido1.TabIndex = 3;
            // 
            // objZalvovexTextEditor_Empresa
            // 
            this.objZalvovexTextEditor_Empresa.AutoSize = false;
            this.objZalvovexTextEditor_Empresa.Clave = false;
            this.objZalvovexTextEditor_Empresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Empresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Empresa.Location = new System.Drawing.Point(8, 63);
            this.objZalvovexTextEditor_Empresa.MaxLength = 50;
            this.objZalvovexTextEditor_Empresa.ModificableDiseño = true;
            this.objZalvovexTextEditor_Empresa.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Empresa.ModificableVisible = false;
            this.objZalvovexTextEditor_Empresa.Name = "objZalvovexTextEditor_Empresa";
            this.objZalvovexTextEditor_Empresa.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Empresa.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditor_Empresa.SoloLectura = false;
            this.objZalvovexTextEditor_Empresa.TabIndex = 7;
            // 
            // objZalvovexTextEditor_Domicilio
            // 
            this.objZalvovexTextEditor_Domicilio.AutoSize = false;
            this.objZalvovexTextEditor_Domicilio.Clave = false;
            this.objZalvovexTextEditor_Domicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Domicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Domicilio.Location = new System.Drawing.Point(8, 103);
            this.objZalvovexTextEditor_Domicilio.MaxLength = 40;
            this.objZalvovexTextEditor_Domicilio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Domicilio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Domicilio.ModificableVisible = false;
            this.objZalvovexTextEditor_Domicilio.Name = "objZalvovexTextEditor_Domicilio";
            this.objZalvovexTextEditor_Domicilio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Domicilio.Size = new System.Drawing.Size(496, 20);
            this.objZalvovexTextEditor_Domicilio.SoloLectura = false;
            this.objZalvovexTextEditor_Domicilio.TabIndex = 9;
            // 
            // objZalvovexTextEditor_Nombre
            // 
            this.objZalvovexTextEditor_Nombre.AutoSize = false;
            this.objZalvovexTextEditor_Nombre.Clave = false;
            this.objZalvovexTextEditor_Nombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Nombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Nombre.Location = new System.Drawing.Point(8, 21);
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
            this.objZalvovexTextEditor_Apellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Apellido2.Location = new System.Drawing.Point(400, 21);
            this.objZalvovexTextEditor_Apellido2.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido2.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido2.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido2.Name = "objZalvovexTextEditor_Apellido2";
            this.objZalvovexTextEditor_Apellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido2.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido2.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido2.TabIndex = 5;
            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
