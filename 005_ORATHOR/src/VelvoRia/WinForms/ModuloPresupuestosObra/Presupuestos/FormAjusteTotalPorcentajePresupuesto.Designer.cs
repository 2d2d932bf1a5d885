namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class FormAjusteTotalPorcentajePresupuesto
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
            this.objshmButtonAceptar = new WelriTor.ZalvovexButton();
            this.objshmButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexNumericEditor_porcentaje = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_montoVenta = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexNumericEditor_montoBeneficio = new WelriTor.ZalvovexNumericEditor();
            this.objRadioButton_porcentaje = new System.Windows.Forms.RadioButton();
            this.objRadioButton_montoVenta = new System.Windows.Forms.RadioButton();
            this.objRadioButton_montoBeneficio = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_porcentaje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_montoVenta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_montoBeneficio)).BeginInit();
            this.SuspendLayout();
            // 
            // objshmButtonAceptar
            // 
            this.objshmButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objshmButtonAceptar.Clave = false;
            this.objshmButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonAceptar.Location = new System.Drawing.Point(89, 107);
            this.objshmButtonAceptar.ModificableDiseño = true;
            this.objshmButtonAceptar.ModificableHabilitado = true;
            this.objshmButtonAceptar.ModificableVisible = true;
            this.objshmButtonAceptar.Name = "objshmButtonAceptar";
            this.objshmButtonAceptar.ZalvovexVisible = true;
            this.objshmButtonAceptar.Size = new System.Drawing.Size(101, 23);
            this.objshmButtonAceptar.SoloLectura = false;
            this.objshmButtonAceptar.TabIndex = 2;
            this.objshmButtonAceptar.Text = "Aceptar [F2]";
            this.objshmButtonAceptar.Click += new System.EventHandler(this.objshmButtonAceptar_Click);
            // 
            // objshmButtonCancelar
            // 
            this.objshmButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objshmButtonCancelar.Clave = false;
            this.objshmButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmButtonCancelar.Location = new System.Drawing.Point(196, 107);
            this.objshmButtonCancelar.ModificableDiseño = true;
            this.objshmButtonCancelar.ModificableHabilitado = true;
            this.objshmButtonCancelar.ModificableVisible = true;
            this.objshmButtonCancelar.Name = "objshmButtonCancelar";
            this.objshmButtonCancelar.ZalvovexVisible = true;
            this.objshmButtonCancelar.Size = new System.Drawing.Size(101, 23);
            this.objshmButtonCancelar.SoloLectura = false;
            this.objshmButtonCancelar.TabIndex = 3;
            this.objshmButtonCancelar.Text = "Cerrar [ESC]";
            this.objshmButtonCancelar.Click += new System.EventHandler(this.objshmButtonCancelar_Click);
            // 
            // objZalvovexNumericEditor_porcentaje
            // 
            this.objZalvovexNumericEditor_porcentaje.Clave = false;
            this.objZalvovexNumericEditor_porcentaje.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_porcentaje.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditor_porcentaje.Location = new System.Drawing.Point(259, 19);
            this.objZalvovexNumericEditor_porcentaje.MaskInput = "{double:-9.2}";
            this.objZalvovexNumericEditor_porcentaje.MaxValue = 999.99;
            this.objZalvovexNumericEditor_porcentaje.MinValue = -99.99;
            this.objZalvovexNumericEditor_porcentaje.ModificableDiseño = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_porcentaje.ModificableVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Name = "objZalvovexNumericEditor_porcentaje";
            this.objZalvovexNumericEditor_porcentaje.Nullable = true;
            this.objZalvovexNumericEditor_porcentaje.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_porcentaje.PromptChar = ' ';
            this.objZalvovexNumericEditor_porcentaje.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_porcentaje.Size = new System.Drawing.Size(77, 21);
            this.objZalvovexNumericEditor_porcentaje.SoloLectura = false;
            this.objZalvovexNumericEditor_porcentaje.TabIndex = 4;
            this.objZalvovexNumericEditor_porcentaje.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexNumericEditor_montoVenta
            // 
            this.objZalvovexNumericEditor_montoVenta.Clave = false;
            this.objZalvovexNumericEditor_montoVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_montoVenta.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditor_montoVenta.Location = new System.Drawing.Point(214, 44);
            this.objZalvovexNumericEditor_montoVenta.MaskInput = "{double:9.2}";
            this.objZalvovexNumericEditor_montoVenta.MaxValue = 999999999.99;
            this.objZalvovexNumericEditor_montoVenta.MinValue = 0;
            this.objZalvovexNumericEditor_montoVenta.ModificableDiseño = true;
            this.objZalvovexNumericEditor_montoVenta.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_montoVenta.ModificableVisible = true;
            this.objZalvovexNumericEditor_montoVenta.Name = "objZalvovexNumericEditor_montoVenta";
            this.objZalvovexNumericEditor_montoVenta.Nullable = true;
            this.objZalvovexNumericEditor_montoVenta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_montoVenta.PromptChar = ' ';
            this.objZalvovexNumericEditor_montoVenta.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_montoVenta.Size = new System.Drawing.Size(122, 21);
            this.objZalvovexNumericEditor_montoVenta.SoloLectura = false;
            this.objZalvovexNumericEditor_montoVenta.TabIndex = 6;
            this.objZalvovexNumericEditor_montoVenta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexNumericEditor_montoBeneficio
            // 
            this.objZalvovexNumericEditor_montoBeneficio.Clave = false;
            this.objZalvovexNumericEditor_montoBeneficio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditor_montoBeneficio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexNumericEditor_montoBeneficio.Location = new System.Drawing.Point(214, 71);
            this.objZalvovexNumericEditor_montoBeneficio.MaskInput = "{double:9.2}";
            this.objZalvovexNumericEditor_montoBeneficio.MaxValue = 999999999.99;
            this.objZalvovexNumericEditor_montoBeneficio.MinValue = 0;
            this.objZalvovexNumericEditor_montoBeneficio.ModificableDiseño = true;
            this.objZalvovexNumericEditor_montoBeneficio.ModificableHabilitado = true;
            this.objZalvovexNumericEditor_montoBeneficio.ModificableVisible = true;
            this.objZalvovexNumericEditor_montoBeneficio.Name = "objZalvovexNumericEditor_montoBeneficio";
            this.objZalvovexNumericEditor_montoBeneficio.Nullable = true;
            this.objZalvovexNumericEditor_montoBeneficio.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexNumericEditor_montoBeneficio.PromptChar = ' ';
            this.objZalvovexNumericEditor_montoBeneficio.ZalvovexVisible = true;
            this.objZalvovexNumericEditor_montoBeneficio.Size = new System.Drawing.Size(122, 21);
            this.objZalvovexNumericEditor_montoBeneficio.SoloLectura = false;
            this.objZalvovexNumericEditor_montoBeneficio.TabIndex = 8;
            this.objZalvovexNumericEditor_montoBeneficio.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objRadioButton_porcentaje
            // 
            this.objRadioButton_porcentaje.AutoSize = true;
            this.objRadioButton_porcentaje.Checked = true;
            this.objRadioButton_porcentaje.Location = new System.Drawing.Point(42, 19);
            this.objRadioButton_porcentaje.Name = "objRadioButton_porcentaje";
            this.objRadioButton_porcentaje.Size = new System.Drawing.Size(211, 17);
            this.objRadioButton_porcentaje.TabIndex = 9;
            this.objRadioButton_porcentaje.TabStop = true;
            this.objRadioButton_porcentaje.Text = "Porcentaje (%) sobre el Precio de Costo";
            this.objRadioButton_porcentaje.UseVisualStyleBackColor = true;
            this.objRadioButton_porcentaje.CheckedChanged += new System.EventHandler(this.objRadioButton_porcentaje_CheckedChanged);
            // 
            // objRadioButton_montoVenta
            // 
            this.objRadioButton_montoVenta.AutoSize = true;
            this.objRadioButton_montoVenta.Location = new System.Drawing.Point(42, 46);
            this.objRadioButton_montoVenta.Name = "objRadioButton_montoVenta";
            this.objRadioButton_montoVenta.Size = new System.Drawing.Size(128, 17);
            this.objRadioButton_montoVenta.TabIndex = 10;
            this.objRadioButton_montoVenta.Text = "Monto Total de Venta";
            this.objRadioButton_montoVenta.UseVisualStyleBackColor = true;
            this.objRadioButton_montoVenta.CheckedChanged += new System.EventHandler(this.objRadioButton_montoVenta_CheckedChanged);
            // 
            // objRadioButton_montoBeneficio
            // 
            this.objRadioButton_montoBeneficio.AutoSize = true;
            this.objRadioButton_montoBeneficio.Location = new System.Drawing.Point(42, 73);
            this.objRadioButton_montoBeneficio.Name = "objRadioButton_montoBeneficio";
            this.objRadioButton_montoBeneficio.Size = new System.Drawing.Size(144, 17);
            this.objRadioButton_montoBeneficio.TabIndex = 11;
            this.objRadioButton_montoBeneficio.Text = "Monto Total de Beneficio";
            this.objRadioButton_montoBeneficio.UseVisualStyleBackColor = true;
            this.objRadioButton_montoBeneficio.CheckedChanged += new System.EventHandler(this.objRadioButton_montoBeneficio_CheckedChanged);
            // 
            // FormAjusteTotalPorcentajePresupuesto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 144);
            this.Controls.Add(this.objZalvovexNumericEditor_porcentaje);
            this.Controls.Add(this.objRadioButton_montoBeneficio);
            this.Controls.Add(this.objRadioButton_montoVenta);
            this.Controls.Add(this.objZalvovexNumericEditor_montoBeneficio);
            this.Controls.Add(this.objZalvovexNumericEditor_montoVenta);
            this.Controls.Add(this.objshmButtonCancelar);
            this.Controls.Add(this.objshmButtonAceptar);
            this.Controls.Add(this.objRadioButton_porcentaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(395, 300);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(395, 116);
            this.Name = "FormAjusteTotalPorcentajePresupuesto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ajuste por Porcentaje";
            this.Load += new System.EventHandler(this.FormAjustePorcentaje_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_porcentaje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_montoVenta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditor_montoBeneficio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WelriTor.ZalvovexButton objshmButtonAceptar;
        private WelriTor.ZalvovexButton objshmButtonCancelar;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_porcentaje;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_montoVenta;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditor_montoBeneficio;
        private System.Windows.Forms.RadioButton objRadioButton_porcentaje;
        private System.Windows.Forms.RadioButton objRadioButton_montoVenta;
        private System.Windows.Forms.RadioButton objRadioButton_montoBeneficio;
    }
}
