namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.EvolucionCertificacion
{
    partial class EvolucionCertificacionesBoundForm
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
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.errorProviderEvolucionCertificaciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCurrencyEditorMedEjecutar = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorMedOrigen = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorMedActual = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorMedAnteriores = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyTotalContrato = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPendiente = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorMedicionCertificacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorCodigoPrespuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDenominacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMedCertificacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCodigoObra = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonActualizar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridEvolucionCertificaciones = new WelriTor.ZalvovexWinGrid();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEvolucionCertificaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedEjecutar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedOrigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedAnteriores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyTotalContrato)).BeginInit();
            this.objZalvovexGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMedicionCertificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEvolucionCertificaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderEvolucionCertificaciones
            // 
            this.errorProviderEvolucionCertificaciones.ContainerControl = this;
            // 
            // errorProviderCodigoObra
            // 
            this.errorProviderCodigoObra.ContainerControl = this;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorMedEjecutar);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorMedOrigen);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorMedActual);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorMedAnteriores);
            this.groupBox7.Controls.Add(this.objZalvovexCurrencyTotalContrato);
            this.groupBox7.Controls.Add(this.zalvovexLabel1);
            this.groupBox7.Controls.Add(this.zalvovexLabel10);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.zalvovexLabel11);
            this.groupBox7.Controls.Add(this.label4);
            this.groupBox7.Location = new System.Drawing.Point(7, 328);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(889, 67);
            this.groupBox7.TabIndex = 13;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Totales";
            // 
            // objZalvovexCurrencyEditorMedEjecutar
            // 
            this.objZalvovexCurrencyEditorMedEjecutar.AutoSize = false;
            this.objZalvovexCurrencyEditorMedEjecutar.Clave = false;
            this.objZalvovexCurrencyEditorMedEjecutar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMedEjecutar.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorMedEjecutar.Location = new System.Drawing.Point(605, 36);
            this.objZalvovexCurrencyEditorMedEjecutar.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMedEjecutar.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMedEjecutar.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMedEjecutar.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMedEjecutar.Name = "objZalvovexCurrencyEditorMedEjecutar";
            this.objZalvovexCurrencyEditorMedEjecutar.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMedEjecutar.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMedEjecutar.Size = new System.Drawing.Size(131, 21);
            this.objZalvovexCurrencyEditorMedEjecutar.SoloLectura = false;
            this.objZalvovexCurrencyEditorMedEjecutar.TabIndex = 58;
            this.objZalvovexCurrencyEditorMedEjecutar.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Application;
            // 
            // objZalvovexCurrencyEditorMedOrigen
            // 
            this.objZalvovexCurrencyEditorMedOrigen.AutoSize = false;
            this.objZalvovexCurrencyEditorMedOrigen.Clave = false;
            this.objZalvovexCurrencyEditorMedOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMedOrigen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorMedOrigen.Location = new System.Drawing.Point(457, 36);
            this.objZalvovexCurrencyEditorMedOrigen.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMedOrigen.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMedOrigen.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMedOrigen.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMedOrigen.Name = "objZalvovexCurrencyEditorMedOrigen";
            this.objZalvovexCurrencyEditorMedOrigen.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMedOrigen.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMedOrigen.Size = new System.Drawing.Size(131, 21);
            this.objZalvovexCurrencyEditorMedOrigen.SoloLectura = false;
            this.objZalvovexCurrencyEditorMedOrigen.TabIndex = 57;
            this.objZalvovexCurrencyEditorMedOrigen.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Application;
            // 
            // objZalvovexCurrencyEditorMedActual
            // 
            this.objZalvovexCurrencyEditorMedActual.AutoSize = false;
            this.objZalvovexCurrencyEditorMedActual.Clave = false;
            this.objZalvovexCurrencyEditorMedActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMedActual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorMedActual.Location = new System.Drawing.Point(309, 36);
            this.objZalvovexCurrencyEditorMedActual.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMedActual.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMedActual.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMedActual.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMedActual.Name = "objZalvovexCurrencyEditorMedActual";
            this.objZalvovexCurrencyEditorMedActual.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMedActual.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMedActual.Size = new System.Drawing.Size(131, 21);
            this.objZalvovexCurrencyEditorMedActual.SoloLectura = false;
            this.objZalvovexCurrencyEditorMedActual.TabIndex = 56;
            this.objZalvovexCurrencyEditorMedActual.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Application;
            // 
            // objZalvovexCurrencyEditorMedAnteriores
            // 
            this.objZalvovexCurrencyEditorMedAnteriores.AutoSize = false;
            this.objZalvovexCurrencyEditorMedAnteriores.Clave = false;
            this.objZalvovexCurrencyEditorMedAnteriores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMedAnteriores.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyEditorMedAnteriores.Location = new System.Drawing.Point(161, 36);
            this.objZalvovexCurrencyEditorMedAnteriores.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMedAnteriores.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMedAnteriores.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMedAnteriores.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMedAnteriores.Name = "objZalvovexCurrencyEditorMedAnteriores";
            this.objZalvovexCurrencyEditorMedAnteriores.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMedAnteriores.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMedAnteriores.Size = new System.Drawing.Size(131, 21);
            this.objZalvovexCurrencyEditorMedAnteriores.SoloLectura = false;
            this.objZalvovexCurrencyEditorMedAnteriores.TabIndex = 32;
            this.objZalvovexCurrencyEditorMedAnteriores.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Application;
            // 
            // objZalvovexCurrencyTotalContrato
            // 
            this.objZalvovexCurrencyTotalContrato.AutoSize = false;
            this.objZalvovexCurrencyTotalContrato.Clave = false;
            this.objZalvovexCurrencyTotalContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyTotalContrato.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexCurrencyTotalContrato.Location = new System.Drawing.Point(13, 36);
            this.objZalvovexCurrencyTotalContrato.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyTotalContrato.ModificableDiseño = true;
            this.objZalvovexCurrencyTotalContrato.ModificableHabilitado = true;
            this.objZalvovexCurrencyTotalContrato.ModificableVisible = true;
            this.objZalvovexCurrencyTotalContrato.Name = "objZalvovexCurrencyTotalContrato";
            this.objZalvovexCurrencyTotalContrato.PromptChar = ' ';
            this.objZalvovexCurrencyTotalContrato.ZalvovexVisible = true;
            this.objZalvovexCurrencyTotalContrato.Size = new System.Drawing.Size(131, 21);
            this.objZalvovexCurrencyTotalContrato.SoloLectura = false;
            this.objZalvovexCurrencyTotalContrato.TabIndex = 31;
            this.objZalvovexCurrencyTotalContrato.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.Application;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.AutoSize = true;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(608, 19);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(78, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 55;
            this.zalvovexLabel1.Text = "Pend. Ejecutar";
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.AutoSize = true;
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(458, 20);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 54;
            this.zalvovexLabel10.Text = "A Origen";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Contrato";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.AutoSize = true;
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(310, 19);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(36, 14);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 52;
            this.zalvovexLabel11.Text = "Actual";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(155, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 51;
            this.label4.Text = "Anteriores";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 404);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Med.Anteriores";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 404);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 47;
            this.label2.Text = "Total Contrato";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel6.AutoSize = true;
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(354, 403);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 48;
            this.zalvovexLabel6.Text = "A Origen";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(255, 404);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(67, 13);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 46;
            this.zalvovexLabel5.Text = "Med.Actual";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel4.Appearance = appearance1;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(117, 405);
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
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel3.Appearance = appearance2;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(227, 405);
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
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel2.Appearance = appearance3;
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(326, 405);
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
            // objZalvovexLabelColorPendiente
            // 
            this.objZalvovexLabelColorPendiente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexLabelColorPendiente.Appearance = appearance4;
            this.objZalvovexLabelColorPendiente.Clave = false;
            this.objZalvovexLabelColorPendiente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPendiente.Location = new System.Drawing.Point(11, 405);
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
            // objZalvovexGroupBoxFiltros
            // 
            this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltros.Clave = false;
            this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel7);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorMedicionCertificacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigoPrespuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDenominacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelMedCertificacion);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarObra);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCodigo);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelCodigoObra);
            this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonActualizar);
            this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(5, 8);
            this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
            this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(889, 66);
            this.objZalvovexGroupBoxFiltros.SoloLectura = false;
            this.objZalvovexGroupBoxFiltros.TabIndex = 12;
            this.objZalvovexGroupBoxFiltros.TabStop = false;
            this.objZalvovexGroupBoxFiltros.Text = "Parámetro de Proceso";
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(636, 37);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 28;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.AutoSize = true;
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(496, 27);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(36, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 27;
            this.zalvovexLabel7.Text = "Fecha";
            // 
            // objZalvovexTextEditorMedicionCertificacion
            // 
            this.objZalvovexTextEditorMedicionCertificacion.Clave = false;
            this.objZalvovexTextEditorMedicionCertificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMedicionCertificacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorMedicionCertificacion.Location = new System.Drawing.Point(443, 20);
            this.objZalvovexTextEditorMedicionCertificacion.MaxLength = 10;
            this.objZalvovexTextEditorMedicionCertificacion.ModificableDiseño = true;
            this.objZalvovexTextEditorMedicionCertificacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorMedicionCertificacion.ModificableVisible = false;
            this.objZalvovexTextEditorMedicionCertificacion.Name = "objZalvovexTextEditorMedicionCertificacion";
            this.objZalvovexTextEditorMedicionCertificacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorMedicionCertificacion.Size = new System.Drawing.Size(53, 21);
            this.objZalvovexTextEditorMedicionCertificacion.SoloLectura = false;
            this.objZalvovexTextEditorMedicionCertificacion.TabIndex = 26;
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(532, 20);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(93, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 25;
            // 
            // objZalvovexTextEditorCodigoPrespuesto
            // 
            this.objZalvovexTextEditorCodigoPrespuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPrespuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPrespuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoPrespuesto.Location = new System.Drawing.Point(295, 20);
            this.objZalvovexTextEditorCodigoPrespuesto.MaxLength = 10;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPrespuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPrespuesto.Name = "objZalvovexTextEditorCodigoPrespuesto";
            this.objZalvovexTextEditorCodigoPrespuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPrespuesto.Size = new System.Drawing.Size(53, 21);
            this.objZalvovexTextEditorCodigoPrespuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPrespuesto.TabIndex = 23;
            // 
            // objZalvovexTextEditorDenominacion
            // 
            this.objZalvovexTextEditorDenominacion.Clave = false;
            this.objZalvovexTextEditorDenominacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDenominacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDenominacion.Location = new System.Drawing.Point(138, 20);
            this.objZalvovexTextEditorDenominacion.MaxLength = 30;
            this.objZalvovexTextEditorDenominacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDenominacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDenominacion.ModificableVisible = false;
            this.objZalvovexTextEditorDenominacion.Name = "objZalvovexTextEditorDenominacion";
            this.objZalvovexTextEditorDenominacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDenominacion.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexTextEditorDenominacion.SoloLectura = false;
            this.objZalvovexTextEditorDenominacion.TabIndex = 22;
            // 
            // objZalvovexLabelMedCertificacion
            // 
            this.objZalvovexLabelMedCertificacion.AutoSize = true;
            this.objZalvovexLabelMedCertificacion.Clave = false;
            this.objZalvovexLabelMedCertificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMedCertificacion.Location = new System.Drawing.Point(348, 27);
            this.objZalvovexLabelMedCertificacion.ModificableDiseño = true;
            this.objZalvovexLabelMedCertificacion.ModificableHabilitado = true;
            this.objZalvovexLabelMedCertificacion.ModificableVisible = true;
            this.objZalvovexLabelMedCertificacion.Name = "objZalvovexLabelMedCertificacion";
            this.objZalvovexLabelMedCertificacion.ZalvovexVisible = true;
            this.objZalvovexLabelMedCertificacion.Size = new System.Drawing.Size(95, 14);
            this.objZalvovexLabelMedCertificacion.SoloLectura = false;
            this.objZalvovexLabelMedCertificacion.TabIndex = 21;
            this.objZalvovexLabelMedCertificacion.Text = "Med. Certificación";
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.AutoSize = true;
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(264, 27);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(31, 14);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 17;
            this.objZalvovexLabelPresupuesto.Text = "Pres.";
            // 
            // objZalvovexButtonBuscarObra
            // 
            this.objZalvovexButtonBuscarObra.Clave = false;
            this.objZalvovexButtonBuscarObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarObra.Location = new System.Drawing.Point(114, 18);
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
            this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(61, 20);
            this.objZalvovexTextEditorCodigo.MaxLength = 5;
            this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
            this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(53, 21);
            this.objZalvovexTextEditorCodigo.SoloLectura = false;
            this.objZalvovexTextEditorCodigo.TabIndex = 14;
            this.objZalvovexTextEditorCodigo.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigo_Leave);
            // 
            // objZalvovexLabelCodigoObra
            // 
            this.objZalvovexLabelCodigoObra.AutoSize = true;
            this.objZalvovexLabelCodigoObra.Clave = false;
            this.objZalvovexLabelCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoObra.Location = new System.Drawing.Point(5, 27);
            this.objZalvovexLabelCodigoObra.ModificableDiseño = true;
            this.objZalvovexLabelCodigoObra.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoObra.ModificableVisible = true;
            this.objZalvovexLabelCodigoObra.Name = "objZalvovexLabelCodigoObra";
            this.objZalvovexLabelCodigoObra.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoObra.Size = new System.Drawing.Size(56, 14);
            this.objZalvovexLabelCodigoObra.SoloLectura = false;
            this.objZalvovexLabelCodigoObra.TabIndex = 15;
            this.objZalvovexLabelCodigoObra.Text = "Cod. Obra";
            // 
            // objZalvovexButtonActualizar
            // 
            this.objZalvovexButtonActualizar.Clave = false;
            this.objZalvovexButtonActualizar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonActualizar.Location = new System.Drawing.Point(636, 10);
            this.objZalvovexButtonActualizar.ModificableDiseño = true;
            this.objZalvovexButtonActualizar.ModificableHabilitado = true;
            this.objZalvovexButtonActualizar.ModificableVisible = true;
            this.objZalvovexButtonActualizar.Name = "objZalvovexButtonActualizar";
            this.objZalvovexButtonActualizar.ZalvovexVisible = true;
            this.objZalvovexButtonActualizar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonActualizar.SoloLectura = false;
            this.objZalvovexButtonActualizar.TabIndex = 0;
            this.objZalvovexButtonActualizar.Text = "Generar";
            this.objZalvovexButtonActualizar.Click += new System.EventHandler(this.objZalvovexButtonActualizar_Click);
            // 
            // objZalvovexWinGridEvolucionCertificaciones
            // 
            this.objZalvovexWinGridEvolucionCertificaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridEvolucionCertificaciones.Clave = false;
            this.objZalvovexWinGridEvolucionCertificaciones.ColorDeFondo = System.Drawing.Color.Empty;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Appearance = appearance5;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.MaxRowScrollRegions = 1;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.CellAppearance = appearance12;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.RowAppearance = appearance15;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridEvolucionCertificaciones.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridEvolucionCertificaciones.EventCounter = 0;
            this.objZalvovexWinGridEvolucionCertificaciones.Location = new System.Drawing.Point(7, 80);
            this.objZalvovexWinGridEvolucionCertificaciones.ModificableDiseño = true;
            this.objZalvovexWinGridEvolucionCertificaciones.ModificableHabilitado = true;
            this.objZalvovexWinGridEvolucionCertificaciones.ModificableVisible = true;
            this.objZalvovexWinGridEvolucionCertificaciones.Name = "objZalvovexWinGridEvolucionCertificaciones";
            this.objZalvovexWinGridEvolucionCertificaciones.ZalvovexVisible = true;
            this.objZalvovexWinGridEvolucionCertificaciones.Size = new System.Drawing.Size(889, 242);
            this.objZalvovexWinGridEvolucionCertificaciones.SoloLectura = false;
            this.objZalvovexWinGridEvolucionCertificaciones.TabIndex = 11;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(437, 404);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(87, 13);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 50;
            this.zalvovexLabel8.Text = "Pend. Ejecutar";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(242)))), ((int)(((byte)(111)))));
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel9.Appearance = appearance17;
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(409, 405);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 49;
            this.zalvovexLabel9.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // EvolucionCertificacionesBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 422);
            this.Controls.Add(this.zalvovexLabel8);
            this.Controls.Add(this.zalvovexLabel9);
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
            this.Controls.Add(this.objZalvovexWinGridEvolucionCertificaciones);
            this.Name = "EvolucionCertificacionesBoundForm";
            this.Text = "Evolución de Certificaciones";
            this.Load += new System.EventHandler(this.EvolucionCertificacionesBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EvolucionCertificacionesBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEvolucionCertificaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderCodigoObra)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedEjecutar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedOrigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMedAnteriores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyTotalContrato)).EndInit();
            this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMedicionCertificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPrespuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEvolucionCertificaciones)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ErrorProvider errorProviderEvolucionCertificaciones;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridEvolucionCertificaciones;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
        private WelriTor.ZalvovexButton objZalvovexButtonActualizar;
        private WelriTor.ZalvovexLabel objZalvovexLabelMedCertificacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDenominacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPrespuesto;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private System.Windows.Forms.ErrorProvider errorProviderCodigoObra;
        private System.Windows.Forms.GroupBox groupBox7;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMedAnteriores;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyTotalContrato;
        private System.Windows.Forms.Label label3;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorPendiente;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private System.Windows.Forms.Label label2;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMedicionCertificacion;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private System.Windows.Forms.Label label1;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private System.Windows.Forms.Label label4;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMedEjecutar;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMedOrigen;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMedActual;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
    }
}
