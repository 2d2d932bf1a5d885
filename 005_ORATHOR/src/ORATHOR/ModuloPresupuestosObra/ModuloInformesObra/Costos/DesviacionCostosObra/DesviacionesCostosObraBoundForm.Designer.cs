namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra
{
    partial class DesviacionesCostosObraBoundForm
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            this.errorProviderDesvicionCostoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorMedicionProduccion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonBuscarMedicionProduccion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPrespuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMedProduccion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDesvicionCostoObra = new WelriTor.ZalvovexWinGrid();
            this.errorProviderMedicionProduccion = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCurrencyEditorCostoReal = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorCostoPrevisto = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorDesviacionPorcentale = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorDesviacion = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabeProcentaje = new WelriTor.ZalvovexLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.objZalvovexLabelColorPendiente = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDesvicionCostoObra)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicionProduccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesvicionCostoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMedicionProduccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCostoReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCostoPrevisto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDesviacionPorcentale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDesviacion)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderDesvicionCostoObra
            // 
            this.errorProviderDesvicionCostoObra.ContainerControl = this;
            // 
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorMedicionProduccion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarMedicionProduccion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoPrespuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelMedProduccion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarObra);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelCodigoObra);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonActualizar);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(11, 8);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(720, 69);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 12;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Parámetro de Proceso";
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(622, 39);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 26;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexDateTimeEditorMedicionProduccion
            // 
            this.objZalvovexDateTimeEditorMedicionProduccion.Clave = false;
            this.objZalvovexDateTimeEditorMedicionProduccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorMedicionProduccion.Location = new System.Drawing.Point(501, 21);
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.Name = "objZalvovexDateTimeEditorMedicionProduccion";
            this.objZalvovexDateTimeEditorMedicionProduccion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorMedicionProduccion.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorMedicionProduccion.SoloLectura = false;
            this.objZalvovexDateTimeEditorMedicionProduccion.TabIndex = 25;
            // 
            // objZalvovexButtonBuscarMedicionProduccion
            // 
            this.objZalvovexButtonBuscarMedicionProduccion.Clave = false;
            this.objZalvovexButtonBuscarMedicionProduccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarMedicionProduccion.Location = new System.Drawing.Point(590, 19);
            this.objZalvovexButtonBuscarMedicionProduccion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarMedicionProduccion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarMedicionProduccion.ModificableVisible = true;
            this.objZalvovexButtonBuscarMedicionProduccion.Name = "objZalvovexButtonBuscarMedicionProduccion";
            this.objZalvovexButtonBuscarMedicionProduccion.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarMedicionProduccion.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarMedicionProduccion.SoloLectura = false;
            this.objZalvovexButtonBuscarMedicionProduccion.TabIndex = 24;
            this.objZalvovexButtonBuscarMedicionProduccion.Text = "B";
            this.objZalvovexButtonBuscarMedicionProduccion.Click += new System.EventHandler(this.objZalvovexButtonBuscarMedicionProduccion_Click);
            // 
            // objZalvovexTextEditorCodigoPrespuesto
            // 
            this.objZalvovexTextEditorCodigoPrespuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPrespuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPrespuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPrespuesto.Location = new System.Drawing.Point(365, 21);
            this.objZalvovexTextEditorCodigoPrespuesto.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPrespuesto.Name = "objZalvovexTextEditorCodigoPrespuesto";
            this.objZalvovexTextEditorCodigoPrespuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPrespuesto.Size = new System.Drawing.Size(45, 21);
            this.objZalvovexTextEditorCodigoPrespuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPrespuesto.TabIndex = 23;
            // 
            // objZalvovexTextEditorDenominacion
            // 
            this.objZalvovexTextEditorDenominacion.Clave = false;
            this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(156, 21);
            this.objZalvovexTextEditorDenominacion.MaxLength = 30;
            this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
            this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(139, 21);
            this.objZalvovexTextEditorDenominacion.SoloLectura = false;
            this.objZalvovexTextEditorDenominacion.TabIndex = 22;
            // 
            // objZalvovexLabelMedProduccion
            // 
            this.objZalvovexLabelMedProduccion.AutoSize = true;
            this.objZalvovexLabelMedProduccion.Clave = false;
            this.objZalvovexLabelMedProduccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMedProduccion.Location = new System.Drawing.Point(411, 28);
            this.objZalvovexLabelMedProduccion.ModificableDiseño = true;
            this.objZalvovexLabelMedProduccion.ModificableHabilitado = true;
            this.objZalvovexLabelMedProduccion.ModificableVisible = true;
            this.objZalvovexLabelMedProduccion.Name = "objZalvovexLabelMedProduccion";
            this.objZalvovexLabelMedProduccion.ZalvovexVisible = true;
            this.objZalvovexLabelMedProduccion.Size = new System.Drawing.Size(89, 14);
            this.objZalvovexLabelMedProduccion.SoloLectura = false;
            this.objZalvovexLabelMedProduccion.TabIndex = 21;
            this.objZalvovexLabelMedProduccion.Text = "Med. Producción";
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.AutoSize = true;
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(296, 28);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(68, 14);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 17;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexButtonBuscarObra
            // 
            this.objZalvovexButtonBuscarObra.Clave = false;
            this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(131, 19);
            this.objZalvovexButtonBuscarObra.ModificableDiseño = true;
            this.objZalvovexButtonBuscarObra.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarObra.ModificableVisible = true;
            this.objZalvovexButtonBuscarObra.Name = "objZalvovexButtonBuscarObra";
            this.objZalvovexButtonBuscarObra.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarObra.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarObra.SoloLectura = false;
            this.objZalvovexButtonBuscarObra.TabIndex = 16;
            this.objZalvovexButtonBuscarObra.Text = "B";
            this.objZalvovexButtonBuscarObra.Click += new System.EventHandler(this.objZalvovexButtonBuscarObra_Click);
            // 
            // objZalvovexTextEditorCodigo
            // 
            this.objZalvovexTextEditorCodigo.Clave = false;
            this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(85, 21);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(45, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 14;
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexLabelCodigoObra
            // 
            this.objZalvovexLabelCodigoObra.AutoSize = true;
            this.objZalvovexLabelCodigoObra.Clave = false;
            this.objZalvovexLabelCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoObra.Location = new System.Drawing.Point(12, 28);
            this.objZalvovexLabelCodigoObra.ModificableDiseño = true;
            this.objZalvovexLabelCodigoObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoObra.ModificableVisible = true;
            this.objZalvovexLabelCodigoObra.Name = "objZalvovexLabelCodigoObra";
            this.objZalvovexLabelCodigoObra.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoObra.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelCodigoObra.SoloLectura = false;
            this.objZalvovexLabelCodigoObra.TabIndex = 15;
            this.objZalvovexLabelCodigoObra.Text = "Cod. de Obra";
            // 
            // objZalvovexButtonActualizar
            // 
            this.objZalvovexButtonActualizar.Clave = false;
            this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(622, 11);
            this.objZalvovexButtonActualizar.ModificableDiseño = true;
            this.objZalvovexButtonActualizar.ModificableHabilitado = true;
            this.objZalvovexButtonActualizar.ModificableVisible = true;
            this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
            this.objZalvovexButtonActualizar.ZalvovexVisible = true;
            this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexButtonActualizar.SoloLectura = false;
            this.objZalvovexButtonActualizar.TabIndex = 0;
            this.objZalvovexButtonActualizar.Text = "Generar";
            this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // objZalvovexWinGridDesvicionCostoObra
            // 
            this.objZalvovexWinGridDesvicionCostoObra.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDesvicionCostoObra.Clave = false;
            this.objZalvovexWinGridDesvicionCostoObra.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDesvicionCostoObra.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDesvicionCostoObra.Location = new System.Drawing.Point(11, 83);
            this.objZalvovexWinGridDesvicionCostoObra.ModificableDiseño = true;
            this.objZalvovexWinGridDesvicionCostoObra.ModificableHabilitado = true;
            this.objZalvovexWinGridDesvicionCostoObra.ModificableVisible = true;
            this.objZalvovexWinGridDesvicionCostoObra.Name = "objZalvovexWinGridDesvicionCostoObra";
            this.objZalvovexWinGridDesvicionCostoObra.ZalvovexVisible = true;
            this.objZalvovexWinGridDesvicionCostoObra.Size = new System.Drawing.Size(720, 339);
            this.objZalvovexWinGridDesvicionCostoObra.SoloLectura = false;
            this.objZalvovexWinGridDesvicionCostoObra.TabIndex = 11;
            // 
            // errorProviderMedicionProduccion
            // 
            this.errorProviderMedicionProduccion.ContainerControl = this;
            // 
            // errorProviderCodigoObra
            // 
            this.errorProviderCodigoObra.ContainerControl = this;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorCostoReal);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorCostoPrevisto);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorDesviacionPorcentale);
            this.groupBox7.Controls.Add(this.zalvovexLabel1);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorDesviacion);
            this.groupBox7.Controls.Add(this.objZalvovexLabeProcentaje);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Location = new System.Drawing.Point(11, 428);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(720, 54);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Totales";
            // 
            // objZalvovexCurrencyEditorCostoReal
            // 
            this.objZalvovexCurrencyEditorCostoReal.AutoSize = false;
            this.objZalvovexCurrencyEditorCostoReal.Clave = false;
            this.objZalvovexCurrencyEditorCostoReal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorCostoReal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorCostoReal.Location = new System.Drawing.Point(268, 19);
            this.objZalvovexCurrencyEditorCostoReal.MaskInput = "{currency:-16.2:c}";
            this.objZalvovexCurrencyEditorCostoReal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorCostoReal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorCostoReal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorCostoReal.Name = "objZalvovexCurrencyEditorCostoReal";
            this.objZalvovexCurrencyEditorCostoReal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorCostoReal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorCostoReal.Size = new System.Drawing.Size(107, 21);
            this.objZalvovexCurrencyEditorCostoReal.SoloLectura = false;
            this.objZalvovexCurrencyEditorCostoReal.TabIndex = 32;
            this.objZalvovexCurrencyEditorCostoReal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorCostoPrevisto
            // 
            this.objZalvovexCurrencyEditorCostoPrevisto.AutoSize = false;
            this.objZalvovexCurrencyEditorCostoPrevisto.Clave = false;
            this.objZalvovexCurrencyEditorCostoPrevisto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorCostoPrevisto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorCostoPrevisto.Location = new System.Drawing.Point(90, 19);
            this.objZalvovexCurrencyEditorCostoPrevisto.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorCostoPrevisto.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorCostoPrevisto.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorCostoPrevisto.ModificableVisible = true;
            this.objZalvovexCurrencyEditorCostoPrevisto.Name = "objZalvovexCurrencyEditorCostoPrevisto";
            this.objZalvovexCurrencyEditorCostoPrevisto.PromptChar = ' ';
            this.objZalvovexCurrencyEditorCostoPrevisto.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorCostoPrevisto.Size = new System.Drawing.Size(107, 21);
            this.objZalvovexCurrencyEditorCostoPrevisto.SoloLectura = false;
            this.objZalvovexCurrencyEditorCostoPrevisto.TabIndex = 31;
            this.objZalvovexCurrencyEditorCostoPrevisto.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorDesviacionPorcentale
            // 
            this.objZalvovexCurrencyEditorDesviacionPorcentale.AutoSize = false;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.Clave = false;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.Location = new System.Drawing.Point(634, 19);
            this.objZalvovexCurrencyEditorDesviacionPorcentale.MaskInput = "-nnnnnnnn.nn";
            this.objZalvovexCurrencyEditorDesviacionPorcentale.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.ModificableVisible = true;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.Name = "objZalvovexCurrencyEditorDesviacionPorcentale";
            this.objZalvovexCurrencyEditorDesviacionPorcentale.PromptChar = ' ';
            this.objZalvovexCurrencyEditorDesviacionPorcentale.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexCurrencyEditorDesviacionPorcentale.SoloLectura = false;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.TabIndex = 30;
            this.objZalvovexCurrencyEditorDesviacionPorcentale.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(553, 27);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(75, 13);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 29;
            this.zalvovexLabel1.Text = "Desviación %";
            // 
            // objZalvovexCurrencyEditorDesviacion
            // 
            this.objZalvovexCurrencyEditorDesviacion.AutoSize = false;
            this.objZalvovexCurrencyEditorDesviacion.Clave = false;
            this.objZalvovexCurrencyEditorDesviacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorDesviacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorDesviacion.Location = new System.Drawing.Point(450, 19);
            this.objZalvovexCurrencyEditorDesviacion.MaskInput = "{currency:-16.2:c}";
            this.objZalvovexCurrencyEditorDesviacion.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorDesviacion.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorDesviacion.ModificableVisible = true;
            this.objZalvovexCurrencyEditorDesviacion.Name = "objZalvovexCurrencyEditorDesviacion";
            this.objZalvovexCurrencyEditorDesviacion.PromptChar = ' ';
            this.objZalvovexCurrencyEditorDesviacion.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorDesviacion.Size = new System.Drawing.Size(97, 21);
            this.objZalvovexCurrencyEditorDesviacion.SoloLectura = false;
            this.objZalvovexCurrencyEditorDesviacion.TabIndex = 28;
            this.objZalvovexCurrencyEditorDesviacion.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabeProcentaje
            // 
            this.objZalvovexLabeProcentaje.Clave = false;
            this.objZalvovexLabeProcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeProcentaje.Location = new System.Drawing.Point(381, 27);
            this.objZalvovexLabeProcentaje.ModificableDiseño = true;
            this.objZalvovexLabeProcentaje.ModificableHabilitado = true;
            this.objZalvovexLabeProcentaje.ModificableVisible = true;
            this.objZalvovexLabeProcentaje.Name = "objZalvovexLabeProcentaje";
            this.objZalvovexLabeProcentaje.ZalvovexVisible = true;
            this.objZalvovexLabeProcentaje.Size = new System.Drawing.Size(67, 13);
            this.objZalvovexLabeProcentaje.SoloLectura = false;
            this.objZalvovexLabeProcentaje.TabIndex = 27;
            this.objZalvovexLabeProcentaje.Text = "Desviación";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(203, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Costo Real";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Costo Previsto";
            // 
            // objZalvovexLabelColorPendiente
            // 
            this.objZalvovexLabelColorPendiente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorPendiente.Appearance = appearance13;
            this.objZalvovexLabelColorPendiente.Clave = false;
            this.objZalvovexLabelColorPendiente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPendiente.Location = new System.Drawing.Point(11, 491);
            this.objZalvovexLabelColorPendiente.ModificableDiseño = true;
            this.objZalvovexLabelColorPendiente.ModificableHabilitado = true;
            this.objZalvovexLabelColorPendiente.ModificableVisible = true;
            this.objZalvovexLabelColorPendiente.Name = "objZalvovexLabelColorPendiente";
            this.objZalvovexLabelColorPendiente.ZalvovexVisible = true;
            this.objZalvovexLabelColorPendiente.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorPendiente.SoloLectura = false;
            this.objZalvovexLabelColorPendiente.TabIndex = 41;
            this.objZalvovexLabelColorPendiente.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(242)))), ((int)(((byte)(111)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel2.Appearance = appearance14;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(332, 491);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 42;
            this.zalvovexLabel2.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel3.Appearance = appearance15;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(225, 491);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 43;
            this.zalvovexLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance16.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel4.Appearance = appearance16;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(126, 491);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 44;
            this.zalvovexLabel4.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 490);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Costo Real";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(257, 490);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(67, 13);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 46;
            this.zalvovexLabel5.Text = "Desviación";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 490);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Costo Previsto";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(364, 490);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(67, 13);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 48;
            this.zalvovexLabel6.Text = "Seguimiento";
            // 
            // DesviacionesCostosObraBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 515);
            this.Controls.Add(this.zalvovexLabel6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zalvovexLabel5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.zalvovexLabel4);
            this.Controls.Add(this.zalvovexLabel3);
            this.Controls.Add(this.zalvovexLabel2);
            this.Controls.Add(this.objZalvovexLabelColorPendiente);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.objZalvovexGroupBoxFiltros);
            this.Controls.Add(this.objZalvovexWinGridDesvicionCostoObra);
            this.Name = "DesviacionesCostosObraBoundForm";
            this.Text = "Desviaciones de Costos de Obra";
            this.Load += new System.EventHandler(this.DesviacionesCostosObraBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesviacionesCostosObraBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDesvicionCostoObra)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicionProduccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDesvicionCostoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMedicionProduccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCostoReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorCostoPrevisto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDesviacionPorcentale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorDesviacion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDesvicionCostoObra;
        private System.Windows.Forms.ErrorProvider errorProviderDesvicionCostoObra;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
        private WelriTor.ZalvovexLabel objZalvovexLabelMedProduccion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacion;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarMedicionProduccion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPrespuesto;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorMedicionProduccion;
        private System.Windows.Forms.ErrorProvider errorProviderMedicionProduccion;
        private System.Windows.Forms.ErrorProvider errorProviderCodigoObra;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorDesviacionPorcentale;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorDesviacion;
        private WelriTor.ZalvovexLabel objZalvovexLabeProcentaje;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorCostoReal;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorCostoPrevisto;
        private System.Windows.Forms.Label label3;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorPendiente;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private System.Windows.Forms.Label label2;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
    }
}
