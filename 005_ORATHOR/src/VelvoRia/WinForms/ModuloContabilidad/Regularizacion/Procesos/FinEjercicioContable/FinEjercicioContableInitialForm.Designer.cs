namespace VelvoRia.WinForms.ModuloContabilidad.Regularizacion.Procesos.FinEjercicioContable
{	
	partial class FinEjercicioContableInitialForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;		
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxProceso;
        private WelriTor.ZalvovexTabControl objZalvovexTabDetalles;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxParametrosA;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAccionesA;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorAperturaA;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumDocumento;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumDocumentoA;
        private WelriTor.ZalvovexLabel objZalvovexLabelApertura;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarA;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAccionesC;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarC;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxParametrosC;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumDocC;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumDocCierreC;
        private WelriTor.ZalvovexLabel objZalvovexLabelEjercicioApertura;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEjercicioC;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumDocA;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumDocAperturaC;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAccionesR;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerarRegularizacion;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxParametrosR;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumDocumentoR;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumDocumentoR;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox objZalvovexDomainComboBoxEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox objZalvovexFakeComboBoxEjercicioC;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox objZalvovexFakeComboBoxEjercicioA;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox objZalvovexFakeComboBoxEjercicioR;
        private System.Windows.Forms.CheckBox checkBoxCopiarPlanCtas;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox objZalvovexComboBoxCuentaA;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox objZalvovexComboBoxCuentaR;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxAccionesA = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonGenerarA = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxParametrosA = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboBoxCuentaA = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexFakeComboBoxEjercicioA = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexDomainComboBoxEmpresa = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox();
            this.checkBoxCopiarPlanCtas = new System.Windows.Forms.CheckBox();
            this.objZalvovexLabelNumDocumento = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumDocumentoA = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelApertura = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorAperturaA = new WelriTor.ZalvovexTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxAccionesR = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonGenerarRegularizacion = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxParametrosR = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboBoxCuentaR = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexFakeComboBoxEjercicioR = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexDateTimeFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelNumDocumentoR = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumDocumentoR = new WelriTor.ZalvovexTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexGroupBoxAccionesC = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonGenerarC = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxParametrosC = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexFakeComboBoxEjercicioC = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexLabelNumDocA = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumDocAperturaC = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumDocC = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumDocCierreC = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEjercicioApertura = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEjercicioC = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxProceso = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTabDetalles = new WelriTor.ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            this.objZalvovexGroupBoxAccionesA.SuspendLayout();
            this.objZalvovexGroupBoxParametrosA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocumentoA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAperturaA)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.objZalvovexGroupBoxAccionesR.SuspendLayout();
            this.objZalvovexGroupBoxParametrosR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocumentoR)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.objZalvovexGroupBoxAccionesC.SuspendLayout();
            this.objZalvovexGroupBoxParametrosC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocAperturaC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocCierreC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicioC)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            this.objZalvovexGroupBoxProceso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabDetalles)).BeginInit();
            this.objZalvovexTabDetalles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxAccionesA);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexGroupBoxParametrosA);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(606, 204);
            // 
            // objZalvovexGroupBoxAccionesA
            // 
            this.objZalvovexGroupBoxAccionesA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAccionesA.Clave = ((bool)(false));
            this.objZalvovexGroupBoxAccionesA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAccionesA.Controls.Add(this.objZalvovexButtonGenerarA);
            this.objZalvovexGroupBoxAccionesA.Location = new System.Drawing.Point(10, 130);
            this.objZalvovexGroupBoxAccionesA.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxAccionesA.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxAccionesA.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxAccionesA.Name = "objZalvovexGroupBoxAccionesA";
            this.objZalvovexGroupBoxAccionesA.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxAccionesA.Size = new System.Drawing.Size(582, 60);
            this.objZalvovexGroupBoxAccionesA.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxAccionesA.TabIndex = 1;
            this.objZalvovexGroupBoxAccionesA.TabStop = false;
            this.objZalvovexGroupBoxAccionesA.Text = "Acciones";
            // 
            // objZalvovexButtonGenerarA
            // 
            this.objZalvovexButtonGenerarA.Clave = false;
            this.objZalvovexButtonGenerarA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarA.Location = new System.Drawing.Point(300, 19);
            this.objZalvovexButtonGenerarA.ModificableDiseño = true;
            this.objZalvovexButtonGenerarA.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarA.ModificableVisible = true;
            this.objZalvovexButtonGenerarA.Name = "objZalvovexButtonGenerarA";
            this.objZalvovexButtonGenerarA.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarA.Size = new System.Drawing.Size(262, 26);
            this.objZalvovexButtonGenerarA.SoloLectura = false;
            this.objZalvovexButtonGenerarA.TabIndex = 0;
            this.objZalvovexButtonGenerarA.Text = "Generar Asiento Provisional de Apertura";
            this.objZalvovexButtonGenerarA.Click += new System.EventHandler(this.objZalvovexButtonGenerarA_Click);
            // 
            // objZalvovexGroupBoxParametrosA
            // 
            this.objZalvovexGroupBoxParametrosA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxParametrosA.Clave = ((bool)(false));
            this.objZalvovexGroupBoxParametrosA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexComboBoxCuentaA);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.checkBoxCopiarPlanCtas);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexFakeComboBoxEjercicioA);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexLabelNumDocumento);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexTextEditorNumDocumentoA);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexLabelApertura);
            this.objZalvovexGroupBoxParametrosA.Controls.Add(this.objZalvovexTextEditorAperturaA);
            this.objZalvovexGroupBoxParametrosA.Location = new System.Drawing.Point(10, 4);
            this.objZalvovexGroupBoxParametrosA.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxParametrosA.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxParametrosA.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxParametrosA.Name = "objZalvovexGroupBoxParametrosA";
            this.objZalvovexGroupBoxParametrosA.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxParametrosA.Size = new System.Drawing.Size(582, 120);
            this.objZalvovexGroupBoxParametrosA.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxParametrosA.TabIndex = 0;
            this.objZalvovexGroupBoxParametrosA.TabStop = false;
            this.objZalvovexGroupBoxParametrosA.Text = "Parámetros";
            // 
            // objZalvovexComboBoxCuentaA
            // 
            this.objZalvovexComboBoxCuentaA.CodeMaxLength = 15;
            this.objZalvovexComboBoxCuentaA.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaA.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaA.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaA.Location = new System.Drawing.Point(22, 63);
            this.objZalvovexComboBoxCuentaA.Name = "objZalvovexComboBoxCuentaA";
            this.objZalvovexComboBoxCuentaA.Predecessor = this.objZalvovexFakeComboBoxEjercicioA;
            this.objZalvovexComboBoxCuentaA.SearchButtonEnabled = true;
            this.objZalvovexComboBoxCuentaA.Size = new System.Drawing.Size(506, 20);
            this.objZalvovexComboBoxCuentaA.TabIndex = 5;
            this.objZalvovexComboBoxCuentaA.TabStop = false;
            this.objZalvovexComboBoxCuentaA.Title = "Cuenta de Resultados";
            this.objZalvovexComboBoxCuentaA.TitleWidth = 130;
            this.objZalvovexComboBoxCuentaA.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.CUENTA;
            // 
            // objZalvovexFakeComboBoxEjercicioA
            // 
            this.objZalvovexFakeComboBoxEjercicioA.ControlsLayout = Zalvovex.WinForms.Controllers.Controls.ZalvovexFakeCombo.ZalvovexFakeComboLayout.VERTICAL;
            this.objZalvovexFakeComboBoxEjercicioA.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioA.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioA.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioA.Location = new System.Drawing.Point(22, 20);
            this.objZalvovexFakeComboBoxEjercicioA.Name = "objZalvovexFakeComboBoxEjercicioA";
            this.objZalvovexFakeComboBoxEjercicioA.Predecessor = this.objZalvovexDomainComboBoxEmpresa;
            this.objZalvovexFakeComboBoxEjercicioA.SearchButtonEnabled = true;
            this.objZalvovexFakeComboBoxEjercicioA.Size = new System.Drawing.Size(171, 20);
            this.objZalvovexFakeComboBoxEjercicioA.TabIndex = 0;
            this.objZalvovexFakeComboBoxEjercicioA.Title = "Ejercicio";
            this.objZalvovexFakeComboBoxEjercicioA.TitleWidth = 50;
            this.objZalvovexFakeComboBoxEjercicioA.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.EJERCICIO;
            this.objZalvovexFakeComboBoxEjercicioA.Leave += new System.EventHandler(this.objZalvovexFakeComboBoxEjercicioA_Leave);         
            // 
            // objZalvovexDomainComboBoxEmpresa
            // 
            this.objZalvovexDomainComboBoxEmpresa.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexDomainComboBoxEmpresa.FormattingEnabled = true;
            this.objZalvovexDomainComboBoxEmpresa.Location = new System.Drawing.Point(93, 18);
            this.objZalvovexDomainComboBoxEmpresa.Name = "objZalvovexDomainComboBoxEmpresa";
            this.objZalvovexDomainComboBoxEmpresa.Predecessor = null;
            this.objZalvovexDomainComboBoxEmpresa.Size = new System.Drawing.Size(311, 22);
            this.objZalvovexDomainComboBoxEmpresa.TabIndex = 1;
            this.objZalvovexDomainComboBoxEmpresa.SelectedIndexChanged += new System.EventHandler(this.objZalvovexDomainComboBoxEmpresa_SelectedIndexChanged);
            // 
            // checkBoxCopiarPlanCtas
            // 
            this.checkBoxCopiarPlanCtas.AutoSize = true;
            this.checkBoxCopiarPlanCtas.Checked = true;
            this.checkBoxCopiarPlanCtas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCopiarPlanCtas.Enabled = false;
            this.checkBoxCopiarPlanCtas.Location = new System.Drawing.Point(22, 96);
            this.checkBoxCopiarPlanCtas.Name = "checkBoxCopiarPlanCtas";
            this.checkBoxCopiarPlanCtas.Size = new System.Drawing.Size(137, 17);
            this.checkBoxCopiarPlanCtas.TabIndex = 6;
            this.checkBoxCopiarPlanCtas.Text = "Copiar Plan de Cuentas";
            this.checkBoxCopiarPlanCtas.UseVisualStyleBackColor = true;
            // 
            // objZalvovexLabelNumDocumento
            // 
            this.objZalvovexLabelNumDocumento.Clave = ((bool)(false));
            this.objZalvovexLabelNumDocumento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumDocumento.Location = new System.Drawing.Point(384, 26);
            this.objZalvovexLabelNumDocumento.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelNumDocumento.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelNumDocumento.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelNumDocumento.Name = "objZalvovexLabelNumDocumento";
            this.objZalvovexLabelNumDocumento.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelNumDocumento.Size = new System.Drawing.Size(81, 16);
            this.objZalvovexLabelNumDocumento.SoloLectura = false;
            this.objZalvovexLabelNumDocumento.TabIndex = 3;
            this.objZalvovexLabelNumDocumento.Text = "Nº Documento";
            // 
            // objZalvovexTextEditorNumDocumentoA
            // 
            this.objZalvovexTextEditorNumDocumentoA.AutoSize = false;
            this.objZalvovexTextEditorNumDocumentoA.Clave = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDocumentoA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumDocumentoA.Location = new System.Drawing.Point(466, 24);
            this.objZalvovexTextEditorNumDocumentoA.MaxLength = 10;
            this.objZalvovexTextEditorNumDocumentoA.Name = "objZalvovexTextEditorNumDocumentoA";
            this.objZalvovexTextEditorNumDocumentoA.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoA.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoA.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoA.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoA.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorNumDocumentoA.SoloLectura = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoA.TabIndex = 4;
            this.objZalvovexTextEditorNumDocumentoA.TabStop = false;
            // 
            // objZalvovexLabelApertura
            // 
            this.objZalvovexLabelApertura.Clave = ((bool)(false));
            this.objZalvovexLabelApertura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApertura.Location = new System.Drawing.Point(197, 26);
            this.objZalvovexLabelApertura.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelApertura.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelApertura.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelApertura.Name = "objZalvovexLabelApertura";
            this.objZalvovexLabelApertura.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelApertura.Size = new System.Drawing.Size(96, 17);
            this.objZalvovexLabelApertura.SoloLectura = ((bool)(false));
            this.objZalvovexLabelApertura.TabIndex = 1;
            this.objZalvovexLabelApertura.Text = "Ejercicio Apertura";
            // 
            // objZalvovexTextEditorAperturaA
            // 
            this.objZalvovexTextEditorAperturaA.AutoSize = false;
            this.objZalvovexTextEditorAperturaA.Clave = ((bool)(false));
            this.objZalvovexTextEditorAperturaA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorAperturaA.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorAperturaA.Location = new System.Drawing.Point(299, 24);
            this.objZalvovexTextEditorAperturaA.MaxLength = 4;
            this.objZalvovexTextEditorAperturaA.Name = "objZalvovexTextEditorAperturaA";
            this.objZalvovexTextEditorAperturaA.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorAperturaA.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorAperturaA.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorAperturaA.ReadOnly = true;
            this.objZalvovexTextEditorAperturaA.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorAperturaA.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexTextEditorAperturaA.SoloLectura = true;
            this.objZalvovexTextEditorAperturaA.TabIndex = 2;
            this.objZalvovexTextEditorAperturaA.TabStop = false;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBoxAccionesR);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexGroupBoxParametrosR);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(606, 204);
            // 
            // objZalvovexGroupBoxAccionesR
            // 
            this.objZalvovexGroupBoxAccionesR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAccionesR.Clave = ((bool)(false));
            this.objZalvovexGroupBoxAccionesR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAccionesR.Controls.Add(this.objZalvovexButtonGenerarRegularizacion);
            this.objZalvovexGroupBoxAccionesR.Location = new System.Drawing.Point(10, 114);
            this.objZalvovexGroupBoxAccionesR.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxAccionesR.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxAccionesR.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxAccionesR.Name = "objZalvovexGroupBoxAccionesR";
            this.objZalvovexGroupBoxAccionesR.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxAccionesR.Size = new System.Drawing.Size(582, 60);
            this.objZalvovexGroupBoxAccionesR.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxAccionesR.TabIndex = 1;
            this.objZalvovexGroupBoxAccionesR.TabStop = false;
            this.objZalvovexGroupBoxAccionesR.Text = "Acciones";
            // 
            // objZalvovexButtonGenerarRegularizacion
            // 
            this.objZalvovexButtonGenerarRegularizacion.Clave = false;
            this.objZalvovexButtonGenerarRegularizacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarRegularizacion.Location = new System.Drawing.Point(302, 19);
            this.objZalvovexButtonGenerarRegularizacion.ModificableDiseño = true;
            this.objZalvovexButtonGenerarRegularizacion.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarRegularizacion.ModificableVisible = true;
            this.objZalvovexButtonGenerarRegularizacion.Name = "objZalvovexButtonGenerarRegularizacion";
            this.objZalvovexButtonGenerarRegularizacion.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarRegularizacion.Size = new System.Drawing.Size(245, 26);
            this.objZalvovexButtonGenerarRegularizacion.SoloLectura = false;
            this.objZalvovexButtonGenerarRegularizacion.TabIndex = 0;
            this.objZalvovexButtonGenerarRegularizacion.Text = "Generar Asiento de Regularización";
            this.objZalvovexButtonGenerarRegularizacion.Click += new System.EventHandler(this.objZalvovexButtonGenerarRegularizacion_Click);
            // 
            // objZalvovexGroupBoxParametrosR
            // 
            this.objZalvovexGroupBoxParametrosR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxParametrosR.Clave = ((bool)(false));
            this.objZalvovexGroupBoxParametrosR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexComboBoxCuentaR);
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexFakeComboBoxEjercicioR);
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexDateTimeFecha);
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexLabelNumDocumentoR);
            this.objZalvovexGroupBoxParametrosR.Controls.Add(this.objZalvovexTextEditorNumDocumentoR);
            this.objZalvovexGroupBoxParametrosR.Location = new System.Drawing.Point(10, 4);
            this.objZalvovexGroupBoxParametrosR.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxParametrosR.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxParametrosR.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxParametrosR.Name = "objZalvovexGroupBoxParametrosR";
            this.objZalvovexGroupBoxParametrosR.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxParametrosR.Size = new System.Drawing.Size(582, 107);
            this.objZalvovexGroupBoxParametrosR.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxParametrosR.TabIndex = 0;
            this.objZalvovexGroupBoxParametrosR.TabStop = false;
            this.objZalvovexGroupBoxParametrosR.Text = "Parámetros";
            // 
            // objZalvovexComboBoxCuentaR
            // 
            this.objZalvovexComboBoxCuentaR.CodeMaxLength = 15;
            this.objZalvovexComboBoxCuentaR.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaR.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaR.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexComboBoxCuentaR.Location = new System.Drawing.Point(25, 64);
            this.objZalvovexComboBoxCuentaR.Name = "objZalvovexComboBoxCuentaR";
            this.objZalvovexComboBoxCuentaR.Predecessor = this.objZalvovexFakeComboBoxEjercicioR;
            this.objZalvovexComboBoxCuentaR.SearchButtonEnabled = true;
            this.objZalvovexComboBoxCuentaR.Size = new System.Drawing.Size(506, 20);
            this.objZalvovexComboBoxCuentaR.TabIndex = 5;
            this.objZalvovexComboBoxCuentaR.Title = "Cuenta de Resultados";
            this.objZalvovexComboBoxCuentaR.TitleWidth = 130;
            this.objZalvovexComboBoxCuentaR.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.CUENTA;
            // 
            // objZalvovexFakeComboBoxEjercicioR
            // 
            this.objZalvovexFakeComboBoxEjercicioR.ControlsLayout = Zalvovex.WinForms.Controllers.Controls.ZalvovexFakeCombo.ZalvovexFakeComboLayout.VERTICAL;
            this.objZalvovexFakeComboBoxEjercicioR.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioR.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioR.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioR.Location = new System.Drawing.Point(25, 26);
            this.objZalvovexFakeComboBoxEjercicioR.Name = "objZalvovexFakeComboBoxEjercicioR";
            this.objZalvovexFakeComboBoxEjercicioR.Predecessor = this.objZalvovexDomainComboBoxEmpresa;
            this.objZalvovexFakeComboBoxEjercicioR.SearchButtonEnabled = true;
            this.objZalvovexFakeComboBoxEjercicioR.Size = new System.Drawing.Size(171, 20);
            this.objZalvovexFakeComboBoxEjercicioR.TabIndex = 0;
            this.objZalvovexFakeComboBoxEjercicioR.Title = "Ejercicio";
            this.objZalvovexFakeComboBoxEjercicioR.TitleWidth = 50;
            this.objZalvovexFakeComboBoxEjercicioR.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.EJERCICIO;
            this.objZalvovexFakeComboBoxEjercicioR.Leave += new System.EventHandler(this.objZalvovexFakeComboBoxEjercicioR_Leave);
            // 
            // objZalvovexDateTimeFecha
            // 
            this.objZalvovexDateTimeFecha.Clave = ((bool)(false));
            this.objZalvovexDateTimeFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(459, 25);
            this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
            this.objZalvovexDateTimeFecha.ModificableDiseño = ((bool)(true));
            this.objZalvovexDateTimeFecha.ModificableHabilitado = ((bool)(true));
            this.objZalvovexDateTimeFecha.ModificableVisible = ((bool)(true));
            this.objZalvovexDateTimeFecha.ZalvovexVisible = ((bool)(true));
            this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFecha.SoloLectura = ((bool)(false));
            this.objZalvovexDateTimeFecha.TabIndex = 4;
            this.objZalvovexDateTimeFecha.TabStop = false;
            this.objZalvovexDateTimeFecha.Value = null;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = ((bool)(false));
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(406, 27);
            this.objZalvovexLabelFecha.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelFecha.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelFecha.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(50, 16);
            this.objZalvovexLabelFecha.SoloLectura = ((bool)(false));
            this.objZalvovexLabelFecha.TabIndex = 3;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelNumDocumentoR
            // 
            this.objZalvovexLabelNumDocumentoR.Clave = ((bool)(false));
            this.objZalvovexLabelNumDocumentoR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumDocumentoR.Location = new System.Drawing.Point(200, 27);
            this.objZalvovexLabelNumDocumentoR.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelNumDocumentoR.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelNumDocumentoR.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelNumDocumentoR.Name = "objZalvovexLabelNumDocumentoR";
            this.objZalvovexLabelNumDocumentoR.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelNumDocumentoR.Size = new System.Drawing.Size(81, 16);
            this.objZalvovexLabelNumDocumentoR.SoloLectura = ((bool)(false));
            this.objZalvovexLabelNumDocumentoR.TabIndex = 1;
            this.objZalvovexLabelNumDocumentoR.Text = "Nº Documento";
            // 
            // objZalvovexTextEditorNumDocumentoR
            // 
            this.objZalvovexTextEditorNumDocumentoR.AutoSize = false;
            this.objZalvovexTextEditorNumDocumentoR.Clave = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDocumentoR.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumDocumentoR.Location = new System.Drawing.Point(284, 25);
            this.objZalvovexTextEditorNumDocumentoR.MaxLength = 10;
            this.objZalvovexTextEditorNumDocumentoR.Name = "objZalvovexTextEditorNumDocumentoR";
            this.objZalvovexTextEditorNumDocumentoR.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoR.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoR.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoR.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorNumDocumentoR.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorNumDocumentoR.SoloLectura = ((bool)(false));
            this.objZalvovexTextEditorNumDocumentoR.TabIndex = 2;
            this.objZalvovexTextEditorNumDocumentoR.TabStop = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexGroupBoxAccionesC);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexGroupBoxParametrosC);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(606, 204);
            // 
            // objZalvovexGroupBoxAccionesC
            // 
            this.objZalvovexGroupBoxAccionesC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxAccionesC.Clave = ((bool)(false));
            this.objZalvovexGroupBoxAccionesC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAccionesC.Controls.Add(this.objZalvovexButtonGenerarC);
            this.objZalvovexGroupBoxAccionesC.Location = new System.Drawing.Point(10, 114);
            this.objZalvovexGroupBoxAccionesC.ModificableDiseño = true;
            this.objZalvovexGroupBoxAccionesC.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAccionesC.ModificableVisible = true;
            this.objZalvovexGroupBoxAccionesC.Name = "objZalvovexGroupBoxAccionesC";
            this.objZalvovexGroupBoxAccionesC.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAccionesC.Size = new System.Drawing.Size(582, 60);
            this.objZalvovexGroupBoxAccionesC.SoloLectura = false;
            this.objZalvovexGroupBoxAccionesC.TabIndex = 1;
            this.objZalvovexGroupBoxAccionesC.TabStop = false;
            this.objZalvovexGroupBoxAccionesC.Text = "Acciones";
            // 
            // objZalvovexButtonGenerarC
            // 
            this.objZalvovexButtonGenerarC.Clave = false;
            this.objZalvovexButtonGenerarC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonGenerarC.Location = new System.Drawing.Point(302, 20);
            this.objZalvovexButtonGenerarC.ModificableDiseño = true;
            this.objZalvovexButtonGenerarC.ModificableHabilitado = true;
            this.objZalvovexButtonGenerarC.ModificableVisible = true;
            this.objZalvovexButtonGenerarC.Name = "objZalvovexButtonGenerarC";
            this.objZalvovexButtonGenerarC.ZalvovexVisible = true;
            this.objZalvovexButtonGenerarC.Size = new System.Drawing.Size(245, 26);
            this.objZalvovexButtonGenerarC.SoloLectura = false;
            this.objZalvovexButtonGenerarC.TabIndex = 0;
            this.objZalvovexButtonGenerarC.Text = "Generar Asiento de Cierre y Apertura";
            this.objZalvovexButtonGenerarC.Click += new System.EventHandler(this.objZalvovexButtonGenerarC_Click);
            // 
            // objZalvovexGroupBoxParametrosC
            // 
            this.objZalvovexGroupBoxParametrosC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxParametrosC.Clave = ((bool)(false));
            this.objZalvovexGroupBoxParametrosC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexFakeComboBoxEjercicioC);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexLabelNumDocA);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexTextEditorNumDocAperturaC);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexLabelNumDocC);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexTextEditorNumDocCierreC);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexLabelEjercicioApertura);
            this.objZalvovexGroupBoxParametrosC.Controls.Add(this.objZalvovexTextEditorEjercicioC);
            this.objZalvovexGroupBoxParametrosC.Location = new System.Drawing.Point(10, 4);
            this.objZalvovexGroupBoxParametrosC.ModificableDiseño = true;
            this.objZalvovexGroupBoxParametrosC.ModificableHabilitado = true;
            this.objZalvovexGroupBoxParametrosC.ModificableVisible = true;
            this.objZalvovexGroupBoxParametrosC.Name = "objZalvovexGroupBoxParametrosC";
            this.objZalvovexGroupBoxParametrosC.ZalvovexVisible = true;
            this.objZalvovexGroupBoxParametrosC.Size = new System.Drawing.Size(582, 107);
            this.objZalvovexGroupBoxParametrosC.SoloLectura = false;
            this.objZalvovexGroupBoxParametrosC.TabIndex = 0;
            this.objZalvovexGroupBoxParametrosC.TabStop = false;
            this.objZalvovexGroupBoxParametrosC.Text = "Parámetros";
            // 
            // objZalvovexFakeComboBoxEjercicioC
            // 
            this.objZalvovexFakeComboBoxEjercicioC.ControlsLayout = Zalvovex.WinForms.Controllers.Controls.ZalvovexFakeCombo.ZalvovexFakeComboLayout.VERTICAL;
            this.objZalvovexFakeComboBoxEjercicioC.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioC.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioC.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexFakeComboBoxEjercicioC.Location = new System.Drawing.Point(30, 27);
            this.objZalvovexFakeComboBoxEjercicioC.Name = "objZalvovexFakeComboBoxEjercicioC";
            this.objZalvovexFakeComboBoxEjercicioC.Predecessor = this.objZalvovexDomainComboBoxEmpresa;
            this.objZalvovexFakeComboBoxEjercicioC.SearchButtonEnabled = true;
            this.objZalvovexFakeComboBoxEjercicioC.Size = new System.Drawing.Size(251, 20);
            this.objZalvovexFakeComboBoxEjercicioC.TabIndex = 0;
            this.objZalvovexFakeComboBoxEjercicioC.Title = "Ejercicio de Cierre";
            this.objZalvovexFakeComboBoxEjercicioC.TitleWidth = 130;
            this.objZalvovexFakeComboBoxEjercicioC.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.EJERCICIO;
            this.objZalvovexFakeComboBoxEjercicioC.Leave += new System.EventHandler(this.objZalvovexFakeComboBoxEjercicioC_Leave);
            // 
            // objZalvovexLabelNumDocA
            // 
            this.objZalvovexLabelNumDocA.Clave = ((bool)(false));
            this.objZalvovexLabelNumDocA.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumDocA.Location = new System.Drawing.Point(302, 68);
            this.objZalvovexLabelNumDocA.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelNumDocA.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelNumDocA.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelNumDocA.Name = "objZalvovexLabelNumDocA";
            this.objZalvovexLabelNumDocA.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelNumDocA.Size = new System.Drawing.Size(141, 16);
            this.objZalvovexLabelNumDocA.SoloLectura = ((bool)(false));
            this.objZalvovexLabelNumDocA.TabIndex = 5;
            this.objZalvovexLabelNumDocA.Text = "Nº Documento de Apertura";
            // 
            // objZalvovexTextEditorNumDocAperturaC
            // 
            this.objZalvovexTextEditorNumDocAperturaC.AutoSize = false;
            this.objZalvovexTextEditorNumDocAperturaC.Clave = ((bool)(false));
            this.objZalvovexTextEditorNumDocAperturaC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDocAperturaC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumDocAperturaC.Location = new System.Drawing.Point(448, 66);
            this.objZalvovexTextEditorNumDocAperturaC.MaxLength = 10;
            this.objZalvovexTextEditorNumDocAperturaC.Name = "objZalvovexTextEditorNumDocAperturaC";
            this.objZalvovexTextEditorNumDocAperturaC.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorNumDocAperturaC.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorNumDocAperturaC.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorNumDocAperturaC.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorNumDocAperturaC.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorNumDocAperturaC.SoloLectura = ((bool)(false));
            this.objZalvovexTextEditorNumDocAperturaC.TabIndex = 6;
            this.objZalvovexTextEditorNumDocAperturaC.TabStop = false;
            // 
            // objZalvovexLabelNumDocC
            // 
            this.objZalvovexLabelNumDocC.Clave = ((bool)(false));
            this.objZalvovexLabelNumDocC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumDocC.Location = new System.Drawing.Point(30, 68);
            this.objZalvovexLabelNumDocC.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelNumDocC.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelNumDocC.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelNumDocC.Name = "objZalvovexLabelNumDocC";
            this.objZalvovexLabelNumDocC.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelNumDocC.Size = new System.Drawing.Size(129, 16);
            this.objZalvovexLabelNumDocC.SoloLectura = ((bool)(false));
            this.objZalvovexLabelNumDocC.TabIndex = 3;
            this.objZalvovexLabelNumDocC.Text = "Nº Documento de Cierre";
            // 
            // objZalvovexTextEditorNumDocCierreC
            // 
            this.objZalvovexTextEditorNumDocCierreC.AutoSize = false;
            this.objZalvovexTextEditorNumDocCierreC.Clave = ((bool)(false));
            this.objZalvovexTextEditorNumDocCierreC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumDocCierreC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumDocCierreC.Location = new System.Drawing.Point(165, 66);
            this.objZalvovexTextEditorNumDocCierreC.MaxLength = 10;
            this.objZalvovexTextEditorNumDocCierreC.Name = "objZalvovexTextEditorNumDocCierreC";
            this.objZalvovexTextEditorNumDocCierreC.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorNumDocCierreC.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorNumDocCierreC.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorNumDocCierreC.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorNumDocCierreC.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorNumDocCierreC.SoloLectura = ((bool)(false));
            this.objZalvovexTextEditorNumDocCierreC.TabIndex = 4;
            this.objZalvovexTextEditorNumDocCierreC.TabStop = false;
            // 
            // objZalvovexLabelEjercicioApertura
            // 
            this.objZalvovexLabelEjercicioApertura.Clave = ((bool)(false));
            this.objZalvovexLabelEjercicioApertura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEjercicioApertura.Location = new System.Drawing.Point(302, 29);
            this.objZalvovexLabelEjercicioApertura.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelEjercicioApertura.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelEjercicioApertura.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelEjercicioApertura.Name = "objZalvovexLabelEjercicioApertura";
            this.objZalvovexLabelEjercicioApertura.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelEjercicioApertura.Size = new System.Drawing.Size(94, 16);
            this.objZalvovexLabelEjercicioApertura.SoloLectura = ((bool)(false));
            this.objZalvovexLabelEjercicioApertura.TabIndex = 1;
            this.objZalvovexLabelEjercicioApertura.Text = "Ejercicio Apertura";
            // 
            // objZalvovexTextEditorEjercicioC
            // 
            this.objZalvovexTextEditorEjercicioC.AutoSize = false;
            this.objZalvovexTextEditorEjercicioC.Clave = ((bool)(false));
            this.objZalvovexTextEditorEjercicioC.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEjercicioC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorEjercicioC.Location = new System.Drawing.Point(448, 27);
            this.objZalvovexTextEditorEjercicioC.MaxLength = 4;
            this.objZalvovexTextEditorEjercicioC.Name = "objZalvovexTextEditorEjercicioC";
            this.objZalvovexTextEditorEjercicioC.ModificableDiseño = ((bool)(true));
            this.objZalvovexTextEditorEjercicioC.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTextEditorEjercicioC.ModificableVisible = ((bool)(false));
            this.objZalvovexTextEditorEjercicioC.ReadOnly = true;
            this.objZalvovexTextEditorEjercicioC.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTextEditorEjercicioC.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexTextEditorEjercicioC.SoloLectura = ((bool)(true));
            this.objZalvovexTextEditorEjercicioC.TabIndex = 2;
            this.objZalvovexTextEditorEjercicioC.TabStop = false;
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxEmpresa.Clave = ((bool)(false));
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexDomainComboBoxEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(12, 12);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(616, 58);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Filtro";
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = ((bool)(false));
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(34, 21);
            this.objZalvovexLabelEmpresa.ModificableDiseño = ((bool)(true));
            this.objZalvovexLabelEmpresa.ModificableHabilitado = ((bool)(true));
            this.objZalvovexLabelEmpresa.ModificableVisible = ((bool)(true));
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = ((bool)(true));
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(58, 16);
            this.objZalvovexLabelEmpresa.SoloLectura = ((bool)(false));
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexGroupBoxProceso
            // 
            this.objZalvovexGroupBoxProceso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxProceso.Clave = ((bool)(false));
            this.objZalvovexGroupBoxProceso.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxProceso.Controls.Add(this.objZalvovexTabDetalles);
            this.objZalvovexGroupBoxProceso.Location = new System.Drawing.Point(12, 76);
            this.objZalvovexGroupBoxProceso.ModificableDiseño = ((bool)(true));
            this.objZalvovexGroupBoxProceso.ModificableHabilitado = ((bool)(true));
            this.objZalvovexGroupBoxProceso.ModificableVisible = ((bool)(true));
            this.objZalvovexGroupBoxProceso.Name = "objZalvovexGroupBoxProceso";
            this.objZalvovexGroupBoxProceso.ZalvovexVisible = ((bool)(true));
            this.objZalvovexGroupBoxProceso.Size = new System.Drawing.Size(616, 249);
            this.objZalvovexGroupBoxProceso.SoloLectura = ((bool)(false));
            this.objZalvovexGroupBoxProceso.TabIndex = 1;
            this.objZalvovexGroupBoxProceso.TabStop = false;
            this.objZalvovexGroupBoxProceso.Text = "Procesos";
            // 
            // objZalvovexTabDetalles
            // 
            this.objZalvovexTabDetalles.Clave = ((bool)(false));
            this.objZalvovexTabDetalles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabDetalles.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabDetalles.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabDetalles.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabDetalles.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabDetalles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexTabDetalles.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexTabDetalles.ModificableDiseño = ((bool)(true));
            this.objZalvovexTabDetalles.ModificableHabilitado = ((bool)(true));
            this.objZalvovexTabDetalles.ModificableVisible = ((bool)(true));
            this.objZalvovexTabDetalles.Name = "objZalvovexTabDetalles";
            this.objZalvovexTabDetalles.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabDetalles.ZalvovexVisible = ((bool)(true));
            this.objZalvovexTabDetalles.Size = new System.Drawing.Size(610, 230);
            this.objZalvovexTabDetalles.SoloLectura = ((bool)(false));
            this.objZalvovexTabDetalles.TabIndex = 0;
            ultraTab4.Key = "TabApertura";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "Asiento Provisional de Apertura";
            ultraTab5.Key = "TabRegulariza";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Asiento de Regularización";
            ultraTab6.Key = "TabCierre";
            ultraTab6.TabPage = this.ultraTabPageControl3;
            ultraTab6.Text = "Asiento de Cierre y Apertura";
            this.objZalvovexTabDetalles.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(606, 204);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FinEjercicioContableInitialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 337);
            this.Controls.Add(this.objZalvovexGroupBoxProceso);
            this.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.Name = "FinEjercicioContableInitialForm";
            this.Text = "Proceso de Fin de Ejercicio Contable";                     
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FinEjercicioContableInitialForm_FormClosed);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.objZalvovexGroupBoxAccionesA.ResumeLayout(false);
            this.objZalvovexGroupBoxParametrosA.ResumeLayout(false);
            this.objZalvovexGroupBoxParametrosA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocumentoA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorAperturaA)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.objZalvovexGroupBoxAccionesR.ResumeLayout(false);
            this.objZalvovexGroupBoxParametrosR.ResumeLayout(false);
            this.objZalvovexGroupBoxParametrosR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocumentoR)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.objZalvovexGroupBoxAccionesC.ResumeLayout(false);
            this.objZalvovexGroupBoxParametrosC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocAperturaC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumDocCierreC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEjercicioC)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            this.objZalvovexGroupBoxProceso.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabDetalles)).EndInit();
            this.objZalvovexTabDetalles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
