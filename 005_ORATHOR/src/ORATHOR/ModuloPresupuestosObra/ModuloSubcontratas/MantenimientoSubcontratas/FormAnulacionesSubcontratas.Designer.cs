namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.MantenimientoSubcontratas
{
    partial class FormAnulacionesSubcontratas
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objZalvovexLabelDescParcial = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxDescParcial = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelCapParcial = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxCapParcial = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelDescCompleto = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxDescCompleto = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelCapCompleto = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxCapCompleto = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexGroupBoxTotales = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxSaldos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotalSal = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotalSal = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIvaSal = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelIvaSal = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorMontoSal = new WelriTor.ZalvovexCurrencyEditor();
            this.objshmLabelMontoSal = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxPagos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotalPag = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotalPag = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIvaPag = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelIvaPag = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorMontoPag = new WelriTor.ZalvovexCurrencyEditor();
            this.objshmLabelMontoPag = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosSub = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexCurrencyEditorTotalSub = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelTotalSub = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorIvaSub = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelIvaSub = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorMontoSub = new WelriTor.ZalvovexCurrencyEditor();
            this.objshmLabelMontoSubS = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridSubcontratas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxDatos = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexLabelSucontrata = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorSucontrata = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorMedicion = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelMedicion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaInicio = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaInicio = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexNumericEditorContrato = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditorCodigoProveedor = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexLabelContrato = new WelriTor.ZalvovexLabel();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNombreProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxTotales.SuspendLayout();
            this.objZalvovexGroupBoxSaldos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalSal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaSal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoSal)).BeginInit();
            this.objZalvovexGroupBoxPagos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoPag)).BeginInit();
            this.objZalvovexGroupBoxDatosSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).BeginInit();
            this.objZalvovexGroupBoxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorSucontrata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelDescParcial
            // 
            this.objZalvovexLabelDescParcial.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabelDescParcial.Clave = false;
            this.objZalvovexLabelDescParcial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescParcial.Location = new System.Drawing.Point(437, 607);
            this.objZalvovexLabelDescParcial.ModificableDiseño = true;
            this.objZalvovexLabelDescParcial.ModificableHabilitado = true;
            this.objZalvovexLabelDescParcial.ModificableVisible = true;
            this.objZalvovexLabelDescParcial.Name = "objZalvovexLabelDescParcial";
            this.objZalvovexLabelDescParcial.ZalvovexVisible = true;
            this.objZalvovexLabelDescParcial.Size = new System.Drawing.Size(328, 14);
            this.objZalvovexLabelDescParcial.SoloLectura = false;
            this.objZalvovexLabelDescParcial.TabIndex = 19;
            this.objZalvovexLabelDescParcial.Text = "Descompuesto subcontratado individualmente";
            // 
            // objZalvovexUltraPictureBoxDescParcial
            // 
            this.objZalvovexUltraPictureBoxDescParcial.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexUltraPictureBoxDescParcial.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxDescParcial.Clave = false;
            this.objZalvovexUltraPictureBoxDescParcial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxDescParcial.Location = new System.Drawing.Point(389, 607);
            this.objZalvovexUltraPictureBoxDescParcial.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxDescParcial.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxDescParcial.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxDescParcial.Name = "objZalvovexUltraPictureBoxDescParcial";
            this.objZalvovexUltraPictureBoxDescParcial.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxDescParcial.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxDescParcial.SoloLectura = false;
            this.objZalvovexUltraPictureBoxDescParcial.TabIndex = 18;
            // 
            // objZalvovexLabelCapParcial
            // 
            this.objZalvovexLabelCapParcial.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabelCapParcial.Clave = false;
            this.objZalvovexLabelCapParcial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCapParcial.Location = new System.Drawing.Point(437, 591);
            this.objZalvovexLabelCapParcial.ModificableDiseño = true;
            this.objZalvovexLabelCapParcial.ModificableHabilitado = true;
            this.objZalvovexLabelCapParcial.ModificableVisible = true;
            this.objZalvovexLabelCapParcial.Name = "objZalvovexLabelCapParcial";
            this.objZalvovexLabelCapParcial.ZalvovexVisible = true;
            this.objZalvovexLabelCapParcial.Size = new System.Drawing.Size(328, 14);
            this.objZalvovexLabelCapParcial.SoloLectura = false;
            this.objZalvovexLabelCapParcial.TabIndex = 15;
            this.objZalvovexLabelCapParcial.Text = "Capítulo subcontratado parcialmente";
            // 
            // objZalvovexUltraPictureBoxCapParcial
            // 
            this.objZalvovexUltraPictureBoxCapParcial.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexUltraPictureBoxCapParcial.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxCapParcial.Clave = false;
            this.objZalvovexUltraPictureBoxCapParcial.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxCapParcial.Location = new System.Drawing.Point(389, 591);
            this.objZalvovexUltraPictureBoxCapParcial.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxCapParcial.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxCapParcial.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxCapParcial.Name = "objZalvovexUltraPictureBoxCapParcial";
            this.objZalvovexUltraPictureBoxCapParcial.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxCapParcial.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxCapParcial.SoloLectura = false;
            this.objZalvovexUltraPictureBoxCapParcial.TabIndex = 14;
            // 
            // objZalvovexLabelDescCompleto
            // 
            this.objZalvovexLabelDescCompleto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabelDescCompleto.Clave = false;
            this.objZalvovexLabelDescCompleto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDescCompleto.Location = new System.Drawing.Point(61, 607);
            this.objZalvovexLabelDescCompleto.ModificableDiseño = true;
            this.objZalvovexLabelDescCompleto.ModificableHabilitado = true;
            this.objZalvovexLabelDescCompleto.ModificableVisible = true;
            this.objZalvovexLabelDescCompleto.Name = "objZalvovexLabelDescCompleto";
            this.objZalvovexLabelDescCompleto.ZalvovexVisible = true;
            this.objZalvovexLabelDescCompleto.Size = new System.Drawing.Size(328, 14);
            this.objZalvovexLabelDescCompleto.SoloLectura = false;
            this.objZalvovexLabelDescCompleto.TabIndex = 17;
            this.objZalvovexLabelDescCompleto.Text = "Descompuesto perteneciente a capítulo completo subcontratado";
            // 
            // objZalvovexUltraPictureBoxDescCompleto
            // 
            this.objZalvovexUltraPictureBoxDescCompleto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexUltraPictureBoxDescCompleto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxDescCompleto.Clave = false;
            this.objZalvovexUltraPictureBoxDescCompleto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxDescCompleto.Location = new System.Drawing.Point(13, 607);
            this.objZalvovexUltraPictureBoxDescCompleto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxDescCompleto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxDescCompleto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxDescCompleto.Name = "objZalvovexUltraPictureBoxDescCompleto";
            this.objZalvovexUltraPictureBoxDescCompleto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxDescCompleto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxDescCompleto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxDescCompleto.TabIndex = 16;
            // 
            // objZalvovexLabelCapCompleto
            // 
            this.objZalvovexLabelCapCompleto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexLabelCapCompleto.Clave = false;
            this.objZalvovexLabelCapCompleto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCapCompleto.Location = new System.Drawing.Point(61, 591);
            this.objZalvovexLabelCapCompleto.ModificableDiseño = true;
            this.objZalvovexLabelCapCompleto.ModificableHabilitado = true;
            this.objZalvovexLabelCapCompleto.ModificableVisible = true;
            this.objZalvovexLabelCapCompleto.Name = "objZalvovexLabelCapCompleto";
            this.objZalvovexLabelCapCompleto.ZalvovexVisible = true;
            this.objZalvovexLabelCapCompleto.Size = new System.Drawing.Size(176, 14);
            this.objZalvovexLabelCapCompleto.SoloLectura = false;
            this.objZalvovexLabelCapCompleto.TabIndex = 13;
            this.objZalvovexLabelCapCompleto.Text = "Capítulo subcontratado completo";
            // 
            // objZalvovexUltraPictureBoxCapCompleto
            // 
            this.objZalvovexUltraPictureBoxCapCompleto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexUltraPictureBoxCapCompleto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxCapCompleto.Clave = false;
            this.objZalvovexUltraPictureBoxCapCompleto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxCapCompleto.Location = new System.Drawing.Point(13, 591);
            this.objZalvovexUltraPictureBoxCapCompleto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxCapCompleto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxCapCompleto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxCapCompleto.Name = "objZalvovexUltraPictureBoxCapCompleto";
            this.objZalvovexUltraPictureBoxCapCompleto.ZalvovexVisible = true;
            this.objZalvovexUltraPictureBoxCapCompleto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxCapCompleto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxCapCompleto.TabIndex = 12;
            // 
            // objZalvovexGroupBoxTotales
            // 
            this.objZalvovexGroupBoxTotales.Clave = false;
            this.objZalvovexGroupBoxTotales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexButtonSalir);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexGroupBoxSaldos);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexGroupBoxPagos);
            this.objZalvovexGroupBoxTotales.Controls.Add(this.objZalvovexGroupBoxDatosSub);
            this.objZalvovexGroupBoxTotales.Location = new System.Drawing.Point(6, 383);
            this.objZalvovexGroupBoxTotales.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotales.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotales.ModificableVisible = true;
            this.objZalvovexGroupBoxTotales.Name = "objZalvovexGroupBoxTotales";
            this.objZalvovexGroupBoxTotales.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotales.Size = new System.Drawing.Size(777, 200);
            this.objZalvovexGroupBoxTotales.SoloLectura = false;
            this.objZalvovexGroupBoxTotales.TabIndex = 10;
            this.objZalvovexGroupBoxTotales.TabStop = false;
            this.objZalvovexGroupBoxTotales.Text = "Totales a la fecha";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(663, 167);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(94, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 6;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(562, 167);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(94, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 5;
            this.objZalvovexButtonAceptar.TabStop = false;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexGroupBoxSaldos
            // 
            this.objZalvovexGroupBoxSaldos.Clave = false;
            this.objZalvovexGroupBoxSaldos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objZalvovexCurrencyEditorTotalSal);
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objZalvovexLabelTotalSal);
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objZalvovexCurrencyEditorIvaSal);
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objZalvovexLabelIvaSal);
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objZalvovexCurrencyEditorMontoSal);
            this.objZalvovexGroupBoxSaldos.Controls.Add(this.objshmLabelMontoSal);
            this.objZalvovexGroupBoxSaldos.Location = new System.Drawing.Point(525, 23);
            this.objZalvovexGroupBoxSaldos.ModificableDiseño = true;
            this.objZalvovexGroupBoxSaldos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSaldos.ModificableVisible = true;
            this.objZalvovexGroupBoxSaldos.Name = "objZalvovexGroupBoxSaldos";
            this.objZalvovexGroupBoxSaldos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSaldos.Size = new System.Drawing.Size(232, 127);
            this.objZalvovexGroupBoxSaldos.SoloLectura = false;
            this.objZalvovexGroupBoxSaldos.TabIndex = 2;
            this.objZalvovexGroupBoxSaldos.TabStop = false;
            this.objZalvovexGroupBoxSaldos.Text = "Saldos '%'";
            // 
            // objZalvovexCurrencyEditorTotalSal
            // 
            this.objZalvovexCurrencyEditorTotalSal.AutoSize = false;
            this.objZalvovexCurrencyEditorTotalSal.Clave = false;
            this.objZalvovexCurrencyEditorTotalSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalSal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorTotalSal.Location = new System.Drawing.Point(114, 83);
            this.objZalvovexCurrencyEditorTotalSal.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotalSal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalSal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalSal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalSal.Name = "objZalvovexCurrencyEditorTotalSal";
            this.objZalvovexCurrencyEditorTotalSal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalSal.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalSal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalSal.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorTotalSal.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalSal.TabIndex = 15;
            this.objZalvovexCurrencyEditorTotalSal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelTotalSal
            // 
            this.objZalvovexLabelTotalSal.Clave = false;
            this.objZalvovexLabelTotalSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotalSal.Location = new System.Drawing.Point(73, 86);
            this.objZalvovexLabelTotalSal.ModificableDiseño = true;
            this.objZalvovexLabelTotalSal.ModificableHabilitado = true;
            this.objZalvovexLabelTotalSal.ModificableVisible = true;
            this.objZalvovexLabelTotalSal.Name = "objZalvovexLabelTotalSal";
            this.objZalvovexLabelTotalSal.ZalvovexVisible = true;
            this.objZalvovexLabelTotalSal.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelTotalSal.SoloLectura = false;
            this.objZalvovexLabelTotalSal.TabIndex = 14;
            this.objZalvovexLabelTotalSal.Text = "Total";
            // 
            // objZalvovexCurrencyEditorIvaSal
            // 
            this.objZalvovexCurrencyEditorIvaSal.AutoSize = false;
            this.objZalvovexCurrencyEditorIvaSal.Clave = false;
            this.objZalvovexCurrencyEditorIvaSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIvaSal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorIvaSal.Location = new System.Drawing.Point(114, 56);
            this.objZalvovexCurrencyEditorIvaSal.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIvaSal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIvaSal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIvaSal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIvaSal.Name = "objZalvovexCurrencyEditorIvaSal";
            this.objZalvovexCurrencyEditorIvaSal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIvaSal.ReadOnly = true;
            this.objZalvovexCurrencyEditorIvaSal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIvaSal.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorIvaSal.SoloLectura = true;
            this.objZalvovexCurrencyEditorIvaSal.TabIndex = 13;
            this.objZalvovexCurrencyEditorIvaSal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelIvaSal
            // 
            this.objZalvovexLabelIvaSal.Clave = false;
            this.objZalvovexLabelIvaSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIvaSal.Location = new System.Drawing.Point(81, 59);
            this.objZalvovexLabelIvaSal.ModificableDiseño = true;
            this.objZalvovexLabelIvaSal.ModificableHabilitado = true;
            this.objZalvovexLabelIvaSal.ModificableVisible = true;
            this.objZalvovexLabelIvaSal.Name = "objZalvovexLabelIvaSal";
            this.objZalvovexLabelIvaSal.ZalvovexVisible = true;
            this.objZalvovexLabelIvaSal.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelIvaSal.SoloLectura = false;
            this.objZalvovexLabelIvaSal.TabIndex = 12;
            this.objZalvovexLabelIvaSal.Text = "Iva";
            // 
            // objZalvovexCurrencyEditorMontoSal
            // 
            this.objZalvovexCurrencyEditorMontoSal.AutoSize = false;
            this.objZalvovexCurrencyEditorMontoSal.Clave = false;
            this.objZalvovexCurrencyEditorMontoSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMontoSal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorMontoSal.Location = new System.Drawing.Point(114, 27);
            this.objZalvovexCurrencyEditorMontoSal.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMontoSal.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMontoSal.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMontoSal.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMontoSal.Name = "objZalvovexCurrencyEditorMontoSal";
            this.objZalvovexCurrencyEditorMontoSal.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMontoSal.ReadOnly = true;
            this.objZalvovexCurrencyEditorMontoSal.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMontoSal.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorMontoSal.SoloLectura = true;
            this.objZalvovexCurrencyEditorMontoSal.TabIndex = 11;
            this.objZalvovexCurrencyEditorMontoSal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objshmLabelMontoSal
            // 
            this.objshmLabelMontoSal.Clave = false;
            this.objshmLabelMontoSal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabelMontoSal.Location = new System.Drawing.Point(11, 30);
            this.objshmLabelMontoSal.ModificableDiseño = true;
            this.objshmLabelMontoSal.ModificableHabilitado = true;
            this.objshmLabelMontoSal.ModificableVisible = true;
            this.objshmLabelMontoSal.Name = "objshmLabelMontoSal";
            this.objshmLabelMontoSal.ZalvovexVisible = true;
            this.objshmLabelMontoSal.Size = new System.Drawing.Size(95, 14);
            this.objshmLabelMontoSal.SoloLectura = false;
            this.objshmLabelMontoSal.TabIndex = 10;
            this.objshmLabelMontoSal.Text = "Monto total sin iva";
            // 
            // objZalvovexGroupBoxPagos
            // 
            this.objZalvovexGroupBoxPagos.Clave = false;
            this.objZalvovexGroupBoxPagos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objZalvovexCurrencyEditorTotalPag);
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objZalvovexLabelTotalPag);
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objZalvovexCurrencyEditorIvaPag);
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objZalvovexLabelIvaPag);
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objZalvovexCurrencyEditorMontoPag);
            this.objZalvovexGroupBoxPagos.Controls.Add(this.objshmLabelMontoPag);
            this.objZalvovexGroupBoxPagos.Location = new System.Drawing.Point(270, 23);
            this.objZalvovexGroupBoxPagos.ModificableDiseño = true;
            this.objZalvovexGroupBoxPagos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxPagos.ModificableVisible = true;
            this.objZalvovexGroupBoxPagos.Name = "objZalvovexGroupBoxPagos";
            this.objZalvovexGroupBoxPagos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxPagos.Size = new System.Drawing.Size(232, 127);
            this.objZalvovexGroupBoxPagos.SoloLectura = false;
            this.objZalvovexGroupBoxPagos.TabIndex = 1;
            this.objZalvovexGroupBoxPagos.TabStop = false;
            this.objZalvovexGroupBoxPagos.Text = "Pagos efectuados";
            // 
            // objZalvovexCurrencyEditorTotalPag
            // 
            this.objZalvovexCurrencyEditorTotalPag.AutoSize = false;
            this.objZalvovexCurrencyEditorTotalPag.Clave = false;
            this.objZalvovexCurrencyEditorTotalPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalPag.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorTotalPag.Location = new System.Drawing.Point(114, 83);
            this.objZalvovexCurrencyEditorTotalPag.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotalPag.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalPag.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalPag.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalPag.Name = "objZalvovexCurrencyEditorTotalPag";
            this.objZalvovexCurrencyEditorTotalPag.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalPag.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalPag.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalPag.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorTotalPag.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalPag.TabIndex = 15;
            this.objZalvovexCurrencyEditorTotalPag.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelTotalPag
            // 
            this.objZalvovexLabelTotalPag.Clave = false;
            this.objZalvovexLabelTotalPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotalPag.Location = new System.Drawing.Point(73, 86);
            this.objZalvovexLabelTotalPag.ModificableDiseño = true;
            this.objZalvovexLabelTotalPag.ModificableHabilitado = true;
            this.objZalvovexLabelTotalPag.ModificableVisible = true;
            this.objZalvovexLabelTotalPag.Name = "objZalvovexLabelTotalPag";
            this.objZalvovexLabelTotalPag.ZalvovexVisible = true;
            this.objZalvovexLabelTotalPag.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelTotalPag.SoloLectura = false;
            this.objZalvovexLabelTotalPag.TabIndex = 14;
            this.objZalvovexLabelTotalPag.Text = "Total";
            // 
            // objZalvovexCurrencyEditorIvaPag
            // 
            this.objZalvovexCurrencyEditorIvaPag.AutoSize = false;
            this.objZalvovexCurrencyEditorIvaPag.Clave = false;
            this.objZalvovexCurrencyEditorIvaPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIvaPag.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorIvaPag.Location = new System.Drawing.Point(114, 56);
            this.objZalvovexCurrencyEditorIvaPag.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIvaPag.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIvaPag.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIvaPag.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIvaPag.Name = "objZalvovexCurrencyEditorIvaPag";
            this.objZalvovexCurrencyEditorIvaPag.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIvaPag.ReadOnly = true;
            this.objZalvovexCurrencyEditorIvaPag.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIvaPag.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorIvaPag.SoloLectura = true;
            this.objZalvovexCurrencyEditorIvaPag.TabIndex = 13;
            this.objZalvovexCurrencyEditorIvaPag.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelIvaPag
            // 
            this.objZalvovexLabelIvaPag.Clave = false;
            this.objZalvovexLabelIvaPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIvaPag.Location = new System.Drawing.Point(81, 59);
            this.objZalvovexLabelIvaPag.ModificableDiseño = true;
            this.objZalvovexLabelIvaPag.ModificableHabilitado = true;
            this.objZalvovexLabelIvaPag.ModificableVisible = true;
            this.objZalvovexLabelIvaPag.Name = "objZalvovexLabelIvaPag";
            this.objZalvovexLabelIvaPag.ZalvovexVisible = true;
            this.objZalvovexLabelIvaPag.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelIvaPag.SoloLectura = false;
            this.objZalvovexLabelIvaPag.TabIndex = 12;
            this.objZalvovexLabelIvaPag.Text = "Iva";
            // 
            // objZalvovexCurrencyEditorMontoPag
            // 
            this.objZalvovexCurrencyEditorMontoPag.AutoSize = false;
            this.objZalvovexCurrencyEditorMontoPag.Clave = false;
            this.objZalvovexCurrencyEditorMontoPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMontoPag.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorMontoPag.Location = new System.Drawing.Point(114, 27);
            this.objZalvovexCurrencyEditorMontoPag.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMontoPag.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMontoPag.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMontoPag.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMontoPag.Name = "objZalvovexCurrencyEditorMontoPag";
            this.objZalvovexCurrencyEditorMontoPag.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMontoPag.ReadOnly = true;
            this.objZalvovexCurrencyEditorMontoPag.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMontoPag.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorMontoPag.SoloLectura = true;
            this.objZalvovexCurrencyEditorMontoPag.TabIndex = 11;
            this.objZalvovexCurrencyEditorMontoPag.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objshmLabelMontoPag
            // 
            this.objshmLabelMontoPag.Clave = false;
            this.objshmLabelMontoPag.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabelMontoPag.Location = new System.Drawing.Point(11, 30);
            this.objshmLabelMontoPag.ModificableDiseño = true;
            this.objshmLabelMontoPag.ModificableHabilitado = true;
            this.objshmLabelMontoPag.ModificableVisible = true;
            this.objshmLabelMontoPag.Name = "objshmLabelMontoPag";
            this.objshmLabelMontoPag.ZalvovexVisible = true;
            this.objshmLabelMontoPag.Size = new System.Drawing.Size(95, 14);
            this.objshmLabelMontoPag.SoloLectura = false;
            this.objshmLabelMontoPag.TabIndex = 10;
            this.objshmLabelMontoPag.Text = "Monto total sin iva";
            // 
            // objZalvovexGroupBoxDatosSub
            // 
            this.objZalvovexGroupBoxDatosSub.Clave = false;
            this.objZalvovexGroupBoxDatosSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objZalvovexCurrencyEditorTotalSub);
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objZalvovexLabelTotalSub);
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objZalvovexCurrencyEditorIvaSub);
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objZalvovexLabelIvaSub);
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objZalvovexCurrencyEditorMontoSub);
            this.objZalvovexGroupBoxDatosSub.Controls.Add(this.objshmLabelMontoSubS);
            this.objZalvovexGroupBoxDatosSub.Location = new System.Drawing.Point(16, 22);
            this.objZalvovexGroupBoxDatosSub.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosSub.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosSub.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosSub.Name = "objZalvovexGroupBoxDatosSub";
            this.objZalvovexGroupBoxDatosSub.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosSub.Size = new System.Drawing.Size(232, 127);
            this.objZalvovexGroupBoxDatosSub.SoloLectura = false;
            this.objZalvovexGroupBoxDatosSub.TabIndex = 0;
            this.objZalvovexGroupBoxDatosSub.TabStop = false;
            this.objZalvovexGroupBoxDatosSub.Text = "Datos de la subcontrata";
            // 
            // objZalvovexCurrencyEditorTotalSub
            // 
            this.objZalvovexCurrencyEditorTotalSub.AutoSize = false;
            this.objZalvovexCurrencyEditorTotalSub.Clave = false;
            this.objZalvovexCurrencyEditorTotalSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalSub.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorTotalSub.Location = new System.Drawing.Point(114, 83);
            this.objZalvovexCurrencyEditorTotalSub.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorTotalSub.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalSub.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalSub.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalSub.Name = "objZalvovexCurrencyEditorTotalSub";
            this.objZalvovexCurrencyEditorTotalSub.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalSub.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalSub.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalSub.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorTotalSub.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalSub.TabIndex = 15;
            this.objZalvovexCurrencyEditorTotalSub.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelTotalSub
            // 
            this.objZalvovexLabelTotalSub.Clave = false;
            this.objZalvovexLabelTotalSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTotalSub.Location = new System.Drawing.Point(73, 86);
            this.objZalvovexLabelTotalSub.ModificableDiseño = true;
            this.objZalvovexLabelTotalSub.ModificableHabilitado = true;
            this.objZalvovexLabelTotalSub.ModificableVisible = true;
            this.objZalvovexLabelTotalSub.Name = "objZalvovexLabelTotalSub";
            this.objZalvovexLabelTotalSub.ZalvovexVisible = true;
            this.objZalvovexLabelTotalSub.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelTotalSub.SoloLectura = false;
            this.objZalvovexLabelTotalSub.TabIndex = 14;
            this.objZalvovexLabelTotalSub.Text = "Total";
            // 
            // objZalvovexCurrencyEditorIvaSub
            // 
            this.objZalvovexCurrencyEditorIvaSub.AutoSize = false;
            this.objZalvovexCurrencyEditorIvaSub.Clave = false;
            this.objZalvovexCurrencyEditorIvaSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorIvaSub.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorIvaSub.Location = new System.Drawing.Point(114, 56);
            this.objZalvovexCurrencyEditorIvaSub.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorIvaSub.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorIvaSub.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorIvaSub.ModificableVisible = true;
            this.objZalvovexCurrencyEditorIvaSub.Name = "objZalvovexCurrencyEditorIvaSub";
            this.objZalvovexCurrencyEditorIvaSub.PromptChar = ' ';
            this.objZalvovexCurrencyEditorIvaSub.ReadOnly = true;
            this.objZalvovexCurrencyEditorIvaSub.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorIvaSub.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorIvaSub.SoloLectura = true;
            this.objZalvovexCurrencyEditorIvaSub.TabIndex = 13;
            this.objZalvovexCurrencyEditorIvaSub.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexLabelIvaSub
            // 
            this.objZalvovexLabelIvaSub.Clave = false;
            this.objZalvovexLabelIvaSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelIvaSub.Location = new System.Drawing.Point(81, 59);
            this.objZalvovexLabelIvaSub.ModificableDiseño = true;
            this.objZalvovexLabelIvaSub.ModificableHabilitado = true;
            this.objZalvovexLabelIvaSub.ModificableVisible = true;
            this.objZalvovexLabelIvaSub.Name = "objZalvovexLabelIvaSub";
            this.objZalvovexLabelIvaSub.ZalvovexVisible = true;
            this.objZalvovexLabelIvaSub.Size = new System.Drawing.Size(29, 14);
            this.objZalvovexLabelIvaSub.SoloLectura = false;
            this.objZalvovexLabelIvaSub.TabIndex = 12;
            this.objZalvovexLabelIvaSub.Text = "Iva";
            // 
            // objZalvovexCurrencyEditorMontoSub
            // 
            this.objZalvovexCurrencyEditorMontoSub.AutoSize = false;
            this.objZalvovexCurrencyEditorMontoSub.Clave = false;
            this.objZalvovexCurrencyEditorMontoSub.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorMontoSub.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexCurrencyEditorMontoSub.Location = new System.Drawing.Point(114, 27);
            this.objZalvovexCurrencyEditorMontoSub.MaskInput = "{currency:-16.2}";
            this.objZalvovexCurrencyEditorMontoSub.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorMontoSub.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorMontoSub.ModificableVisible = true;
            this.objZalvovexCurrencyEditorMontoSub.Name = "objZalvovexCurrencyEditorMontoSub";
            this.objZalvovexCurrencyEditorMontoSub.PromptChar = ' ';
            this.objZalvovexCurrencyEditorMontoSub.ReadOnly = true;
            this.objZalvovexCurrencyEditorMontoSub.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorMontoSub.Size = new System.Drawing.Size(109, 21);
            this.objZalvovexCurrencyEditorMontoSub.SoloLectura = true;
            this.objZalvovexCurrencyEditorMontoSub.TabIndex = 11;
            this.objZalvovexCurrencyEditorMontoSub.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objshmLabelMontoSubS
            // 
            this.objshmLabelMontoSubS.Clave = false;
            this.objshmLabelMontoSubS.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmLabelMontoSubS.Location = new System.Drawing.Point(11, 30);
            this.objshmLabelMontoSubS.ModificableDiseño = true;
            this.objshmLabelMontoSubS.ModificableHabilitado = true;
            this.objshmLabelMontoSubS.ModificableVisible = true;
            this.objshmLabelMontoSubS.Name = "objshmLabelMontoSubS";
            this.objshmLabelMontoSubS.ZalvovexVisible = true;
            this.objshmLabelMontoSubS.Size = new System.Drawing.Size(95, 14);
            this.objshmLabelMontoSubS.SoloLectura = false;
            this.objshmLabelMontoSubS.TabIndex = 10;
            this.objshmLabelMontoSubS.Text = "Monto total sin iva";
            // 
            // objZalvovexWinGridSubcontratas
            // 
            this.objZalvovexWinGridSubcontratas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridSubcontratas.Clave = false;
            this.objZalvovexWinGridSubcontratas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridSubcontratas.Location = new System.Drawing.Point(7, 120);
            this.objZalvovexWinGridSubcontratas.ModificableDiseño = true;
            this.objZalvovexWinGridSubcontratas.ModificableHabilitado = true;
            this.objZalvovexWinGridSubcontratas.ModificableVisible = false;
            this.objZalvovexWinGridSubcontratas.Name = "objZalvovexWinGridSubcontratas";
            this.objZalvovexWinGridSubcontratas.ZalvovexVisible = true;
            this.objZalvovexWinGridSubcontratas.Size = new System.Drawing.Size(776, 255);
            this.objZalvovexWinGridSubcontratas.SoloLectura = false;
            this.objZalvovexWinGridSubcontratas.TabIndex = 9;
            this.objZalvovexWinGridSubcontratas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridSubcontratas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSubcontratas_ClickCellButton);
            // 
            // objZalvovexGroupBoxDatos
            // 
            this.objZalvovexGroupBoxDatos.Clave = false;
            this.objZalvovexGroupBoxDatos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexLabelSucontrata);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexDateTimeEditorSucontrata);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexDateTimeEditorMedicion);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexLabelMedicion);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexLabelFechaInicio);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexDateTimeEditorFechaInicio);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexNumericEditorContrato);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexNumericEditorCodigoProveedor);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexLabelContrato);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorNombreProveedor);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexGroupBoxDatos.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBoxDatos.Location = new System.Drawing.Point(8, 0);
            this.objZalvovexGroupBoxDatos.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatos.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatos.ModificableVisible = true;
            this.objZalvovexGroupBoxDatos.Name = "objZalvovexGroupBoxDatos";
            this.objZalvovexGroupBoxDatos.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatos.Size = new System.Drawing.Size(710, 104);
            this.objZalvovexGroupBoxDatos.SoloLectura = false;
            this.objZalvovexGroupBoxDatos.TabIndex = 8;
            this.objZalvovexGroupBoxDatos.TabStop = false;
            // 
            // objZalvovexLabelSucontrata
            // 
            this.objZalvovexLabelSucontrata.Clave = false;
            this.objZalvovexLabelSucontrata.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSucontrata.Location = new System.Drawing.Point(518, 45);
            this.objZalvovexLabelSucontrata.ModificableDiseño = true;
            this.objZalvovexLabelSucontrata.ModificableHabilitado = true;
            this.objZalvovexLabelSucontrata.ModificableVisible = true;
            this.objZalvovexLabelSucontrata.Name = "objZalvovexLabelSucontrata";
            this.objZalvovexLabelSucontrata.ZalvovexVisible = true;
            this.objZalvovexLabelSucontrata.Size = new System.Drawing.Size(82, 14);
            this.objZalvovexLabelSucontrata.SoloLectura = false;
            this.objZalvovexLabelSucontrata.TabIndex = 15;
            this.objZalvovexLabelSucontrata.Text = "Ultima factura";
            // 
            // objZalvovexDateTimeEditorSucontrata
            // 
            this.objZalvovexDateTimeEditorSucontrata.Clave = false;
            this.objZalvovexDateTimeEditorSucontrata.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorSucontrata.Location = new System.Drawing.Point(606, 41);
            this.objZalvovexDateTimeEditorSucontrata.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorSucontrata.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorSucontrata.ModificableVisible = true;
            this.objZalvovexDateTimeEditorSucontrata.Name = "objZalvovexDateTimeEditorSucontrata";
            this.objZalvovexDateTimeEditorSucontrata.ReadOnly = true;
            this.objZalvovexDateTimeEditorSucontrata.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorSucontrata.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeEditorSucontrata.SoloLectura = true;
            this.objZalvovexDateTimeEditorSucontrata.TabIndex = 14;
            // 
            // objZalvovexDateTimeEditorMedicion
            // 
            this.objZalvovexDateTimeEditorMedicion.Clave = false;
            this.objZalvovexDateTimeEditorMedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorMedicion.Location = new System.Drawing.Point(606, 73);
            this.objZalvovexDateTimeEditorMedicion.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorMedicion.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorMedicion.ModificableVisible = true;
            this.objZalvovexDateTimeEditorMedicion.Name = "objZalvovexDateTimeEditorMedicion";
            this.objZalvovexDateTimeEditorMedicion.ReadOnly = true;
            this.objZalvovexDateTimeEditorMedicion.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorMedicion.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeEditorMedicion.SoloLectura = true;
            this.objZalvovexDateTimeEditorMedicion.TabIndex = 13;
            // 
            // objZalvovexLabelMedicion
            // 
            this.objZalvovexLabelMedicion.Clave = false;
            this.objZalvovexLabelMedicion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelMedicion.Location = new System.Drawing.Point(518, 76);
            this.objZalvovexLabelMedicion.ModificableDiseño = true;
            this.objZalvovexLabelMedicion.ModificableHabilitado = true;
            this.objZalvovexLabelMedicion.ModificableVisible = true;
            this.objZalvovexLabelMedicion.Name = "objZalvovexLabelMedicion";
            this.objZalvovexLabelMedicion.ZalvovexVisible = true;
            this.objZalvovexLabelMedicion.Size = new System.Drawing.Size(85, 14);
            this.objZalvovexLabelMedicion.SoloLectura = false;
            this.objZalvovexLabelMedicion.TabIndex = 12;
            this.objZalvovexLabelMedicion.Text = "Ultima Medición";
            // 
            // objZalvovexLabelFechaInicio
            // 
            this.objZalvovexLabelFechaInicio.Clave = false;
            this.objZalvovexLabelFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaInicio.Location = new System.Drawing.Point(518, 16);
            this.objZalvovexLabelFechaInicio.ModificableDiseño = true;
            this.objZalvovexLabelFechaInicio.ModificableHabilitado = true;
            this.objZalvovexLabelFechaInicio.ModificableVisible = true;
            this.objZalvovexLabelFechaInicio.Name = "objZalvovexLabelFechaInicio";
            this.objZalvovexLabelFechaInicio.ZalvovexVisible = true;
            this.objZalvovexLabelFechaInicio.Size = new System.Drawing.Size(85, 14);
            this.objZalvovexLabelFechaInicio.SoloLectura = false;
            this.objZalvovexLabelFechaInicio.TabIndex = 11;
            this.objZalvovexLabelFechaInicio.Text = "Fecha de inicio";
            // 
            // objZalvovexDateTimeEditorFechaInicio
            // 
            this.objZalvovexDateTimeEditorFechaInicio.Clave = false;
            this.objZalvovexDateTimeEditorFechaInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaInicio.Location = new System.Drawing.Point(606, 12);
            this.objZalvovexDateTimeEditorFechaInicio.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaInicio.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Name = "objZalvovexDateTimeEditorFechaInicio";
            this.objZalvovexDateTimeEditorFechaInicio.ReadOnly = true;
            this.objZalvovexDateTimeEditorFechaInicio.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaInicio.Size = new System.Drawing.Size(91, 21);
            this.objZalvovexDateTimeEditorFechaInicio.SoloLectura = true;
            this.objZalvovexDateTimeEditorFechaInicio.TabIndex = 10;
            // 
            // objZalvovexNumericEditorContrato
            // 
            this.objZalvovexNumericEditorContrato.Clave = false;
            this.objZalvovexNumericEditorContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorContrato.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexNumericEditorContrato.Location = new System.Drawing.Point(69, 73);
            this.objZalvovexNumericEditorContrato.MaskInput = "nnnnnnnnn";
            this.objZalvovexNumericEditorContrato.MaxValue = 99999;
            this.objZalvovexNumericEditorContrato.MinValue = 0;
            this.objZalvovexNumericEditorContrato.ModificableDiseño = true;
            this.objZalvovexNumericEditorContrato.ModificableHabilitado = true;
            this.objZalvovexNumericEditorContrato.ModificableVisible = true;
            this.objZalvovexNumericEditorContrato.Name = "objZalvovexNumericEditorContrato";
            this.objZalvovexNumericEditorContrato.Nullable = true;
            this.objZalvovexNumericEditorContrato.PromptChar = ' ';
            this.objZalvovexNumericEditorContrato.ReadOnly = true;
            this.objZalvovexNumericEditorContrato.ZalvovexVisible = true;
            this.objZalvovexNumericEditorContrato.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexNumericEditorContrato.SoloLectura = true;
            this.objZalvovexNumericEditorContrato.TabIndex = 9;
            this.objZalvovexNumericEditorContrato.Value = null;
            // 
            // objZalvovexNumericEditorCodigoProveedor
            // 
            this.objZalvovexNumericEditorCodigoProveedor.Clave = false;
            this.objZalvovexNumericEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexNumericEditorCodigoProveedor.Location = new System.Drawing.Point(69, 41);
            this.objZalvovexNumericEditorCodigoProveedor.MaskInput = "nnnnnnnnn";
            this.objZalvovexNumericEditorCodigoProveedor.MaxValue = 99999;
            this.objZalvovexNumericEditorCodigoProveedor.MinValue = 0;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoProveedor.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Name = "objZalvovexNumericEditorCodigoProveedor";
            this.objZalvovexNumericEditorCodigoProveedor.Nullable = true;
            this.objZalvovexNumericEditorCodigoProveedor.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexNumericEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoProveedor.Size = new System.Drawing.Size(74, 21);
            this.objZalvovexNumericEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexNumericEditorCodigoProveedor.TabIndex = 5;
            this.objZalvovexNumericEditorCodigoProveedor.Value = null;
            // 
            // objZalvovexLabelContrato
            // 
            this.objZalvovexLabelContrato.Clave = false;
            this.objZalvovexLabelContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelContrato.Location = new System.Drawing.Point(8, 76);
            this.objZalvovexLabelContrato.ModificableDiseño = true;
            this.objZalvovexLabelContrato.ModificableHabilitado = true;
            this.objZalvovexLabelContrato.ModificableVisible = true;
            this.objZalvovexLabelContrato.Name = "objZalvovexLabelContrato";
            this.objZalvovexLabelContrato.ZalvovexVisible = true;
            this.objZalvovexLabelContrato.Size = new System.Drawing.Size(55, 14);
            this.objZalvovexLabelContrato.SoloLectura = false;
            this.objZalvovexLabelContrato.TabIndex = 8;
            this.objZalvovexLabelContrato.Text = "Contrato";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 16);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(55, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Obra";
            // 
            // objZalvovexTextEditorNombreProveedor
            // 
            this.objZalvovexTextEditorNombreProveedor.Clave = false;
            this.objZalvovexTextEditorNombreProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorNombreProveedor.Enabled = false;
            this.objZalvovexTextEditorNombreProveedor.Location = new System.Drawing.Point(151, 41);
            this.objZalvovexTextEditorNombreProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorNombreProveedor.Name = "objZalvovexTextEditorNombreProveedor";
            this.objZalvovexTextEditorNombreProveedor.ReadOnly = true;
            this.objZalvovexTextEditorNombreProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombreProveedor.Size = new System.Drawing.Size(349, 21);
            this.objZalvovexTextEditorNombreProveedor.SoloLectura = true;
            this.objZalvovexTextEditorNombreProveedor.TabIndex = 7;
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.objZalvovexTextEditorCodigoObra.Appearance = appearance1;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(69, 12);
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
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(151, 12);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(349, 21);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            this.objZalvovexTextEditorDescripcionObra.TabStop = false;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(8, 45);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(58, 14);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Proveedor";
            // 
            // FormAnulacionesSubcontratas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 631);
            this.Controls.Add(this.objZalvovexLabelDescParcial);
            this.Controls.Add(this.objZalvovexUltraPictureBoxDescParcial);
            this.Controls.Add(this.objZalvovexLabelCapParcial);
            this.Controls.Add(this.objZalvovexUltraPictureBoxCapParcial);
            this.Controls.Add(this.objZalvovexLabelDescCompleto);
            this.Controls.Add(this.objZalvovexUltraPictureBoxDescCompleto);
            this.Controls.Add(this.objZalvovexLabelCapCompleto);
            this.Controls.Add(this.objZalvovexUltraPictureBoxCapCompleto);
            this.Controls.Add(this.objZalvovexGroupBoxTotales);
            this.Controls.Add(this.objZalvovexWinGridSubcontratas);
            this.Controls.Add(this.objZalvovexGroupBoxDatos);
            this.Name = "FormAnulacionesSubcontratas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Datos de la Subcontrata a Anular";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAnulacionesSubcontratas_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAnulacionesSubcontratas_FormClosing);
            this.objZalvovexGroupBoxTotales.ResumeLayout(false);
            this.objZalvovexGroupBoxSaldos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalSal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaSal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoSal)).EndInit();
            this.objZalvovexGroupBoxPagos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoPag)).EndInit();
            this.objZalvovexGroupBoxDatosSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorIvaSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorMontoSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSubcontratas)).EndInit();
            this.objZalvovexGroupBoxDatos.ResumeLayout(false);
            this.objZalvovexGroupBoxDatos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorSucontrata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorMedicion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaInicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatos;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelContrato;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProveedor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaInicio;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaInicio;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorContrato;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridSubcontratas;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotales;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosSub;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIvaSub;
        private WelriTor.ZalvovexLabel objZalvovexLabelIvaSub;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoSub;
        private WelriTor.ZalvovexLabel objshmLabelMontoSubS;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalSub;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalSub;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxSaldos;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalSal;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalSal;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIvaSal;
        private WelriTor.ZalvovexLabel objZalvovexLabelIvaSal;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoSal;
        private WelriTor.ZalvovexLabel objshmLabelMontoSal;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxPagos;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalPag;
        private WelriTor.ZalvovexLabel objZalvovexLabelTotalPag;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorIvaPag;
        private WelriTor.ZalvovexLabel objZalvovexLabelIvaPag;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorMontoPag;
        private WelriTor.ZalvovexLabel objshmLabelMontoPag;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescParcial;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxDescParcial;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapParcial;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxCapParcial;
        private WelriTor.ZalvovexLabel objZalvovexLabelDescCompleto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxDescCompleto;
        private WelriTor.ZalvovexLabel objZalvovexLabelCapCompleto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxCapCompleto;
        private WelriTor.ZalvovexLabel objZalvovexLabelMedicion;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorMedicion;
        private WelriTor.ZalvovexLabel objZalvovexLabelSucontrata;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorSucontrata;
    }
}
