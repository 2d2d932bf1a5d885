using WelriTor;

namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra
{
    partial class InformeObraCPCABoundForm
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
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.objPanel = new System.Windows.Forms.Panel();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonSeleccionar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridInforme = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexLabelObrasCerradas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorObrasCerradas = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelColorPeriodo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelEstadoProceso = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInforme)).BeginInit();
            this.SuspendLayout();
            // 
            // objPanel
            // 
            this.objPanel.Location = new System.Drawing.Point(0, 0);
            this.objPanel.Name = "objPanel";
            this.objPanel.Size = new System.Drawing.Size(200, 100);
            this.objPanel.TabIndex = 0;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonSeleccionar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonImprimir);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonGenerar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel3);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 8);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(978, 58);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 45;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Parámetros de Proceso";
            // 
            // objZalvovexButtonSeleccionar
            // 
            this.objZalvovexButtonSeleccionar.Clave = false;
            this.objZalvovexButtonSeleccionar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSeleccionar.Location = new System.Drawing.Point(205, 19);
            this.objZalvovexButtonSeleccionar.ModificableDiseño = true;
            this.objZalvovexButtonSeleccionar.ModificableHabilitado = true;
            this.objZalvovexButtonSeleccionar.ModificableVisible = true;
            this.objZalvovexButtonSeleccionar.Name = "objZalvovexButtonSeleccionar";
            this.objZalvovexButtonSeleccionar.ZalvovexVisible = true;
            this.objZalvovexButtonSeleccionar.Size = new System.Drawing.Size(149, 23);
            this.objZalvovexButtonSeleccionar.SoloLectura = false;
            this.objZalvovexButtonSeleccionar.TabIndex = 2;
            this.objZalvovexButtonSeleccionar.Text = "Seleccionar Obras";
            this.objZalvovexButtonSeleccionar.Click += new System.EventHandler(this.objZalvovexButtonBuscarObraD_Click);
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Enabled = false;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(830, 21);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(115, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 4;
            this.objZalvovexButtonImprimir.Text = "Exportar a Excel";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexButtonGenerar
            // 
            this.objZalvovexButtonGenerar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonGenerar.Clave = false;
            this.objZalvovexButtonGenerar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(705, 21);
            this.objZalvovexButtonGenerar.ModificableDiseño = true;
            this.objZalvovexButtonGenerar.ModificableHabilitado = true;
            this.objZalvovexButtonGenerar.ModificableVisible = true;
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.ZalvovexVisible = true;
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(115, 23);
            this.objZalvovexButtonGenerar.SoloLectura = false;
            this.objZalvovexButtonGenerar.TabIndex = 3;
            this.objZalvovexButtonGenerar.Text = "Generar [F2]";
            this.objZalvovexButtonGenerar.Click += new System.EventHandler(this.objZalvovexButtonGenerar_Click);
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(71, 21);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(106, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 1;
            // 
            // zalvovexLabel3
            // 
            appearance31.TextVAlignAsString = "Middle";
            this.zalvovexLabel3.Appearance = appearance31;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(24, 21);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(41, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 10;
            this.zalvovexLabel3.Text = "Al día";
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGridInforme);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelObrasCerradas);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelColorObrasCerradas);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelOrigen);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelPeriodo);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelColorOrigen);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelColorPeriodo);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelEstadoProceso);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 72);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(978, 422);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 44;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Informe";
            // 
            // objZalvovexWinGridInforme
            // 
            this.objZalvovexWinGridInforme.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridInforme.Clave = false;
            this.objZalvovexWinGridInforme.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridInforme.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridInforme.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridInforme.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridInforme.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridInforme.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridInforme.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridInforme.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridInforme.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridInforme.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance9.TextHAlignAsString = "Left";
            this.objZalvovexWinGridInforme.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridInforme.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridInforme.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.objZalvovexWinGridInforme.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridInforme.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridInforme.EventCounter = 0;
            this.objZalvovexWinGridInforme.Location = new System.Drawing.Point(12, 19);
            this.objZalvovexWinGridInforme.ModificableDiseño = true;
            this.objZalvovexWinGridInforme.ModificableHabilitado = true;
            this.objZalvovexWinGridInforme.ModificableVisible = true;
            this.objZalvovexWinGridInforme.Name = "objZalvovexWinGridInforme";
            this.objZalvovexWinGridInforme.ZalvovexVisible = true;
            this.objZalvovexWinGridInforme.Size = new System.Drawing.Size(949, 363);
            this.objZalvovexWinGridInforme.SoloLectura = false;
            this.objZalvovexWinGridInforme.TabIndex = 55;
            this.objZalvovexWinGridInforme.Text = "zalvovexWinGrid1";
            // 
            // objZalvovexLabelObrasCerradas
            // 
            this.objZalvovexLabelObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWithoutCharacter;
            this.objZalvovexLabelObrasCerradas.Appearance = appearance16;
            this.objZalvovexLabelObrasCerradas.Clave = false;
            this.objZalvovexLabelObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObrasCerradas.Location = new System.Drawing.Point(653, 400);
            this.objZalvovexLabelObrasCerradas.ModificableDiseño = true;
            this.objZalvovexLabelObrasCerradas.ModificableHabilitado = true;
            this.objZalvovexLabelObrasCerradas.ModificableVisible = true;
            this.objZalvovexLabelObrasCerradas.Name = "objZalvovexLabelObrasCerradas";
            this.objZalvovexLabelObrasCerradas.ZalvovexVisible = true;
            this.objZalvovexLabelObrasCerradas.Size = new System.Drawing.Size(167, 16);
            this.objZalvovexLabelObrasCerradas.SoloLectura = false;
            this.objZalvovexLabelObrasCerradas.TabIndex = 54;
            this.objZalvovexLabelObrasCerradas.Text = "Sólo medición de certificación";
            this.objZalvovexLabelObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorObrasCerradas
            // 
            this.objZalvovexLabelColorObrasCerradas.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance13.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelColorObrasCerradas.Appearance = appearance13;
            this.objZalvovexLabelColorObrasCerradas.Clave = false;
            this.objZalvovexLabelColorObrasCerradas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorObrasCerradas.Location = new System.Drawing.Point(629, 400);
            this.objZalvovexLabelColorObrasCerradas.ModificableDiseño = true;
            this.objZalvovexLabelColorObrasCerradas.ModificableHabilitado = true;
            this.objZalvovexLabelColorObrasCerradas.ModificableVisible = true;
            this.objZalvovexLabelColorObrasCerradas.Name = "objZalvovexLabelColorObrasCerradas";
            this.objZalvovexLabelColorObrasCerradas.ZalvovexVisible = true;
            this.objZalvovexLabelColorObrasCerradas.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorObrasCerradas.SoloLectura = false;
            this.objZalvovexLabelColorObrasCerradas.TabIndex = 53;
            this.objZalvovexLabelColorObrasCerradas.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelOrigen
            // 
            this.objZalvovexLabelOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance17.TextHAlignAsString = "Left";
            this.objZalvovexLabelOrigen.Appearance = appearance17;
            this.objZalvovexLabelOrigen.Clave = false;
            this.objZalvovexLabelOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelOrigen.Location = new System.Drawing.Point(436, 400);
            this.objZalvovexLabelOrigen.ModificableDiseño = true;
            this.objZalvovexLabelOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelOrigen.ModificableVisible = true;
            this.objZalvovexLabelOrigen.Name = "objZalvovexLabelOrigen";
            this.objZalvovexLabelOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelOrigen.Size = new System.Drawing.Size(187, 18);
            this.objZalvovexLabelOrigen.SoloLectura = false;
            this.objZalvovexLabelOrigen.TabIndex = 52;
            this.objZalvovexLabelOrigen.Text = "Sólo medición de producción";
            this.objZalvovexLabelOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelPeriodo
            // 
            this.objZalvovexLabelPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance18.TextHAlignAsString = "Left";
            this.objZalvovexLabelPeriodo.Appearance = appearance18;
            this.objZalvovexLabelPeriodo.Clave = false;
            this.objZalvovexLabelPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPeriodo.Location = new System.Drawing.Point(283, 398);
            this.objZalvovexLabelPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelPeriodo.ModificableVisible = true;
            this.objZalvovexLabelPeriodo.Name = "objZalvovexLabelPeriodo";
            this.objZalvovexLabelPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelPeriodo.Size = new System.Drawing.Size(91, 18);
            this.objZalvovexLabelPeriodo.SoloLectura = false;
            this.objZalvovexLabelPeriodo.TabIndex = 51;
            this.objZalvovexLabelPeriodo.Text = "Sin mediciones";
            this.objZalvovexLabelPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorOrigen
            // 
            this.objZalvovexLabelColorOrigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance14.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(245)))), ((int)(((byte)(192)))));
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelColorOrigen.Appearance = appearance14;
            this.objZalvovexLabelColorOrigen.Clave = false;
            this.objZalvovexLabelColorOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorOrigen.Location = new System.Drawing.Point(406, 400);
            this.objZalvovexLabelColorOrigen.ModificableDiseño = true;
            this.objZalvovexLabelColorOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelColorOrigen.ModificableVisible = true;
            this.objZalvovexLabelColorOrigen.Name = "objZalvovexLabelColorOrigen";
            this.objZalvovexLabelColorOrigen.ZalvovexVisible = true;
            this.objZalvovexLabelColorOrigen.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorOrigen.SoloLectura = false;
            this.objZalvovexLabelColorOrigen.TabIndex = 50;
            this.objZalvovexLabelColorOrigen.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelColorPeriodo
            // 
            this.objZalvovexLabelColorPeriodo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance15.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(251)))), ((int)(((byte)(83)))));
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.objZalvovexLabelColorPeriodo.Appearance = appearance15;
            this.objZalvovexLabelColorPeriodo.Clave = false;
            this.objZalvovexLabelColorPeriodo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelColorPeriodo.Location = new System.Drawing.Point(259, 398);
            this.objZalvovexLabelColorPeriodo.ModificableDiseño = true;
            this.objZalvovexLabelColorPeriodo.ModificableHabilitado = true;
            this.objZalvovexLabelColorPeriodo.ModificableVisible = true;
            this.objZalvovexLabelColorPeriodo.Name = "objZalvovexLabelColorPeriodo";
            this.objZalvovexLabelColorPeriodo.ZalvovexVisible = true;
            this.objZalvovexLabelColorPeriodo.Size = new System.Drawing.Size(24, 12);
            this.objZalvovexLabelColorPeriodo.SoloLectura = false;
            this.objZalvovexLabelColorPeriodo.TabIndex = 49;
            this.objZalvovexLabelColorPeriodo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // objZalvovexLabelEstadoProceso
            // 
            this.objZalvovexLabelEstadoProceso.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance20.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.Appearance = appearance20;
            this.objZalvovexLabelEstadoProceso.Clave = false;
            this.objZalvovexLabelEstadoProceso.ColorDeFondo = System.Drawing.Color.Empty;
            appearance19.TextHAlignAsString = "Left";
            this.objZalvovexLabelEstadoProceso.HotTrackAppearance = appearance19;
            this.objZalvovexLabelEstadoProceso.Location = new System.Drawing.Point(41, 398);
            this.objZalvovexLabelEstadoProceso.ModificableDiseño = true;
            this.objZalvovexLabelEstadoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelEstadoProceso.ModificableVisible = true;
            this.objZalvovexLabelEstadoProceso.Name = "objZalvovexLabelEstadoProceso";
            this.objZalvovexLabelEstadoProceso.ZalvovexVisible = true;
            this.objZalvovexLabelEstadoProceso.Size = new System.Drawing.Size(136, 18);
            this.objZalvovexLabelEstadoProceso.SoloLectura = false;
            this.objZalvovexLabelEstadoProceso.TabIndex = 43;
            this.objZalvovexLabelEstadoProceso.Text = "Cargando Información .....";
            this.objZalvovexLabelEstadoProceso.Visible = false;
            // 
            // InformeObraCPCABoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1000, 506);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "InformeObraCPCABoundForm";
            this.Text = "Obra Pendiente de Certificar y Stock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InformeObraCPCABoundForm_FormClosing);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridInforme)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel objPanel;
        private WelriTor.ZalvovexLabel objZalvovexLabelEstadoProceso;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexButton objZalvovexButtonSeleccionar;
        private WelriTor.ZalvovexLabel objZalvovexLabelObrasCerradas;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorObrasCerradas;
        private WelriTor.ZalvovexLabel objZalvovexLabelOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelPeriodo;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorOrigen;
        private WelriTor.ZalvovexLabel objZalvovexLabelColorPeriodo;
        private ZalvovexWinGrid objZalvovexWinGridInforme;
    }
}
