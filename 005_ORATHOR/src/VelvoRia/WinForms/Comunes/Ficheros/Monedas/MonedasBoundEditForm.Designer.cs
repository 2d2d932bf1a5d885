namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
    partial class MonedasBoundEditForm
    {
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTipoCambios;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridCambios;
        private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxMonedas;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorIntervalos;
		private WelriTor.ZalvovexLabel zalvovexLabel2;
		private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorCInversa;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorUnidades;
		private WelriTor.ZalvovexLabel zalvovexLabel1;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorDecimales;
		private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexLabel objZalvovexLabelInicio;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorSimbolo;
        private WelriTor.ZalvovexLabel objZalvovexLabelSimbolo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
        private WelriTor.ZalvovexLabel objZalvovexLabelApellido1;
        private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
        protected WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescFraccion;
				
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.objZalvovexGroupBoxTipoCambios = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexWinGridCambios = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxMonedas = new WelriTor.ZalvovexGroupBox();
			this.objZalvovexTextEditorDescFraccion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexNumericEditorIntervalos = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
			this.objZalvovexCheckEditorCInversa = new WelriTor.ZalvovexCheckEditor();
			this.objZalvovexNumericEditorUnidades = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexNumericEditorDecimales = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelInicio = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorSimbolo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelSimbolo = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelApellido1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexGroupBoxTipoCambios.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCambios)).BeginInit();
			this.objZalvovexGroupBoxMonedas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescFraccion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorIntervalos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidades)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDecimales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexGroupBoxTipoCambios
			// 
			this.objZalvovexGroupBoxTipoCambios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxTipoCambios.Clave = false;
			this.objZalvovexGroupBoxTipoCambios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxTipoCambios.Controls.Add(this.objZalvovexWinGridCambios);
			this.objZalvovexGroupBoxTipoCambios.Controls.Add(this.objZalvovexButtonNuevaLinea);
			this.objZalvovexGroupBoxTipoCambios.Location = new System.Drawing.Point(8, 196);
			this.objZalvovexGroupBoxTipoCambios.ModificableDiseño = true;
			this.objZalvovexGroupBoxTipoCambios.ModificableHabilitado = true;
			this.objZalvovexGroupBoxTipoCambios.ModificableVisible = true;
			this.objZalvovexGroupBoxTipoCambios.Name = "objZalvovexGroupBoxTipoCambios";
			this.objZalvovexGroupBoxTipoCambios.ZalvovexVisible = true;
			this.objZalvovexGroupBoxTipoCambios.Size = new System.Drawing.Size(612, 268);
			this.objZalvovexGroupBoxTipoCambios.SoloLectura = false;
			this.objZalvovexGroupBoxTipoCambios.TabIndex = 1;
			this.objZalvovexGroupBoxTipoCambios.TabStop = false;
			this.objZalvovexGroupBoxTipoCambios.Text = "Tipo de Cambio";
			// 
			// objZalvovexWinGridCambios
			// 
			this.objZalvovexWinGridCambios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridCambios.Clave = false;
			this.objZalvovexWinGridCambios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridCambios.Cursor = System.Windows.Forms.Cursors.Hand;
			this.objZalvovexWinGridCambios.Location = new System.Drawing.Point(10, 52);
			this.objZalvovexWinGridCambios.ModificableDiseño = true;
			this.objZalvovexWinGridCambios.ModificableHabilitado = true;
			this.objZalvovexWinGridCambios.ModificableVisible = false;
			this.objZalvovexWinGridCambios.Name = "objZalvovexWinGridCambios";
			this.objZalvovexWinGridCambios.ZalvovexVisible = true;
			this.objZalvovexWinGridCambios.Size = new System.Drawing.Size(592, 203);
			this.objZalvovexWinGridCambios.SoloLectura = false;
			this.objZalvovexWinGridCambios.TabIndex = 1;
			this.objZalvovexWinGridCambios.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridCambios.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridCambios_AfterExitEditMode);
			this.objZalvovexWinGridCambios.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridCambios_InitializeRow);
			// 
			// objZalvovexButtonNuevaLinea
			// 
			this.objZalvovexButtonNuevaLinea.Clave = false;
			this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(10, 21);
			this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
			this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
			this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
			this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(96, 23);
			this.objZalvovexButtonNuevaLinea.SoloLectura = false;
			this.objZalvovexButtonNuevaLinea.TabIndex = 0;
			this.objZalvovexButtonNuevaLinea.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
			// 
			// objZalvovexGroupBoxMonedas
			// 
			this.objZalvovexGroupBoxMonedas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexGroupBoxMonedas.Clave = false;
			this.objZalvovexGroupBoxMonedas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorDescFraccion);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexNumericEditorIntervalos);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel2);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexCheckEditorCInversa);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexNumericEditorUnidades);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel1);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexNumericEditorDecimales);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.zalvovexLabel4);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelInicio);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorCodigo);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorSimbolo);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelSimbolo);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorNombre);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelApellido1);
			this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelCodigo);
			this.objZalvovexGroupBoxMonedas.Location = new System.Drawing.Point(8, 46);
			this.objZalvovexGroupBoxMonedas.ModificableDiseño = true;
			this.objZalvovexGroupBoxMonedas.ModificableHabilitado = true;
			this.objZalvovexGroupBoxMonedas.ModificableVisible = true;
			this.objZalvovexGroupBoxMonedas.Name = "objZalvovexGroupBoxMonedas";
			this.objZalvovexGroupBoxMonedas.ZalvovexVisible = true;
			this.objZalvovexGroupBoxMonedas.Size = new System.Drawing.Size(612, 142);
			this.objZalvovexGroupBoxMonedas.SoloLectura = false;
			this.objZalvovexGroupBoxMonedas.TabIndex = 0;
			this.objZalvovexGroupBoxMonedas.TabStop = false;
			this.objZalvovexGroupBoxMonedas.Text = "Monedas";
			// 
			// objZalvovexTextEditorDescFraccion
			// 
			this.objZalvovexTextEditorDescFraccion.AutoSize = false;
			this.objZalvovexTextEditorDescFraccion.Clave = false;
			this.objZalvovexTextEditorDescFraccion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescFraccion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescFraccion.Location = new System.Drawing.Point(382, 73);
			this.objZalvovexTextEditorDescFraccion.MaxLength = 20;
			this.objZalvovexTextEditorDescFraccion.ModificableDiseño = true;
			this.objZalvovexTextEditorDescFraccion.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescFraccion.ModificableVisible = false;
			this.objZalvovexTextEditorDescFraccion.Name = "objZalvovexTextEditorDescFraccion";
			this.objZalvovexTextEditorDescFraccion.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescFraccion.Size = new System.Drawing.Size(135, 20);
			this.objZalvovexTextEditorDescFraccion.SoloLectura = false;
			this.objZalvovexTextEditorDescFraccion.TabIndex = 15;
			// 
			// objZalvovexNumericEditorIntervalos
			// 
			this.objZalvovexNumericEditorIntervalos.Clave = false;
			this.objZalvovexNumericEditorIntervalos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorIntervalos.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorIntervalos.Location = new System.Drawing.Point(121, 99);
			this.objZalvovexNumericEditorIntervalos.MaskInput = "nn";
			this.objZalvovexNumericEditorIntervalos.MaxValue = 99;
			this.objZalvovexNumericEditorIntervalos.MinValue = 0;
			this.objZalvovexNumericEditorIntervalos.ModificableDiseño = true;
			this.objZalvovexNumericEditorIntervalos.ModificableHabilitado = true;
			this.objZalvovexNumericEditorIntervalos.ModificableVisible = true;
			this.objZalvovexNumericEditorIntervalos.Name = "objZalvovexNumericEditorIntervalos";
			this.objZalvovexNumericEditorIntervalos.Nullable = true;
			this.objZalvovexNumericEditorIntervalos.PromptChar = ' ';
			this.objZalvovexNumericEditorIntervalos.ZalvovexVisible = true;
			this.objZalvovexNumericEditorIntervalos.Size = new System.Drawing.Size(36, 21);
			this.objZalvovexNumericEditorIntervalos.SoloLectura = false;
			this.objZalvovexNumericEditorIntervalos.TabIndex = 13;
			this.objZalvovexNumericEditorIntervalos.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditorIntervalos.Value = null;
			// 
			// zalvovexLabel2
			// 
			this.zalvovexLabel2.Clave = false;
			this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel2.Location = new System.Drawing.Point(32, 103);
			this.zalvovexLabel2.ModificableDiseño = true;
			this.zalvovexLabel2.ModificableHabilitado = true;
			this.zalvovexLabel2.ModificableVisible = true;
			this.zalvovexLabel2.Name = "zalvovexLabel2";
			this.zalvovexLabel2.ZalvovexVisible = true;
			this.zalvovexLabel2.Size = new System.Drawing.Size(86, 14);
			this.zalvovexLabel2.SoloLectura = false;
			this.zalvovexLabel2.TabIndex = 12;
			this.zalvovexLabel2.Text = "Intervalos";
			// 
			// objZalvovexCheckEditorCInversa
			// 
			this.objZalvovexCheckEditorCInversa.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.objZalvovexCheckEditorCInversa.Clave = false;
			this.objZalvovexCheckEditorCInversa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexCheckEditorCInversa.Location = new System.Drawing.Point(280, 99);
			this.objZalvovexCheckEditorCInversa.ModificableDiseño = true;
			this.objZalvovexCheckEditorCInversa.ModificableHabilitado = true;
			this.objZalvovexCheckEditorCInversa.ModificableVisible = true;
			this.objZalvovexCheckEditorCInversa.Name = "objZalvovexCheckEditorCInversa";
			this.objZalvovexCheckEditorCInversa.ZalvovexVisible = true;
			this.objZalvovexCheckEditorCInversa.Size = new System.Drawing.Size(116, 20);
			this.objZalvovexCheckEditorCInversa.SoloLectura = false;
			this.objZalvovexCheckEditorCInversa.TabIndex = 14;
			this.objZalvovexCheckEditorCInversa.Text = "Conversión Inv.";
			// 
			// objZalvovexNumericEditorUnidades
			// 
			this.objZalvovexNumericEditorUnidades.Clave = false;
			this.objZalvovexNumericEditorUnidades.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorUnidades.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorUnidades.Location = new System.Drawing.Point(383, 46);
			this.objZalvovexNumericEditorUnidades.MaskInput = "nnnnn";
			this.objZalvovexNumericEditorUnidades.MaxValue = 99999;
			this.objZalvovexNumericEditorUnidades.MinValue = 0;
			this.objZalvovexNumericEditorUnidades.ModificableDiseño = true;
			this.objZalvovexNumericEditorUnidades.ModificableHabilitado = true;
			this.objZalvovexNumericEditorUnidades.ModificableVisible = true;
			this.objZalvovexNumericEditorUnidades.Name = "objZalvovexNumericEditorUnidades";
			this.objZalvovexNumericEditorUnidades.Nullable = true;
			this.objZalvovexNumericEditorUnidades.PromptChar = ' ';
			this.objZalvovexNumericEditorUnidades.ZalvovexVisible = true;
			this.objZalvovexNumericEditorUnidades.Size = new System.Drawing.Size(68, 21);
			this.objZalvovexNumericEditorUnidades.SoloLectura = false;
			this.objZalvovexNumericEditorUnidades.TabIndex = 7;
			this.objZalvovexNumericEditorUnidades.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditorUnidades.Value = null;
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(280, 49);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(86, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 6;
			this.zalvovexLabel1.Text = "Unidades";
			// 
			// objZalvovexNumericEditorDecimales
			// 
			this.objZalvovexNumericEditorDecimales.Clave = false;
			this.objZalvovexNumericEditorDecimales.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorDecimales.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditorDecimales.Location = new System.Drawing.Point(121, 72);
			this.objZalvovexNumericEditorDecimales.MaskInput = "n";
			this.objZalvovexNumericEditorDecimales.MaxValue = 9;
			this.objZalvovexNumericEditorDecimales.MinValue = 0;
			this.objZalvovexNumericEditorDecimales.ModificableDiseño = true;
			this.objZalvovexNumericEditorDecimales.ModificableHabilitado = true;
			this.objZalvovexNumericEditorDecimales.ModificableVisible = true;
			this.objZalvovexNumericEditorDecimales.Name = "objZalvovexNumericEditorDecimales";
			this.objZalvovexNumericEditorDecimales.Nullable = true;
			this.objZalvovexNumericEditorDecimales.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditorDecimales.PromptChar = ' ';
			this.objZalvovexNumericEditorDecimales.ZalvovexVisible = true;
			this.objZalvovexNumericEditorDecimales.Size = new System.Drawing.Size(36, 21);
			this.objZalvovexNumericEditorDecimales.SoloLectura = false;
			this.objZalvovexNumericEditorDecimales.TabIndex = 9;
			this.objZalvovexNumericEditorDecimales.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.objZalvovexNumericEditorDecimales.Value = null;
			// 
			// zalvovexLabel4
			// 
			this.zalvovexLabel4.Clave = false;
			this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel4.Location = new System.Drawing.Point(32, 75);
			this.zalvovexLabel4.ModificableDiseño = true;
			this.zalvovexLabel4.ModificableHabilitado = true;
			this.zalvovexLabel4.ModificableVisible = true;
			this.zalvovexLabel4.Name = "zalvovexLabel4";
			this.zalvovexLabel4.ZalvovexVisible = true;
			this.zalvovexLabel4.Size = new System.Drawing.Size(86, 14);
			this.zalvovexLabel4.SoloLectura = false;
			this.zalvovexLabel4.TabIndex = 8;
			this.zalvovexLabel4.Text = "Nro. Decimales";
			// 
			// objZalvovexLabelInicio
			// 
			this.objZalvovexLabelInicio.Clave = false;
			this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelInicio.Location = new System.Drawing.Point(280, 75);
			this.objZalvovexLabelInicio.ModificableDiseño = true;
			this.objZalvovexLabelInicio.ModificableHabilitado = true;
			this.objZalvovexLabelInicio.ModificableVisible = true;
			this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
			this.objZalvovexLabelInicio.ZalvovexVisible = true;
			this.objZalvovexLabelInicio.Size = new System.Drawing.Size(101, 14);
			this.objZalvovexLabelInicio.SoloLectura = false;
			this.objZalvovexLabelInicio.TabIndex = 10;
			this.objZalvovexLabelInicio.Text = "Fracción Decimal";
			// 
			// objZalvovexTextEditorCodigo
			// 
			this.objZalvovexTextEditorCodigo.AutoSize = false;
			this.objZalvovexTextEditorCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.objZalvovexTextEditorCodigo.Clave = false;
			this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(121, 20);
			this.objZalvovexTextEditorCodigo.MaxLength = 5;
			this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigo.ModificableVisible = false;
			this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
			this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(99, 20);
			this.objZalvovexTextEditorCodigo.SoloLectura = false;
			this.objZalvovexTextEditorCodigo.TabIndex = 1;
			// 
			// objZalvovexTextEditorSimbolo
			// 
			this.objZalvovexTextEditorSimbolo.AutoSize = false;
			this.objZalvovexTextEditorSimbolo.Clave = false;
			this.objZalvovexTextEditorSimbolo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorSimbolo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorSimbolo.Location = new System.Drawing.Point(121, 46);
			this.objZalvovexTextEditorSimbolo.MaxLength = 3;
			this.objZalvovexTextEditorSimbolo.ModificableDiseño = true;
			this.objZalvovexTextEditorSimbolo.ModificableHabilitado = true;
			this.objZalvovexTextEditorSimbolo.ModificableVisible = false;
			this.objZalvovexTextEditorSimbolo.Name = "objZalvovexTextEditorSimbolo";
			this.objZalvovexTextEditorSimbolo.ZalvovexVisible = true;
			this.objZalvovexTextEditorSimbolo.Size = new System.Drawing.Size(70, 20);
			this.objZalvovexTextEditorSimbolo.SoloLectura = false;
			this.objZalvovexTextEditorSimbolo.TabIndex = 5;
			// 
			// objZalvovexLabelSimbolo
			// 
			this.objZalvovexLabelSimbolo.Clave = false;
			this.objZalvovexLabelSimbolo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelSimbolo.Location = new System.Drawing.Point(32, 49);
			this.objZalvovexLabelSimbolo.ModificableDiseño = true;
			this.objZalvovexLabelSimbolo.ModificableHabilitado = true;
			this.objZalvovexLabelSimbolo.ModificableVisible = true;
			this.objZalvovexLabelSimbolo.Name = "objZalvovexLabelSimbolo";
			this.objZalvovexLabelSimbolo.ZalvovexVisible = true;
			this.objZalvovexLabelSimbolo.Size = new System.Drawing.Size(58, 14);
			this.objZalvovexLabelSimbolo.SoloLectura = false;
			this.objZalvovexLabelSimbolo.TabIndex = 4;
			this.objZalvovexLabelSimbolo.Text = "Símbolo";
			// 
			// objZalvovexTextEditorNombre
			// 
			this.objZalvovexTextEditorNombre.AutoSize = false;
			this.objZalvovexTextEditorNombre.Clave = false;
			this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(383, 20);
			this.objZalvovexTextEditorNombre.MaxLength = 30;
			this.objZalvovexTextEditorNombre.ModificableDiseño = true;
			this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombre.ModificableVisible = false;
			this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
			this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(177, 20);
			this.objZalvovexTextEditorNombre.SoloLectura = false;
			this.objZalvovexTextEditorNombre.TabIndex = 3;
			// 
			// objZalvovexLabelApellido1
			// 
			this.objZalvovexLabelApellido1.Clave = false;
			this.objZalvovexLabelApellido1.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelApellido1.Location = new System.Drawing.Point(280, 23);
			this.objZalvovexLabelApellido1.ModificableDiseño = true;
			this.objZalvovexLabelApellido1.ModificableHabilitado = true;
			this.objZalvovexLabelApellido1.ModificableVisible = true;
			this.objZalvovexLabelApellido1.Name = "objZalvovexLabelApellido1";
			this.objZalvovexLabelApellido1.ZalvovexVisible = true;
			this.objZalvovexLabelApellido1.Size = new System.Drawing.Size(59, 14);
			this.objZalvovexLabelApellido1.SoloLectura = false;
			this.objZalvovexLabelApellido1.TabIndex = 2;
			this.objZalvovexLabelApellido1.Text = "Nombre";
			// 
			// objZalvovexLabelCodigo
			// 
			this.objZalvovexLabelCodigo.Clave = false;
			this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(32, 23);
			this.objZalvovexLabelCodigo.ModificableDiseño = true;
			this.objZalvovexLabelCodigo.ModificableHabilitado = true;
			this.objZalvovexLabelCodigo.ModificableVisible = true;
			this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
			this.objZalvovexLabelCodigo.ZalvovexVisible = true;
			this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(52, 14);
			this.objZalvovexLabelCodigo.SoloLectura = false;
			this.objZalvovexLabelCodigo.TabIndex = 0;
			this.objZalvovexLabelCodigo.Text = "Código";
			// 
			// objZalvovexButtonCerrar
			// 
			this.objZalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonCerrar.Clave = false;
			this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(512, 12);
			this.objZalvovexButtonCerrar.ModificableDiseño = true;
			this.objZalvovexButtonCerrar.ModificableHabilitado = true;
			this.objZalvovexButtonCerrar.ModificableVisible = true;
			this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
			this.objZalvovexButtonCerrar.ZalvovexVisible = true;
			this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCerrar.SoloLectura = false;
			this.objZalvovexButtonCerrar.TabIndex = 4;
			this.objZalvovexButtonCerrar.Text = "Cerrar [ESC]";
			this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(401, 12);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 3;
			this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(290, 12);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 2;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// MonedasBoundEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(627, 476);
			this.Controls.Add(this.objZalvovexGroupBoxTipoCambios);
			this.Controls.Add(this.objZalvovexGroupBoxMonedas);
			this.Controls.Add(this.objZalvovexButtonCerrar);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Name = "MonedasBoundEditForm";
			this.Text = "Monedas/Tipo de Cambios";
			this.Load += new System.EventHandler(this.MonedasBoundEditForm_Load);
			this.objZalvovexGroupBoxTipoCambios.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCambios)).EndInit();
			this.objZalvovexGroupBoxMonedas.ResumeLayout(false);
			this.objZalvovexGroupBoxMonedas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescFraccion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorIntervalos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorUnidades)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorDecimales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorSimbolo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion
    }
}
