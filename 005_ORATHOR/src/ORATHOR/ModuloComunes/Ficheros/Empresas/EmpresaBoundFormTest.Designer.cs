namespace ORATHOR.ModuloComunes.Ficheros.Empresas
{
    partial class EmpresaBoundFormTest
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
        /// Required method for Designer support 
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.objZalvovexTextEditorPaisEmp = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel13 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexButton3 = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridSeries = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAgregarDel = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDelegaciones = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBuscarMoneda = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_BuscarCodigoPostal = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorMail = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorFax = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorTel = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel12 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel11 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel10 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPob = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorProv = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDesCodPos = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexNumericEditorCodPos = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorPais = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDom = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel7 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel6 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorMonDes = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorMonCod = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCIF = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDen = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodEmp = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPais = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPaisEmp)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeries)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDelegaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesCodPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonDes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonCod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorPaisEmp
            // 
            this.objZalvovexTextEditorPaisEmp.Clave = false;
            this.objZalvovexTextEditorPaisEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPaisEmp.Location = new System.Drawing.Point(67, 39);
            this.objZalvovexTextEditorPaisEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorPaisEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorPaisEmp.ModificableVisible = true;
            this.objZalvovexTextEditorPaisEmp.Name = "objZalvovexTextEditorPaisEmp";
            this.objZalvovexTextEditorPaisEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorPaisEmp.Size = new System.Drawing.Size(78, 21);
            this.objZalvovexTextEditorPaisEmp.SoloLectura = false;
            this.objZalvovexTextEditorPaisEmp.TabIndex = 46;
            // 
            // zalvovexLabel13
            // 
            this.zalvovexLabel13.Clave = false;
            this.zalvovexLabel13.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel13.Location = new System.Drawing.Point(11, 42);
            this.zalvovexLabel13.ModificableDiseño = true;
            this.zalvovexLabel13.ModificableHabilitado = true;
            this.zalvovexLabel13.ModificableVisible = true;
            this.zalvovexLabel13.Name = "zalvovexLabel13";
            this.zalvovexLabel13.ZalvovexVisible = true;
            this.zalvovexLabel13.Size = new System.Drawing.Size(33, 18);
            this.zalvovexLabel13.SoloLectura = false;
            this.zalvovexLabel13.TabIndex = 45;
            this.zalvovexLabel13.Text = "País";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(669, 534);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(94, 27);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 44;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(415, 534);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(89, 27);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 43;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.zalvovexButton3);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGridSeries);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(12, 359);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(810, 169);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 42;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Series";
            // 
            // zalvovexButton3
            // 
            this.zalvovexButton3.Clave = false;
            this.zalvovexButton3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButton3.Location = new System.Drawing.Point(735, 19);
            this.zalvovexButton3.ModificableDiseño = true;
            this.zalvovexButton3.ModificableHabilitado = true;
            this.zalvovexButton3.ModificableVisible = true;
            this.zalvovexButton3.Name = "zalvovexButton3";
            this.zalvovexButton3.ZalvovexVisible = true;
            this.zalvovexButton3.Size = new System.Drawing.Size(68, 27);
            this.zalvovexButton3.SoloLectura = false;
            this.zalvovexButton3.TabIndex = 11;
            this.zalvovexButton3.Text = "Agregar";
            this.zalvovexButton3.Click += new System.EventHandler(this.objZalvovexButtonAgregarSerie_Click);
            // 
            // objZalvovexWinGridSeries
            // 
            this.objZalvovexWinGridSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridSeries.Clave = false;
            this.objZalvovexWinGridSeries.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.FontData.BoldAsString = "False";
            this.objZalvovexWinGridSeries.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridSeries.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.objZalvovexWinGridSeries.DisplayLayout.Override.RowAppearance = appearance2;
            appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance4.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.objZalvovexWinGridSeries.DisplayLayout.Override.RowSelectorAppearance = appearance4;
            this.objZalvovexWinGridSeries.EventCounter = 0;
            this.objZalvovexWinGridSeries.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGridSeries.ModificableDiseño = true;
            this.objZalvovexWinGridSeries.ModificableHabilitado = true;
            this.objZalvovexWinGridSeries.ModificableVisible = false;
            this.objZalvovexWinGridSeries.Name = "objZalvovexWinGridSeries";
            this.objZalvovexWinGridSeries.ZalvovexVisible = true;
            this.objZalvovexWinGridSeries.Size = new System.Drawing.Size(723, 144);
            this.objZalvovexWinGridSeries.SoloLectura = true;
            this.objZalvovexWinGridSeries.TabIndex = 9;
            this.objZalvovexWinGridSeries.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonAgregarDel);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGridDelegaciones);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(12, 136);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(810, 208);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 41;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Delegaciones";
            // 
            // objZalvovexButtonAgregarDel
            // 
            this.objZalvovexButtonAgregarDel.Clave = false;
            this.objZalvovexButtonAgregarDel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAgregarDel.Location = new System.Drawing.Point(736, 19);
            this.objZalvovexButtonAgregarDel.ModificableDiseño = true;
            this.objZalvovexButtonAgregarDel.ModificableHabilitado = true;
            this.objZalvovexButtonAgregarDel.ModificableVisible = true;
            this.objZalvovexButtonAgregarDel.Name = "objZalvovexButtonAgregarDel";
            this.objZalvovexButtonAgregarDel.ZalvovexVisible = true;
            this.objZalvovexButtonAgregarDel.Size = new System.Drawing.Size(68, 30);
            this.objZalvovexButtonAgregarDel.SoloLectura = false;
            this.objZalvovexButtonAgregarDel.TabIndex = 10;
            this.objZalvovexButtonAgregarDel.Text = "Agregar";
            this.objZalvovexButtonAgregarDel.Click += new System.EventHandler(this.objZalvovexButtonAgregarDel_Click);
            // 
            // objZalvovexWinGridDelegaciones
            // 
            this.objZalvovexWinGridDelegaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDelegaciones.Clave = false;
            this.objZalvovexWinGridDelegaciones.ColorDeFondo = System.Drawing.Color.Empty;
            appearance5.FontData.BoldAsString = "False";
            this.objZalvovexWinGridDelegaciones.DisplayLayout.Appearance = appearance5;
            this.objZalvovexWinGridDelegaciones.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.objZalvovexWinGridDelegaciones.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance7.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this.objZalvovexWinGridDelegaciones.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            this.objZalvovexWinGridDelegaciones.EventCounter = 0;
            this.objZalvovexWinGridDelegaciones.Location = new System.Drawing.Point(8, 18);
            this.objZalvovexWinGridDelegaciones.ModificableDiseño = true;
            this.objZalvovexWinGridDelegaciones.ModificableHabilitado = true;
            this.objZalvovexWinGridDelegaciones.ModificableVisible = false;
            this.objZalvovexWinGridDelegaciones.Name = "objZalvovexWinGridDelegaciones";
            this.objZalvovexWinGridDelegaciones.ZalvovexVisible = true;
            this.objZalvovexWinGridDelegaciones.Size = new System.Drawing.Size(721, 184);
            this.objZalvovexWinGridDelegaciones.SoloLectura = true;
            this.objZalvovexWinGridDelegaciones.TabIndex = 10;
            this.objZalvovexWinGridDelegaciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(151, 12);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 40;
            this.objZalvovexButtonBuscarEmpresa.TabStop = false;
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexButtonBuscarMoneda
            // 
            this.objZalvovexButtonBuscarMoneda.Clave = false;
            this.objZalvovexButtonBuscarMoneda.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarMoneda.Location = new System.Drawing.Point(603, 39);
            this.objZalvovexButtonBuscarMoneda.ModificableDiseño = true;
            this.objZalvovexButtonBuscarMoneda.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarMoneda.ModificableVisible = true;
            this.objZalvovexButtonBuscarMoneda.Name = "objZalvovexButtonBuscarMoneda";
            this.objZalvovexButtonBuscarMoneda.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarMoneda.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarMoneda.SoloLectura = false;
            this.objZalvovexButtonBuscarMoneda.TabIndex = 39;
            this.objZalvovexButtonBuscarMoneda.TabStop = false;
            this.objZalvovexButtonBuscarMoneda.Click += new System.EventHandler(this.objZalvovexButtonBuscarMoneda_Click);
            // 
            // objZalvovexButton_BuscarCodigoPostal
            // 
            this.objZalvovexButton_BuscarCodigoPostal.Clave = false;
            this.objZalvovexButton_BuscarCodigoPostal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarCodigoPostal.Location = new System.Drawing.Point(171, 94);
            this.objZalvovexButton_BuscarCodigoPostal.ModificableDiseño = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarCodigoPostal.ModificableVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Name = "objZalvovexButton_BuscarCodigoPostal";
            this.objZalvovexButton_BuscarCodigoPostal.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarCodigoPostal.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarCodigoPostal.SoloLectura = false;
            this.objZalvovexButton_BuscarCodigoPostal.TabIndex = 38;
            this.objZalvovexButton_BuscarCodigoPostal.TabStop = false;
            this.objZalvovexButton_BuscarCodigoPostal.Click += new System.EventHandler(this.objZalvovexButton_BuscarCodigoPostal_Click);
            // 
            // objZalvovexTextEditorMail
            // 
            this.objZalvovexTextEditorMail.Clave = false;
            this.objZalvovexTextEditorMail.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMail.Location = new System.Drawing.Point(668, 66);
            this.objZalvovexTextEditorMail.ModificableDiseño = true;
            this.objZalvovexTextEditorMail.ModificableHabilitado = true;
            this.objZalvovexTextEditorMail.ModificableVisible = true;
            this.objZalvovexTextEditorMail.Name = "objZalvovexTextEditorMail";
            this.objZalvovexTextEditorMail.ZalvovexVisible = true;
            this.objZalvovexTextEditorMail.Size = new System.Drawing.Size(174, 21);
            this.objZalvovexTextEditorMail.SoloLectura = false;
            this.objZalvovexTextEditorMail.TabIndex = 36;
            // 
            // objZalvovexTextEditorFax
            // 
            this.objZalvovexTextEditorFax.Clave = false;
            this.objZalvovexTextEditorFax.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFax.Location = new System.Drawing.Point(469, 66);
            this.objZalvovexTextEditorFax.ModificableDiseño = true;
            this.objZalvovexTextEditorFax.ModificableHabilitado = true;
            this.objZalvovexTextEditorFax.ModificableVisible = true;
            this.objZalvovexTextEditorFax.Name = "objZalvovexTextEditorFax";
            this.objZalvovexTextEditorFax.ZalvovexVisible = true;
            this.objZalvovexTextEditorFax.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexTextEditorFax.SoloLectura = false;
            this.objZalvovexTextEditorFax.TabIndex = 35;
            // 
            // objZalvovexTextEditorTel
            // 
            this.objZalvovexTextEditorTel.Clave = false;
            this.objZalvovexTextEditorTel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTel.Location = new System.Drawing.Point(279, 39);
            this.objZalvovexTextEditorTel.ModificableDiseño = true;
            this.objZalvovexTextEditorTel.ModificableHabilitado = true;
            this.objZalvovexTextEditorTel.ModificableVisible = true;
            this.objZalvovexTextEditorTel.Name = "objZalvovexTextEditorTel";
            this.objZalvovexTextEditorTel.ZalvovexVisible = true;
            this.objZalvovexTextEditorTel.Size = new System.Drawing.Size(130, 21);
            this.objZalvovexTextEditorTel.SoloLectura = false;
            this.objZalvovexTextEditorTel.TabIndex = 34;
            // 
            // zalvovexLabel12
            // 
            this.zalvovexLabel12.Clave = false;
            this.zalvovexLabel12.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel12.Location = new System.Drawing.Point(614, 69);
            this.zalvovexLabel12.ModificableDiseño = true;
            this.zalvovexLabel12.ModificableHabilitado = true;
            this.zalvovexLabel12.ModificableVisible = true;
            this.zalvovexLabel12.Name = "zalvovexLabel12";
            this.zalvovexLabel12.ZalvovexVisible = true;
            this.zalvovexLabel12.Size = new System.Drawing.Size(37, 18);
            this.zalvovexLabel12.SoloLectura = false;
            this.zalvovexLabel12.TabIndex = 33;
            this.zalvovexLabel12.Text = "E-Mail";
            // 
            // zalvovexLabel11
            // 
            this.zalvovexLabel11.Clave = false;
            this.zalvovexLabel11.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel11.Location = new System.Drawing.Point(421, 69);
            this.zalvovexLabel11.ModificableDiseño = true;
            this.zalvovexLabel11.ModificableHabilitado = true;
            this.zalvovexLabel11.ModificableVisible = true;
            this.zalvovexLabel11.Name = "zalvovexLabel11";
            this.zalvovexLabel11.ZalvovexVisible = true;
            this.zalvovexLabel11.Size = new System.Drawing.Size(31, 18);
            this.zalvovexLabel11.SoloLectura = false;
            this.zalvovexLabel11.TabIndex = 32;
            this.zalvovexLabel11.Text = "Fax";
            // 
            // zalvovexLabel10
            // 
            this.zalvovexLabel10.Clave = false;
            this.zalvovexLabel10.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel10.Location = new System.Drawing.Point(226, 39);
            this.zalvovexLabel10.ModificableDiseño = true;
            this.zalvovexLabel10.ModificableHabilitado = true;
            this.zalvovexLabel10.ModificableVisible = true;
            this.zalvovexLabel10.Name = "zalvovexLabel10";
            this.zalvovexLabel10.ZalvovexVisible = true;
            this.zalvovexLabel10.Size = new System.Drawing.Size(59, 18);
            this.zalvovexLabel10.SoloLectura = false;
            this.zalvovexLabel10.TabIndex = 31;
            this.zalvovexLabel10.Text = "Teléfono";
            // 
            // objZalvovexTextEditorPob
            // 
            this.objZalvovexTextEditorPob.Clave = false;
            this.objZalvovexTextEditorPob.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPob.Location = new System.Drawing.Point(394, 93);
            this.objZalvovexTextEditorPob.ModificableDiseño = true;
            this.objZalvovexTextEditorPob.ModificableHabilitado = true;
            this.objZalvovexTextEditorPob.ModificableVisible = true;
            this.objZalvovexTextEditorPob.Name = "objZalvovexTextEditorPob";
            this.objZalvovexTextEditorPob.ReadOnly = true;
            this.objZalvovexTextEditorPob.ZalvovexVisible = true;
            this.objZalvovexTextEditorPob.Size = new System.Drawing.Size(128, 21);
            this.objZalvovexTextEditorPob.SoloLectura = true;
            this.objZalvovexTextEditorPob.TabIndex = 30;
            // 
            // objZalvovexTextEditorProv
            // 
            this.objZalvovexTextEditorProv.Clave = false;
            this.objZalvovexTextEditorProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProv.Location = new System.Drawing.Point(587, 93);
            this.objZalvovexTextEditorProv.ModificableDiseño = true;
            this.objZalvovexTextEditorProv.ModificableHabilitado = true;
            this.objZalvovexTextEditorProv.ModificableVisible = true;
            this.objZalvovexTextEditorProv.Name = "objZalvovexTextEditorProv";
            this.objZalvovexTextEditorProv.ReadOnly = true;
            this.objZalvovexTextEditorProv.ZalvovexVisible = true;
            this.objZalvovexTextEditorProv.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexTextEditorProv.SoloLectura = true;
            this.objZalvovexTextEditorProv.TabIndex = 29;
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(528, 97);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(53, 18);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 28;
            this.zalvovexLabel9.Text = "Provincia";
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(300, 97);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(80, 18);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 27;
            this.zalvovexLabel8.Text = "Población";
            // 
            // objZalvovexTextEditorDesCodPos
            // 
            this.objZalvovexTextEditorDesCodPos.Clave = false;
            this.objZalvovexTextEditorDesCodPos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDesCodPos.Location = new System.Drawing.Point(223, 93);
            this.objZalvovexTextEditorDesCodPos.ModificableDiseño = true;
            this.objZalvovexTextEditorDesCodPos.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesCodPos.ModificableVisible = true;
            this.objZalvovexTextEditorDesCodPos.Name = "objZalvovexTextEditorDesCodPos";
            this.objZalvovexTextEditorDesCodPos.ReadOnly = true;
            this.objZalvovexTextEditorDesCodPos.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesCodPos.Size = new System.Drawing.Size(71, 21);
            this.objZalvovexTextEditorDesCodPos.SoloLectura = true;
            this.objZalvovexTextEditorDesCodPos.TabIndex = 26;
            // 
            // objZalvovexNumericEditorCodPos
            // 
            this.objZalvovexNumericEditorCodPos.Clave = false;
            this.objZalvovexNumericEditorCodPos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodPos.Location = new System.Drawing.Point(97, 93);
            this.objZalvovexNumericEditorCodPos.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodPos.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodPos.ModificableVisible = true;
            this.objZalvovexNumericEditorCodPos.Name = "objZalvovexNumericEditorCodPos";
            this.objZalvovexNumericEditorCodPos.PromptChar = ' ';
            this.objZalvovexNumericEditorCodPos.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodPos.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditorCodPos.SoloLectura = false;
            this.objZalvovexNumericEditorCodPos.TabIndex = 25;
            this.objZalvovexNumericEditorCodPos.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodPos_ValueChanged);
            this.objZalvovexNumericEditorCodPos.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodPos_Leave);
            // 
            // objZalvovexTextEditorPais
            // 
            this.objZalvovexTextEditorPais.Clave = false;
            this.objZalvovexTextEditorPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPais.Location = new System.Drawing.Point(736, 93);
            this.objZalvovexTextEditorPais.ModificableDiseño = true;
            this.objZalvovexTextEditorPais.ModificableHabilitado = true;
            this.objZalvovexTextEditorPais.ModificableVisible = true;
            this.objZalvovexTextEditorPais.Name = "objZalvovexTextEditorPais";
            this.objZalvovexTextEditorPais.ReadOnly = true;
            this.objZalvovexTextEditorPais.ZalvovexVisible = true;
            this.objZalvovexTextEditorPais.Size = new System.Drawing.Size(106, 21);
            this.objZalvovexTextEditorPais.SoloLectura = true;
            this.objZalvovexTextEditorPais.TabIndex = 24;
            // 
            // objZalvovexTextEditorDom
            // 
            this.objZalvovexTextEditorDom.Clave = false;
            this.objZalvovexTextEditorDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDom.Location = new System.Drawing.Point(73, 66);
            this.objZalvovexTextEditorDom.ModificableDiseño = true;
            this.objZalvovexTextEditorDom.ModificableHabilitado = true;
            this.objZalvovexTextEditorDom.ModificableVisible = true;
            this.objZalvovexTextEditorDom.Name = "objZalvovexTextEditorDom";
            this.objZalvovexTextEditorDom.ZalvovexVisible = true;
            this.objZalvovexTextEditorDom.Size = new System.Drawing.Size(307, 21);
            this.objZalvovexTextEditorDom.SoloLectura = false;
            this.objZalvovexTextEditorDom.TabIndex = 23;
            // 
            // zalvovexLabel7
            // 
            this.zalvovexLabel7.Clave = false;
            this.zalvovexLabel7.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel7.Location = new System.Drawing.Point(11, 96);
            this.zalvovexLabel7.ModificableDiseño = true;
            this.zalvovexLabel7.ModificableHabilitado = true;
            this.zalvovexLabel7.ModificableVisible = true;
            this.zalvovexLabel7.Name = "zalvovexLabel7";
            this.zalvovexLabel7.ZalvovexVisible = true;
            this.zalvovexLabel7.Size = new System.Drawing.Size(80, 18);
            this.zalvovexLabel7.SoloLectura = false;
            this.zalvovexLabel7.TabIndex = 22;
            this.zalvovexLabel7.Text = "Código Postal";
            // 
            // zalvovexLabel6
            // 
            this.zalvovexLabel6.Clave = false;
            this.zalvovexLabel6.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel6.Location = new System.Drawing.Point(697, 97);
            this.zalvovexLabel6.ModificableDiseño = true;
            this.zalvovexLabel6.ModificableHabilitado = true;
            this.zalvovexLabel6.ModificableVisible = true;
            this.zalvovexLabel6.Name = "zalvovexLabel6";
            this.zalvovexLabel6.ZalvovexVisible = true;
            this.zalvovexLabel6.Size = new System.Drawing.Size(33, 18);
            this.zalvovexLabel6.SoloLectura = false;
            this.zalvovexLabel6.TabIndex = 21;
            this.zalvovexLabel6.Text = "País";
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(11, 69);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(59, 18);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 20;
            this.zalvovexLabel5.Text = "Domicilio";
            // 
            // objZalvovexTextEditorMonDes
            // 
            this.objZalvovexTextEditorMonDes.Clave = false;
            this.objZalvovexTextEditorMonDes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMonDes.Location = new System.Drawing.Point(647, 39);
            this.objZalvovexTextEditorMonDes.ModificableDiseño = true;
            this.objZalvovexTextEditorMonDes.ModificableHabilitado = true;
            this.objZalvovexTextEditorMonDes.ModificableVisible = true;
            this.objZalvovexTextEditorMonDes.Name = "objZalvovexTextEditorMonDes";
            this.objZalvovexTextEditorMonDes.ReadOnly = true;
            this.objZalvovexTextEditorMonDes.ZalvovexVisible = true;
            this.objZalvovexTextEditorMonDes.Size = new System.Drawing.Size(189, 21);
            this.objZalvovexTextEditorMonDes.SoloLectura = true;
            this.objZalvovexTextEditorMonDes.TabIndex = 19;
            // 
            // objZalvovexTextEditorMonCod
            // 
            this.objZalvovexTextEditorMonCod.Clave = false;
            this.objZalvovexTextEditorMonCod.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMonCod.Location = new System.Drawing.Point(509, 39);
            this.objZalvovexTextEditorMonCod.ModificableDiseño = true;
            this.objZalvovexTextEditorMonCod.ModificableHabilitado = true;
            this.objZalvovexTextEditorMonCod.ModificableVisible = true;
            this.objZalvovexTextEditorMonCod.Name = "objZalvovexTextEditorMonCod";
            this.objZalvovexTextEditorMonCod.ZalvovexVisible = true;
            this.objZalvovexTextEditorMonCod.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexTextEditorMonCod.SoloLectura = false;
            this.objZalvovexTextEditorMonCod.TabIndex = 18;
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(415, 42);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(80, 18);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 17;
            this.zalvovexLabel4.Text = "Moneda Legal";
            // 
            // objZalvovexTextEditorCIF
            // 
            this.objZalvovexTextEditorCIF.Clave = false;
            this.objZalvovexTextEditorCIF.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCIF.Location = new System.Drawing.Point(681, 12);
            this.objZalvovexTextEditorCIF.ModificableDiseño = true;
            this.objZalvovexTextEditorCIF.ModificableHabilitado = true;
            this.objZalvovexTextEditorCIF.ModificableVisible = true;
            this.objZalvovexTextEditorCIF.Name = "objZalvovexTextEditorCIF";
            this.objZalvovexTextEditorCIF.ZalvovexVisible = true;
            this.objZalvovexTextEditorCIF.Size = new System.Drawing.Size(156, 21);
            this.objZalvovexTextEditorCIF.SoloLectura = false;
            this.objZalvovexTextEditorCIF.TabIndex = 16;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(636, 13);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(39, 15);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 15;
            this.zalvovexLabel3.Text = "CIF";
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(192, 13);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(81, 20);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 14;
            this.zalvovexLabel2.Text = "Denominación";
            // 
            // objZalvovexTextEditorDen
            // 
            this.objZalvovexTextEditorDen.Clave = false;
            this.objZalvovexTextEditorDen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDen.Location = new System.Drawing.Point(279, 12);
            this.objZalvovexTextEditorDen.ModificableDiseño = true;
            this.objZalvovexTextEditorDen.ModificableHabilitado = true;
            this.objZalvovexTextEditorDen.ModificableVisible = true;
            this.objZalvovexTextEditorDen.Name = "objZalvovexTextEditorDen";
            this.objZalvovexTextEditorDen.ZalvovexVisible = true;
            this.objZalvovexTextEditorDen.Size = new System.Drawing.Size(339, 21);
            this.objZalvovexTextEditorDen.SoloLectura = false;
            this.objZalvovexTextEditorDen.TabIndex = 13;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(11, 12);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(48, 21);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 12;
            this.zalvovexLabel1.Text = "Código";
            // 
            // objZalvovexTextEditorCodEmp
            // 
            this.objZalvovexTextEditorCodEmp.Clave = false;
            this.objZalvovexTextEditorCodEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodEmp.Location = new System.Drawing.Point(73, 12);
            this.objZalvovexTextEditorCodEmp.ModificableDiseño = true;
            this.objZalvovexTextEditorCodEmp.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodEmp.ModificableVisible = true;
            this.objZalvovexTextEditorCodEmp.Name = "objZalvovexTextEditorCodEmp";
            this.objZalvovexTextEditorCodEmp.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodEmp.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodEmp.SoloLectura = false;
            this.objZalvovexTextEditorCodEmp.TabIndex = 11;
            // 
            // objZalvovexButtonBuscarPais
            // 
            this.objZalvovexButtonBuscarPais.Clave = false;
            this.objZalvovexButtonBuscarPais.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPais.Location = new System.Drawing.Point(151, 39);
            this.objZalvovexButtonBuscarPais.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPais.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPais.ModificableVisible = true;
            this.objZalvovexButtonBuscarPais.Name = "objZalvovexButtonBuscarPais";
            this.objZalvovexButtonBuscarPais.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPais.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarPais.SoloLectura = false;
            this.objZalvovexButtonBuscarPais.TabIndex = 47;
            this.objZalvovexButtonBuscarPais.TabStop = false;
            this.objZalvovexButtonBuscarPais.Click += new System.EventHandler(this.objZalvovexButtonBuscarPais_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(542, 534);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(94, 27);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 48;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // EmpresaBoundFormTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 573);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonBuscarPais);
            this.Controls.Add(this.objZalvovexTextEditorPaisEmp);
            this.Controls.Add(this.zalvovexLabel13);
            this.Controls.Add(this.objZalvovexButtonCancelar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.Controls.Add(this.objZalvovexButtonBuscarMoneda);
            this.Controls.Add(this.objZalvovexButton_BuscarCodigoPostal);
            this.Controls.Add(this.objZalvovexTextEditorMail);
            this.Controls.Add(this.objZalvovexTextEditorFax);
            this.Controls.Add(this.objZalvovexTextEditorTel);
            this.Controls.Add(this.zalvovexLabel12);
            this.Controls.Add(this.zalvovexLabel11);
            this.Controls.Add(this.zalvovexLabel10);
            this.Controls.Add(this.objZalvovexTextEditorPob);
            this.Controls.Add(this.objZalvovexTextEditorProv);
            this.Controls.Add(this.zalvovexLabel9);
            this.Controls.Add(this.zalvovexLabel8);
            this.Controls.Add(this.objZalvovexTextEditorDesCodPos);
            this.Controls.Add(this.objZalvovexNumericEditorCodPos);
            this.Controls.Add(this.objZalvovexTextEditorPais);
            this.Controls.Add(this.objZalvovexTextEditorDom);
            this.Controls.Add(this.zalvovexLabel7);
            this.Controls.Add(this.zalvovexLabel6);
            this.Controls.Add(this.zalvovexLabel5);
            this.Controls.Add(this.objZalvovexTextEditorMonDes);
            this.Controls.Add(this.objZalvovexTextEditorMonCod);
            this.Controls.Add(this.zalvovexLabel4);
            this.Controls.Add(this.objZalvovexTextEditorCIF);
            this.Controls.Add(this.zalvovexLabel3);
            this.Controls.Add(this.zalvovexLabel2);
            this.Controls.Add(this.objZalvovexTextEditorDen);
            this.Controls.Add(this.zalvovexLabel1);
            this.Controls.Add(this.objZalvovexTextEditorCodEmp);
            this.Name = "EmpresaBoundFormTest";
            this.Text = "A/B/M Empresa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EmpresaBoundFormTest_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPaisEmp)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSeries)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDelegaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesCodPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonDes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonCod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodEmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

      
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDelegaciones;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodEmp;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDen;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCIF;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMonCod;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMonDes;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexLabel zalvovexLabel6;
        private WelriTor.ZalvovexLabel zalvovexLabel7;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDom;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPais;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodPos;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesCodPos;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexLabel zalvovexLabel9;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProv;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPob;
        private WelriTor.ZalvovexLabel zalvovexLabel10;
        private WelriTor.ZalvovexLabel zalvovexLabel11;
        private WelriTor.ZalvovexLabel zalvovexLabel12;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTel;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFax;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMail;
        private WelriTor.ZalvovexButton objZalvovexButton_BuscarCodigoPostal;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarMoneda;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridSeries;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexButton objZalvovexButtonAgregarDel;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexButton zalvovexButton3;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPaisEmp;
        private WelriTor.ZalvovexLabel zalvovexLabel13;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPais;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
     }
}
