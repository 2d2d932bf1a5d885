namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
  partial class PartesTrabajadorBCtlBoundForm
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

    private void InitializeComponent()
    {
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
      this.objZalvovexGroupBoxFiltros = new WelriTor.ZalvovexGroupBox();
      this.objZalvovexTextEditorCC = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexComboCC = new WelriTor.ZalvovexComboEditor();
      this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
      this.objZalvovexNumericEditorRegistros = new WelriTor.ZalvovexNumericEditor();
      this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
      this.objZalvovexButtonCargar = new WelriTor.ZalvovexButton();
      this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexNumericCodTrabajador = new WelriTor.ZalvovexNumericEditor();
      this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
      this.objZalvovexDateTimeFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
      this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
      this.objZalvovexDateTimeFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
      this.objZalvovexButtonBuscarTrabajador = new WelriTor.ZalvovexButton();
      this.objZalvovexLabelMedProduccion = new WelriTor.ZalvovexLabel();
      this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
      this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
      this.objZalvovexButtonTodos = new WelriTor.ZalvovexButton();
      this.objZalvovexButtonNinguno = new WelriTor.ZalvovexButton();
      this.checkKms = new WelriTor.ZalvovexCheckEditor();
      this.checkOGastos = new WelriTor.ZalvovexCheckEditor();
      this.checkDietasExt = new WelriTor.ZalvovexCheckEditor();
      this.checkMDietas = new WelriTor.ZalvovexCheckEditor();
      this.checkDietas = new WelriTor.ZalvovexCheckEditor();
      this.checkHsFest = new WelriTor.ZalvovexCheckEditor();
      this.checkHsNoct = new WelriTor.ZalvovexCheckEditor();
      this.checkHsExtr = new WelriTor.ZalvovexCheckEditor();
      this.checkHsNorm = new WelriTor.ZalvovexCheckEditor();
      this.checkCC = new WelriTor.ZalvovexCheckEditor();
      this.checkComentario = new WelriTor.ZalvovexCheckEditor();
      this.checkCodigo = new WelriTor.ZalvovexCheckEditor();
      this.checkFecha = new WelriTor.ZalvovexCheckEditor();
      this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
      this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
      this.objZalvovexWinGridDatos = new WelriTor.ZalvovexWinGrid();
      this.objZalvovexGroupBoxFiltros.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboCC)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRegistros)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericCodTrabajador)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaHasta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaDesde)).BeginInit();
      this.zalvovexGroupBox1.SuspendLayout();
      this.zalvovexGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDatos)).BeginInit();
      this.SuspendLayout();
      // 
      // objZalvovexGroupBoxFiltros
      // 
      this.objZalvovexGroupBoxFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexGroupBoxFiltros.Clave = false;
      this.objZalvovexGroupBoxFiltros.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorCC);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexComboCC);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel4);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumericEditorRegistros);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel3);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonCargar);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorNombre);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexNumericCodTrabajador);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel2);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeFechaHasta);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.zalvovexLabel1);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeFechaDesde);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonBuscarTrabajador);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexLabelMedProduccion);
      this.objZalvovexGroupBoxFiltros.Controls.Add(this.objZalvovexButtonConfirmar);
      this.objZalvovexGroupBoxFiltros.Location = new System.Drawing.Point(6, 4);
      this.objZalvovexGroupBoxFiltros.ModificableDiseño = true;
      this.objZalvovexGroupBoxFiltros.ModificableHabilitado = true;
      this.objZalvovexGroupBoxFiltros.ModificableVisible = true;
      this.objZalvovexGroupBoxFiltros.Name = "objZalvovexGroupBoxFiltros";
      this.objZalvovexGroupBoxFiltros.ZalvovexVisible = true;
      this.objZalvovexGroupBoxFiltros.Size = new System.Drawing.Size(1235, 58);
      this.objZalvovexGroupBoxFiltros.SoloLectura = false;
      this.objZalvovexGroupBoxFiltros.TabIndex = 13;
      this.objZalvovexGroupBoxFiltros.TabStop = false;
      this.objZalvovexGroupBoxFiltros.Text = "Cargar datos existentes";
      // 
      // objZalvovexTextEditorCC
      // 
      this.objZalvovexTextEditorCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexTextEditorCC.Clave = false;
      this.objZalvovexTextEditorCC.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorCC.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
      this.objZalvovexTextEditorCC.Enabled = false;
      this.objZalvovexTextEditorCC.Location = new System.Drawing.Point(924, 22);
      this.objZalvovexTextEditorCC.ModificableDiseño = true;
      this.objZalvovexTextEditorCC.ModificableHabilitado = true;
      this.objZalvovexTextEditorCC.ModificableVisible = true;
      this.objZalvovexTextEditorCC.Name = "objZalvovexTextEditorCC";
      this.objZalvovexTextEditorCC.ReadOnly = true;
      this.objZalvovexTextEditorCC.ZalvovexVisible = true;
      this.objZalvovexTextEditorCC.Size = new System.Drawing.Size(86, 21);
      this.objZalvovexTextEditorCC.SoloLectura = true;
      this.objZalvovexTextEditorCC.TabIndex = 38;
      // 
      // objZalvovexComboCC
      // 
      this.objZalvovexComboCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexComboCC.Clave = false;
      this.objZalvovexComboCC.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexComboCC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.objZalvovexComboCC.Location = new System.Drawing.Point(814, 22);
      this.objZalvovexComboCC.ModificableDiseño = true;
      this.objZalvovexComboCC.ModificableHabilitado = true;
      this.objZalvovexComboCC.ModificableVisible = true;
      this.objZalvovexComboCC.Name = "objZalvovexComboCC";
      this.objZalvovexComboCC.ZalvovexVisible = true;
      this.objZalvovexComboCC.Size = new System.Drawing.Size(96, 21);
      this.objZalvovexComboCC.SoloLectura = false;
      this.objZalvovexComboCC.TabIndex = 3;
      this.objZalvovexComboCC.AfterCloseUp += new System.EventHandler(this.objZalvovexComboCC_AfterCloseUp);
      // 
      // zalvovexLabel4
      // 
      this.zalvovexLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.zalvovexLabel4.AutoSize = true;
      this.zalvovexLabel4.Clave = false;
      this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexLabel4.Location = new System.Drawing.Point(1016, 25);
      this.zalvovexLabel4.ModificableDiseño = true;
      this.zalvovexLabel4.ModificableHabilitado = true;
      this.zalvovexLabel4.ModificableVisible = true;
      this.zalvovexLabel4.Name = "zalvovexLabel4";
      this.zalvovexLabel4.ZalvovexVisible = true;
      this.zalvovexLabel4.Size = new System.Drawing.Size(10, 14);
      this.zalvovexLabel4.SoloLectura = false;
      this.zalvovexLabel4.TabIndex = 36;
      this.zalvovexLabel4.Text = "#";
      // 
      // objZalvovexNumericEditorRegistros
      // 
      this.objZalvovexNumericEditorRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexNumericEditorRegistros.Clave = false;
      this.objZalvovexNumericEditorRegistros.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexNumericEditorRegistros.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
      this.objZalvovexNumericEditorRegistros.Location = new System.Drawing.Point(1032, 22);
      this.objZalvovexNumericEditorRegistros.ModificableDiseño = true;
      this.objZalvovexNumericEditorRegistros.ModificableHabilitado = true;
      this.objZalvovexNumericEditorRegistros.ModificableVisible = true;
      this.objZalvovexNumericEditorRegistros.Name = "objZalvovexNumericEditorRegistros";
      this.objZalvovexNumericEditorRegistros.PromptChar = ' ';
      this.objZalvovexNumericEditorRegistros.ZalvovexVisible = true;
      this.objZalvovexNumericEditorRegistros.Size = new System.Drawing.Size(40, 21);
      this.objZalvovexNumericEditorRegistros.SoloLectura = false;
      this.objZalvovexNumericEditorRegistros.TabIndex = 4;
      // 
      // zalvovexLabel3
      // 
      this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.zalvovexLabel3.AutoSize = true;
      this.zalvovexLabel3.Clave = false;
      this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexLabel3.Location = new System.Drawing.Point(763, 25);
      this.zalvovexLabel3.ModificableDiseño = true;
      this.zalvovexLabel3.ModificableHabilitado = true;
      this.zalvovexLabel3.ModificableVisible = true;
      this.zalvovexLabel3.Name = "zalvovexLabel3";
      this.zalvovexLabel3.ZalvovexVisible = true;
      this.zalvovexLabel3.Size = new System.Drawing.Size(54, 14);
      this.zalvovexLabel3.SoloLectura = false;
      this.zalvovexLabel3.TabIndex = 30;
      this.zalvovexLabel3.Text = "C. Costos";
      // 
      // objZalvovexButtonCargar
      // 
      this.objZalvovexButtonCargar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexButtonCargar.Clave = false;
      this.objZalvovexButtonCargar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonCargar.Location = new System.Drawing.Point(1078, 22);
      this.objZalvovexButtonCargar.ModificableDiseño = true;
      this.objZalvovexButtonCargar.ModificableHabilitado = true;
      this.objZalvovexButtonCargar.ModificableVisible = true;
      this.objZalvovexButtonCargar.Name = "objZalvovexButtonCargar";
      this.objZalvovexButtonCargar.ZalvovexVisible = true;
      this.objZalvovexButtonCargar.Size = new System.Drawing.Size(70, 23);
      this.objZalvovexButtonCargar.SoloLectura = false;
      this.objZalvovexButtonCargar.TabIndex = 5;
      this.objZalvovexButtonCargar.Text = "Cargar";
      this.objZalvovexButtonCargar.Click += new System.EventHandler(this.objZalvovexButtonCargar_Click);
      // 
      // objZalvovexTextEditorNombre
      // 
      this.objZalvovexTextEditorNombre.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexTextEditorNombre.Clave = false;
      this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
      this.objZalvovexTextEditorNombre.Enabled = false;
      this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(503, 22);
      this.objZalvovexTextEditorNombre.ModificableDiseño = true;
      this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
      this.objZalvovexTextEditorNombre.ModificableVisible = true;
      this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
      this.objZalvovexTextEditorNombre.ReadOnly = true;
      this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
      this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(245, 21);
      this.objZalvovexTextEditorNombre.SoloLectura = true;
      this.objZalvovexTextEditorNombre.TabIndex = 30;
      // 
      // objZalvovexNumericCodTrabajador
      // 
      this.objZalvovexNumericCodTrabajador.Clave = false;
      this.objZalvovexNumericCodTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexNumericCodTrabajador.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
      this.objZalvovexNumericCodTrabajador.Location = new System.Drawing.Point(407, 22);
      this.objZalvovexNumericCodTrabajador.MinValue = 0;
      this.objZalvovexNumericCodTrabajador.ModificableDiseño = true;
      this.objZalvovexNumericCodTrabajador.ModificableHabilitado = true;
      this.objZalvovexNumericCodTrabajador.ModificableVisible = true;
      this.objZalvovexNumericCodTrabajador.Name = "objZalvovexNumericCodTrabajador";
      this.objZalvovexNumericCodTrabajador.Nullable = true;
      this.objZalvovexNumericCodTrabajador.PromptChar = ' ';
      this.objZalvovexNumericCodTrabajador.ZalvovexVisible = true;
      this.objZalvovexNumericCodTrabajador.Size = new System.Drawing.Size(60, 21);
      this.objZalvovexNumericCodTrabajador.SoloLectura = false;
      this.objZalvovexNumericCodTrabajador.TabIndex = 2;
      this.objZalvovexNumericCodTrabajador.Leave += new System.EventHandler(this.objZalvovexNumericCodTrabajador_Leave);
      // 
      // zalvovexLabel2
      // 
      this.zalvovexLabel2.AutoSize = true;
      this.zalvovexLabel2.Clave = false;
      this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexLabel2.Location = new System.Drawing.Point(343, 25);
      this.zalvovexLabel2.ModificableDiseño = true;
      this.zalvovexLabel2.ModificableHabilitado = true;
      this.zalvovexLabel2.ModificableVisible = true;
      this.zalvovexLabel2.Name = "zalvovexLabel2";
      this.zalvovexLabel2.ZalvovexVisible = true;
      this.zalvovexLabel2.Size = new System.Drawing.Size(59, 14);
      this.zalvovexLabel2.SoloLectura = false;
      this.zalvovexLabel2.TabIndex = 30;
      this.zalvovexLabel2.Text = "Trabajador";
      // 
      // objZalvovexDateTimeFechaHasta
      // 
      this.objZalvovexDateTimeFechaHasta.Clave = false;
      this.objZalvovexDateTimeFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexDateTimeFechaHasta.Location = new System.Drawing.Point(250, 22);
      this.objZalvovexDateTimeFechaHasta.ModificableDiseño = true;
      this.objZalvovexDateTimeFechaHasta.ModificableHabilitado = true;
      this.objZalvovexDateTimeFechaHasta.ModificableVisible = true;
      this.objZalvovexDateTimeFechaHasta.Name = "objZalvovexDateTimeFechaHasta";
      this.objZalvovexDateTimeFechaHasta.ZalvovexVisible = true;
      this.objZalvovexDateTimeFechaHasta.Size = new System.Drawing.Size(88, 21);
      this.objZalvovexDateTimeFechaHasta.SoloLectura = false;
      this.objZalvovexDateTimeFechaHasta.TabIndex = 1;
      // 
      // zalvovexLabel1
      // 
      this.zalvovexLabel1.AutoSize = true;
      this.zalvovexLabel1.Clave = false;
      this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexLabel1.Location = new System.Drawing.Point(177, 25);
      this.zalvovexLabel1.ModificableDiseño = true;
      this.zalvovexLabel1.ModificableHabilitado = true;
      this.zalvovexLabel1.ModificableVisible = true;
      this.zalvovexLabel1.Name = "zalvovexLabel1";
      this.zalvovexLabel1.ZalvovexVisible = true;
      this.zalvovexLabel1.Size = new System.Drawing.Size(68, 14);
      this.zalvovexLabel1.SoloLectura = false;
      this.zalvovexLabel1.TabIndex = 30;
      this.zalvovexLabel1.Text = "Hasta Fecha";
      // 
      // objZalvovexDateTimeFechaDesde
      // 
      this.objZalvovexDateTimeFechaDesde.Clave = false;
      this.objZalvovexDateTimeFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexDateTimeFechaDesde.Location = new System.Drawing.Point(84, 22);
      this.objZalvovexDateTimeFechaDesde.ModificableDiseño = true;
      this.objZalvovexDateTimeFechaDesde.ModificableHabilitado = true;
      this.objZalvovexDateTimeFechaDesde.ModificableVisible = true;
      this.objZalvovexDateTimeFechaDesde.Name = "objZalvovexDateTimeFechaDesde";
      this.objZalvovexDateTimeFechaDesde.ZalvovexVisible = true;
      this.objZalvovexDateTimeFechaDesde.Size = new System.Drawing.Size(88, 21);
      this.objZalvovexDateTimeFechaDesde.SoloLectura = false;
      this.objZalvovexDateTimeFechaDesde.TabIndex = 0;
      // 
      // objZalvovexButtonBuscarTrabajador
      // 
      this.objZalvovexButtonBuscarTrabajador.Clave = false;
      this.objZalvovexButtonBuscarTrabajador.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonBuscarTrabajador.Location = new System.Drawing.Point(473, 21);
      this.objZalvovexButtonBuscarTrabajador.ModificableDiseño = true;
      this.objZalvovexButtonBuscarTrabajador.ModificableHabilitado = true;
      this.objZalvovexButtonBuscarTrabajador.ModificableVisible = true;
      this.objZalvovexButtonBuscarTrabajador.Name = "objZalvovexButtonBuscarTrabajador";
      this.objZalvovexButtonBuscarTrabajador.ZalvovexVisible = true;
      this.objZalvovexButtonBuscarTrabajador.Size = new System.Drawing.Size(24, 23);
      this.objZalvovexButtonBuscarTrabajador.SoloLectura = false;
      this.objZalvovexButtonBuscarTrabajador.TabIndex = 3;
      this.objZalvovexButtonBuscarTrabajador.Text = "B";
      this.objZalvovexButtonBuscarTrabajador.Click += new System.EventHandler(this.objZalvovexButtonBuscarTrabajador_Click);
      // 
      // objZalvovexLabelMedProduccion
      // 
      this.objZalvovexLabelMedProduccion.AutoSize = true;
      this.objZalvovexLabelMedProduccion.Clave = false;
      this.objZalvovexLabelMedProduccion.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelMedProduccion.Location = new System.Drawing.Point(8, 25);
      this.objZalvovexLabelMedProduccion.ModificableDiseño = true;
      this.objZalvovexLabelMedProduccion.ModificableHabilitado = true;
      this.objZalvovexLabelMedProduccion.ModificableVisible = true;
      this.objZalvovexLabelMedProduccion.Name = "objZalvovexLabelMedProduccion";
      this.objZalvovexLabelMedProduccion.ZalvovexVisible = true;
      this.objZalvovexLabelMedProduccion.Size = new System.Drawing.Size(71, 14);
      this.objZalvovexLabelMedProduccion.SoloLectura = false;
      this.objZalvovexLabelMedProduccion.TabIndex = 30;
      this.objZalvovexLabelMedProduccion.Text = "Desde Fecha";
      // 
      // objZalvovexButtonConfirmar
      // 
      this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexButtonConfirmar.Clave = false;
      this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(1154, 22);
      this.objZalvovexButtonConfirmar.ModificableDiseño = true;
      this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
      this.objZalvovexButtonConfirmar.ModificableVisible = true;
      this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
      this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
      this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(70, 23);
      this.objZalvovexButtonConfirmar.SoloLectura = false;
      this.objZalvovexButtonConfirmar.TabIndex = 6;
      this.objZalvovexButtonConfirmar.Text = "Confirmar";
      this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
      // 
      // zalvovexGroupBox1
      // 
      this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.zalvovexGroupBox1.Clave = false;
      this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonTodos);
      this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButtonNinguno);
      this.zalvovexGroupBox1.Controls.Add(this.checkKms);
      this.zalvovexGroupBox1.Controls.Add(this.checkOGastos);
      this.zalvovexGroupBox1.Controls.Add(this.checkDietasExt);
      this.zalvovexGroupBox1.Controls.Add(this.checkMDietas);
      this.zalvovexGroupBox1.Controls.Add(this.checkDietas);
      this.zalvovexGroupBox1.Controls.Add(this.checkHsFest);
      this.zalvovexGroupBox1.Controls.Add(this.checkHsNoct);
      this.zalvovexGroupBox1.Controls.Add(this.checkHsExtr);
      this.zalvovexGroupBox1.Controls.Add(this.checkHsNorm);
      this.zalvovexGroupBox1.Controls.Add(this.checkCC);
      this.zalvovexGroupBox1.Controls.Add(this.checkComentario);
      this.zalvovexGroupBox1.Controls.Add(this.checkCodigo);
      this.zalvovexGroupBox1.Controls.Add(this.checkFecha);
      this.zalvovexGroupBox1.Location = new System.Drawing.Point(6, 68);
      this.zalvovexGroupBox1.ModificableDiseño = true;
      this.zalvovexGroupBox1.ModificableHabilitado = true;
      this.zalvovexGroupBox1.ModificableVisible = true;
      this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
      this.zalvovexGroupBox1.ZalvovexVisible = true;
      this.zalvovexGroupBox1.Size = new System.Drawing.Size(1234, 54);
      this.zalvovexGroupBox1.SoloLectura = false;
      this.zalvovexGroupBox1.TabIndex = 14;
      this.zalvovexGroupBox1.TabStop = false;
      this.zalvovexGroupBox1.Text = "Repetir datos en registros nuevos";
      // 
      // objZalvovexButtonTodos
      // 
      this.objZalvovexButtonTodos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexButtonTodos.Clave = false;
      this.objZalvovexButtonTodos.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonTodos.Location = new System.Drawing.Point(1078, 19);
      this.objZalvovexButtonTodos.ModificableDiseño = true;
      this.objZalvovexButtonTodos.ModificableHabilitado = true;
      this.objZalvovexButtonTodos.ModificableVisible = true;
      this.objZalvovexButtonTodos.Name = "objZalvovexButtonTodos";
      this.objZalvovexButtonTodos.ZalvovexVisible = true;
      this.objZalvovexButtonTodos.Size = new System.Drawing.Size(70, 23);
      this.objZalvovexButtonTodos.SoloLectura = false;
      this.objZalvovexButtonTodos.TabIndex = 10;
      this.objZalvovexButtonTodos.Text = "Todos";
      this.objZalvovexButtonTodos.Click += new System.EventHandler(this.objZalvovexButtonTodos_Click);
      // 
      // objZalvovexButtonNinguno
      // 
      this.objZalvovexButtonNinguno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexButtonNinguno.Clave = false;
      this.objZalvovexButtonNinguno.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonNinguno.Location = new System.Drawing.Point(1154, 19);
      this.objZalvovexButtonNinguno.ModificableDiseño = true;
      this.objZalvovexButtonNinguno.ModificableHabilitado = true;
      this.objZalvovexButtonNinguno.ModificableVisible = true;
      this.objZalvovexButtonNinguno.Name = "objZalvovexButtonNinguno";
      this.objZalvovexButtonNinguno.ZalvovexVisible = true;
      this.objZalvovexButtonNinguno.Size = new System.Drawing.Size(70, 23);
      this.objZalvovexButtonNinguno.SoloLectura = false;
      this.objZalvovexButtonNinguno.TabIndex = 11;
      this.objZalvovexButtonNinguno.Text = "Ninguno";
      this.objZalvovexButtonNinguno.Click += new System.EventHandler(this.objZalvovexButtonNinguno_Click);
      // 
      // checkKms
      // 
      this.checkKms.Clave = false;
      this.checkKms.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkKms.Location = new System.Drawing.Point(909, 23);
      this.checkKms.ModificableDiseño = true;
      this.checkKms.ModificableHabilitado = true;
      this.checkKms.ModificableVisible = true;
      this.checkKms.Name = "checkKms";
      this.checkKms.ZalvovexVisible = true;
      this.checkKms.Size = new System.Drawing.Size(60, 16);
      this.checkKms.SoloLectura = false;
      this.checkKms.TabIndex = 12;
      this.checkKms.Text = "Kms.";
      // 
      // checkOGastos
      // 
      this.checkOGastos.Clave = false;
      this.checkOGastos.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkOGastos.Location = new System.Drawing.Point(830, 23);
      this.checkOGastos.ModificableDiseño = true;
      this.checkOGastos.ModificableHabilitado = true;
      this.checkOGastos.ModificableVisible = true;
      this.checkOGastos.Name = "checkOGastos";
      this.checkOGastos.ZalvovexVisible = true;
      this.checkOGastos.Size = new System.Drawing.Size(89, 16);
      this.checkOGastos.SoloLectura = false;
      this.checkOGastos.TabIndex = 11;
      this.checkOGastos.Text = "O. Gastos";
      // 
      // checkDietasExt
      // 
      this.checkDietasExt.Clave = false;
      this.checkDietasExt.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkDietasExt.Location = new System.Drawing.Point(744, 19);
      this.checkDietasExt.ModificableDiseño = true;
      this.checkDietasExt.ModificableHabilitado = true;
      this.checkDietasExt.ModificableVisible = true;
      this.checkDietasExt.Name = "checkDietasExt";
      this.checkDietasExt.ZalvovexVisible = true;
      this.checkDietasExt.Size = new System.Drawing.Size(80, 25);
      this.checkDietasExt.SoloLectura = false;
      this.checkDietasExt.TabIndex = 10;
      this.checkDietasExt.Text = "Dietas Ext.";
      // 
      // checkMDietas
      // 
      this.checkMDietas.Clave = false;
      this.checkMDietas.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkMDietas.Location = new System.Drawing.Point(666, 23);
      this.checkMDietas.ModificableDiseño = true;
      this.checkMDietas.ModificableHabilitado = true;
      this.checkMDietas.ModificableVisible = true;
      this.checkMDietas.Name = "checkMDietas";
      this.checkMDietas.ZalvovexVisible = true;
      this.checkMDietas.Size = new System.Drawing.Size(72, 16);
      this.checkMDietas.SoloLectura = false;
      this.checkMDietas.TabIndex = 9;
      this.checkMDietas.Text = "M. Dietas";
      // 
      // checkDietas
      // 
      this.checkDietas.Clave = false;
      this.checkDietas.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkDietas.Location = new System.Drawing.Point(600, 23);
      this.checkDietas.ModificableDiseño = true;
      this.checkDietas.ModificableHabilitado = true;
      this.checkDietas.ModificableVisible = true;
      this.checkDietas.Name = "checkDietas";
      this.checkDietas.ZalvovexVisible = true;
      this.checkDietas.Size = new System.Drawing.Size(60, 16);
      this.checkDietas.SoloLectura = false;
      this.checkDietas.TabIndex = 8;
      this.checkDietas.Text = "Dietas";
      // 
      // checkHsFest
      // 
      this.checkHsFest.Clave = false;
      this.checkHsFest.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkHsFest.Location = new System.Drawing.Point(523, 23);
      this.checkHsFest.ModificableDiseño = true;
      this.checkHsFest.ModificableHabilitado = true;
      this.checkHsFest.ModificableVisible = true;
      this.checkHsFest.Name = "checkHsFest";
      this.checkHsFest.ZalvovexVisible = true;
      this.checkHsFest.Size = new System.Drawing.Size(71, 16);
      this.checkHsFest.SoloLectura = false;
      this.checkHsFest.TabIndex = 7;
      this.checkHsFest.Text = "Hs. Fest.";
      // 
      // checkHsNoct
      // 
      this.checkHsNoct.Clave = false;
      this.checkHsNoct.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkHsNoct.Location = new System.Drawing.Point(440, 23);
      this.checkHsNoct.ModificableDiseño = true;
      this.checkHsNoct.ModificableHabilitado = true;
      this.checkHsNoct.ModificableVisible = true;
      this.checkHsNoct.Name = "checkHsNoct";
      this.checkHsNoct.ZalvovexVisible = true;
      this.checkHsNoct.Size = new System.Drawing.Size(77, 16);
      this.checkHsNoct.SoloLectura = false;
      this.checkHsNoct.TabIndex = 6;
      this.checkHsNoct.Text = "Hs. Noct.";
      // 
      // checkHsExtr
      // 
      this.checkHsExtr.Clave = false;
      this.checkHsExtr.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkHsExtr.Location = new System.Drawing.Point(371, 23);
      this.checkHsExtr.ModificableDiseño = true;
      this.checkHsExtr.ModificableHabilitado = true;
      this.checkHsExtr.ModificableVisible = true;
      this.checkHsExtr.Name = "checkHsExtr";
      this.checkHsExtr.ZalvovexVisible = true;
      this.checkHsExtr.Size = new System.Drawing.Size(72, 16);
      this.checkHsExtr.SoloLectura = false;
      this.checkHsExtr.TabIndex = 5;
      this.checkHsExtr.Text = "Hs. Extr.";
      // 
      // checkHsNorm
      // 
      this.checkHsNorm.Clave = false;
      this.checkHsNorm.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkHsNorm.Location = new System.Drawing.Point(289, 23);
      this.checkHsNorm.ModificableDiseño = true;
      this.checkHsNorm.ModificableHabilitado = true;
      this.checkHsNorm.ModificableVisible = true;
      this.checkHsNorm.Name = "checkHsNorm";
      this.checkHsNorm.ZalvovexVisible = true;
      this.checkHsNorm.Size = new System.Drawing.Size(76, 16);
      this.checkHsNorm.SoloLectura = false;
      this.checkHsNorm.TabIndex = 4;
      this.checkHsNorm.Text = "Hs. Norm.";
      // 
      // checkCC
      // 
      this.checkCC.Clave = false;
      this.checkCC.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkCC.Location = new System.Drawing.Point(236, 23);
      this.checkCC.ModificableDiseño = true;
      this.checkCC.ModificableHabilitado = true;
      this.checkCC.ModificableVisible = true;
      this.checkCC.Name = "checkCC";
      this.checkCC.ZalvovexVisible = true;
      this.checkCC.Size = new System.Drawing.Size(60, 16);
      this.checkCC.SoloLectura = false;
      this.checkCC.TabIndex = 3;
      this.checkCC.Text = "C.C.";
      // 
      // checkComentario
      // 
      this.checkComentario.Clave = false;
      this.checkComentario.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkComentario.Location = new System.Drawing.Point(150, 23);
      this.checkComentario.ModificableDiseño = true;
      this.checkComentario.ModificableHabilitado = true;
      this.checkComentario.ModificableVisible = true;
      this.checkComentario.Name = "checkComentario";
      this.checkComentario.ZalvovexVisible = true;
      this.checkComentario.Size = new System.Drawing.Size(80, 16);
      this.checkComentario.SoloLectura = false;
      this.checkComentario.TabIndex = 2;
      this.checkComentario.Text = "Comentario";
      // 
      // checkCodigo
      // 
      this.checkCodigo.Clave = false;
      this.checkCodigo.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkCodigo.Location = new System.Drawing.Point(84, 23);
      this.checkCodigo.ModificableDiseño = true;
      this.checkCodigo.ModificableHabilitado = true;
      this.checkCodigo.ModificableVisible = true;
      this.checkCodigo.Name = "checkCodigo";
      this.checkCodigo.ZalvovexVisible = true;
      this.checkCodigo.Size = new System.Drawing.Size(60, 16);
      this.checkCodigo.SoloLectura = false;
      this.checkCodigo.TabIndex = 1;
      this.checkCodigo.Text = "Código";
      // 
      // checkFecha
      // 
      this.checkFecha.Clave = false;
      this.checkFecha.ColorDeFondo = System.Drawing.Color.Empty;
      this.checkFecha.Location = new System.Drawing.Point(18, 23);
      this.checkFecha.ModificableDiseño = true;
      this.checkFecha.ModificableHabilitado = true;
      this.checkFecha.ModificableVisible = true;
      this.checkFecha.Name = "checkFecha";
      this.checkFecha.ZalvovexVisible = true;
      this.checkFecha.Size = new System.Drawing.Size(60, 16);
      this.checkFecha.SoloLectura = false;
      this.checkFecha.TabIndex = 0;
      this.checkFecha.Text = "Fecha";
      // 
      // zalvovexGroupBox2
      // 
      this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.zalvovexGroupBox2.Clave = false;
      this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexGroupBox2.Controls.Add(this.zalvovexLabel5);
      this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGridDatos);
      this.zalvovexGroupBox2.Location = new System.Drawing.Point(6, 128);
      this.zalvovexGroupBox2.ModificableDiseño = true;
      this.zalvovexGroupBox2.ModificableHabilitado = true;
      this.zalvovexGroupBox2.ModificableVisible = true;
      this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
      this.zalvovexGroupBox2.ZalvovexVisible = true;
      this.zalvovexGroupBox2.Size = new System.Drawing.Size(1234, 362);
      this.zalvovexGroupBox2.SoloLectura = false;
      this.zalvovexGroupBox2.TabIndex = 45;
      this.zalvovexGroupBox2.TabStop = false;
      this.zalvovexGroupBox2.Text = "Datos";
      // 
      // zalvovexLabel5
      // 
      this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.FontData.BoldAsString = "True";
      this.zalvovexLabel5.Appearance = appearance1;
      this.zalvovexLabel5.Clave = false;
      this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
      this.zalvovexLabel5.Location = new System.Drawing.Point(1116, 342);
      this.zalvovexLabel5.ModificableDiseño = true;
      this.zalvovexLabel5.ModificableHabilitado = true;
      this.zalvovexLabel5.ModificableVisible = true;
      this.zalvovexLabel5.Name = "zalvovexLabel5";
      this.zalvovexLabel5.ZalvovexVisible = true;
      this.zalvovexLabel5.Size = new System.Drawing.Size(108, 14);
      this.zalvovexLabel5.SoloLectura = false;
      this.zalvovexLabel5.TabIndex = 56;
      this.zalvovexLabel5.Text = "F7:  Fin de registro";
      // 
      // objZalvovexWinGridDatos
      // 
      this.objZalvovexWinGridDatos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexWinGridDatos.Clave = false;
      this.objZalvovexWinGridDatos.ColorDeFondo = System.Drawing.Color.Empty;
      appearance2.BackColor = System.Drawing.SystemColors.Window;
      appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.objZalvovexWinGridDatos.DisplayLayout.Appearance = appearance2;
      this.objZalvovexWinGridDatos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.objZalvovexWinGridDatos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance3.BorderColor = System.Drawing.SystemColors.Window;
      this.objZalvovexWinGridDatos.DisplayLayout.GroupByBox.Appearance = appearance3;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.objZalvovexWinGridDatos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
      this.objZalvovexWinGridDatos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance5.BackColor2 = System.Drawing.SystemColors.Control;
      appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
      this.objZalvovexWinGridDatos.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
      this.objZalvovexWinGridDatos.DisplayLayout.MaxColScrollRegions = 1;
      this.objZalvovexWinGridDatos.DisplayLayout.MaxRowScrollRegions = 1;
      appearance6.BackColor = System.Drawing.SystemColors.Window;
      appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.ActiveCellAppearance = appearance6;
      appearance7.BackColor = System.Drawing.SystemColors.Highlight;
      appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.ActiveRowAppearance = appearance7;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance8.BackColor = System.Drawing.SystemColors.Window;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.CardAreaAppearance = appearance8;
      appearance9.BorderColor = System.Drawing.Color.Silver;
      appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.CellAppearance = appearance9;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.CellPadding = 0;
      appearance10.BackColor = System.Drawing.SystemColors.Control;
      appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
      appearance10.BorderColor = System.Drawing.SystemColors.Window;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.GroupByRowAppearance = appearance10;
      appearance11.TextHAlignAsString = "Left";
      this.objZalvovexWinGridDatos.DisplayLayout.Override.HeaderAppearance = appearance11;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance12.BackColor = System.Drawing.SystemColors.Window;
      appearance12.BorderColor = System.Drawing.Color.Silver;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.RowAppearance = appearance12;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
      this.objZalvovexWinGridDatos.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
      this.objZalvovexWinGridDatos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.objZalvovexWinGridDatos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.objZalvovexWinGridDatos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
      this.objZalvovexWinGridDatos.EventCounter = 0;
      this.objZalvovexWinGridDatos.Location = new System.Drawing.Point(12, 19);
      this.objZalvovexWinGridDatos.ModificableDiseño = true;
      this.objZalvovexWinGridDatos.ModificableHabilitado = true;
      this.objZalvovexWinGridDatos.ModificableVisible = true;
      this.objZalvovexWinGridDatos.Name = "objZalvovexWinGridDatos";
      this.objZalvovexWinGridDatos.ZalvovexVisible = true;
      this.objZalvovexWinGridDatos.Size = new System.Drawing.Size(1212, 315);
      this.objZalvovexWinGridDatos.SoloLectura = false;
      this.objZalvovexWinGridDatos.TabIndex = 55;
      this.objZalvovexWinGridDatos.Text = "zalvovexWinGrid1";
      this.objZalvovexWinGridDatos.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDatos_AfterCellListCloseUp);
      // 
      // PartesTrabajadorBCtlBoundForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(1243, 494);
      this.Controls.Add(this.zalvovexGroupBox2);
      this.Controls.Add(this.zalvovexGroupBox1);
      this.Controls.Add(this.objZalvovexGroupBoxFiltros);
      this.Name = "PartesTrabajadorBCtlBoundForm";
      this.Text = "Partes de Trabajador";
      this.objZalvovexGroupBoxFiltros.ResumeLayout(false);
      this.objZalvovexGroupBoxFiltros.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboCC)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRegistros)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericCodTrabajador)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaHasta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFechaDesde)).EndInit();
      this.zalvovexGroupBox1.ResumeLayout(false);
      this.zalvovexGroupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDatos)).EndInit();
      this.ResumeLayout(false);
    }

    private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxFiltros;
    private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaDesde;
    private WelriTor.ZalvovexButton objZalvovexButtonBuscarTrabajador;
    private WelriTor.ZalvovexLabel objZalvovexLabelMedProduccion;
    private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
    private WelriTor.ZalvovexLabel zalvovexLabel2;
    private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFechaHasta;
    private WelriTor.ZalvovexLabel zalvovexLabel1;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericCodTrabajador;
    private WelriTor.ZalvovexButton objZalvovexButtonCargar;
    private WelriTor.ZalvovexLabel zalvovexLabel3;
    private WelriTor.ZalvovexLabel zalvovexLabel4;
    private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorRegistros;
    private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
    private WelriTor.ZalvovexCheckEditor checkCC;
    private WelriTor.ZalvovexCheckEditor checkComentario;
    private WelriTor.ZalvovexCheckEditor checkCodigo;
    private WelriTor.ZalvovexCheckEditor checkFecha;
    private WelriTor.ZalvovexCheckEditor checkHsNorm;
    private WelriTor.ZalvovexCheckEditor checkMDietas;
    private WelriTor.ZalvovexCheckEditor checkDietas;
    private WelriTor.ZalvovexCheckEditor checkHsFest;
    private WelriTor.ZalvovexCheckEditor checkHsNoct;
    private WelriTor.ZalvovexCheckEditor checkHsExtr;
    private WelriTor.ZalvovexButton objZalvovexButtonTodos;
    private WelriTor.ZalvovexButton objZalvovexButtonNinguno;
    private WelriTor.ZalvovexCheckEditor checkKms;
    private WelriTor.ZalvovexCheckEditor checkOGastos;
    private WelriTor.ZalvovexCheckEditor checkDietasExt;
    private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
    private WelriTor.ZalvovexWinGrid objZalvovexWinGridDatos;
    private WelriTor.ZalvovexComboEditor objZalvovexComboCC;
    private WelriTor.ZalvovexLabel zalvovexLabel5;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCC;
  }
}
