using System;
using System.Drawing;
using System.Windows.Forms;


using GarlaVan;
using WelriTor;
using Zalvovex.TiposDatos;
using Zalvovex.WinForms.Util;

using System.IO.Compression;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;





namespace VelvoRia.WinForms.Terceros
{
	public partial class ClientesTercerosBoundForm : FormKey, IScreenId
	{


		#region " Definición de la Forma "

		/// <summary>
		/// Designer setup for the form. Every control is created and then held by SuspendLayout or
		/// BeginInit before any property is set, so none lays out while half configured. The method
		/// stops partway through objZalvovexNumericEditor_CodigoPostal and carries on in
		/// InitializeComponentPart2 to Part5, whose order must stay as is.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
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
			this.objZalvovexTextEditor_CodigoPostal = new WelriTor.ZalvovexTextEditor();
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
			this.objZalvovexGroupBoxCliente = new WelriTor.ZalvovexGroupBox();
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
			this.objZalvovexTextEditor_Dni = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexWinGridContactos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoContacto = new WelriTor.ZalvovexButton();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButton_GenerarCuentas = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelCuentas = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditor_ProvinciaRetencion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_Inicio = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexButton_BuscarProvincia = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelRetencionIrpf = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelRetencionGarantia = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditor_RetIrpf = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexLabeIvaAplicar = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditor_RetGarantia = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_BuscarRetencion = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_CodigoRetencion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_BuscarTipoIva = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_TipoIva = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexComboEditor_TipoIvaAplicar = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexTextEditor_DescripcionProvincia = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DescripcionRetencion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DescripcionIva = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoRetencion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTipoIva = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonNuevaCuenta = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridCuentas = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButtonNuevaDomiciliacion = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridDomiciliacionBancaria = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridPagos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoPago = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonNuevoDatoFinanciero = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridFinancieros = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelFinanciero = new WelriTor.ZalvovexPanel();
			this.objZalvovexButton_BuscarFormaPago = new WelriTor.ZalvovexButton();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditor_FormaPago = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionPago = new WelriTor.ZalvovexTextEditor();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexPanelVarios = new WelriTor.ZalvovexPanel();
			this.objZalvovexCheckEditorFactura = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorSeguroVenta = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorAceptacionEfecto = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorRecargo = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorIva = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexPanelGestion = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditor_TipoDto = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditor_Riesgo = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditor_CodZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_BuscarZona = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelCodigoZona = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_BuscarMoneda = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_CodMoneda = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescZona = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescMoneda = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelRiesgo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTipoDto = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCodigoMoneda = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonNuevaDelegacion = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridDelegaciones = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoRepresentante = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridRepresentantes = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButtonNuevoPrecioOferta = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridPreciosOferta = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevaTarifa = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridTarifas = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButtonDefinirPrecios = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonNuevaDireccionEntrega = new WelriTor.ZalvovexButton();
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
			this.objZalvovexTextEditor_PostalApoderado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDomicilioApoderado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPoblacionApoderado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPostalApoderado = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelApellidpApoderado2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelApellidpApoderado1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelNombreApoderado = new WelriTor.ZalvovexLabel();
			this.objZalvovexButton_BuscarPostalApoderado = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_PoblacionApoderado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DomicilioApoderado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_NombreApoderado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_ApellidoApoderado = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_ApellidoApoderado2 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexNumericEditor_PostalApoderado = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
			this.objZalvovexNumericEditorCodigoCliente = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexLabelCodigoCliente = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditor_NombreCliente = new WelriTor.ZalvovexTextEditor();
			this.objLabel_Posicion = new System.Windows.Forms.Label();
			this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexButtonRefrescarCliente = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmarCliente = new WelriTor.ZalvovexButton();
			this.zalvovexButton1 = new WelriTor.ZalvovexButton();
			this.zalvovexButton2 = new WelriTor.ZalvovexButton();
			this.zalvovexWinGrid1 = new WelriTor.ZalvovexWinGrid();
			this.zalvovexPanel3 = new WelriTor.ZalvovexPanel();
			this.zalvovexButton3 = new WelriTor.ZalvovexButton();
			this.zalvovexTextEditor1 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.zalvovexTextEditor2 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexButton4 = new WelriTor.ZalvovexButton();
			this.zalvovexTextEditor3 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.zalvovexTextEditor4 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexButton5 = new WelriTor.ZalvovexButton();
			this.zalvovexButton6 = new WelriTor.ZalvovexButton();
			this.zalvovexWinGrid2 = new WelriTor.ZalvovexWinGrid();
			this.zalvovexPanel4 = new WelriTor.ZalvovexPanel();
			this.zalvovexButton7 = new WelriTor.ZalvovexButton();
			this.zalvovexTextEditor5 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
			this.zalvovexTextEditor6 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexButton8 = new WelriTor.ZalvovexButton();
			this.zalvovexTextEditor7 = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.zalvovexTextEditor8 = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
			this.errorProviderClientes = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderCuentas = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderDatosFin = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderDomicili = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderGestion = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderTarifas = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderDirecEntrega = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderApod = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexUltraPictureBoxImagenPreliminar = new WelriTor.ZalvovexUltraPictureBox();
			this.objUltraTabPageControlProductos.SuspendLayout();
			this.objZalvovexPanelDatosUbicacion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Mail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Telefono)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Web)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Fax)).BeginInit();
			this.objZalvovexPanelDatosCliente.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoPostal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objshmTextEditorPais)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Poblacion)).BeginInit();
			this.objZalvovexGroupBoxEmpresa.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Empresa)).BeginInit();
			this.objZalvovexGroupBoxCliente.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Nombre)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Apellido1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Domicilio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_CodigoPostal)).BeginInit();
			this.objZalvovexPanelCliente.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIdentificador)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Dni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridContactos)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.objZalvovexPanelCuentas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetIrpf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetGarantia)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPagos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).BeginInit();
			this.objZalvovexPanelFinanciero.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).BeginInit();
			this.ultraTabPageControl6.SuspendLayout();
			this.objZalvovexPanelVarios.SuspendLayout();
			this.objZalvovexPanelGestion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoDto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_Riesgo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescZona)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescMoneda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDelegaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRepresentantes)).BeginInit();
			this.ultraTabPageControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPreciosOferta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTarifas)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDireccionEntrega)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Cargo)).BeginInit();
			this.objZalvovexPanelNotario.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Notario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Escritura)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaPoder)).BeginInit();
			this.objZalvovexPanelDatosApoderado.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PostalApoderado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_PoblacionApoderado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DomicilioApoderado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreApoderado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ApellidoApoderado2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_PostalApoderado)).BeginInit();
			this.zalvovexPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_NombreCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).BeginInit();
			this.objZalvovexTabControlProductos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid1)).BeginInit();
			this.zalvovexPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid2)).BeginInit();
			this.zalvovexPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderClientes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderCuentas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDomicili)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderGestion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderTarifas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDirecEntrega)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderApod)).BeginInit();
			this.SuspendLayout();
			// 
			// objUltraTabPageControlProductos
			// 
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosUbicacion);
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelDatosCliente);
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexPanelCliente);
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexWinGridContactos);
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexButtonNuevoContacto);
			this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(1, 23);
			this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
			this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(847, 546);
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
			this.objZalvovexPanelDatosUbicacion.Size = new System.Drawing.Size(835, 61);
			this.objZalvovexPanelDatosUbicacion.SoloLectura = false;
			this.objZalvovexPanelDatosUbicacion.TabIndex = 3;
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
			this.objZalvovexLabelMail.TabIndex = 20;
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
			this.objZalvovexLabelFax.TabIndex = 20;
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
			this.objZalvovexLabelTelefono.TabIndex = 20;
			this.objZalvovexLabelTelefono.Text = "Teléfono";
			// 
			// objZalvovexTextEditor_Mail
			// 
			this.objZalvovexTextEditor_Mail.AutoSize = false;
			this.objZalvovexTextEditor_Mail.Clave = false;
			this.objZalvovexTextEditor_Mail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Mail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Mail.Location = new System.Drawing.Point(354, 32);
			this.objZalvovexTextEditor_Mail.MaxLength = 50;
			this.objZalvovexTextEditor_Mail.ModificableDiseño = true;
			this.objZalvovexTextEditor_Mail.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Mail.ModificableVisible = false;
			this.objZalvovexTextEditor_Mail.Name = "objZalvovexTextEditor_Mail";
			this.objZalvovexTextEditor_Mail.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Mail.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditor_Mail.SoloLectura = false;
			this.objZalvovexTextEditor_Mail.TabIndex = 11;
			// 
			// objZalvovexTextEditor_Telefono
			// 
			this.objZalvovexTextEditor_Telefono.AutoSize = false;
			this.objZalvovexTextEditor_Telefono.Clave = false;
			this.objZalvovexTextEditor_Telefono.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Telefono.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Telefono.Location = new System.Drawing.Point(95, 8);
			this.objZalvovexTextEditor_Telefono.MaxLength = 15;
			this.objZalvovexTextEditor_Telefono.ModificableDiseño = true;
			this.objZalvovexTextEditor_Telefono.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Telefono.ModificableVisible = false;
			this.objZalvovexTextEditor_Telefono.Name = "objZalvovexTextEditor_Telefono";
			this.objZalvovexTextEditor_Telefono.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Telefono.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditor_Telefono.SoloLectura = false;
			this.objZalvovexTextEditor_Telefono.TabIndex = 8;
			// 
			// objZalvovexTextEditor_Web
			// 
			this.objZalvovexTextEditor_Web.AutoSize = false;
			this.objZalvovexTextEditor_Web.Clave = false;
			this.objZalvovexTextEditor_Web.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Web.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Web.Location = new System.Drawing.Point(354, 8);
			this.objZalvovexTextEditor_Web.MaxLength = 50;
			this.objZalvovexTextEditor_Web.ModificableDiseño = true;
			this.objZalvovexTextEditor_Web.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Web.ModificableVisible = false;
			this.objZalvovexTextEditor_Web.Name = "objZalvovexTextEditor_Web";
			this.objZalvovexTextEditor_Web.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Web.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditor_Web.SoloLectura = false;
			this.objZalvovexTextEditor_Web.TabIndex = 9;
			// 
			// objZalvovexTextEditor_Fax
			// 
			this.objZalvovexTextEditor_Fax.AutoSize = false;
			this.objZalvovexTextEditor_Fax.Clave = false;
			this.objZalvovexTextEditor_Fax.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Fax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Fax.Location = new System.Drawing.Point(95, 32);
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
			this.objZalvovexLabelWeb.Location = new System.Drawing.Point(288, 11);
			this.objZalvovexLabelWeb.ModificableDiseño = true;
			this.objZalvovexLabelWeb.ModificableHabilitado = true;
			this.objZalvovexLabelWeb.ModificableVisible = true;
			this.objZalvovexLabelWeb.Name = "objZalvovexLabelWeb";
			this.objZalvovexLabelWeb.ZalvovexVisible = true;
			this.objZalvovexLabelWeb.Size = new System.Drawing.Size(64, 14);
			this.objZalvovexLabelWeb.SoloLectura = false;
			this.objZalvovexLabelWeb.TabIndex = 20;
			this.objZalvovexLabelWeb.Text = "Sitio Web";
			// 
			// objZalvovexPanelDatosCliente
			// 
			this.objZalvovexPanelDatosCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexPanelDatosCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelDatosCliente.Clave = false;
			this.objZalvovexPanelDatosCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_CodigoPostal);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditorProvincia);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelProvincia);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objshmTextEditorPais);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelPais);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelCodigoPostal);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexButton_BuscarCodigoPostal);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Poblacion);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxEmpresa);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexGroupBoxCliente);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexLabelDomicilio);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexTextEditor_Domicilio);
			this.objZalvovexPanelDatosCliente.Controls.Add(this.objZalvovexNumericEditor_CodigoPostal);
			this.objZalvovexPanelDatosCliente.Location = new System.Drawing.Point(9, 52);
			this.objZalvovexPanelDatosCliente.ModificableDiseño = true;
			this.objZalvovexPanelDatosCliente.ModificableHabilitado = true;
			this.objZalvovexPanelDatosCliente.ModificableVisible = false;
			this.objZalvovexPanelDatosCliente.Name = "objZalvovexPanelDatosCliente";
			this.objZalvovexPanelDatosCliente.ZalvovexVisible = true;
			this.objZalvovexPanelDatosCliente.Size = new System.Drawing.Size(835, 176);
			this.objZalvovexPanelDatosCliente.SoloLectura = false;
			this.objZalvovexPanelDatosCliente.TabIndex = 1;
			// 
			// objZalvovexTextEditor_CodigoPostal
			// 
			this.objZalvovexTextEditor_CodigoPostal.Clave = false;
			this.objZalvovexTextEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_CodigoPostal.Location = new System.Drawing.Point(94, 146);
			this.objZalvovexTextEditor_CodigoPostal.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodigoPostal.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodigoPostal.ModificableVisible = true;
			this.objZalvovexTextEditor_CodigoPostal.Name = "objZalvovexTextEditor_CodigoPostal";
			this.objZalvovexTextEditor_CodigoPostal.Nullable = false;
			this.objZalvovexTextEditor_CodigoPostal.NullText = "0";
			this.objZalvovexTextEditor_CodigoPostal.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodigoPostal.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexTextEditor_CodigoPostal.SoloLectura = false;
			this.objZalvovexTextEditor_CodigoPostal.TabIndex = 6;
			this.objZalvovexTextEditor_CodigoPostal.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoPostal_ValueChanged);
			this.objZalvovexTextEditor_CodigoPostal.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoPostal_Leave);
			// 
			// objZalvovexTextEditorProvincia
			// 
			this.objZalvovexTextEditorProvincia.AutoSize = false;
			this.objZalvovexTextEditorProvincia.Clave = false;
			this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(436, 146);
			this.objZalvovexTextEditorProvincia.MaxLength = 30;
			this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
			this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
			this.objZalvovexTextEditorProvincia.ModificableVisible = false;
			this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
			this.objZalvovexTextEditorProvincia.ReadOnly = true;
			this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
			this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(102, 20);
			this.objZalvovexTextEditorProvincia.SoloLectura = true;
			this.objZalvovexTextEditorProvincia.TabIndex = 20;
			this.objZalvovexTextEditorProvincia.TabStop = false;
			// 
			// objZalvovexLabelProvincia
			// 
			this.objZalvovexLabelProvincia.Clave = false;
			this.objZalvovexLabelProvincia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProvincia.Location = new System.Drawing.Point(382, 149);
			this.objZalvovexLabelProvincia.ModificableDiseño = true;
			this.objZalvovexLabelProvincia.ModificableHabilitado = true;
			this.objZalvovexLabelProvincia.ModificableVisible = true;
			this.objZalvovexLabelProvincia.Name = "objZalvovexLabelProvincia";
			this.objZalvovexLabelProvincia.ZalvovexVisible = true;
			this.objZalvovexLabelProvincia.Size = new System.Drawing.Size(64, 14);
			this.objZalvovexLabelProvincia.SoloLectura = false;
			this.objZalvovexLabelProvincia.TabIndex = 50;
			this.objZalvovexLabelProvincia.Text = "Provincia";
			// 
			// objshmTextEditorPais
			// 
			this.objshmTextEditorPais.AutoSize = false;
			this.objshmTextEditorPais.Clave = false;
			this.objshmTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objshmTextEditorPais.Location = new System.Drawing.Point(580, 146);
			this.objshmTextEditorPais.MaxLength = 30;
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
			this.objZalvovexButton_BuscarCodigoPostal.Location = new System.Drawing.Point(202, 146);
			this.objZalvovexButton_BuscarCodigoPostal.ModificableDiseño = true;
			this.objZalvovexButton_BuscarCodigoPostal.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarCodigoPostal.ModificableVisible = true;
			this.objZalvovexButton_BuscarCodigoPostal.Name = "objZalvovexButton_BuscarCodigoPostal";
			this.objZalvovexButton_BuscarCodigoPostal.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarCodigoPostal.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarCodigoPostal.SoloLectura = false;
			this.objZalvovexButton_BuscarCodigoPostal.TabIndex = 7;
			this.objZalvovexButton_BuscarCodigoPostal.TabStop = false;
			this.objZalvovexButton_BuscarCodigoPostal.Click += new System.EventHandler(this.objZalvovexButton_BuscarCodigoPostal_Click);
			// 
			// objZalvovexTextEditor_Poblacion
			// 
			this.objZalvovexTextEditor_Poblacion.AutoSize = false;
			this.objZalvovexTextEditor_Poblacion.Clave = false;
			this.objZalvovexTextEditor_Poblacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Poblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Poblacion.Location = new System.Drawing.Point(230, 146);
			this.objZalvovexTextEditor_Poblacion.MaxLength = 30;
			this.objZalvovexTextEditor_Poblacion.ModificableDiseño = true;
			this.objZalvovexTextEditor_Poblacion.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Poblacion.ModificableVisible = false;
			this.objZalvovexTextEditor_Poblacion.Name = "objZalvovexTextEditor_Poblacion";
			this.objZalvovexTextEditor_Poblacion.ReadOnly = true;
			this.objZalvovexTextEditor_Poblacion.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Poblacion.Size = new System.Drawing.Size(145, 20);
			this.objZalvovexTextEditor_Poblacion.SoloLectura = true;
			this.objZalvovexTextEditor_Poblacion.TabIndex = 20;
			this.objZalvovexTextEditor_Poblacion.TabStop = false;
			// 
			// objZalvovexGroupBoxEmpresa
			// 
			this.objZalvovexGroupBoxEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(817, 50);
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
			this.objZalvovexTextEditor_Empresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Empresa.Location = new System.Drawing.Point(64, 18);
			this.objZalvovexTextEditor_Empresa.MaxLength = 50;
			this.objZalvovexTextEditor_Empresa.ModificableDiseño = true;
			this.objZalvovexTextEditor_Empresa.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Empresa.ModificableVisible = false;
			this.objZalvovexTextEditor_Empresa.Name = "objZalvovexTextEditor_Empresa";
			this.objZalvovexTextEditor_Empresa.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Empresa.Size = new System.Drawing.Size(328, 20);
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
			// objZalvovexGroupBoxCliente
			// 
			this.objZalvovexGroupBoxCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxCliente.Clave = false;
			this.objZalvovexGroupBoxCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexTextEditor_Nombre);
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexTextEditor_Apellido2);
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexLabelApellido2);
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexTextEditor_Apellido1);
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexLabelApellido1);
			this.objZalvovexGroupBoxCliente.Controls.Add(this.objZalvovexLabelNombre);
			this.objZalvovexGroupBoxCliente.Location = new System.Drawing.Point(8, 7);
			this.objZalvovexGroupBoxCliente.ModificableDiseño = true;
			this.objZalvovexGroupBoxCliente.ModificableHabilitado = true;
			this.objZalvovexGroupBoxCliente.ModificableVisible = true;
			this.objZalvovexGroupBoxCliente.Name = "objZalvovexGroupBoxCliente";
			this.objZalvovexGroupBoxCliente.ZalvovexVisible = true;
			this.objZalvovexGroupBoxCliente.Size = new System.Drawing.Size(817, 50);
			this.objZalvovexGroupBoxCliente.SoloLectura = false;
			this.objZalvovexGroupBoxCliente.TabIndex = 0;
			this.objZalvovexGroupBoxCliente.TabStop = false;
			this.objZalvovexGroupBoxCliente.Text = "Cliente";
			// 
			// objZalvovexTextEditor_Nombre
			// 
			this.objZalvovexTextEditor_Nombre.AutoSize = false;
			this.objZalvovexTextEditor_Nombre.Clave = false;
			this.objZalvovexTextEditor_Nombre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Nombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
			this.objZalvovexTextEditor_Apellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
			this.objZalvovexTextEditor_Apellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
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
			this.objZalvovexTextEditor_Domicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Domicilio.Location = new System.Drawing.Point(94, 119);
			this.objZalvovexTextEditor_Domicilio.MaxLength = 40;
			this.objZalvovexTextEditor_Domicilio.ModificableDiseño = true;
			this.objZalvovexTextEditor_Domicilio.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Domicilio.ModificableVisible = false;
			this.objZalvovexTextEditor_Domicilio.Name = "objZalvovexTextEditor_Domicilio";
			this.objZalvovexTextEditor_Domicilio.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Domicilio.Size = new System.Drawing.Size(444, 20);
			this.objZalvovexTextEditor_Domicilio.SoloLectura = false;
			this.objZalvovexTextEditor_Domicilio.TabIndex = 5;
			// 
			// objZalvovexNumericEditor_CodigoPostal
			// 
			this.objZalvovexNumericEditor_CodigoPostal.Clave = false;
			this.objZalvovexNumericEditor_CodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_CodigoPostal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditor_CodigoPostal.Location = new System.Drawing.Point(94, 146);
			this.objZalvovexNumericEditor_CodigoPostal.MinValue = 0;
			this.objZalvovexNumericEditor_CodigoPostal.ModificableDiseño = true;
			this.objZalvovexNumericEditor_CodigoPostal.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_CodigoPostal.ModificableVisible = true;
			this.objZalvovexNumericEditor_CodigoPostal.Name = "objZalvovexNumericEditor_CodigoPostal";
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();


		}
		#endregion
	}
}
