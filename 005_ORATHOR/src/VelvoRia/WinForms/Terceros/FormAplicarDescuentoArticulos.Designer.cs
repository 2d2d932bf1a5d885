namespace VelvoRia.WinForms.Terceros
{
    partial class FormAplicarDescuentoArticulos
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxEmpresa;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxArticulos;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetArticulos;
        private WelriTor.ZalvovexButton objZalvovexButtonFamDesde;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFamDesde;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexButton objZalvovexButtonArtDesde;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorArtDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonArtHasta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorArtHasta;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton objZalvovexButtonFamHasta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFamHasta;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexButton objZalvovexButtonCopiar;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorDescuento;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmpresa = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxEmpresa = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorDescuento = new WelriTor.ZalvovexNumericEditor();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxArticulos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonArtHasta = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorArtHasta = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonFamHasta = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorFamHasta = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonFamDesde = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorFamDesde = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonArtDesde = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorArtDesde = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexOptionSetArticulos = new WelriTor.ZalvovexOptionSet();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCopiar = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            this.objZalvovexGroupBoxEmpresa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDescuento)).BeginInit();
            this.objZalvovexGroupBoxArticulos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetArticulos)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.AutoSize = false;
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(11, 17);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(62, 20);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            this.objZalvovexTextEditorEmpresa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorEmpresa_ValueChanged);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(110, 17);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(343, 20);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 2;
            // 
            // objZalvovexButtonBuscarEmpresa
            // 
            this.objZalvovexButtonBuscarEmpresa.Clave = false;
            this.objZalvovexButtonBuscarEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmpresa.Location = new System.Drawing.Point(78, 17);
            this.objZalvovexButtonBuscarEmpresa.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmpresa.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Name = "objZalvovexButtonBuscarEmpresa";
            this.objZalvovexButtonBuscarEmpresa.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmpresa.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarEmpresa.SoloLectura = false;
            this.objZalvovexButtonBuscarEmpresa.TabIndex = 1;
            this.objZalvovexButtonBuscarEmpresa.TabStop = false;
            this.objZalvovexButtonBuscarEmpresa.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmpresa_Click);
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexNumericEditorDescuento);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexButtonBuscarEmpresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(6, 7);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(611, 46);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 0;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // objZalvovexNumericEditorDescuento
            // 
            this.objZalvovexNumericEditorDescuento.Clave = false;
            this.objZalvovexNumericEditorDescuento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDescuento.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorDescuento.Location = new System.Drawing.Point(523, 17);
            this.objZalvovexNumericEditorDescuento.MaskInput = "{double:3.2}";
            this.objZalvovexNumericEditorDescuento.MaxValue = 100;
            this.objZalvovexNumericEditorDescuento.MinValue = 0;
            this.objZalvovexNumericEditorDescuento.ModificableDiseño = true;
            this.objZalvovexNumericEditorDescuento.ModificableHabilitado = true;
            this.objZalvovexNumericEditorDescuento.ModificableVisible = true;
            this.objZalvovexNumericEditorDescuento.Name = "objZalvovexNumericEditorDescuento";
            this.objZalvovexNumericEditorDescuento.Nullable = true;
            this.objZalvovexNumericEditorDescuento.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorDescuento.PromptChar = ' ';
            this.objZalvovexNumericEditorDescuento.ZalvovexVisible = true;
            this.objZalvovexNumericEditorDescuento.Size = new System.Drawing.Size(68, 21);
            this.objZalvovexNumericEditorDescuento.SoloLectura = false;
            this.objZalvovexNumericEditorDescuento.TabIndex = 8;
            this.objZalvovexNumericEditorDescuento.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexNumericEditorDescuento.Value = null;
            this.objZalvovexNumericEditorDescuento.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorDescuento_ValueChanged);
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(462, 19);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(69, 16);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 3;
            this.zalvovexLabel4.Text = "Descuento";
            // 
            // objZalvovexGroupBoxArticulos
            // 
            this.objZalvovexGroupBoxArticulos.Clave = false;
            this.objZalvovexGroupBoxArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonArtHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorArtHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonFamHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorFamHasta);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonFamDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorFamDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexButtonArtDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexTextEditorArtDesde);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexLabelCliente);
            this.objZalvovexGroupBoxArticulos.Controls.Add(this.objZalvovexOptionSetArticulos);
            this.objZalvovexGroupBoxArticulos.Location = new System.Drawing.Point(6, 58);
            this.objZalvovexGroupBoxArticulos.ModificableDiseño = true;
            this.objZalvovexGroupBoxArticulos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxArticulos.ModificableVisible = true;
            this.objZalvovexGroupBoxArticulos.Name = "objZalvovexGroupBoxArticulos";
            this.objZalvovexGroupBoxArticulos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxArticulos.Size = new System.Drawing.Size(611, 131);
            this.objZalvovexGroupBoxArticulos.SoloLectura = false;
            this.objZalvovexGroupBoxArticulos.TabIndex = 1;
            this.objZalvovexGroupBoxArticulos.TabStop = false;
            this.objZalvovexGroupBoxArticulos.Text = "Articulos";
            // 
            // objZalvovexButtonArtHasta
            // 
            this.objZalvovexButtonArtHasta.Clave = false;
            this.objZalvovexButtonArtHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonArtHasta.Enabled = false;
            this.objZalvovexButtonArtHasta.Location = new System.Drawing.Point(567, 54);
            this.objZalvovexButtonArtHasta.ModificableDiseño = true;
            this.objZalvovexButtonArtHasta.ModificableHabilitado = true;
            this.objZalvovexButtonArtHasta.ModificableVisible = true;
            this.objZalvovexButtonArtHasta.Name = "objZalvovexButtonArtHasta";
            this.objZalvovexButtonArtHasta.ZalvovexVisible = true;
            this.objZalvovexButtonArtHasta.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonArtHasta.SoloLectura = false;
            this.objZalvovexButtonArtHasta.TabIndex = 6;
            this.objZalvovexButtonArtHasta.TabStop = false;
            this.objZalvovexButtonArtHasta.Click += new System.EventHandler(this.objZalvovexButtonArtHasta_Click);
            // 
            // objZalvovexTextEditorArtHasta
            // 
            this.objZalvovexTextEditorArtHasta.AutoSize = false;
            this.objZalvovexTextEditorArtHasta.Clave = false;
            this.objZalvovexTextEditorArtHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorArtHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorArtHasta.Enabled = false;
            this.objZalvovexTextEditorArtHasta.Location = new System.Drawing.Point(451, 54);
            this.objZalvovexTextEditorArtHasta.ModificableDiseño = true;
            this.objZalvovexTextEditorArtHasta.ModificableHabilitado = true;
            this.objZalvovexTextEditorArtHasta.ModificableVisible = false;
            this.objZalvovexTextEditorArtHasta.Name = "objZalvovexTextEditorArtHasta";
            this.objZalvovexTextEditorArtHasta.ZalvovexVisible = true;
            this.objZalvovexTextEditorArtHasta.Size = new System.Drawing.Size(110, 20);
            this.objZalvovexTextEditorArtHasta.SoloLectura = false;
            this.objZalvovexTextEditorArtHasta.TabIndex = 5;
            this.objZalvovexTextEditorArtHasta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorArtHasta_ValueChanged);
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(413, 56);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Hasta";
            // 
            // objZalvovexButtonFamHasta
            // 
            this.objZalvovexButtonFamHasta.Clave = false;
            this.objZalvovexButtonFamHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFamHasta.Enabled = false;
            this.objZalvovexButtonFamHasta.Location = new System.Drawing.Point(508, 84);
            this.objZalvovexButtonFamHasta.ModificableDiseño = true;
            this.objZalvovexButtonFamHasta.ModificableHabilitado = true;
            this.objZalvovexButtonFamHasta.ModificableVisible = true;
            this.objZalvovexButtonFamHasta.Name = "objZalvovexButtonFamHasta";
            this.objZalvovexButtonFamHasta.ZalvovexVisible = true;
            this.objZalvovexButtonFamHasta.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFamHasta.SoloLectura = false;
            this.objZalvovexButtonFamHasta.TabIndex = 12;
            this.objZalvovexButtonFamHasta.TabStop = false;
            this.objZalvovexButtonFamHasta.Click += new System.EventHandler(this.objZalvovexButtonFamHasta_Click);
            // 
            // objZalvovexTextEditorFamHasta
            // 
            this.objZalvovexTextEditorFamHasta.AutoSize = false;
            this.objZalvovexTextEditorFamHasta.Clave = false;
            this.objZalvovexTextEditorFamHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFamHasta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFamHasta.Enabled = false;
            this.objZalvovexTextEditorFamHasta.Location = new System.Drawing.Point(451, 84);
            this.objZalvovexTextEditorFamHasta.ModificableDiseño = true;
            this.objZalvovexTextEditorFamHasta.ModificableHabilitado = true;
            this.objZalvovexTextEditorFamHasta.ModificableVisible = false;
            this.objZalvovexTextEditorFamHasta.Name = "objZalvovexTextEditorFamHasta";
            this.objZalvovexTextEditorFamHasta.ZalvovexVisible = true;
            this.objZalvovexTextEditorFamHasta.Size = new System.Drawing.Size(51, 20);
            this.objZalvovexTextEditorFamHasta.SoloLectura = false;
            this.objZalvovexTextEditorFamHasta.TabIndex = 11;
            this.objZalvovexTextEditorFamHasta.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFamHasta_ValueChanged);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(413, 86);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 10;
            this.zalvovexLabel2.Text = "Hasta";
            // 
            // objZalvovexButtonFamDesde
            // 
            this.objZalvovexButtonFamDesde.Clave = false;
            this.objZalvovexButtonFamDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFamDesde.Enabled = false;
            this.objZalvovexButtonFamDesde.Location = new System.Drawing.Point(317, 84);
            this.objZalvovexButtonFamDesde.ModificableDiseño = true;
            this.objZalvovexButtonFamDesde.ModificableHabilitado = true;
            this.objZalvovexButtonFamDesde.ModificableVisible = true;
            this.objZalvovexButtonFamDesde.Name = "objZalvovexButtonFamDesde";
            this.objZalvovexButtonFamDesde.ZalvovexVisible = true;
            this.objZalvovexButtonFamDesde.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonFamDesde.SoloLectura = false;
            this.objZalvovexButtonFamDesde.TabIndex = 9;
            this.objZalvovexButtonFamDesde.TabStop = false;
            this.objZalvovexButtonFamDesde.Click += new System.EventHandler(this.objZalvovexButtonFamDesde_Click);
            // 
            // objZalvovexTextEditorFamDesde
            // 
            this.objZalvovexTextEditorFamDesde.AutoSize = false;
            this.objZalvovexTextEditorFamDesde.Clave = false;
            this.objZalvovexTextEditorFamDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorFamDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorFamDesde.Enabled = false;
            this.objZalvovexTextEditorFamDesde.Location = new System.Drawing.Point(260, 84);
            this.objZalvovexTextEditorFamDesde.ModificableDiseño = true;
            this.objZalvovexTextEditorFamDesde.ModificableHabilitado = true;
            this.objZalvovexTextEditorFamDesde.ModificableVisible = false;
            this.objZalvovexTextEditorFamDesde.Name = "objZalvovexTextEditorFamDesde";
            this.objZalvovexTextEditorFamDesde.ZalvovexVisible = true;
            this.objZalvovexTextEditorFamDesde.Size = new System.Drawing.Size(51, 20);
            this.objZalvovexTextEditorFamDesde.SoloLectura = false;
            this.objZalvovexTextEditorFamDesde.TabIndex = 8;
            this.objZalvovexTextEditorFamDesde.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorFamDesde_ValueChanged);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(222, 86);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(40, 16);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 7;
            this.zalvovexLabel1.Text = "Desde";


            // 
            // objZalvovexButtonArtDesde
            // 
            this.objZalvovexButtonArtDesde.Clave = false;
            this.objZalvovexButtonArtDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonArtDesde.Enabled = false;
            this.objZalvovexButtonArtDesde.Location = new System.Drawing.Point(376, 54);
            this.objZalvovexButtonArtDesde.ModificableDiseño = true;
            this.objZalvovexButtonArtDesde.ModificableHabilitado = true;
            this.objZalvovexButtonArtDesde.ModificableVisible = true;
            this.objZalvovexButtonArtDesde.Name = "objZalvovexButtonArtDesde";
            this.objZalvovexButtonArtDesde.ZalvovexVisible = true;
            this.objZalvovexButtonArtDesde.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonArtDesde.SoloLectura = false;
            this.objZalvovexButtonArtDesde.TabIndex = 3;
            this.objZalvovexButtonArtDesde.TabStop = false;
            this.objZalvovexButtonArtDesde.Click += new System.EventHandler(this.objZalvovexButtonArtDesde_Click);
            // 
            // objZalvovexTextEditorArtDesde
            // 
            this.objZalvovexTextEditorArtDesde.AutoSize = false;
            this.objZalvovexTextEditorArtDesde.Clave = false;
            this.objZalvovexTextEditorArtDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorArtDesde.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorArtDesde.Enabled = false;
            this.objZalvovexTextEditorArtDesde.Location = new System.Drawing.Point(260, 54);
            this.objZalvovexTextEditorArtDesde.ModificableDiseño = true;
            this.objZalvovexTextEditorArtDesde.ModificableHabilitado = true;
            this.objZalvovexTextEditorArtDesde.ModificableVisible = false;
            this.objZalvovexTextEditorArtDesde.Name = "objZalvovexTextEditorArtDesde";
            this.objZalvovexTextEditorArtDesde.ZalvovexVisible = true;
            this.objZalvovexTextEditorArtDesde.Size = new System.Drawing.Size(110, 20);
            this.objZalvovexTextEditorArtDesde.SoloLectura = false;
            this.objZalvovexTextEditorArtDesde.TabIndex = 2;
            this.objZalvovexTextEditorArtDesde.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorArtDesde_ValueChanged);
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(222, 56);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 1;
            this.objZalvovexLabelCliente.Text = "Desde";
            // 
            // objZalvovexOptionSetArticulos
            // 
            this.objZalvovexOptionSetArticulos.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.objZalvovexOptionSetArticulos.CheckedIndex = 0;
            this.objZalvovexOptionSetArticulos.Clave = false;
            this.objZalvovexOptionSetArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            valueListItem1.DataValue = "T";
            valueListItem1.DisplayText = "Todos los Artículos";
            valueListItem2.DataValue = "A";
            valueListItem2.DisplayText = "Por rango de Código de Artículos";
            valueListItem3.DataValue = "F";
            valueListItem3.DisplayText = "Por rango de Familias de Artículos";

            this.objZalvovexOptionSetArticulos.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.objZalvovexOptionSetArticulos.ItemSpacingVertical = 14;
            this.objZalvovexOptionSetArticulos.Location = new System.Drawing.Point(21, 22);
            this.objZalvovexOptionSetArticulos.ModificableDiseño = true;
            this.objZalvovexOptionSetArticulos.ModificableHabilitado = true;
            this.objZalvovexOptionSetArticulos.ModificableVisible = true;
            this.objZalvovexOptionSetArticulos.Name = "objZalvovexOptionSetArticulos";
            this.objZalvovexOptionSetArticulos.ZalvovexVisible = true;
            this.objZalvovexOptionSetArticulos.Size = new System.Drawing.Size(194, 90);
            this.objZalvovexOptionSetArticulos.SoloLectura = false;
            this.objZalvovexOptionSetArticulos.TabIndex = 0;
            this.objZalvovexOptionSetArticulos.Text = "Todos los Artículos";
            this.objZalvovexOptionSetArticulos.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetArticulos_ValueChanged);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonSalir);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonCopiar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(6, 195);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(611, 48);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(507, 16);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 1;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButtonCopiar
            // 
            this.objZalvovexButtonCopiar.Clave = false;
            this.objZalvovexButtonCopiar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCopiar.Location = new System.Drawing.Point(421, 16);
            this.objZalvovexButtonCopiar.ModificableDiseño = true;
            this.objZalvovexButtonCopiar.ModificableHabilitado = true;
            this.objZalvovexButtonCopiar.ModificableVisible = true;
            this.objZalvovexButtonCopiar.Name = "objZalvovexButtonCopiar";
            this.objZalvovexButtonCopiar.ZalvovexVisible = true;
            this.objZalvovexButtonCopiar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonCopiar.SoloLectura = false;
            this.objZalvovexButtonCopiar.TabIndex = 0;
            this.objZalvovexButtonCopiar.Text = "Aplicar";
            this.objZalvovexButtonCopiar.Click += new System.EventHandler(this.objZalvovexButtonCopiar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormAplicarDescuentoArticulos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 251);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxArticulos);
            this.Controls.Add(this.objZalvovexGroupBoxEmpresa);
            this.Name = "FormAplicarDescuentoArticulos";
            this.Text = "Aplicar Descuentos";
            this.Load += new System.EventHandler(this.FormAplicarDescuentoArticulos_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormAplicarDescuentoArticulos_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            this.objZalvovexGroupBoxEmpresa.ResumeLayout(false);
            this.objZalvovexGroupBoxEmpresa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDescuento)).EndInit();
            this.objZalvovexGroupBoxArticulos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFamDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorArtDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetArticulos)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
