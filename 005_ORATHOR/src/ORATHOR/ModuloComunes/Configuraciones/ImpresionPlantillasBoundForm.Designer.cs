namespace ORATHOR.ModuloComunes.Configuraciones
{
    partial class ImpresionPlantillasBoundForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBox_presupuestos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorArchivo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objshmTextEditorCodCertificacion = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorCodigoPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonImprimir1 = new WelriTor.ZalvovexButton();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSearchMedicion = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorCodPlantillaFac = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorCodPlantillaMed = new WelriTor.ZalvovexMaskedEdit();
            this.objUltraOptionSetCertificacion = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.objZalvovexTextEditorDescPlantillaFac = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonSearchPlantillaFac = new WelriTor.ZalvovexButton();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescPlantillaMed = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonSearchPlantillaMed = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescObra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSearchObra = new WelriTor.ZalvovexButton();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorArchivoF = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel15 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox5 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNumHastaFac = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorNumDesdeFac = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorSerieFac = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox4 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexOptionSetTipoFactura = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.objZalvovexButtonImprimir2 = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox3 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorMultiplesFacturas = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorCodPlantillaVen = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorDescPlantillaVen = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonSearchPlantillaVen = new WelriTor.ZalvovexButton();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresaFac = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescEmpresaFac = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSearchEmpresaFac = new WelriTor.ZalvovexButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.zalvovexGroupBox6 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorArchivoP = new WelriTor.ZalvovexComboEditor();
            this.zalvovexLabel16 = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox7 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNumHastaPed = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumDesdePed = new WelriTor.ZalvovexMaskedEdit();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonImprimir3 = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox9 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCheckEditorMultiplesPedido = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorCodPlantillaPed = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorDescPlantillaPed = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonSearchPlantillaPed = new WelriTor.ZalvovexButton();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresaPed = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescEmpresaPed = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel14 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSearchEmpresaPed = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTabControl = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBox_presupuestos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPresupuesto)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraOptionSetCertificacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaMed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescObra)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivoF)).BeginInit();
            this.zalvovexGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerieFac)).BeginInit();
            this.zalvovexGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoFactura)).BeginInit();
            this.zalvovexGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaVen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaFac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmpresaFac)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.zalvovexGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivoP)).BeginInit();
            this.zalvovexGroupBox7.SuspendLayout();
            this.zalvovexGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaPed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaPed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmpresaPed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBox_presupuestos);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 244);
            // 
            // objZalvovexGroupBox_presupuestos
            // 
            this.objZalvovexGroupBox_presupuestos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_presupuestos.Clave = false;
            this.objZalvovexGroupBox_presupuestos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexComboEditorArchivo);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objshmTextEditorCodCertificacion);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditorCodigoPresupuesto);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditorDescPresupuesto);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButtonImprimir1);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButtonSearchMedicion);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexGroupBox1);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexTextEditorDescObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel5);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.objZalvovexButtonSearchObra);
            this.objZalvovexGroupBox_presupuestos.Controls.Add(this.zalvovexLabel12);
            this.objZalvovexGroupBox_presupuestos.Location = new System.Drawing.Point(9, 3);
            this.objZalvovexGroupBox_presupuestos.ModificableDiseño = true;
            this.objZalvovexGroupBox_presupuestos.ModificableHabilitado = true;
            this.objZalvovexGroupBox_presupuestos.ModificableVisible = true;
            this.objZalvovexGroupBox_presupuestos.Name = "objZalvovexGroupBox_presupuestos";
            this.objZalvovexGroupBox_presupuestos.ZalvovexVisible = true;
            this.objZalvovexGroupBox_presupuestos.Size = new System.Drawing.Size(715, 229);
            this.objZalvovexGroupBox_presupuestos.SoloLectura = false;
            this.objZalvovexGroupBox_presupuestos.TabIndex = 0;
            this.objZalvovexGroupBox_presupuestos.TabStop = false;
            // 
            // objZalvovexComboEditorArchivo
            // 
            this.objZalvovexComboEditorArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorArchivo.Clave = false;
            this.objZalvovexComboEditorArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorArchivo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorArchivo.Location = new System.Drawing.Point(546, 193);
            this.objZalvovexComboEditorArchivo.ModificableDiseño = true;
            this.objZalvovexComboEditorArchivo.ModificableHabilitado = true;
            this.objZalvovexComboEditorArchivo.ModificableVisible = true;
            this.objZalvovexComboEditorArchivo.Name = "objZalvovexComboEditorArchivo";
            this.objZalvovexComboEditorArchivo.ZalvovexVisible = true;
            this.objZalvovexComboEditorArchivo.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexComboEditorArchivo.SoloLectura = false;
            this.objZalvovexComboEditorArchivo.TabIndex = 15;
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(2010, 6, 24, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexDateTimeEditorFecha.Enabled = false;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(215, 55);
            this.objZalvovexDateTimeEditorFecha.MaskInput = "{LOC}dd/mm/yyyy";
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 14;
            this.objZalvovexDateTimeEditorFecha.Value = new System.DateTime(2010, 6, 24, 0, 0, 0, 0);
            // 
            // objshmTextEditorCodCertificacion
            // 
            this.objshmTextEditorCodCertificacion.AutoSize = false;
            this.objshmTextEditorCodCertificacion.Clave = false;
            this.objshmTextEditorCodCertificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTextEditorCodCertificacion.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objshmTextEditorCodCertificacion.InputMask = "nnnnnnnn";
            this.objshmTextEditorCodCertificacion.Location = new System.Drawing.Point(118, 55);
            this.objshmTextEditorCodCertificacion.MinValue = "1";
            this.objshmTextEditorCodCertificacion.ModificableDiseño = true;
            this.objshmTextEditorCodCertificacion.ModificableHabilitado = true;
            this.objshmTextEditorCodCertificacion.ModificableVisible = true;
            this.objshmTextEditorCodCertificacion.Name = "objshmTextEditorCodCertificacion";
            this.objshmTextEditorCodCertificacion.PromptChar = ' ';
            this.objshmTextEditorCodCertificacion.ZalvovexVisible = true;
            this.objshmTextEditorCodCertificacion.Size = new System.Drawing.Size(65, 21);
            this.objshmTextEditorCodCertificacion.SoloLectura = false;
            this.objshmTextEditorCodCertificacion.TabIndex = 13;
            this.objshmTextEditorCodCertificacion.Leave += new System.EventHandler(this.objshmTextEditorCodCertificacion_Leave);
            // 
            // objZalvovexTextEditorCodigoPresupuesto
            // 
            this.objZalvovexTextEditorCodigoPresupuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Location = new System.Drawing.Point(486, 24);
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Name = "objZalvovexTextEditorCodigoPresupuesto";
            this.objZalvovexTextEditorCodigoPresupuesto.ReadOnly = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPresupuesto.Size = new System.Drawing.Size(48, 21);
            this.objZalvovexTextEditorCodigoPresupuesto.SoloLectura = true;
            this.objZalvovexTextEditorCodigoPresupuesto.TabIndex = 5;
            this.objZalvovexTextEditorCodigoPresupuesto.TabStop = false;
            // 
            // objZalvovexTextEditorDescPresupuesto
            // 
            this.objZalvovexTextEditorDescPresupuesto.Clave = false;
            this.objZalvovexTextEditorDescPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPresupuesto.Enabled = false;
            this.objZalvovexTextEditorDescPresupuesto.Location = new System.Drawing.Point(537, 24);
            this.objZalvovexTextEditorDescPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorDescPresupuesto.Name = "objZalvovexTextEditorDescPresupuesto";
            this.objZalvovexTextEditorDescPresupuesto.ReadOnly = true;
            this.objZalvovexTextEditorDescPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPresupuesto.Size = new System.Drawing.Size(169, 21);
            this.objZalvovexTextEditorDescPresupuesto.SoloLectura = true;
            this.objZalvovexTextEditorDescPresupuesto.TabIndex = 6;
            this.objZalvovexTextEditorDescPresupuesto.TabStop = false;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(419, 26);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(71, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Presupuesto";
            // 
            // objZalvovexButtonImprimir1
            // 
            this.objZalvovexButtonImprimir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImprimir1.Clave = false;
            this.objZalvovexButtonImprimir1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonImprimir1.Location = new System.Drawing.Point(613, 192);
            this.objZalvovexButtonImprimir1.ModificableDiseño = true;
            this.objZalvovexButtonImprimir1.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir1.ModificableVisible = true;
            this.objZalvovexButtonImprimir1.Name = "objZalvovexButtonImprimir1";
            this.objZalvovexButtonImprimir1.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir1.Size = new System.Drawing.Size(93, 23);
            this.objZalvovexButtonImprimir1.SoloLectura = false;
            this.objZalvovexButtonImprimir1.TabIndex = 12;
            this.objZalvovexButtonImprimir1.Text = "Imprimir";
            this.objZalvovexButtonImprimir1.Click += new System.EventHandler(this.objZalvovexButtonImprimir1_Click);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(10, 57);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(118, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 7;
            this.zalvovexLabel2.Text = "Numero de Medicion";
            // 
            // objZalvovexButtonSearchMedicion
            // 
            this.objZalvovexButtonSearchMedicion.Clave = false;
            this.objZalvovexButtonSearchMedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchMedicion.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchMedicion.Location = new System.Drawing.Point(185, 53);
            this.objZalvovexButtonSearchMedicion.ModificableDiseño = true;
            this.objZalvovexButtonSearchMedicion.ModificableHabilitado = true;
            this.objZalvovexButtonSearchMedicion.ModificableVisible = true;
            this.objZalvovexButtonSearchMedicion.Name = "objZalvovexButtonSearchMedicion";
            this.objZalvovexButtonSearchMedicion.ZalvovexVisible = true;
            this.objZalvovexButtonSearchMedicion.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchMedicion.SoloLectura = false;
            this.objZalvovexButtonSearchMedicion.TabIndex = 9;
            this.objZalvovexButtonSearchMedicion.Click += new System.EventHandler(this.objZalvovexButtonSearchMedicion_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorCodPlantillaFac);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorCodPlantillaMed);
            this.zalvovexGroupBox1.Controls.Add(this.objUltraOptionSetCertificacion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDescPlantillaFac);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonSearchPlantillaFac);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDescPlantillaMed);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonSearchPlantillaMed);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexLabelPlantilla);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 86);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(698, 97);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 11;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Plantilla";
            // 
            // objZalvovexTextEditorCodPlantillaFac
            // 
            this.objZalvovexTextEditorCodPlantillaFac.AutoSize = false;
            this.objZalvovexTextEditorCodPlantillaFac.Clave = false;
            this.objZalvovexTextEditorCodPlantillaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPlantillaFac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorCodPlantillaFac.InputMask = "nnnnnn";
            this.objZalvovexTextEditorCodPlantillaFac.Location = new System.Drawing.Point(411, 54);
            this.objZalvovexTextEditorCodPlantillaFac.MinValue = "1";
            this.objZalvovexTextEditorCodPlantillaFac.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPlantillaFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPlantillaFac.ModificableVisible = true;
            this.objZalvovexTextEditorCodPlantillaFac.Name = "objZalvovexTextEditorCodPlantillaFac";
            this.objZalvovexTextEditorCodPlantillaFac.PromptChar = ' ';
            this.objZalvovexTextEditorCodPlantillaFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPlantillaFac.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodPlantillaFac.SoloLectura = false;
            this.objZalvovexTextEditorCodPlantillaFac.TabIndex = 15;
            this.objZalvovexTextEditorCodPlantillaFac.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPlantillaFac_Leave);
            // 
            // objZalvovexTextEditorCodPlantillaMed
            // 
            this.objZalvovexTextEditorCodPlantillaMed.AutoSize = false;
            this.objZalvovexTextEditorCodPlantillaMed.Clave = false;
            this.objZalvovexTextEditorCodPlantillaMed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPlantillaMed.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorCodPlantillaMed.InputMask = "nnnnnn";
            this.objZalvovexTextEditorCodPlantillaMed.Location = new System.Drawing.Point(54, 54);
            this.objZalvovexTextEditorCodPlantillaMed.MinValue = "1";
            this.objZalvovexTextEditorCodPlantillaMed.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPlantillaMed.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPlantillaMed.ModificableVisible = true;
            this.objZalvovexTextEditorCodPlantillaMed.Name = "objZalvovexTextEditorCodPlantillaMed";
            this.objZalvovexTextEditorCodPlantillaMed.PromptChar = ' ';
            this.objZalvovexTextEditorCodPlantillaMed.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPlantillaMed.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodPlantillaMed.SoloLectura = false;
            this.objZalvovexTextEditorCodPlantillaMed.TabIndex = 14;
            this.objZalvovexTextEditorCodPlantillaMed.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPlantillaMed_Leave);
            // 
            // objUltraOptionSetCertificacion
            // 
            this.objUltraOptionSetCertificacion.BackColor = System.Drawing.Color.Transparent;
            this.objUltraOptionSetCertificacion.BackColorInternal = System.Drawing.Color.Transparent;
            this.objUltraOptionSetCertificacion.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objUltraOptionSetCertificacion.CheckedIndex = 0;
            valueListItem1.DataValue = "medicionValueListItem";
            valueListItem1.DisplayText = "Medición de Certificación";
            valueListItem2.DataValue = "facturaValueListItem";
            valueListItem2.DisplayText = "Factura de Certificación";
            this.objUltraOptionSetCertificacion.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objUltraOptionSetCertificacion.ItemSpacingHorizontal = 205;
            this.objUltraOptionSetCertificacion.ItemSpacingVertical = 10;
            this.objUltraOptionSetCertificacion.Location = new System.Drawing.Point(8, 21);
            this.objUltraOptionSetCertificacion.Name = "objUltraOptionSetCertificacion";
            this.objUltraOptionSetCertificacion.Size = new System.Drawing.Size(537, 25);
            this.objUltraOptionSetCertificacion.TabIndex = 0;
            this.objUltraOptionSetCertificacion.Text = "Medición de Certificación";
            this.objUltraOptionSetCertificacion.ValueChanged += new System.EventHandler(this.objUltraOptionSetCertificacion_ValueChanged);
            // 
            // objZalvovexTextEditorDescPlantillaFac
            // 
            this.objZalvovexTextEditorDescPlantillaFac.Clave = false;
            this.objZalvovexTextEditorDescPlantillaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPlantillaFac.Enabled = false;
            this.objZalvovexTextEditorDescPlantillaFac.Location = new System.Drawing.Point(494, 54);
            this.objZalvovexTextEditorDescPlantillaFac.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPlantillaFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPlantillaFac.ModificableVisible = false;
            this.objZalvovexTextEditorDescPlantillaFac.Name = "objZalvovexTextEditorDescPlantillaFac";
            this.objZalvovexTextEditorDescPlantillaFac.ReadOnly = true;
            this.objZalvovexTextEditorDescPlantillaFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPlantillaFac.Size = new System.Drawing.Size(187, 21);
            this.objZalvovexTextEditorDescPlantillaFac.SoloLectura = true;
            this.objZalvovexTextEditorDescPlantillaFac.TabIndex = 8;
            this.objZalvovexTextEditorDescPlantillaFac.TabStop = false;
            // 
            // objZalvovexButtonSearchPlantillaFac
            // 
            this.objZalvovexButtonSearchPlantillaFac.Clave = false;
            this.objZalvovexButtonSearchPlantillaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchPlantillaFac.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchPlantillaFac.Location = new System.Drawing.Point(464, 52);
            this.objZalvovexButtonSearchPlantillaFac.ModificableDiseño = true;
            this.objZalvovexButtonSearchPlantillaFac.ModificableHabilitado = true;
            this.objZalvovexButtonSearchPlantillaFac.ModificableVisible = true;
            this.objZalvovexButtonSearchPlantillaFac.Name = "objZalvovexButtonSearchPlantillaFac";
            this.objZalvovexButtonSearchPlantillaFac.ZalvovexVisible = true;
            this.objZalvovexButtonSearchPlantillaFac.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchPlantillaFac.SoloLectura = false;
            this.objZalvovexButtonSearchPlantillaFac.TabIndex = 7;
            this.objZalvovexButtonSearchPlantillaFac.TabStop = false;
            this.objZalvovexButtonSearchPlantillaFac.Click += new System.EventHandler(this.objZalvovexButtonSearchPlantillaFac_Click);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(365, 55);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 5;
            this.zalvovexLabel1.Text = "Plantilla";
            // 
            // objZalvovexTextEditorDescPlantillaMed
            // 
            this.objZalvovexTextEditorDescPlantillaMed.Clave = false;
            this.objZalvovexTextEditorDescPlantillaMed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPlantillaMed.Enabled = false;
            this.objZalvovexTextEditorDescPlantillaMed.Location = new System.Drawing.Point(136, 54);
            this.objZalvovexTextEditorDescPlantillaMed.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPlantillaMed.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPlantillaMed.ModificableVisible = false;
            this.objZalvovexTextEditorDescPlantillaMed.Name = "objZalvovexTextEditorDescPlantillaMed";
            this.objZalvovexTextEditorDescPlantillaMed.ReadOnly = true;
            this.objZalvovexTextEditorDescPlantillaMed.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPlantillaMed.Size = new System.Drawing.Size(187, 21);
            this.objZalvovexTextEditorDescPlantillaMed.SoloLectura = true;
            this.objZalvovexTextEditorDescPlantillaMed.TabIndex = 4;
            this.objZalvovexTextEditorDescPlantillaMed.TabStop = false;
            // 
            // objZalvovexButtonSearchPlantillaMed
            // 
            this.objZalvovexButtonSearchPlantillaMed.Clave = false;
            this.objZalvovexButtonSearchPlantillaMed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchPlantillaMed.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchPlantillaMed.Location = new System.Drawing.Point(106, 52);
            this.objZalvovexButtonSearchPlantillaMed.ModificableDiseño = true;
            this.objZalvovexButtonSearchPlantillaMed.ModificableHabilitado = true;
            this.objZalvovexButtonSearchPlantillaMed.ModificableVisible = true;
            this.objZalvovexButtonSearchPlantillaMed.Name = "objZalvovexButtonSearchPlantillaMed";
            this.objZalvovexButtonSearchPlantillaMed.ZalvovexVisible = true;
            this.objZalvovexButtonSearchPlantillaMed.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchPlantillaMed.SoloLectura = false;
            this.objZalvovexButtonSearchPlantillaMed.TabIndex = 3;
            this.objZalvovexButtonSearchPlantillaMed.TabStop = false;
            this.objZalvovexButtonSearchPlantillaMed.Click += new System.EventHandler(this.objZalvovexButtonSearchPlantillaMed_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 55);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 1;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(118, 24);
            this.objZalvovexTextEditorCodigoObra.MaxLength = 5;
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.AfterExitEditMode += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_AfterExitEditMode);
            // 
            // objZalvovexTextEditorDescObra
            // 
            this.objZalvovexTextEditorDescObra.Clave = false;
            this.objZalvovexTextEditorDescObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescObra.Enabled = false;
            this.objZalvovexTextEditorDescObra.Location = new System.Drawing.Point(215, 24);
            this.objZalvovexTextEditorDescObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescObra.Name = "objZalvovexTextEditorDescObra";
            this.objZalvovexTextEditorDescObra.ReadOnly = true;
            this.objZalvovexTextEditorDescObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescObra.Size = new System.Drawing.Size(198, 21);
            this.objZalvovexTextEditorDescObra.SoloLectura = true;
            this.objZalvovexTextEditorDescObra.TabIndex = 3;
            this.objZalvovexTextEditorDescObra.TabStop = false;
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(10, 26);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(86, 16);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 0;
            this.zalvovexLabel5.Text = "Codigo de Obra";
            // 
            // objZalvovexButtonSearchObra
            // 
            this.objZalvovexButtonSearchObra.Clave = false;
            this.objZalvovexButtonSearchObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchObra.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchObra.Location = new System.Drawing.Point(185, 22);
            this.objZalvovexButtonSearchObra.ModificableDiseño = true;
            this.objZalvovexButtonSearchObra.ModificableHabilitado = true;
            this.objZalvovexButtonSearchObra.ModificableVisible = true;
            this.objZalvovexButtonSearchObra.Name = "objZalvovexButtonSearchObra";
            this.objZalvovexButtonSearchObra.ZalvovexVisible = true;
            this.objZalvovexButtonSearchObra.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchObra.SoloLectura = false;
            this.objZalvovexButtonSearchObra.TabIndex = 2;
            this.objZalvovexButtonSearchObra.Click += new System.EventHandler(this.objZalvovexButtonSearchObra_Click);
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(454, 194);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(95, 18);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 16;
            this.zalvovexLabel12.Text = "Formato de salida";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.zalvovexGroupBox2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(732, 244);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexComboEditorArchivoF);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel15);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox5);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox4);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonImprimir2);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexGroupBox3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorEmpresaFac);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexTextEditorDescEmpresaFac);
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel9);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonSearchEmpresaFac);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(9, 3);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(715, 229);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 0;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexComboEditorArchivoF
            // 
            this.objZalvovexComboEditorArchivoF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorArchivoF.Clave = false;
            this.objZalvovexComboEditorArchivoF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorArchivoF.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorArchivoF.Location = new System.Drawing.Point(547, 196);
            this.objZalvovexComboEditorArchivoF.ModificableDiseño = true;
            this.objZalvovexComboEditorArchivoF.ModificableHabilitado = true;
            this.objZalvovexComboEditorArchivoF.ModificableVisible = true;
            this.objZalvovexComboEditorArchivoF.Name = "objZalvovexComboEditorArchivoF";
            this.objZalvovexComboEditorArchivoF.ZalvovexVisible = true;
            this.objZalvovexComboEditorArchivoF.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexComboEditorArchivoF.SoloLectura = false;
            this.objZalvovexComboEditorArchivoF.TabIndex = 17;
            // 
            // zalvovexLabel15
            // 
            this.zalvovexLabel15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel15.Clave = false;
            this.zalvovexLabel15.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel15.Location = new System.Drawing.Point(455, 197);
            this.zalvovexLabel15.ModificableDiseño = true;
            this.zalvovexLabel15.ModificableHabilitado = true;
            this.zalvovexLabel15.ModificableVisible = true;
            this.zalvovexLabel15.Name = "zalvovexLabel15";
            this.zalvovexLabel15.ZalvovexVisible = true;
            this.zalvovexLabel15.Size = new System.Drawing.Size(95, 18);
            this.zalvovexLabel15.SoloLectura = false;
            this.zalvovexLabel15.TabIndex = 18;
            this.zalvovexLabel15.Text = "Formato de salida";
            // 
            // zalvovexGroupBox5
            // 
            this.zalvovexGroupBox5.Clave = false;
            this.zalvovexGroupBox5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexTextEditorNumHastaFac);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexTextEditorNumDesdeFac);
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexLabel7);
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexLabel6);
            this.zalvovexGroupBox5.Controls.Add(this.objZalvovexTextEditorSerieFac);
            this.zalvovexGroupBox5.Controls.Add(this.zalvovexLabel4);
            this.zalvovexGroupBox5.Location = new System.Drawing.Point(137, 63);
            this.zalvovexGroupBox5.ModificableDiseño = true;
            this.zalvovexGroupBox5.ModificableHabilitado = true;
            this.zalvovexGroupBox5.ModificableVisible = true;
            this.zalvovexGroupBox5.Name = "zalvovexGroupBox5";
            this.zalvovexGroupBox5.ZalvovexVisible = true;
            this.zalvovexGroupBox5.Size = new System.Drawing.Size(206, 123);
            this.zalvovexGroupBox5.SoloLectura = false;
            this.zalvovexGroupBox5.TabIndex = 5;
            this.zalvovexGroupBox5.TabStop = false;
            this.zalvovexGroupBox5.Text = "Filtros";
            // 
            // objZalvovexTextEditorNumHastaFac
            // 
            this.objZalvovexTextEditorNumHastaFac.AutoSize = false;
            this.objZalvovexTextEditorNumHastaFac.Clave = false;
            this.objZalvovexTextEditorNumHastaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumHastaFac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorNumHastaFac.InputMask = "nnnnnnnnnn";
            this.objZalvovexTextEditorNumHastaFac.Location = new System.Drawing.Point(105, 74);
            this.objZalvovexTextEditorNumHastaFac.MinValue = "1";
            this.objZalvovexTextEditorNumHastaFac.ModificableDiseño = true;
            this.objZalvovexTextEditorNumHastaFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumHastaFac.ModificableVisible = true;
            this.objZalvovexTextEditorNumHastaFac.Name = "objZalvovexTextEditorNumHastaFac";
            this.objZalvovexTextEditorNumHastaFac.PromptChar = ' ';
            this.objZalvovexTextEditorNumHastaFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumHastaFac.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorNumHastaFac.SoloLectura = false;
            this.objZalvovexTextEditorNumHastaFac.TabIndex = 17;
            this.objZalvovexTextEditorNumHastaFac.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumHastaFac_ValueChanged);
            // 
            // objZalvovexTextEditorNumDesdeFac
            // 
            this.objZalvovexTextEditorNumDesdeFac.AutoSize = false;
            this.objZalvovexTextEditorNumDesdeFac.Clave = false;
            this.objZalvovexTextEditorNumDesdeFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDesdeFac.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorNumDesdeFac.InputMask = "nnnnnnnnnn";
            this.objZalvovexTextEditorNumDesdeFac.Location = new System.Drawing.Point(105, 48);
            this.objZalvovexTextEditorNumDesdeFac.MinValue = "1";
            this.objZalvovexTextEditorNumDesdeFac.ModificableDiseño = true;
            this.objZalvovexTextEditorNumDesdeFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumDesdeFac.ModificableVisible = true;
            this.objZalvovexTextEditorNumDesdeFac.Name = "objZalvovexTextEditorNumDesdeFac";
            this.objZalvovexTextEditorNumDesdeFac.PromptChar = ' ';
            this.objZalvovexTextEditorNumDesdeFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumDesdeFac.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorNumDesdeFac.SoloLectura = false;
            this.objZalvovexTextEditorNumDesdeFac.TabIndex = 16;
            this.objZalvovexTextEditorNumDesdeFac.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumDesdeFac_ValueChanged);
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(18, 75);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(88, 18);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 4;
            this.zalvovexLabel7.Text = "Número hasta";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(18, 49);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(88, 18);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 2;
            this.zalvovexLabel6.Text = "Número desde";
            // 
            // objZalvovexTextEditorSerieFac
            // 
            this.objZalvovexTextEditorSerieFac.Clave = false;
            this.objZalvovexTextEditorSerieFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorSerieFac.Location = new System.Drawing.Point(105, 22);
            this.objZalvovexTextEditorSerieFac.MaxLength = 5;
            this.objZalvovexTextEditorSerieFac.ModificableDiseño = true;
            this.objZalvovexTextEditorSerieFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorSerieFac.ModificableVisible = true;
            this.objZalvovexTextEditorSerieFac.Name = "objZalvovexTextEditorSerieFac";
            this.objZalvovexTextEditorSerieFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorSerieFac.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorSerieFac.SoloLectura = false;
            this.objZalvovexTextEditorSerieFac.TabIndex = 1;
            this.objZalvovexTextEditorSerieFac.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorSerieFac_ValueChanged);
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(18, 23);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 0;
            this.zalvovexLabel4.Text = "Serie";
            // 
            // zalvovexGroupBox4
            // 
            this.zalvovexGroupBox4.Clave = false;
            this.zalvovexGroupBox4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox4.Controls.Add(this.objZalvovexOptionSetTipoFactura);
            this.zalvovexGroupBox4.Location = new System.Drawing.Point(10, 63);
            this.zalvovexGroupBox4.ModificableDiseño = true;
            this.zalvovexGroupBox4.ModificableHabilitado = true;
            this.zalvovexGroupBox4.ModificableVisible = true;
            this.zalvovexGroupBox4.Name = "zalvovexGroupBox4";
            this.zalvovexGroupBox4.ZalvovexVisible = true;
            this.zalvovexGroupBox4.Size = new System.Drawing.Size(124, 123);
            this.zalvovexGroupBox4.SoloLectura = false;
            this.zalvovexGroupBox4.TabIndex = 4;
            this.zalvovexGroupBox4.TabStop = false;
            this.zalvovexGroupBox4.Text = "Tipo de Facturas";
            // 
            // objZalvovexOptionSetTipoFactura
            // 
            this.objZalvovexOptionSetTipoFactura.BackColor = System.Drawing.Color.Transparent;
            this.objZalvovexOptionSetTipoFactura.BackColorInternal = System.Drawing.Color.Transparent;
            this.objZalvovexOptionSetTipoFactura.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetTipoFactura.CheckedIndex = 0;
            valueListItem3.DataValue = "manualesValueListItem";
            valueListItem3.DisplayText = "Manuales";
            valueListItem4.DataValue = "centrosValueListItem";
            valueListItem4.DisplayText = "Centros de Costos";
            valueListItem5.DataValue = "letrasValueListItem";
            valueListItem5.DisplayText = "Letras";
            valueListItem6.DataValue = "alquileresValueListItem";
            valueListItem6.DisplayText = "Alquileres";
            this.objZalvovexOptionSetTipoFactura.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.objZalvovexOptionSetTipoFactura.ItemSpacingVertical = 10;
            this.objZalvovexOptionSetTipoFactura.Location = new System.Drawing.Point(8, 19);
            this.objZalvovexOptionSetTipoFactura.Name = "objZalvovexOptionSetTipoFactura";
            this.objZalvovexOptionSetTipoFactura.Size = new System.Drawing.Size(113, 101);
            this.objZalvovexOptionSetTipoFactura.TabIndex = 0;
            this.objZalvovexOptionSetTipoFactura.Text = "Manuales";
            this.objZalvovexOptionSetTipoFactura.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetTipoFactura_ValueChanged);
            // 
            // objZalvovexButtonImprimir2
            // 
            this.objZalvovexButtonImprimir2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImprimir2.Clave = false;
            this.objZalvovexButtonImprimir2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonImprimir2.Location = new System.Drawing.Point(614, 195);
            this.objZalvovexButtonImprimir2.ModificableDiseño = true;
            this.objZalvovexButtonImprimir2.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir2.ModificableVisible = true;
            this.objZalvovexButtonImprimir2.Name = "objZalvovexButtonImprimir2";
            this.objZalvovexButtonImprimir2.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir2.Size = new System.Drawing.Size(93, 23);
            this.objZalvovexButtonImprimir2.SoloLectura = false;
            this.objZalvovexButtonImprimir2.TabIndex = 7;
            this.objZalvovexButtonImprimir2.Text = "Imprimir";
            this.objZalvovexButtonImprimir2.Click += new System.EventHandler(this.objZalvovexButtonImprimir2_Click);
            // 
            // zalvovexGroupBox3
            // 
            this.zalvovexGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox3.Clave = false;
            this.zalvovexGroupBox3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexCheckEditorMultiplesFacturas);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorCodPlantillaVen);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexTextEditorDescPlantillaVen);
            this.zalvovexGroupBox3.Controls.Add(this.objZalvovexButtonSearchPlantillaVen);
            this.zalvovexGroupBox3.Controls.Add(this.zalvovexLabel8);
            this.zalvovexGroupBox3.Location = new System.Drawing.Point(345, 63);
            this.zalvovexGroupBox3.ModificableDiseño = true;
            this.zalvovexGroupBox3.ModificableHabilitado = true;
            this.zalvovexGroupBox3.ModificableVisible = true;
            this.zalvovexGroupBox3.Name = "zalvovexGroupBox3";
            this.zalvovexGroupBox3.ZalvovexVisible = true;
            this.zalvovexGroupBox3.Size = new System.Drawing.Size(362, 123);
            this.zalvovexGroupBox3.SoloLectura = false;
            this.zalvovexGroupBox3.TabIndex = 6;
            this.zalvovexGroupBox3.TabStop = false;
            this.zalvovexGroupBox3.Text = "Plantilla";
            // 
            // objZalvovexCheckEditorMultiplesFacturas
            // 
            this.objZalvovexCheckEditorMultiplesFacturas.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorMultiplesFacturas.Checked = true;
            this.objZalvovexCheckEditorMultiplesFacturas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objZalvovexCheckEditorMultiplesFacturas.Clave = false;
            this.objZalvovexCheckEditorMultiplesFacturas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMultiplesFacturas.Location = new System.Drawing.Point(15, 55);
            this.objZalvovexCheckEditorMultiplesFacturas.ModificableDiseño = true;
            this.objZalvovexCheckEditorMultiplesFacturas.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMultiplesFacturas.ModificableVisible = true;
            this.objZalvovexCheckEditorMultiplesFacturas.Name = "objZalvovexCheckEditorMultiplesFacturas";
            this.objZalvovexCheckEditorMultiplesFacturas.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMultiplesFacturas.Size = new System.Drawing.Size(176, 20);
            this.objZalvovexCheckEditorMultiplesFacturas.SoloLectura = false;
            this.objZalvovexCheckEditorMultiplesFacturas.TabIndex = 17;
            this.objZalvovexCheckEditorMultiplesFacturas.Text = "Imprimir multiples documentos";
            // 
            // objZalvovexTextEditorCodPlantillaVen
            // 
            this.objZalvovexTextEditorCodPlantillaVen.AutoSize = false;
            this.objZalvovexTextEditorCodPlantillaVen.Clave = false;
            this.objZalvovexTextEditorCodPlantillaVen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPlantillaVen.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorCodPlantillaVen.InputMask = "nnnnnn";
            this.objZalvovexTextEditorCodPlantillaVen.Location = new System.Drawing.Point(60, 21);
            this.objZalvovexTextEditorCodPlantillaVen.MinValue = "1";
            this.objZalvovexTextEditorCodPlantillaVen.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPlantillaVen.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPlantillaVen.ModificableVisible = true;
            this.objZalvovexTextEditorCodPlantillaVen.Name = "objZalvovexTextEditorCodPlantillaVen";
            this.objZalvovexTextEditorCodPlantillaVen.PromptChar = ' ';
            this.objZalvovexTextEditorCodPlantillaVen.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPlantillaVen.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodPlantillaVen.SoloLectura = false;
            this.objZalvovexTextEditorCodPlantillaVen.TabIndex = 15;
            this.objZalvovexTextEditorCodPlantillaVen.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPlantillaVen_Leave);
            // 
            // objZalvovexTextEditorDescPlantillaVen
            // 
            this.objZalvovexTextEditorDescPlantillaVen.Clave = false;
            this.objZalvovexTextEditorDescPlantillaVen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPlantillaVen.Enabled = false;
            this.objZalvovexTextEditorDescPlantillaVen.Location = new System.Drawing.Point(142, 21);
            this.objZalvovexTextEditorDescPlantillaVen.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPlantillaVen.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPlantillaVen.ModificableVisible = false;
            this.objZalvovexTextEditorDescPlantillaVen.Name = "objZalvovexTextEditorDescPlantillaVen";
            this.objZalvovexTextEditorDescPlantillaVen.ReadOnly = true;
            this.objZalvovexTextEditorDescPlantillaVen.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPlantillaVen.Size = new System.Drawing.Size(203, 21);
            this.objZalvovexTextEditorDescPlantillaVen.SoloLectura = true;
            this.objZalvovexTextEditorDescPlantillaVen.TabIndex = 3;
            this.objZalvovexTextEditorDescPlantillaVen.TabStop = false;
            // 
            // objZalvovexButtonSearchPlantillaVen
            // 
            this.objZalvovexButtonSearchPlantillaVen.Clave = false;
            this.objZalvovexButtonSearchPlantillaVen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchPlantillaVen.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchPlantillaVen.Location = new System.Drawing.Point(113, 19);
            this.objZalvovexButtonSearchPlantillaVen.ModificableDiseño = true;
            this.objZalvovexButtonSearchPlantillaVen.ModificableHabilitado = true;
            this.objZalvovexButtonSearchPlantillaVen.ModificableVisible = true;
            this.objZalvovexButtonSearchPlantillaVen.Name = "objZalvovexButtonSearchPlantillaVen";
            this.objZalvovexButtonSearchPlantillaVen.ZalvovexVisible = true;
            this.objZalvovexButtonSearchPlantillaVen.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchPlantillaVen.SoloLectura = false;
            this.objZalvovexButtonSearchPlantillaVen.TabIndex = 2;
            this.objZalvovexButtonSearchPlantillaVen.TabStop = false;
            this.objZalvovexButtonSearchPlantillaVen.Click += new System.EventHandler(this.objZalvovexButtonSearchPlantillaVen_Click);
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(15, 22);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 0;
            this.zalvovexLabel8.Text = "Plantilla";
            // 
            // objZalvovexTextEditorEmpresaFac
            // 
            this.objZalvovexTextEditorEmpresaFac.Clave = false;
            this.objZalvovexTextEditorEmpresaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresaFac.Location = new System.Drawing.Point(78, 25);
            this.objZalvovexTextEditorEmpresaFac.MaxLength = 5;
            this.objZalvovexTextEditorEmpresaFac.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresaFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresaFac.ModificableVisible = true;
            this.objZalvovexTextEditorEmpresaFac.Name = "objZalvovexTextEditorEmpresaFac";
            this.objZalvovexTextEditorEmpresaFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresaFac.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorEmpresaFac.SoloLectura = false;
            this.objZalvovexTextEditorEmpresaFac.TabIndex = 1;
            this.objZalvovexTextEditorEmpresaFac.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresaFac_Leave);
            // 
            // objZalvovexTextEditorDescEmpresaFac
            // 
            this.objZalvovexTextEditorDescEmpresaFac.Clave = false;
            this.objZalvovexTextEditorDescEmpresaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescEmpresaFac.Enabled = false;
            this.objZalvovexTextEditorDescEmpresaFac.Location = new System.Drawing.Point(189, 25);
            this.objZalvovexTextEditorDescEmpresaFac.ModificableDiseño = true;
            this.objZalvovexTextEditorDescEmpresaFac.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescEmpresaFac.ModificableVisible = false;
            this.objZalvovexTextEditorDescEmpresaFac.Name = "objZalvovexTextEditorDescEmpresaFac";
            this.objZalvovexTextEditorDescEmpresaFac.ReadOnly = true;
            this.objZalvovexTextEditorDescEmpresaFac.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescEmpresaFac.Size = new System.Drawing.Size(247, 21);
            this.objZalvovexTextEditorDescEmpresaFac.SoloLectura = true;
            this.objZalvovexTextEditorDescEmpresaFac.TabIndex = 3;
            this.objZalvovexTextEditorDescEmpresaFac.TabStop = false;
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(21, 27);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(86, 16);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 0;
            this.zalvovexLabel9.Text = "Empresa";
            // 
            // objZalvovexButtonSearchEmpresaFac
            // 
            this.objZalvovexButtonSearchEmpresaFac.Clave = false;
            this.objZalvovexButtonSearchEmpresaFac.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchEmpresaFac.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchEmpresaFac.Location = new System.Drawing.Point(158, 23);
            this.objZalvovexButtonSearchEmpresaFac.ModificableDiseño = true;
            this.objZalvovexButtonSearchEmpresaFac.ModificableHabilitado = true;
            this.objZalvovexButtonSearchEmpresaFac.ModificableVisible = true;
            this.objZalvovexButtonSearchEmpresaFac.Name = "objZalvovexButtonSearchEmpresaFac";
            this.objZalvovexButtonSearchEmpresaFac.ZalvovexVisible = true;
            this.objZalvovexButtonSearchEmpresaFac.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchEmpresaFac.SoloLectura = false;
            this.objZalvovexButtonSearchEmpresaFac.TabIndex = 2;
            this.objZalvovexButtonSearchEmpresaFac.Click += new System.EventHandler(this.objZalvovexButtonSearchEmpresaFac_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.zalvovexGroupBox6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(732, 244);
            // 
            // zalvovexGroupBox6
            // 
            this.zalvovexGroupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox6.Clave = false;
            this.zalvovexGroupBox6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexComboEditorArchivoP);
            this.zalvovexGroupBox6.Controls.Add(this.zalvovexLabel16);
            this.zalvovexGroupBox6.Controls.Add(this.zalvovexGroupBox7);
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexButtonImprimir3);
            this.zalvovexGroupBox6.Controls.Add(this.zalvovexGroupBox9);
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexTextEditorEmpresaPed);
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexTextEditorDescEmpresaPed);
            this.zalvovexGroupBox6.Controls.Add(this.zalvovexLabel14);
            this.zalvovexGroupBox6.Controls.Add(this.objZalvovexButtonSearchEmpresaPed);
            this.zalvovexGroupBox6.Location = new System.Drawing.Point(9, 3);
            this.zalvovexGroupBox6.ModificableDiseño = true;
            this.zalvovexGroupBox6.ModificableHabilitado = true;
            this.zalvovexGroupBox6.ModificableVisible = true;
            this.zalvovexGroupBox6.Name = "zalvovexGroupBox6";
            this.zalvovexGroupBox6.ZalvovexVisible = true;
            this.zalvovexGroupBox6.Size = new System.Drawing.Size(715, 229);
            this.zalvovexGroupBox6.SoloLectura = false;
            this.zalvovexGroupBox6.TabIndex = 0;
            this.zalvovexGroupBox6.TabStop = false;
            // 
            // objZalvovexComboEditorArchivoP
            // 
            this.objZalvovexComboEditorArchivoP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexComboEditorArchivoP.Clave = false;
            this.objZalvovexComboEditorArchivoP.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorArchivoP.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorArchivoP.Location = new System.Drawing.Point(481, 160);
            this.objZalvovexComboEditorArchivoP.ModificableDiseño = true;
            this.objZalvovexComboEditorArchivoP.ModificableHabilitado = true;
            this.objZalvovexComboEditorArchivoP.ModificableVisible = true;
            this.objZalvovexComboEditorArchivoP.Name = "objZalvovexComboEditorArchivoP";
            this.objZalvovexComboEditorArchivoP.ZalvovexVisible = true;
            this.objZalvovexComboEditorArchivoP.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexComboEditorArchivoP.SoloLectura = false;
            this.objZalvovexComboEditorArchivoP.TabIndex = 17;
            // 
            // zalvovexLabel16
            // 
            this.zalvovexLabel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabel16.Clave = false;
            this.zalvovexLabel16.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel16.Location = new System.Drawing.Point(389, 161);
            this.zalvovexLabel16.ModificableDiseño = true;
            this.zalvovexLabel16.ModificableHabilitado = true;
            this.zalvovexLabel16.ModificableVisible = true;
            this.zalvovexLabel16.Name = "zalvovexLabel16";
            this.zalvovexLabel16.ZalvovexVisible = true;
            this.zalvovexLabel16.Size = new System.Drawing.Size(95, 18);
            this.zalvovexLabel16.SoloLectura = false;
            this.zalvovexLabel16.TabIndex = 18;
            this.zalvovexLabel16.Text = "Formato de salida";
            // 
            // zalvovexGroupBox7
            // 
            this.zalvovexGroupBox7.Clave = false;
            this.zalvovexGroupBox7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox7.Controls.Add(this.objZalvovexTextEditorNumHastaPed);
            this.zalvovexGroupBox7.Controls.Add(this.zalvovexLabel10);
            this.zalvovexGroupBox7.Controls.Add(this.objZalvovexTextEditorNumDesdePed);
            this.zalvovexGroupBox7.Controls.Add(this.zalvovexLabel11);
            this.zalvovexGroupBox7.Location = new System.Drawing.Point(12, 63);
            this.zalvovexGroupBox7.ModificableDiseño = true;
            this.zalvovexGroupBox7.ModificableHabilitado = true;
            this.zalvovexGroupBox7.ModificableVisible = true;
            this.zalvovexGroupBox7.Name = "zalvovexGroupBox7";
            this.zalvovexGroupBox7.ZalvovexVisible = true;
            this.zalvovexGroupBox7.Size = new System.Drawing.Size(206, 86);
            this.zalvovexGroupBox7.SoloLectura = false;
            this.zalvovexGroupBox7.TabIndex = 1;
            this.zalvovexGroupBox7.TabStop = false;
            this.zalvovexGroupBox7.Text = "Filtros";
            // 
            // objZalvovexTextEditorNumHastaPed
            // 
            this.objZalvovexTextEditorNumHastaPed.AutoSize = false;
            this.objZalvovexTextEditorNumHastaPed.Clave = false;
            this.objZalvovexTextEditorNumHastaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumHastaPed.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorNumHastaPed.InputMask = "nnnnnnnnnn";
            this.objZalvovexTextEditorNumHastaPed.Location = new System.Drawing.Point(107, 46);
            this.objZalvovexTextEditorNumHastaPed.MinValue = "1";
            this.objZalvovexTextEditorNumHastaPed.ModificableDiseño = true;
            this.objZalvovexTextEditorNumHastaPed.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumHastaPed.ModificableVisible = true;
            this.objZalvovexTextEditorNumHastaPed.Name = "objZalvovexTextEditorNumHastaPed";
            this.objZalvovexTextEditorNumHastaPed.PromptChar = ' ';
            this.objZalvovexTextEditorNumHastaPed.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumHastaPed.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorNumHastaPed.SoloLectura = false;
            this.objZalvovexTextEditorNumHastaPed.TabIndex = 19;
            this.objZalvovexTextEditorNumHastaPed.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumHastaPed_ValueChanged);
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(18, 48);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(88, 18);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 2;
            this.zalvovexLabel10.Text = "Número hasta";
            // 
            // objZalvovexTextEditorNumDesdePed
            // 
            this.objZalvovexTextEditorNumDesdePed.AutoSize = false;
            this.objZalvovexTextEditorNumDesdePed.Clave = false;
            this.objZalvovexTextEditorNumDesdePed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDesdePed.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorNumDesdePed.InputMask = "nnnnnnnnnn";
            this.objZalvovexTextEditorNumDesdePed.Location = new System.Drawing.Point(107, 20);
            this.objZalvovexTextEditorNumDesdePed.MinValue = "1";
            this.objZalvovexTextEditorNumDesdePed.ModificableDiseño = true;
            this.objZalvovexTextEditorNumDesdePed.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumDesdePed.ModificableVisible = true;
            this.objZalvovexTextEditorNumDesdePed.Name = "objZalvovexTextEditorNumDesdePed";
            this.objZalvovexTextEditorNumDesdePed.PromptChar = ' ';
            this.objZalvovexTextEditorNumDesdePed.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumDesdePed.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorNumDesdePed.SoloLectura = false;
            this.objZalvovexTextEditorNumDesdePed.TabIndex = 18;
            this.objZalvovexTextEditorNumDesdePed.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumDesdePed_ValueChanged);
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(18, 23);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(88, 18);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 0;
            this.zalvovexLabel11.Text = "Número desde";
            // 
            // objZalvovexButtonImprimir3
            // 
            this.objZalvovexButtonImprimir3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonImprimir3.Clave = false;
            this.objZalvovexButtonImprimir3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexButtonImprimir3.Location = new System.Drawing.Point(548, 159);
            this.objZalvovexButtonImprimir3.ModificableDiseño = true;
            this.objZalvovexButtonImprimir3.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir3.ModificableVisible = true;
            this.objZalvovexButtonImprimir3.Name = "objZalvovexButtonImprimir3";
            this.objZalvovexButtonImprimir3.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir3.Size = new System.Drawing.Size(93, 23);
            this.objZalvovexButtonImprimir3.SoloLectura = false;
            this.objZalvovexButtonImprimir3.TabIndex = 3;
            this.objZalvovexButtonImprimir3.Text = "Imprimir";
            this.objZalvovexButtonImprimir3.Click += new System.EventHandler(this.objZalvovexButtonImprimir3_Click);
            // 
            // zalvovexGroupBox9
            // 
            this.zalvovexGroupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox9.Clave = false;
            this.zalvovexGroupBox9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox9.Controls.Add(this.objZalvovexCheckEditorMultiplesPedido);
            this.zalvovexGroupBox9.Controls.Add(this.objZalvovexTextEditorCodPlantillaPed);
            this.zalvovexGroupBox9.Controls.Add(this.objZalvovexTextEditorDescPlantillaPed);
            this.zalvovexGroupBox9.Controls.Add(this.objZalvovexButtonSearchPlantillaPed);
            this.zalvovexGroupBox9.Controls.Add(this.zalvovexLabel13);
            this.zalvovexGroupBox9.Location = new System.Drawing.Point(229, 63);
            this.zalvovexGroupBox9.ModificableDiseño = true;
            this.zalvovexGroupBox9.ModificableHabilitado = true;
            this.zalvovexGroupBox9.ModificableVisible = true;
            this.zalvovexGroupBox9.Name = "zalvovexGroupBox9";
            this.zalvovexGroupBox9.ZalvovexVisible = true;
            this.zalvovexGroupBox9.Size = new System.Drawing.Size(412, 86);
            this.zalvovexGroupBox9.SoloLectura = false;
            this.zalvovexGroupBox9.TabIndex = 2;
            this.zalvovexGroupBox9.TabStop = false;
            this.zalvovexGroupBox9.Text = "Plantilla";
            // 
            // objZalvovexCheckEditorMultiplesPedido
            // 
            this.objZalvovexCheckEditorMultiplesPedido.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.objZalvovexCheckEditorMultiplesPedido.Checked = true;
            this.objZalvovexCheckEditorMultiplesPedido.CheckState = System.Windows.Forms.CheckState.Checked;
            this.objZalvovexCheckEditorMultiplesPedido.Clave = false;
            this.objZalvovexCheckEditorMultiplesPedido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMultiplesPedido.Location = new System.Drawing.Point(17, 49);
            this.objZalvovexCheckEditorMultiplesPedido.ModificableDiseño = true;
            this.objZalvovexCheckEditorMultiplesPedido.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMultiplesPedido.ModificableVisible = true;
            this.objZalvovexCheckEditorMultiplesPedido.Name = "objZalvovexCheckEditorMultiplesPedido";
            this.objZalvovexCheckEditorMultiplesPedido.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMultiplesPedido.Size = new System.Drawing.Size(176, 20);
            this.objZalvovexCheckEditorMultiplesPedido.SoloLectura = false;
            this.objZalvovexCheckEditorMultiplesPedido.TabIndex = 16;
            this.objZalvovexCheckEditorMultiplesPedido.Text = "Imprimir multiples documentos";
            // 
            // objZalvovexTextEditorCodPlantillaPed
            // 
            this.objZalvovexTextEditorCodPlantillaPed.AutoSize = false;
            this.objZalvovexTextEditorCodPlantillaPed.Clave = false;
            this.objZalvovexTextEditorCodPlantillaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPlantillaPed.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorCodPlantillaPed.InputMask = "nnnnnn";
            this.objZalvovexTextEditorCodPlantillaPed.Location = new System.Drawing.Point(64, 21);
            this.objZalvovexTextEditorCodPlantillaPed.MinValue = "1";
            this.objZalvovexTextEditorCodPlantillaPed.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPlantillaPed.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPlantillaPed.ModificableVisible = true;
            this.objZalvovexTextEditorCodPlantillaPed.Name = "objZalvovexTextEditorCodPlantillaPed";
            this.objZalvovexTextEditorCodPlantillaPed.PromptChar = ' ';
            this.objZalvovexTextEditorCodPlantillaPed.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPlantillaPed.Size = new System.Drawing.Size(50, 21);
            this.objZalvovexTextEditorCodPlantillaPed.SoloLectura = false;
            this.objZalvovexTextEditorCodPlantillaPed.TabIndex = 15;
            this.objZalvovexTextEditorCodPlantillaPed.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPlantillaPed_Leave);
            // 
            // objZalvovexTextEditorDescPlantillaPed
            // 
            this.objZalvovexTextEditorDescPlantillaPed.Clave = false;
            this.objZalvovexTextEditorDescPlantillaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPlantillaPed.Enabled = false;
            this.objZalvovexTextEditorDescPlantillaPed.Location = new System.Drawing.Point(147, 21);
            this.objZalvovexTextEditorDescPlantillaPed.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPlantillaPed.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPlantillaPed.ModificableVisible = false;
            this.objZalvovexTextEditorDescPlantillaPed.Name = "objZalvovexTextEditorDescPlantillaPed";
            this.objZalvovexTextEditorDescPlantillaPed.ReadOnly = true;
            this.objZalvovexTextEditorDescPlantillaPed.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPlantillaPed.Size = new System.Drawing.Size(239, 21);
            this.objZalvovexTextEditorDescPlantillaPed.SoloLectura = true;
            this.objZalvovexTextEditorDescPlantillaPed.TabIndex = 3;
            this.objZalvovexTextEditorDescPlantillaPed.TabStop = false;
            // 
            // objZalvovexButtonSearchPlantillaPed
            // 
            this.objZalvovexButtonSearchPlantillaPed.Clave = false;
            this.objZalvovexButtonSearchPlantillaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchPlantillaPed.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchPlantillaPed.Location = new System.Drawing.Point(117, 19);
            this.objZalvovexButtonSearchPlantillaPed.ModificableDiseño = true;
            this.objZalvovexButtonSearchPlantillaPed.ModificableHabilitado = true;
            this.objZalvovexButtonSearchPlantillaPed.ModificableVisible = true;
            this.objZalvovexButtonSearchPlantillaPed.Name = "objZalvovexButtonSearchPlantillaPed";
            this.objZalvovexButtonSearchPlantillaPed.ZalvovexVisible = true;
            this.objZalvovexButtonSearchPlantillaPed.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchPlantillaPed.SoloLectura = false;
            this.objZalvovexButtonSearchPlantillaPed.TabIndex = 2;
            this.objZalvovexButtonSearchPlantillaPed.TabStop = false;
            this.objZalvovexButtonSearchPlantillaPed.Click += new System.EventHandler(this.objZalvovexButtonSearchPlantillaPed_Click);
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(17, 22);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(50, 18);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 0;
            this.zalvovexLabel13.Text = "Plantilla";
            // 
            // objZalvovexTextEditorEmpresaPed
            // 
            this.objZalvovexTextEditorEmpresaPed.Clave = false;
            this.objZalvovexTextEditorEmpresaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresaPed.Location = new System.Drawing.Point(78, 25);
            this.objZalvovexTextEditorEmpresaPed.MaxLength = 5;
            this.objZalvovexTextEditorEmpresaPed.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresaPed.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresaPed.ModificableVisible = true;
            this.objZalvovexTextEditorEmpresaPed.Name = "objZalvovexTextEditorEmpresaPed";
            this.objZalvovexTextEditorEmpresaPed.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresaPed.Size = new System.Drawing.Size(76, 21);
            this.objZalvovexTextEditorEmpresaPed.SoloLectura = false;
            this.objZalvovexTextEditorEmpresaPed.TabIndex = 1;
            this.objZalvovexTextEditorEmpresaPed.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresaPed_Leave);
            // 
            // objZalvovexTextEditorDescEmpresaPed
            // 
            this.objZalvovexTextEditorDescEmpresaPed.Clave = false;
            this.objZalvovexTextEditorDescEmpresaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescEmpresaPed.Enabled = false;
            this.objZalvovexTextEditorDescEmpresaPed.Location = new System.Drawing.Point(189, 25);
            this.objZalvovexTextEditorDescEmpresaPed.ModificableDiseño = true;
            this.objZalvovexTextEditorDescEmpresaPed.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescEmpresaPed.ModificableVisible = false;
            this.objZalvovexTextEditorDescEmpresaPed.Name = "objZalvovexTextEditorDescEmpresaPed";
            this.objZalvovexTextEditorDescEmpresaPed.ReadOnly = true;
            this.objZalvovexTextEditorDescEmpresaPed.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescEmpresaPed.Size = new System.Drawing.Size(247, 21);
            this.objZalvovexTextEditorDescEmpresaPed.SoloLectura = true;
            this.objZalvovexTextEditorDescEmpresaPed.TabIndex = 3;
            this.objZalvovexTextEditorDescEmpresaPed.TabStop = false;
            // 
            // zalvovexLabel14
            // 
            this.zalvovexLabel14.Clave = false;
            this.zalvovexLabel14.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel14.Location = new System.Drawing.Point(21, 27);
            this.zalvovexLabel14.ModificableDiseño = true;
            this.zalvovexLabel14.ModificableHabilitado = true;
            this.zalvovexLabel14.ModificableVisible = true;
            this.zalvovexLabel14.Name = "zalvovexLabel14";
            this.zalvovexLabel14.ZalvovexVisible = true;
            this.zalvovexLabel14.Size = new System.Drawing.Size(86, 16);
            this.zalvovexLabel14.SoloLectura = false;
            this.zalvovexLabel14.TabIndex = 0;
            this.zalvovexLabel14.Text = "Empresa";
            // 
            // objZalvovexButtonSearchEmpresaPed
            // 
            this.objZalvovexButtonSearchEmpresaPed.Clave = false;
            this.objZalvovexButtonSearchEmpresaPed.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchEmpresaPed.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchEmpresaPed.Location = new System.Drawing.Point(158, 23);
            this.objZalvovexButtonSearchEmpresaPed.ModificableDiseño = true;
            this.objZalvovexButtonSearchEmpresaPed.ModificableHabilitado = true;
            this.objZalvovexButtonSearchEmpresaPed.ModificableVisible = true;
            this.objZalvovexButtonSearchEmpresaPed.Name = "objZalvovexButtonSearchEmpresaPed";
            this.objZalvovexButtonSearchEmpresaPed.ZalvovexVisible = true;
            this.objZalvovexButtonSearchEmpresaPed.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchEmpresaPed.SoloLectura = false;
            this.objZalvovexButtonSearchEmpresaPed.TabIndex = 2;
            this.objZalvovexButtonSearchEmpresaPed.Click += new System.EventHandler(this.objZalvovexButtonSearchEmpresaPed_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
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
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(3, 9);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(736, 270);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 0;
            ultraTab1.Key = "MEDICION";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Mediciones y Facturas de Certificación";
            ultraTab2.Key = "FACTURA";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Facturas de Ventas";
            ultraTab3.Key = "PEDIDOS";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Pedidos de Compra";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(732, 244);
            // 
            // zalvovexTabControl1
            // 
            this.zalvovexTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexTabControl1.Clave = false;
            this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTabControl1.Location = new System.Drawing.Point(0, 0);
            this.zalvovexTabControl1.ModificableDiseño = true;
            this.zalvovexTabControl1.ModificableHabilitado = true;
            this.zalvovexTabControl1.ModificableVisible = true;
            this.zalvovexTabControl1.Name = "zalvovexTabControl1";
            this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.zalvovexTabControl1.ZalvovexVisible = true;
            this.zalvovexTabControl1.Size = new System.Drawing.Size(200, 100);
            this.zalvovexTabControl1.SoloLectura = false;
            this.zalvovexTabControl1.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(196, 77);
            // 
            // ImpresionPlantillasBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 291);
            this.Controls.Add(this.objZalvovexTabControl);
            this.Name = "ImpresionPlantillasBoundForm";
            this.Text = "Impresión de documentos con Plantillas";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.ResumeLayout(false);
            this.objZalvovexGroupBox_presupuestos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPresupuesto)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objUltraOptionSetCertificacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescObra)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivoF)).EndInit();
            this.zalvovexGroupBox5.ResumeLayout(false);
            this.zalvovexGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSerieFac)).EndInit();
            this.zalvovexGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoFactura)).EndInit();
            this.zalvovexGroupBox3.ResumeLayout(false);
            this.zalvovexGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaVen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaFac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmpresaFac)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.zalvovexGroupBox6.ResumeLayout(false);
            this.zalvovexGroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivoP)).EndInit();
            this.zalvovexGroupBox7.ResumeLayout(false);
            this.zalvovexGroupBox9.ResumeLayout(false);
            this.zalvovexGroupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantillaPed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresaPed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescEmpresaPed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_presupuestos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPresupuesto;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchMedicion;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescObra;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchObra;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPlantillaFac;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchPlantillaFac;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPlantillaMed;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchPlantillaMed;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox5;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox4;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir2;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPlantillaVen;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchPlantillaVen;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresaFac;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescEmpresaFac;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchEmpresaFac;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet objZalvovexOptionSetTipoFactura;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSerieFac;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet objUltraOptionSetCertificacion;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox6;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox7;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir3;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox9;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPlantillaPed;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchPlantillaPed;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresaPed;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescEmpresaPed;
        private WelriTor.ZalvovexLabel zalvovexLabel14;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchEmpresaPed;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private WelriTor.ZalvovexMaskedEdit objshmTextEditorCodCertificacion;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorCodPlantillaFac;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorCodPlantillaMed;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorCodPlantillaVen;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorCodPlantillaPed;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorNumHastaFac;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorNumDesdeFac;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorNumHastaPed;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorNumDesdePed;
        private WelriTor.ZalvovexTabControl zalvovexTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMultiplesFacturas;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMultiplesPedido;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorArchivo;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorArchivoF;
        private WelriTor.ZalvovexLabel zalvovexLabel15;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorArchivoP;
        private WelriTor.ZalvovexLabel zalvovexLabel16;
    }
}
