#pragma warning disable 1591

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    partial class FormDistribGastosComunitarios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexNumericEditorSuperficie = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorPorcentaje = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSuperCoef = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorPorcAplica = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexCurrencyEditorTotalP = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonGuardarCoefic = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAplicarDistrib = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_DatosProductos = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGrid_productos = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexCurrencyEditorTotal = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotal = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonObtener = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelGastos = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGrid_gastos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxParametros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTabControlDistribucion = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_codigoPromo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_desPromo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMes = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxFacturacion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonDatosFactura = new WelriTor.ZalvovexButton();
            this.objZalvovexComboEditorAño = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorMes = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelAño = new WelriTor.ZalvovexLabel();
            this.objErrorProviderForm = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperCoef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcAplica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_productos)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_gastos)).BeginInit();
            this.objZalvovexGroupBoxParametros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlDistribucion)).BeginInit();
            this.objZalvovexTabControlDistribucion.SuspendLayout();
            this.objZalvovexGroupBoxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoPromo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_desPromo)).BeginInit();
            this.objZalvovexGroupBoxFacturacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAño)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderForm)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexNumericEditorSuperficie);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexNumericEditorPorcentaje);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexNumericEditorSuperCoef);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexNumericEditorPorcAplica);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexCurrencyEditorTotalP);
            this.ultraTabPageControl1.Controls.Add(this.zalvovexLabel1);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonGuardarCoefic);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonAplicarDistrib);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_DatosProductos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid_productos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(871, 355);
            // 
            // objZalvovexNumericEditorSuperficie
            // 
            this.objZalvovexNumericEditorSuperficie.Clave = false;
            this.objZalvovexNumericEditorSuperficie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperficie.Location = new System.Drawing.Point(366, 315);
            this.objZalvovexNumericEditorSuperficie.MaskInput = "{LOC}nnnnnnn.nn";
            this.objZalvovexNumericEditorSuperficie.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperficie.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperficie.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperficie.Name = "objZalvovexNumericEditorSuperficie";
            this.objZalvovexNumericEditorSuperficie.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperficie.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperficie.ReadOnly = true;
            this.objZalvovexNumericEditorSuperficie.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperficie.Size = new System.Drawing.Size(79, 21);
            this.objZalvovexNumericEditorSuperficie.SoloLectura = true;
            this.objZalvovexNumericEditorSuperficie.TabIndex = 36;
            // 
            // objZalvovexNumericEditorPorcentaje
            // 
            this.objZalvovexNumericEditorPorcentaje.Clave = false;
            this.objZalvovexNumericEditorPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPorcentaje.Location = new System.Drawing.Point(446, 315);
            this.objZalvovexNumericEditorPorcentaje.MaskInput = "{LOC}nnn.nn";
            this.objZalvovexNumericEditorPorcentaje.ModificableDiseño = true;
            this.objZalvovexNumericEditorPorcentaje.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPorcentaje.ModificableVisible = true;
            this.objZalvovexNumericEditorPorcentaje.Name = "objZalvovexNumericEditorPorcentaje";
            this.objZalvovexNumericEditorPorcentaje.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPorcentaje.PromptChar = ' ';
            this.objZalvovexNumericEditorPorcentaje.ReadOnly = true;
            this.objZalvovexNumericEditorPorcentaje.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPorcentaje.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorPorcentaje.SoloLectura = true;
            this.objZalvovexNumericEditorPorcentaje.TabIndex = 35;
            // 
            // objZalvovexNumericEditorSuperCoef
            // 
            this.objZalvovexNumericEditorSuperCoef.Clave = false;
            this.objZalvovexNumericEditorSuperCoef.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSuperCoef.Location = new System.Drawing.Point(597, 315);
            this.objZalvovexNumericEditorSuperCoef.MaskInput = "{LOC}nnnnnnn.nn";
            this.objZalvovexNumericEditorSuperCoef.ModificableDiseño = true;
            this.objZalvovexNumericEditorSuperCoef.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSuperCoef.ModificableVisible = true;
            this.objZalvovexNumericEditorSuperCoef.Name = "objZalvovexNumericEditorSuperCoef";
            this.objZalvovexNumericEditorSuperCoef.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSuperCoef.PromptChar = ' ';
            this.objZalvovexNumericEditorSuperCoef.ReadOnly = true;
            this.objZalvovexNumericEditorSuperCoef.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSuperCoef.Size = new System.Drawing.Size(79, 21);
            this.objZalvovexNumericEditorSuperCoef.SoloLectura = true;
            this.objZalvovexNumericEditorSuperCoef.TabIndex = 34;
            // 
            // objZalvovexNumericEditorPorcAplica
            // 
            this.objZalvovexNumericEditorPorcAplica.Clave = false;
            this.objZalvovexNumericEditorPorcAplica.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorPorcAplica.Location = new System.Drawing.Point(677, 315);
            this.objZalvovexNumericEditorPorcAplica.MaskInput = "{LOC}nnn.nn";
            this.objZalvovexNumericEditorPorcAplica.ModificableDiseño = true;
            this.objZalvovexNumericEditorPorcAplica.ModificableHabilitado = true;
            this.objZalvovexNumericEditorPorcAplica.ModificableVisible = true;
            this.objZalvovexNumericEditorPorcAplica.Name = "objZalvovexNumericEditorPorcAplica";
            this.objZalvovexNumericEditorPorcAplica.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorPorcAplica.PromptChar = ' ';
            this.objZalvovexNumericEditorPorcAplica.ReadOnly = true;
            this.objZalvovexNumericEditorPorcAplica.ZalvovexVisible = true;
            this.objZalvovexNumericEditorPorcAplica.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexNumericEditorPorcAplica.SoloLectura = true;
            this.objZalvovexNumericEditorPorcAplica.TabIndex = 33;
            // 
            // objZalvovexCurrencyEditorTotalP
            // 
            this.objZalvovexCurrencyEditorTotalP.Clave = false;
            this.objZalvovexCurrencyEditorTotalP.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalP.Location = new System.Drawing.Point(734, 315);
            this.objZalvovexCurrencyEditorTotalP.MaskInput = "{currency:15.2}";
            this.objZalvovexCurrencyEditorTotalP.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalP.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalP.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalP.Name = "objZalvovexCurrencyEditorTotalP";
            this.objZalvovexCurrencyEditorTotalP.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalP.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalP.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalP.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorTotalP.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalP.TabIndex = 32;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(304, 317);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(44, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 31;
            this.zalvovexLabel1.Text = "Totales";
            // 
            // objZalvovexButtonGuardarCoefic
            // 
            this.objZalvovexButtonGuardarCoefic.Clave = false;
            this.objZalvovexButtonGuardarCoefic.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGuardarCoefic.Location = new System.Drawing.Point(330, 7);
            this.objZalvovexButtonGuardarCoefic.ModificableDiseño = true;
            this.objZalvovexButtonGuardarCoefic.ModificableHabilitado = true;
            this.objZalvovexButtonGuardarCoefic.ModificableVisible = true;
            this.objZalvovexButtonGuardarCoefic.Name = "objZalvovexButtonGuardarCoefic";
            this.objZalvovexButtonGuardarCoefic.ZalvovexVisible = true;
            this.objZalvovexButtonGuardarCoefic.Size = new System.Drawing.Size(130, 25);
            this.objZalvovexButtonGuardarCoefic.SoloLectura = false;
            this.objZalvovexButtonGuardarCoefic.TabIndex = 26;
            this.objZalvovexButtonGuardarCoefic.Text = "Guardar Coefícientes";
            this.objZalvovexButtonGuardarCoefic.Click += new System.EventHandler(this.objZalvovexButtonGuardarCoefic_Click);
            // 
            // objZalvovexButtonAplicarDistrib
            // 
            this.objZalvovexButtonAplicarDistrib.Clave = false;
            this.objZalvovexButtonAplicarDistrib.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAplicarDistrib.Location = new System.Drawing.Point(194, 7);
            this.objZalvovexButtonAplicarDistrib.ModificableDiseño = true;
            this.objZalvovexButtonAplicarDistrib.ModificableHabilitado = true;
            this.objZalvovexButtonAplicarDistrib.ModificableVisible = true;
            this.objZalvovexButtonAplicarDistrib.Name = "objZalvovexButtonAplicarDistrib";
            this.objZalvovexButtonAplicarDistrib.ZalvovexVisible = true;
            this.objZalvovexButtonAplicarDistrib.Size = new System.Drawing.Size(130, 25);
            this.objZalvovexButtonAplicarDistrib.SoloLectura = false;
            this.objZalvovexButtonAplicarDistrib.TabIndex = 25;
            this.objZalvovexButtonAplicarDistrib.Text = "Aplicar distribución";
            this.objZalvovexButtonAplicarDistrib.Click += new System.EventHandler(this.objZalvovexButtonAplicarDistrib_Click);
            // 
            // objZalvovexButton_DatosProductos
            // 
            this.objZalvovexButton_DatosProductos.Clave = false;
            this.objZalvovexButton_DatosProductos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_DatosProductos.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexButton_DatosProductos.ModificableDiseño = true;
            this.objZalvovexButton_DatosProductos.ModificableHabilitado = true;
            this.objZalvovexButton_DatosProductos.ModificableVisible = true;
            this.objZalvovexButton_DatosProductos.Name = "objZalvovexButton_DatosProductos";
            this.objZalvovexButton_DatosProductos.ZalvovexVisible = true;
            this.objZalvovexButton_DatosProductos.Size = new System.Drawing.Size(180, 25);
            this.objZalvovexButton_DatosProductos.SoloLectura = false;
            this.objZalvovexButton_DatosProductos.TabIndex = 24;
            this.objZalvovexButton_DatosProductos.Text = "Obtener datos de los Productos";
            this.objZalvovexButton_DatosProductos.Click += new System.EventHandler(this.objZalvovexButton_DatosProductos_Click);
            // 
            // objZalvovexWinGrid_productos
            // 
            this.objZalvovexWinGrid_productos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_productos.Clave = false;
            this.objZalvovexWinGrid_productos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_productos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_productos.ModificableDiseño = true;
            this.objZalvovexWinGrid_productos.ModificableHabilitado = true;
            this.objZalvovexWinGrid_productos.ModificableVisible = false;
            this.objZalvovexWinGrid_productos.Name = "objZalvovexWinGrid_productos";
            this.objZalvovexWinGrid_productos.ZalvovexVisible = true;
            this.objZalvovexWinGrid_productos.Size = new System.Drawing.Size(848, 265);
            this.objZalvovexWinGrid_productos.SoloLectura = false;
            this.objZalvovexWinGrid_productos.TabIndex = 23;
            this.objZalvovexWinGrid_productos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_productos.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_productos_BeforeCellDeactivate);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexCurrencyEditorTotal);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelTotal);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonObtener);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelGastos);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGrid_gastos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(871, 355);
            // 
            // objZalvovexCurrencyEditorTotal
            // 
            this.objZalvovexCurrencyEditorTotal.Clave = false;
            this.objZalvovexCurrencyEditorTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexCurrencyEditorTotal.Location = new System.Drawing.Point(719, 319);
            this.objZalvovexCurrencyEditorTotal.MaskInput = "{currency:15.2}";
            this.objZalvovexCurrencyEditorTotal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotal.Name = "objZalvovexCurrencyEditorTotal";
            this.objZalvovexCurrencyEditorTotal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotal.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotal.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexCurrencyEditorTotal.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotal.TabIndex = 30;
            // 
            // objZalvovexLabelTotal
            // 
            this.objZalvovexLabelTotal.Clave = false;
            this.objZalvovexLabelTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotal.Location = new System.Drawing.Point(674, 321);
            this.objZalvovexLabelTotal.ModificableDiseño = true;
            this.objZalvovexLabelTotal.ModificableHabilitado = true;
            this.objZalvovexLabelTotal.ModificableVisible = true;
            this.objZalvovexLabelTotal.Name = "objZalvovexLabelTotal";
            this.objZalvovexLabelTotal.ZalvovexVisible = true;
            this.objZalvovexLabelTotal.Size = new System.Drawing.Size(44, 16);
            this.objZalvovexLabelTotal.SoloLectura = false;
            this.objZalvovexLabelTotal.TabIndex = 29;
            this.objZalvovexLabelTotal.Text = "Total";
            // 
            // objZalvovexButtonObtener
            // 
            this.objZalvovexButtonObtener.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonObtener.Clave = false;
            this.objZalvovexButtonObtener.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonObtener.Location = new System.Drawing.Point(377, 8);
            this.objZalvovexButtonObtener.ModificableDiseño = true;
            this.objZalvovexButtonObtener.ModificableHabilitado = true;
            this.objZalvovexButtonObtener.ModificableVisible = true;
            this.objZalvovexButtonObtener.Name = "objZalvovexButtonObtener";
            this.objZalvovexButtonObtener.ZalvovexVisible = true;
            this.objZalvovexButtonObtener.Size = new System.Drawing.Size(95, 25);
            this.objZalvovexButtonObtener.SoloLectura = false;
            this.objZalvovexButtonObtener.TabIndex = 27;
            this.objZalvovexButtonObtener.Text = "Obtener";
            this.objZalvovexButtonObtener.Click += new System.EventHandler(this.objZalvovexButtonObtener_Click);
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(272, 10);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 26;
            this.objZalvovexDateTimeEditorFecha.TabStop = false;
            this.objZalvovexDateTimeEditorFecha.ValueChanged += new System.EventHandler(this.objZalvovexDateTimeEditorFecha_ValueChanged);
            // 
            // objZalvovexLabelGastos
            // 
            this.objZalvovexLabelGastos.Clave = false;
            this.objZalvovexLabelGastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelGastos.Location = new System.Drawing.Point(13, 12);
            this.objZalvovexLabelGastos.ModificableDiseño = true;
            this.objZalvovexLabelGastos.ModificableHabilitado = true;
            this.objZalvovexLabelGastos.ModificableVisible = true;
            this.objZalvovexLabelGastos.Name = "objZalvovexLabelGastos";
            this.objZalvovexLabelGastos.ZalvovexVisible = true;
            this.objZalvovexLabelGastos.Size = new System.Drawing.Size(272, 16);
            this.objZalvovexLabelGastos.SoloLectura = false;
            this.objZalvovexLabelGastos.TabIndex = 25;
            this.objZalvovexLabelGastos.Text = "Obtener Gastos pendientes de aplicar hasta el día:";
            // 
            // objZalvovexWinGrid_gastos
            // 
            this.objZalvovexWinGrid_gastos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_gastos.Clave = false;
            this.objZalvovexWinGrid_gastos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_gastos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGrid_gastos.ModificableDiseño = true;
            this.objZalvovexWinGrid_gastos.ModificableHabilitado = true;
            this.objZalvovexWinGrid_gastos.ModificableVisible = false;
            this.objZalvovexWinGrid_gastos.Name = "objZalvovexWinGrid_gastos";
            this.objZalvovexWinGrid_gastos.ZalvovexVisible = true;
            this.objZalvovexWinGrid_gastos.Size = new System.Drawing.Size(848, 265);
            this.objZalvovexWinGrid_gastos.SoloLectura = false;
            this.objZalvovexWinGrid_gastos.TabIndex = 24;
            this.objZalvovexWinGrid_gastos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexGroupBoxParametros
            // 
            this.objZalvovexGroupBoxParametros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxParametros.Clave = false;
            this.objZalvovexGroupBoxParametros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametros.Controls.Add(this.objZalvovexTabControlDistribucion);
            this.objZalvovexGroupBoxParametros.Location = new System.Drawing.Point(12, 69);
            this.objZalvovexGroupBoxParametros.ModificableDiseño = true;
            this.objZalvovexGroupBoxParametros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxParametros.ModificableVisible = true;
            this.objZalvovexGroupBoxParametros.Name = "objZalvovexGroupBoxParametros";
            this.objZalvovexGroupBoxParametros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxParametros.Size = new System.Drawing.Size(892, 419);
            this.objZalvovexGroupBoxParametros.SoloLectura = false;
            this.objZalvovexGroupBoxParametros.TabIndex = 1;
            this.objZalvovexGroupBoxParametros.TabStop = false;
            this.objZalvovexGroupBoxParametros.Text = "Parámetros de proceso";
            // 
            // objZalvovexTabControlDistribucion
            // 
            this.objZalvovexTabControlDistribucion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControlDistribucion.Clave = false;
            this.objZalvovexTabControlDistribucion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControlDistribucion.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControlDistribucion.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControlDistribucion.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControlDistribucion.Location = new System.Drawing.Point(9, 22);
            this.objZalvovexTabControlDistribucion.ModificableDiseño = true;
            this.objZalvovexTabControlDistribucion.ModificableHabilitado = true;
            this.objZalvovexTabControlDistribucion.ModificableVisible = true;
            this.objZalvovexTabControlDistribucion.Name = "objZalvovexTabControlDistribucion";
            this.objZalvovexTabControlDistribucion.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControlDistribucion.ZalvovexVisible = true;
            this.objZalvovexTabControlDistribucion.Size = new System.Drawing.Size(875, 381);
            this.objZalvovexTabControlDistribucion.SoloLectura = false;
            this.objZalvovexTabControlDistribucion.TabIndex = 1;
            ultraTab1.Key = "datos";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Datos de los Productos";
            ultraTab2.Key = "gastos";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Gastos a distribuir";
            this.objZalvovexTabControlDistribucion.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 355);
            // 
            // objZalvovexGroupBoxDatos
            // 
            this.objZalvovexGroupBoxDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxDatos.Clave = false;
            this.objZalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditor_codigoPromo);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditor_desPromo);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBoxDatos.Location = new System.Drawing.Point(12, 6);
            this.objZalvovexGroupBoxDatos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatos.Name = "objZalvovexGroupBoxDatos";
            this.objZalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatos.Size = new System.Drawing.Size(892, 57);
            this.objZalvovexGroupBoxDatos.SoloLectura = false;
            this.objZalvovexGroupBoxDatos.TabIndex = 9;
            this.objZalvovexGroupBoxDatos.TabStop = false;
            this.objZalvovexGroupBoxDatos.Text = "Filtros";
            // 
            // objZalvovexTextEditor_codigoPromo
            // 
            this.objZalvovexTextEditor_codigoPromo.Clave = false;
            this.objZalvovexTextEditor_codigoPromo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codigoPromo.Enabled = false;
            this.objZalvovexTextEditor_codigoPromo.Location = new System.Drawing.Point(78, 20);
            this.objZalvovexTextEditor_codigoPromo.MaxLength = 5;
            this.objZalvovexTextEditor_codigoPromo.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoPromo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoPromo.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoPromo.Name = "objZalvovexTextEditor_codigoPromo";
            this.objZalvovexTextEditor_codigoPromo.ReadOnly = true;
            this.objZalvovexTextEditor_codigoPromo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoPromo.Size = new System.Drawing.Size(75, 21);
            this.objZalvovexTextEditor_codigoPromo.SoloLectura = true;
            this.objZalvovexTextEditor_codigoPromo.TabIndex = 5;
            // 
            // objZalvovexTextEditor_desPromo
            // 
            this.objZalvovexTextEditor_desPromo.Clave = false;
            this.objZalvovexTextEditor_desPromo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_desPromo.Enabled = false;
            this.objZalvovexTextEditor_desPromo.Location = new System.Drawing.Point(162, 20);
            this.objZalvovexTextEditor_desPromo.ModificableDiseño = true;
            this.objZalvovexTextEditor_desPromo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_desPromo.ModificableVisible = false;
            this.objZalvovexTextEditor_desPromo.Name = "objZalvovexTextEditor_desPromo";
            this.objZalvovexTextEditor_desPromo.ReadOnly = true;
            this.objZalvovexTextEditor_desPromo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_desPromo.Size = new System.Drawing.Size(420, 21);
            this.objZalvovexTextEditor_desPromo.SoloLectura = true;
            this.objZalvovexTextEditor_desPromo.TabIndex = 7;
            this.objZalvovexTextEditor_desPromo.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(10, 23);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(62, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 4;
            this.zalvovexLabel5.Text = "Promoción";
            // 
            // objZalvovexLabelMes
            // 
            this.objZalvovexLabelMes.Clave = false;
            this.objZalvovexLabelMes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMes.Location = new System.Drawing.Point(11, 25);
            this.objZalvovexLabelMes.ModificableDiseño = true;
            this.objZalvovexLabelMes.ModificableHabilitado = true;
            this.objZalvovexLabelMes.ModificableVisible = true;
            this.objZalvovexLabelMes.Name = "objZalvovexLabelMes";
            this.objZalvovexLabelMes.ZalvovexVisible = true;
            this.objZalvovexLabelMes.Size = new System.Drawing.Size(62, 16);
            this.objZalvovexLabelMes.SoloLectura = false;
            this.objZalvovexLabelMes.TabIndex = 4;
            this.objZalvovexLabelMes.Text = "Mes";
            // 
            // objZalvovexGroupBoxFacturacion
            // 
            this.objZalvovexGroupBoxFacturacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFacturacion.Clave = false;
            this.objZalvovexGroupBoxFacturacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFacturacion.Controls.Add(this.objZalvovexButtonDatosFactura);
            this.objZalvovexGroupBoxFacturacion.Controls.Add(this.objZalvovexComboEditorAño);
            this.objZalvovexGroupBoxFacturacion.Controls.Add(this.objZalvovexComboEditorMes);
            this.objZalvovexGroupBoxFacturacion.Controls.Add(this.objZalvovexLabelAño);
            this.objZalvovexGroupBoxFacturacion.Controls.Add(this.objZalvovexLabelMes);
            this.objZalvovexGroupBoxFacturacion.Location = new System.Drawing.Point(12, 494);
            this.objZalvovexGroupBoxFacturacion.ModificableDiseño = true;
            this.objZalvovexGroupBoxFacturacion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFacturacion.ModificableVisible = true;
            this.objZalvovexGroupBoxFacturacion.Name = "objZalvovexGroupBoxFacturacion";
            this.objZalvovexGroupBoxFacturacion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFacturacion.Size = new System.Drawing.Size(892, 57);
            this.objZalvovexGroupBoxFacturacion.SoloLectura = false;
            this.objZalvovexGroupBoxFacturacion.TabIndex = 10;
            this.objZalvovexGroupBoxFacturacion.TabStop = false;
            this.objZalvovexGroupBoxFacturacion.Text = "Generar datos para la Facturación";
            // 
            // objZalvovexButtonDatosFactura
            // 
            this.objZalvovexButtonDatosFactura.Clave = false;
            this.objZalvovexButtonDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDatosFactura.Location = new System.Drawing.Point(291, 21);
            this.objZalvovexButtonDatosFactura.ModificableDiseño = true;
            this.objZalvovexButtonDatosFactura.ModificableHabilitado = true;
            this.objZalvovexButtonDatosFactura.ModificableVisible = true;
            this.objZalvovexButtonDatosFactura.Name = "objZalvovexButtonDatosFactura";
            this.objZalvovexButtonDatosFactura.ZalvovexVisible = true;
            this.objZalvovexButtonDatosFactura.Size = new System.Drawing.Size(188, 25);
            this.objZalvovexButtonDatosFactura.SoloLectura = false;
            this.objZalvovexButtonDatosFactura.TabIndex = 26;
            this.objZalvovexButtonDatosFactura.Text = "Actualizar datos para Facturación";
            this.objZalvovexButtonDatosFactura.Click += new System.EventHandler(this.objZalvovexButtonDatosFactura_Click);
            // 
            // objZalvovexComboEditorAño
            // 
            this.objZalvovexComboEditorAño.Clave = false;
            this.objZalvovexComboEditorAño.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorAño.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorAño.Location = new System.Drawing.Point(192, 23);
            this.objZalvovexComboEditorAño.ModificableDiseño = true;
            this.objZalvovexComboEditorAño.ModificableHabilitado = true;
            this.objZalvovexComboEditorAño.ModificableVisible = false;
            this.objZalvovexComboEditorAño.Name = "objZalvovexComboEditorAño";
            this.objZalvovexComboEditorAño.ZalvovexVisible = true;
            this.objZalvovexComboEditorAño.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexComboEditorAño.SoloLectura = false;
            this.objZalvovexComboEditorAño.TabIndex = 23;
            // 
            // objZalvovexComboEditorMes
            // 
            this.objZalvovexComboEditorMes.Clave = false;
            this.objZalvovexComboEditorMes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorMes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorMes.Location = new System.Drawing.Point(42, 23);
            this.objZalvovexComboEditorMes.ModificableDiseño = true;
            this.objZalvovexComboEditorMes.ModificableHabilitado = true;
            this.objZalvovexComboEditorMes.ModificableVisible = false;
            this.objZalvovexComboEditorMes.Name = "objZalvovexComboEditorMes";
            this.objZalvovexComboEditorMes.ZalvovexVisible = true;
            this.objZalvovexComboEditorMes.Size = new System.Drawing.Size(105, 21);
            this.objZalvovexComboEditorMes.SoloLectura = false;
            this.objZalvovexComboEditorMes.TabIndex = 22;
            // 
            // objZalvovexLabelAño
            // 
            this.objZalvovexLabelAño.Clave = false;
            this.objZalvovexLabelAño.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAño.Location = new System.Drawing.Point(161, 25);
            this.objZalvovexLabelAño.ModificableDiseño = true;
            this.objZalvovexLabelAño.ModificableHabilitado = true;
            this.objZalvovexLabelAño.ModificableVisible = true;
            this.objZalvovexLabelAño.Name = "objZalvovexLabelAño";
            this.objZalvovexLabelAño.ZalvovexVisible = true;
            this.objZalvovexLabelAño.Size = new System.Drawing.Size(62, 16);
            this.objZalvovexLabelAño.SoloLectura = false;
            this.objZalvovexLabelAño.TabIndex = 5;
            this.objZalvovexLabelAño.Text = "Año";
            // 
            // objErrorProviderForm
            // 
            this.objErrorProviderForm.ContainerControl = this;
            // 
            // FormDistribGastosComunitarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 563);
            this.Controls.Add(this.objZalvovexGroupBoxFacturacion);
            this.Controls.Add(this.objZalvovexGroupBoxDatos);
            this.Controls.Add(this.objZalvovexGroupBoxParametros);
            this.Name = "FormDistribGastosComunitarios";
            this.Text = "Distribución de Gastos Comunitarios en Alquileres";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDistribGastosComunitarios_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperficie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSuperCoef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorPorcAplica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_productos)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_gastos)).EndInit();
            this.objZalvovexGroupBoxParametros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControlDistribucion)).EndInit();
            this.objZalvovexTabControlDistribucion.ResumeLayout(false);
            this.objZalvovexGroupBoxDatos.ResumeLayout(false);
            this.objZalvovexGroupBoxDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoPromo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_desPromo)).EndInit();
            this.objZalvovexGroupBoxFacturacion.ResumeLayout(false);
            this.objZalvovexGroupBoxFacturacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorAño)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderForm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxParametros;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codigoPromo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_desPromo;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexTabControl objZalvovexTabControlDistribucion;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexLabel objZalvovexLabelMes;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFacturacion;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_productos;
        private WelriTor.ZalvovexButton objZalvovexButtonGuardarCoefic;
        private WelriTor.ZalvovexButton objZalvovexButtonAplicarDistrib;
        private WelriTor.ZalvovexButton objZalvovexButton_DatosProductos;
        private WelriTor.ZalvovexLabel objZalvovexLabelAño;
        private WelriTor.ZalvovexLabel objZalvovexLabelGastos;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_gastos;
        private WelriTor.ZalvovexButton objZalvovexButtonObtener;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorMes;
        private WelriTor.ZalvovexButton objZalvovexButtonDatosFactura;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorAño;
        private System.Windows.Forms.ErrorProvider objErrorProviderForm;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotal;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotal;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalP;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSuperficie;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPorcentaje;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSuperCoef;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorPorcAplica;
    }
}

#pragma warning restore 1591
