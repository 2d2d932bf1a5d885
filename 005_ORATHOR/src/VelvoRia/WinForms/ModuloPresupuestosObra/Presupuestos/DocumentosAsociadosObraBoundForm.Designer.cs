namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class DocumentosAsociadosObraBoundForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridObras = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridFacturas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objZalvovexGroupBox_presupuestos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCargar = new WelriTor.ZalvovexButton();
            this.objZalvovexCheckEditorImagenes = new WelriTor.ZalvovexCheckEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_codigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditor_descObra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_searchObra = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.objZalvovexGroupBox_presupuestos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descObra)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridObras);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(781, 327);
            // 
            // objZalvovexWinGridObras
            // 
            this.objZalvovexWinGridObras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridObras.Clave = false;
            this.objZalvovexWinGridObras.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridObras.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridObras.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridObras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridObras.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridObras.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridObras.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridObras.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridObras.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridObras.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridObras.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridObras.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridObras.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridObras.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridObras.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridObras.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridObras.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridObras.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridObras.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridObras.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridObras.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridObras.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridObras.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridObras.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridObras.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridObras.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridObras.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridObras.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridObras.EventCounter = 0;
            this.objZalvovexWinGridObras.Location = new System.Drawing.Point(3, 6);
            this.objZalvovexWinGridObras.ModificableDiseño = true;
            this.objZalvovexWinGridObras.ModificableHabilitado = true;
            this.objZalvovexWinGridObras.ModificableVisible = true;
            this.objZalvovexWinGridObras.Name = "objZalvovexWinGridObras";
            this.objZalvovexWinGridObras.ZalvovexVisible = true;
            this.objZalvovexWinGridObras.Size = new System.Drawing.Size(775, 318);
            this.objZalvovexWinGridObras.SoloLectura = false;
            this.objZalvovexWinGridObras.TabIndex = 1;
            this.objZalvovexWinGridObras.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridObras.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridObras_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridFacturas);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(781, 327);
            // 
            // objZalvovexWinGridFacturas
            // 
            this.objZalvovexWinGridFacturas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturas.Clave = false;
            this.objZalvovexWinGridFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridFacturas.DisplayLayout.Appearance = appearance13;
            this.objZalvovexWinGridFacturas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridFacturas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridFacturas.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridFacturas.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellAppearance = appearance20;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowAppearance = appearance23;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridFacturas.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridFacturas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridFacturas.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridFacturas.EventCounter = 0;
            this.objZalvovexWinGridFacturas.Location = new System.Drawing.Point(3, 6);
            this.objZalvovexWinGridFacturas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturas.ModificableVisible = true;
            this.objZalvovexWinGridFacturas.Name = "objZalvovexWinGridFacturas";
            this.objZalvovexWinGridFacturas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturas.Size = new System.Drawing.Size(775, 318);
            this.objZalvovexWinGridFacturas.SoloLectura = false;
            this.objZalvovexWinGridFacturas.TabIndex = 2;
            this.objZalvovexWinGridFacturas.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridFacturas.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridFacturas_DoubleClickRow);
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(785, 353);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 1;
            ultraTab1.Key = "OBRA";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "A la Obra directamente";
            ultraTab2.Key = "FACTURA";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "A la Obra desde Facturas/Albaranes";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(781, 327);
            // 
            // objZalvovexGroupBox_presupuestos
            // 
            this.objZalvovexGroupBox_presupuestos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_presupuestos.Clave = false;
            this.objZalvovexGroupBox_presupuestos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButtonCargar);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexCheckEditorImagenes);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_codigoObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditor_descObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButton_searchObra);
            this.objZalvovexGroupBox_presupuestos.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexGroupBox_presupuestos.ModificableDiseño = true;
            this.objZalvovexGroupBox_presupuestos.ModificableHabilitado = true;
            this.objZalvovexGroupBox_presupuestos.ModificableVisible = true;
            this.objZalvovexGroupBox_presupuestos.Name = "objZalvovexGroupBox_presupuestos";
            this.objZalvovexGroupBox_presupuestos.ZalvovexVisible = true;
            this.objZalvovexGroupBox_presupuestos.Size = new System.Drawing.Size(799, 61);
            this.objZalvovexGroupBox_presupuestos.SoloLectura = false;
            this.objZalvovexGroupBox_presupuestos.TabIndex = 0;
            this.objZalvovexGroupBox_presupuestos.TabStop = false;
            this.objZalvovexGroupBox_presupuestos.Text = "Filtros";
            // 
            // objZalvovexButtonCargar
            // 
            this.objZalvovexButtonCargar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCargar.Clave = false;
            this.objZalvovexButtonCargar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargar.Location = new System.Drawing.Point(620, 21);
            this.objZalvovexButtonCargar.ModificableDiseño = true;
            this.objZalvovexButtonCargar.ModificableHabilitado = true;
            this.objZalvovexButtonCargar.ModificableVisible = true;
            this.objZalvovexButtonCargar.Name = "objZalvovexButtonCargar";
            this.objZalvovexButtonCargar.ZalvovexVisible = true;
            this.objZalvovexButtonCargar.Size = new System.Drawing.Size(156, 26);
            this.objZalvovexButtonCargar.SoloLectura = false;
            this.objZalvovexButtonCargar.TabIndex = 6;
            this.objZalvovexButtonCargar.Text = "Cargar Documentos [F5]";
            this.objZalvovexButtonCargar.Click += new System.EventHandler(this.objZalvovexButtonCargar_Click);
            // 
            // objZalvovexCheckEditorImagenes
            // 
            this.objZalvovexCheckEditorImagenes.Clave = false;
            this.objZalvovexCheckEditorImagenes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorImagenes.Location = new System.Drawing.Point(543, 24);
            this.objZalvovexCheckEditorImagenes.ModificableDiseño = true;
            this.objZalvovexCheckEditorImagenes.ModificableHabilitado = true;
            this.objZalvovexCheckEditorImagenes.ModificableVisible = true;
            this.objZalvovexCheckEditorImagenes.Name = "objZalvovexCheckEditorImagenes";
            this.objZalvovexCheckEditorImagenes.ZalvovexVisible = true;
            this.objZalvovexCheckEditorImagenes.Size = new System.Drawing.Size(22, 20);
            this.objZalvovexCheckEditorImagenes.SoloLectura = false;
            this.objZalvovexCheckEditorImagenes.TabIndex = 5;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(453, 26);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(94, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 4;
            this.zalvovexLabel2.Text = "Incluir imagenes";
            // 
            // objZalvovexTextEditor_codigoObra
            // 
            this.objZalvovexTextEditor_codigoObra.Clave = false;
            this.objZalvovexTextEditor_codigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_codigoObra.Location = new System.Drawing.Point(123, 24);
            this.objZalvovexTextEditor_codigoObra.MaxLength = 5;
            this.objZalvovexTextEditor_codigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_codigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_codigoObra.ModificableVisible = true;
            this.objZalvovexTextEditor_codigoObra.Name = "objZalvovexTextEditor_codigoObra";
            this.objZalvovexTextEditor_codigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_codigoObra.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditor_codigoObra.SoloLectura = false;
            this.objZalvovexTextEditor_codigoObra.TabIndex = 1;
            this.objZalvovexTextEditor_codigoObra.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditor_codigoObra_AfterExitEditMode);
            // 
            // objZalvovexTextEditor_descObra
            // 
            this.objZalvovexTextEditor_descObra.Clave = false;
            this.objZalvovexTextEditor_descObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descObra.Enabled = false;
            this.objZalvovexTextEditor_descObra.Location = new System.Drawing.Point(215, 24);
            this.objZalvovexTextEditor_descObra.ModificableDiseño = true;
            this.objZalvovexTextEditor_descObra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descObra.ModificableVisible = false;
            this.objZalvovexTextEditor_descObra.Name = "objZalvovexTextEditor_descObra";
            this.objZalvovexTextEditor_descObra.ReadOnly = true;
            this.objZalvovexTextEditor_descObra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descObra.Size = new System.Drawing.Size(218, 21);
            this.objZalvovexTextEditor_descObra.SoloLectura = true;
            this.objZalvovexTextEditor_descObra.TabIndex = 3;
            this.objZalvovexTextEditor_descObra.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(13, 26);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(135, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 0;
            this.zalvovexLabel5.Text = "Seleccione una Obra";
            // 
            // objZalvovexButton_searchObra
            // 
            this.objZalvovexButton_searchObra.Clave = false;
            this.objZalvovexButton_searchObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_searchObra.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButton_searchObra.Location = new System.Drawing.Point(183, 22);
            this.objZalvovexButton_searchObra.ModificableDiseño = true;
            this.objZalvovexButton_searchObra.ModificableHabilitado = true;
            this.objZalvovexButton_searchObra.ModificableVisible = true;
            this.objZalvovexButton_searchObra.Name = "objZalvovexButton_searchObra";
            this.objZalvovexButton_searchObra.ZalvovexVisible = true;
            this.objZalvovexButton_searchObra.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButton_searchObra.SoloLectura = false;
            this.objZalvovexButton_searchObra.TabIndex = 2;
            this.objZalvovexButton_searchObra.Click += new System.EventHandler(this.objZalvovexButton_searchObra_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonImprimir);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 457);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(799, 58);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(489, 19);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(287, 26);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 7;
            this.objZalvovexButtonImprimir.Text = "Imprimir todos los documentos filtrados";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTabControl);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 73);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(799, 378);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 3;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Documentos asociados";
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // DocumentosAsociadosObraBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 519);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBox_presupuestos);
            this.Name = "DocumentosAsociadosObraBoundForm";
            this.Text = "Gestión Documental Obras";
            this.Load += new System.EventHandler(this.DocumentosAsociadosObraBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DocumentosAsociadosObraBoundForm_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridObras)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_codigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descObra)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_presupuestos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_codigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descObra;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexButton objZalvovexButton_searchObra;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorImagenes;
        private WelriTor.ZalvovexButton objZalvovexButtonCargar;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridObras;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturas;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
    }
}
