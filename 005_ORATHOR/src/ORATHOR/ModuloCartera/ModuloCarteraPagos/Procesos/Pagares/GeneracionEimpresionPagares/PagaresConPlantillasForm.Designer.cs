namespace Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares {

	partial class PagaresConPlantillasForm {

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.DateTimePicker emisionDateTimePicker;
		private System.Windows.Forms.TextBox descDomiciliacionTextBox;
		private System.Windows.Forms.TextBox domiciliacionTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox descPlantillaCartaTextBox;
		private System.Windows.Forms.TextBox plantillaCartaTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox descPlantillaPagareTextBox;
		private System.Windows.Forms.TextBox plantillaPagareTextBox;
		private System.Windows.Forms.Button plantillaCartaButton;
		private System.Windows.Forms.Button plantillaPagareButton;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox numeroInicialTextBox;
		private System.Windows.Forms.TextBox serieTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button desmarcarTodosButton;
		private System.Windows.Forms.Button numerarMarcadosButton;
		private System.Windows.Forms.Button marcartodosButton;
		private System.Windows.Forms.CheckBox cartasAlFinalCheckBox;
		private System.Windows.Forms.Button imprimirButton;
		private System.Windows.Forms.ListView impresionListView;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox cantDocsTextBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.GroupBox objGroupBoxReImp2;
		private System.Windows.Forms.Button objButtonDT;
		private System.Windows.Forms.Button objButtonNM;
		private System.Windows.Forms.Button objButtonMT;
		private System.Windows.Forms.TextBox nroInicialReTextBox2;
		private System.Windows.Forms.TextBox serieReTextBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox objGroupBoxReImp3;
		private System.Windows.Forms.ListView objListViewReImp;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.ColumnHeader columnHeader20;
		private System.Windows.Forms.ColumnHeader columnHeader21;
		private System.Windows.Forms.ColumnHeader columnHeader22;
		private System.Windows.Forms.GroupBox objGroupBoxReImp4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox objGroupBoxReImp5;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.GroupBox objGroupBoxReImp1;
		private System.Windows.Forms.TextBox nroFinalReTextBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button cargarButton;
		private System.Windows.Forms.TextBox nroInicialReTextBox1;
		private System.Windows.Forms.TextBox serieReTextBox1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button objZalvovexButtonBuscarPagare;
		private WelriTor.ZalvovexTabControl zalvovexTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporte;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagaresConPlantillasForm));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.imprimirButton = new System.Windows.Forms.Button();
			this.cartasAlFinalCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.objZalvovexCurrencyEditorImporte = new WelriTor.ZalvovexCurrencyEditor();
			this.label8 = new System.Windows.Forms.Label();
			this.cantDocsTextBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.desmarcarTodosButton = new System.Windows.Forms.Button();
			this.numerarMarcadosButton = new System.Windows.Forms.Button();
			this.marcartodosButton = new System.Windows.Forms.Button();
			this.numeroInicialTextBox = new System.Windows.Forms.TextBox();
			this.serieTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.impresionListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objGroupBoxReImp5 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.objGroupBoxReImp4 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.objGroupBoxReImp1 = new System.Windows.Forms.GroupBox();
			this.objZalvovexButtonBuscarPagare = new System.Windows.Forms.Button();
			this.nroFinalReTextBox1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cargarButton = new System.Windows.Forms.Button();
			this.nroInicialReTextBox1 = new System.Windows.Forms.TextBox();
			this.serieReTextBox1 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.objGroupBoxReImp2 = new System.Windows.Forms.GroupBox();
			this.objButtonDT = new System.Windows.Forms.Button();
			this.objButtonNM = new System.Windows.Forms.Button();
			this.objButtonMT = new System.Windows.Forms.Button();
			this.nroInicialReTextBox2 = new System.Windows.Forms.TextBox();
			this.serieReTextBox2 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.objGroupBoxReImp3 = new System.Windows.Forms.GroupBox();
			this.objListViewReImp = new System.Windows.Forms.ListView();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.emisionDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.descDomiciliacionTextBox = new System.Windows.Forms.TextBox();
			this.domiciliacionTextBox = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.plantillaCartaButton = new System.Windows.Forms.Button();
			this.plantillaPagareButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.descPlantillaCartaTextBox = new System.Windows.Forms.TextBox();
			this.plantillaCartaTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.descPlantillaPagareTextBox = new System.Windows.Forms.TextBox();
			this.plantillaPagareTextBox = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.zalvovexTabControl1 = new WelriTor.ZalvovexTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporte)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.objGroupBoxReImp5.SuspendLayout();
			this.objGroupBoxReImp4.SuspendLayout();
			this.objGroupBoxReImp1.SuspendLayout();
			this.objGroupBoxReImp2.SuspendLayout();
			this.objGroupBoxReImp3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).BeginInit();
			this.zalvovexTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.groupBox5);
			this.ultraTabPageControl1.Controls.Add(this.groupBox7);
			this.ultraTabPageControl1.Controls.Add(this.groupBox4);
			this.ultraTabPageControl1.Controls.Add(this.groupBox6);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(944, 477);
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.imprimirButton);
			this.groupBox5.Controls.Add(this.cartasAlFinalCheckBox);
			this.groupBox5.Location = new System.Drawing.Point(568, 421);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(356, 44);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Acciones";
			// 
			// imprimirButton
			// 
			this.imprimirButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.imprimirButton.Location = new System.Drawing.Point(200, 15);
			this.imprimirButton.Name = "imprimirButton";
			this.imprimirButton.Size = new System.Drawing.Size(150, 23);
			this.imprimirButton.TabIndex = 1;
			this.imprimirButton.Text = "Imprimir Marcados";
			this.imprimirButton.UseVisualStyleBackColor = true;
			this.imprimirButton.Click += new System.EventHandler(this.imprimirButton_Click);
			// 
			// cartasAlFinalCheckBox
			// 
			this.cartasAlFinalCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cartasAlFinalCheckBox.AutoSize = true;
			this.cartasAlFinalCheckBox.Location = new System.Drawing.Point(11, 21);
			this.cartasAlFinalCheckBox.Name = "cartasAlFinalCheckBox";
			this.cartasAlFinalCheckBox.Size = new System.Drawing.Size(130, 17);
			this.cartasAlFinalCheckBox.TabIndex = 0;
			this.cartasAlFinalCheckBox.Text = "Imprimir Cartas al Final";
			this.cartasAlFinalCheckBox.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox7.Controls.Add(this.objZalvovexCurrencyEditorImporte);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.cantDocsTextBox);
			this.groupBox7.Controls.Add(this.label7);
			this.groupBox7.Location = new System.Drawing.Point(20, 421);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(413, 44);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Totales de Documentos a Emitir";
			// 
			// objZalvovexCurrencyEditorImporte
			// 
			this.objZalvovexCurrencyEditorImporte.AutoSize = false;
			this.objZalvovexCurrencyEditorImporte.Clave = false;
			this.objZalvovexCurrencyEditorImporte.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCurrencyEditorImporte.Location = new System.Drawing.Point(255, 15);
			this.objZalvovexCurrencyEditorImporte.MaskInput = "{currency:-16.2}";
			this.objZalvovexCurrencyEditorImporte.ModificableDiseño = true;
			this.objZalvovexCurrencyEditorImporte.ModificableHabilitado = true;
			this.objZalvovexCurrencyEditorImporte.ModificableVisible = true;
			this.objZalvovexCurrencyEditorImporte.Name = "objZalvovexCurrencyEditorImporte";
			this.objZalvovexCurrencyEditorImporte.PromptChar = ' ';
			this.objZalvovexCurrencyEditorImporte.ReadOnly = true;
			this.objZalvovexCurrencyEditorImporte.ZalvovexVisible = true;
			this.objZalvovexCurrencyEditorImporte.Size = new System.Drawing.Size(128, 21);
			this.objZalvovexCurrencyEditorImporte.SoloLectura = true;
			this.objZalvovexCurrencyEditorImporte.TabIndex = 14;
			this.objZalvovexCurrencyEditorImporte.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexCurrencyEditorImporte.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(202, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(42, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Importe";
			// 
			// cantDocsTextBox
			// 
			this.cantDocsTextBox.Location = new System.Drawing.Point(124, 16);
			this.cantDocsTextBox.Name = "cantDocsTextBox";
			this.cantDocsTextBox.ReadOnly = true;
			this.cantDocsTextBox.Size = new System.Drawing.Size(50, 20);
			this.cantDocsTextBox.TabIndex = 1;
			this.cantDocsTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(31, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "# Documentos";
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.desmarcarTodosButton);
			this.groupBox4.Controls.Add(this.numerarMarcadosButton);
			this.groupBox4.Controls.Add(this.marcartodosButton);
			this.groupBox4.Controls.Add(this.numeroInicialTextBox);
			this.groupBox4.Controls.Add(this.serieTextBox);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Location = new System.Drawing.Point(9, 3);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(928, 51);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Selección de Documentos";
			// 
			// desmarcarTodosButton
			// 
			this.desmarcarTodosButton.Location = new System.Drawing.Point(602, 17);
			this.desmarcarTodosButton.Name = "desmarcarTodosButton";
			this.desmarcarTodosButton.Size = new System.Drawing.Size(106, 23);
			this.desmarcarTodosButton.TabIndex = 6;
			this.desmarcarTodosButton.Text = "Desmarcar Todos";
			this.desmarcarTodosButton.UseVisualStyleBackColor = true;
			this.desmarcarTodosButton.Click += new System.EventHandler(this.desmarcarTodosButton_Click);
			// 
			// numerarMarcadosButton
			// 
			this.numerarMarcadosButton.Location = new System.Drawing.Point(709, 17);
			this.numerarMarcadosButton.Name = "numerarMarcadosButton";
			this.numerarMarcadosButton.Size = new System.Drawing.Size(111, 23);
			this.numerarMarcadosButton.TabIndex = 5;
			this.numerarMarcadosButton.Text = "Numerar Marcados";
			this.numerarMarcadosButton.UseVisualStyleBackColor = true;
			this.numerarMarcadosButton.Click += new System.EventHandler(this.numerarMarcadosButton_Click);
			// 
			// marcartodosButton
			// 
			this.marcartodosButton.Location = new System.Drawing.Point(515, 17);
			this.marcartodosButton.Name = "marcartodosButton";
			this.marcartodosButton.Size = new System.Drawing.Size(87, 23);
			this.marcartodosButton.TabIndex = 4;
			this.marcartodosButton.Text = "Marcar Todos";
			this.marcartodosButton.UseVisualStyleBackColor = true;
			this.marcartodosButton.Click += new System.EventHandler(this.marcarTodosButton_Click);
			// 
			// numeroInicialTextBox
			// 
			this.numeroInicialTextBox.Location = new System.Drawing.Point(222, 17);
			this.numeroInicialTextBox.Name = "numeroInicialTextBox";
			this.numeroInicialTextBox.Size = new System.Drawing.Size(109, 20);
			this.numeroInicialTextBox.TabIndex = 3;
			// 
			// serieTextBox
			// 
			this.serieTextBox.Location = new System.Drawing.Point(45, 17);
			this.serieTextBox.Name = "serieTextBox";
			this.serieTextBox.Size = new System.Drawing.Size(94, 20);
			this.serieTextBox.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(145, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Número Inicial";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Serie";
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.impresionListView);
			this.groupBox6.Location = new System.Drawing.Point(9, 60);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(928, 355);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Documentos";
			// 
			// impresionListView
			// 
			this.impresionListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.impresionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader2,
			this.columnHeader3,
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader6,
			this.columnHeader7,
			this.columnHeader8,
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader11});
			this.impresionListView.FullRowSelect = true;
			this.impresionListView.Location = new System.Drawing.Point(2, 19);
			this.impresionListView.Name = "impresionListView";
			this.impresionListView.Size = new System.Drawing.Size(920, 330);
			this.impresionListView.TabIndex = 0;
			this.impresionListView.UseCompatibleStateImageBehavior = false;
			this.impresionListView.View = System.Windows.Forms.View.Details;
			this.impresionListView.DoubleClick += new System.EventHandler(this.impresionListView_DoubleClick);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Prov";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Nombre";
			this.columnHeader2.Width = 172;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Fecha Vto";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader3.Width = 92;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Importe";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader4.Width = 106;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Serie";
			this.columnHeader5.Width = 64;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Número";
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Imp";
			this.columnHeader7.Width = 30;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Empresa";
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Nro Factura";
			this.columnHeader9.Width = 94;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Fecha Factura";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader10.Width = 82;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Número Recibo";
			this.columnHeader11.Width = 102;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objGroupBoxReImp5);
			this.ultraTabPageControl2.Controls.Add(this.objGroupBoxReImp4);
			this.ultraTabPageControl2.Controls.Add(this.objGroupBoxReImp1);
			this.ultraTabPageControl2.Controls.Add(this.objGroupBoxReImp2);
			this.ultraTabPageControl2.Controls.Add(this.objGroupBoxReImp3);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(944, 477);
			// 
			// objGroupBoxReImp5
			// 
			this.objGroupBoxReImp5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.objGroupBoxReImp5.Controls.Add(this.button1);
			this.objGroupBoxReImp5.Controls.Add(this.checkBox1);
			this.objGroupBoxReImp5.Location = new System.Drawing.Point(561, 427);
			this.objGroupBoxReImp5.Name = "objGroupBoxReImp5";
			this.objGroupBoxReImp5.Size = new System.Drawing.Size(356, 44);
			this.objGroupBoxReImp5.TabIndex = 4;
			this.objGroupBoxReImp5.TabStop = false;
			this.objGroupBoxReImp5.Text = "Acciones";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(200, 15);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(150, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "Imprimir Marcados";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(11, 21);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(130, 17);
			this.checkBox1.TabIndex = 0;
			this.checkBox1.Text = "Imprimir Cartas al Final";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// objGroupBoxReImp4
			// 
			this.objGroupBoxReImp4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objGroupBoxReImp4.Controls.Add(this.textBox1);
			this.objGroupBoxReImp4.Controls.Add(this.label14);
			this.objGroupBoxReImp4.Controls.Add(this.textBox2);
			this.objGroupBoxReImp4.Controls.Add(this.label15);
			this.objGroupBoxReImp4.Location = new System.Drawing.Point(22, 427);
			this.objGroupBoxReImp4.Name = "objGroupBoxReImp4";
			this.objGroupBoxReImp4.Size = new System.Drawing.Size(392, 44);
			this.objGroupBoxReImp4.TabIndex = 4;
			this.objGroupBoxReImp4.TabStop = false;
			this.objGroupBoxReImp4.Text = "Totales de Documentos a Emitir";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(222, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(164, 20);
			this.textBox1.TabIndex = 3;
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(144, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(42, 13);
			this.label14.TabIndex = 2;
			this.label14.Text = "Importe";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(86, 16);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new System.Drawing.Size(50, 20);
			this.textBox2.TabIndex = 1;
			this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 20);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(77, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "# Documentos";
			// 
			// objGroupBoxReImp1
			// 
			this.objGroupBoxReImp1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objGroupBoxReImp1.Controls.Add(this.objZalvovexButtonBuscarPagare);
			this.objGroupBoxReImp1.Controls.Add(this.nroFinalReTextBox1);
			this.objGroupBoxReImp1.Controls.Add(this.label13);
			this.objGroupBoxReImp1.Controls.Add(this.cargarButton);
			this.objGroupBoxReImp1.Controls.Add(this.nroInicialReTextBox1);
			this.objGroupBoxReImp1.Controls.Add(this.serieReTextBox1);
			this.objGroupBoxReImp1.Controls.Add(this.label9);
			this.objGroupBoxReImp1.Controls.Add(this.label10);
			this.objGroupBoxReImp1.Location = new System.Drawing.Point(5, 3);
			this.objGroupBoxReImp1.Name = "objGroupBoxReImp1";
			this.objGroupBoxReImp1.Size = new System.Drawing.Size(932, 51);
			this.objGroupBoxReImp1.TabIndex = 1;
			this.objGroupBoxReImp1.TabStop = false;
			this.objGroupBoxReImp1.Text = "Selección de documentos a reimprimir";
			// 
			// objZalvovexButtonBuscarPagare
			// 
			this.objZalvovexButtonBuscarPagare.Location = new System.Drawing.Point(333, 19);
			this.objZalvovexButtonBuscarPagare.Name = "objZalvovexButtonBuscarPagare";
			this.objZalvovexButtonBuscarPagare.Size = new System.Drawing.Size(20, 15);
			this.objZalvovexButtonBuscarPagare.TabIndex = 10;
			this.objZalvovexButtonBuscarPagare.Text = "...";
			this.objZalvovexButtonBuscarPagare.UseVisualStyleBackColor = true;
			this.objZalvovexButtonBuscarPagare.Click += new System.EventHandler(this.objZalvovexButtonBuscarPagare_Click);
			// 
			// nroFinalReTextBox1
			// 
			this.nroFinalReTextBox1.Location = new System.Drawing.Point(448, 17);
			this.nroFinalReTextBox1.Name = "nroFinalReTextBox1";
			this.nroFinalReTextBox1.Size = new System.Drawing.Size(109, 20);
			this.nroFinalReTextBox1.TabIndex = 9;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(371, 20);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(69, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Número Final";
			// 
			// cargarButton
			// 
			this.cargarButton.Location = new System.Drawing.Point(586, 15);
			this.cargarButton.Name = "cargarButton";
			this.cargarButton.Size = new System.Drawing.Size(87, 23);
			this.cargarButton.TabIndex = 5;
			this.cargarButton.Text = "Cargar";
			this.cargarButton.UseVisualStyleBackColor = true;
			this.cargarButton.Click += new System.EventHandler(this.cargarButton_Click);
			// 
			// nroInicialReTextBox1
			// 
			this.nroInicialReTextBox1.Location = new System.Drawing.Point(218, 17);
			this.nroInicialReTextBox1.Name = "nroInicialReTextBox1";
			this.nroInicialReTextBox1.Size = new System.Drawing.Size(109, 20);
			this.nroInicialReTextBox1.TabIndex = 3;
			// 
			// serieReTextBox1
			// 
			this.serieReTextBox1.Location = new System.Drawing.Point(45, 17);
			this.serieReTextBox1.Name = "serieReTextBox1";
			this.serieReTextBox1.Size = new System.Drawing.Size(94, 20);
			this.serieReTextBox1.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(141, 20);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(74, 13);
			this.label9.TabIndex = 1;
			this.label9.Text = "Número Inicial";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(8, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(31, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Serie";
			// 
			// objGroupBoxReImp2
			// 
			this.objGroupBoxReImp2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objGroupBoxReImp2.Controls.Add(this.objButtonDT);
			this.objGroupBoxReImp2.Controls.Add(this.objButtonNM);
			this.objGroupBoxReImp2.Controls.Add(this.objButtonMT);
			this.objGroupBoxReImp2.Controls.Add(this.nroInicialReTextBox2);
			this.objGroupBoxReImp2.Controls.Add(this.serieReTextBox2);
			this.objGroupBoxReImp2.Controls.Add(this.label11);
			this.objGroupBoxReImp2.Controls.Add(this.label12);
			this.objGroupBoxReImp2.Location = new System.Drawing.Point(6, 60);
			this.objGroupBoxReImp2.Name = "objGroupBoxReImp2";
			this.objGroupBoxReImp2.Size = new System.Drawing.Size(931, 51);
			this.objGroupBoxReImp2.TabIndex = 2;
			this.objGroupBoxReImp2.TabStop = false;
			this.objGroupBoxReImp2.Text = "Datos de la reimpresión";
			// 
			// objButtonDT
			// 
			this.objButtonDT.Location = new System.Drawing.Point(455, 17);
			this.objButtonDT.Name = "objButtonDT";
			this.objButtonDT.Size = new System.Drawing.Size(106, 23);
			this.objButtonDT.TabIndex = 6;
			this.objButtonDT.Text = "Desmarcar Todos";
			this.objButtonDT.UseVisualStyleBackColor = true;
			this.objButtonDT.Click += new System.EventHandler(this.objButtonDT_Click);
			// 
			// objButtonNM
			// 
			this.objButtonNM.Location = new System.Drawing.Point(562, 17);
			this.objButtonNM.Name = "objButtonNM";
			this.objButtonNM.Size = new System.Drawing.Size(111, 23);
			this.objButtonNM.TabIndex = 5;
			this.objButtonNM.Text = "Numerar Marcados";
			this.objButtonNM.UseVisualStyleBackColor = true;
			this.objButtonNM.Click += new System.EventHandler(this.objButtonNM_Click);
			// 
			// objButtonMT
			// 
			this.objButtonMT.Location = new System.Drawing.Point(368, 17);
			this.objButtonMT.Name = "objButtonMT";
			this.objButtonMT.Size = new System.Drawing.Size(87, 23);
			this.objButtonMT.TabIndex = 4;
			this.objButtonMT.Text = "Marcar Todos";
			this.objButtonMT.UseVisualStyleBackColor = true;
			this.objButtonMT.Click += new System.EventHandler(this.objButtonMT_Click);
			// 
			// nroInicialReTextBox2
			// 
			this.nroInicialReTextBox2.Location = new System.Drawing.Point(218, 17);
			this.nroInicialReTextBox2.Name = "nroInicialReTextBox2";
			this.nroInicialReTextBox2.Size = new System.Drawing.Size(109, 20);
			this.nroInicialReTextBox2.TabIndex = 3;
			// 
			// serieReTextBox2
			// 
			this.serieReTextBox2.Location = new System.Drawing.Point(45, 17);
			this.serieReTextBox2.Name = "serieReTextBox2";
			this.serieReTextBox2.Size = new System.Drawing.Size(94, 20);
			this.serieReTextBox2.TabIndex = 2;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(141, 20);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(74, 13);
			this.label11.TabIndex = 1;
			this.label11.Text = "Número Inicial";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(31, 13);
			this.label12.TabIndex = 0;
			this.label12.Text = "Serie";
			// 
			// objGroupBoxReImp3
			// 
			this.objGroupBoxReImp3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objGroupBoxReImp3.Controls.Add(this.objListViewReImp);
			this.objGroupBoxReImp3.Location = new System.Drawing.Point(4, 117);
			this.objGroupBoxReImp3.Name = "objGroupBoxReImp3";
			this.objGroupBoxReImp3.Size = new System.Drawing.Size(933, 304);
			this.objGroupBoxReImp3.TabIndex = 3;
			this.objGroupBoxReImp3.TabStop = false;
			this.objGroupBoxReImp3.Text = "Documentos";
			// 
			// objListViewReImp
			// 
			this.objListViewReImp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.objListViewReImp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader12,
			this.columnHeader13,
			this.columnHeader14,
			this.columnHeader15,
			this.columnHeader16,
			this.columnHeader17,
			this.columnHeader18,
			this.columnHeader19,
			this.columnHeader20,
			this.columnHeader21,
			this.columnHeader22});
			this.objListViewReImp.FullRowSelect = true;
			this.objListViewReImp.Location = new System.Drawing.Point(3, 15);
			this.objListViewReImp.Name = "objListViewReImp";
			this.objListViewReImp.Size = new System.Drawing.Size(922, 285);
			this.objListViewReImp.TabIndex = 1;
			this.objListViewReImp.UseCompatibleStateImageBehavior = false;
			this.objListViewReImp.View = System.Windows.Forms.View.Details;
			this.objListViewReImp.DoubleClick += new System.EventHandler(this.objListViewReImp_DoubleClick);
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "Prov";
			// 
			// columnHeader13
			// 
			this.columnHeader13.Text = "Nombre";
			this.columnHeader13.Width = 172;
			// 
			// columnHeader14
			// 
			this.columnHeader14.Text = "Fecha Vto";
			this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader14.Width = 92;
			// 
			// columnHeader15
			// 
			this.columnHeader15.Text = "Importe";
			this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader15.Width = 106;
			// 
			// columnHeader16
			// 
			this.columnHeader16.Text = "Serie";
			this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader16.Width = 69;
			// 
			// columnHeader17
			// 
			this.columnHeader17.Text = "Número";
			// 
			// columnHeader18
			// 
			this.columnHeader18.Text = "Imp";
			this.columnHeader18.Width = 30;
			// 
			// columnHeader19
			// 
			this.columnHeader19.Text = "Empresa";
			// 
			// columnHeader20
			// 
			this.columnHeader20.Text = "Nro Factura";
			this.columnHeader20.Width = 94;
			// 
			// columnHeader21
			// 
			this.columnHeader21.Text = "Fecha Factura";
			this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader21.Width = 82;
			// 
			// columnHeader22
			// 
			this.columnHeader22.Text = "Número Recibo";
			this.columnHeader22.Width = 102;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.emisionDateTimePicker);
			this.groupBox1.Controls.Add(this.descDomiciliacionTextBox);
			this.groupBox1.Controls.Add(this.domiciliacionTextBox);
			this.groupBox1.Location = new System.Drawing.Point(4, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(948, 61);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(476, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Fecha de Emisión";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Domiciliación";
			// 
			// emisionDateTimePicker
			// 
			this.emisionDateTimePicker.Enabled = false;
			this.emisionDateTimePicker.Location = new System.Drawing.Point(573, 23);
			this.emisionDateTimePicker.Name = "emisionDateTimePicker";
			this.emisionDateTimePicker.Size = new System.Drawing.Size(353, 20);
			this.emisionDateTimePicker.TabIndex = 2;
			// 
			// descDomiciliacionTextBox
			// 
			this.descDomiciliacionTextBox.Location = new System.Drawing.Point(187, 24);
			this.descDomiciliacionTextBox.Name = "descDomiciliacionTextBox";
			this.descDomiciliacionTextBox.ReadOnly = true;
			this.descDomiciliacionTextBox.Size = new System.Drawing.Size(283, 20);
			this.descDomiciliacionTextBox.TabIndex = 1;
			// 
			// domiciliacionTextBox
			// 
			this.domiciliacionTextBox.Location = new System.Drawing.Point(96, 24);
			this.domiciliacionTextBox.Name = "domiciliacionTextBox";
			this.domiciliacionTextBox.ReadOnly = true;
			this.domiciliacionTextBox.Size = new System.Drawing.Size(88, 20);
			this.domiciliacionTextBox.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.plantillaCartaButton);
			this.groupBox3.Controls.Add(this.plantillaPagareButton);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.descPlantillaCartaTextBox);
			this.groupBox3.Controls.Add(this.plantillaCartaTextBox);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.descPlantillaPagareTextBox);
			this.groupBox3.Controls.Add(this.plantillaPagareTextBox);
			this.groupBox3.Location = new System.Drawing.Point(4, 578);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(948, 52);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Plantillas";
			// 
			// plantillaCartaButton
			// 
			this.plantillaCartaButton.Location = new System.Drawing.Point(563, 23);
			this.plantillaCartaButton.Name = "plantillaCartaButton";
			this.plantillaCartaButton.Size = new System.Drawing.Size(20, 15);
			this.plantillaCartaButton.TabIndex = 9;
			this.plantillaCartaButton.Text = "...";
			this.plantillaCartaButton.UseVisualStyleBackColor = true;
			this.plantillaCartaButton.Click += new System.EventHandler(this.plantillaCartaButton_Click);
			// 
			// plantillaPagareButton
			// 
			this.plantillaPagareButton.Location = new System.Drawing.Point(179, 23);
			this.plantillaPagareButton.Name = "plantillaPagareButton";
			this.plantillaPagareButton.Size = new System.Drawing.Size(20, 15);
			this.plantillaPagareButton.TabIndex = 8;
			this.plantillaPagareButton.Text = "...";
			this.plantillaPagareButton.UseVisualStyleBackColor = true;
			this.plantillaPagareButton.Click += new System.EventHandler(this.plantillaPagareButton_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(433, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Carta";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// descPlantillaCartaTextBox
			// 
			this.descPlantillaCartaTextBox.Location = new System.Drawing.Point(590, 21);
			this.descPlantillaCartaTextBox.Name = "descPlantillaCartaTextBox";
			this.descPlantillaCartaTextBox.ReadOnly = true;
			this.descPlantillaCartaTextBox.Size = new System.Drawing.Size(185, 20);
			this.descPlantillaCartaTextBox.TabIndex = 7;
			// 
			// plantillaCartaTextBox
			// 
			this.plantillaCartaTextBox.Location = new System.Drawing.Point(469, 21);
			this.plantillaCartaTextBox.Name = "plantillaCartaTextBox";
			this.plantillaCartaTextBox.ReadOnly = true;
			this.plantillaCartaTextBox.Size = new System.Drawing.Size(88, 20);
			this.plantillaCartaTextBox.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Pagaré";
			// 
			// descPlantillaPagareTextBox
			// 
			this.descPlantillaPagareTextBox.Location = new System.Drawing.Point(204, 20);
			this.descPlantillaPagareTextBox.Name = "descPlantillaPagareTextBox";
			this.descPlantillaPagareTextBox.ReadOnly = true;
			this.descPlantillaPagareTextBox.Size = new System.Drawing.Size(185, 20);
			this.descPlantillaPagareTextBox.TabIndex = 4;
			// 
			// plantillaPagareTextBox
			// 
			this.plantillaPagareTextBox.Location = new System.Drawing.Point(85, 20);
			this.plantillaPagareTextBox.Name = "plantillaPagareTextBox";
			this.plantillaPagareTextBox.ReadOnly = true;
			this.plantillaPagareTextBox.Size = new System.Drawing.Size(88, 20);
			this.plantillaPagareTextBox.TabIndex = 2;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// zalvovexTabControl1
			// 
			this.zalvovexTabControl1.Clave = false;
			this.zalvovexTabControl1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.zalvovexTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.zalvovexTabControl1.Location = new System.Drawing.Point(4, 69);
			this.zalvovexTabControl1.ModificableDiseño = true;
			this.zalvovexTabControl1.ModificableHabilitado = true;
			this.zalvovexTabControl1.ModificableVisible = true;
			this.zalvovexTabControl1.Name = "zalvovexTabControl1";
			this.zalvovexTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.zalvovexTabControl1.ZalvovexVisible = true;
			this.zalvovexTabControl1.Size = new System.Drawing.Size(948, 503);
			this.zalvovexTabControl1.SoloLectura = false;
			this.zalvovexTabControl1.TabIndex = 3;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Impresión";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Re Impresión";
			this.zalvovexTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(944, 477);
			// 
			// PagaresConPlantillasForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(955, 631);
			this.Controls.Add(this.zalvovexTabControl1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PagaresConPlantillasForm";
			this.Text = "Pagarés Con Plantillas";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporte)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.objGroupBoxReImp5.ResumeLayout(false);
			this.objGroupBoxReImp5.PerformLayout();
			this.objGroupBoxReImp4.ResumeLayout(false);
			this.objGroupBoxReImp4.PerformLayout();
			this.objGroupBoxReImp1.ResumeLayout(false);
			this.objGroupBoxReImp1.PerformLayout();
			this.objGroupBoxReImp2.ResumeLayout(false);
			this.objGroupBoxReImp2.PerformLayout();
			this.objGroupBoxReImp3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexTabControl1)).EndInit();
			this.zalvovexTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
