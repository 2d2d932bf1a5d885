namespace VelvoRia.WinForms.Comunes.Ficheros.FormaDePago
{
	partial class FormaDePagoEditForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormaDePagoEditForm));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBoxIguales = new System.Windows.Forms.GroupBox();
			this.comboBoxReciIguales = new System.Windows.Forms.ComboBox();
			this.zalvovexNumericEditorGtosFinan = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexNumericEditorDtoPP = new WelriTor.ZalvovexNumericEditor();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.ZalvovexNumericPrimerVto = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexNumericEntreVto = new WelriTor.ZalvovexNumericEditor();
			this.zalvovexNumericEditorNumVenc = new WelriTor.ZalvovexNumericEditor();
			this.objZalvovexNumericEditorRecApla = new WelriTor.ZalvovexNumericEditor();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorDescripcionFPago = new WelriTor.ZalvovexTextEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxTipo = new WelriTor.ZalvovexComboEditor();
			this.groupBoxIguales.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorGtosFinan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorDtoPP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexNumericPrimerVto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEntreVto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorNumVenc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRecApla)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxTipo)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(336, 432);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(95, 22);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "Aceptar [F2]";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(437, 432);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 22);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cerrar [Esc]";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// groupBoxIguales
			// 
			this.groupBoxIguales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxIguales.Controls.Add(this.comboBoxTipo);
			this.groupBoxIguales.Controls.Add(this.comboBoxReciIguales);
			this.groupBoxIguales.Controls.Add(this.zalvovexNumericEditorGtosFinan);
			this.groupBoxIguales.Controls.Add(this.zalvovexNumericEditorDtoPP);
			this.groupBoxIguales.Controls.Add(this.label12);
			this.groupBoxIguales.Controls.Add(this.label11);
			this.groupBoxIguales.Controls.Add(this.label10);
			this.groupBoxIguales.Controls.Add(this.label9);
			this.groupBoxIguales.Controls.Add(this.label8);
			this.groupBoxIguales.Controls.Add(this.ZalvovexNumericPrimerVto);
			this.groupBoxIguales.Controls.Add(this.zalvovexNumericEntreVto);
			this.groupBoxIguales.Controls.Add(this.zalvovexNumericEditorNumVenc);
			this.groupBoxIguales.Controls.Add(this.objZalvovexNumericEditorRecApla);
			this.groupBoxIguales.Controls.Add(this.label7);
			this.groupBoxIguales.Controls.Add(this.label5);
			this.groupBoxIguales.Controls.Add(this.label3);
			this.groupBoxIguales.Controls.Add(this.objZalvovexTextEditorCodigo);
			this.groupBoxIguales.Controls.Add(this.objZalvovexTextEditorDescripcionFPago);
			this.groupBoxIguales.Controls.Add(this.label2);
			this.groupBoxIguales.Controls.Add(this.label1);
			this.groupBoxIguales.Location = new System.Drawing.Point(17, 0);
			this.groupBoxIguales.Name = "groupBoxIguales";
			this.groupBoxIguales.Size = new System.Drawing.Size(495, 426);
			this.groupBoxIguales.TabIndex = 0;
			this.groupBoxIguales.TabStop = false;
			// 
			// comboBoxReciIguales
			// 
			this.comboBoxReciIguales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxReciIguales.FormattingEnabled = true;
			this.comboBoxReciIguales.Items.AddRange(new object[] {
            "Si",
            "No"});
			this.comboBoxReciIguales.Location = new System.Drawing.Point(152, 364);
			this.comboBoxReciIguales.Name = "comboBoxReciIguales";
			this.comboBoxReciIguales.Size = new System.Drawing.Size(103, 21);
			this.comboBoxReciIguales.TabIndex = 19;
			// 
			// zalvovexNumericEditorGtosFinan
			// 
			this.zalvovexNumericEditorGtosFinan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexNumericEditorGtosFinan.Clave = false;
			this.zalvovexNumericEditorGtosFinan.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexNumericEditorGtosFinan.Location = new System.Drawing.Point(153, 284);
			this.zalvovexNumericEditorGtosFinan.MaskInput = "nnnnn";
			this.zalvovexNumericEditorGtosFinan.MaxValue = 99999;
			this.zalvovexNumericEditorGtosFinan.MinValue = 0;
			this.zalvovexNumericEditorGtosFinan.ModificableDiseño = true;
			this.zalvovexNumericEditorGtosFinan.ModificableHabilitado = true;
			this.zalvovexNumericEditorGtosFinan.ModificableVisible = true;
			this.zalvovexNumericEditorGtosFinan.Name = "zalvovexNumericEditorGtosFinan";
			this.zalvovexNumericEditorGtosFinan.Nullable = true;
			this.zalvovexNumericEditorGtosFinan.PromptChar = ' ';
			this.zalvovexNumericEditorGtosFinan.ZalvovexVisible = true;
			this.zalvovexNumericEditorGtosFinan.Size = new System.Drawing.Size(102, 21);
			this.zalvovexNumericEditorGtosFinan.SoloLectura = false;
			this.zalvovexNumericEditorGtosFinan.TabIndex = 15;
			// 
			// zalvovexNumericEditorDtoPP
			// 
			this.zalvovexNumericEditorDtoPP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexNumericEditorDtoPP.Clave = false;
			this.zalvovexNumericEditorDtoPP.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexNumericEditorDtoPP.Location = new System.Drawing.Point(153, 245);
			this.zalvovexNumericEditorDtoPP.MaskInput = "nnnnn";
			this.zalvovexNumericEditorDtoPP.MaxValue = 99999;
			this.zalvovexNumericEditorDtoPP.MinValue = 0;
			this.zalvovexNumericEditorDtoPP.ModificableDiseño = true;
			this.zalvovexNumericEditorDtoPP.ModificableHabilitado = true;
			this.zalvovexNumericEditorDtoPP.ModificableVisible = true;
			this.zalvovexNumericEditorDtoPP.Name = "zalvovexNumericEditorDtoPP";
			this.zalvovexNumericEditorDtoPP.Nullable = true;
			this.zalvovexNumericEditorDtoPP.PromptChar = ' ';
			this.zalvovexNumericEditorDtoPP.ZalvovexVisible = true;
			this.zalvovexNumericEditorDtoPP.Size = new System.Drawing.Size(102, 21);
			this.zalvovexNumericEditorDtoPP.SoloLectura = false;
			this.zalvovexNumericEditorDtoPP.TabIndex = 13;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(25, 367);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 13);
			this.label12.TabIndex = 18;
			this.label12.Text = "Recibos Iguales";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(25, 212);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(62, 13);
			this.label11.TabIndex = 10;
			this.label11.Text = "% Rec.Apla";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(25, 323);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(28, 13);
			this.label10.TabIndex = 16;
			this.label10.Text = "Tipo";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(25, 249);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(61, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "% Dto. P.P.";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(23, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 13);
			this.label8.TabIndex = 14;
			this.label8.Text = "% Gtos. Financieros";
			// 
			// ZalvovexNumericPrimerVto
			// 
			this.ZalvovexNumericPrimerVto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ZalvovexNumericPrimerVto.Clave = false;
			this.ZalvovexNumericPrimerVto.ColorDeFondo = System.Drawing.Color.Empty;
			this.ZalvovexNumericPrimerVto.Location = new System.Drawing.Point(153, 134);
			this.ZalvovexNumericPrimerVto.MaskInput = "nnn";
			this.ZalvovexNumericPrimerVto.MaxValue = 999;
			this.ZalvovexNumericPrimerVto.MinValue = 0;
			this.ZalvovexNumericPrimerVto.ModificableDiseño = true;
			this.ZalvovexNumericPrimerVto.ModificableHabilitado = true;
			this.ZalvovexNumericPrimerVto.ModificableVisible = true;
			this.ZalvovexNumericPrimerVto.Name = "ZalvovexNumericPrimerVto";
			this.ZalvovexNumericPrimerVto.Nullable = true;
			this.ZalvovexNumericPrimerVto.PromptChar = ' ';
			this.ZalvovexNumericPrimerVto.ZalvovexVisible = true;
			this.ZalvovexNumericPrimerVto.Size = new System.Drawing.Size(102, 21);
			this.ZalvovexNumericPrimerVto.SoloLectura = false;
			this.ZalvovexNumericPrimerVto.TabIndex = 7;
			// 
			// zalvovexNumericEntreVto
			// 
			this.zalvovexNumericEntreVto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexNumericEntreVto.Clave = false;
			this.zalvovexNumericEntreVto.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexNumericEntreVto.Location = new System.Drawing.Point(153, 170);
			this.zalvovexNumericEntreVto.MaskInput = "nnn";
			this.zalvovexNumericEntreVto.MaxValue = 999;
			this.zalvovexNumericEntreVto.MinValue = 0;
			this.zalvovexNumericEntreVto.ModificableDiseño = true;
			this.zalvovexNumericEntreVto.ModificableHabilitado = true;
			this.zalvovexNumericEntreVto.ModificableVisible = true;
			this.zalvovexNumericEntreVto.Name = "zalvovexNumericEntreVto";
			this.zalvovexNumericEntreVto.Nullable = true;
			this.zalvovexNumericEntreVto.PromptChar = ' ';
			this.zalvovexNumericEntreVto.ZalvovexVisible = true;
			this.zalvovexNumericEntreVto.Size = new System.Drawing.Size(102, 21);
			this.zalvovexNumericEntreVto.SoloLectura = false;
			this.zalvovexNumericEntreVto.TabIndex = 9;
			// 
			// zalvovexNumericEditorNumVenc
			// 
			this.zalvovexNumericEditorNumVenc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexNumericEditorNumVenc.Clave = false;
			this.zalvovexNumericEditorNumVenc.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexNumericEditorNumVenc.Location = new System.Drawing.Point(153, 98);
			this.zalvovexNumericEditorNumVenc.MaskInput = "nn";
			this.zalvovexNumericEditorNumVenc.MaxValue = 99;
			this.zalvovexNumericEditorNumVenc.MinValue = 0;
			this.zalvovexNumericEditorNumVenc.ModificableDiseño = true;
			this.zalvovexNumericEditorNumVenc.ModificableHabilitado = true;
			this.zalvovexNumericEditorNumVenc.ModificableVisible = true;
			this.zalvovexNumericEditorNumVenc.Name = "zalvovexNumericEditorNumVenc";
			this.zalvovexNumericEditorNumVenc.Nullable = true;
			this.zalvovexNumericEditorNumVenc.PromptChar = ' ';
			this.zalvovexNumericEditorNumVenc.ZalvovexVisible = true;
			this.zalvovexNumericEditorNumVenc.Size = new System.Drawing.Size(102, 21);
			this.zalvovexNumericEditorNumVenc.SoloLectura = false;
			this.zalvovexNumericEditorNumVenc.TabIndex = 5;
			// 
			// objZalvovexNumericEditorRecApla
			// 
			this.objZalvovexNumericEditorRecApla.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexNumericEditorRecApla.Clave = false;
			this.objZalvovexNumericEditorRecApla.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditorRecApla.Location = new System.Drawing.Point(153, 208);
			this.objZalvovexNumericEditorRecApla.MaskInput = "nnnnn";
			this.objZalvovexNumericEditorRecApla.MaxValue = 99999;
			this.objZalvovexNumericEditorRecApla.MinValue = 0;
			this.objZalvovexNumericEditorRecApla.ModificableDiseño = true;
			this.objZalvovexNumericEditorRecApla.ModificableHabilitado = true;
			this.objZalvovexNumericEditorRecApla.ModificableVisible = true;
			this.objZalvovexNumericEditorRecApla.Name = "objZalvovexNumericEditorRecApla";
			this.objZalvovexNumericEditorRecApla.Nullable = true;
			this.objZalvovexNumericEditorRecApla.PromptChar = ' ';
			this.objZalvovexNumericEditorRecApla.ZalvovexVisible = true;
			this.objZalvovexNumericEditorRecApla.Size = new System.Drawing.Size(102, 21);
			this.objZalvovexNumericEditorRecApla.SoloLectura = false;
			this.objZalvovexNumericEditorRecApla.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(23, 106);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(124, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Numero de vencimientos";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(23, 138);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(79, 13);
			this.label5.TabIndex = 6;
			this.label5.Text = "Dias Primer Vto";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(23, 174);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 13);
			this.label3.TabIndex = 8;
			this.label3.Text = "Dias Entre Vtos";
			// 
			// objZalvovexTextEditorCodigo
			// 
			this.objZalvovexTextEditorCodigo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorCodigo.AutoSize = false;
			this.objZalvovexTextEditorCodigo.Clave = false;
			this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(154, 27);
			this.objZalvovexTextEditorCodigo.MaxLength = 5;
			this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigo.ModificableVisible = true;
			this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
			this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(101, 20);
			this.objZalvovexTextEditorCodigo.SoloLectura = false;
			this.objZalvovexTextEditorCodigo.TabIndex = 1;
			// 
			// objZalvovexTextEditorDescripcionFPago
			// 
			this.objZalvovexTextEditorDescripcionFPago.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionFPago.AutoSize = false;
			this.objZalvovexTextEditorDescripcionFPago.Clave = false;
			this.objZalvovexTextEditorDescripcionFPago.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionFPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescripcionFPago.Location = new System.Drawing.Point(154, 62);
			this.objZalvovexTextEditorDescripcionFPago.MaxLength = 30;
			this.objZalvovexTextEditorDescripcionFPago.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionFPago.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionFPago.ModificableVisible = true;
			this.objZalvovexTextEditorDescripcionFPago.Name = "objZalvovexTextEditorDescripcionFPago";
			this.objZalvovexTextEditorDescripcionFPago.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionFPago.Size = new System.Drawing.Size(267, 20);
			this.objZalvovexTextEditorDescripcionFPago.SoloLectura = false;
			this.objZalvovexTextEditorDescripcionFPago.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 69);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Descripción";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(23, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Código";
			// 
			// comboBoxTipo
			// 
			this.comboBoxTipo.Clave = false;
			this.comboBoxTipo.ColorDeFondo = System.Drawing.Color.Empty;
			this.comboBoxTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboBoxTipo.Location = new System.Drawing.Point(152, 323);
			this.comboBoxTipo.ModificableDiseño = true;
			this.comboBoxTipo.ModificableHabilitado = true;
			this.comboBoxTipo.ModificableVisible = true;
			this.comboBoxTipo.Name = "comboBoxTipo";
			this.comboBoxTipo.ZalvovexVisible = true;
			this.comboBoxTipo.Size = new System.Drawing.Size(128, 21);
			this.comboBoxTipo.SoloLectura = false;
			this.comboBoxTipo.TabIndex = 20;
			// 
			// FormaDePagoEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 476);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.groupBoxIguales);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(530, 503);
			this.Name = "FormaDePagoEditForm";
			this.Text = "Foma de pago";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormaDePagoEditForm_FormClosing);
			this.groupBoxIguales.ResumeLayout(false);
			this.groupBoxIguales.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorGtosFinan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorDtoPP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZalvovexNumericPrimerVto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEntreVto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zalvovexNumericEditorNumVenc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorRecApla)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionFPago)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxTipo)).EndInit();
			this.ResumeLayout(false);
			CargarComponentes();
		}

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionFPago;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigo;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorRecApla;
		private WelriTor.ZalvovexNumericEditor ZalvovexNumericPrimerVto;
		private WelriTor.ZalvovexNumericEditor zalvovexNumericEntreVto;
		private WelriTor.ZalvovexNumericEditor zalvovexNumericEditorNumVenc;
		public System.Windows.Forms.GroupBox groupBoxIguales;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label12;
		private WelriTor.ZalvovexNumericEditor zalvovexNumericEditorGtosFinan;
		private WelriTor.ZalvovexNumericEditor zalvovexNumericEditorDtoPP;
		private System.Windows.Forms.ComboBox comboBoxReciIguales;
		private WelriTor.ZalvovexComboEditor comboBoxTipo;
	}
}
