namespace VelvoRia.WinForms.Comunes.Ficheros.Provincias
{
    partial class ProvinciasEditForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProvinciasEditForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.objZalvovexTextEditorProvincia = new WelriTor.ZalvovexTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.objZalvovexDomainComboBoxZonas = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox();
            this.paisFakeComboBox = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objZalvovexNumericEditorCodigo = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionProvincia = new WelriTor.ZalvovexTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(303, 195);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Aceptar  [F2]";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(394, 195);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cerrar [Esc]";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorProvincia);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.objZalvovexDomainComboBoxZonas);
            this.groupBox1.Controls.Add(this.paisFakeComboBox);
            this.groupBox1.Controls.Add(this.objZalvovexNumericEditorCodigo);
            this.groupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionProvincia);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(457, 168);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // objZalvovexTextEditorProvincia
            // 
            this.objZalvovexTextEditorProvincia.AutoSize = false;
            this.objZalvovexTextEditorProvincia.Clave = false;
            this.objZalvovexTextEditorProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorProvincia.Location = new System.Drawing.Point(106, 20);
            this.objZalvovexTextEditorProvincia.MaxLength = 10;
            this.objZalvovexTextEditorProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorProvincia.ModificableVisible = true;
            this.objZalvovexTextEditorProvincia.Name = "objZalvovexTextEditorProvincia";
            this.objZalvovexTextEditorProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorProvincia.Size = new System.Drawing.Size(117, 20);
            this.objZalvovexTextEditorProvincia.SoloLectura = false;
            this.objZalvovexTextEditorProvincia.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 129);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Zona Tributaria";
            // 
            // objZalvovexDomainComboBoxZonas
            // 
            this.objZalvovexDomainComboBoxZonas.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objZalvovexDomainComboBoxZonas.FormattingEnabled = true;
            this.objZalvovexDomainComboBoxZonas.Location = new System.Drawing.Point(106, 124);
            this.objZalvovexDomainComboBoxZonas.Name = "objZalvovexDomainComboBoxZonas";
            this.objZalvovexDomainComboBoxZonas.Predecessor = null;
            this.objZalvovexDomainComboBoxZonas.Size = new System.Drawing.Size(177, 22);
            this.objZalvovexDomainComboBoxZonas.TabIndex = 7;
            this.objZalvovexDomainComboBoxZonas.TypeOf = Zalvovex.WinForms.Controllers.Controls.ComboControllerType.ZonaTributaria;
            // 
            // paisFakeComboBox
            // 
            this.paisFakeComboBox.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paisFakeComboBox.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paisFakeComboBox.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paisFakeComboBox.Location = new System.Drawing.Point(18, 90);
            this.paisFakeComboBox.Name = "paisFakeComboBox";
            this.paisFakeComboBox.Predecessor = null;
            this.paisFakeComboBox.SearchButtonEnabled = true;
            this.paisFakeComboBox.Size = new System.Drawing.Size(428, 21);
            this.paisFakeComboBox.TabIndex = 5;
            this.paisFakeComboBox.Title = "País";
            this.paisFakeComboBox.TitleWidth = 85;
            this.paisFakeComboBox.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.Pais;
            // 
            // objZalvovexNumericEditorCodigo
            // 
            this.objZalvovexNumericEditorCodigo.Clave = false;
            this.objZalvovexNumericEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigo.Location = new System.Drawing.Point(323, 19);
            this.objZalvovexNumericEditorCodigo.MaskInput = "nnnnnnnnnn";
            this.objZalvovexNumericEditorCodigo.MinValue = 0;
            this.objZalvovexNumericEditorCodigo.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigo.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigo.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigo.Name = "objZalvovexNumericEditorCodigo";
            this.objZalvovexNumericEditorCodigo.Nullable = true;
            this.objZalvovexNumericEditorCodigo.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigo.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigo.Size = new System.Drawing.Size(101, 21);
            this.objZalvovexNumericEditorCodigo.SoloLectura = false;
            this.objZalvovexNumericEditorCodigo.TabIndex = 2;
            this.objZalvovexNumericEditorCodigo.TabStop = false;
            this.objZalvovexNumericEditorCodigo.Visible = false;
            // 
            // objZalvovexTextEditorDescripcionProvincia
            // 
            this.objZalvovexTextEditorDescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProvincia.Clave = false;
            this.objZalvovexTextEditorDescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionProvincia.Location = new System.Drawing.Point(106, 55);
            this.objZalvovexTextEditorDescripcionProvincia.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProvincia.ModificableVisible = true;
            this.objZalvovexTextEditorDescripcionProvincia.Name = "objZalvovexTextEditorDescripcionProvincia";
            this.objZalvovexTextEditorDescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProvincia.Size = new System.Drawing.Size(318, 20);
            this.objZalvovexTextEditorDescripcionProvincia.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionProvincia.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Descripción";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Código";
            // 
            // ProvinciasEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 229);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProvinciasEditForm";
            this.Text = "Provincias";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProvinciasEditForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProvincia)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProvincia;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigo;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox paisFakeComboBox;
        private System.Windows.Forms.Label label3;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainComboBox objZalvovexDomainComboBoxZonas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorProvincia;
    }
}
