namespace VelvoRia.WinForms.Comunes.Ficheros.Monedas
{
    partial class TipoCambioBoundEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxMonedas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMonedaO;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesMonedaO;
        private WelriTor.ZalvovexLabel objZalvovexLabelMonedaO;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonMonedaD;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorMonedaD;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDesMonedaD;
        private WelriTor.ZalvovexLabel objZalvovexLabelMonedaD;
        private WelriTor.ZalvovexButton objZalvovexButtonMonedaO;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorSigno;
        private WelriTor.ZalvovexLabel objZalvovexLabelSigno;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTipoCambio;
        private WelriTor.ZalvovexLabel zalvovexLabel5;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel zalvovexLabel8;
        private WelriTor.ZalvovexLabel zalvovexLabel9;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxMonedas = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorSigno = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelSigno = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonMonedaD = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorMonedaD = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDesMonedaD = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMonedaD = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonMonedaO = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorMonedaO = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDesMonedaO = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelMonedaO = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTipoCambio = new WelriTor.ZalvovexWinGrid();
            this.zalvovexLabel5 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel8 = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel9 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxMonedas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSigno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonedaD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesMonedaD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonedaO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesMonedaO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(110, 86);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 9;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexGroupBoxMonedas
            // 
            this.objZalvovexGroupBoxMonedas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxMonedas.Clave = false;
            this.objZalvovexGroupBoxMonedas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexComboEditorSigno);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelSigno);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexButtonMonedaD);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorMonedaD);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorDesMonedaD);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelMonedaD);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexButtonMonedaO);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorMonedaO);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexTextEditorDesMonedaO);
            this.objZalvovexGroupBoxMonedas.Controls.Add(this.objZalvovexLabelMonedaO);
            this.objZalvovexGroupBoxMonedas.Location = new System.Drawing.Point(8, 9);
            this.objZalvovexGroupBoxMonedas.ModificableDiseño = true;
            this.objZalvovexGroupBoxMonedas.ModificableHabilitado = true;
            this.objZalvovexGroupBoxMonedas.ModificableVisible = true;
            this.objZalvovexGroupBoxMonedas.Name = "objZalvovexGroupBoxMonedas";
            this.objZalvovexGroupBoxMonedas.ZalvovexVisible = true;
            this.objZalvovexGroupBoxMonedas.Size = new System.Drawing.Size(897, 65);
            this.objZalvovexGroupBoxMonedas.SoloLectura = false;
            this.objZalvovexGroupBoxMonedas.TabIndex = 11;
            this.objZalvovexGroupBoxMonedas.TabStop = false;
            this.objZalvovexGroupBoxMonedas.Text = "Datos repetitivos";
            // 
            // objZalvovexComboEditorSigno
            // 
            this.objZalvovexComboEditorSigno.Clave = false;
            this.objZalvovexComboEditorSigno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorSigno.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorSigno.Location = new System.Drawing.Point(762, 25);
            this.objZalvovexComboEditorSigno.ModificableDiseño = true;
            this.objZalvovexComboEditorSigno.ModificableHabilitado = true;
            this.objZalvovexComboEditorSigno.ModificableVisible = true;
            this.objZalvovexComboEditorSigno.Name = "objZalvovexComboEditorSigno";
            this.objZalvovexComboEditorSigno.ZalvovexVisible = true;
            this.objZalvovexComboEditorSigno.Size = new System.Drawing.Size(51, 21);
            this.objZalvovexComboEditorSigno.SoloLectura = false;
            this.objZalvovexComboEditorSigno.TabIndex = 24;
            // 
            // objZalvovexLabelSigno
            // 
            this.objZalvovexLabelSigno.Clave = false;
            this.objZalvovexLabelSigno.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSigno.Location = new System.Drawing.Point(728, 28);
            this.objZalvovexLabelSigno.ModificableDiseño = true;
            this.objZalvovexLabelSigno.ModificableHabilitado = true;
            this.objZalvovexLabelSigno.ModificableVisible = true;
            this.objZalvovexLabelSigno.Name = "objZalvovexLabelSigno";
            this.objZalvovexLabelSigno.ZalvovexVisible = true;
            this.objZalvovexLabelSigno.Size = new System.Drawing.Size(44, 14);
            this.objZalvovexLabelSigno.SoloLectura = false;
            this.objZalvovexLabelSigno.TabIndex = 23;
            this.objZalvovexLabelSigno.Text = "Signo";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(621, 25);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = false;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 22;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(583, 28);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(44, 14);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 21;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexButtonMonedaD
            // 
            this.objZalvovexButtonMonedaD.Clave = false;
            this.objZalvovexButtonMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMonedaD.Location = new System.Drawing.Point(399, 25);
            this.objZalvovexButtonMonedaD.ModificableDiseño = true;
            this.objZalvovexButtonMonedaD.ModificableHabilitado = true;
            this.objZalvovexButtonMonedaD.ModificableVisible = true;
            this.objZalvovexButtonMonedaD.Name = "objZalvovexButtonMonedaD";
            this.objZalvovexButtonMonedaD.ZalvovexVisible = true;
            this.objZalvovexButtonMonedaD.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonMonedaD.SoloLectura = false;
            this.objZalvovexButtonMonedaD.TabIndex = 20;
            this.objZalvovexButtonMonedaD.TabStop = false;
            this.objZalvovexButtonMonedaD.Click += new System.EventHandler(this.objZalvovexButtonMonedaD_Click);
            // 
            // objZalvovexTextEditorMonedaD
            // 
            this.objZalvovexTextEditorMonedaD.AutoSize = false;
            this.objZalvovexTextEditorMonedaD.Clave = false;
            this.objZalvovexTextEditorMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMonedaD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorMonedaD.Location = new System.Drawing.Point(345, 25);
            this.objZalvovexTextEditorMonedaD.MaxLength = 30;
            this.objZalvovexTextEditorMonedaD.ModificableDiseño = true;
            this.objZalvovexTextEditorMonedaD.ModificableHabilitado = true;
            this.objZalvovexTextEditorMonedaD.ModificableVisible = false;
            this.objZalvovexTextEditorMonedaD.Name = "objZalvovexTextEditorMonedaD";
            this.objZalvovexTextEditorMonedaD.ZalvovexVisible = true;
            this.objZalvovexTextEditorMonedaD.Size = new System.Drawing.Size(50, 20);
            this.objZalvovexTextEditorMonedaD.SoloLectura = false;
            this.objZalvovexTextEditorMonedaD.TabIndex = 18;
            this.objZalvovexTextEditorMonedaD.Leave += new System.EventHandler(this.objZalvovexTextEditorMonedaD_Leave);
            // 
            // objZalvovexTextEditorDesMonedaD
            // 
            this.objZalvovexTextEditorDesMonedaD.AutoSize = false;
            this.objZalvovexTextEditorDesMonedaD.Clave = false;
            this.objZalvovexTextEditorDesMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDesMonedaD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDesMonedaD.Enabled = false;
            this.objZalvovexTextEditorDesMonedaD.Location = new System.Drawing.Point(428, 25);
            this.objZalvovexTextEditorDesMonedaD.MaxLength = 20;
            this.objZalvovexTextEditorDesMonedaD.ModificableDiseño = true;
            this.objZalvovexTextEditorDesMonedaD.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesMonedaD.ModificableVisible = false;
            this.objZalvovexTextEditorDesMonedaD.Name = "objZalvovexTextEditorDesMonedaD";
            this.objZalvovexTextEditorDesMonedaD.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesMonedaD.Size = new System.Drawing.Size(135, 20);
            this.objZalvovexTextEditorDesMonedaD.SoloLectura = false;
            this.objZalvovexTextEditorDesMonedaD.TabIndex = 19;
            // 
            // objZalvovexLabelMonedaD
            // 
            this.objZalvovexLabelMonedaD.Clave = false;
            this.objZalvovexLabelMonedaD.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMonedaD.Location = new System.Drawing.Point(297, 21);
            this.objZalvovexLabelMonedaD.ModificableDiseño = true;
            this.objZalvovexLabelMonedaD.ModificableHabilitado = true;
            this.objZalvovexLabelMonedaD.ModificableVisible = true;
            this.objZalvovexLabelMonedaD.Name = "objZalvovexLabelMonedaD";
            this.objZalvovexLabelMonedaD.ZalvovexVisible = true;
            this.objZalvovexLabelMonedaD.Size = new System.Drawing.Size(50, 28);
            this.objZalvovexLabelMonedaD.SoloLectura = false;
            this.objZalvovexLabelMonedaD.TabIndex = 17;
            this.objZalvovexLabelMonedaD.Text = "Moneda Destino";
            // 
            // objZalvovexButtonMonedaO
            // 
            this.objZalvovexButtonMonedaO.Clave = false;
            this.objZalvovexButtonMonedaO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonMonedaO.Location = new System.Drawing.Point(109, 25);
            this.objZalvovexButtonMonedaO.ModificableDiseño = true;
            this.objZalvovexButtonMonedaO.ModificableHabilitado = true;
            this.objZalvovexButtonMonedaO.ModificableVisible = true;
            this.objZalvovexButtonMonedaO.Name = "objZalvovexButtonMonedaO";
            this.objZalvovexButtonMonedaO.ZalvovexVisible = true;
            this.objZalvovexButtonMonedaO.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonMonedaO.SoloLectura = false;
            this.objZalvovexButtonMonedaO.TabIndex = 16;
            this.objZalvovexButtonMonedaO.TabStop = false;
            this.objZalvovexButtonMonedaO.Click += new System.EventHandler(this.objZalvovexButtonMonedaO_Click);
            // 
            // objZalvovexTextEditorMonedaO
            // 
            this.objZalvovexTextEditorMonedaO.AutoSize = false;
            this.objZalvovexTextEditorMonedaO.Clave = false;
            this.objZalvovexTextEditorMonedaO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorMonedaO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorMonedaO.Location = new System.Drawing.Point(55, 25);
            this.objZalvovexTextEditorMonedaO.MaxLength = 30;
            this.objZalvovexTextEditorMonedaO.ModificableDiseño = true;
            this.objZalvovexTextEditorMonedaO.ModificableHabilitado = true;
            this.objZalvovexTextEditorMonedaO.ModificableVisible = false;
            this.objZalvovexTextEditorMonedaO.Name = "objZalvovexTextEditorMonedaO";
            this.objZalvovexTextEditorMonedaO.ZalvovexVisible = true;
            this.objZalvovexTextEditorMonedaO.Size = new System.Drawing.Size(50, 20);
            this.objZalvovexTextEditorMonedaO.SoloLectura = false;
            this.objZalvovexTextEditorMonedaO.TabIndex = 1;
            this.objZalvovexTextEditorMonedaO.Leave += new System.EventHandler(this.objZalvovexTextEditorMonedaO_Leave);
            // 
            // objZalvovexTextEditorDesMonedaO
            // 
            this.objZalvovexTextEditorDesMonedaO.AutoSize = false;
            this.objZalvovexTextEditorDesMonedaO.Clave = false;
            this.objZalvovexTextEditorDesMonedaO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDesMonedaO.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDesMonedaO.Enabled = false;
            this.objZalvovexTextEditorDesMonedaO.Location = new System.Drawing.Point(137, 25);
            this.objZalvovexTextEditorDesMonedaO.MaxLength = 20;
            this.objZalvovexTextEditorDesMonedaO.ModificableDiseño = true;
            this.objZalvovexTextEditorDesMonedaO.ModificableHabilitado = true;
            this.objZalvovexTextEditorDesMonedaO.ModificableVisible = false;
            this.objZalvovexTextEditorDesMonedaO.Name = "objZalvovexTextEditorDesMonedaO";
            this.objZalvovexTextEditorDesMonedaO.ZalvovexVisible = true;
            this.objZalvovexTextEditorDesMonedaO.Size = new System.Drawing.Size(135, 20);
            this.objZalvovexTextEditorDesMonedaO.SoloLectura = false;
            this.objZalvovexTextEditorDesMonedaO.TabIndex = 3;
            // 
            // objZalvovexLabelMonedaO
            // 
            this.objZalvovexLabelMonedaO.Clave = false;
            this.objZalvovexLabelMonedaO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMonedaO.Location = new System.Drawing.Point(8, 22);
            this.objZalvovexLabelMonedaO.ModificableDiseño = true;
            this.objZalvovexLabelMonedaO.ModificableHabilitado = true;
            this.objZalvovexLabelMonedaO.ModificableVisible = true;
            this.objZalvovexLabelMonedaO.Name = "objZalvovexLabelMonedaO";
            this.objZalvovexLabelMonedaO.ZalvovexVisible = true;
            this.objZalvovexLabelMonedaO.Size = new System.Drawing.Size(74, 26);
            this.objZalvovexLabelMonedaO.SoloLectura = false;
            this.objZalvovexLabelMonedaO.TabIndex = 0;
            this.objZalvovexLabelMonedaO.Text = "Moneda Origen";
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 86);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 8;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridTipoCambio
            // 
            this.objZalvovexWinGridTipoCambio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTipoCambio.Clave = false;
            this.objZalvovexWinGridTipoCambio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTipoCambio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGridTipoCambio.EventCounter = 0;
            this.objZalvovexWinGridTipoCambio.Location = new System.Drawing.Point(8, 124);
            this.objZalvovexWinGridTipoCambio.ModificableDiseño = true;
            this.objZalvovexWinGridTipoCambio.ModificableHabilitado = true;
            this.objZalvovexWinGridTipoCambio.ModificableVisible = false;
            this.objZalvovexWinGridTipoCambio.Name = "objZalvovexWinGridTipoCambio";
            this.objZalvovexWinGridTipoCambio.ZalvovexVisible = true;
            this.objZalvovexWinGridTipoCambio.Size = new System.Drawing.Size(897, 328);
            this.objZalvovexWinGridTipoCambio.SoloLectura = false;
            this.objZalvovexWinGridTipoCambio.TabIndex = 12;
            this.objZalvovexWinGridTipoCambio.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTipoCambio.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridTipoCambio_AfterExitEditMode);
            this.objZalvovexWinGridTipoCambio.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridTipoCambio_InitializeRow);
            // 
            // zalvovexLabel5
            // 
            this.zalvovexLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel5.Clave = false;
            this.zalvovexLabel5.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel5.Location = new System.Drawing.Point(45, 460);
            this.zalvovexLabel5.ModificableDiseño = true;
            this.zalvovexLabel5.ModificableHabilitado = true;
            this.zalvovexLabel5.ModificableVisible = true;
            this.zalvovexLabel5.Name = "zalvovexLabel5";
            this.zalvovexLabel5.ZalvovexVisible = true;
            this.zalvovexLabel5.Size = new System.Drawing.Size(88, 13);
            this.zalvovexLabel5.SoloLectura = false;
            this.zalvovexLabel5.TabIndex = 48;
            this.zalvovexLabel5.Text = "Moneda Origen";
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(146)))), ((int)(((byte)(73)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel3.Appearance = appearance1;
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(17, 460);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 47;
            this.zalvovexLabel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // zalvovexLabel8
            // 
            this.zalvovexLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zalvovexLabel8.Clave = false;
            this.zalvovexLabel8.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel8.Location = new System.Drawing.Point(166, 460);
            this.zalvovexLabel8.ModificableDiseño = true;
            this.zalvovexLabel8.ModificableHabilitado = true;
            this.zalvovexLabel8.ModificableVisible = true;
            this.zalvovexLabel8.Name = "zalvovexLabel8";
            this.zalvovexLabel8.ZalvovexVisible = true;
            this.zalvovexLabel8.Size = new System.Drawing.Size(87, 13);
            this.zalvovexLabel8.SoloLectura = false;
            this.zalvovexLabel8.TabIndex = 52;
            this.zalvovexLabel8.Text = "Moneda Destino";
            // 
            // zalvovexLabel9
            // 
            this.zalvovexLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(242)))), ((int)(((byte)(111)))));
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            this.zalvovexLabel9.Appearance = appearance2;
            this.zalvovexLabel9.Clave = false;
            this.zalvovexLabel9.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel9.Location = new System.Drawing.Point(138, 460);
            this.zalvovexLabel9.ModificableDiseño = true;
            this.zalvovexLabel9.ModificableHabilitado = true;
            this.zalvovexLabel9.ModificableVisible = true;
            this.zalvovexLabel9.Name = "zalvovexLabel9";
            this.zalvovexLabel9.ZalvovexVisible = true;
            this.zalvovexLabel9.Size = new System.Drawing.Size(24, 12);
            this.zalvovexLabel9.SoloLectura = false;
            this.zalvovexLabel9.TabIndex = 51;
            this.zalvovexLabel9.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // TipoCambioBoundEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(912, 480);
            this.Controls.Add(this.zalvovexLabel8);
            this.Controls.Add(this.zalvovexLabel9);
            this.Controls.Add(this.zalvovexLabel5);
            this.Controls.Add(this.zalvovexLabel3);
            this.Controls.Add(this.objZalvovexWinGridTipoCambio);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexGroupBoxMonedas);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Name = "TipoCambioBoundEditForm";
            this.Text = "Monedas/Tipo de Cambio";
            this.Load += new System.EventHandler(this.TipoCambioBoundEditForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TipoCambioBoundEditForm_FormClosing);
            this.objZalvovexGroupBoxMonedas.ResumeLayout(false);
            this.objZalvovexGroupBoxMonedas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorSigno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonedaD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesMonedaD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorMonedaO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDesMonedaO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoCambio)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
