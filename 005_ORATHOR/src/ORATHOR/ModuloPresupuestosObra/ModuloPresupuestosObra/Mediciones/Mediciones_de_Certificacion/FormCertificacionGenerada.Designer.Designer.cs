namespace ORATHOR.ModuloPresupuestosObra.ModuloPresupuestosObra.Mediciones.Mediciones_de_Certificacion {
    partial class FormCertificacionGenerada {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {

            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar objtoolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objtoolbar");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTabPrincipal = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UltraTabLineaCertificacion = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab objTabCapitulos = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objsplitContainerPrincipal = new System.Windows.Forms.SplitContainer();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this._Panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objUltraToolbarNiveles = new WelriTor.ZalvovexUltraToolbarsManager();
            this._Panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objshmGridLineasCertificadas = new WelriTor.ZalvovexWinGrid();
            this.objshmButtonCerrarCerti = new WelriTor.ZalvovexButton();
            this.objshmTituloMedCert = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTotalCertificado = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexLabelCantidad = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGrid_Capitulos = new WelriTor.ZalvovexWinGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objshmObservaciones = new WelriTor.ZalvovexRichTextAndRibbon();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditor_porcentaje = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexNumericEditor_total = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_importe = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_base = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid_presupuesto = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objshmTotalAnterior = new WelriTor.ZalvovexNumericEditor();
            this.objshmTextTotalActual = new WelriTor.ZalvovexNumericEditor();
            this.objshmCertiAnterior = new WelriTor.ZalvovexLabel();
            this.objshmCertiActual = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
            this.objshmTitulo = new WelriTor.ZalvovexLabel();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.objshmButtonImprmir = new WelriTor.ZalvovexButton();
            this.objshmButtonExportar = new WelriTor.ZalvovexButton();
            this.objshmButtonFactura = new WelriTor.ZalvovexButton();
            this.objImageList = new System.Windows.Forms.ImageList(this.components);
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.objsplitContainerPrincipal.Panel1.SuspendLayout();
            this.objsplitContainerPrincipal.Panel2.SuspendLayout();
            this.objsplitContainerPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarNiveles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasCertificadas)).BeginInit();
            this.objZalvovexGroupBoxTotal.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Capitulos)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.zalvovexGroupBox4.SuspendLayout();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_importe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_base)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_presupuesto)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTotalAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextTotalActual)).BeginInit();
            this.zalvovexGroupBoxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.zalvovexTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objsplitContainerPrincipal);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(988, 538);
            // 
            // objsplitContainerPrincipal
            // 
            this.objsplitContainerPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objsplitContainerPrincipal.Location = new System.Drawing.Point(0, 0);
            this.objsplitContainerPrincipal.Name = "objsplitContainerPrincipal";
            this.objsplitContainerPrincipal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // objsplitContainerPrincipal.Panel1
            // 
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this.objZalvovexWinGrid);
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Left);
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Right);
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Top);
            this.objsplitContainerPrincipal.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Bottom);
            // 
            // objsplitContainerPrincipal.Panel2
            // 
            this.objsplitContainerPrincipal.Panel2.Controls.Add(this.objshmGridLineasCertificadas);
            this.objsplitContainerPrincipal.Panel2.Controls.Add(this.objshmButtonCerrarCerti);
            this.objsplitContainerPrincipal.Panel2.Controls.Add(this.objshmTituloMedCert);
            this.objsplitContainerPrincipal.Panel2.Controls.Add(this.objZalvovexGroupBoxTotal);
            this.objsplitContainerPrincipal.Size = new System.Drawing.Size(988, 538);
            this.objsplitContainerPrincipal.SplitterDistance = 287;
            this.objsplitContainerPrincipal.TabIndex = 0;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(0, 20);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(988, 267);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 14;
            // 
            // _Panel1_Toolbars_Dock_Area_Left
            // 
            this._Panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 20);
            this._Panel1_Toolbars_Dock_Area_Left.Name = "_Panel1_Toolbars_Dock_Area_Left";
            this._Panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 267);
            this._Panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // objUltraToolbarNiveles
            // 
            this.objUltraToolbarNiveles.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.AutoGenerateKeyTips = false;
            this.objUltraToolbarNiveles.Clave = false;
            this.objUltraToolbarNiveles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objUltraToolbarNiveles.DesignerFlags = 1;
            this.objUltraToolbarNiveles.DockWithinContainer = this.objsplitContainerPrincipal.Panel1;
            this.objUltraToolbarNiveles.ModificableDiseño = true;
            this.objUltraToolbarNiveles.ModificableHabilitado = true;
            this.objUltraToolbarNiveles.ModificableVisible = true;
            this.objUltraToolbarNiveles.ZalvovexVisible = true;
            this.objUltraToolbarNiveles.ShowFullMenusDelay = 500;
            this.objUltraToolbarNiveles.ShowMenuShadows = Infragistics.Win.DefaultableBoolean.False;
            this.objUltraToolbarNiveles.ShowQuickCustomizeButton = false;
            this.objUltraToolbarNiveles.SoloLectura = false;
            this.objUltraToolbarNiveles.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Professional;
            objtoolbar.DockedColumn = 0;
            objtoolbar.DockedRow = 0;
            objtoolbar.Text = "objtoolbar";
            this.objUltraToolbarNiveles.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            objtoolbar});
            // 
            // _Panel1_Toolbars_Dock_Area_Right
            // 
            this._Panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(988, 20);
            this._Panel1_Toolbars_Dock_Area_Right.Name = "_Panel1_Toolbars_Dock_Area_Right";
            this._Panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 267);
            this._Panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // _Panel1_Toolbars_Dock_Area_Top
            // 
            this._Panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Panel1_Toolbars_Dock_Area_Top.Name = "_Panel1_Toolbars_Dock_Area_Top";
            this._Panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(988, 20);
            this._Panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // _Panel1_Toolbars_Dock_Area_Bottom
            // 
            this._Panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 287);
            this._Panel1_Toolbars_Dock_Area_Bottom.Name = "_Panel1_Toolbars_Dock_Area_Bottom";
            this._Panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(988, 0);
            this._Panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objUltraToolbarNiveles;
            // 
            // objshmGridLineasCertificadas
            // 
            this.objshmGridLineasCertificadas.AllowDrop = true;
            this.objshmGridLineasCertificadas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objshmGridLineasCertificadas.Clave = false;
            this.objshmGridLineasCertificadas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmGridLineasCertificadas.DisplayLayout.Appearance = appearance27;
            this.objshmGridLineasCertificadas.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objshmGridLineasCertificadas.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.objshmGridLineasCertificadas.DisplayLayout.MaxColScrollRegions = 1;
            this.objshmGridLineasCertificadas.DisplayLayout.MaxRowScrollRegions = 1;
            this.objshmGridLineasCertificadas.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objshmGridLineasCertificadas.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objshmGridLineasCertificadas.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objshmGridLineasCertificadas.EventCounter = 0;
            this.objshmGridLineasCertificadas.Location = new System.Drawing.Point(3, 41);
            this.objshmGridLineasCertificadas.ModificableDiseño = true;
            this.objshmGridLineasCertificadas.ModificableHabilitado = true;
            this.objshmGridLineasCertificadas.ModificableVisible = true;
            this.objshmGridLineasCertificadas.Name = "objshmGridLineasCertificadas";
            this.objshmGridLineasCertificadas.ZalvovexVisible = true;
            this.objshmGridLineasCertificadas.Size = new System.Drawing.Size(982, 148);
            this.objshmGridLineasCertificadas.SoloLectura = false;
            this.objshmGridLineasCertificadas.TabIndex = 40;
            this.objshmGridLineasCertificadas.Tag = "Pantalla de Mediciones de Proyecto";
            this.objshmGridLineasCertificadas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objshmGridLineasCertificadas_InitializeRow);
            // 
            // objshmButtonCerrarCerti
            // 
            this.objshmButtonCerrarCerti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmButtonCerrarCerti.Clave = false;
            this.objshmButtonCerrarCerti.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCerrarCerti.Location = new System.Drawing.Point(962, 3);
            this.objshmButtonCerrarCerti.ModificableDiseño = true;
            this.objshmButtonCerrarCerti.ModificableHabilitado = true;
            this.objshmButtonCerrarCerti.ModificableVisible = true;
            this.objshmButtonCerrarCerti.Name = "objshmButtonCerrarCerti";
            this.objshmButtonCerrarCerti.ZalvovexVisible = true;
            this.objshmButtonCerrarCerti.Size = new System.Drawing.Size(23, 23);
            this.objshmButtonCerrarCerti.SoloLectura = false;
            this.objshmButtonCerrarCerti.TabIndex = 39;
            this.objshmButtonCerrarCerti.Text = "X";
            this.objshmButtonCerrarCerti.Click += new System.EventHandler(this.objshmButtonCerrarCerti_Click);
            // 
            // objshmTituloMedCert
            // 
            this.objshmTituloMedCert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisRight;
            appearance17.TextVAlignAsString = "Bottom";
            this.objshmTituloMedCert.Appearance = appearance17;
            this.objshmTituloMedCert.Clave = false;
            this.objshmTituloMedCert.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTituloMedCert.Location = new System.Drawing.Point(1, 6);
            this.objshmTituloMedCert.ModificableDiseño = true;
            this.objshmTituloMedCert.ModificableHabilitado = true;
            this.objshmTituloMedCert.ModificableVisible = true;
            this.objshmTituloMedCert.Name = "objshmTituloMedCert";
            this.objshmTituloMedCert.ZalvovexVisible = true;
            this.objshmTituloMedCert.Size = new System.Drawing.Size(301, 14);
            this.objshmTituloMedCert.SoloLectura = false;
            this.objshmTituloMedCert.TabIndex = 37;
            this.objshmTituloMedCert.Text = "Mediciones de Certificación";
            // 
            // objZalvovexGroupBoxTotal
            // 
            this.objZalvovexGroupBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexGroupBoxTotal.Clave = false;
            this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexTotalCertificado);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelCantidad);
            this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(3, 195);
            this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotal.ModificableVisible = true;
            this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
            this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(1046, 49);
            this.objZalvovexGroupBoxTotal.SoloLectura = false;
            this.objZalvovexGroupBoxTotal.TabIndex = 38;
            this.objZalvovexGroupBoxTotal.TabStop = false;
            this.objZalvovexGroupBoxTotal.Text = "Total";
            // 
            // objZalvovexTotalCertificado
            // 
            this.objZalvovexTotalCertificado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            this.objZalvovexTotalCertificado.Appearance = appearance6;
            this.objZalvovexTotalCertificado.Clave = false;
            this.objZalvovexTotalCertificado.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTotalCertificado.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.objZalvovexTotalCertificado.Enabled = false;
            this.objZalvovexTotalCertificado.ImageTransparentColor = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.InputMask = "{double:-9.4:c}";
            this.objZalvovexTotalCertificado.Location = new System.Drawing.Point(927, 18);
            appearance5.BackColor = System.Drawing.Color.White;
            this.objZalvovexTotalCertificado.MaskLiteralsAppearance = appearance5;
            this.objZalvovexTotalCertificado.ModificableDiseño = true;
            this.objZalvovexTotalCertificado.ModificableHabilitado = true;
            this.objZalvovexTotalCertificado.ModificableVisible = false;
            this.objZalvovexTotalCertificado.Name = "objZalvovexTotalCertificado";
            this.objZalvovexTotalCertificado.PromptChar = ' ';
            this.objZalvovexTotalCertificado.ReadOnly = true;
            this.objZalvovexTotalCertificado.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.objZalvovexTotalCertificado.ZalvovexVisible = true;
            this.objZalvovexTotalCertificado.Size = new System.Drawing.Size(113, 20);
            this.objZalvovexTotalCertificado.SoloLectura = true;
            this.objZalvovexTotalCertificado.SpinWrap = true;
            this.objZalvovexTotalCertificado.TabIndex = 39;
            // 
            // objZalvovexLabelCantidad
            // 
            this.objZalvovexLabelCantidad.Clave = false;
            this.objZalvovexLabelCantidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCantidad.Location = new System.Drawing.Point(8, 20);
            this.objZalvovexLabelCantidad.ModificableDiseño = true;
            this.objZalvovexLabelCantidad.ModificableHabilitado = true;
            this.objZalvovexLabelCantidad.ModificableVisible = true;
            this.objZalvovexLabelCantidad.Name = "objZalvovexLabelCantidad";
            this.objZalvovexLabelCantidad.ZalvovexVisible = true;
            this.objZalvovexLabelCantidad.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelCantidad.SoloLectura = false;
            this.objZalvovexLabelCantidad.TabIndex = 0;
            this.objZalvovexLabelCantidad.Text = "Cantidad";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGrid_Capitulos);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(988, 538);
            // 
            // objZalvovexWinGrid_Capitulos
            // 
            this.objZalvovexWinGrid_Capitulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Capitulos.Clave = false;
            this.objZalvovexWinGrid_Capitulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Capitulos.EventCounter = 0;
            this.objZalvovexWinGrid_Capitulos.Location = new System.Drawing.Point(3, 3);
            this.objZalvovexWinGrid_Capitulos.ModificableDiseño = true;
            this.objZalvovexWinGrid_Capitulos.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Capitulos.ModificableVisible = true;
            this.objZalvovexWinGrid_Capitulos.Name = "objZalvovexWinGrid_Capitulos";
            this.objZalvovexWinGrid_Capitulos.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Capitulos.Size = new System.Drawing.Size(1046, 557);
            this.objZalvovexWinGrid_Capitulos.SoloLectura = true;
            this.objZalvovexWinGrid_Capitulos.TabIndex = 1;
            this.objZalvovexWinGrid_Capitulos.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.objZalvovexWinGrid_Capitulos_InitializeLayout);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.zalvovexGroupBox4);
            this.ultraTabPageControl3.Controls.Add(this.zalvovexGroupBox3);
            this.ultraTabPageControl3.Controls.Add(this.zalvovexGroupBox2);
            this.ultraTabPageControl3.Controls.Add(this.zalvovexGroupBox1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(988, 538);
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objshmObservaciones);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(456, 13);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(368, 513);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 3;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Observaciones";
            // 
            // objshmObservaciones
            // 
            this.objshmObservaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objshmObservaciones.Location = new System.Drawing.Point(6, 19);
            this.objshmObservaciones.Name = "objshmObservaciones";
            this.objshmObservaciones.Size = new System.Drawing.Size(356, 488);
            this.objshmObservaciones.TabIndex = 1;
            this.objshmObservaciones.ToolBarRibbonMinimized = true;
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditor_porcentaje);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditor_total);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditor_importe);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexNumericEditor_base);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel13);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel12);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel11);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel10);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel9);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel8);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(12, 409);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(438, 117);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 2;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Impuesto y Total Final";
            // 
            // objZalvovexNumericEditor_porcentaje
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.SandyBrown;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance1.TextHAlignAsString = "Right";
            this.objZalvovexNumericEditor_porcentaje.Appearance = appearance1;
            this.objZalvovexNumericEditor_porcentaje.Clave = false;
            this.objZalvovexNumericEditor_porcentaje.ColorDeFondo = System.Drawing.Color.White;
            this.objZalvovexNumericEditor_porcentaje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objZalvovexNumericEditor_porcentaje.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.objZalvovexNumericEditor_porcentaje.Enabled = false;
            this.objZalvovexNumericEditor_porcentaje.InputMask = "{double:3.2}";
            this.objZalvovexNumericEditor_porcentaje.Location = new System.Drawing.Point(285, 57);
            this.objZalvovexNumericEditor_porcentaje.MaxValue = 100;
            this.objZalvovexNumericEditor_porcentaje.MinValue = -100;
            this.objZalvovexNumericEditor_porcentaje.ModificableDiseño = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Name = "objZalvovexNumericEditor_porcentaje";
            this.objZalvovexNumericEditor_porcentaje.PromptChar = ' ';
            this.objZalvovexNumericEditor_porcentaje.ReadOnly = true;
            this.objZalvovexNumericEditor_porcentaje.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexNumericEditor_porcentaje.SoloLectura = true;
            this.objZalvovexNumericEditor_porcentaje.TabIndex = 39;
            // 
            // objZalvovexNumericEditor_total
            // 
            appearance2.BackColor2 = System.Drawing.Color.SandyBrown;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexNumericEditor_total.Appearance = appearance2;
            this.objZalvovexNumericEditor_total.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.objZalvovexNumericEditor_total.Clave = false;
            this.objZalvovexNumericEditor_total.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_total.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objZalvovexNumericEditor_total.Enabled = false;
            this.objZalvovexNumericEditor_total.Location = new System.Drawing.Point(285, 81);
            this.objZalvovexNumericEditor_total.MaskInput = "-nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_total.MaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.objZalvovexNumericEditor_total.MinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.objZalvovexNumericEditor_total.ModificableDiseño = true;
            this.objZalvovexNumericEditor_total.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_total.ModificableVisible = true;
            this.objZalvovexNumericEditor_total.Name = "objZalvovexNumericEditor_total";
            this.objZalvovexNumericEditor_total.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.objZalvovexNumericEditor_total.PromptChar = ' ';
            this.objZalvovexNumericEditor_total.ReadOnly = true;
            this.objZalvovexNumericEditor_total.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_total.Size = new System.Drawing.Size(147, 21);
            this.objZalvovexNumericEditor_total.SoloLectura = true;
            this.objZalvovexNumericEditor_total.TabIndex = 20;
            this.objZalvovexNumericEditor_total.TabStop = false;
            // 
            // objZalvovexNumericEditor_importe
            // 
            appearance3.BackColor2 = System.Drawing.Color.SandyBrown;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexNumericEditor_importe.Appearance = appearance3;
            this.objZalvovexNumericEditor_importe.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.objZalvovexNumericEditor_importe.Clave = false;
            this.objZalvovexNumericEditor_importe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_importe.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objZalvovexNumericEditor_importe.Enabled = false;
            this.objZalvovexNumericEditor_importe.Location = new System.Drawing.Point(338, 56);
            this.objZalvovexNumericEditor_importe.MaskInput = "-nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_importe.MaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.objZalvovexNumericEditor_importe.MinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.objZalvovexNumericEditor_importe.ModificableDiseño = true;
            this.objZalvovexNumericEditor_importe.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_importe.ModificableVisible = true;
            this.objZalvovexNumericEditor_importe.Name = "objZalvovexNumericEditor_importe";
            this.objZalvovexNumericEditor_importe.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.objZalvovexNumericEditor_importe.PromptChar = ' ';
            this.objZalvovexNumericEditor_importe.ReadOnly = true;
            this.objZalvovexNumericEditor_importe.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_importe.Size = new System.Drawing.Size(94, 21);
            this.objZalvovexNumericEditor_importe.SoloLectura = true;
            this.objZalvovexNumericEditor_importe.TabIndex = 19;
            this.objZalvovexNumericEditor_importe.TabStop = false;
            // 
            // objZalvovexNumericEditor_base
            // 
            appearance4.BackColor2 = System.Drawing.Color.SandyBrown;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objZalvovexNumericEditor_base.Appearance = appearance4;
            this.objZalvovexNumericEditor_base.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.objZalvovexNumericEditor_base.Clave = false;
            this.objZalvovexNumericEditor_base.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_base.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objZalvovexNumericEditor_base.Enabled = false;
            this.objZalvovexNumericEditor_base.Location = new System.Drawing.Point(178, 56);
            this.objZalvovexNumericEditor_base.MaskInput = "-nnn,nnn,nnn.nn";
            this.objZalvovexNumericEditor_base.MaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.objZalvovexNumericEditor_base.MinValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            -2147483648});
            this.objZalvovexNumericEditor_base.ModificableDiseño = true;
            this.objZalvovexNumericEditor_base.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_base.ModificableVisible = true;
            this.objZalvovexNumericEditor_base.Name = "objZalvovexNumericEditor_base";
            this.objZalvovexNumericEditor_base.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.objZalvovexNumericEditor_base.PromptChar = ' ';
            this.objZalvovexNumericEditor_base.ReadOnly = true;
            this.objZalvovexNumericEditor_base.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_base.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexNumericEditor_base.SoloLectura = true;
            this.objZalvovexNumericEditor_base.TabIndex = 17;
            this.objZalvovexNumericEditor_base.TabStop = false;
            // 
            // zalvovexLabel13
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextVAlignAsString = "Middle";
            this.zalvovexLabel13.Appearance = appearance7;
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(6, 83);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(182, 19);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 6;
            this.zalvovexLabel13.Text = "Total Factura";
            // 
            // zalvovexLabel12
            // 
            appearance24.TextHAlignAsString = "Left";
            appearance24.TextVAlignAsString = "Middle";
            this.zalvovexLabel12.Appearance = appearance24;
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(6, 58);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(182, 19);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 5;
            this.zalvovexLabel12.Text = "I.V.A.";
            // 
            // zalvovexLabel11
            // 
            appearance14.TextHAlignAsString = "Right";
            appearance14.TextVAlignAsString = "Middle";
            this.zalvovexLabel11.Appearance = appearance14;
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(338, 19);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(94, 33);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 4;
            this.zalvovexLabel11.Text = "Importe";
            // 
            // zalvovexLabel10
            // 
            appearance15.TextHAlignAsString = "Right";
            appearance15.TextVAlignAsString = "Middle";
            this.zalvovexLabel10.Appearance = appearance15;
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(285, 19);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(47, 33);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 3;
            this.zalvovexLabel10.Text = "%";
            // 
            // zalvovexLabel9
            // 
            appearance16.TextHAlignAsString = "Right";
            appearance16.TextVAlignAsString = "Middle";
            this.zalvovexLabel9.Appearance = appearance16;
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(178, 19);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(101, 33);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 2;
            this.zalvovexLabel9.Text = "Base Imponible";
            // 
            // zalvovexLabel8
            // 
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextVAlignAsString = "Middle";
            this.zalvovexLabel8.Appearance = appearance25;
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(6, 19);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(100, 33);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 1;
            this.zalvovexLabel8.Text = "Concepto";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGrid_presupuesto);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 140);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(438, 263);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Hoja Final";
            // 
            // objZalvovexWinGrid_presupuesto
            // 
            this.objZalvovexWinGrid_presupuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_presupuesto.Clave = false;
            this.objZalvovexWinGrid_presupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_presupuesto.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.objZalvovexWinGrid_presupuesto.EventCounter = 0;
            this.objZalvovexWinGrid_presupuesto.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGrid_presupuesto.ModificableDiseño = true;
            this.objZalvovexWinGrid_presupuesto.ModificableHabilitado = true;
            this.objZalvovexWinGrid_presupuesto.ModificableVisible = false;
            this.objZalvovexWinGrid_presupuesto.Name = "objZalvovexWinGrid_presupuesto";
            this.objZalvovexWinGrid_presupuesto.ZalvovexVisible = true;
            this.objZalvovexWinGrid_presupuesto.Size = new System.Drawing.Size(426, 238);
            this.objZalvovexWinGrid_presupuesto.SoloLectura = false;
            this.objZalvovexWinGrid_presupuesto.TabIndex = 1;
            this.objZalvovexWinGrid_presupuesto.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objshmTotalAnterior);
            this.zalvovexGroupBox1.Controls.Add(this.objshmTextTotalActual);
            this.zalvovexGroupBox1.Controls.Add(this.objshmCertiAnterior);
            this.zalvovexGroupBox1.Controls.Add(this.objshmCertiActual);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel5);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 13);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(438, 121);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Totales Medición";
            // 
            // objshmTotalAnterior
            // 
            appearance20.BackColor2 = System.Drawing.Color.Turquoise;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objshmTotalAnterior.Appearance = appearance20;
            this.objshmTotalAnterior.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.objshmTotalAnterior.Clave = false;
            this.objshmTotalAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTotalAnterior.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objshmTotalAnterior.Enabled = false;
            this.objshmTotalAnterior.Location = new System.Drawing.Point(306, 73);
            this.objshmTotalAnterior.MaskInput = "nnn,nnn,nnn.nn";
            this.objshmTotalAnterior.MaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.objshmTotalAnterior.MinValue = 0;
            this.objshmTotalAnterior.ModificableDiseño = true;
            this.objshmTotalAnterior.ModificableHabilitado = true;
            this.objshmTotalAnterior.ModificableVisible = true;
            this.objshmTotalAnterior.Name = "objshmTotalAnterior";
            this.objshmTotalAnterior.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.objshmTotalAnterior.PromptChar = ' ';
            this.objshmTotalAnterior.ReadOnly = true;
            this.objshmTotalAnterior.ZalvovexVisible = true;
            this.objshmTotalAnterior.Size = new System.Drawing.Size(100, 21);
            this.objshmTotalAnterior.SoloLectura = true;
            this.objshmTotalAnterior.TabIndex = 16;
            this.objshmTotalAnterior.TabStop = false;
            // 
            // objshmTextTotalActual
            // 
            appearance21.BackColor2 = System.Drawing.Color.Firebrick;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.objshmTextTotalActual.Appearance = appearance21;
            this.objshmTextTotalActual.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.objshmTextTotalActual.Clave = false;
            this.objshmTextTotalActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextTotalActual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.StandardAlternate;
            this.objshmTextTotalActual.Enabled = false;
            this.objshmTextTotalActual.Location = new System.Drawing.Point(306, 48);
            this.objshmTextTotalActual.MaskInput = "nnn,nnn,nnn.nn";
            this.objshmTextTotalActual.MaxValue = new decimal(new int[] {
            1316134911,
            2328,
            0,
            0});
            this.objshmTextTotalActual.MinValue = 0;
            this.objshmTextTotalActual.ModificableDiseño = true;
            this.objshmTextTotalActual.ModificableHabilitado = true;
            this.objshmTextTotalActual.ModificableVisible = true;
            this.objshmTextTotalActual.Name = "objshmTextTotalActual";
            this.objshmTextTotalActual.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Currency;
            this.objshmTextTotalActual.PromptChar = ' ';
            this.objshmTextTotalActual.ReadOnly = true;
            this.objshmTextTotalActual.ZalvovexVisible = true;
            this.objshmTextTotalActual.Size = new System.Drawing.Size(100, 21);
            this.objshmTextTotalActual.SoloLectura = true;
            this.objshmTextTotalActual.TabIndex = 15;
            this.objshmTextTotalActual.TabStop = false;
            // 
            // objshmCertiAnterior
            // 
            appearance8.TextHAlignAsString = "Left";
            appearance8.TextVAlignAsString = "Middle";
            this.objshmCertiAnterior.Appearance = appearance8;
            this.objshmCertiAnterior.Clave = false;
            this.objshmCertiAnterior.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmCertiAnterior.Location = new System.Drawing.Point(6, 75);
            this.objshmCertiAnterior.ModificableDiseño = true;
            this.objshmCertiAnterior.ModificableHabilitado = true;
            this.objshmCertiAnterior.ModificableVisible = true;
            this.objshmCertiAnterior.Name = "objshmCertiAnterior";
            this.objshmCertiAnterior.ZalvovexVisible = true;
            this.objshmCertiAnterior.Size = new System.Drawing.Size(288, 19);
            this.objshmCertiAnterior.SoloLectura = false;
            this.objshmCertiAnterior.TabIndex = 3;
            this.objshmCertiAnterior.Text = "Importe Certificación Anterior (Certificación/N°)";
            // 
            // objshmCertiActual
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextVAlignAsString = "Middle";
            this.objshmCertiActual.Appearance = appearance9;
            this.objshmCertiActual.Clave = false;
            this.objshmCertiActual.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmCertiActual.Location = new System.Drawing.Point(6, 50);
            this.objshmCertiActual.ModificableDiseño = true;
            this.objshmCertiActual.ModificableHabilitado = true;
            this.objshmCertiActual.ModificableVisible = true;
            this.objshmCertiActual.Name = "objshmCertiActual";
            this.objshmCertiActual.ZalvovexVisible = true;
            this.objshmCertiActual.Size = new System.Drawing.Size(288, 19);
            this.objshmCertiActual.SoloLectura = false;
            this.objshmCertiActual.TabIndex = 2;
            this.objshmCertiActual.Text = "Ejecución Material de Obra (Certificación/N°)";
            // 
            // zalvovexLabel5
            // 
            appearance10.TextHAlignAsString = "Right";
            appearance10.TextVAlignAsString = "Middle";
            this.zalvovexLabel5.Appearance = appearance10;
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(306, 19);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 1;
            this.zalvovexLabel5.Text = "Importe";
            // 
            // zalvovexLabel4
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextVAlignAsString = "Middle";
            this.zalvovexLabel4.Appearance = appearance11;
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(6, 19);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(100, 23);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Concepto";
            // 
            // zalvovexGroupBoxDatos
            // 
            this.zalvovexGroupBoxDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBoxDatos.Clave = false;
            this.zalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBoxDatos.Controls.Add(this.objshmTitulo);
            this.zalvovexGroupBoxDatos.Controls.Add(this.zalvovexTabControl1);
            this.zalvovexGroupBoxDatos.Location = new System.Drawing.Point(12, 31);
            this.zalvovexGroupBoxDatos.ModificableDiseño = true;
            this.zalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.zalvovexGroupBoxDatos.ModificableVisible = true;
            this.zalvovexGroupBoxDatos.Name = "zalvovexGroupBoxDatos";
            this.zalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.zalvovexGroupBoxDatos.Size = new System.Drawing.Size(1004, 614);
            this.zalvovexGroupBoxDatos.SoloLectura = false;
            this.zalvovexGroupBoxDatos.TabIndex = 0;
            this.zalvovexGroupBoxDatos.TabStop = false;
            this.zalvovexGroupBoxDatos.Text = "Datos";
            // 
            // objshmTitulo
            // 
            this.objshmTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.TextVAlignAsString = "Middle";
            this.objshmTitulo.Appearance = appearance12;
            this.objshmTitulo.Clave = false;
            this.objshmTitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTitulo.Location = new System.Drawing.Point(8, 19);
            this.objshmTitulo.ModificableDiseño = true;
            this.objshmTitulo.ModificableHabilitado = true;
            this.objshmTitulo.ModificableVisible = true;
            this.objshmTitulo.Name = "objshmTitulo";
            this.objshmTitulo.ZalvovexVisible = true;
            this.objshmTitulo.Size = new System.Drawing.Size(988, 19);
            this.objshmTitulo.SoloLectura = false;
            this.objshmTitulo.TabIndex = 1;
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.zalvovexTabControl1.Location = new System.Drawing.Point(6, 44);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(992, 564);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 0;
            UltraTabPrincipal.TabPage = this.ultraTabPageControl1;
            UltraTabPrincipal.Text = "Medición";
            UltraTabLineaCertificacion.TabPage = this.ultraTabPageControl2;
            UltraTabLineaCertificacion.Text = "Capítulos";
            objTabCapitulos.TabPage = this.ultraTabPageControl3;
            objTabCapitulos.Text = "Hoja Final";
            this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            UltraTabPrincipal,
            UltraTabLineaCertificacion,
            objTabCapitulos});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(988, 538);
            // 
            // objshmButtonImprmir
            // 
            this.objshmButtonImprmir.Clave = false;
            this.objshmButtonImprmir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonImprmir.Location = new System.Drawing.Point(12, 5);
            this.objshmButtonImprmir.ModificableDiseño = true;
            this.objshmButtonImprmir.ModificableHabilitado = true;
            this.objshmButtonImprmir.ModificableVisible = true;
            this.objshmButtonImprmir.Name = "objshmButtonImprmir";
            this.objshmButtonImprmir.ZalvovexVisible = true;
            this.objshmButtonImprmir.Size = new System.Drawing.Size(75, 23);
            this.objshmButtonImprmir.SoloLectura = false;
            this.objshmButtonImprmir.TabIndex = 1;
            this.objshmButtonImprmir.Text = "Imprimir";
            this.objshmButtonImprmir.Click += new System.EventHandler(this.objshmButtonImprmir_Click);
            // 
            // objshmButtonExportar
            // 
            this.objshmButtonExportar.Clave = false;
            this.objshmButtonExportar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonExportar.Location = new System.Drawing.Point(105, 5);
            this.objshmButtonExportar.ModificableDiseño = true;
            this.objshmButtonExportar.ModificableHabilitado = true;
            this.objshmButtonExportar.ModificableVisible = true;
            this.objshmButtonExportar.Name = "objshmButtonExportar";
            this.objshmButtonExportar.ZalvovexVisible = true;
            this.objshmButtonExportar.Size = new System.Drawing.Size(103, 23);
            this.objshmButtonExportar.SoloLectura = false;
            this.objshmButtonExportar.TabIndex = 2;
            this.objshmButtonExportar.Text = "Exportar a Excel";
            this.objshmButtonExportar.Click += new System.EventHandler(this.objshmButtonExportar_Click);
            // 
            // objshmButtonFactura
            // 
            this.objshmButtonFactura.Clave = false;
            this.objshmButtonFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonFactura.Location = new System.Drawing.Point(226, 5);
            this.objshmButtonFactura.ModificableDiseño = true;
            this.objshmButtonFactura.ModificableHabilitado = true;
            this.objshmButtonFactura.ModificableVisible = true;
            this.objshmButtonFactura.Name = "objshmButtonFactura";
            this.objshmButtonFactura.ZalvovexVisible = true;
            this.objshmButtonFactura.Size = new System.Drawing.Size(100, 23);
            this.objshmButtonFactura.SoloLectura = false;
            this.objshmButtonFactura.TabIndex = 3;
            this.objshmButtonFactura.Text = "Generar Factura";
            this.objshmButtonFactura.Click += new System.EventHandler(this.objshmButtonFactura_Click);
            // 
            // objImageList
            // 
            this.objImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.objImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.objImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance22.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance22.BackColor2 = System.Drawing.Color.Firebrick;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance22.TextHAlignAsString = "Center";
            appearance22.TextVAlignAsString = "Middle";
            this.zalvovexLabel1.Appearance = appearance22;
            this.zalvovexLabel1.BackColorInternal = System.Drawing.Color.Transparent;
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Transparent;
            this.zalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel1.Location = new System.Drawing.Point(38, 656);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(30, 15);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 4;
            // 
            // zalvovexLabel6
            // 
            appearance23.TextHAlignAsString = "Center";
            appearance23.TextVAlignAsString = "Middle";
            this.zalvovexLabel6.Appearance = appearance23;
            this.zalvovexLabel6.AutoSize = true;
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(74, 657);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(49, 14);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 7;
            this.zalvovexLabel6.Text = "A Origen";
            // 
            // zalvovexLabel7
            // 
            appearance13.TextHAlignAsString = "Center";
            appearance13.TextVAlignAsString = "Middle";
            this.zalvovexLabel7.Appearance = appearance13;
            this.zalvovexLabel7.AutoSize = true;
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(161, 657);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(44, 14);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 9;
            this.zalvovexLabel7.Text = "Anterior";
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance18.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance18.BackColor2 = System.Drawing.Color.Turquoise;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance18.TextHAlignAsString = "Center";
            appearance18.TextVAlignAsString = "Middle";
            this.zalvovexLabel14.Appearance = appearance18;
            this.zalvovexLabel14.BackColorInternal = System.Drawing.Color.Transparent;
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Transparent;
            this.zalvovexLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel14.Location = new System.Drawing.Point(125, 656);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(30, 15);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 8;
            // 
            // zalvovexLabel15
            // 
            appearance19.TextHAlignAsString = "Center";
            appearance19.TextVAlignAsString = "Middle";
            this.zalvovexLabel15.Appearance = appearance19;
            this.zalvovexLabel15.AutoSize = true;
            this.zalvovexLabel15.Clave = false;
            this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel15.Location = new System.Drawing.Point(252, 656);
            this.zalvovexLabel15.ModificableDiseño = true;
            this.zalvovexLabel15.ModificableHabilitado = true;
            this.zalvovexLabel15.ModificableVisible = true;
            this.zalvovexLabel15.Name = "zalvovexLabel15";
            this.zalvovexLabel15.ZalvovexVisible = true;
            this.zalvovexLabel15.Size = new System.Drawing.Size(36, 14);
            this.zalvovexLabel15.SoloLectura = false;
            this.zalvovexLabel15.TabIndex = 11;
            this.zalvovexLabel15.Text = "Actual";
            // 
            // zalvovexLabel16
            // 
            this.zalvovexLabel16.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            appearance26.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance26.BackColor2 = System.Drawing.Color.SandyBrown;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance26.TextHAlignAsString = "Center";
            appearance26.TextVAlignAsString = "Middle";
            this.zalvovexLabel16.Appearance = appearance26;
            this.zalvovexLabel16.BackColorInternal = System.Drawing.Color.Transparent;
            this.zalvovexLabel16.Clave = false;
            this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Transparent;
            this.zalvovexLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexLabel16.Location = new System.Drawing.Point(216, 655);
            this.zalvovexLabel16.ModificableDiseño = true;
            this.zalvovexLabel16.ModificableHabilitado = true;
            this.zalvovexLabel16.ModificableVisible = true;
            this.zalvovexLabel16.Name = "zalvovexLabel16";
            this.zalvovexLabel16.ZalvovexVisible = true;
            this.zalvovexLabel16.Size = new System.Drawing.Size(30, 15);
            this.zalvovexLabel16.SoloLectura = false;
            this.zalvovexLabel16.TabIndex = 10;
            // 
            // FormCertificacionGenerada
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 683);
            this.Controls.Add(this.zalvovexLabel15);
            this.Controls.Add(this.zalvovexLabel16);
            this.Controls.Add(this.zalvovexLabel7);
            this.Controls.Add(this.zalvovexLabel14);
            this.Controls.Add(this.zalvovexLabel6);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objshmButtonFactura);
            this.Controls.Add(this.objshmButtonExportar);
            this.Controls.Add(this.objshmButtonImprmir);
            this.Controls.Add(this.zalvovexGroupBoxDatos);
            this.Name = "FormCertificacionGenerada";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturación Certificación";
            this.Load += new System.EventHandler(this.FormCertificacionGenerada_Load);
            this.VisibleChanged += new System.EventHandler(this.FormCertificacionGenerada_VisibleChanged);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objsplitContainerPrincipal.Panel1.ResumeLayout(false);
            this.objsplitContainerPrincipal.Panel2.ResumeLayout(false);
            this.objsplitContainerPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraToolbarNiveles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmGridLineasCertificadas)).EndInit();
            this.objZalvovexGroupBoxTotal.ResumeLayout(false);
            this.objZalvovexGroupBoxTotal.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Capitulos)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.zalvovexGroupBox4.ResumeLayout(false);
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_importe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_base)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_presupuesto)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTotalAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objshmTextTotalActual)).EndInit();
            this.zalvovexGroupBoxDatos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.zalvovexTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WelriTor.ZalvovexGroupBox zalvovexGroupBoxDatos;
        private WelriTor.ZalvovexTabControl zalvovexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexButton objshmButtonImprmir;
        private WelriTor.ZalvovexButton objshmButtonExportar;
        private WelriTor.ZalvovexButton objshmButtonFactura;
        private System.Windows.Forms.SplitContainer objsplitContainerPrincipal;
        private WelriTor.ZalvovexWinGrid objshmGridLineasCertificadas;
        private WelriTor.ZalvovexButton objshmButtonCerrarCerti;
        private WelriTor.ZalvovexLabel objshmTituloMedCert;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotal;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTotalCertificado;
        private WelriTor.ZalvovexLabel objZalvovexLabelCantidad;
        private System.Windows.Forms.ImageList objImageList;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexLabel objshmCertiAnterior;
        private WelriTor.ZalvovexLabel objshmCertiActual;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_presupuesto;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Capitulos;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Left;
        private WelriTor.ZalvovexUltraToolbarsManager objUltraToolbarNiveles;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Bottom;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexNumericEditor objshmTextTotalActual;
        private WelriTor.ZalvovexNumericEditor objshmTotalAnterior;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_base;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_total;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_importe;
        private WelriTor.ZalvovexLabel objshmTitulo;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexRichTextAndRibbon objshmObservaciones;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private WelriTor.ZalvovexLabel zalvovexLabel15;
        private WelriTor.ZalvovexLabel zalvovexLabel16;
        private WelriTor.ZalvovexMaskedEdit objZalvovexNumericEditor_porcentaje;

    }
}
