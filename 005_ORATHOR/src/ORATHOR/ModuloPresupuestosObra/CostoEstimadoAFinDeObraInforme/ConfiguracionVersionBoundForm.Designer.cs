namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
    partial class ConfiguracionVersionBoundForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem21 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem22 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem23 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("objUltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar");
            this.objUltraTabPageControlProductos = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorCostoEstimado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorCostoContratado = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexComboEditorCostoUltimaCompra = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorCostoPrevisto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexButtonPorcentaje = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridCostos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonCargarCostos = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonModificarCostos = new WelriTor.ZalvovexButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderComboObras = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderComboBox = new System.Windows.Forms.ErrorProvider(this.components);
            this.FormCostoEstimado_Fill_Panel = new System.Windows.Forms.Panel();
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexCheckEditorActiva = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCreada = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorVersion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcion = new WelriTor.ZalvovexTextEditor();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.objUltraTabPageControlProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoEstimado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoContratado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoUltimaCompra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoPrevisto)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).BeginInit();
            this.FormCostoEstimado_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // objUltraTabPageControlProductos
            // 
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel9);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoEstimado);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel8);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoContratado);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoUltimaCompra);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel7);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexComboEditorCostoPrevisto);
            this.objUltraTabPageControlProductos.Controls.Add(this.objZalvovexLabel6);
            this.objUltraTabPageControlProductos.Location = new System.Drawing.Point(2, 24);
            this.objUltraTabPageControlProductos.Name = "objUltraTabPageControlProductos";
            this.objUltraTabPageControlProductos.Size = new System.Drawing.Size(944, 442);
            // 
            // objZalvovexLabel9
            // 
            this.objZalvovexLabel9.AutoSize = true;
            this.objZalvovexLabel9.Clave = false;
            this.objZalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel9.Location = new System.Drawing.Point(11, 96);
            this.objZalvovexLabel9.ModificableDiseño = true;
            this.objZalvovexLabel9.ModificableHabilitado = true;
            this.objZalvovexLabel9.ModificableVisible = true;
            this.objZalvovexLabel9.Name = "objZalvovexLabel9";
            this.objZalvovexLabel9.ZalvovexVisible = true;
            this.objZalvovexLabel9.Size = new System.Drawing.Size(84, 14);
            this.objZalvovexLabel9.SoloLectura = false;
            this.objZalvovexLabel9.TabIndex = 6;
            this.objZalvovexLabel9.Text = "Costo Estimado";
            // 
            // objZalvovexComboEditorCostoEstimado
            // 
            this.objZalvovexComboEditorCostoEstimado.Clave = false;
            this.objZalvovexComboEditorCostoEstimado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCostoEstimado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "0";
            valueListItem1.DisplayText = "No Calcular";
            valueListItem2.DataValue = "1";
            valueListItem2.DisplayText = "Estimado > Contratado > Ultima Compra > Previsto";
            valueListItem3.DataValue = "2";
            valueListItem3.DisplayText = "Estimado > Contratado > Previsto > Ultima Compra";
            valueListItem4.DataValue = "3";
            valueListItem4.DisplayText = "Estimado > Ultima Compra > Contratado > Previsto";
            valueListItem5.DataValue = "4";
            valueListItem5.DisplayText = "Estimado > Ultima Compra > Previsto > Contratado";
            valueListItem6.DataValue = "5";
            valueListItem6.DisplayText = "Estimado > Previsto > Contratado > Ultima Compra";
            valueListItem7.DataValue = "6";
            valueListItem7.DisplayText = "Estimado > Previsto > Ultima Compra > Contratado";
            this.objZalvovexComboEditorCostoEstimado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.objZalvovexComboEditorCostoEstimado.Location = new System.Drawing.Point(129, 96);
            this.objZalvovexComboEditorCostoEstimado.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoEstimado.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoEstimado.ModificableVisible = true;
            this.objZalvovexComboEditorCostoEstimado.Name = "objZalvovexComboEditorCostoEstimado";
            this.objZalvovexComboEditorCostoEstimado.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoEstimado.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexComboEditorCostoEstimado.SoloLectura = false;
            this.objZalvovexComboEditorCostoEstimado.TabIndex = 7;
            // 
            // objZalvovexLabel8
            // 
            this.objZalvovexLabel8.AutoSize = true;
            this.objZalvovexLabel8.Clave = false;
            this.objZalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel8.Location = new System.Drawing.Point(11, 69);
            this.objZalvovexLabel8.ModificableDiseño = true;
            this.objZalvovexLabel8.ModificableHabilitado = true;
            this.objZalvovexLabel8.ModificableVisible = true;
            this.objZalvovexLabel8.Name = "objZalvovexLabel8";
            this.objZalvovexLabel8.ZalvovexVisible = true;
            this.objZalvovexLabel8.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabel8.SoloLectura = false;
            this.objZalvovexLabel8.TabIndex = 4;
            this.objZalvovexLabel8.Text = "Costo Ultima Compra";
            // 
            // objZalvovexComboEditorCostoContratado
            // 
            this.objZalvovexComboEditorCostoContratado.Clave = false;
            this.objZalvovexComboEditorCostoContratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCostoContratado.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem8.DataValue = "0";
            valueListItem8.DisplayText = "No Calcular";
            valueListItem9.DataValue = "1";
            valueListItem9.DisplayText = "Contratado > Ultima Compra > Estimado > Previsto";
            valueListItem10.DataValue = "2";
            valueListItem10.DisplayText = "Contratado > Ultima Compra > Previsto > Estimado";
            valueListItem11.DataValue = "3";
            valueListItem11.DisplayText = "Contratado > Estimado > Ultima Compra > Previsto";
            valueListItem12.DataValue = "4";
            valueListItem12.DisplayText = "Contratado > Estimado > Previsto > Ultima Compra";
            valueListItem13.DataValue = "5";
            valueListItem13.DisplayText = "Contratado > Previsto > Ultima Compra > Estimado";
            valueListItem14.DataValue = "6";
            valueListItem14.DisplayText = "Contratado > Previsto > Estimado > Ultima Compra";
            this.objZalvovexComboEditorCostoContratado.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14});
            this.objZalvovexComboEditorCostoContratado.Location = new System.Drawing.Point(129, 42);
            this.objZalvovexComboEditorCostoContratado.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoContratado.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoContratado.ModificableVisible = true;
            this.objZalvovexComboEditorCostoContratado.Name = "objZalvovexComboEditorCostoContratado";
            this.objZalvovexComboEditorCostoContratado.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoContratado.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexComboEditorCostoContratado.SoloLectura = false;
            this.objZalvovexComboEditorCostoContratado.TabIndex = 3;
            // 
            // objZalvovexComboEditorCostoUltimaCompra
            // 
            this.objZalvovexComboEditorCostoUltimaCompra.Clave = false;
            this.objZalvovexComboEditorCostoUltimaCompra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCostoUltimaCompra.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem15.DataValue = "0";
            valueListItem15.DisplayText = "No Calcular";
            valueListItem16.DataValue = "1";
            valueListItem16.DisplayText = "Ultima Compra > Contratado > Estimado > Previsto";
            valueListItem17.DataValue = "2";
            valueListItem17.DisplayText = "Ultima Compra > Contratado > Previsto > Estimado";
            valueListItem18.DataValue = "3";
            valueListItem18.DisplayText = "Ultima Compra > Estimado > Contratado > Previsto";
            valueListItem19.DataValue = "4";
            valueListItem19.DisplayText = "Ultima Compra > Estimado > Previsto > Contratado";
            valueListItem20.DataValue = "5";
            valueListItem20.DisplayText = "Ultima Compra > Previsto > Contratado > Estimado";
            valueListItem21.DataValue = "6";
            valueListItem21.DisplayText = "Ultima Compra > Previsto > Estimado > Contratado";
            this.objZalvovexComboEditorCostoUltimaCompra.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16,
            valueListItem17,
            valueListItem18,
            valueListItem19,
            valueListItem20,
            valueListItem21});
            this.objZalvovexComboEditorCostoUltimaCompra.Location = new System.Drawing.Point(129, 69);
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoUltimaCompra.ModificableVisible = true;
            this.objZalvovexComboEditorCostoUltimaCompra.Name = "objZalvovexComboEditorCostoUltimaCompra";
            this.objZalvovexComboEditorCostoUltimaCompra.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoUltimaCompra.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexComboEditorCostoUltimaCompra.SoloLectura = false;
            this.objZalvovexComboEditorCostoUltimaCompra.TabIndex = 5;
            // 
            // objZalvovexLabel7
            // 
            this.objZalvovexLabel7.AutoSize = true;
            this.objZalvovexLabel7.Clave = false;
            this.objZalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel7.Location = new System.Drawing.Point(11, 42);
            this.objZalvovexLabel7.ModificableDiseño = true;
            this.objZalvovexLabel7.ModificableHabilitado = true;
            this.objZalvovexLabel7.ModificableVisible = true;
            this.objZalvovexLabel7.Name = "objZalvovexLabel7";
            this.objZalvovexLabel7.ZalvovexVisible = true;
            this.objZalvovexLabel7.Size = new System.Drawing.Size(93, 14);
            this.objZalvovexLabel7.SoloLectura = false;
            this.objZalvovexLabel7.TabIndex = 2;
            this.objZalvovexLabel7.Text = "Costo Contratado";
            // 
            // objZalvovexComboEditorCostoPrevisto
            // 
            this.objZalvovexComboEditorCostoPrevisto.Clave = false;
            this.objZalvovexComboEditorCostoPrevisto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorCostoPrevisto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem22.DataValue = "0";
            valueListItem22.DisplayText = "No Calcular";
            valueListItem23.DataValue = "1";
            valueListItem23.DisplayText = "Previsto";
            this.objZalvovexComboEditorCostoPrevisto.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem22,
            valueListItem23});
            this.objZalvovexComboEditorCostoPrevisto.Location = new System.Drawing.Point(129, 15);
            this.objZalvovexComboEditorCostoPrevisto.ModificableDiseño = true;
            this.objZalvovexComboEditorCostoPrevisto.ModificableHabilitado = true;
            this.objZalvovexComboEditorCostoPrevisto.ModificableVisible = true;
            this.objZalvovexComboEditorCostoPrevisto.Name = "objZalvovexComboEditorCostoPrevisto";
            this.objZalvovexComboEditorCostoPrevisto.ZalvovexVisible = true;
            this.objZalvovexComboEditorCostoPrevisto.Size = new System.Drawing.Size(272, 21);
            this.objZalvovexComboEditorCostoPrevisto.SoloLectura = false;
            this.objZalvovexComboEditorCostoPrevisto.TabIndex = 1;
            // 
            // objZalvovexLabel6
            // 
            this.objZalvovexLabel6.AutoSize = true;
            this.objZalvovexLabel6.Clave = false;
            this.objZalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel6.Location = new System.Drawing.Point(11, 15);
            this.objZalvovexLabel6.ModificableDiseño = true;
            this.objZalvovexLabel6.ModificableHabilitado = true;
            this.objZalvovexLabel6.ModificableVisible = true;
            this.objZalvovexLabel6.Name = "objZalvovexLabel6";
            this.objZalvovexLabel6.ZalvovexVisible = true;
            this.objZalvovexLabel6.Size = new System.Drawing.Size(78, 14);
            this.objZalvovexLabel6.SoloLectura = false;
            this.objZalvovexLabel6.TabIndex = 0;
            this.objZalvovexLabel6.Text = "Costo Previsto";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonPorcentaje);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCostos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonCargarCostos);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonModificarCostos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(944, 442);
            // 
            // objZalvovexButtonPorcentaje
            // 
            this.objZalvovexButtonPorcentaje.Clave = false;
            this.objZalvovexButtonPorcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPorcentaje.Location = new System.Drawing.Point(492, 8);
            this.objZalvovexButtonPorcentaje.ModificableDiseño = true;
            this.objZalvovexButtonPorcentaje.ModificableHabilitado = true;
            this.objZalvovexButtonPorcentaje.ModificableVisible = true;
            this.objZalvovexButtonPorcentaje.Name = "objZalvovexButtonPorcentaje";
            this.objZalvovexButtonPorcentaje.ZalvovexVisible = true;
            this.objZalvovexButtonPorcentaje.Size = new System.Drawing.Size(211, 23);
            this.objZalvovexButtonPorcentaje.SoloLectura = false;
            this.objZalvovexButtonPorcentaje.TabIndex = 2;
            this.objZalvovexButtonPorcentaje.Text = "Modificación  % de Costos Estimados";
            this.objZalvovexButtonPorcentaje.Click += new System.EventHandler(this.objZalvovexButtonPorcentaje_Click);
            // 
            // objZalvovexWinGridCostos
            // 
            this.objZalvovexWinGridCostos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridCostos.Clave = false;
            this.objZalvovexWinGridCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridCostos.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridCostos.ModificableDiseño = true;
            this.objZalvovexWinGridCostos.ModificableHabilitado = true;
            this.objZalvovexWinGridCostos.ModificableVisible = true;
            this.objZalvovexWinGridCostos.Name = "objZalvovexWinGridCostos";
            this.objZalvovexWinGridCostos.ZalvovexVisible = true;
            this.objZalvovexWinGridCostos.Size = new System.Drawing.Size(927, 387);
            this.objZalvovexWinGridCostos.SoloLectura = false;
            this.objZalvovexWinGridCostos.TabIndex = 1;
            this.objZalvovexWinGridCostos.Text = "Costos";
            this.objZalvovexWinGridCostos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonCargarCostos
            // 
            this.objZalvovexButtonCargarCostos.Clave = false;
            this.objZalvovexButtonCargarCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCargarCostos.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButtonCargarCostos.ModificableDiseño = true;
            this.objZalvovexButtonCargarCostos.ModificableHabilitado = true;
            this.objZalvovexButtonCargarCostos.ModificableVisible = true;
            this.objZalvovexButtonCargarCostos.Name = "objZalvovexButtonCargarCostos";
            this.objZalvovexButtonCargarCostos.ZalvovexVisible = true;
            this.objZalvovexButtonCargarCostos.Size = new System.Drawing.Size(278, 23);
            this.objZalvovexButtonCargarCostos.SoloLectura = false;
            this.objZalvovexButtonCargarCostos.TabIndex = 0;
            this.objZalvovexButtonCargarCostos.Text = "Cargar Costos (Previsto/Contratado/Ult.Compra)";
            this.objZalvovexButtonCargarCostos.Click += new System.EventHandler(this.objZalvovexButtonCargarCostos_Click);
            // 
            // objZalvovexButtonModificarCostos
            // 
            this.objZalvovexButtonModificarCostos.Clave = false;
            this.objZalvovexButtonModificarCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonModificarCostos.Location = new System.Drawing.Point(292, 8);
            this.objZalvovexButtonModificarCostos.ModificableDiseño = true;
            this.objZalvovexButtonModificarCostos.ModificableHabilitado = true;
            this.objZalvovexButtonModificarCostos.ModificableVisible = true;
            this.objZalvovexButtonModificarCostos.Name = "objZalvovexButtonModificarCostos";
            this.objZalvovexButtonModificarCostos.ZalvovexVisible = true;
            this.objZalvovexButtonModificarCostos.Size = new System.Drawing.Size(194, 23);
            this.objZalvovexButtonModificarCostos.SoloLectura = false;
            this.objZalvovexButtonModificarCostos.TabIndex = 0;
            this.objZalvovexButtonModificarCostos.Text = "Modificar Costo Estimado Unitario";
            this.objZalvovexButtonModificarCostos.Click += new System.EventHandler(this.objZalvovexButtonModificarCostos_Click);
            // 
            // objErrorProviderComboObras
            // 
            this.objErrorProviderComboObras.ContainerControl = this;
            // 
            // objErrorProviderComboBox
            // 
            this.objErrorProviderComboBox.ContainerControl = this;
            // 
            // FormCostoEstimado_Fill_Panel
            // 
            this.FormCostoEstimado_Fill_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.objZalvovexTabControl);
            this.FormCostoEstimado_Fill_Panel.Controls.Add(this.groupBox1);
            this.FormCostoEstimado_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormCostoEstimado_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.FormCostoEstimado_Fill_Panel.Name = "FormCostoEstimado_Fill_Panel";
            this.FormCostoEstimado_Fill_Panel.Size = new System.Drawing.Size(972, 599);
            this.FormCostoEstimado_Fill_Panel.TabIndex = 0;
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.objUltraTabPageControlProductos);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(11, 118);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(948, 468);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 1;
            ultraTab1.Key = "Criterios";
            ultraTab1.TabPage = this.objUltraTabPageControlProductos;
            ultraTab1.Text = "Criterios de Búsqueda";
            ultraTab2.Key = "Costos";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Costos Unitarios";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.objZalvovexTabControl.TabStop = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(944, 442);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.objZalvovexCheckEditorActiva);
            this.groupBox1.Controls.Add(this.objZalvovexLabel3);
            this.groupBox1.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.groupBox1.Controls.Add(this.objZalvovexLabel4);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCreada);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorVersion);
            this.groupBox1.Controls.Add(this.objZalvovexLabel2);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.groupBox1.Controls.Add(this.objZalvovexLabel1);
            this.groupBox1.Controls.Add(this.objZalvovexLabel5);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcion);
            this.groupBox1.Location = new System.Drawing.Point(10, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(952, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Datos";
            // 
            // objZalvovexCheckEditorActiva
            // 
            this.objZalvovexCheckEditorActiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorActiva.Clave = false;
            this.objZalvovexCheckEditorActiva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorActiva.Location = new System.Drawing.Point(163, 46);
            this.objZalvovexCheckEditorActiva.ModificableDiseño = true;
            this.objZalvovexCheckEditorActiva.ModificableHabilitado = true;
            this.objZalvovexCheckEditorActiva.ModificableVisible = true;
            this.objZalvovexCheckEditorActiva.Name = "objZalvovexCheckEditorActiva";
            this.objZalvovexCheckEditorActiva.ZalvovexVisible = true;
            this.objZalvovexCheckEditorActiva.Size = new System.Drawing.Size(54, 20);
            this.objZalvovexCheckEditorActiva.SoloLectura = false;
            this.objZalvovexCheckEditorActiva.TabIndex = 5;
            this.objZalvovexCheckEditorActiva.Text = "Activa";
            // 
            // objZalvovexLabel3
            // 
            this.objZalvovexLabel3.AutoSize = true;
            this.objZalvovexLabel3.Clave = false;
            this.objZalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel3.Location = new System.Drawing.Point(253, 49);
            this.objZalvovexLabel3.ModificableDiseño = true;
            this.objZalvovexLabel3.ModificableHabilitado = true;
            this.objZalvovexLabel3.ModificableVisible = true;
            this.objZalvovexLabel3.Name = "objZalvovexLabel3";
            this.objZalvovexLabel3.ZalvovexVisible = true;
            this.objZalvovexLabel3.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexLabel3.SoloLectura = false;
            this.objZalvovexLabel3.TabIndex = 6;
            this.objZalvovexLabel3.Text = "Fecha";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(295, 46);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 7;
            this.objZalvovexDateTimeEditorFecha.Value = new System.DateTime(2006, 5, 31, 0, 0, 0, 0);
            // 
            // objZalvovexLabel4
            // 
            this.objZalvovexLabel4.AutoSize = true;
            this.objZalvovexLabel4.Clave = false;
            this.objZalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel4.Location = new System.Drawing.Point(400, 49);
            this.objZalvovexLabel4.ModificableDiseño = true;
            this.objZalvovexLabel4.ModificableHabilitado = true;
            this.objZalvovexLabel4.ModificableVisible = true;
            this.objZalvovexLabel4.Name = "objZalvovexLabel4";
            this.objZalvovexLabel4.ZalvovexVisible = true;
            this.objZalvovexLabel4.Size = new System.Drawing.Size(41, 14);
            this.objZalvovexLabel4.SoloLectura = false;
            this.objZalvovexLabel4.TabIndex = 8;
            this.objZalvovexLabel4.Text = "Creada";
            // 
            // objZalvovexTextEditorCreada
            // 
            this.objZalvovexTextEditorCreada.Clave = false;
            this.objZalvovexTextEditorCreada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCreada.Enabled = false;
            this.objZalvovexTextEditorCreada.Location = new System.Drawing.Point(447, 46);
            this.objZalvovexTextEditorCreada.ModificableDiseño = true;
            this.objZalvovexTextEditorCreada.ModificableHabilitado = true;
            this.objZalvovexTextEditorCreada.ModificableVisible = false;
            this.objZalvovexTextEditorCreada.Name = "objZalvovexTextEditorCreada";
            this.objZalvovexTextEditorCreada.ReadOnly = true;
            this.objZalvovexTextEditorCreada.ZalvovexVisible = true;
            this.objZalvovexTextEditorCreada.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCreada.SoloLectura = true;
            this.objZalvovexTextEditorCreada.TabIndex = 9;
            this.objZalvovexTextEditorCreada.TabStop = false;
            // 
            // objZalvovexTextEditorVersion
            // 
            appearance6.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorVersion.Appearance = appearance6;
            this.objZalvovexTextEditorVersion.Clave = false;
            this.objZalvovexTextEditorVersion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorVersion.Enabled = false;
            this.objZalvovexTextEditorVersion.Location = new System.Drawing.Point(83, 46);
            this.objZalvovexTextEditorVersion.MaxLength = 5;
            this.objZalvovexTextEditorVersion.ModificableDiseño = true;
            this.objZalvovexTextEditorVersion.ModificableHabilitado = true;
            this.objZalvovexTextEditorVersion.ModificableVisible = false;
            this.objZalvovexTextEditorVersion.Name = "objZalvovexTextEditorVersion";
            this.objZalvovexTextEditorVersion.ReadOnly = true;
            this.objZalvovexTextEditorVersion.ZalvovexVisible = true;
            this.objZalvovexTextEditorVersion.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorVersion.SoloLectura = true;
            this.objZalvovexTextEditorVersion.TabIndex = 4;
            // 
            // objZalvovexLabel2
            // 
            this.objZalvovexLabel2.AutoSize = true;
            this.objZalvovexLabel2.Clave = false;
            this.objZalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel2.Location = new System.Drawing.Point(14, 49);
            this.objZalvovexLabel2.ModificableDiseño = true;
            this.objZalvovexLabel2.ModificableHabilitado = true;
            this.objZalvovexLabel2.ModificableVisible = true;
            this.objZalvovexLabel2.Name = "objZalvovexLabel2";
            this.objZalvovexLabel2.ZalvovexVisible = true;
            this.objZalvovexLabel2.Size = new System.Drawing.Size(43, 14);
            this.objZalvovexLabel2.SoloLectura = false;
            this.objZalvovexLabel2.TabIndex = 3;
            this.objZalvovexLabel2.Text = "Versión";
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(163, 19);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(358, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 2;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            appearance7.TextHAlignAsString = "Left";
            this.objZalvovexTextEditorCodigoObra.Appearance = appearance7;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Enabled = false;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(83, 19);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ReadOnly = true;
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = true;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            // 
            // objZalvovexLabel1
            // 
            this.objZalvovexLabel1.AutoSize = true;
            this.objZalvovexLabel1.Clave = false;
            this.objZalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexLabel1.Location = new System.Drawing.Point(14, 22);
            this.objZalvovexLabel1.ModificableDiseño = true;
            this.objZalvovexLabel1.ModificableHabilitado = true;
            this.objZalvovexLabel1.ModificableVisible = true;
            this.objZalvovexLabel1.Name = "objZalvovexLabel1";
            this.objZalvovexLabel1.ZalvovexVisible = true;
            this.objZalvovexLabel1.Size = new System.Drawing.Size(32, 14);
            this.objZalvovexLabel1.SoloLectura = false;
            this.objZalvovexLabel1.TabIndex = 0;
            this.objZalvovexLabel1.Text = "Obra:";
            // 
            // objZalvovexLabel5
            // 
            this.objZalvovexLabel5.AutoSize = true;
            this.objZalvovexLabel5.Clave = false;
            this.objZalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel5.Location = new System.Drawing.Point(14, 73);
            this.objZalvovexLabel5.ModificableDiseño = true;
            this.objZalvovexLabel5.ModificableHabilitado = true;
            this.objZalvovexLabel5.ModificableVisible = true;
            this.objZalvovexLabel5.Name = "objZalvovexLabel5";
            this.objZalvovexLabel5.ZalvovexVisible = true;
            this.objZalvovexLabel5.Size = new System.Drawing.Size(63, 14);
            this.objZalvovexLabel5.SoloLectura = false;
            this.objZalvovexLabel5.TabIndex = 10;
            this.objZalvovexLabel5.Text = "Descripción";
            // 
            // objZalvovexTextEditorDescripcion
            // 
            this.objZalvovexTextEditorDescripcion.AutoSize = false;
            this.objZalvovexTextEditorDescripcion.Clave = false;
            this.objZalvovexTextEditorDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcion.Location = new System.Drawing.Point(83, 73);
            this.objZalvovexTextEditorDescripcion.MaxLength = 100;
            this.objZalvovexTextEditorDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcion.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcion.Name = "objZalvovexTextEditorDescripcion";
            this.objZalvovexTextEditorDescripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcion.Size = new System.Drawing.Size(438, 20);
            this.objZalvovexTextEditorDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcion.TabIndex = 11;
            // 
            // _FormConfiguracionVersion_Toolbars_Dock_Area_Left
            // 
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Left";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 599);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Left.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // objultraToolbarsManager
            // 
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(222)))), ((int)(((byte)(248)))));
            this.objultraToolbarsManager.Appearance = appearance8;
            this.objultraToolbarsManager.DesignerFlags = 1;
            this.objultraToolbarsManager.DockWithinContainer = this;
            this.objultraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.objultraToolbarsManager.MiniToolbar.ToolRowCount = 14;
            this.objultraToolbarsManager.ShowFullMenusDelay = 500;
            this.objultraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Text = "objUltraToolbar";
            this.objultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool2.SharedProps.Caption = "Guardar";
            buttonTool2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool2.SharedProps.ToolTipText = "Aceptar Configuración";
            this.objultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            this.objultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objultraToolbarsManager_ToolClick);
            // 
            // _FormConfiguracionVersion_Toolbars_Dock_Area_Right
            // 
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(972, 26);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Right";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 599);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Right.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionVersion_Toolbars_Dock_Area_Top
            // 
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Top";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(972, 26);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Top.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // _FormConfiguracionVersion_Toolbars_Dock_Area_Bottom
            // 
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 625);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Name = "_FormConfiguracionVersion_Toolbars_Dock_Area_Bottom";
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(972, 0);
            this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.objultraToolbarsManager;
            // 
            // ConfiguracionVersionBoundForm
            // 
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(780, 200);
            this.AutoScrollMinSize = new System.Drawing.Size(20, 50);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(972, 625);
            this.Controls.Add(this.FormCostoEstimado_Fill_Panel);
            this.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormConfiguracionVersion_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "ConfiguracionVersionBoundForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Cálculo de Costo - Configuración de Versión";
            this.Load += new System.EventHandler(this.ConfiguracionVersionBoundForm_Load);
            this.objUltraTabPageControlProductos.ResumeLayout(false);
            this.objUltraTabPageControlProductos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoEstimado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoContratado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoUltimaCompra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorCostoPrevisto)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCostos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboObras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderComboBox)).EndInit();
            this.FormCostoEstimado_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCreada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider objErrorProviderComboObras;
        private System.Windows.Forms.ErrorProvider objErrorProviderComboBox;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormConfiguracionVersion_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager objultraToolbarsManager;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel FormCostoEstimado_Fill_Panel;
        private System.Windows.Forms.GroupBox groupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabel1;
        private WelriTor.ZalvovexLabel objZalvovexLabel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCreada;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorVersion;
        private WelriTor.ZalvovexLabel objZalvovexLabel4;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabel3;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorActiva;
        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl objUltraTabPageControlProductos;
        private WelriTor.ZalvovexLabel objZalvovexLabel5;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcion;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorCostoContratado;
        private WelriTor.ZalvovexLabel objZalvovexLabel7;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorCostoPrevisto;
        private WelriTor.ZalvovexLabel objZalvovexLabel6;
        private WelriTor.ZalvovexLabel objZalvovexLabel8;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorCostoUltimaCompra;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCostos;
        private WelriTor.ZalvovexButton objZalvovexButtonCargarCostos;
        private WelriTor.ZalvovexButton objZalvovexButtonPorcentaje;
        private WelriTor.ZalvovexButton objZalvovexButtonModificarCostos;
        private WelriTor.ZalvovexLabel objZalvovexLabel9;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorCostoEstimado;
    }
}
