using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrariTor;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

using System.Windows.Forms.Layout;
using Infragistics.Win.UltraWinStatusBar;

using WelriTor;

namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Presupuestos
{
	public partial class FormSubcontratasDescompuestos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Builds the form's control tree. Layout and init are suspended before properties are set
		/// and resumed only after every editor's EndInit, so panels lay out once with final sizes
		/// and values.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelClaves = new WelriTor.ZalvovexPanel();
			this.objZalvovexLabelContrato = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorContrato = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelDescompuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorDescompuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorPresupuesto = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCapitulo = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCapitulo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexPanelDescripcion = new WelriTor.ZalvovexPanel();
			this.objZalvovexCurrencyEditorPrecioVenta = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesSubcontratadas = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
			this.objshmLabelDescripcion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnidadesPendientesEjecucion = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnidadesSubcontratadas = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPrecioPrevistoProyecto = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelPrecioVenta = new WelriTor.ZalvovexLabel();
			this.objZalvovexPanelDatosSubcontrata = new WelriTor.ZalvovexPanel();
			this.objZalvovexNumericEditorUnidadesPAR = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexCurrencyEditorPrecioMedioPAR = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImportePAR = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCheckEditorPAR = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexPanelDatosSubcontrataInterior = new WelriTor.ZalvovexPanel();
			this.objZalvovexCurrencyEditorImportePARSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexNumericEditorUnidadesPARSubcontrata = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesMATSubcontrata = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelImporteSubcontrata = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnidadesSubcontrata = new WelriTor.ZalvovexLabel();
			this.objZalvovexCurrencyEditorImporteMOSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteMATSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexNumericEditorUnidadesMOSubcontrata = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexLabelSubcontratadas = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorUnidadesTOT = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesMAT = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesMAQ = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorUnidadesMO = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexCurrencyEditorPrecioMedioTOT = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteTOT = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMAQ = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteMAQ = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMAT = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteMAT = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorPrecioMedioMO = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCurrencyEditorImporteMO = new WelriTor.ZalvovexCurrencyEditor();
			this.objZalvovexCheckEditorMAT = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorMO = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexLabelPrecioMedio = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelImporte = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUnidades = new WelriTor.ZalvovexLabel();
			this.objZalvovexCheckEditorMAQ = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexCheckEditorTOT = new WelriTor.ZalvovexCheckEditor();
			this.objErrorProviderConfirmar = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexButtonPermitirAnulaciones = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelNoSubcontratables = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxNoSubcontratables = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelNoAnulables = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxNoAnulables = new WelriTor.ZalvovexUltraPictureBox();
			this.objErrorProviderUnidadesMO = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderUnidadesMAT = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderUnidadesMAQ = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderUnidadesPAR = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderUnidadesTOT = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImporteMO = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImporteMAT = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImporteMAQ = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImportePAR = new System.Windows.Forms.ErrorProvider(this.components);
			this.objErrorProviderImporteTOT = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexPanelClaves.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContrato)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescompuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCapitulo)).BeginInit();
			this.objZalvovexPanelDescripcion.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioPrevistoProyecto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPendientesEjecucion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesSubcontratadas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
			this.objZalvovexPanelDatosSubcontrata.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPAR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioPAR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePAR)).BeginInit();
			this.objZalvovexPanelDatosSubcontrataInterior.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePARSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPARSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMATSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesTOTSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMOSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMATSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOTSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMOSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAQSubcontrata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesTOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioTOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConfirmar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMAQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesPAR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesTOT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMAT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMAQ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImportePAR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteTOT)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(645, 7);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 2;
			this.objZalvovexButtonConfirmar.Text = "Confirmar";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexPanelClaves
			// 
			this.objZalvovexPanelClaves.Clave = false;
			this.objZalvovexPanelClaves.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelContrato);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorContrato);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelDescompuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorDescompuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorObra);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelPresupuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorPresupuesto);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelCapitulo);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexTextEditorCapitulo);
			this.objZalvovexPanelClaves.Controls.Add(this.objZalvovexLabelObra);
			this.objZalvovexPanelClaves.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexPanelClaves.ModificableDiseño = true;
			this.objZalvovexPanelClaves.ModificableHabilitado = true;
			this.objZalvovexPanelClaves.ModificableVisible = false;
			this.objZalvovexPanelClaves.Name = "objZalvovexPanelClaves";
			this.objZalvovexPanelClaves.ZalvovexVisible = true;
			this.objZalvovexPanelClaves.Size = new System.Drawing.Size(521, 61);
			this.objZalvovexPanelClaves.SoloLectura = false;
			this.objZalvovexPanelClaves.TabIndex = 0;
			// 
			// objZalvovexLabelContrato
			// 
			this.objZalvovexLabelContrato.Clave = false;
			this.objZalvovexLabelContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContrato.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelContrato.ModificableDiseño = true;
			this.objZalvovexLabelContrato.ModificableHabilitado = true;
			this.objZalvovexLabelContrato.ModificableVisible = true;
			this.objZalvovexLabelContrato.Name = "objZalvovexLabelContrato";
			this.objZalvovexLabelContrato.ZalvovexVisible = true;
			this.objZalvovexLabelContrato.Size = new System.Drawing.Size(49, 16);
			this.objZalvovexLabelContrato.SoloLectura = false;
			this.objZalvovexLabelContrato.TabIndex = 6;
			this.objZalvovexLabelContrato.Text = "Contrato";
			// 
			// objZalvovexTextEditorContrato
			// 
			this.objZalvovexTextEditorContrato.AutoSize = false;
			this.objZalvovexTextEditorContrato.Clave = false;
			this.objZalvovexTextEditorContrato.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorContrato.Location = new System.Drawing.Point(60, 34);
			this.objZalvovexTextEditorContrato.ModificableDiseño = true;
			this.objZalvovexTextEditorContrato.ModificableHabilitado = true;
			this.objZalvovexTextEditorContrato.ModificableVisible = false;
			this.objZalvovexTextEditorContrato.Name = "objZalvovexTextEditorContrato";
			this.objZalvovexTextEditorContrato.ZalvovexVisible = true;
			this.objZalvovexTextEditorContrato.Size = new System.Drawing.Size(34, 20);
			this.objZalvovexTextEditorContrato.SoloLectura = false;
			this.objZalvovexTextEditorContrato.TabIndex = 7;
			// 
			// objZalvovexLabelDescompuesto
			// 
			this.objZalvovexLabelDescompuesto.Clave = false;
			this.objZalvovexLabelDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelDescompuesto.Location = new System.Drawing.Point(128, 36);
			this.objZalvovexLabelDescompuesto.ModificableDiseño = true;
			this.objZalvovexLabelDescompuesto.ModificableHabilitado = true;
			this.objZalvovexLabelDescompuesto.ModificableVisible = true;
			this.objZalvovexLabelDescompuesto.Name = "objZalvovexLabelDescompuesto";
			this.objZalvovexLabelDescompuesto.ZalvovexVisible = true;
			this.objZalvovexLabelDescompuesto.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelDescompuesto.SoloLectura = false;
			this.objZalvovexLabelDescompuesto.TabIndex = 8;
			this.objZalvovexLabelDescompuesto.Text = "Descompuesto";
			// 
			// objZalvovexTextEditorDescompuesto
			// 
			this.objZalvovexTextEditorDescompuesto.AutoSize = false;
			this.objZalvovexTextEditorDescompuesto.Clave = false;
			this.objZalvovexTextEditorDescompuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescompuesto.Location = new System.Drawing.Point(210, 34);
			this.objZalvovexTextEditorDescompuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorDescompuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescompuesto.ModificableVisible = false;
			this.objZalvovexTextEditorDescompuesto.Name = "objZalvovexTextEditorDescompuesto";
			this.objZalvovexTextEditorDescompuesto.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescompuesto.Size = new System.Drawing.Size(140, 20);
			this.objZalvovexTextEditorDescompuesto.SoloLectura = false;
			this.objZalvovexTextEditorDescompuesto.TabIndex = 9;
			// 
			// objZalvovexTextEditorObra
			// 
			this.objZalvovexTextEditorObra.AutoSize = false;
			this.objZalvovexTextEditorObra.Clave = false;
			this.objZalvovexTextEditorObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorObra.Location = new System.Drawing.Point(60, 6);
			this.objZalvovexTextEditorObra.ModificableDiseño = true;
			this.objZalvovexTextEditorObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorObra.ModificableVisible = false;
			this.objZalvovexTextEditorObra.Name = "objZalvovexTextEditorObra";
			this.objZalvovexTextEditorObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorObra.Size = new System.Drawing.Size(52, 20);
			this.objZalvovexTextEditorObra.SoloLectura = false;
			this.objZalvovexTextEditorObra.TabIndex = 1;
			// 
			// objZalvovexLabelPresupuesto
			// 
			this.objZalvovexLabelPresupuesto.Clave = false;
			this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(128, 8);
			this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
			this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
			this.objZalvovexLabelPresupuesto.ModificableVisible = true;
			this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
			this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
			this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelPresupuesto.SoloLectura = false;
			this.objZalvovexLabelPresupuesto.TabIndex = 2;
			this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
			// 
			// objZalvovexTextEditorPresupuesto
			// 
			this.objZalvovexTextEditorPresupuesto.AutoSize = false;
			this.objZalvovexTextEditorPresupuesto.Clave = false;
			this.objZalvovexTextEditorPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPresupuesto.Location = new System.Drawing.Point(210, 6);
			this.objZalvovexTextEditorPresupuesto.ModificableDiseño = true;
			this.objZalvovexTextEditorPresupuesto.ModificableHabilitado = true;
			this.objZalvovexTextEditorPresupuesto.ModificableVisible = false;
			this.objZalvovexTextEditorPresupuesto.Name = "objZalvovexTextEditorPresupuesto";
			this.objZalvovexTextEditorPresupuesto.ZalvovexVisible = true;
			this.objZalvovexTextEditorPresupuesto.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorPresupuesto.SoloLectura = false;
			this.objZalvovexTextEditorPresupuesto.TabIndex = 3;
			// 
			// objZalvovexLabelCapitulo
			// 
			this.objZalvovexLabelCapitulo.Clave = false;
			this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(362, 8);
			this.objZalvovexLabelCapitulo.ModificableDiseño = true;
			this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
			this.objZalvovexLabelCapitulo.ModificableVisible = true;
			this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
			this.objZalvovexLabelCapitulo.ZalvovexVisible = true;
			this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(46, 16);
			this.objZalvovexLabelCapitulo.SoloLectura = false;
			this.objZalvovexLabelCapitulo.TabIndex = 4;
			this.objZalvovexLabelCapitulo.Text = "Capítulo";
			// 
			// objZalvovexTextEditorCapitulo
			// 
			this.objZalvovexTextEditorCapitulo.AutoSize = false;
			this.objZalvovexTextEditorCapitulo.Clave = false;
			this.objZalvovexTextEditorCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCapitulo.Location = new System.Drawing.Point(417, 6);
			this.objZalvovexTextEditorCapitulo.ModificableDiseño = true;
			this.objZalvovexTextEditorCapitulo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCapitulo.ModificableVisible = false;
			this.objZalvovexTextEditorCapitulo.Name = "objZalvovexTextEditorCapitulo";
			this.objZalvovexTextEditorCapitulo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCapitulo.Size = new System.Drawing.Size(96, 20);
			this.objZalvovexTextEditorCapitulo.SoloLectura = false;
			this.objZalvovexTextEditorCapitulo.TabIndex = 5;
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
			this.objZalvovexLabelObra.Size = new System.Drawing.Size(49, 16);
			this.objZalvovexLabelObra.SoloLectura = false;
			this.objZalvovexLabelObra.TabIndex = 0;
			this.objZalvovexLabelObra.Text = "Obra";
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(557, 7);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 1;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexPanelDescripcion
			// 
			this.objZalvovexPanelDescripcion.Clave = false;
			this.objZalvovexPanelDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexCurrencyEditorPrecioVenta);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexCurrencyEditorPrecioPrevistoProyecto);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexNumericEditorUnidadesPendientesEjecucion);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexNumericEditorUnidadesSubcontratadas);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexTextEditorDescripcion);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objshmLabelDescripcion);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexLabelUnidadesPendientesEjecucion);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexLabelUnidadesSubcontratadas);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexLabelPrecioPrevistoProyecto);
			this.objZalvovexPanelDescripcion.Controls.Add(this.objZalvovexLabelPrecioVenta);
			this.objZalvovexPanelDescripcion.Location = new System.Drawing.Point(8, 76);
			this.objZalvovexPanelDescripcion.ModificableDiseño = true;
			this.objZalvovexPanelDescripcion.ModificableHabilitado = true;
			this.objZalvovexPanelDescripcion.ModificableVisible = false;
			this.objZalvovexPanelDescripcion.Name = "objZalvovexPanelDescripcion";
			this.objZalvovexPanelDescripcion.ZalvovexVisible = true;
			this.objZalvovexPanelDescripcion.Size = new System.Drawing.Size(721, 121);
			this.objZalvovexPanelDescripcion.SoloLectura = false;
			this.objZalvovexPanelDescripcion.TabIndex = 4;
			// 
			// objZalvovexCurrencyEditorPrecioVenta
			// 
			this.objZalvovexCurrencyEditorPrecioVenta.Clave = false;
			this.objZalvovexCurrencyEditorPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioVenta.Location = new System.Drawing.Point(470, 37);
			this.objZalvovexCurrencyEditorPrecioVenta.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioVenta.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioVenta.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioVenta.Name = "objZalvovexCurrencyEditorPrecioVenta";
			this.objZalvovexCurrencyEditorPrecioVenta.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioVenta.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexCurrencyEditorPrecioVenta.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioVenta.TabIndex = 7;
			// 
			// objZalvovexCurrencyEditorPrecioPrevistoProyecto
			// 
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.Clave = false;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.Location = new System.Drawing.Point(144, 37);
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.Name = "objZalvovexCurrencyEditorPrecioPrevistoProyecto";
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioPrevistoProyecto.TabIndex = 5;
			// 
			// objZalvovexNumericEditorUnidadesPendientesEjecucion
			// 
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.Clave = false;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.Location = new System.Drawing.Point(470, 6);
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.Name = "objZalvovexNumericEditorUnidadesPendientesEjecucion";
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesPendientesEjecucion.TabIndex = 3;
			// 
			// objZalvovexNumericEditorUnidadesSubcontratadas
			// 
			this.objZalvovexNumericEditorUnidadesSubcontratadas.Clave = false;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.Location = new System.Drawing.Point(144, 6);
			this.objZalvovexNumericEditorUnidadesSubcontratadas.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.Name = "objZalvovexNumericEditorUnidadesSubcontratadas";
			this.objZalvovexNumericEditorUnidadesSubcontratadas.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesSubcontratadas.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.Size = new System.Drawing.Size(132, 21);
			this.objZalvovexNumericEditorUnidadesSubcontratadas.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesSubcontratadas.TabIndex = 1;
			// 
			// objZalvovexTextEditorDescripcion
			// 
			this.objZalvovexTextEditorDescripcion.AcceptsReturn = true;
			this.objZalvovexTextEditorDescripcion.AutoSize = false;
			this.objZalvovexTextEditorDescripcion.Clave = false;
			this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(144, 66);
			this.objZalvovexTextEditorDescripcion.MaxLength = 40;
			this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcion.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcion.Multiline = true;
			this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
			this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(569, 49);
			this.objZalvovexTextEditorDescripcion.SoloLectura = false;
			this.objZalvovexTextEditorDescripcion.TabIndex = 9;
			// 
			// objshmLabelDescripcion
			// 
			this.objshmLabelDescripcion.Clave = false;
			this.objshmLabelDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objshmLabelDescripcion.Location = new System.Drawing.Point(8, 66);
			this.objshmLabelDescripcion.ModificableDiseño = true;
			this.objshmLabelDescripcion.ModificableHabilitado = true;
			this.objshmLabelDescripcion.ModificableVisible = true;
			this.objshmLabelDescripcion.Name = "objshmLabelDescripcion";
			this.objshmLabelDescripcion.ZalvovexVisible = true;
			this.objshmLabelDescripcion.Size = new System.Drawing.Size(126, 16);
			this.objshmLabelDescripcion.SoloLectura = false;
			this.objshmLabelDescripcion.TabIndex = 8;
			this.objshmLabelDescripcion.Text = "Descripción";
			// 
			// objZalvovexLabelUnidadesPendientesEjecucion
			// 
			this.objZalvovexLabelUnidadesPendientesEjecucion.Clave = false;
			this.objZalvovexLabelUnidadesPendientesEjecucion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnidadesPendientesEjecucion.Location = new System.Drawing.Point(305, 8);
			this.objZalvovexLabelUnidadesPendientesEjecucion.ModificableDiseño = true;
			this.objZalvovexLabelUnidadesPendientesEjecucion.ModificableHabilitado = true;
			this.objZalvovexLabelUnidadesPendientesEjecucion.ModificableVisible = true;
			this.objZalvovexLabelUnidadesPendientesEjecucion.Name = "objZalvovexLabelUnidadesPendientesEjecucion";
			this.objZalvovexLabelUnidadesPendientesEjecucion.ZalvovexVisible = true;
			this.objZalvovexLabelUnidadesPendientesEjecucion.Size = new System.Drawing.Size(162, 16);
			this.objZalvovexLabelUnidadesPendientesEjecucion.SoloLectura = false;
			this.objZalvovexLabelUnidadesPendientesEjecucion.TabIndex = 2;
			this.objZalvovexLabelUnidadesPendientesEjecucion.Text = "Unidades pendientes ejecución";
			// 
			// objZalvovexLabelUnidadesSubcontratadas
			// 
			this.objZalvovexLabelUnidadesSubcontratadas.Clave = false;
			this.objZalvovexLabelUnidadesSubcontratadas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnidadesSubcontratadas.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelUnidadesSubcontratadas.ModificableDiseño = true;
			this.objZalvovexLabelUnidadesSubcontratadas.ModificableHabilitado = true;
			this.objZalvovexLabelUnidadesSubcontratadas.ModificableVisible = true;
			this.objZalvovexLabelUnidadesSubcontratadas.Name = "objZalvovexLabelUnidadesSubcontratadas";
			this.objZalvovexLabelUnidadesSubcontratadas.ZalvovexVisible = true;
			this.objZalvovexLabelUnidadesSubcontratadas.Size = new System.Drawing.Size(133, 16);
			this.objZalvovexLabelUnidadesSubcontratadas.SoloLectura = false;
			this.objZalvovexLabelUnidadesSubcontratadas.TabIndex = 0;
			this.objZalvovexLabelUnidadesSubcontratadas.Text = "Unidades subcontratadas";
			// 
			// objZalvovexLabelPrecioPrevistoProyecto
			// 
			this.objZalvovexLabelPrecioPrevistoProyecto.Clave = false;
			this.objZalvovexLabelPrecioPrevistoProyecto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPrecioPrevistoProyecto.Location = new System.Drawing.Point(8, 39);
			this.objZalvovexLabelPrecioPrevistoProyecto.ModificableDiseño = true;
			this.objZalvovexLabelPrecioPrevistoProyecto.ModificableHabilitado = true;
			this.objZalvovexLabelPrecioPrevistoProyecto.ModificableVisible = true;
			this.objZalvovexLabelPrecioPrevistoProyecto.Name = "objZalvovexLabelPrecioPrevistoProyecto";
			this.objZalvovexLabelPrecioPrevistoProyecto.ZalvovexVisible = true;
			this.objZalvovexLabelPrecioPrevistoProyecto.Size = new System.Drawing.Size(126, 16);
			this.objZalvovexLabelPrecioPrevistoProyecto.SoloLectura = false;
			this.objZalvovexLabelPrecioPrevistoProyecto.TabIndex = 4;
			this.objZalvovexLabelPrecioPrevistoProyecto.Text = "Precio previsto proyecto";
			// 
			// objZalvovexLabelPrecioVenta
			// 
			this.objZalvovexLabelPrecioVenta.Clave = false;
			this.objZalvovexLabelPrecioVenta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPrecioVenta.Location = new System.Drawing.Point(305, 39);
			this.objZalvovexLabelPrecioVenta.ModificableDiseño = true;
			this.objZalvovexLabelPrecioVenta.ModificableHabilitado = true;
			this.objZalvovexLabelPrecioVenta.ModificableVisible = true;
			this.objZalvovexLabelPrecioVenta.Name = "objZalvovexLabelPrecioVenta";
			this.objZalvovexLabelPrecioVenta.ZalvovexVisible = true;
			this.objZalvovexLabelPrecioVenta.Size = new System.Drawing.Size(162, 16);
			this.objZalvovexLabelPrecioVenta.SoloLectura = false;
			this.objZalvovexLabelPrecioVenta.TabIndex = 6;
			this.objZalvovexLabelPrecioVenta.Text = "Precio venta";
			// 
			// objZalvovexPanelDatosSubcontrata
			// 
			this.objZalvovexPanelDatosSubcontrata.Clave = false;
			this.objZalvovexPanelDatosSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexNumericEditorUnidadesPAR);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioPAR);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorImportePAR);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCheckEditorPAR);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexPanelDatosSubcontrataInterior);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexLabelSubcontratadas);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexNumericEditorUnidadesTOT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexNumericEditorUnidadesMAT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexNumericEditorUnidadesMAQ);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexNumericEditorUnidadesMO);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioTOT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorImporteTOT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMAQ);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorImporteMAQ);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMAT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorImporteMAT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMO);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCurrencyEditorImporteMO);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCheckEditorMAT);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCheckEditorMO);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexLabelPrecioMedio);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexLabelImporte);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexLabelUnidades);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCheckEditorMAQ);
			this.objZalvovexPanelDatosSubcontrata.Controls.Add(this.objZalvovexCheckEditorTOT);
			this.objZalvovexPanelDatosSubcontrata.Location = new System.Drawing.Point(8, 205);
			this.objZalvovexPanelDatosSubcontrata.ModificableDiseño = true;
			this.objZalvovexPanelDatosSubcontrata.ModificableHabilitado = true;
			this.objZalvovexPanelDatosSubcontrata.ModificableVisible = false;
			this.objZalvovexPanelDatosSubcontrata.Name = "objZalvovexPanelDatosSubcontrata";
			this.objZalvovexPanelDatosSubcontrata.ZalvovexVisible = true;
			this.objZalvovexPanelDatosSubcontrata.Size = new System.Drawing.Size(721, 213);
			this.objZalvovexPanelDatosSubcontrata.SoloLectura = false;
			this.objZalvovexPanelDatosSubcontrata.TabIndex = 5;
			// 
			// objZalvovexNumericEditorUnidadesPAR
			// 
			this.objZalvovexNumericEditorUnidadesPAR.Clave = false;
			this.objZalvovexNumericEditorUnidadesPAR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesPAR.Location = new System.Drawing.Point(60, 141);
			this.objZalvovexNumericEditorUnidadesPAR.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesPAR.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesPAR.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesPAR.Name = "objZalvovexNumericEditorUnidadesPAR";
			this.objZalvovexNumericEditorUnidadesPAR.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesPAR.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesPAR.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesPAR.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesPAR.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesPAR.TabIndex = 16;
			// 
			// objZalvovexCurrencyEditorPrecioMedioPAR
			// 
			this.objZalvovexCurrencyEditorPrecioMedioPAR.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.Location = new System.Drawing.Point(276, 141);
			this.objZalvovexCurrencyEditorPrecioMedioPAR.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.Name = "objZalvovexCurrencyEditorPrecioMedioPAR";
			this.objZalvovexCurrencyEditorPrecioMedioPAR.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioPAR.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioPAR.TabIndex = 18;
			// 
			// objZalvovexCurrencyEditorImportePAR
			// 
			this.objZalvovexCurrencyEditorImportePAR.Clave = false;
			this.objZalvovexCurrencyEditorImportePAR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImportePAR.Location = new System.Drawing.Point(170, 141);
			this.objZalvovexCurrencyEditorImportePAR.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImportePAR.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImportePAR.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImportePAR.Name = "objZalvovexCurrencyEditorImportePAR";
			this.objZalvovexCurrencyEditorImportePAR.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImportePAR.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImportePAR.SoloLectura = false;
			this.objZalvovexCurrencyEditorImportePAR.TabIndex = 17;
			// 
			// objZalvovexCheckEditorPAR
			// 
			this.objZalvovexCheckEditorPAR.Clave = false;
			this.objZalvovexCheckEditorPAR.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorPAR.Location = new System.Drawing.Point(10, 141);
			this.objZalvovexCheckEditorPAR.ModificableDiseño = true;
			this.objZalvovexCheckEditorPAR.ModificableHabilitado = true;
			this.objZalvovexCheckEditorPAR.ModificableVisible = true;
			this.objZalvovexCheckEditorPAR.Name = "objZalvovexCheckEditorPAR";
			this.objZalvovexCheckEditorPAR.ZalvovexVisible = true;
			this.objZalvovexCheckEditorPAR.Size = new System.Drawing.Size(47, 20);
			this.objZalvovexCheckEditorPAR.SoloLectura = false;
			this.objZalvovexCheckEditorPAR.TabIndex = 15;
			this.objZalvovexCheckEditorPAR.Text = "PAR";
			this.objZalvovexCheckEditorPAR.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorPAR_CheckedChanged);
			// 
			// objZalvovexPanelDatosSubcontrataInterior
			// 
			this.objZalvovexPanelDatosSubcontrataInterior.Clave = false;
			this.objZalvovexPanelDatosSubcontrataInterior.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorImportePARSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexNumericEditorUnidadesPARSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexNumericEditorUnidadesMATSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexNumericEditorUnidadesTOTSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexLabelPrecioCostoPrevistoSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexLabelImporteSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexLabelUnidadesSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorImporteMOSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorImporteMATSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorImporteMAQSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorImporteTOTSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexNumericEditorUnidadesMOSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Controls.Add(this.objZalvovexNumericEditorUnidadesMAQSubcontrata);
			this.objZalvovexPanelDatosSubcontrataInterior.Location = new System.Drawing.Point(385, 25);
			this.objZalvovexPanelDatosSubcontrataInterior.ModificableDiseño = true;
			this.objZalvovexPanelDatosSubcontrataInterior.ModificableHabilitado = true;
			this.objZalvovexPanelDatosSubcontrataInterior.ModificableVisible = false;
			this.objZalvovexPanelDatosSubcontrataInterior.Name = "objZalvovexPanelDatosSubcontrataInterior";
			this.objZalvovexPanelDatosSubcontrataInterior.ZalvovexVisible = true;
			this.objZalvovexPanelDatosSubcontrataInterior.Size = new System.Drawing.Size(328, 180);
			this.objZalvovexPanelDatosSubcontrataInterior.SoloLectura = false;
			this.objZalvovexPanelDatosSubcontrataInterior.TabIndex = 24;
			// 
			// objZalvovexCurrencyEditorImportePARSubcontrata
			// 
			this.objZalvovexCurrencyEditorImportePARSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.Location = new System.Drawing.Point(116, 116);
			this.objZalvovexCurrencyEditorImportePARSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.Name = "objZalvovexCurrencyEditorImportePARSubcontrata";
			this.objZalvovexCurrencyEditorImportePARSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImportePARSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorImportePARSubcontrata.TabIndex = 13;
			// 
			// objZalvovexCurrencyEditorPrecioMedioPARSubcontrata
			// 
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Location = new System.Drawing.Point(224, 116);
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Name = "objZalvovexCurrencyEditorPrecioMedioPARSubcontrata";
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata.TabIndex = 14;
			// 
			// objZalvovexNumericEditorUnidadesPARSubcontrata
			// 
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.Clave = false;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.Location = new System.Drawing.Point(8, 116);
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.Name = "objZalvovexNumericEditorUnidadesPARSubcontrata";
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesPARSubcontrata.TabIndex = 12;
			// 
			// objZalvovexNumericEditorUnidadesMATSubcontrata
			// 
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.Clave = false;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.Location = new System.Drawing.Point(8, 58);
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.Name = "objZalvovexNumericEditorUnidadesMATSubcontrata";
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMATSubcontrata.TabIndex = 6;
			// 
			// objZalvovexNumericEditorUnidadesTOTSubcontrata
			// 
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.Clave = false;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.Location = new System.Drawing.Point(8, 147);
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.Name = "objZalvovexNumericEditorUnidadesTOTSubcontrata";
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesTOTSubcontrata.TabIndex = 15;
			// 
			// objZalvovexLabelPrecioCostoPrevistoSubcontrata
			// 
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.Clave = false;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.Location = new System.Drawing.Point(219, 7);
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.ModificableDiseño = true;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.ModificableHabilitado = true;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.ModificableVisible = true;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.Name = "objZalvovexLabelPrecioCostoPrevistoSubcontrata";
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.ZalvovexVisible = true;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.Size = new System.Drawing.Size(109, 16);
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.SoloLectura = false;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.TabIndex = 2;
			this.objZalvovexLabelPrecioCostoPrevistoSubcontrata.Text = "Precio costo previsto";
			// 
			// objZalvovexLabelImporteSubcontrata
			// 
			this.objZalvovexLabelImporteSubcontrata.Clave = false;
			this.objZalvovexLabelImporteSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelImporteSubcontrata.Location = new System.Drawing.Point(139, 7);
			this.objZalvovexLabelImporteSubcontrata.ModificableDiseño = true;
			this.objZalvovexLabelImporteSubcontrata.ModificableHabilitado = true;
			this.objZalvovexLabelImporteSubcontrata.ModificableVisible = true;
			this.objZalvovexLabelImporteSubcontrata.Name = "objZalvovexLabelImporteSubcontrata";
			this.objZalvovexLabelImporteSubcontrata.ZalvovexVisible = true;
			this.objZalvovexLabelImporteSubcontrata.Size = new System.Drawing.Size(50, 16);
			this.objZalvovexLabelImporteSubcontrata.SoloLectura = false;
			this.objZalvovexLabelImporteSubcontrata.TabIndex = 1;
			this.objZalvovexLabelImporteSubcontrata.Text = "Importe";
			// 
			// objZalvovexLabelUnidadesSubcontrata
			// 
			this.objZalvovexLabelUnidadesSubcontrata.Clave = false;
			this.objZalvovexLabelUnidadesSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnidadesSubcontrata.Location = new System.Drawing.Point(28, 7);
			this.objZalvovexLabelUnidadesSubcontrata.ModificableDiseño = true;
			this.objZalvovexLabelUnidadesSubcontrata.ModificableHabilitado = true;
			this.objZalvovexLabelUnidadesSubcontrata.ModificableVisible = true;
			this.objZalvovexLabelUnidadesSubcontrata.Name = "objZalvovexLabelUnidadesSubcontrata";
			this.objZalvovexLabelUnidadesSubcontrata.ZalvovexVisible = true;
			this.objZalvovexLabelUnidadesSubcontrata.Size = new System.Drawing.Size(57, 16);
			this.objZalvovexLabelUnidadesSubcontrata.SoloLectura = false;
			this.objZalvovexLabelUnidadesSubcontrata.TabIndex = 0;
			this.objZalvovexLabelUnidadesSubcontrata.Text = "Unidades";
			// 
			// objZalvovexCurrencyEditorImporteMOSubcontrata
			// 
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.Location = new System.Drawing.Point(116, 29);
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.Name = "objZalvovexCurrencyEditorImporteMOSubcontrata";
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMOSubcontrata.TabIndex = 4;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMOSubcontrata
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Location = new System.Drawing.Point(224, 29);
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Name = "objZalvovexCurrencyEditorPrecioMedioMOSubcontrata";
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata.TabIndex = 5;
			// 
			// objZalvovexCurrencyEditorImporteMATSubcontrata
			// 
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.Location = new System.Drawing.Point(116, 58);
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.Name = "objZalvovexCurrencyEditorImporteMATSubcontrata";
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMATSubcontrata.TabIndex = 7;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMATSubcontrata
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Location = new System.Drawing.Point(224, 58);
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Name = "objZalvovexCurrencyEditorPrecioMedioMATSubcontrata";
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata.TabIndex = 8;
			// 
			// objZalvovexCurrencyEditorImporteMAQSubcontrata
			// 
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.Location = new System.Drawing.Point(116, 87);
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.Name = "objZalvovexCurrencyEditorImporteMAQSubcontrata";
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMAQSubcontrata.TabIndex = 10;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Location = new System.Drawing.Point(224, 87);
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Name = "objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata";
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata.TabIndex = 11;
			// 
			// objZalvovexCurrencyEditorImporteTOTSubcontrata
			// 
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.Location = new System.Drawing.Point(116, 147);
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.Name = "objZalvovexCurrencyEditorImporteTOTSubcontrata";
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteTOTSubcontrata.TabIndex = 16;
			// 
			// objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata
			// 
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Location = new System.Drawing.Point(224, 147);
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Name = "objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata";
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata.TabIndex = 17;
			// 
			// objZalvovexNumericEditorUnidadesMOSubcontrata
			// 
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.Clave = false;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.Location = new System.Drawing.Point(8, 29);
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.Name = "objZalvovexNumericEditorUnidadesMOSubcontrata";
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMOSubcontrata.TabIndex = 3;
			// 
			// objZalvovexNumericEditorUnidadesMAQSubcontrata
			// 
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.Clave = false;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.Location = new System.Drawing.Point(8, 87);
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.Name = "objZalvovexNumericEditorUnidadesMAQSubcontrata";
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMAQSubcontrata.TabIndex = 9;
			// 
			// objZalvovexLabelSubcontratadas
			// 
			this.objZalvovexLabelSubcontratadas.Clave = false;
			this.objZalvovexLabelSubcontratadas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSubcontratadas.Location = new System.Drawing.Point(381, 6);
			this.objZalvovexLabelSubcontratadas.ModificableDiseño = true;
			this.objZalvovexLabelSubcontratadas.ModificableHabilitado = true;
			this.objZalvovexLabelSubcontratadas.ModificableVisible = true;
			this.objZalvovexLabelSubcontratadas.Name = "objZalvovexLabelSubcontratadas";
			this.objZalvovexLabelSubcontratadas.ZalvovexVisible = true;
			this.objZalvovexLabelSubcontratadas.Size = new System.Drawing.Size(88, 16);
			this.objZalvovexLabelSubcontratadas.SoloLectura = false;
			this.objZalvovexLabelSubcontratadas.TabIndex = 23;
			this.objZalvovexLabelSubcontratadas.Text = "Subcontratadas";
			// 
			// objZalvovexNumericEditorUnidadesTOT
			// 
			this.objZalvovexNumericEditorUnidadesTOT.Clave = false;
			this.objZalvovexNumericEditorUnidadesTOT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesTOT.Location = new System.Drawing.Point(60, 172);
			this.objZalvovexNumericEditorUnidadesTOT.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesTOT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesTOT.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesTOT.Name = "objZalvovexNumericEditorUnidadesTOT";
			this.objZalvovexNumericEditorUnidadesTOT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesTOT.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesTOT.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesTOT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesTOT.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesTOT.TabIndex = 20;
			// 
			// objZalvovexNumericEditorUnidadesMAT
			// 
			this.objZalvovexNumericEditorUnidadesMAT.Clave = false;
			this.objZalvovexNumericEditorUnidadesMAT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMAT.Location = new System.Drawing.Point(60, 83);
			this.objZalvovexNumericEditorUnidadesMAT.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMAT.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMAT.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMAT.Name = "objZalvovexNumericEditorUnidadesMAT";
			this.objZalvovexNumericEditorUnidadesMAT.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMAT.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMAT.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMAT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMAT.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMAT.TabIndex = 8;
			// 
			// objZalvovexNumericEditorUnidadesMAQ
			// 
			this.objZalvovexNumericEditorUnidadesMAQ.Clave = false;
			this.objZalvovexNumericEditorUnidadesMAQ.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMAQ.Location = new System.Drawing.Point(60, 112);
			this.objZalvovexNumericEditorUnidadesMAQ.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMAQ.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMAQ.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMAQ.Name = "objZalvovexNumericEditorUnidadesMAQ";
			this.objZalvovexNumericEditorUnidadesMAQ.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMAQ.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMAQ.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMAQ.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMAQ.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMAQ.TabIndex = 12;
			// 
			// objZalvovexNumericEditorUnidadesMO
			// 
			this.objZalvovexNumericEditorUnidadesMO.Clave = false;
			this.objZalvovexNumericEditorUnidadesMO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidadesMO.Location = new System.Drawing.Point(60, 54);
			this.objZalvovexNumericEditorUnidadesMO.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidadesMO.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidadesMO.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidadesMO.Name = "objZalvovexNumericEditorUnidadesMO";
			this.objZalvovexNumericEditorUnidadesMO.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.objZalvovexNumericEditorUnidadesMO.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidadesMO.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidadesMO.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexNumericEditorUnidadesMO.SoloLectura = false;
			this.objZalvovexNumericEditorUnidadesMO.TabIndex = 4;
			// 
			// objZalvovexCurrencyEditorPrecioMedioTOT
			// 
			this.objZalvovexCurrencyEditorPrecioMedioTOT.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.Location = new System.Drawing.Point(276, 172);
			this.objZalvovexCurrencyEditorPrecioMedioTOT.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.Name = "objZalvovexCurrencyEditorPrecioMedioTOT";
			this.objZalvovexCurrencyEditorPrecioMedioTOT.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioTOT.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioTOT.TabIndex = 22;
			// 
			// objZalvovexCurrencyEditorImporteTOT
			// 
			this.objZalvovexCurrencyEditorImporteTOT.Clave = false;
			this.objZalvovexCurrencyEditorImporteTOT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteTOT.Location = new System.Drawing.Point(170, 172);
			this.objZalvovexCurrencyEditorImporteTOT.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteTOT.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteTOT.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteTOT.Name = "objZalvovexCurrencyEditorImporteTOT";
			this.objZalvovexCurrencyEditorImporteTOT.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteTOT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteTOT.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteTOT.TabIndex = 21;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMAQ
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.Location = new System.Drawing.Point(276, 112);
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.Name = "objZalvovexCurrencyEditorPrecioMedioMAQ";
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAQ.TabIndex = 14;
			// 
			// objZalvovexCurrencyEditorImporteMAQ
			// 
			this.objZalvovexCurrencyEditorImporteMAQ.Clave = false;
			this.objZalvovexCurrencyEditorImporteMAQ.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMAQ.Location = new System.Drawing.Point(170, 112);
			this.objZalvovexCurrencyEditorImporteMAQ.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMAQ.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMAQ.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMAQ.Name = "objZalvovexCurrencyEditorImporteMAQ";
			this.objZalvovexCurrencyEditorImporteMAQ.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMAQ.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMAQ.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMAQ.TabIndex = 13;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMAT
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMAT.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.Location = new System.Drawing.Point(276, 83);
			this.objZalvovexCurrencyEditorPrecioMedioMAT.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.Name = "objZalvovexCurrencyEditorPrecioMedioMAT";
			this.objZalvovexCurrencyEditorPrecioMedioMAT.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMAT.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMAT.TabIndex = 10;
			// 
			// objZalvovexCurrencyEditorImporteMAT
			// 
			this.objZalvovexCurrencyEditorImporteMAT.Clave = false;
			this.objZalvovexCurrencyEditorImporteMAT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMAT.Location = new System.Drawing.Point(170, 83);
			this.objZalvovexCurrencyEditorImporteMAT.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMAT.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMAT.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMAT.Name = "objZalvovexCurrencyEditorImporteMAT";
			this.objZalvovexCurrencyEditorImporteMAT.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMAT.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMAT.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMAT.TabIndex = 9;
			// 
			// objZalvovexCurrencyEditorPrecioMedioMO
			// 
			this.objZalvovexCurrencyEditorPrecioMedioMO.Clave = false;
			this.objZalvovexCurrencyEditorPrecioMedioMO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorPrecioMedioMO.Location = new System.Drawing.Point(276, 54);
			this.objZalvovexCurrencyEditorPrecioMedioMO.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorPrecioMedioMO.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorPrecioMedioMO.ModificableVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMO.Name = "objZalvovexCurrencyEditorPrecioMedioMO";
			this.objZalvovexCurrencyEditorPrecioMedioMO.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorPrecioMedioMO.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorPrecioMedioMO.SoloLectura = false;
			this.objZalvovexCurrencyEditorPrecioMedioMO.TabIndex = 6;
			// 
			// objZalvovexCurrencyEditorImporteMO
			// 
			this.objZalvovexCurrencyEditorImporteMO.Clave = false;
			this.objZalvovexCurrencyEditorImporteMO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporteMO.Location = new System.Drawing.Point(170, 54);
			this.objZalvovexCurrencyEditorImporteMO.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporteMO.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporteMO.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporteMO.Name = "objZalvovexCurrencyEditorImporteMO";
			this.objZalvovexCurrencyEditorImporteMO.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporteMO.Size = new System.Drawing.Size(96, 21);
			this.objZalvovexCurrencyEditorImporteMO.SoloLectura = false;
			this.objZalvovexCurrencyEditorImporteMO.TabIndex = 5;
			// 
			// objZalvovexCheckEditorMAT
			// 
			this.objZalvovexCheckEditorMAT.Clave = false;
			this.objZalvovexCheckEditorMAT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorMAT.Location = new System.Drawing.Point(10, 83);
			this.objZalvovexCheckEditorMAT.ModificableDiseño = true;
			this.objZalvovexCheckEditorMAT.ModificableHabilitado = true;
			this.objZalvovexCheckEditorMAT.ModificableVisible = true;
			this.objZalvovexCheckEditorMAT.Name = "objZalvovexCheckEditorMAT";
			this.objZalvovexCheckEditorMAT.ZalvovexVisible = true;
			this.objZalvovexCheckEditorMAT.Size = new System.Drawing.Size(47, 20);
			this.objZalvovexCheckEditorMAT.SoloLectura = false;
			this.objZalvovexCheckEditorMAT.TabIndex = 7;
			this.objZalvovexCheckEditorMAT.Text = "MAT";
			this.objZalvovexCheckEditorMAT.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMAT_CheckedChanged);
			// 
			// objZalvovexCheckEditorMO
			// 
			this.objZalvovexCheckEditorMO.Clave = false;
			this.objZalvovexCheckEditorMO.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorMO.Location = new System.Drawing.Point(10, 54);
			this.objZalvovexCheckEditorMO.ModificableDiseño = true;
			this.objZalvovexCheckEditorMO.ModificableHabilitado = true;
			this.objZalvovexCheckEditorMO.ModificableVisible = true;
			this.objZalvovexCheckEditorMO.Name = "objZalvovexCheckEditorMO";
			this.objZalvovexCheckEditorMO.ZalvovexVisible = true;
			this.objZalvovexCheckEditorMO.Size = new System.Drawing.Size(47, 20);
			this.objZalvovexCheckEditorMO.SoloLectura = false;
			this.objZalvovexCheckEditorMO.TabIndex = 3;
			this.objZalvovexCheckEditorMO.Text = "M.O.";
			this.objZalvovexCheckEditorMO.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMO_CheckedChanged);
			// 
			// objZalvovexLabelPrecioMedio
			// 
			this.objZalvovexLabelPrecioMedio.Clave = false;
			this.objZalvovexLabelPrecioMedio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPrecioMedio.Location = new System.Drawing.Point(285, 33);
			this.objZalvovexLabelPrecioMedio.ModificableDiseño = true;
			this.objZalvovexLabelPrecioMedio.ModificableHabilitado = true;
			this.objZalvovexLabelPrecioMedio.ModificableVisible = true;
			this.objZalvovexLabelPrecioMedio.Name = "objZalvovexLabelPrecioMedio";
			this.objZalvovexLabelPrecioMedio.ZalvovexVisible = true;
			this.objZalvovexLabelPrecioMedio.Size = new System.Drawing.Size(70, 16);
			this.objZalvovexLabelPrecioMedio.SoloLectura = false;
			this.objZalvovexLabelPrecioMedio.TabIndex = 2;
			this.objZalvovexLabelPrecioMedio.Text = "Precio medio";
			// 
			// objZalvovexLabelImporte
			// 
			this.objZalvovexLabelImporte.Clave = false;
			this.objZalvovexLabelImporte.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelImporte.Location = new System.Drawing.Point(187, 33);
			this.objZalvovexLabelImporte.ModificableDiseño = true;
			this.objZalvovexLabelImporte.ModificableHabilitado = true;
			this.objZalvovexLabelImporte.ModificableVisible = true;
			this.objZalvovexLabelImporte.Name = "objZalvovexLabelImporte";
			this.objZalvovexLabelImporte.ZalvovexVisible = true;
			this.objZalvovexLabelImporte.Size = new System.Drawing.Size(50, 16);
			this.objZalvovexLabelImporte.SoloLectura = false;
			this.objZalvovexLabelImporte.TabIndex = 1;
			this.objZalvovexLabelImporte.Text = "Importe";
			// 
			// objZalvovexLabelUnidades
			// 
			this.objZalvovexLabelUnidades.Clave = false;
			this.objZalvovexLabelUnidades.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUnidades.Location = new System.Drawing.Point(76, 33);
			this.objZalvovexLabelUnidades.ModificableDiseño = true;
			this.objZalvovexLabelUnidades.ModificableHabilitado = true;
			this.objZalvovexLabelUnidades.ModificableVisible = true;
			this.objZalvovexLabelUnidades.Name = "objZalvovexLabelUnidades";
			this.objZalvovexLabelUnidades.ZalvovexVisible = true;
			this.objZalvovexLabelUnidades.Size = new System.Drawing.Size(57, 16);
			this.objZalvovexLabelUnidades.SoloLectura = false;
			this.objZalvovexLabelUnidades.TabIndex = 0;
			this.objZalvovexLabelUnidades.Text = "Unidades";
			// 
			// objZalvovexCheckEditorMAQ
			// 
			this.objZalvovexCheckEditorMAQ.Clave = false;
			this.objZalvovexCheckEditorMAQ.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorMAQ.Location = new System.Drawing.Point(10, 112);
			this.objZalvovexCheckEditorMAQ.ModificableDiseño = true;
			this.objZalvovexCheckEditorMAQ.ModificableHabilitado = true;
			this.objZalvovexCheckEditorMAQ.ModificableVisible = true;
			this.objZalvovexCheckEditorMAQ.Name = "objZalvovexCheckEditorMAQ";
			this.objZalvovexCheckEditorMAQ.ZalvovexVisible = true;
			this.objZalvovexCheckEditorMAQ.Size = new System.Drawing.Size(47, 20);
			this.objZalvovexCheckEditorMAQ.SoloLectura = false;
			this.objZalvovexCheckEditorMAQ.TabIndex = 11;
			this.objZalvovexCheckEditorMAQ.Text = "MAQ";
			this.objZalvovexCheckEditorMAQ.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMAQ_CheckedChanged);
			// 
			// objZalvovexCheckEditorTOT
			// 
			this.objZalvovexCheckEditorTOT.Clave = false;
			this.objZalvovexCheckEditorTOT.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorTOT.Location = new System.Drawing.Point(10, 172);
			this.objZalvovexCheckEditorTOT.ModificableDiseño = true;
			this.objZalvovexCheckEditorTOT.ModificableHabilitado = true;
			this.objZalvovexCheckEditorTOT.ModificableVisible = true;
			this.objZalvovexCheckEditorTOT.Name = "objZalvovexCheckEditorTOT";
			this.objZalvovexCheckEditorTOT.ZalvovexVisible = true;
			this.objZalvovexCheckEditorTOT.Size = new System.Drawing.Size(47, 20);
			this.objZalvovexCheckEditorTOT.SoloLectura = false;
			this.objZalvovexCheckEditorTOT.TabIndex = 19;
			this.objZalvovexCheckEditorTOT.Text = "TOT";
			this.objZalvovexCheckEditorTOT.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorTOT_CheckedChanged);
			// 
			// objErrorProviderConfirmar
			// 
			this.objErrorProviderConfirmar.ContainerControl = this;
			// 
			// objZalvovexButtonPermitirAnulaciones
			// 
			this.objZalvovexButtonPermitirAnulaciones.Clave = false;
			this.objZalvovexButtonPermitirAnulaciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonPermitirAnulaciones.Location = new System.Drawing.Point(557, 40);
			this.objZalvovexButtonPermitirAnulaciones.ModificableDiseño = true;
			this.objZalvovexButtonPermitirAnulaciones.ModificableHabilitado = true;
			this.objZalvovexButtonPermitirAnulaciones.ModificableVisible = true;
			this.objZalvovexButtonPermitirAnulaciones.Name = "objZalvovexButtonPermitirAnulaciones";
			this.objZalvovexButtonPermitirAnulaciones.ZalvovexVisible = true;
			this.objZalvovexButtonPermitirAnulaciones.Size = new System.Drawing.Size(172, 23);
			this.objZalvovexButtonPermitirAnulaciones.SoloLectura = false;
			this.objZalvovexButtonPermitirAnulaciones.TabIndex = 3;
			this.objZalvovexButtonPermitirAnulaciones.Text = "Permitir anulaciones";
			this.objZalvovexButtonPermitirAnulaciones.Click += new System.EventHandler(this.objZalvovexButtonPermitirAnulaciones_Click);
			// 
			// objZalvovexLabelNoSubcontratables
			// 
			this.objZalvovexLabelNoSubcontratables.Clave = false;
			this.objZalvovexLabelNoSubcontratables.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNoSubcontratables.Location = new System.Drawing.Point(50, 419);
			this.objZalvovexLabelNoSubcontratables.ModificableDiseño = true;
			this.objZalvovexLabelNoSubcontratables.ModificableHabilitado = true;
			this.objZalvovexLabelNoSubcontratables.ModificableVisible = true;
			this.objZalvovexLabelNoSubcontratables.Name = "objZalvovexLabelNoSubcontratables";
			this.objZalvovexLabelNoSubcontratables.ZalvovexVisible = true;
			this.objZalvovexLabelNoSubcontratables.Size = new System.Drawing.Size(394, 14);
			this.objZalvovexLabelNoSubcontratables.SoloLectura = false;
			this.objZalvovexLabelNoSubcontratables.TabIndex = 8;
			this.objZalvovexLabelNoSubcontratables.Text = "No se puede subcontratar por carecer de unidades o carecer de importe";
			// 
			// objZalvovexUltraPictureBoxNoSubcontratables
			// 
			this.objZalvovexUltraPictureBoxNoSubcontratables.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxNoSubcontratables.Clave = false;
			this.objZalvovexUltraPictureBoxNoSubcontratables.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxNoSubcontratables.Location = new System.Drawing.Point(8, 419);
			this.objZalvovexUltraPictureBoxNoSubcontratables.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxNoSubcontratables.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxNoSubcontratables.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxNoSubcontratables.Name = "objZalvovexUltraPictureBoxNoSubcontratables";
			this.objZalvovexUltraPictureBoxNoSubcontratables.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxNoSubcontratables.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxNoSubcontratables.SoloLectura = false;
			this.objZalvovexUltraPictureBoxNoSubcontratables.TabIndex = 7;
			// 
			// objZalvovexLabelNoAnulables
			// 
			this.objZalvovexLabelNoAnulables.Clave = false;
			this.objZalvovexLabelNoAnulables.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNoAnulables.Location = new System.Drawing.Point(50, 437);
			this.objZalvovexLabelNoAnulables.ModificableDiseño = true;
			this.objZalvovexLabelNoAnulables.ModificableHabilitado = true;
			this.objZalvovexLabelNoAnulables.ModificableVisible = true;
			this.objZalvovexLabelNoAnulables.Name = "objZalvovexLabelNoAnulables";
			this.objZalvovexLabelNoAnulables.ZalvovexVisible = true;
			this.objZalvovexLabelNoAnulables.Size = new System.Drawing.Size(394, 14);
			this.objZalvovexLabelNoAnulables.SoloLectura = false;
			this.objZalvovexLabelNoAnulables.TabIndex = 10;
			this.objZalvovexLabelNoAnulables.Text = "No se puede anular la subcontratación por estar concedida ya a un proveedor";
			// 
			// objZalvovexUltraPictureBoxNoAnulables
			// 
			this.objZalvovexUltraPictureBoxNoAnulables.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxNoAnulables.Clave = false;
			this.objZalvovexUltraPictureBoxNoAnulables.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxNoAnulables.Location = new System.Drawing.Point(8, 437);
			this.objZalvovexUltraPictureBoxNoAnulables.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxNoAnulables.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxNoAnulables.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxNoAnulables.Name = "objZalvovexUltraPictureBoxNoAnulables";
			this.objZalvovexUltraPictureBoxNoAnulables.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxNoAnulables.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxNoAnulables.SoloLectura = false;
			this.objZalvovexUltraPictureBoxNoAnulables.TabIndex = 9;
			// 
			// objErrorProviderUnidadesMO
			// 
			this.objErrorProviderUnidadesMO.ContainerControl = this;
			// 
			// objErrorProviderUnidadesMAT
			// 
			this.objErrorProviderUnidadesMAT.ContainerControl = this;
			// 
			// objErrorProviderUnidadesMAQ
			// 
			this.objErrorProviderUnidadesMAQ.ContainerControl = this;
			// 
			// objErrorProviderUnidadesPAR
			// 
			this.objErrorProviderUnidadesPAR.ContainerControl = this;
			// 
			// objErrorProviderUnidadesTOT
			// 
			this.objErrorProviderUnidadesTOT.ContainerControl = this;
			// 
			// objErrorProviderImporteMO
			// 
			this.objErrorProviderImporteMO.ContainerControl = this;
			// 
			// objErrorProviderImporteMAT
			// 
			this.objErrorProviderImporteMAT.ContainerControl = this;
			// 
			// objErrorProviderImporteMAQ
			// 
			this.objErrorProviderImporteMAQ.ContainerControl = this;
			// 
			// objErrorProviderImportePAR
			// 
			this.objErrorProviderImportePAR.ContainerControl = this;
			// 
			// objErrorProviderImporteTOT
			// 
			this.objErrorProviderImporteTOT.ContainerControl = this;
			// 
			// FormSubcontratasDescompuestos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(747, 458);
			this.Controls.Add(this.objZalvovexLabelNoAnulables);
			this.Controls.Add(this.objZalvovexUltraPictureBoxNoAnulables);
			this.Controls.Add(this.objZalvovexLabelNoSubcontratables);
			this.Controls.Add(this.objZalvovexUltraPictureBoxNoSubcontratables);
			this.Controls.Add(this.objZalvovexButtonPermitirAnulaciones);
			this.Controls.Add(this.objZalvovexPanelDatosSubcontrata);
			this.Controls.Add(this.objZalvovexPanelDescripcion);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexPanelClaves);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FormSubcontratasDescompuestos";
			this.Text = "Subcontratas descompuestos";
			this.Closed += new System.EventHandler(this.FormSubcontratasDescompuestos_Closed);
			this.objZalvovexPanelClaves.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorContrato)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescompuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuesto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCapitulo)).EndInit();
			this.objZalvovexPanelDescripcion.ResumeLayout(false);
			this.objZalvovexPanelDescripcion.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioVenta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioPrevistoProyecto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPendientesEjecucion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesSubcontratadas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
			this.objZalvovexPanelDatosSubcontrata.ResumeLayout(false);
			this.objZalvovexPanelDatosSubcontrata.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPAR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioPAR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePAR)).EndInit();
			this.objZalvovexPanelDatosSubcontrataInterior.ResumeLayout(false);
			this.objZalvovexPanelDatosSubcontrataInterior.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePARSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioPARSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesPARSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMATSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesTOTSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMOSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMOSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMATSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMATSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAQSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOTSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioTOTSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMOSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAQSubcontrata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesTOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMAQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidadesMO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioTOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioMedioMO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderConfirmar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesMAQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesPAR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderUnidadesTOT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMAT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteMAQ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImportePAR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderImporteTOT)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
