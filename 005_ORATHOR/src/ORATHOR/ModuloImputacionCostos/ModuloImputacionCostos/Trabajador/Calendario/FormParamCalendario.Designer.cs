namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario {
    
    
    // NOTE: The following procedure is required by the Windows Forms Designer
    // It can be modified using the Windows Forms Designer.  
    // Do not modify it using the code editor.
    public partial class FormParamCalendario : Zalvovex.WinForms.Util.FormKey {
        
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarEmp;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpDesc;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDias;
        private WelriTor.ZalvovexLabel objZalvovexLabelMar;
        private WelriTor.ZalvovexLabel objZalvovexLabelLun;
        private WelriTor.ZalvovexLabel objZalvovexLabelMier;
        private WelriTor.ZalvovexLabel objZalvovexLabelJue;
        private WelriTor.ZalvovexLabel objZalvovexLabelVie;
        private WelriTor.ZalvovexLabel objZalvovexLabelSab;
        private WelriTor.ZalvovexLabel objZalvovexLabelDom;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexButton objZalvovexButtonFestivos;
        private WelriTor.ZalvovexButton objZalvovexButtonBorrar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorLun;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorDom;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorSab;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorVie;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorJue;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorMier;
        private System.Windows.Forms.ErrorProvider objErrorProviderEmp;
        
        /// <summary>
        /// Disposes designer components such as objErrorProviderEmp, which is created with
        /// this.components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer-generated layout. Each hour editor takes doubles only and is limited to 0–24
        /// hours with a mask of two integer and two decimal digits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarEmp = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorEmpDesc = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexGroupBoxDias = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexNumericEditorDom = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorSab = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorVie = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorJue = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorMier = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorMar = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorLun = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelSab = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDom = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelJue = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelVie = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMier = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelMar = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelLun = new WelriTor.ZalvovexLabel();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBorrar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonFestivos = new WelriTor.ZalvovexButton();
            this.objErrorProviderEmp = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).BeginInit();
            this.objZalvovexGroupBoxDias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorVie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorJue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLun)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelEmpresa
            // 
            appearance93.TextHAlignAsString = "Left";
            appearance93.TextVAlignAsString = "Middle";
            this.objZalvovexLabelEmpresa.Appearance = appearance93;
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(64, 23);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(64, 8);
            this.objZalvovexTextEditorEmpresa.MaxLength = 10;
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(66, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 0;
            this.objZalvovexTextEditorEmpresa.AfterEnterEditMode += new System.EventHandler(this.objZalvovexTextEditorEmpresa_AfterEnterEditMode);
            this.objZalvovexTextEditorEmpresa.Leave += new System.EventHandler(this.objZalvovexTextEditorEmpresa_Leave);
            // 
            // objZalvovexButtonBuscarEmp
            // 
            this.objZalvovexButtonBuscarEmp.Clave = false;
            this.objZalvovexButtonBuscarEmp.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarEmp.Location = new System.Drawing.Point(138, 8);
            this.objZalvovexButtonBuscarEmp.ModificableDiseño = true;
            this.objZalvovexButtonBuscarEmp.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarEmp.ModificableVisible = true;
            this.objZalvovexButtonBuscarEmp.Name = "objZalvovexButtonBuscarEmp";
            this.objZalvovexButtonBuscarEmp.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarEmp.Size = new System.Drawing.Size(29, 23);
            this.objZalvovexButtonBuscarEmp.SoloLectura = false;
            this.objZalvovexButtonBuscarEmp.TabIndex = 1;
            this.objZalvovexButtonBuscarEmp.Click += new System.EventHandler(this.objZalvovexButtonBuscarEmp_Click);
            // 
            // objZalvovexTextEditorEmpDesc
            // 
            this.objZalvovexTextEditorEmpDesc.Clave = false;
            this.objZalvovexTextEditorEmpDesc.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpDesc.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpDesc.Location = new System.Drawing.Point(173, 8);
            this.objZalvovexTextEditorEmpDesc.MaxLength = 30;
            this.objZalvovexTextEditorEmpDesc.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpDesc.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpDesc.ModificableVisible = false;
            this.objZalvovexTextEditorEmpDesc.Name = "objZalvovexTextEditorEmpDesc";
            this.objZalvovexTextEditorEmpDesc.ReadOnly = true;
            this.objZalvovexTextEditorEmpDesc.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpDesc.Size = new System.Drawing.Size(255, 21);
            this.objZalvovexTextEditorEmpDesc.SoloLectura = true;
            this.objZalvovexTextEditorEmpDesc.TabIndex = 2;
            // 
            // objZalvovexGroupBoxDias
            // 
            this.objZalvovexGroupBoxDias.Clave = false;
            this.objZalvovexGroupBoxDias.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorDom);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorSab);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorVie);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorJue);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorMier);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorMar);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexNumericEditorLun);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelSab);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelDom);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelJue);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelVie);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelMier);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelMar);
            this.objZalvovexGroupBoxDias.Controls.Add(this.objZalvovexLabelLun);
            this.objZalvovexGroupBoxDias.Location = new System.Drawing.Point(56, 39);
            this.objZalvovexGroupBoxDias.ModificableDiseño = true;
            this.objZalvovexGroupBoxDias.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDias.ModificableVisible = true;
            this.objZalvovexGroupBoxDias.Name = "objZalvovexGroupBoxDias";
            this.objZalvovexGroupBoxDias.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDias.Size = new System.Drawing.Size(304, 167);
            this.objZalvovexGroupBoxDias.SoloLectura = false;
            this.objZalvovexGroupBoxDias.TabIndex = 4;
            this.objZalvovexGroupBoxDias.TabStop = false;
            this.objZalvovexGroupBoxDias.Text = "Jornada laborable estándar para el día:";
            // 
            // objZalvovexNumericEditorDom
            // 
            this.objZalvovexNumericEditorDom.Clave = false;
            this.objZalvovexNumericEditorDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorDom.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorDom.Location = new System.Drawing.Point(218, 53);
            this.objZalvovexNumericEditorDom.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorDom.MaxValue = 24;
            this.objZalvovexNumericEditorDom.MinValue = 0;
            this.objZalvovexNumericEditorDom.ModificableDiseño = true;
            this.objZalvovexNumericEditorDom.ModificableHabilitado = true;
            this.objZalvovexNumericEditorDom.ModificableVisible = true;
            this.objZalvovexNumericEditorDom.Name = "objZalvovexNumericEditorDom";
            this.objZalvovexNumericEditorDom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorDom.PromptChar = ' ';
            this.objZalvovexNumericEditorDom.ZalvovexVisible = true;
            this.objZalvovexNumericEditorDom.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorDom.SoloLectura = false;
            this.objZalvovexNumericEditorDom.TabIndex = 9;
            // 
            // objZalvovexNumericEditorSab
            // 
            this.objZalvovexNumericEditorSab.Clave = false;
            this.objZalvovexNumericEditorSab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorSab.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorSab.Location = new System.Drawing.Point(218, 25);
            this.objZalvovexNumericEditorSab.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorSab.MaxValue = 24;
            this.objZalvovexNumericEditorSab.MinValue = 0;
            this.objZalvovexNumericEditorSab.ModificableDiseño = true;
            this.objZalvovexNumericEditorSab.ModificableHabilitado = true;
            this.objZalvovexNumericEditorSab.ModificableVisible = true;
            this.objZalvovexNumericEditorSab.Name = "objZalvovexNumericEditorSab";
            this.objZalvovexNumericEditorSab.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorSab.PromptChar = ' ';
            this.objZalvovexNumericEditorSab.ZalvovexVisible = true;
            this.objZalvovexNumericEditorSab.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorSab.SoloLectura = false;
            this.objZalvovexNumericEditorSab.TabIndex = 8;
            // 
            // objZalvovexNumericEditorVie
            // 
            this.objZalvovexNumericEditorVie.Clave = false;
            this.objZalvovexNumericEditorVie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorVie.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorVie.Location = new System.Drawing.Point(74, 130);
            this.objZalvovexNumericEditorVie.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorVie.MaxValue = 24;
            this.objZalvovexNumericEditorVie.MinValue = 0;
            this.objZalvovexNumericEditorVie.ModificableDiseño = true;
            this.objZalvovexNumericEditorVie.ModificableHabilitado = true;
            this.objZalvovexNumericEditorVie.ModificableVisible = true;
            this.objZalvovexNumericEditorVie.Name = "objZalvovexNumericEditorVie";
            this.objZalvovexNumericEditorVie.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorVie.PromptChar = ' ';
            this.objZalvovexNumericEditorVie.ZalvovexVisible = true;
            this.objZalvovexNumericEditorVie.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorVie.SoloLectura = false;
            this.objZalvovexNumericEditorVie.TabIndex = 7;
            this.objZalvovexNumericEditorVie.Value = 8;
            // 
            // objZalvovexNumericEditorJue
            // 
            this.objZalvovexNumericEditorJue.Clave = false;
            this.objZalvovexNumericEditorJue.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorJue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorJue.Location = new System.Drawing.Point(74, 106);
            this.objZalvovexNumericEditorJue.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorJue.MaxValue = 24;
            this.objZalvovexNumericEditorJue.MinValue = 0;
            this.objZalvovexNumericEditorJue.ModificableDiseño = true;
            this.objZalvovexNumericEditorJue.ModificableHabilitado = true;
            this.objZalvovexNumericEditorJue.ModificableVisible = true;
            this.objZalvovexNumericEditorJue.Name = "objZalvovexNumericEditorJue";
            this.objZalvovexNumericEditorJue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorJue.PromptChar = ' ';
            this.objZalvovexNumericEditorJue.ZalvovexVisible = true;
            this.objZalvovexNumericEditorJue.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorJue.SoloLectura = false;
            this.objZalvovexNumericEditorJue.TabIndex = 6;
            this.objZalvovexNumericEditorJue.Value = 8;
            // 
            // objZalvovexNumericEditorMier
            // 
            this.objZalvovexNumericEditorMier.Clave = false;
            this.objZalvovexNumericEditorMier.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMier.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorMier.Location = new System.Drawing.Point(74, 79);
            this.objZalvovexNumericEditorMier.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorMier.MaxValue = 24;
            this.objZalvovexNumericEditorMier.MinValue = 0;
            this.objZalvovexNumericEditorMier.ModificableDiseño = true;
            this.objZalvovexNumericEditorMier.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMier.ModificableVisible = true;
            this.objZalvovexNumericEditorMier.Name = "objZalvovexNumericEditorMier";
            this.objZalvovexNumericEditorMier.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMier.PromptChar = ' ';
            this.objZalvovexNumericEditorMier.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMier.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorMier.SoloLectura = false;
            this.objZalvovexNumericEditorMier.TabIndex = 5;
            this.objZalvovexNumericEditorMier.Value = 8;
            // 
            // objZalvovexNumericEditorMar
            // 
            this.objZalvovexNumericEditorMar.Clave = false;
            this.objZalvovexNumericEditorMar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorMar.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorMar.Location = new System.Drawing.Point(74, 52);
            this.objZalvovexNumericEditorMar.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorMar.MaxValue = 24;
            this.objZalvovexNumericEditorMar.MinValue = 0;
            this.objZalvovexNumericEditorMar.ModificableDiseño = true;
            this.objZalvovexNumericEditorMar.ModificableHabilitado = true;
            this.objZalvovexNumericEditorMar.ModificableVisible = true;
            this.objZalvovexNumericEditorMar.Name = "objZalvovexNumericEditorMar";
            this.objZalvovexNumericEditorMar.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorMar.PromptChar = ' ';
            this.objZalvovexNumericEditorMar.ZalvovexVisible = true;
            this.objZalvovexNumericEditorMar.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorMar.SoloLectura = false;
            this.objZalvovexNumericEditorMar.TabIndex = 4;
            this.objZalvovexNumericEditorMar.Value = 8;
            // 
            // objZalvovexNumericEditorLun
            // 
            this.objZalvovexNumericEditorLun.Clave = false;
            this.objZalvovexNumericEditorLun.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorLun.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditorLun.Location = new System.Drawing.Point(74, 25);
            this.objZalvovexNumericEditorLun.MaskInput = "+nn.nn";
            this.objZalvovexNumericEditorLun.MaxValue = 24;
            this.objZalvovexNumericEditorLun.MinValue = 0;
            this.objZalvovexNumericEditorLun.ModificableDiseño = true;
            this.objZalvovexNumericEditorLun.ModificableHabilitado = true;
            this.objZalvovexNumericEditorLun.ModificableVisible = true;
            this.objZalvovexNumericEditorLun.Name = "objZalvovexNumericEditorLun";
            this.objZalvovexNumericEditorLun.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditorLun.PromptChar = ' ';
            this.objZalvovexNumericEditorLun.ZalvovexVisible = true;
            this.objZalvovexNumericEditorLun.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexNumericEditorLun.SoloLectura = false;
            this.objZalvovexNumericEditorLun.TabIndex = 3;
            this.objZalvovexNumericEditorLun.Value = 8;
            // 
            // objZalvovexLabelSab
            // 
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            this.objZalvovexLabelSab.Appearance = appearance2;
            this.objZalvovexLabelSab.Clave = false;
            this.objZalvovexLabelSab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSab.Location = new System.Drawing.Point(152, 25);
            this.objZalvovexLabelSab.ModificableDiseño = true;
            this.objZalvovexLabelSab.ModificableHabilitado = true;
            this.objZalvovexLabelSab.ModificableVisible = true;
            this.objZalvovexLabelSab.Name = "objZalvovexLabelSab";
            this.objZalvovexLabelSab.ZalvovexVisible = true;
            this.objZalvovexLabelSab.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelSab.SoloLectura = false;
            this.objZalvovexLabelSab.TabIndex = 11;
            this.objZalvovexLabelSab.Text = "Sábado";
            // 
            // objZalvovexLabelDom
            // 
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            this.objZalvovexLabelDom.Appearance = appearance1;
            this.objZalvovexLabelDom.Clave = false;
            this.objZalvovexLabelDom.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDom.Location = new System.Drawing.Point(152, 53);
            this.objZalvovexLabelDom.ModificableDiseño = true;
            this.objZalvovexLabelDom.ModificableHabilitado = true;
            this.objZalvovexLabelDom.ModificableVisible = true;
            this.objZalvovexLabelDom.Name = "objZalvovexLabelDom";
            this.objZalvovexLabelDom.ZalvovexVisible = true;
            this.objZalvovexLabelDom.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelDom.SoloLectura = false;
            this.objZalvovexLabelDom.TabIndex = 10;
            this.objZalvovexLabelDom.Text = "Domingo";
            // 
            // objZalvovexLabelJue
            // 
            appearance94.TextHAlignAsString = "Right";
            appearance94.TextVAlignAsString = "Middle";
            this.objZalvovexLabelJue.Appearance = appearance94;
            this.objZalvovexLabelJue.Clave = false;
            this.objZalvovexLabelJue.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelJue.Location = new System.Drawing.Point(8, 105);
            this.objZalvovexLabelJue.ModificableDiseño = true;
            this.objZalvovexLabelJue.ModificableHabilitado = true;
            this.objZalvovexLabelJue.ModificableVisible = true;
            this.objZalvovexLabelJue.Name = "objZalvovexLabelJue";
            this.objZalvovexLabelJue.ZalvovexVisible = true;
            this.objZalvovexLabelJue.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelJue.SoloLectura = false;
            this.objZalvovexLabelJue.TabIndex = 4;
            this.objZalvovexLabelJue.Text = "Jueves";
            // 
            // objZalvovexLabelVie
            // 
            appearance96.TextHAlignAsString = "Right";
            appearance96.TextVAlignAsString = "Middle";
            this.objZalvovexLabelVie.Appearance = appearance96;
            this.objZalvovexLabelVie.Clave = false;
            this.objZalvovexLabelVie.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelVie.Location = new System.Drawing.Point(8, 131);
            this.objZalvovexLabelVie.ModificableDiseño = true;
            this.objZalvovexLabelVie.ModificableHabilitado = true;
            this.objZalvovexLabelVie.ModificableVisible = true;
            this.objZalvovexLabelVie.Name = "objZalvovexLabelVie";
            this.objZalvovexLabelVie.ZalvovexVisible = true;
            this.objZalvovexLabelVie.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelVie.SoloLectura = false;
            this.objZalvovexLabelVie.TabIndex = 3;
            this.objZalvovexLabelVie.Text = "Viernes";
            // 
            // objZalvovexLabelMier
            // 
            appearance95.TextHAlignAsString = "Right";
            appearance95.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMier.Appearance = appearance95;
            this.objZalvovexLabelMier.Clave = false;
            this.objZalvovexLabelMier.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMier.Location = new System.Drawing.Point(8, 79);
            this.objZalvovexLabelMier.ModificableDiseño = true;
            this.objZalvovexLabelMier.ModificableHabilitado = true;
            this.objZalvovexLabelMier.ModificableVisible = true;
            this.objZalvovexLabelMier.Name = "objZalvovexLabelMier";
            this.objZalvovexLabelMier.ZalvovexVisible = true;
            this.objZalvovexLabelMier.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelMier.SoloLectura = false;
            this.objZalvovexLabelMier.TabIndex = 2;
            this.objZalvovexLabelMier.Text = "Miercoles";
            // 
            // objZalvovexLabelMar
            // 
            appearance99.TextHAlignAsString = "Right";
            appearance99.TextVAlignAsString = "Middle";
            this.objZalvovexLabelMar.Appearance = appearance99;
            this.objZalvovexLabelMar.Clave = false;
            this.objZalvovexLabelMar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMar.Location = new System.Drawing.Point(8, 53);
            this.objZalvovexLabelMar.ModificableDiseño = true;
            this.objZalvovexLabelMar.ModificableHabilitado = true;
            this.objZalvovexLabelMar.ModificableVisible = true;
            this.objZalvovexLabelMar.Name = "objZalvovexLabelMar";
            this.objZalvovexLabelMar.ZalvovexVisible = true;
            this.objZalvovexLabelMar.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelMar.SoloLectura = false;
            this.objZalvovexLabelMar.TabIndex = 1;
            this.objZalvovexLabelMar.Text = "Martes";
            // 
            // objZalvovexLabelLun
            // 
            appearance97.TextHAlignAsString = "Right";
            appearance97.TextVAlignAsString = "Middle";
            this.objZalvovexLabelLun.Appearance = appearance97;
            this.objZalvovexLabelLun.Clave = false;
            this.objZalvovexLabelLun.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelLun.Location = new System.Drawing.Point(8, 25);
            this.objZalvovexLabelLun.ModificableDiseño = true;
            this.objZalvovexLabelLun.ModificableHabilitado = true;
            this.objZalvovexLabelLun.ModificableVisible = true;
            this.objZalvovexLabelLun.Name = "objZalvovexLabelLun";
            this.objZalvovexLabelLun.ZalvovexVisible = true;
            this.objZalvovexLabelLun.Size = new System.Drawing.Size(60, 20);
            this.objZalvovexLabelLun.SoloLectura = false;
            this.objZalvovexLabelLun.TabIndex = 0;
            this.objZalvovexLabelLun.Text = "Lunes";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonCancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonAceptar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonBorrar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonFestivos);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 214);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(420, 47);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 5;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(231, 16);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 11;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(322, 16);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 10;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonBorrar
            // 
            this.objZalvovexButtonBorrar.Clave = false;
            this.objZalvovexButtonBorrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBorrar.Location = new System.Drawing.Point(155, 16);
            this.objZalvovexButtonBorrar.ModificableDiseño = true;
            this.objZalvovexButtonBorrar.ModificableHabilitado = true;
            this.objZalvovexButtonBorrar.ModificableVisible = true;
            this.objZalvovexButtonBorrar.Name = "objZalvovexButtonBorrar";
            this.objZalvovexButtonBorrar.ZalvovexVisible = true;
            this.objZalvovexButtonBorrar.Size = new System.Drawing.Size(70, 23);
            this.objZalvovexButtonBorrar.SoloLectura = false;
            this.objZalvovexButtonBorrar.TabIndex = 12;
            this.objZalvovexButtonBorrar.Text = "Borrar";
            this.objZalvovexButtonBorrar.Click += new System.EventHandler(this.objZalvovexButtonBorrar_Click);
            // 
            // objZalvovexButtonFestivos
            // 
            this.objZalvovexButtonFestivos.Clave = false;
            this.objZalvovexButtonFestivos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonFestivos.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexButtonFestivos.ModificableDiseño = true;
            this.objZalvovexButtonFestivos.ModificableHabilitado = true;
            this.objZalvovexButtonFestivos.ModificableVisible = true;
            this.objZalvovexButtonFestivos.Name = "objZalvovexButtonFestivos";
            this.objZalvovexButtonFestivos.ZalvovexVisible = true;
            this.objZalvovexButtonFestivos.Size = new System.Drawing.Size(116, 23);
            this.objZalvovexButtonFestivos.SoloLectura = false;
            this.objZalvovexButtonFestivos.TabIndex = 2;
            this.objZalvovexButtonFestivos.Text = "Festivos Genéricos";
            this.objZalvovexButtonFestivos.Click += new System.EventHandler(this.objZalvovexButtonFestivos_Click);
            // 
            // objErrorProviderEmp
            // 
            this.objErrorProviderEmp.ContainerControl = this;
            // 
            // FormParamCalendario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 272);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.objZalvovexGroupBoxDias);
            this.Controls.Add(this.objZalvovexTextEditorEmpDesc);
            this.Controls.Add(this.objZalvovexButtonBuscarEmp);
            this.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.Controls.Add(this.objZalvovexLabelEmpresa);
            this.Name = "FormParamCalendario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Parámetros de Calendario";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormParamCalendario_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpDesc)).EndInit();
            this.objZalvovexGroupBoxDias.ResumeLayout(false);
            this.objZalvovexGroupBoxDias.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorSab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorVie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorJue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorMar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorLun)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderEmp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
