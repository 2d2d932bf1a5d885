namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class UserControlImprimir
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexComboEditorArchivo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodPlantilla = new WelriTor.ZalvovexMaskedEdit();
            this.objZalvovexTextEditorDescPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonSearchPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxTotal
            // 
            this.objZalvovexGroupBoxTotal.Clave = false;
            this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexComboEditorArchivo);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexTextEditorCodPlantilla);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexTextEditorDescPlantilla);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexButtonSearchPlantilla);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(5, 0);
            this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotal.ModificableVisible = true;
            this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
            this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(529, 46);
            this.objZalvovexGroupBoxTotal.SoloLectura = false;
            this.objZalvovexGroupBoxTotal.TabIndex = 0;
            this.objZalvovexGroupBoxTotal.TabStop = false;
            // 
            // objZalvovexComboEditorArchivo
            // 
            this.objZalvovexComboEditorArchivo.Clave = false;
            this.objZalvovexComboEditorArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorArchivo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorArchivo.Location = new System.Drawing.Point(361, 15);
            this.objZalvovexComboEditorArchivo.ModificableDiseño = true;
            this.objZalvovexComboEditorArchivo.ModificableHabilitado = true;
            this.objZalvovexComboEditorArchivo.ModificableVisible = true;
            this.objZalvovexComboEditorArchivo.Name = "objZalvovexComboEditorArchivo";
            this.objZalvovexComboEditorArchivo.ZalvovexVisible = true;
            this.objZalvovexComboEditorArchivo.Size = new System.Drawing.Size(65, 21);
            this.objZalvovexComboEditorArchivo.SoloLectura = false;
            this.objZalvovexComboEditorArchivo.TabIndex = 16;
            // 
            // objZalvovexTextEditorCodPlantilla
            // 
            this.objZalvovexTextEditorCodPlantilla.AutoSize = false;
            this.objZalvovexTextEditorCodPlantilla.Clave = false;
            this.objZalvovexTextEditorCodPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodPlantilla.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.objZalvovexTextEditorCodPlantilla.InputMask = "nnnnnnnnn";
            this.objZalvovexTextEditorCodPlantilla.Location = new System.Drawing.Point(53, 15);
            this.objZalvovexTextEditorCodPlantilla.MinValue = "1";
            this.objZalvovexTextEditorCodPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorCodPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodPlantilla.ModificableVisible = true;
            this.objZalvovexTextEditorCodPlantilla.Name = "objZalvovexTextEditorCodPlantilla";
            this.objZalvovexTextEditorCodPlantilla.PromptChar = ' ';
            this.objZalvovexTextEditorCodPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodPlantilla.Size = new System.Drawing.Size(67, 21);
            this.objZalvovexTextEditorCodPlantilla.SoloLectura = false;
            this.objZalvovexTextEditorCodPlantilla.TabIndex = 15;
            this.objZalvovexTextEditorCodPlantilla.Leave += new System.EventHandler(this.objZalvovexTextEditorCodPlantilla_Leave);
            // 
            // objZalvovexTextEditorDescPlantilla
            // 
            this.objZalvovexTextEditorDescPlantilla.Clave = false;
            this.objZalvovexTextEditorDescPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescPlantilla.Enabled = false;
            this.objZalvovexTextEditorDescPlantilla.Location = new System.Drawing.Point(152, 15);
            this.objZalvovexTextEditorDescPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescPlantilla.Name = "objZalvovexTextEditorDescPlantilla";
            this.objZalvovexTextEditorDescPlantilla.ReadOnly = true;
            this.objZalvovexTextEditorDescPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescPlantilla.Size = new System.Drawing.Size(207, 21);
            this.objZalvovexTextEditorDescPlantilla.SoloLectura = true;
            this.objZalvovexTextEditorDescPlantilla.TabIndex = 3;
            this.objZalvovexTextEditorDescPlantilla.TabStop = false;
            // 
            // objZalvovexButtonSearchPlantilla
            // 
            this.objZalvovexButtonSearchPlantilla.Clave = false;
            this.objZalvovexButtonSearchPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSearchPlantilla.ImageSize = new System.Drawing.Size(18, 18);
            this.objZalvovexButtonSearchPlantilla.Location = new System.Drawing.Point(123, 13);
            this.objZalvovexButtonSearchPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonSearchPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonSearchPlantilla.ModificableVisible = true;
            this.objZalvovexButtonSearchPlantilla.Name = "objZalvovexButtonSearchPlantilla";
            this.objZalvovexButtonSearchPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonSearchPlantilla.Size = new System.Drawing.Size(27, 24);
            this.objZalvovexButtonSearchPlantilla.SoloLectura = false;
            this.objZalvovexButtonSearchPlantilla.TabIndex = 2;
            this.objZalvovexButtonSearchPlantilla.TabStop = false;
            this.objZalvovexButtonSearchPlantilla.Click += new System.EventHandler(this.objZalvovexButtonSearchPlantilla_Click);
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(430, 14);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(93, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 4;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 0;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // UserControlImprimir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objZalvovexGroupBoxTotal);
            this.Name = "UserControlImprimir";
            this.Size = new System.Drawing.Size(537, 50);
            this.objZalvovexGroupBoxTotal.ResumeLayout(false);
            this.objZalvovexGroupBoxTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorArchivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotal;
        private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
        private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescPlantilla;
        private WelriTor.ZalvovexButton objZalvovexButtonSearchPlantilla;
        private WelriTor.ZalvovexMaskedEdit objZalvovexTextEditorCodPlantilla;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorArchivo;
    }
}
