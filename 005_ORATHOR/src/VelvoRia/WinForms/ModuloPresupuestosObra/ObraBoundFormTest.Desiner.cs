using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Zalvovex.WinForms.Util;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using GarlaVan;
using WelriTor;
using VelvoRia.WinForms;

namespace VelvoRia.WinForms.ModuloPresupuestosObra
{
	public partial class ObraBoundFormTest : Zalvovex.WinForms.Util.FormKey, IScreenId
	{

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel30 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarEmp = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorDesEmp = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel23 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorRech = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel22 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorFin = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel21 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorPres = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel20 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorAdj = new WelriTor.ZalvovexDateTimeEditor();
			this.zalvovexLabel19 = new WelriTor.ZalvovexLabel();
			this.objZalvovexDateTimeEditorAlta = new WelriTor.ZalvovexDateTimeEditor();
			this.objZalvovexTextEditorNroContrato = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel18 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorTecnico = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorAdmi = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorAyud = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorJefe = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDesPob = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorProv = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorMail = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorTel = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorFax = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorPais = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
			this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDirec = new WelriTor.ZalvovexTextEditor();
			this.zalvovexButtonBuscarCodPoss = new WelriTor.ZalvovexButton();
			this.objZalvovexNumericEditorCodPos = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorDesCodPos = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridNiveles = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoNivel = new WelriTor.ZalvovexButton();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.zalvovexPanel5 = new WelriTor.ZalvovexPanel();
			this.zalvovexLabel29 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorImputacion = new WelriTor.ZalvovexComboEditor();
			this.zalvovexLabel28 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorEntrega = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexButtonFPagoRet = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorFPagoRet = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel27 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDesFPagoRet = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel26 = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboEditorTipoIva = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexButtonBuscarFPago = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorFPago = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel25 = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDesFPago = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel24 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarCliente = new WelriTor.ZalvovexButton();
			this.objZalvovexNumericEditorCodCli = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorNomCli = new WelriTor.ZalvovexTextEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButtonNuevoPresupuesto = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridPresupuestos = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButtonArchivo = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridArchivos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonDoc = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridDocumentos = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexButton_GenerarCuentas = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelCuentas = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditor_ProvinciaRetencion = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditor_Inicio = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexButton_BuscarProvincia = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelRetencionIrpf = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelRetencionGarantia = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabeIvaAplicar = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditor_RetGarantia = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel17 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditor_RetIrpf = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexButton_BuscarRetencion = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_CodigoRetencion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButton_BuscarTipoIva = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_TipoIva = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DescripcionProvincia = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DescripcionRetencion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditor_DescripcionIva = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoRetencion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelTipoIva = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonNuevaCuenta = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridCuentas = new WelriTor.ZalvovexWinGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexWinGridPagos = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevoPago = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonNuevoDatoFinanciero = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridFinancieros = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexPanelFinanciero = new WelriTor.ZalvovexPanel();
			this.objZalvovexButton_BuscarFormaPago = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditor_FormaPago = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelFormaPago = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescripcionPago = new WelriTor.ZalvovexTextEditor();
			this.objLabel_Posicion = new System.Windows.Forms.Label();
			this.errorProviderDatos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexTabControlProductos = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.errorProviderNiveles = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderDatosFin = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderPresupuestos = new System.Windows.Forms.ErrorProvider(this.components);
			this.errorProviderDocumentos = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
			this.zalvovexPanel2 = new WelriTor.ZalvovexPanel();
			this.objZalvovexButtonDB = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
			this.objZalvovexTextEditorCodObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescDB = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCodigoCliente = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDesObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDniNif = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmarObra = new WelriTor.ZalvovexButton();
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
			this.ultraTabPageControl4.SuspendLayout();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesEmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorRech)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorPres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorAdj)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorAlta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroContrato)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTecnico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAdmi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAyud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorJefe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesPob)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDirec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodPos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesCodPos)).BeginInit();
			this.objUltraTabPageControlProductos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNiveles)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			this.zalvovexPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorImputacion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEntrega)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPagoRet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesFPagoRet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesFPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodCli)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNomCli)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPresupuestos)).BeginInit();
			this.ultraTabPageControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.objZalvovexPanelCuentas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetGarantia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetIrpf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPagos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).BeginInit();
			this.objZalvovexPanelFinanciero.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDatos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).BeginInit();
			this.objZalvovexTabControlProductos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderNiveles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPresupuestos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDocumentos)).BeginInit();
			this.zalvovexPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).BeginInit();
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
			this.SuspendLayout();
			//
			// ultraTabPageControl4
			//
			this.ultraTabPageControl4.Controls.Add(this.zalvovexPanel1);
			this.ultraTabPageControl4.Controls.Add(this.label1);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(804, 526);
			//
			// zalvovexPanel1
			//
			this.zalvovexPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodEmp);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel30);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBuscarEmp);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDesEmp);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel23);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorRech);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel22);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorFin);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel21);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorPres);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel20);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorAdj);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel19);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexDateTimeEditorAlta);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNroContrato);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel18);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel16);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorTecnico);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel15);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorAdmi);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel12);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorAyud);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel10);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorJefe);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDesPob);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel9);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel5);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel6);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel7);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorProv);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorMail);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorTel);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel8);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorFax);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorPais);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel11);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel13);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDirec);
			this.zalvovexPanel1.Controls.Add(this.zalvovexButtonBuscarCodPoss);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodPos);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDesCodPos);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel14);
			this.zalvovexPanel1.Location = new System.Drawing.Point(9, 14);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = true;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(787, 365);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 23;
			//
			// objZalvovexTextEditorCodEmp
			//
			this.objZalvovexTextEditorCodEmp.Clave = false;
			this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(101, 10);
			this.objZalvovexTextEditorCodEmp.MaxLength = 20;
			this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
			this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
			this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
			this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(58, 21);
			this.objZalvovexTextEditorCodEmp.SoloLectura = false;
			this.objZalvovexTextEditorCodEmp.TabIndex = 51;
			//
			// zalvovexLabel30
			//
			this.zalvovexLabel30.Clave = false;
			this.zalvovexLabel30.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel30.Location = new System.Drawing.Point(22, 13);
			this.zalvovexLabel30.ModificableDiseño = true;
			this.zalvovexLabel30.ModificableHabilitado = true;
			this.zalvovexLabel30.ModificableVisible = true;
			this.zalvovexLabel30.Name = "zalvovexLabel30";
			this.zalvovexLabel30.ZalvovexVisible = true;
			this.zalvovexLabel30.Size = new System.Drawing.Size(76, 14);
			this.zalvovexLabel30.SoloLectura = false;
			this.zalvovexLabel30.TabIndex = 48;
			this.zalvovexLabel30.Text = "Empresa";
			//
			// objZalvovexButtonBuscarEmp
			//
			this.objZalvovexButtonBuscarEmp.Clave = false;
			this.objZalvovexButtonBuscarEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarEmp.Location = new System.Drawing.Point(165, 10);
			this.objZalvovexButtonBuscarEmp.ModificableDiseño = true;
			this.objZalvovexButtonBuscarEmp.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarEmp.ModificableVisible = true;
			this.objZalvovexButtonBuscarEmp.Name = "objZalvovexButtonBuscarEmp";
			this.objZalvovexButtonBuscarEmp.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarEmp.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBuscarEmp.SoloLectura = false;
			this.objZalvovexButtonBuscarEmp.TabIndex = 49;
			this.objZalvovexButtonBuscarEmp.TabStop = false;
			this.objZalvovexButtonBuscarEmp.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmp_Click);
			//
			// objZalvovexTextEditorDesEmp
			//
			this.objZalvovexTextEditorDesEmp.AutoSize = false;
			this.objZalvovexTextEditorDesEmp.Clave = false;
			this.objZalvovexTextEditorDesEmp.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesEmp.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesEmp.Location = new System.Drawing.Point(198, 10);
			this.objZalvovexTextEditorDesEmp.MaxLength = 30;
			this.objZalvovexTextEditorDesEmp.ModificableDiseño = true;
			this.objZalvovexTextEditorDesEmp.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesEmp.ModificableVisible = false;
			this.objZalvovexTextEditorDesEmp.Name = "objZalvovexTextEditorDesEmp";
			this.objZalvovexTextEditorDesEmp.ReadOnly = true;
			this.objZalvovexTextEditorDesEmp.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesEmp.Size = new System.Drawing.Size(227, 20);
			this.objZalvovexTextEditorDesEmp.SoloLectura = true;
			this.objZalvovexTextEditorDesEmp.TabIndex = 50;
			this.objZalvovexTextEditorDesEmp.TabStop = false;
			//
			// zalvovexLabel23
			//
			this.zalvovexLabel23.Clave = false;
			this.zalvovexLabel23.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel23.Location = new System.Drawing.Point(514, 274);
			this.zalvovexLabel23.ModificableDiseño = true;
			this.zalvovexLabel23.ModificableHabilitado = true;
			this.zalvovexLabel23.ModificableVisible = true;
			this.zalvovexLabel23.Name = "zalvovexLabel23";
			this.zalvovexLabel23.ZalvovexVisible = true;
			this.zalvovexLabel23.Size = new System.Drawing.Size(96, 18);
			this.zalvovexLabel23.SoloLectura = false;
			this.zalvovexLabel23.TabIndex = 47;
			this.zalvovexLabel23.Text = "Fecha Rechazo";
			//
			// objZalvovexDateTimeEditorRech
			//
			this.objZalvovexDateTimeEditorRech.Clave = false;
			this.objZalvovexDateTimeEditorRech.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorRech.Location = new System.Drawing.Point(616, 273);
			this.objZalvovexDateTimeEditorRech.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorRech.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorRech.ModificableVisible = true;
			this.objZalvovexDateTimeEditorRech.Name = "objZalvovexDateTimeEditorRech";
			this.objZalvovexDateTimeEditorRech.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorRech.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorRech.SoloLectura = false;
			this.objZalvovexDateTimeEditorRech.TabIndex = 46;
			this.objZalvovexDateTimeEditorRech.Value = null;
			//
			// zalvovexLabel22
			//
			this.zalvovexLabel22.Clave = false;
			this.zalvovexLabel22.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel22.Location = new System.Drawing.Point(269, 308);
			this.zalvovexLabel22.ModificableDiseño = true;
			this.zalvovexLabel22.ModificableHabilitado = true;
			this.zalvovexLabel22.ModificableVisible = true;
			this.zalvovexLabel22.Name = "zalvovexLabel22";
			this.zalvovexLabel22.ZalvovexVisible = true;
			this.zalvovexLabel22.Size = new System.Drawing.Size(74, 15);
			this.zalvovexLabel22.SoloLectura = false;
			this.zalvovexLabel22.TabIndex = 45;
			this.zalvovexLabel22.Text = "Fecha Fin";
			//
			// objZalvovexDateTimeEditorFin
			//
			this.objZalvovexDateTimeEditorFin.Clave = false;
			this.objZalvovexDateTimeEditorFin.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFin.Location = new System.Drawing.Point(389, 305);
			this.objZalvovexDateTimeEditorFin.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFin.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFin.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFin.Name = "objZalvovexDateTimeEditorFin";
			this.objZalvovexDateTimeEditorFin.NullText = " ";
			this.objZalvovexDateTimeEditorFin.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFin.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorFin.SoloLectura = false;
			this.objZalvovexDateTimeEditorFin.TabIndex = 44;
			this.objZalvovexDateTimeEditorFin.Value = null;
			//
			// zalvovexLabel21
			//
			this.zalvovexLabel21.Clave = false;
			this.zalvovexLabel21.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel21.Location = new System.Drawing.Point(22, 275);
			this.zalvovexLabel21.ModificableDiseño = true;
			this.zalvovexLabel21.ModificableHabilitado = true;
			this.zalvovexLabel21.ModificableVisible = true;
			this.zalvovexLabel21.Name = "zalvovexLabel21";
			this.zalvovexLabel21.ZalvovexVisible = true;
			this.zalvovexLabel21.Size = new System.Drawing.Size(109, 16);
			this.zalvovexLabel21.SoloLectura = false;
			this.zalvovexLabel21.TabIndex = 43;
			this.zalvovexLabel21.Text = "Fecha Presentación";
			//
			// objZalvovexDateTimeEditorPres
			//
			this.objZalvovexDateTimeEditorPres.Clave = false;
			this.objZalvovexDateTimeEditorPres.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorPres.Location = new System.Drawing.Point(137, 273);
			this.objZalvovexDateTimeEditorPres.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorPres.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorPres.ModificableVisible = true;
			this.objZalvovexDateTimeEditorPres.Name = "objZalvovexDateTimeEditorPres";
			this.objZalvovexDateTimeEditorPres.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorPres.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorPres.SoloLectura = false;
			this.objZalvovexDateTimeEditorPres.TabIndex = 42;
			this.objZalvovexDateTimeEditorPres.Value = null;
			//
			// zalvovexLabel20
			//
			this.zalvovexLabel20.Clave = false;
			this.zalvovexLabel20.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel20.Location = new System.Drawing.Point(269, 276);
			this.zalvovexLabel20.ModificableDiseño = true;
			this.zalvovexLabel20.ModificableHabilitado = true;
			this.zalvovexLabel20.ModificableVisible = true;
			this.zalvovexLabel20.Name = "zalvovexLabel20";
			this.zalvovexLabel20.ZalvovexVisible = true;
			this.zalvovexLabel20.Size = new System.Drawing.Size(114, 14);
			this.zalvovexLabel20.SoloLectura = false;
			this.zalvovexLabel20.TabIndex = 41;
			this.zalvovexLabel20.Text = "Fecha Adjudicación";
			//
			// objZalvovexDateTimeEditorAdj
			//
			this.objZalvovexDateTimeEditorAdj.Clave = false;
			this.objZalvovexDateTimeEditorAdj.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorAdj.Location = new System.Drawing.Point(389, 273);
			this.objZalvovexDateTimeEditorAdj.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorAdj.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorAdj.ModificableVisible = true;
			this.objZalvovexDateTimeEditorAdj.Name = "objZalvovexDateTimeEditorAdj";
			this.objZalvovexDateTimeEditorAdj.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorAdj.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorAdj.SoloLectura = false;
			this.objZalvovexDateTimeEditorAdj.TabIndex = 40;
			this.objZalvovexDateTimeEditorAdj.Value = null;
			//
			// zalvovexLabel19
			//
			this.zalvovexLabel19.Clave = false;
			this.zalvovexLabel19.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel19.Location = new System.Drawing.Point(21, 306);
			this.zalvovexLabel19.ModificableDiseño = true;
			this.zalvovexLabel19.ModificableHabilitado = true;
			this.zalvovexLabel19.ModificableVisible = true;
			this.zalvovexLabel19.Name = "zalvovexLabel19";
			this.zalvovexLabel19.ZalvovexVisible = true;
			this.zalvovexLabel19.Size = new System.Drawing.Size(101, 18);
			this.zalvovexLabel19.SoloLectura = false;
			this.zalvovexLabel19.TabIndex = 39;
			this.zalvovexLabel19.Text = "Fecha Comienzo";
			//
			// objZalvovexDateTimeEditorAlta
			//
			this.objZalvovexDateTimeEditorAlta.Clave = false;
			this.objZalvovexDateTimeEditorAlta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorAlta.Location = new System.Drawing.Point(137, 305);
			this.objZalvovexDateTimeEditorAlta.MaskInput = "";
			this.objZalvovexDateTimeEditorAlta.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorAlta.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorAlta.ModificableVisible = true;
			this.objZalvovexDateTimeEditorAlta.Name = "objZalvovexDateTimeEditorAlta";
			this.objZalvovexDateTimeEditorAlta.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorAlta.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexDateTimeEditorAlta.SoloLectura = false;
			this.objZalvovexDateTimeEditorAlta.TabIndex = 38;
			this.objZalvovexDateTimeEditorAlta.Value = null;
			//
			// objZalvovexTextEditorNroContrato
			//
			this.objZalvovexTextEditorNroContrato.Clave = false;
			this.objZalvovexTextEditorNroContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNroContrato.Location = new System.Drawing.Point(101, 119);
			this.objZalvovexTextEditorNroContrato.MaxLength = 20;
			this.objZalvovexTextEditorNroContrato.ModificableDiseño = true;
			this.objZalvovexTextEditorNroContrato.ModificableHabilitado = true;
			this.objZalvovexTextEditorNroContrato.ModificableVisible = true;
			this.objZalvovexTextEditorNroContrato.Name = "objZalvovexTextEditorNroContrato";
			this.objZalvovexTextEditorNroContrato.ZalvovexVisible = true;
			this.objZalvovexTextEditorNroContrato.Size = new System.Drawing.Size(106, 21);
			this.objZalvovexTextEditorNroContrato.SoloLectura = false;
			this.objZalvovexTextEditorNroContrato.TabIndex = 37;
			//
			// zalvovexLabel18
			//
			this.zalvovexLabel18.Clave = false;
			this.zalvovexLabel18.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel18.Location = new System.Drawing.Point(21, 126);
			this.zalvovexLabel18.ModificableDiseño = true;
			this.zalvovexLabel18.ModificableHabilitado = true;
			this.zalvovexLabel18.ModificableVisible = true;
			this.zalvovexLabel18.Name = "zalvovexLabel18";
			this.zalvovexLabel18.ZalvovexVisible = true;
			this.zalvovexLabel18.Size = new System.Drawing.Size(77, 14);
			this.zalvovexLabel18.SoloLectura = false;
			this.zalvovexLabel18.TabIndex = 36;
			this.zalvovexLabel18.Text = "Nro.Contrato";
			//
			// zalvovexLabel16
			//
			this.zalvovexLabel16.Clave = false;
			this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel16.Location = new System.Drawing.Point(21, 231);
			this.zalvovexLabel16.ModificableDiseño = true;
			this.zalvovexLabel16.ModificableHabilitado = true;
			this.zalvovexLabel16.ModificableVisible = true;
			this.zalvovexLabel16.Name = "zalvovexLabel16";
			this.zalvovexLabel16.ZalvovexVisible = true;
			this.zalvovexLabel16.Size = new System.Drawing.Size(151, 14);
			this.zalvovexLabel16.SoloLectura = false;
			this.zalvovexLabel16.TabIndex = 34;
			this.zalvovexLabel16.Text = "Nombre del Técnico";
			//
			// objZalvovexTextEditorTecnico
			//
			this.objZalvovexTextEditorTecnico.AutoSize = false;
			this.objZalvovexTextEditorTecnico.Clave = false;
			this.objZalvovexTextEditorTecnico.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorTecnico.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorTecnico.Location = new System.Drawing.Point(178, 228);
			this.objZalvovexTextEditorTecnico.MaxLength = 60;
			this.objZalvovexTextEditorTecnico.ModificableDiseño = true;
			this.objZalvovexTextEditorTecnico.ModificableHabilitado = true;
			this.objZalvovexTextEditorTecnico.ModificableVisible = false;
			this.objZalvovexTextEditorTecnico.Name = "objZalvovexTextEditorTecnico";
			this.objZalvovexTextEditorTecnico.ZalvovexVisible = true;
			this.objZalvovexTextEditorTecnico.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorTecnico.SoloLectura = false;
			this.objZalvovexTextEditorTecnico.TabIndex = 35;
			//
			// zalvovexLabel15
			//
			this.zalvovexLabel15.Clave = false;
			this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel15.Location = new System.Drawing.Point(21, 205);
			this.zalvovexLabel15.ModificableDiseño = true;
			this.zalvovexLabel15.ModificableHabilitado = true;
			this.zalvovexLabel15.ModificableVisible = true;
			this.zalvovexLabel15.Name = "zalvovexLabel15";
			this.zalvovexLabel15.ZalvovexVisible = true;
			this.zalvovexLabel15.Size = new System.Drawing.Size(151, 14);
			this.zalvovexLabel15.SoloLectura = false;
			this.zalvovexLabel15.TabIndex = 32;
			this.zalvovexLabel15.Text = "Nombre del Administrativo";
			//
			// objZalvovexTextEditorAdmi
			//
			this.objZalvovexTextEditorAdmi.AutoSize = false;
			this.objZalvovexTextEditorAdmi.Clave = false;
			this.objZalvovexTextEditorAdmi.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorAdmi.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorAdmi.Location = new System.Drawing.Point(178, 202);
			this.objZalvovexTextEditorAdmi.MaxLength = 60;
			this.objZalvovexTextEditorAdmi.ModificableDiseño = true;
			this.objZalvovexTextEditorAdmi.ModificableHabilitado = true;
			this.objZalvovexTextEditorAdmi.ModificableVisible = false;
			this.objZalvovexTextEditorAdmi.Name = "objZalvovexTextEditorAdmi";
			this.objZalvovexTextEditorAdmi.ZalvovexVisible = true;
			this.objZalvovexTextEditorAdmi.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorAdmi.SoloLectura = false;
			this.objZalvovexTextEditorAdmi.TabIndex = 33;
			//
			// zalvovexLabel12
			//
			this.zalvovexLabel12.Clave = false;
			this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel12.Location = new System.Drawing.Point(21, 179);
			this.zalvovexLabel12.ModificableDiseño = true;
			this.zalvovexLabel12.ModificableHabilitado = true;
			this.zalvovexLabel12.ModificableVisible = true;
			this.zalvovexLabel12.Name = "zalvovexLabel12";
			this.zalvovexLabel12.ZalvovexVisible = true;
			this.zalvovexLabel12.Size = new System.Drawing.Size(151, 14);
			this.zalvovexLabel12.SoloLectura = false;
			this.zalvovexLabel12.TabIndex = 30;
			this.zalvovexLabel12.Text = "Nombre de Ayudante";
			//
			// objZalvovexTextEditorAyud
			//
			this.objZalvovexTextEditorAyud.AutoSize = false;
			this.objZalvovexTextEditorAyud.Clave = false;
			this.objZalvovexTextEditorAyud.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorAyud.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorAyud.Location = new System.Drawing.Point(178, 176);
			this.objZalvovexTextEditorAyud.MaxLength = 60;
			this.objZalvovexTextEditorAyud.ModificableDiseño = true;
			this.objZalvovexTextEditorAyud.ModificableHabilitado = true;
			this.objZalvovexTextEditorAyud.ModificableVisible = false;
			this.objZalvovexTextEditorAyud.Name = "objZalvovexTextEditorAyud";
			this.objZalvovexTextEditorAyud.ZalvovexVisible = true;
			this.objZalvovexTextEditorAyud.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorAyud.SoloLectura = false;
			this.objZalvovexTextEditorAyud.TabIndex = 31;
			//
			// zalvovexLabel10
			//
			this.zalvovexLabel10.Clave = false;
			this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel10.Location = new System.Drawing.Point(21, 153);
			this.zalvovexLabel10.ModificableDiseño = true;
			this.zalvovexLabel10.ModificableHabilitado = true;
			this.zalvovexLabel10.ModificableVisible = true;
			this.zalvovexLabel10.Name = "zalvovexLabel10";
			this.zalvovexLabel10.ZalvovexVisible = true;
			this.zalvovexLabel10.Size = new System.Drawing.Size(151, 14);
			this.zalvovexLabel10.SoloLectura = false;
			this.zalvovexLabel10.TabIndex = 28;
			this.zalvovexLabel10.Text = "Nombre de Jefe de Obra";
			//
			// objZalvovexTextEditorJefe
			//
			this.objZalvovexTextEditorJefe.AutoSize = false;
			this.objZalvovexTextEditorJefe.Clave = false;
			this.objZalvovexTextEditorJefe.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorJefe.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorJefe.Location = new System.Drawing.Point(178, 150);
			this.objZalvovexTextEditorJefe.MaxLength = 60;
			this.objZalvovexTextEditorJefe.ModificableDiseño = true;
			this.objZalvovexTextEditorJefe.ModificableHabilitado = true;
			this.objZalvovexTextEditorJefe.ModificableVisible = false;
			this.objZalvovexTextEditorJefe.Name = "objZalvovexTextEditorJefe";
			this.objZalvovexTextEditorJefe.ZalvovexVisible = true;
			this.objZalvovexTextEditorJefe.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorJefe.SoloLectura = false;
			this.objZalvovexTextEditorJefe.TabIndex = 29;
			//
			// objZalvovexTextEditorDesPob
			//
			this.objZalvovexTextEditorDesPob.AutoSize = false;
			this.objZalvovexTextEditorDesPob.Clave = false;
			this.objZalvovexTextEditorDesPob.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesPob.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesPob.Enabled = false;
			this.objZalvovexTextEditorDesPob.Location = new System.Drawing.Point(336, 63);
			this.objZalvovexTextEditorDesPob.MaxLength = 30;
			this.objZalvovexTextEditorDesPob.ModificableDiseño = true;
			this.objZalvovexTextEditorDesPob.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesPob.ModificableVisible = false;
			this.objZalvovexTextEditorDesPob.Name = "objZalvovexTextEditorDesPob";
			this.objZalvovexTextEditorDesPob.ReadOnly = true;
			this.objZalvovexTextEditorDesPob.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesPob.Size = new System.Drawing.Size(102, 20);
			this.objZalvovexTextEditorDesPob.SoloLectura = true;
			this.objZalvovexTextEditorDesPob.TabIndex = 27;
			//
			// zalvovexLabel9
			//
			this.zalvovexLabel9.Clave = false;
			this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel9.Location = new System.Drawing.Point(282, 66);
			this.zalvovexLabel9.ModificableDiseño = true;
			this.zalvovexLabel9.ModificableHabilitado = true;
			this.zalvovexLabel9.ModificableVisible = true;
			this.zalvovexLabel9.Name = "zalvovexLabel9";
			this.zalvovexLabel9.ZalvovexVisible = true;
			this.zalvovexLabel9.Size = new System.Drawing.Size(64, 14);
			this.zalvovexLabel9.SoloLectura = false;
			this.zalvovexLabel9.TabIndex = 26;
			this.zalvovexLabel9.Text = "Población";
			//
			// zalvovexLabel5
			//
			this.zalvovexLabel5.Clave = false;
			this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel5.Location = new System.Drawing.Point(488, 96);
			this.zalvovexLabel5.ModificableDiseño = true;
			this.zalvovexLabel5.ModificableHabilitado = true;
			this.zalvovexLabel5.ModificableVisible = true;
			this.zalvovexLabel5.Name = "zalvovexLabel5";
			this.zalvovexLabel5.ZalvovexVisible = true;
			this.zalvovexLabel5.Size = new System.Drawing.Size(37, 14);
			this.zalvovexLabel5.SoloLectura = false;
			this.zalvovexLabel5.TabIndex = 11;
			this.zalvovexLabel5.Text = "e-Mail";
			//
			// zalvovexLabel6
			//
			this.zalvovexLabel6.Clave = false;
			this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel6.Location = new System.Drawing.Point(269, 96);
			this.zalvovexLabel6.ModificableDiseño = true;
			this.zalvovexLabel6.ModificableHabilitado = true;
			this.zalvovexLabel6.ModificableVisible = true;
			this.zalvovexLabel6.Name = "zalvovexLabel6";
			this.zalvovexLabel6.ZalvovexVisible = true;
			this.zalvovexLabel6.Size = new System.Drawing.Size(31, 14);
			this.zalvovexLabel6.SoloLectura = false;
			this.zalvovexLabel6.TabIndex = 9;
			this.zalvovexLabel6.Text = "Fax";
			//
			// zalvovexLabel7
			//
			this.zalvovexLabel7.Clave = false;
			this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel7.Location = new System.Drawing.Point(21, 96);
			this.zalvovexLabel7.ModificableDiseño = true;
			this.zalvovexLabel7.ModificableHabilitado = true;
			this.zalvovexLabel7.ModificableVisible = true;
			this.zalvovexLabel7.Name = "zalvovexLabel7";
			this.zalvovexLabel7.ZalvovexVisible = true;
			this.zalvovexLabel7.Size = new System.Drawing.Size(74, 17);
			this.zalvovexLabel7.SoloLectura = false;
			this.zalvovexLabel7.TabIndex = 5;
			this.zalvovexLabel7.Text = "Teléfono";
			//
			// objZalvovexTextEditorProv
			//
			this.objZalvovexTextEditorProv.AutoSize = false;
			this.objZalvovexTextEditorProv.Clave = false;
			this.objZalvovexTextEditorProv.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorProv.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorProv.Enabled = false;
			this.objZalvovexTextEditorProv.Location = new System.Drawing.Point(514, 63);
			this.objZalvovexTextEditorProv.MaxLength = 30;
			this.objZalvovexTextEditorProv.ModificableDiseño = true;
			this.objZalvovexTextEditorProv.ModificableHabilitado = true;
			this.objZalvovexTextEditorProv.ModificableVisible = false;
			this.objZalvovexTextEditorProv.Name = "objZalvovexTextEditorProv";
			this.objZalvovexTextEditorProv.ReadOnly = true;
			this.objZalvovexTextEditorProv.ZalvovexVisible = true;
			this.objZalvovexTextEditorProv.Size = new System.Drawing.Size(102, 20);
			this.objZalvovexTextEditorProv.SoloLectura = true;
			this.objZalvovexTextEditorProv.TabIndex = 23;
			//
			// objZalvovexTextEditorMail
			//
			this.objZalvovexTextEditorMail.AutoSize = false;
			this.objZalvovexTextEditorMail.Clave = false;
			this.objZalvovexTextEditorMail.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorMail.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorMail.Location = new System.Drawing.Point(534, 93);
			this.objZalvovexTextEditorMail.MaxLength = 50;
			this.objZalvovexTextEditorMail.ModificableDiseño = true;
			this.objZalvovexTextEditorMail.ModificableHabilitado = true;
			this.objZalvovexTextEditorMail.ModificableVisible = false;
			this.objZalvovexTextEditorMail.Name = "objZalvovexTextEditorMail";
			this.objZalvovexTextEditorMail.ZalvovexVisible = true;
			this.objZalvovexTextEditorMail.Size = new System.Drawing.Size(237, 20);
			this.objZalvovexTextEditorMail.SoloLectura = false;
			this.objZalvovexTextEditorMail.TabIndex = 12;
			//
			// objZalvovexTextEditorTel
			//
			this.objZalvovexTextEditorTel.AutoSize = false;
			this.objZalvovexTextEditorTel.Clave = false;
			this.objZalvovexTextEditorTel.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorTel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorTel.Location = new System.Drawing.Point(101, 93);
			this.objZalvovexTextEditorTel.MaxLength = 15;
			this.objZalvovexTextEditorTel.ModificableDiseño = true;
			this.objZalvovexTextEditorTel.ModificableHabilitado = true;
			this.objZalvovexTextEditorTel.ModificableVisible = false;
			this.objZalvovexTextEditorTel.Name = "objZalvovexTextEditorTel";
			this.objZalvovexTextEditorTel.ZalvovexVisible = true;
			this.objZalvovexTextEditorTel.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorTel.SoloLectura = false;
			this.objZalvovexTextEditorTel.TabIndex = 6;
			//
			// zalvovexLabel8
			//
			this.zalvovexLabel8.Clave = false;
			this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel8.Location = new System.Drawing.Point(459, 66);
			this.zalvovexLabel8.ModificableDiseño = true;
			this.zalvovexLabel8.ModificableHabilitado = true;
			this.zalvovexLabel8.ModificableVisible = true;
			this.zalvovexLabel8.Name = "zalvovexLabel8";
			this.zalvovexLabel8.ZalvovexVisible = true;
			this.zalvovexLabel8.Size = new System.Drawing.Size(64, 14);
			this.zalvovexLabel8.SoloLectura = false;
			this.zalvovexLabel8.TabIndex = 22;
			this.zalvovexLabel8.Text = "Provincia";
			//
			// objZalvovexTextEditorFax
			//
			this.objZalvovexTextEditorFax.AutoSize = false;
			this.objZalvovexTextEditorFax.Clave = false;
			this.objZalvovexTextEditorFax.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorFax.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorFax.Location = new System.Drawing.Point(315, 93);
			this.objZalvovexTextEditorFax.MaxLength = 15;
			this.objZalvovexTextEditorFax.ModificableDiseño = true;
			this.objZalvovexTextEditorFax.ModificableHabilitado = true;
			this.objZalvovexTextEditorFax.ModificableVisible = false;
			this.objZalvovexTextEditorFax.Name = "objZalvovexTextEditorFax";
			this.objZalvovexTextEditorFax.ZalvovexVisible = true;
			this.objZalvovexTextEditorFax.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditorFax.SoloLectura = false;
			this.objZalvovexTextEditorFax.TabIndex = 10;
			//
			// objZalvovexTextEditorPais
			//
			this.objZalvovexTextEditorPais.AutoSize = false;
			this.objZalvovexTextEditorPais.Clave = false;
			this.objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPais.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorPais.Enabled = false;
			this.objZalvovexTextEditorPais.Location = new System.Drawing.Point(669, 63);
			this.objZalvovexTextEditorPais.MaxLength = 30;
			this.objZalvovexTextEditorPais.ModificableDiseño = true;
			this.objZalvovexTextEditorPais.ModificableHabilitado = true;
			this.objZalvovexTextEditorPais.ModificableVisible = false;
			this.objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
			this.objZalvovexTextEditorPais.ReadOnly = true;
			this.objZalvovexTextEditorPais.ZalvovexVisible = true;
			this.objZalvovexTextEditorPais.Size = new System.Drawing.Size(102, 20);
			this.objZalvovexTextEditorPais.SoloLectura = true;
			this.objZalvovexTextEditorPais.TabIndex = 21;
			//
			// zalvovexLabel11
			//
			this.zalvovexLabel11.Clave = false;
			this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel11.Location = new System.Drawing.Point(631, 66);
			this.zalvovexLabel11.ModificableDiseño = true;
			this.zalvovexLabel11.ModificableHabilitado = true;
			this.zalvovexLabel11.ModificableVisible = true;
			this.zalvovexLabel11.Name = "zalvovexLabel11";
			this.zalvovexLabel11.ZalvovexVisible = true;
			this.zalvovexLabel11.Size = new System.Drawing.Size(32, 14);
			this.zalvovexLabel11.SoloLectura = false;
			this.zalvovexLabel11.TabIndex = 20;
			this.zalvovexLabel11.Text = "País";
			//
			// zalvovexLabel13
			//
			this.zalvovexLabel13.Clave = false;
			this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel13.Location = new System.Drawing.Point(22, 66);
			this.zalvovexLabel13.ModificableDiseño = true;
			this.zalvovexLabel13.ModificableHabilitado = true;
			this.zalvovexLabel13.ModificableVisible = true;
			this.zalvovexLabel13.Name = "zalvovexLabel13";
			this.zalvovexLabel13.ZalvovexVisible = true;
			this.zalvovexLabel13.Size = new System.Drawing.Size(76, 14);
			this.zalvovexLabel13.SoloLectura = false;
			this.zalvovexLabel13.TabIndex = 5;
			this.zalvovexLabel13.Text = "Código Postal";
			//
			// objZalvovexTextEditorDirec
			//
			this.objZalvovexTextEditorDirec.AutoSize = false;
			this.objZalvovexTextEditorDirec.Clave = false;
			this.objZalvovexTextEditorDirec.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDirec.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDirec.Location = new System.Drawing.Point(101, 37);
			this.objZalvovexTextEditorDirec.MaxLength = 30;
			this.objZalvovexTextEditorDirec.ModificableDiseño = true;
			this.objZalvovexTextEditorDirec.ModificableHabilitado = true;
			this.objZalvovexTextEditorDirec.ModificableVisible = false;
			this.objZalvovexTextEditorDirec.Name = "objZalvovexTextEditorDirec";
			this.objZalvovexTextEditorDirec.ZalvovexVisible = true;
			this.objZalvovexTextEditorDirec.Size = new System.Drawing.Size(444, 20);
			this.objZalvovexTextEditorDirec.SoloLectura = false;
			this.objZalvovexTextEditorDirec.TabIndex = 3;
			//
			// zalvovexButtonBuscarCodPoss
			//
			this.zalvovexButtonBuscarCodPoss.Clave = false;
			this.zalvovexButtonBuscarCodPoss.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButtonBuscarCodPoss.Location = new System.Drawing.Point(165, 63);
			this.zalvovexButtonBuscarCodPoss.ModificableDiseño = true;
			this.zalvovexButtonBuscarCodPoss.ModificableHabilitado = true;
			this.zalvovexButtonBuscarCodPoss.ModificableVisible = true;
			this.zalvovexButtonBuscarCodPoss.Name = "zalvovexButtonBuscarCodPoss";
			this.zalvovexButtonBuscarCodPoss.ZalvovexVisible = true;
			this.zalvovexButtonBuscarCodPoss.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButtonBuscarCodPoss.SoloLectura = false;
			this.zalvovexButtonBuscarCodPoss.TabIndex = 8;
			this.zalvovexButtonBuscarCodPoss.TabStop = false;
			this.zalvovexButtonBuscarCodPoss.Click += new System.EventHandler(this.objZalvovexButtonBuscarCodPos_Click);
			//
			// objZalvovexNumericEditorCodPos
			//
			this.objZalvovexNumericEditorCodPos.Clave = false;
			this.objZalvovexNumericEditorCodPos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodPos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorCodPos.Location = new System.Drawing.Point(101, 63);
			this.objZalvovexNumericEditorCodPos.MinValue = 0;
			this.objZalvovexNumericEditorCodPos.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodPos.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodPos.ModificableVisible = true;
			this.objZalvovexNumericEditorCodPos.Name = "objZalvovexNumericEditorCodPos";
			this.objZalvovexNumericEditorCodPos.NullText = "0";
			this.objZalvovexNumericEditorCodPos.PromptChar = ' ';
			this.objZalvovexNumericEditorCodPos.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodPos.Size = new System.Drawing.Size(58, 21);
			this.objZalvovexNumericEditorCodPos.SoloLectura = false;
			this.objZalvovexNumericEditorCodPos.TabIndex = 25;
			//
			// objZalvovexTextEditorDesCodPos
			//
			this.objZalvovexTextEditorDesCodPos.AutoSize = false;
			this.objZalvovexTextEditorDesCodPos.Clave = false;
			this.objZalvovexTextEditorDesCodPos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesCodPos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesCodPos.Location = new System.Drawing.Point(198, 63);
			this.objZalvovexTextEditorDesCodPos.MaxLength = 30;
			this.objZalvovexTextEditorDesCodPos.ModificableDiseño = true;
			this.objZalvovexTextEditorDesCodPos.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesCodPos.ModificableVisible = false;
			this.objZalvovexTextEditorDesCodPos.Name = "objZalvovexTextEditorDesCodPos";
			this.objZalvovexTextEditorDesCodPos.ReadOnly = true;
			this.objZalvovexTextEditorDesCodPos.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesCodPos.Size = new System.Drawing.Size(73, 20);
			this.objZalvovexTextEditorDesCodPos.SoloLectura = true;
			this.objZalvovexTextEditorDesCodPos.TabIndex = 10;
			this.objZalvovexTextEditorDesCodPos.TabStop = false;
			//
			// zalvovexLabel14
			//
			this.zalvovexLabel14.Clave = false;
			this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel14.Location = new System.Drawing.Point(22, 40);
			this.zalvovexLabel14.ModificableDiseño = true;
			this.zalvovexLabel14.ModificableHabilitado = true;
			this.zalvovexLabel14.ModificableVisible = true;
			this.zalvovexLabel14.Name = "zalvovexLabel14";
			this.zalvovexLabel14.ZalvovexVisible = true;
			this.zalvovexLabel14.Size = new System.Drawing.Size(53, 14);
			this.zalvovexLabel14.SoloLectura = false;
			this.zalvovexLabel14.TabIndex = 2;
			this.zalvovexLabel14.Text = "Dirección";
			//
			// label1
			//
			this.label1.Location = new System.Drawing.Point(4, 156);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(8, 8);
			this.label1.TabIndex = 22;
			//
			// objUltraTabPageControlProductos
			//
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexWinGridNiveles);
			this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexButtonNuevoNivel);
			this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(-10000, -10000);
			this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
			this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(804, 526);
			//
			// objZalvovexWinGridNiveles
			//
			this.objZalvovexWinGridNiveles.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridNiveles.Clave = false;
			this.objZalvovexWinGridNiveles.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridNiveles.Cursor = System.Windows.Forms.Cursors.Hand;
			this.objZalvovexWinGridNiveles.EventCounter = 0;
			this.objZalvovexWinGridNiveles.Location = new System.Drawing.Point(13, 72);
			this.objZalvovexWinGridNiveles.ModificableDiseño = true;
			this.objZalvovexWinGridNiveles.ModificableHabilitado = true;
			this.objZalvovexWinGridNiveles.ModificableVisible = false;
			this.objZalvovexWinGridNiveles.Name = "objZalvovexWinGridNiveles";
			this.objZalvovexWinGridNiveles.ZalvovexVisible = true;
			this.objZalvovexWinGridNiveles.Size = new System.Drawing.Size(767, 235);
			this.objZalvovexWinGridNiveles.SoloLectura = false;
			this.objZalvovexWinGridNiveles.TabIndex = 4;
			this.objZalvovexWinGridNiveles.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// objZalvovexButtonNuevoNivel
			//
			this.objZalvovexButtonNuevoNivel.Clave = false;
			this.objZalvovexButtonNuevoNivel.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoNivel.Location = new System.Drawing.Point(13, 31);
			this.objZalvovexButtonNuevoNivel.ModificableDiseño = true;
			this.objZalvovexButtonNuevoNivel.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoNivel.ModificableVisible = true;
			this.objZalvovexButtonNuevoNivel.Name = "objZalvovexButtonNuevoNivel";
			this.objZalvovexButtonNuevoNivel.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoNivel.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonNuevoNivel.SoloLectura = false;
			this.objZalvovexButtonNuevoNivel.TabIndex = 4;
			this.objZalvovexButtonNuevoNivel.Text = "Nuevo Nivel";
			this.objZalvovexButtonNuevoNivel.Click += new System.EventHandler(this.objZalvovexButtonNuevoNivel_Click);
			//
			// ultraTabPageControl5
			//
			this.ultraTabPageControl5.Controls.Add(this.zalvovexPanel5);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(804, 526);
			//
			// zalvovexPanel5
			//
			this.zalvovexPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel5.Clave = false;
			this.zalvovexPanel5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel29);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexComboEditorImputacion);
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel28);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexComboEditorEntrega);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexButtonFPagoRet);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexTextEditorFPagoRet);
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel27);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexTextEditorDesFPagoRet);
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel26);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexComboEditorTipoIva);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexButtonBuscarFPago);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexTextEditorFPago);
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel25);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexTextEditorDesFPago);
			this.zalvovexPanel5.Controls.Add(this.zalvovexLabel24);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexButtonBuscarCliente);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexNumericEditorCodCli);
			this.zalvovexPanel5.Controls.Add(this.objZalvovexTextEditorNomCli);
			this.zalvovexPanel5.Location = new System.Drawing.Point(13, 14);
			this.zalvovexPanel5.ModificableDiseño = true;
			this.zalvovexPanel5.ModificableHabilitado = true;
			this.zalvovexPanel5.ModificableVisible = true;
			this.zalvovexPanel5.Name = "zalvovexPanel5";
			this.zalvovexPanel5.ZalvovexVisible = true;
			this.zalvovexPanel5.Size = new System.Drawing.Size(781, 216);
			this.zalvovexPanel5.SoloLectura = false;
			this.zalvovexPanel5.TabIndex = 0;
			//
			// zalvovexLabel29
			//
			this.zalvovexLabel29.Clave = false;
			this.zalvovexLabel29.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel29.Location = new System.Drawing.Point(394, 142);
			this.zalvovexLabel29.ModificableDiseño = true;
			this.zalvovexLabel29.ModificableHabilitado = true;
			this.zalvovexLabel29.ModificableVisible = true;
			this.zalvovexLabel29.Name = "zalvovexLabel29";
			this.zalvovexLabel29.ZalvovexVisible = true;
			this.zalvovexLabel29.Size = new System.Drawing.Size(80, 14);
			this.zalvovexLabel29.SoloLectura = false;
			this.zalvovexLabel29.TabIndex = 43;
			this.zalvovexLabel29.Text = "Imputación";
			//
			// objZalvovexComboEditorImputacion
			//
			this.objZalvovexComboEditorImputacion.Clave = false;
			this.objZalvovexComboEditorImputacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorImputacion.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorImputacion.Location = new System.Drawing.Point(474, 138);
			this.objZalvovexComboEditorImputacion.MaxLength = 15;
			this.objZalvovexComboEditorImputacion.ModificableDiseño = true;
			this.objZalvovexComboEditorImputacion.ModificableHabilitado = true;
			this.objZalvovexComboEditorImputacion.ModificableVisible = false;
			this.objZalvovexComboEditorImputacion.Name = "objZalvovexComboEditorImputacion";
			this.objZalvovexComboEditorImputacion.ZalvovexVisible = true;
			this.objZalvovexComboEditorImputacion.Size = new System.Drawing.Size(200, 21);
			this.objZalvovexComboEditorImputacion.SoloLectura = false;
			this.objZalvovexComboEditorImputacion.TabIndex = 44;
			//
			// zalvovexLabel28
			//
			this.zalvovexLabel28.Clave = false;
			this.zalvovexLabel28.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel28.Location = new System.Drawing.Point(41, 142);
			this.zalvovexLabel28.ModificableDiseño = true;
			this.zalvovexLabel28.ModificableHabilitado = true;
			this.zalvovexLabel28.ModificableVisible = true;
			this.zalvovexLabel28.Name = "zalvovexLabel28";
			this.zalvovexLabel28.ZalvovexVisible = true;
			this.zalvovexLabel28.Size = new System.Drawing.Size(80, 14);
			this.zalvovexLabel28.SoloLectura = false;
			this.zalvovexLabel28.TabIndex = 41;
			this.zalvovexLabel28.Text = "Entrega";
			//
			// objZalvovexComboEditorEntrega
			//
			this.objZalvovexComboEditorEntrega.Clave = false;
			this.objZalvovexComboEditorEntrega.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorEntrega.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorEntrega.Location = new System.Drawing.Point(121, 138);
			this.objZalvovexComboEditorEntrega.MaxLength = 15;
			this.objZalvovexComboEditorEntrega.ModificableDiseño = true;
			this.objZalvovexComboEditorEntrega.ModificableHabilitado = true;
			this.objZalvovexComboEditorEntrega.ModificableVisible = false;
			this.objZalvovexComboEditorEntrega.Name = "objZalvovexComboEditorEntrega";
			this.objZalvovexComboEditorEntrega.ZalvovexVisible = true;
			this.objZalvovexComboEditorEntrega.Size = new System.Drawing.Size(200, 21);
			this.objZalvovexComboEditorEntrega.SoloLectura = false;
			this.objZalvovexComboEditorEntrega.TabIndex = 42;
			//
			// objZalvovexButtonFPagoRet
			//
			this.objZalvovexButtonFPagoRet.Clave = false;
			this.objZalvovexButtonFPagoRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonFPagoRet.Location = new System.Drawing.Point(193, 90);
			this.objZalvovexButtonFPagoRet.ModificableDiseño = true;
			this.objZalvovexButtonFPagoRet.ModificableHabilitado = true;
			this.objZalvovexButtonFPagoRet.ModificableVisible = true;
			this.objZalvovexButtonFPagoRet.Name = "objZalvovexButtonFPagoRet";
			this.objZalvovexButtonFPagoRet.ZalvovexVisible = true;
			this.objZalvovexButtonFPagoRet.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonFPagoRet.SoloLectura = false;
			this.objZalvovexButtonFPagoRet.TabIndex = 39;
			this.objZalvovexButtonFPagoRet.TabStop = false;
			this.objZalvovexButtonFPagoRet.Click += new System.EventHandler(this.objZalvovexButtonBuscarFPagoRet_Click);
			//
			// objZalvovexTextEditorFPagoRet
			//
			this.objZalvovexTextEditorFPagoRet.AutoSize = false;
			this.objZalvovexTextEditorFPagoRet.Clave = false;
			this.objZalvovexTextEditorFPagoRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorFPagoRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorFPagoRet.Location = new System.Drawing.Point(81, 90);
			this.objZalvovexTextEditorFPagoRet.MaxLength = 5;
			this.objZalvovexTextEditorFPagoRet.ModificableDiseño = true;
			this.objZalvovexTextEditorFPagoRet.ModificableHabilitado = true;
			this.objZalvovexTextEditorFPagoRet.ModificableVisible = false;
			this.objZalvovexTextEditorFPagoRet.Name = "objZalvovexTextEditorFPagoRet";
			this.objZalvovexTextEditorFPagoRet.ZalvovexVisible = true;
			this.objZalvovexTextEditorFPagoRet.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexTextEditorFPagoRet.SoloLectura = false;
			this.objZalvovexTextEditorFPagoRet.TabIndex = 38;
			//
			// zalvovexLabel27
			//
			this.zalvovexLabel27.Clave = false;
			this.zalvovexLabel27.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel27.Location = new System.Drawing.Point(9, 90);
			this.zalvovexLabel27.ModificableDiseño = true;
			this.zalvovexLabel27.ModificableHabilitado = true;
			this.zalvovexLabel27.ModificableVisible = true;
			this.zalvovexLabel27.Name = "zalvovexLabel27";
			this.zalvovexLabel27.ZalvovexVisible = true;
			this.zalvovexLabel27.Size = new System.Drawing.Size(72, 34);
			this.zalvovexLabel27.SoloLectura = false;
			this.zalvovexLabel27.TabIndex = 37;
			this.zalvovexLabel27.Text = "Forma Pago Retención";
			//
			// objZalvovexTextEditorDesFPagoRet
			//
			this.objZalvovexTextEditorDesFPagoRet.AutoSize = false;
			this.objZalvovexTextEditorDesFPagoRet.Clave = false;
			this.objZalvovexTextEditorDesFPagoRet.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesFPagoRet.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesFPagoRet.Location = new System.Drawing.Point(233, 91);
			this.objZalvovexTextEditorDesFPagoRet.ModificableDiseño = true;
			this.objZalvovexTextEditorDesFPagoRet.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesFPagoRet.ModificableVisible = false;
			this.objZalvovexTextEditorDesFPagoRet.Name = "objZalvovexTextEditorDesFPagoRet";
			this.objZalvovexTextEditorDesFPagoRet.ReadOnly = true;
			this.objZalvovexTextEditorDesFPagoRet.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesFPagoRet.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorDesFPagoRet.SoloLectura = true;
			this.objZalvovexTextEditorDesFPagoRet.TabIndex = 40;
			this.objZalvovexTextEditorDesFPagoRet.TabStop = false;
			//
			// zalvovexLabel26
			//
			this.zalvovexLabel26.Clave = false;
			this.zalvovexLabel26.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel26.Location = new System.Drawing.Point(485, 21);
			this.zalvovexLabel26.ModificableDiseño = true;
			this.zalvovexLabel26.ModificableHabilitado = true;
			this.zalvovexLabel26.ModificableVisible = true;
			this.zalvovexLabel26.Name = "zalvovexLabel26";
			this.zalvovexLabel26.ZalvovexVisible = true;
			this.zalvovexLabel26.Size = new System.Drawing.Size(80, 14);
			this.zalvovexLabel26.SoloLectura = false;
			this.zalvovexLabel26.TabIndex = 35;
			this.zalvovexLabel26.Text = "Tipo de IVA";
			//
			// objZalvovexComboEditorTipoIva
			//
			this.objZalvovexComboEditorTipoIva.Clave = false;
			this.objZalvovexComboEditorTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorTipoIva.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorTipoIva.Location = new System.Drawing.Point(565, 17);
			this.objZalvovexComboEditorTipoIva.MaxLength = 15;
			this.objZalvovexComboEditorTipoIva.ModificableDiseño = true;
			this.objZalvovexComboEditorTipoIva.ModificableHabilitado = true;
			this.objZalvovexComboEditorTipoIva.ModificableVisible = false;
			this.objZalvovexComboEditorTipoIva.Name = "objZalvovexComboEditorTipoIva";
			this.objZalvovexComboEditorTipoIva.ZalvovexVisible = true;
			this.objZalvovexComboEditorTipoIva.Size = new System.Drawing.Size(200, 21);
			this.objZalvovexComboEditorTipoIva.SoloLectura = false;
			this.objZalvovexComboEditorTipoIva.TabIndex = 36;
			//
			// objZalvovexButtonBuscarFPago
			//
			this.objZalvovexButtonBuscarFPago.Clave = false;
			this.objZalvovexButtonBuscarFPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarFPago.Location = new System.Drawing.Point(193, 54);
			this.objZalvovexButtonBuscarFPago.ModificableDiseño = true;
			this.objZalvovexButtonBuscarFPago.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarFPago.ModificableVisible = true;
			this.objZalvovexButtonBuscarFPago.Name = "objZalvovexButtonBuscarFPago";
			this.objZalvovexButtonBuscarFPago.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarFPago.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBuscarFPago.SoloLectura = false;
			this.objZalvovexButtonBuscarFPago.TabIndex = 33;
			this.objZalvovexButtonBuscarFPago.TabStop = false;
			this.objZalvovexButtonBuscarFPago.Click += new System.EventHandler(this.objZalvovexButtonBuscarFPago_Click);
			//
			// objZalvovexTextEditorFPago
			//
			this.objZalvovexTextEditorFPago.AutoSize = false;
			this.objZalvovexTextEditorFPago.Clave = false;
			this.objZalvovexTextEditorFPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorFPago.Location = new System.Drawing.Point(81, 54);
			this.objZalvovexTextEditorFPago.MaxLength = 5;
			this.objZalvovexTextEditorFPago.ModificableDiseño = true;
			this.objZalvovexTextEditorFPago.ModificableHabilitado = true;
			this.objZalvovexTextEditorFPago.ModificableVisible = false;
			this.objZalvovexTextEditorFPago.Name = "objZalvovexTextEditorFPago";
			this.objZalvovexTextEditorFPago.ZalvovexVisible = true;
			this.objZalvovexTextEditorFPago.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexTextEditorFPago.SoloLectura = false;
			this.objZalvovexTextEditorFPago.TabIndex = 32;
			//
			// zalvovexLabel25
			//
			this.zalvovexLabel25.Clave = false;
			this.zalvovexLabel25.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel25.Location = new System.Drawing.Point(9, 58);
			this.zalvovexLabel25.ModificableDiseño = true;
			this.zalvovexLabel25.ModificableHabilitado = true;
			this.zalvovexLabel25.ModificableVisible = true;
			this.zalvovexLabel25.Name = "zalvovexLabel25";
			this.zalvovexLabel25.ZalvovexVisible = true;
			this.zalvovexLabel25.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel25.SoloLectura = false;
			this.zalvovexLabel25.TabIndex = 31;
			this.zalvovexLabel25.Text = "Forma Pago";
			//
			// objZalvovexTextEditorDesFPago
			//
			this.objZalvovexTextEditorDesFPago.AutoSize = false;
			this.objZalvovexTextEditorDesFPago.Clave = false;
			this.objZalvovexTextEditorDesFPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesFPago.Location = new System.Drawing.Point(233, 55);
			this.objZalvovexTextEditorDesFPago.ModificableDiseño = true;
			this.objZalvovexTextEditorDesFPago.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesFPago.ModificableVisible = false;
			this.objZalvovexTextEditorDesFPago.Name = "objZalvovexTextEditorDesFPago";
			this.objZalvovexTextEditorDesFPago.ReadOnly = true;
			this.objZalvovexTextEditorDesFPago.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesFPago.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorDesFPago.SoloLectura = true;
			this.objZalvovexTextEditorDesFPago.TabIndex = 34;
			this.objZalvovexTextEditorDesFPago.TabStop = false;
			//
			// zalvovexLabel24
			//
			this.zalvovexLabel24.Clave = false;
			this.zalvovexLabel24.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel24.Location = new System.Drawing.Point(11, 21);
			this.zalvovexLabel24.ModificableDiseño = true;
			this.zalvovexLabel24.ModificableHabilitado = true;
			this.zalvovexLabel24.ModificableVisible = true;
			this.zalvovexLabel24.Name = "zalvovexLabel24";
			this.zalvovexLabel24.ZalvovexVisible = true;
			this.zalvovexLabel24.Size = new System.Drawing.Size(64, 17);
			this.zalvovexLabel24.SoloLectura = false;
			this.zalvovexLabel24.TabIndex = 26;
			this.zalvovexLabel24.Text = "Cliente";
			//
			// objZalvovexButtonBuscarCliente
			//
			this.objZalvovexButtonBuscarCliente.Clave = false;
			this.objZalvovexButtonBuscarCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarCliente.Location = new System.Drawing.Point(153, 17);
			this.objZalvovexButtonBuscarCliente.ModificableDiseño = true;
			this.objZalvovexButtonBuscarCliente.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarCliente.ModificableVisible = true;
			this.objZalvovexButtonBuscarCliente.Name = "objZalvovexButtonBuscarCliente";
			this.objZalvovexButtonBuscarCliente.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarCliente.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBuscarCliente.SoloLectura = false;
			this.objZalvovexButtonBuscarCliente.TabIndex = 27;
			this.objZalvovexButtonBuscarCliente.TabStop = false;
			this.objZalvovexButtonBuscarCliente.Click += new System.EventHandler(this.objZalvovexButtonBuscarCliente_Click);
			//
			// objZalvovexNumericEditorCodCli
			//
			this.objZalvovexNumericEditorCodCli.Clave = false;
			this.objZalvovexNumericEditorCodCli.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorCodCli.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorCodCli.Location = new System.Drawing.Point(81, 17);
			this.objZalvovexNumericEditorCodCli.MaxValue = 99999;
			this.objZalvovexNumericEditorCodCli.MinValue = 0;
			this.objZalvovexNumericEditorCodCli.ModificableDiseño = true;
			this.objZalvovexNumericEditorCodCli.ModificableHabilitado = true;
			this.objZalvovexNumericEditorCodCli.ModificableVisible = true;
			this.objZalvovexNumericEditorCodCli.Name = "objZalvovexNumericEditorCodCli";
			this.objZalvovexNumericEditorCodCli.NullText = "0";
			this.objZalvovexNumericEditorCodCli.PromptChar = ' ';
			this.objZalvovexNumericEditorCodCli.ZalvovexVisible = true;
			this.objZalvovexNumericEditorCodCli.Size = new System.Drawing.Size(58, 21);
			this.objZalvovexNumericEditorCodCli.SoloLectura = false;
			this.objZalvovexNumericEditorCodCli.TabIndex = 30;
			//
			// objZalvovexTextEditorNomCli
			//
			this.objZalvovexTextEditorNomCli.AutoSize = false;
			this.objZalvovexTextEditorNomCli.Clave = false;
			this.objZalvovexTextEditorNomCli.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNomCli.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNomCli.Location = new System.Drawing.Point(191, 18);
			this.objZalvovexTextEditorNomCli.MaxLength = 30;
			this.objZalvovexTextEditorNomCli.ModificableDiseño = true;
			this.objZalvovexTextEditorNomCli.ModificableHabilitado = true;
			this.objZalvovexTextEditorNomCli.ModificableVisible = false;
			this.objZalvovexTextEditorNomCli.Name = "objZalvovexTextEditorNomCli";
			this.objZalvovexTextEditorNomCli.ReadOnly = true;
			this.objZalvovexTextEditorNomCli.ZalvovexVisible = true;
			this.objZalvovexTextEditorNomCli.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorNomCli.SoloLectura = true;
			this.objZalvovexTextEditorNomCli.TabIndex = 28;
			this.objZalvovexTextEditorNomCli.TabStop = false;
			//
			// ultraTabPageControl3
			//
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonNuevoPresupuesto);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridPresupuestos);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(804, 526);
			//
			// objZalvovexButtonNuevoPresupuesto
			//
			this.objZalvovexButtonNuevoPresupuesto.Clave = false;
			this.objZalvovexButtonNuevoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoPresupuesto.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexButtonNuevoPresupuesto.ModificableDiseño = true;
			this.objZalvovexButtonNuevoPresupuesto.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoPresupuesto.ModificableVisible = true;
			this.objZalvovexButtonNuevoPresupuesto.Name = "objZalvovexButtonNuevoPresupuesto";
			this.objZalvovexButtonNuevoPresupuesto.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoPresupuesto.Size = new System.Drawing.Size(161, 23);
			this.objZalvovexButtonNuevoPresupuesto.SoloLectura = false;
			this.objZalvovexButtonNuevoPresupuesto.TabIndex = 0;
			this.objZalvovexButtonNuevoPresupuesto.Text = "Nuevo Presupuesto";
			this.objZalvovexButtonNuevoPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonNuevoPresupuesto_Click);
			//
			// objZalvovexWinGridPresupuestos
			//
			this.objZalvovexWinGridPresupuestos.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridPresupuestos.Clave = false;
			this.objZalvovexWinGridPresupuestos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridPresupuestos.EventCounter = 0;
			this.objZalvovexWinGridPresupuestos.Location = new System.Drawing.Point(8, 48);
			this.objZalvovexWinGridPresupuestos.ModificableDiseño = true;
			this.objZalvovexWinGridPresupuestos.ModificableHabilitado = true;
			this.objZalvovexWinGridPresupuestos.ModificableVisible = false;
			this.objZalvovexWinGridPresupuestos.Name = "objZalvovexWinGridPresupuestos";
			this.objZalvovexWinGridPresupuestos.ZalvovexVisible = true;
			this.objZalvovexWinGridPresupuestos.Size = new System.Drawing.Size(776, 472);
			this.objZalvovexWinGridPresupuestos.SoloLectura = false;
			this.objZalvovexWinGridPresupuestos.TabIndex = 1;
			this.objZalvovexWinGridPresupuestos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// ultraTabPageControl8
			//
			this.ultraTabPageControl8.Controls.Add(this.objZalvovexButtonArchivo);
			this.ultraTabPageControl8.Controls.Add(this.objZalvovexWinGridArchivos);
			this.ultraTabPageControl8.Controls.Add(this.objZalvovexButtonDoc);
			this.ultraTabPageControl8.Controls.Add(this.objZalvovexWinGridDocumentos);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(804, 526);
			//
			// objZalvovexButtonArchivo
			//
			this.objZalvovexButtonArchivo.Clave = false;
			this.objZalvovexButtonArchivo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonArchivo.Location = new System.Drawing.Point(9, 295);
			this.objZalvovexButtonArchivo.ModificableDiseño = true;
			this.objZalvovexButtonArchivo.ModificableHabilitado = true;
			this.objZalvovexButtonArchivo.ModificableVisible = true;
			this.objZalvovexButtonArchivo.Name = "objZalvovexButtonArchivo";
			this.objZalvovexButtonArchivo.ZalvovexVisible = true;
			this.objZalvovexButtonArchivo.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonArchivo.SoloLectura = false;
			this.objZalvovexButtonArchivo.TabIndex = 4;
			this.objZalvovexButtonArchivo.Text = "Nuevo Archivo";
			this.objZalvovexButtonArchivo.Click += new System.EventHandler(this.objZalvovexButtonNuevoArchivo_Click);
			//
			// objZalvovexWinGridArchivos
			//
			this.objZalvovexWinGridArchivos.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridArchivos.Clave = false;
			this.objZalvovexWinGridArchivos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridArchivos.EventCounter = 0;
			this.objZalvovexWinGridArchivos.Location = new System.Drawing.Point(9, 324);
			this.objZalvovexWinGridArchivos.ModificableDiseño = true;
			this.objZalvovexWinGridArchivos.ModificableHabilitado = true;
			this.objZalvovexWinGridArchivos.ModificableVisible = false;
			this.objZalvovexWinGridArchivos.Name = "objZalvovexWinGridArchivos";
			this.objZalvovexWinGridArchivos.ZalvovexVisible = true;
			this.objZalvovexWinGridArchivos.Size = new System.Drawing.Size(776, 185);
			this.objZalvovexWinGridArchivos.SoloLectura = false;
			this.objZalvovexWinGridArchivos.TabIndex = 5;
			this.objZalvovexWinGridArchivos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// objZalvovexButtonDoc
			//
			this.objZalvovexButtonDoc.Clave = false;
			this.objZalvovexButtonDoc.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDoc.Location = new System.Drawing.Point(9, 15);
			this.objZalvovexButtonDoc.ModificableDiseño = true;
			this.objZalvovexButtonDoc.ModificableHabilitado = true;
			this.objZalvovexButtonDoc.ModificableVisible = true;
			this.objZalvovexButtonDoc.Name = "objZalvovexButtonDoc";
			this.objZalvovexButtonDoc.ZalvovexVisible = true;
			this.objZalvovexButtonDoc.Size = new System.Drawing.Size(120, 23);
			this.objZalvovexButtonDoc.SoloLectura = false;
			this.objZalvovexButtonDoc.TabIndex = 2;
			this.objZalvovexButtonDoc.Text = "Nuevo Documento";
			this.objZalvovexButtonDoc.Click += new System.EventHandler(this.objZalvovexButtonNuevoDoc_Click);
			//
			// objZalvovexWinGridDocumentos
			//
			this.objZalvovexWinGridDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridDocumentos.Clave = false;
			this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDocumentos.EventCounter = 0;
			this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(9, 44);
			this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
			this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
			this.objZalvovexWinGridDocumentos.ModificableVisible = false;
			this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
			this.objZalvovexWinGridDocumentos.ZalvovexVisible = true;
			this.objZalvovexWinGridDocumentos.Size = new System.Drawing.Size(776, 231);
			this.objZalvovexWinGridDocumentos.SoloLectura = false;
			this.objZalvovexWinGridDocumentos.TabIndex = 3;
			this.objZalvovexWinGridDocumentos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// ultraTabPageControl1
			//
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_GenerarCuentas);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelCuentas);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonNuevaCuenta);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCuentas);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 541);
			//
			// objZalvovexButton_GenerarCuentas
			//
			this.objZalvovexButton_GenerarCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexButton_GenerarCuentas.Clave = false;
			this.objZalvovexButton_GenerarCuentas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_GenerarCuentas.Location = new System.Drawing.Point(19, 513);
			this.objZalvovexButton_GenerarCuentas.ModificableDiseño = true;
			this.objZalvovexButton_GenerarCuentas.ModificableHabilitado = true;
			this.objZalvovexButton_GenerarCuentas.ModificableVisible = true;
			this.objZalvovexButton_GenerarCuentas.Name = "objZalvovexButton_GenerarCuentas";
			this.objZalvovexButton_GenerarCuentas.ZalvovexVisible = true;
			this.objZalvovexButton_GenerarCuentas.Size = new System.Drawing.Size(110, 23);
			this.objZalvovexButton_GenerarCuentas.SoloLectura = false;
			this.objZalvovexButton_GenerarCuentas.TabIndex = 5;
			this.objZalvovexButton_GenerarCuentas.Text = "Generar Cuentas";
			//
			// objZalvovexPanelCuentas
			//
			this.objZalvovexPanelCuentas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelCuentas.Clave = false;
			this.objZalvovexPanelCuentas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_ProvinciaRetencion);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_Inicio);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarProvincia);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionIrpf);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionGarantia);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabeIvaAplicar);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetGarantia);
			this.objZalvovexPanelCuentas.Controls.Add(this.zalvovexLabel17);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexNumericEditor_RetIrpf);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarRetencion);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_CodigoRetencion);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscarTipoIva);
			this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_TipoIva);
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
			// objZalvovexTextEditor_ProvinciaRetencion
			//
			this.objZalvovexTextEditor_ProvinciaRetencion.Clave = false;
			this.objZalvovexTextEditor_ProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_ProvinciaRetencion.Location = new System.Drawing.Point(205, 37);
			this.objZalvovexTextEditor_ProvinciaRetencion.ModificableDiseño = true;
			this.objZalvovexTextEditor_ProvinciaRetencion.ModificableHabilitado = true;
			this.objZalvovexTextEditor_ProvinciaRetencion.ModificableVisible = true;
			this.objZalvovexTextEditor_ProvinciaRetencion.Name = "objZalvovexTextEditor_ProvinciaRetencion";
			this.objZalvovexTextEditor_ProvinciaRetencion.PromptChar = ' ';
			this.objZalvovexTextEditor_ProvinciaRetencion.ZalvovexVisible = true;
			this.objZalvovexTextEditor_ProvinciaRetencion.Size = new System.Drawing.Size(75, 21);
			this.objZalvovexTextEditor_ProvinciaRetencion.SoloLectura = false;
			this.objZalvovexTextEditor_ProvinciaRetencion.TabIndex = 22;
			//
			// objZalvovexTextEditor_Inicio
			//
			this.objZalvovexTextEditor_Inicio.Clave = false;
			this.objZalvovexTextEditor_Inicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Inicio.Location = new System.Drawing.Point(48, 8);
			this.objZalvovexTextEditor_Inicio.ModificableDiseño = true;
			this.objZalvovexTextEditor_Inicio.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Inicio.ModificableVisible = true;
			this.objZalvovexTextEditor_Inicio.Name = "objZalvovexTextEditor_Inicio";
			this.objZalvovexTextEditor_Inicio.PromptChar = ' ';
			this.objZalvovexTextEditor_Inicio.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Inicio.Size = new System.Drawing.Size(92, 21);
			this.objZalvovexTextEditor_Inicio.SoloLectura = false;
			this.objZalvovexTextEditor_Inicio.TabIndex = 21;
			//
			// objZalvovexButton_BuscarProvincia
			//
			this.objZalvovexButton_BuscarProvincia.Clave = false;
			this.objZalvovexButton_BuscarProvincia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarProvincia.Location = new System.Drawing.Point(293, 39);
			this.objZalvovexButton_BuscarProvincia.ModificableDiseño = true;
			this.objZalvovexButton_BuscarProvincia.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarProvincia.ModificableVisible = true;
			this.objZalvovexButton_BuscarProvincia.Name = "objZalvovexButton_BuscarProvincia";
			this.objZalvovexButton_BuscarProvincia.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarProvincia.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarProvincia.SoloLectura = false;
			this.objZalvovexButton_BuscarProvincia.TabIndex = 10;
			this.objZalvovexButton_BuscarProvincia.TabStop = false;
			//
			// objZalvovexLabelRetencionIrpf
			//
			this.objZalvovexLabelRetencionIrpf.Clave = false;
			this.objZalvovexLabelRetencionIrpf.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRetencionIrpf.Location = new System.Drawing.Point(567, 12);
			this.objZalvovexLabelRetencionIrpf.ModificableDiseño = true;
			this.objZalvovexLabelRetencionIrpf.ModificableHabilitado = true;
			this.objZalvovexLabelRetencionIrpf.ModificableVisible = true;
			this.objZalvovexLabelRetencionIrpf.Name = "objZalvovexLabelRetencionIrpf";
			this.objZalvovexLabelRetencionIrpf.ZalvovexVisible = true;
			this.objZalvovexLabelRetencionIrpf.Size = new System.Drawing.Size(70, 15);
			this.objZalvovexLabelRetencionIrpf.SoloLectura = false;
			this.objZalvovexLabelRetencionIrpf.TabIndex = 12;
			this.objZalvovexLabelRetencionIrpf.Text = "% Ret. IRPF";
			//
			// objZalvovexLabelRetencionGarantia
			//
			this.objZalvovexLabelRetencionGarantia.Clave = false;
			this.objZalvovexLabelRetencionGarantia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRetencionGarantia.Location = new System.Drawing.Point(537, 43);
			this.objZalvovexLabelRetencionGarantia.ModificableDiseño = true;
			this.objZalvovexLabelRetencionGarantia.ModificableHabilitado = true;
			this.objZalvovexLabelRetencionGarantia.ModificableVisible = true;
			this.objZalvovexLabelRetencionGarantia.Name = "objZalvovexLabelRetencionGarantia";
			this.objZalvovexLabelRetencionGarantia.ZalvovexVisible = true;
			this.objZalvovexLabelRetencionGarantia.Size = new System.Drawing.Size(98, 14);
			this.objZalvovexLabelRetencionGarantia.SoloLectura = false;
			this.objZalvovexLabelRetencionGarantia.TabIndex = 6;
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
			this.objZalvovexLabeIvaAplicar.TabIndex = 18;
			this.objZalvovexLabeIvaAplicar.Text = "Tipo de IVA a aplicar";
			//
			// objZalvovexNumericEditor_RetGarantia
			//
			this.objZalvovexNumericEditor_RetGarantia.Clave = false;
			this.objZalvovexNumericEditor_RetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_RetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditor_RetGarantia.Location = new System.Drawing.Point(637, 40);
			this.objZalvovexNumericEditor_RetGarantia.MaskInput = "{double:5.2}";
			this.objZalvovexNumericEditor_RetGarantia.MaxValue = 99999.99;
			this.objZalvovexNumericEditor_RetGarantia.MinValue = 0;
			this.objZalvovexNumericEditor_RetGarantia.ModificableDiseño = true;
			this.objZalvovexNumericEditor_RetGarantia.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_RetGarantia.ModificableVisible = true;
			this.objZalvovexNumericEditor_RetGarantia.Name = "objZalvovexNumericEditor_RetGarantia";
			this.objZalvovexNumericEditor_RetGarantia.Nullable = true;
			this.objZalvovexNumericEditor_RetGarantia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditor_RetGarantia.PromptChar = ' ';
			this.objZalvovexNumericEditor_RetGarantia.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_RetGarantia.Size = new System.Drawing.Size(56, 21);
			this.objZalvovexNumericEditor_RetGarantia.SoloLectura = false;
			this.objZalvovexNumericEditor_RetGarantia.TabIndex = 7;
			this.objZalvovexNumericEditor_RetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			//
			// zalvovexLabel17
			//
			this.zalvovexLabel17.Clave = false;
			this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel17.Location = new System.Drawing.Point(119, 43);
			this.zalvovexLabel17.ModificableDiseño = true;
			this.zalvovexLabel17.ModificableHabilitado = true;
			this.zalvovexLabel17.ModificableVisible = true;
			this.zalvovexLabel17.Name = "zalvovexLabel17";
			this.zalvovexLabel17.ZalvovexVisible = true;
			this.zalvovexLabel17.Size = new System.Drawing.Size(75, 14);
			this.zalvovexLabel17.SoloLectura = false;
			this.zalvovexLabel17.TabIndex = 8;
			this.zalvovexLabel17.Text = "Provincia Ret.";
			//
			// objZalvovexNumericEditor_RetIrpf
			//
			this.objZalvovexNumericEditor_RetIrpf.Clave = false;
			this.objZalvovexNumericEditor_RetIrpf.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_RetIrpf.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditor_RetIrpf.Location = new System.Drawing.Point(637, 8);
			this.objZalvovexNumericEditor_RetIrpf.MaskInput = "{double:5.2}";
			this.objZalvovexNumericEditor_RetIrpf.MaxValue = 99999.99;
			this.objZalvovexNumericEditor_RetIrpf.MinValue = 0;
			this.objZalvovexNumericEditor_RetIrpf.ModificableDiseño = true;
			this.objZalvovexNumericEditor_RetIrpf.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_RetIrpf.ModificableVisible = true;
			this.objZalvovexNumericEditor_RetIrpf.Name = "objZalvovexNumericEditor_RetIrpf";
			this.objZalvovexNumericEditor_RetIrpf.Nullable = true;
			this.objZalvovexNumericEditor_RetIrpf.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditor_RetIrpf.PromptChar = ' ';
			this.objZalvovexNumericEditor_RetIrpf.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_RetIrpf.Size = new System.Drawing.Size(56, 21);
			this.objZalvovexNumericEditor_RetIrpf.SoloLectura = false;
			this.objZalvovexNumericEditor_RetIrpf.TabIndex = 13;
			this.objZalvovexNumericEditor_RetIrpf.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditor_RetIrpf.TabStop = false;
			//
			// objZalvovexButton_BuscarRetencion
			//
			this.objZalvovexButton_BuscarRetencion.Clave = false;
			this.objZalvovexButton_BuscarRetencion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarRetencion.Location = new System.Drawing.Point(293, 8);
			this.objZalvovexButton_BuscarRetencion.ModificableDiseño = true;
			this.objZalvovexButton_BuscarRetencion.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarRetencion.ModificableVisible = true;
			this.objZalvovexButton_BuscarRetencion.Name = "objZalvovexButton_BuscarRetencion";
			this.objZalvovexButton_BuscarRetencion.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarRetencion.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarRetencion.SoloLectura = false;
			this.objZalvovexButton_BuscarRetencion.TabIndex = 4;
			this.objZalvovexButton_BuscarRetencion.TabStop = false;
			//
			// objZalvovexTextEditor_CodigoRetencion
			//
			appearance1.TextHAlignAsString = "Right";
			this.objZalvovexTextEditor_CodigoRetencion.Appearance = appearance1;
			this.objZalvovexTextEditor_CodigoRetencion.AutoSize = false;
			this.objZalvovexTextEditor_CodigoRetencion.Clave = false;
			this.objZalvovexTextEditor_CodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_CodigoRetencion.Location = new System.Drawing.Point(215, 8);
			this.objZalvovexTextEditor_CodigoRetencion.MaxLength = 2;
			this.objZalvovexTextEditor_CodigoRetencion.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodigoRetencion.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodigoRetencion.ModificableVisible = false;
			this.objZalvovexTextEditor_CodigoRetencion.Name = "objZalvovexTextEditor_CodigoRetencion";
			this.objZalvovexTextEditor_CodigoRetencion.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodigoRetencion.Size = new System.Drawing.Size(66, 20);
			this.objZalvovexTextEditor_CodigoRetencion.SoloLectura = false;
			this.objZalvovexTextEditor_CodigoRetencion.TabIndex = 3;
			//
			// objZalvovexButton_BuscarTipoIva
			//
			this.objZalvovexButton_BuscarTipoIva.Clave = false;
			this.objZalvovexButton_BuscarTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarTipoIva.Location = new System.Drawing.Point(128, 72);
			this.objZalvovexButton_BuscarTipoIva.ModificableDiseño = true;
			this.objZalvovexButton_BuscarTipoIva.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarTipoIva.ModificableVisible = true;
			this.objZalvovexButton_BuscarTipoIva.Name = "objZalvovexButton_BuscarTipoIva";
			this.objZalvovexButton_BuscarTipoIva.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarTipoIva.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarTipoIva.SoloLectura = false;
			this.objZalvovexButton_BuscarTipoIva.TabIndex = 16;
			this.objZalvovexButton_BuscarTipoIva.TabStop = false;
			//
			// objZalvovexTextEditor_TipoIva
			//
			appearance3.TextHAlignAsString = "Right";
			this.objZalvovexTextEditor_TipoIva.Appearance = appearance3;
			this.objZalvovexTextEditor_TipoIva.AutoSize = false;
			this.objZalvovexTextEditor_TipoIva.Clave = false;
			this.objZalvovexTextEditor_TipoIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_TipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_TipoIva.Location = new System.Drawing.Point(56, 72);
			this.objZalvovexTextEditor_TipoIva.MaxLength = 2;
			this.objZalvovexTextEditor_TipoIva.ModificableDiseño = true;
			this.objZalvovexTextEditor_TipoIva.ModificableHabilitado = true;
			this.objZalvovexTextEditor_TipoIva.ModificableVisible = false;
			this.objZalvovexTextEditor_TipoIva.Name = "objZalvovexTextEditor_TipoIva";
			this.objZalvovexTextEditor_TipoIva.ZalvovexVisible = true;
			this.objZalvovexTextEditor_TipoIva.Size = new System.Drawing.Size(64, 20);
			this.objZalvovexTextEditor_TipoIva.SoloLectura = false;
			this.objZalvovexTextEditor_TipoIva.TabIndex = 15;
			//
			// objZalvovexTextEditor_DescripcionProvincia
			//
			this.objZalvovexTextEditor_DescripcionProvincia.AutoSize = false;
			this.objZalvovexTextEditor_DescripcionProvincia.Clave = false;
			this.objZalvovexTextEditor_DescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_DescripcionProvincia.Location = new System.Drawing.Point(323, 40);
			this.objZalvovexTextEditor_DescripcionProvincia.ModificableDiseño = true;
			this.objZalvovexTextEditor_DescripcionProvincia.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DescripcionProvincia.ModificableVisible = false;
			this.objZalvovexTextEditor_DescripcionProvincia.Name = "objZalvovexTextEditor_DescripcionProvincia";
			this.objZalvovexTextEditor_DescripcionProvincia.ReadOnly = true;
			this.objZalvovexTextEditor_DescripcionProvincia.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DescripcionProvincia.Size = new System.Drawing.Size(210, 20);
			this.objZalvovexTextEditor_DescripcionProvincia.SoloLectura = true;
			this.objZalvovexTextEditor_DescripcionProvincia.TabIndex = 11;
			this.objZalvovexTextEditor_DescripcionProvincia.TabStop = false;
			//
			// objZalvovexTextEditor_DescripcionRetencion
			//
			this.objZalvovexTextEditor_DescripcionRetencion.AutoSize = false;
			this.objZalvovexTextEditor_DescripcionRetencion.Clave = false;
			this.objZalvovexTextEditor_DescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_DescripcionRetencion.Location = new System.Drawing.Point(323, 8);
			this.objZalvovexTextEditor_DescripcionRetencion.ModificableDiseño = true;
			this.objZalvovexTextEditor_DescripcionRetencion.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DescripcionRetencion.ModificableVisible = false;
			this.objZalvovexTextEditor_DescripcionRetencion.Name = "objZalvovexTextEditor_DescripcionRetencion";
			this.objZalvovexTextEditor_DescripcionRetencion.ReadOnly = true;
			this.objZalvovexTextEditor_DescripcionRetencion.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DescripcionRetencion.Size = new System.Drawing.Size(210, 20);
			this.objZalvovexTextEditor_DescripcionRetencion.SoloLectura = true;
			this.objZalvovexTextEditor_DescripcionRetencion.TabIndex = 5;
			this.objZalvovexTextEditor_DescripcionRetencion.TabStop = false;
			//
			// objZalvovexTextEditor_DescripcionIva
			//
			this.objZalvovexTextEditor_DescripcionIva.AutoSize = false;
			this.objZalvovexTextEditor_DescripcionIva.Clave = false;
			this.objZalvovexTextEditor_DescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_DescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_DescripcionIva.Location = new System.Drawing.Point(160, 72);
			this.objZalvovexTextEditor_DescripcionIva.ModificableDiseño = true;
			this.objZalvovexTextEditor_DescripcionIva.ModificableHabilitado = true;
			this.objZalvovexTextEditor_DescripcionIva.ModificableVisible = false;
			this.objZalvovexTextEditor_DescripcionIva.Name = "objZalvovexTextEditor_DescripcionIva";
			this.objZalvovexTextEditor_DescripcionIva.ReadOnly = true;
			this.objZalvovexTextEditor_DescripcionIva.ZalvovexVisible = true;
			this.objZalvovexTextEditor_DescripcionIva.Size = new System.Drawing.Size(200, 20);
			this.objZalvovexTextEditor_DescripcionIva.SoloLectura = true;
			this.objZalvovexTextEditor_DescripcionIva.TabIndex = 17;
			this.objZalvovexTextEditor_DescripcionIva.TabStop = false;
			//
			// objZalvovexLabelCodigoRetencion
			//
			this.objZalvovexLabelCodigoRetencion.Clave = false;
			this.objZalvovexLabelCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoRetencion.Location = new System.Drawing.Point(152, 10);
			this.objZalvovexLabelCodigoRetencion.ModificableDiseño = true;
			this.objZalvovexLabelCodigoRetencion.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoRetencion.ModificableVisible = true;
			this.objZalvovexLabelCodigoRetencion.Name = "objZalvovexLabelCodigoRetencion";
			this.objZalvovexLabelCodigoRetencion.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoRetencion.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelCodigoRetencion.SoloLectura = false;
			this.objZalvovexLabelCodigoRetencion.TabIndex = 2;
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
			this.objZalvovexLabelInicio.TabIndex = 0;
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
			this.objZalvovexLabelTipoIva.TabIndex = 14;
			this.objZalvovexLabelTipoIva.Text = "Tipo IVA";
			//
			// objZalvovexButtonNuevaCuenta
			//
			this.objZalvovexButtonNuevaCuenta.Clave = false;
			this.objZalvovexButtonNuevaCuenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaCuenta.Location = new System.Drawing.Point(8, 136);
			this.objZalvovexButtonNuevaCuenta.ModificableDiseño = true;
			this.objZalvovexButtonNuevaCuenta.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaCuenta.ModificableVisible = true;
			this.objZalvovexButtonNuevaCuenta.Name = "objZalvovexButtonNuevaCuenta";
			this.objZalvovexButtonNuevaCuenta.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaCuenta.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaCuenta.SoloLectura = false;
			this.objZalvovexButtonNuevaCuenta.TabIndex = 1;
			this.objZalvovexButtonNuevaCuenta.Text = "Nueva Línea";
			//
			// objZalvovexWinGridCuentas
			//
			this.objZalvovexWinGridCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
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
			this.objZalvovexWinGridCuentas.Size = new System.Drawing.Size(704, 339);
			this.objZalvovexWinGridCuentas.SoloLectura = false;
			this.objZalvovexWinGridCuentas.TabIndex = 4;
			this.objZalvovexWinGridCuentas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// ultraTabPageControl2
			//
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridPagos);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonNuevoPago);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonNuevoDatoFinanciero);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFinancieros);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexPanelFinanciero);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(732, 541);
			//
			// objZalvovexWinGridPagos
			//
			this.objZalvovexWinGridPagos.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridPagos.Clave = false;
			this.objZalvovexWinGridPagos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridPagos.EventCounter = 0;
			this.objZalvovexWinGridPagos.Location = new System.Drawing.Point(8, 345);
			this.objZalvovexWinGridPagos.ModificableDiseño = true;
			this.objZalvovexWinGridPagos.ModificableHabilitado = true;
			this.objZalvovexWinGridPagos.ModificableVisible = false;
			this.objZalvovexWinGridPagos.Name = "objZalvovexWinGridPagos";
			this.objZalvovexWinGridPagos.ZalvovexVisible = true;
			this.objZalvovexWinGridPagos.Size = new System.Drawing.Size(704, 190);
			this.objZalvovexWinGridPagos.SoloLectura = false;
			this.objZalvovexWinGridPagos.TabIndex = 4;
			this.objZalvovexWinGridPagos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// objZalvovexButtonNuevoPago
			//
			this.objZalvovexButtonNuevoPago.Clave = false;
			this.objZalvovexButtonNuevoPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoPago.Location = new System.Drawing.Point(8, 316);
			this.objZalvovexButtonNuevoPago.ModificableDiseño = true;
			this.objZalvovexButtonNuevoPago.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoPago.ModificableVisible = true;
			this.objZalvovexButtonNuevoPago.Name = "objZalvovexButtonNuevoPago";
			this.objZalvovexButtonNuevoPago.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoPago.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevoPago.SoloLectura = false;
			this.objZalvovexButtonNuevoPago.TabIndex = 3;
			this.objZalvovexButtonNuevoPago.Text = "Nueva Línea";
			//
			// objZalvovexButtonNuevoDatoFinanciero
			//
			this.objZalvovexButtonNuevoDatoFinanciero.Clave = false;
			this.objZalvovexButtonNuevoDatoFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoDatoFinanciero.Location = new System.Drawing.Point(8, 63);
			this.objZalvovexButtonNuevoDatoFinanciero.ModificableDiseño = true;
			this.objZalvovexButtonNuevoDatoFinanciero.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoDatoFinanciero.ModificableVisible = true;
			this.objZalvovexButtonNuevoDatoFinanciero.Name = "objZalvovexButtonNuevoDatoFinanciero";
			this.objZalvovexButtonNuevoDatoFinanciero.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoDatoFinanciero.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevoDatoFinanciero.SoloLectura = false;
			this.objZalvovexButtonNuevoDatoFinanciero.TabIndex = 1;
			this.objZalvovexButtonNuevoDatoFinanciero.Text = "Nueva Línea";
			//
			// objZalvovexWinGridFinancieros
			//
			this.objZalvovexWinGridFinancieros.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexWinGridFinancieros.Clave = false;
			this.objZalvovexWinGridFinancieros.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridFinancieros.EventCounter = 0;
			this.objZalvovexWinGridFinancieros.Location = new System.Drawing.Point(8, 92);
			this.objZalvovexWinGridFinancieros.ModificableDiseño = true;
			this.objZalvovexWinGridFinancieros.ModificableHabilitado = true;
			this.objZalvovexWinGridFinancieros.ModificableVisible = false;
			this.objZalvovexWinGridFinancieros.Name = "objZalvovexWinGridFinancieros";
			this.objZalvovexWinGridFinancieros.ZalvovexVisible = true;
			this.objZalvovexWinGridFinancieros.Size = new System.Drawing.Size(704, 204);
			this.objZalvovexWinGridFinancieros.SoloLectura = false;
			this.objZalvovexWinGridFinancieros.TabIndex = 2;
			this.objZalvovexWinGridFinancieros.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// objZalvovexPanelFinanciero
			//
			this.objZalvovexPanelFinanciero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelFinanciero.Clave = false;
			this.objZalvovexPanelFinanciero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexButton_BuscarFormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditor_FormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexLabelFormaPago);
			this.objZalvovexPanelFinanciero.Controls.Add(this.objZalvovexTextEditorDescripcionPago);
			this.objZalvovexPanelFinanciero.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelFinanciero.ModificableDiseño = true;
			this.objZalvovexPanelFinanciero.ModificableHabilitado = true;
			this.objZalvovexPanelFinanciero.ModificableVisible = false;
			this.objZalvovexPanelFinanciero.Name = "objZalvovexPanelFinanciero";
			this.objZalvovexPanelFinanciero.ZalvovexVisible = true;
			this.objZalvovexPanelFinanciero.Size = new System.Drawing.Size(608, 35);
			this.objZalvovexPanelFinanciero.SoloLectura = false;
			this.objZalvovexPanelFinanciero.TabIndex = 0;
			//
			// objZalvovexButton_BuscarFormaPago
			//
			this.objZalvovexButton_BuscarFormaPago.Clave = false;
			this.objZalvovexButton_BuscarFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarFormaPago.Location = new System.Drawing.Point(192, 5);
			this.objZalvovexButton_BuscarFormaPago.ModificableDiseño = true;
			this.objZalvovexButton_BuscarFormaPago.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarFormaPago.ModificableVisible = true;
			this.objZalvovexButton_BuscarFormaPago.Name = "objZalvovexButton_BuscarFormaPago";
			this.objZalvovexButton_BuscarFormaPago.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarFormaPago.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarFormaPago.SoloLectura = false;
			this.objZalvovexButton_BuscarFormaPago.TabIndex = 2;
			this.objZalvovexButton_BuscarFormaPago.TabStop = false;
			//
			// objZalvovexTextEditor_FormaPago
			//
			this.objZalvovexTextEditor_FormaPago.AutoSize = false;
			this.objZalvovexTextEditor_FormaPago.Clave = false;
			this.objZalvovexTextEditor_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_FormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_FormaPago.Location = new System.Drawing.Point(80, 5);
			this.objZalvovexTextEditor_FormaPago.MaxLength = 5;
			this.objZalvovexTextEditor_FormaPago.ModificableDiseño = true;
			this.objZalvovexTextEditor_FormaPago.ModificableHabilitado = true;
			this.objZalvovexTextEditor_FormaPago.ModificableVisible = false;
			this.objZalvovexTextEditor_FormaPago.Name = "objZalvovexTextEditor_FormaPago";
			this.objZalvovexTextEditor_FormaPago.ZalvovexVisible = true;
			this.objZalvovexTextEditor_FormaPago.Size = new System.Drawing.Size(104, 20);
			this.objZalvovexTextEditor_FormaPago.SoloLectura = false;
			this.objZalvovexTextEditor_FormaPago.TabIndex = 1;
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
			this.objZalvovexLabelFormaPago.TabIndex = 0;
			this.objZalvovexLabelFormaPago.Text = "Forma Pago";
			//
			// objZalvovexTextEditorDescripcionPago
			//
			this.objZalvovexTextEditorDescripcionPago.AutoSize = false;
			this.objZalvovexTextEditorDescripcionPago.Clave = false;
			this.objZalvovexTextEditorDescripcionPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionPago.Location = new System.Drawing.Point(232, 6);
			this.objZalvovexTextEditorDescripcionPago.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionPago.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionPago.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionPago.Name = "objZalvovexTextEditorDescripcionPago";
			this.objZalvovexTextEditorDescripcionPago.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionPago.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionPago.Size = new System.Drawing.Size(280, 20);
			this.objZalvovexTextEditorDescripcionPago.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionPago.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionPago.TabStop = false;
			//
			// objLabel_Posicion
			//
			this.objLabel_Posicion.Location = new System.Drawing.Point(19, 77);
			this.objLabel_Posicion.Name = "objLabel_Posicion";
			this.objLabel_Posicion.Size = new System.Drawing.Size(8, 8);
			this.objLabel_Posicion.TabIndex = 19;
			//
			// errorProviderDatos
			//
			this.errorProviderDatos.ContainerControl = this;
			//
			// objZalvovexTabControlProductos
			//
			this.objZalvovexTabControlProductos.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.objZalvovexTabControlProductos.Clave = false;
			this.objZalvovexTabControlProductos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objZalvovexTabControlProductos.Controls.Add(this.objUltraTabPageControlProductos);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl3);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl8);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl4);
			this.objZalvovexTabControlProductos.Controls.Add(this.ultraTabPageControl5);
			this.errorProviderDatos.SetIconAlignment(this.objZalvovexTabControlProductos, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.errorProviderDatos.SetIconPadding(this.objZalvovexTabControlProductos, 2);
			this.objZalvovexTabControlProductos.Location = new System.Drawing.Point(13, 88);
			this.objZalvovexTabControlProductos.ModificableDiseño = true;
			this.objZalvovexTabControlProductos.ModificableHabilitado = true;
			this.objZalvovexTabControlProductos.ModificableVisible = true;
			this.objZalvovexTabControlProductos.Name = "objZalvovexTabControlProductos";
			this.objZalvovexTabControlProductos.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objZalvovexTabControlProductos.ZalvovexVisible = true;
			this.objZalvovexTabControlProductos.Size = new System.Drawing.Size(808, 552);
			this.objZalvovexTabControlProductos.SoloLectura = false;
			this.objZalvovexTabControlProductos.TabIndex = 20;
			ultraTab7.Key = "Datos";
			ultraTab7.TabPage = this.ultraTabPageControl4;
			ultraTab7.Text = "Datos Generales";
			ultraTab8.Key = "Niveles";
			ultraTab8.TabPage = this.objUltraTabPageControlProductos;
			ultraTab8.Text = "Niveles";
			ultraTab9.Key = "DatosFi";
			ultraTab9.TabPage = this.ultraTabPageControl5;
			ultraTab9.Text = "Datos Financieros";
			ultraTab10.Key = "Presupuestos";
			ultraTab10.TabPage = this.ultraTabPageControl3;
			ultraTab10.Text = "Presupuestos";
			ultraTab11.Key = "Documentos";
			ultraTab11.TabPage = this.ultraTabPageControl8;
			ultraTab11.Text = "Documentos";
			this.objZalvovexTabControlProductos.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				ultraTab7,
				ultraTab8,
				ultraTab9,
				ultraTab10,
				ultraTab11});
			this.objZalvovexTabControlProductos.TabStop = false;
			//
			// ultraTabSharedControlsPage1
			//
			this.errorProviderDatos.SetIconAlignment(this.ultraTabSharedControlsPage1, System.Windows.Forms.ErrorIconAlignment.TopLeft);
			this.errorProviderDatos.SetIconPadding(this.ultraTabSharedControlsPage1, 2);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(804, 526);
			//
			// errorProviderNiveles
			//
			this.errorProviderNiveles.ContainerControl = this;
			//
			// errorProviderDatosFin
			//
			this.errorProviderDatosFin.ContainerControl = this;
			//
			// errorProviderPresupuestos
			//
			this.errorProviderPresupuestos.ContainerControl = this;
			//
			// errorProviderDocumentos
			//
			this.errorProviderDocumentos.ContainerControl = this;
			//
			// objZalvovexButtonCerrar
			//
			this.objZalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonCerrar.Clave = false;
			this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(641, 9);
			this.objZalvovexButtonCerrar.ModificableDiseño = true;
			this.objZalvovexButtonCerrar.ModificableHabilitado = true;
			this.objZalvovexButtonCerrar.ModificableVisible = true;
			this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
			this.objZalvovexButtonCerrar.ZalvovexVisible = true;
			this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCerrar.SoloLectura = false;
			this.objZalvovexButtonCerrar.TabIndex = 22;
			this.objZalvovexButtonCerrar.Text = "Cancelar";
			this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
			//
			// zalvovexPanel2
			//
			this.zalvovexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel2.Clave = false;
			this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonDB);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonBuscarObra);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorCodObra);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorDescDB);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelCodigoCliente);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorDesObra);
			this.zalvovexPanel2.Controls.Add(this.objZalvovexLabelDniNif);
			this.zalvovexPanel2.Location = new System.Drawing.Point(13, 38);
			this.zalvovexPanel2.ModificableDiseño = true;
			this.zalvovexPanel2.ModificableHabilitado = true;
			this.zalvovexPanel2.ModificableVisible = true;
			this.zalvovexPanel2.Name = "zalvovexPanel2";
			this.zalvovexPanel2.ZalvovexVisible = true;
			this.zalvovexPanel2.Size = new System.Drawing.Size(808, 36);
			this.zalvovexPanel2.SoloLectura = false;
			this.zalvovexPanel2.TabIndex = 21;
			//
			// objZalvovexButtonDB
			//
			this.objZalvovexButtonDB.Clave = false;
			this.objZalvovexButtonDB.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDB.Location = new System.Drawing.Point(597, 6);
			this.objZalvovexButtonDB.ModificableDiseño = true;
			this.objZalvovexButtonDB.ModificableHabilitado = true;
			this.objZalvovexButtonDB.ModificableVisible = true;
			this.objZalvovexButtonDB.Name = "objZalvovexButtonDB";
			this.objZalvovexButtonDB.ZalvovexVisible = true;
			this.objZalvovexButtonDB.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonDB.SoloLectura = false;
			this.objZalvovexButtonDB.TabIndex = 2;
			this.objZalvovexButtonDB.TabStop = false;
			this.objZalvovexButtonDB.Click += new System.EventHandler(this.objZalvovexButtonBuscarDB_Click);
			//
			// objZalvovexButtonBuscarObra
			//
			this.objZalvovexButtonBuscarObra.Clave = false;
			this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(168, 6);
			this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
			this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarObra.ModificableVisible = true;
			this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
			this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBuscarObra.SoloLectura = false;
			this.objZalvovexButtonBuscarObra.TabIndex = 0;
			this.objZalvovexButtonBuscarObra.TabStop = false;
			this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
			//
			// objZalvovexTextEditorCodObra
			//
			this.objZalvovexTextEditorCodObra.AutoSize = false;
			this.objZalvovexTextEditorCodObra.Clave = false;
			this.objZalvovexTextEditorCodObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodObra.Location = new System.Drawing.Point(96, 6);
			this.objZalvovexTextEditorCodObra.MaxLength = 5;
			this.objZalvovexTextEditorCodObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodObra.Name = "objZalvovexTextEditorCodObra";
			this.objZalvovexTextEditorCodObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodObra.Size = new System.Drawing.Size(62, 20);
			this.objZalvovexTextEditorCodObra.SoloLectura = false;
			this.objZalvovexTextEditorCodObra.TabIndex = 0;
			//
			// objZalvovexTextEditorDescDB
			//
			this.objZalvovexTextEditorDescDB.AutoSize = false;
			this.objZalvovexTextEditorDescDB.Clave = false;
			this.objZalvovexTextEditorDescDB.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescDB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescDB.Location = new System.Drawing.Point(627, 6);
			this.objZalvovexTextEditorDescDB.MaxLength = 60;
			this.objZalvovexTextEditorDescDB.ModificableDiseño = true;
			this.objZalvovexTextEditorDescDB.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescDB.ModificableVisible = false;
			this.objZalvovexTextEditorDescDB.Name = "objZalvovexTextEditorDescDB";
			this.objZalvovexTextEditorDescDB.ReadOnly = true;
			this.objZalvovexTextEditorDescDB.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescDB.Size = new System.Drawing.Size(168, 20);
			this.objZalvovexTextEditorDescDB.SoloLectura = true;
			this.objZalvovexTextEditorDescDB.TabIndex = 2;
			this.objZalvovexTextEditorDescDB.TabStop = false;
			//
			// objZalvovexLabelCodigoCliente
			//
			this.objZalvovexLabelCodigoCliente.Clave = false;
			this.objZalvovexLabelCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoCliente.Location = new System.Drawing.Point(14, 10);
			this.objZalvovexLabelCodigoCliente.ModificableDiseño = true;
			this.objZalvovexLabelCodigoCliente.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoCliente.ModificableVisible = true;
			this.objZalvovexLabelCodigoCliente.Name = "objZalvovexLabelCodigoCliente";
			this.objZalvovexLabelCodigoCliente.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoCliente.Size = new System.Drawing.Size(76, 19);
			this.objZalvovexLabelCodigoCliente.SoloLectura = false;
			this.objZalvovexLabelCodigoCliente.TabIndex = 0;
			this.objZalvovexLabelCodigoCliente.Text = "Código Obra";
			//
			// objZalvovexTextEditorDesObra
			//
			this.objZalvovexTextEditorDesObra.AutoSize = false;
			this.objZalvovexTextEditorDesObra.Clave = false;
			this.objZalvovexTextEditorDesObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDesObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDesObra.Location = new System.Drawing.Point(198, 6);
			this.objZalvovexTextEditorDesObra.MaxLength = 40;
			this.objZalvovexTextEditorDesObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDesObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDesObra.ModificableVisible = false;
			this.objZalvovexTextEditorDesObra.Name = "objZalvovexTextEditorDesObra";
			this.objZalvovexTextEditorDesObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDesObra.Size = new System.Drawing.Size(278, 20);
			this.objZalvovexTextEditorDesObra.SoloLectura = false;
			this.objZalvovexTextEditorDesObra.TabIndex = 1;
			this.objZalvovexTextEditorDesObra.TabStop = false;
			//
			// objZalvovexLabelDniNif
			//
			this.objZalvovexLabelDniNif.Clave = false;
			this.objZalvovexLabelDniNif.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDniNif.Location = new System.Drawing.Point(489, 10);
			this.objZalvovexLabelDniNif.ModificableDiseño = true;
			this.objZalvovexLabelDniNif.ModificableHabilitado = true;
			this.objZalvovexLabelDniNif.ModificableVisible = true;
			this.objZalvovexLabelDniNif.Name = "objZalvovexLabelDniNif";
			this.objZalvovexLabelDniNif.ZalvovexVisible = true;
			this.objZalvovexLabelDniNif.Size = new System.Drawing.Size(115, 16);
			this.objZalvovexLabelDniNif.SoloLectura = false;
			this.objZalvovexLabelDniNif.TabIndex = 4;
			this.objZalvovexLabelDniNif.Text = "DB Maestro Precios";
			//
			// objZalvovexButtonEliminar
			//
			this.objZalvovexButtonEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonEliminar.Clave = false;
			this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(514, 9);
			this.objZalvovexButtonEliminar.ModificableDiseño = true;
			this.objZalvovexButtonEliminar.ModificableHabilitado = true;
			this.objZalvovexButtonEliminar.ModificableVisible = true;
			this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
			this.objZalvovexButtonEliminar.ZalvovexVisible = true;
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 18;
			this.objZalvovexButtonEliminar.Text = "Eliminar";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			//
			// objZalvovexButtonConfirmarObra
			//
			this.objZalvovexButtonConfirmarObra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonConfirmarObra.Clave = false;
			this.objZalvovexButtonConfirmarObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmarObra.Location = new System.Drawing.Point(394, 9);
			this.objZalvovexButtonConfirmarObra.ModificableDiseño = true;
			this.objZalvovexButtonConfirmarObra.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmarObra.ModificableVisible = true;
			this.objZalvovexButtonConfirmarObra.Name = "objZalvovexButtonConfirmarObra";
			this.objZalvovexButtonConfirmarObra.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmarObra.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonConfirmarObra.SoloLectura = false;
			this.objZalvovexButtonConfirmarObra.TabIndex = 17;
			this.objZalvovexButtonConfirmarObra.Text = "Confirmar";
			this.objZalvovexButtonConfirmarObra.Click += new System.EventHandler(this.objZalvovexButtonConfirmarObra_Click);
			//
			// zalvovexButton1
			//
			this.zalvovexButton1.Clave = false;
			this.zalvovexButton1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton1.Location = new System.Drawing.Point(8, 329);
			this.zalvovexButton1.ModificableDiseño = true;
			this.zalvovexButton1.ModificableHabilitado = true;
			this.zalvovexButton1.ModificableVisible = true;
			this.zalvovexButton1.Name = "zalvovexButton1";
			this.zalvovexButton1.ZalvovexVisible = true;
			this.zalvovexButton1.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton1.SoloLectura = false;
			this.zalvovexButton1.TabIndex = 3;
			this.zalvovexButton1.Text = "Nueva Línea";
			//
			// zalvovexButton2
			//
			this.zalvovexButton2.Clave = false;
			this.zalvovexButton2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton2.Location = new System.Drawing.Point(8, 104);
			this.zalvovexButton2.ModificableDiseño = true;
			this.zalvovexButton2.ModificableHabilitado = true;
			this.zalvovexButton2.ModificableVisible = true;
			this.zalvovexButton2.Name = "zalvovexButton2";
			this.zalvovexButton2.ZalvovexVisible = true;
			this.zalvovexButton2.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton2.SoloLectura = false;
			this.zalvovexButton2.TabIndex = 1;
			this.zalvovexButton2.Text = "Nueva Línea";
			//
			// zalvovexWinGrid1
			//
			this.zalvovexWinGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.zalvovexWinGrid1.Clave = false;
			this.zalvovexWinGrid1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid1.EventCounter = 0;
			this.zalvovexWinGrid1.Location = new System.Drawing.Point(8, 136);
			this.zalvovexWinGrid1.ModificableDiseño = true;
			this.zalvovexWinGrid1.ModificableHabilitado = true;
			this.zalvovexWinGrid1.ModificableVisible = false;
			this.zalvovexWinGrid1.Name = "zalvovexWinGrid1";
			this.zalvovexWinGrid1.ZalvovexVisible = true;
			this.zalvovexWinGrid1.Size = new System.Drawing.Size(704, 177);
			this.zalvovexWinGrid1.SoloLectura = false;
			this.zalvovexWinGrid1.TabIndex = 2;
			this.zalvovexWinGrid1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// zalvovexPanel3
			//
			this.zalvovexPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel3.Clave = false;
			this.zalvovexPanel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel3.Controls.Add(this.zalvovexButton3);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor1);
			this.zalvovexPanel3.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor2);
			this.zalvovexPanel3.Controls.Add(this.zalvovexButton4);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor3);
			this.zalvovexPanel3.Controls.Add(this.zalvovexLabel2);
			this.zalvovexPanel3.Controls.Add(this.zalvovexTextEditor4);
			this.zalvovexPanel3.Location = new System.Drawing.Point(8, 16);
			this.zalvovexPanel3.ModificableDiseño = true;
			this.zalvovexPanel3.ModificableHabilitado = true;
			this.zalvovexPanel3.ModificableVisible = false;
			this.zalvovexPanel3.Name = "zalvovexPanel3";
			this.zalvovexPanel3.ZalvovexVisible = true;
			this.zalvovexPanel3.Size = new System.Drawing.Size(608, 72);
			this.zalvovexPanel3.SoloLectura = false;
			this.zalvovexPanel3.TabIndex = 0;
			//
			// zalvovexButton3
			//
			this.zalvovexButton3.Clave = false;
			this.zalvovexButton3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton3.Location = new System.Drawing.Point(192, 40);
			this.zalvovexButton3.ModificableDiseño = true;
			this.zalvovexButton3.ModificableHabilitado = true;
			this.zalvovexButton3.ModificableVisible = true;
			this.zalvovexButton3.Name = "zalvovexButton3";
			this.zalvovexButton3.ZalvovexVisible = true;
			this.zalvovexButton3.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton3.SoloLectura = false;
			this.zalvovexButton3.TabIndex = 6;
			this.zalvovexButton3.TabStop = false;
			//
			// zalvovexTextEditor1
			//
			this.zalvovexTextEditor1.AutoSize = false;
			this.zalvovexTextEditor1.Clave = false;
			this.zalvovexTextEditor1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor1.Location = new System.Drawing.Point(80, 40);
			this.zalvovexTextEditor1.MaxLength = 2;
			this.zalvovexTextEditor1.ModificableDiseño = true;
			this.zalvovexTextEditor1.ModificableHabilitado = true;
			this.zalvovexTextEditor1.ModificableVisible = false;
			this.zalvovexTextEditor1.Name = "zalvovexTextEditor1";
			this.zalvovexTextEditor1.ZalvovexVisible = true;
			this.zalvovexTextEditor1.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor1.SoloLectura = false;
			this.zalvovexTextEditor1.TabIndex = 5;
			//
			// zalvovexLabel1
			//
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 43);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 4;
			this.zalvovexLabel1.Text = "Domiciliación";
			//
			// zalvovexTextEditor2
			//
			this.zalvovexTextEditor2.AutoSize = false;
			this.zalvovexTextEditor2.Clave = false;
			this.zalvovexTextEditor2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor2.Location = new System.Drawing.Point(232, 40);
			this.zalvovexTextEditor2.ModificableDiseño = true;
			this.zalvovexTextEditor2.ModificableHabilitado = true;
			this.zalvovexTextEditor2.ModificableVisible = false;
			this.zalvovexTextEditor2.Name = "zalvovexTextEditor2";
			this.zalvovexTextEditor2.ReadOnly = true;
			this.zalvovexTextEditor2.ZalvovexVisible = true;
			this.zalvovexTextEditor2.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor2.SoloLectura = true;
			this.zalvovexTextEditor2.TabIndex = 7;
			this.zalvovexTextEditor2.TabStop = false;
			//
			// zalvovexButton4
			//
			this.zalvovexButton4.Clave = false;
			this.zalvovexButton4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton4.Location = new System.Drawing.Point(192, 5);
			this.zalvovexButton4.ModificableDiseño = true;
			this.zalvovexButton4.ModificableHabilitado = true;
			this.zalvovexButton4.ModificableVisible = true;
			this.zalvovexButton4.Name = "zalvovexButton4";
			this.zalvovexButton4.ZalvovexVisible = true;
			this.zalvovexButton4.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton4.SoloLectura = false;
			this.zalvovexButton4.TabIndex = 2;
			this.zalvovexButton4.TabStop = false;
			//
			// zalvovexTextEditor3
			//
			this.zalvovexTextEditor3.AutoSize = false;
			this.zalvovexTextEditor3.Clave = false;
			this.zalvovexTextEditor3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor3.Location = new System.Drawing.Point(80, 5);
			this.zalvovexTextEditor3.MaxLength = 5;
			this.zalvovexTextEditor3.ModificableDiseño = true;
			this.zalvovexTextEditor3.ModificableHabilitado = true;
			this.zalvovexTextEditor3.ModificableVisible = false;
			this.zalvovexTextEditor3.Name = "zalvovexTextEditor3";
			this.zalvovexTextEditor3.ZalvovexVisible = true;
			this.zalvovexTextEditor3.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor3.SoloLectura = false;
			this.zalvovexTextEditor3.TabIndex = 1;
			//
			// zalvovexLabel2
			//
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(8, 9);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 0;
			this.zalvovexLabel2.Text = "Forma Pago";
			//
			// zalvovexTextEditor4
			//
			this.zalvovexTextEditor4.AutoSize = false;
			this.zalvovexTextEditor4.Clave = false;
			this.zalvovexTextEditor4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor4.Location = new System.Drawing.Point(232, 6);
			this.zalvovexTextEditor4.ModificableDiseño = true;
			this.zalvovexTextEditor4.ModificableHabilitado = true;
			this.zalvovexTextEditor4.ModificableVisible = false;
			this.zalvovexTextEditor4.Name = "zalvovexTextEditor4";
			this.zalvovexTextEditor4.ReadOnly = true;
			this.zalvovexTextEditor4.ZalvovexVisible = true;
			this.zalvovexTextEditor4.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor4.SoloLectura = true;
			this.zalvovexTextEditor4.TabIndex = 3;
			this.zalvovexTextEditor4.TabStop = false;
			//
			// zalvovexButton5
			//
			this.zalvovexButton5.Clave = false;
			this.zalvovexButton5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton5.Location = new System.Drawing.Point(8, 329);
			this.zalvovexButton5.ModificableDiseño = true;
			this.zalvovexButton5.ModificableHabilitado = true;
			this.zalvovexButton5.ModificableVisible = true;
			this.zalvovexButton5.Name = "zalvovexButton5";
			this.zalvovexButton5.ZalvovexVisible = true;
			this.zalvovexButton5.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton5.SoloLectura = false;
			this.zalvovexButton5.TabIndex = 3;
			this.zalvovexButton5.Text = "Nueva Línea";
			//
			// zalvovexButton6
			//
			this.zalvovexButton6.Clave = false;
			this.zalvovexButton6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton6.Location = new System.Drawing.Point(8, 104);
			this.zalvovexButton6.ModificableDiseño = true;
			this.zalvovexButton6.ModificableHabilitado = true;
			this.zalvovexButton6.ModificableVisible = true;
			this.zalvovexButton6.Name = "zalvovexButton6";
			this.zalvovexButton6.ZalvovexVisible = true;
			this.zalvovexButton6.Size = new System.Drawing.Size(108, 23);
			this.zalvovexButton6.SoloLectura = false;
			this.zalvovexButton6.TabIndex = 1;
			this.zalvovexButton6.Text = "Nueva Línea";
			//
			// zalvovexWinGrid2
			//
			this.zalvovexWinGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
			this.zalvovexWinGrid2.Clave = false;
			this.zalvovexWinGrid2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexWinGrid2.EventCounter = 0;
			this.zalvovexWinGrid2.Location = new System.Drawing.Point(8, 136);
			this.zalvovexWinGrid2.ModificableDiseño = true;
			this.zalvovexWinGrid2.ModificableHabilitado = true;
			this.zalvovexWinGrid2.ModificableVisible = false;
			this.zalvovexWinGrid2.Name = "zalvovexWinGrid2";
			this.zalvovexWinGrid2.ZalvovexVisible = true;
			this.zalvovexWinGrid2.Size = new System.Drawing.Size(704, 177);
			this.zalvovexWinGrid2.SoloLectura = false;
			this.zalvovexWinGrid2.TabIndex = 2;
			this.zalvovexWinGrid2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// zalvovexPanel4
			//
			this.zalvovexPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel4.Clave = false;
			this.zalvovexPanel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel4.Controls.Add(this.zalvovexButton7);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor5);
			this.zalvovexPanel4.Controls.Add(this.zalvovexLabel3);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor6);
			this.zalvovexPanel4.Controls.Add(this.zalvovexButton8);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor7);
			this.zalvovexPanel4.Controls.Add(this.zalvovexLabel4);
			this.zalvovexPanel4.Controls.Add(this.zalvovexTextEditor8);
			this.zalvovexPanel4.Location = new System.Drawing.Point(8, 16);
			this.zalvovexPanel4.ModificableDiseño = true;
			this.zalvovexPanel4.ModificableHabilitado = true;
			this.zalvovexPanel4.ModificableVisible = false;
			this.zalvovexPanel4.Name = "zalvovexPanel4";
			this.zalvovexPanel4.ZalvovexVisible = true;
			this.zalvovexPanel4.Size = new System.Drawing.Size(608, 72);
			this.zalvovexPanel4.SoloLectura = false;
			this.zalvovexPanel4.TabIndex = 0;
			//
			// zalvovexButton7
			//
			this.zalvovexButton7.Clave = false;
			this.zalvovexButton7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton7.Location = new System.Drawing.Point(192, 40);
			this.zalvovexButton7.ModificableDiseño = true;
			this.zalvovexButton7.ModificableHabilitado = true;
			this.zalvovexButton7.ModificableVisible = true;
			this.zalvovexButton7.Name = "zalvovexButton7";
			this.zalvovexButton7.ZalvovexVisible = true;
			this.zalvovexButton7.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton7.SoloLectura = false;
			this.zalvovexButton7.TabIndex = 6;
			this.zalvovexButton7.TabStop = false;
			//
			// zalvovexTextEditor5
			//
			this.zalvovexTextEditor5.AutoSize = false;
			this.zalvovexTextEditor5.Clave = false;
			this.zalvovexTextEditor5.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor5.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor5.Location = new System.Drawing.Point(80, 40);
			this.zalvovexTextEditor5.MaxLength = 2;
			this.zalvovexTextEditor5.ModificableDiseño = true;
			this.zalvovexTextEditor5.ModificableHabilitado = true;
			this.zalvovexTextEditor5.ModificableVisible = false;
			this.zalvovexTextEditor5.Name = "zalvovexTextEditor5";
			this.zalvovexTextEditor5.ZalvovexVisible = true;
			this.zalvovexTextEditor5.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor5.SoloLectura = false;
			this.zalvovexTextEditor5.TabIndex = 5;
			//
			// zalvovexLabel3
			//
			this.zalvovexLabel3.Clave = false;
			this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel3.Location = new System.Drawing.Point(8, 43);
			this.zalvovexLabel3.ModificableDiseño = true;
			this.zalvovexLabel3.ModificableHabilitado = true;
			this.zalvovexLabel3.ModificableVisible = true;
			this.zalvovexLabel3.Name = "zalvovexLabel3";
			this.zalvovexLabel3.ZalvovexVisible = true;
			this.zalvovexLabel3.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel3.SoloLectura = false;
			this.zalvovexLabel3.TabIndex = 4;
			this.zalvovexLabel3.Text = "Domiciliación";
			//
			// zalvovexTextEditor6
			//
			this.zalvovexTextEditor6.AutoSize = false;
			this.zalvovexTextEditor6.Clave = false;
			this.zalvovexTextEditor6.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor6.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor6.Location = new System.Drawing.Point(232, 40);
			this.zalvovexTextEditor6.ModificableDiseño = true;
			this.zalvovexTextEditor6.ModificableHabilitado = true;
			this.zalvovexTextEditor6.ModificableVisible = false;
			this.zalvovexTextEditor6.Name = "zalvovexTextEditor6";
			this.zalvovexTextEditor6.ReadOnly = true;
			this.zalvovexTextEditor6.ZalvovexVisible = true;
			this.zalvovexTextEditor6.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor6.SoloLectura = true;
			this.zalvovexTextEditor6.TabIndex = 7;
			this.zalvovexTextEditor6.TabStop = false;
			//
			// zalvovexButton8
			//
			this.zalvovexButton8.Clave = false;
			this.zalvovexButton8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexButton8.Location = new System.Drawing.Point(192, 5);
			this.zalvovexButton8.ModificableDiseño = true;
			this.zalvovexButton8.ModificableHabilitado = true;
			this.zalvovexButton8.ModificableVisible = true;
			this.zalvovexButton8.Name = "zalvovexButton8";
			this.zalvovexButton8.ZalvovexVisible = true;
			this.zalvovexButton8.Size = new System.Drawing.Size(24, 21);
			this.zalvovexButton8.SoloLectura = false;
			this.zalvovexButton8.TabIndex = 2;
			this.zalvovexButton8.TabStop = false;
			//
			// zalvovexTextEditor7
			//
			this.zalvovexTextEditor7.AutoSize = false;
			this.zalvovexTextEditor7.Clave = false;
			this.zalvovexTextEditor7.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor7.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor7.Location = new System.Drawing.Point(80, 5);
			this.zalvovexTextEditor7.MaxLength = 5;
			this.zalvovexTextEditor7.ModificableDiseño = true;
			this.zalvovexTextEditor7.ModificableHabilitado = true;
			this.zalvovexTextEditor7.ModificableVisible = false;
			this.zalvovexTextEditor7.Name = "zalvovexTextEditor7";
			this.zalvovexTextEditor7.ZalvovexVisible = true;
			this.zalvovexTextEditor7.Size = new System.Drawing.Size(104, 20);
			this.zalvovexTextEditor7.SoloLectura = false;
			this.zalvovexTextEditor7.TabIndex = 1;
			//
			// zalvovexLabel4
			//
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(8, 9);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(72, 16);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 0;
			this.zalvovexLabel4.Text = "Forma Pago";
			//
			// zalvovexTextEditor8
			//
			this.zalvovexTextEditor8.AutoSize = false;
			this.zalvovexTextEditor8.Clave = false;
			this.zalvovexTextEditor8.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTextEditor8.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.zalvovexTextEditor8.Location = new System.Drawing.Point(232, 6);
			this.zalvovexTextEditor8.ModificableDiseño = true;
			this.zalvovexTextEditor8.ModificableHabilitado = true;
			this.zalvovexTextEditor8.ModificableVisible = false;
			this.zalvovexTextEditor8.Name = "zalvovexTextEditor8";
			this.zalvovexTextEditor8.ReadOnly = true;
			this.zalvovexTextEditor8.ZalvovexVisible = true;
			this.zalvovexTextEditor8.Size = new System.Drawing.Size(280, 20);
			this.zalvovexTextEditor8.SoloLectura = true;
			this.zalvovexTextEditor8.TabIndex = 3;
			this.zalvovexTextEditor8.TabStop = false;
			//
			// ObraBoundFormTest
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 667);
			this.Controls.Add(this.objZalvovexButtonCerrar);
			this.Controls.Add(this.zalvovexPanel2);
			this.Controls.Add(this.objLabel_Posicion);
			this.Controls.Add(this.objZalvovexTabControlProductos);
			this.Controls.Add(this.objZalvovexButtonEliminar);
			this.Controls.Add(this.objZalvovexButtonConfirmarObra);
			this.Name = "ObraBoundFormTest";
			this.Text = "Mantenimiento de Obra";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObraBoundFormTest_FormClosing);
			this.ultraTabPageControl4.ResumeLayout(false);
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesEmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorRech)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorPres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorAdj)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorAlta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNroContrato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTecnico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAdmi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAyud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorJefe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesPob)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDirec)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodPos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesCodPos)).EndInit();
			this.objUltraTabPageControlProductos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridNiveles)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.zalvovexPanel5.ResumeLayout(false);
			this.zalvovexPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorImputacion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorEntrega)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPagoRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesFPagoRet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesFPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodCli)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNomCli)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPresupuestos)).EndInit();
			this.ultraTabPageControl8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.objZalvovexPanelCuentas.ResumeLayout(false);
			this.objZalvovexPanelCuentas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_ProvinciaRetencion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_Inicio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetGarantia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_RetIrpf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_CodigoRetencion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_TipoIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionProvincia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionRetencion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_DescripcionIva)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCuentas)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPagos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFinancieros)).EndInit();
			this.objZalvovexPanelFinanciero.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_FormaPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDatos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlProductos)).EndInit();
			this.objZalvovexTabControlProductos.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProviderNiveles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDatosFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderPresupuestos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderDocumentos)).EndInit();
			this.zalvovexPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid1)).EndInit();
			this.zalvovexPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid2)).EndInit();
			this.zalvovexPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditor8)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
