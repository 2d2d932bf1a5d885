namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
    partial class FacturaBCTest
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGridDetalle = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexWinGridEmp = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexBtnCalcelar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnGuardar = new WelriTor.ZalvovexButton();
            this.objZalvovexBtnNuevo = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridVtos = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVtos)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridDetalle
            // 
            this.objZalvovexWinGridDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDetalle.Clave = false;
            this.objZalvovexWinGridDetalle.ColorDeFondo = System.Drawing.Color.Empty;
            appearance8.FontData.BoldAsString = "False";
            this.objZalvovexWinGridDetalle.DisplayLayout.Appearance = appearance8;
            this.objZalvovexWinGridDetalle.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.RowAppearance = appearance9;
            appearance25.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance25.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridDetalle.DisplayLayout.Override.RowSelectorAppearance = appearance25;
            this.objZalvovexWinGridDetalle.EventCounter = 0;
            this.objZalvovexWinGridDetalle.Location = new System.Drawing.Point(12, 175);
            this.objZalvovexWinGridDetalle.ModificableDiseño = true;
            this.objZalvovexWinGridDetalle.ModificableHabilitado = true;
            this.objZalvovexWinGridDetalle.ModificableVisible = false;
            this.objZalvovexWinGridDetalle.Name = "objZalvovexWinGridDetalle";
            this.objZalvovexWinGridDetalle.ZalvovexVisible = true;
            this.objZalvovexWinGridDetalle.Size = new System.Drawing.Size(948, 177);
            this.objZalvovexWinGridDetalle.SoloLectura = true;
            this.objZalvovexWinGridDetalle.TabIndex = 8;
            this.objZalvovexWinGridDetalle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexWinGridEmp
            // 
            this.objZalvovexWinGridEmp.Clave = false;
            this.objZalvovexWinGridEmp.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.FontData.BoldAsString = "False";
            this.objZalvovexWinGridEmp.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridEmp.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridEmp.DisplayLayout.Override.RowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance3.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridEmp.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            this.objZalvovexWinGridEmp.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;
            this.objZalvovexWinGridEmp.DisplayLayout.UseFixedHeaders = true;
            this.objZalvovexWinGridEmp.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.objZalvovexWinGridEmp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.Horizontal;
            this.objZalvovexWinGridEmp.EventCounter = 0;
            this.objZalvovexWinGridEmp.Location = new System.Drawing.Point(12, 42);
            this.objZalvovexWinGridEmp.ModificableDiseño = true;
            this.objZalvovexWinGridEmp.ModificableHabilitado = true;
            this.objZalvovexWinGridEmp.ModificableVisible = false;
            this.objZalvovexWinGridEmp.Name = "objZalvovexWinGridEmp";
            this.objZalvovexWinGridEmp.ZalvovexVisible = true;
            this.objZalvovexWinGridEmp.Size = new System.Drawing.Size(948, 98);
            this.objZalvovexWinGridEmp.SoloLectura = true;
            this.objZalvovexWinGridEmp.TabIndex = 6;
            this.objZalvovexWinGridEmp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexBtnCalcelar
            // 
            this.objZalvovexBtnCalcelar.Clave = false;
            this.objZalvovexBtnCalcelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnCalcelar.Location = new System.Drawing.Point(141, 12);
            this.objZalvovexBtnCalcelar.ModificableDiseño = true;
            this.objZalvovexBtnCalcelar.ModificableHabilitado = true;
            this.objZalvovexBtnCalcelar.ModificableVisible = true;
            this.objZalvovexBtnCalcelar.Name = "objZalvovexBtnCalcelar";
            this.objZalvovexBtnCalcelar.ZalvovexVisible = true;
            this.objZalvovexBtnCalcelar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexBtnCalcelar.SoloLectura = false;
            this.objZalvovexBtnCalcelar.TabIndex = 1;
            this.objZalvovexBtnCalcelar.Text = "Cancelar";
            this.objZalvovexBtnCalcelar.Click += new System.EventHandler(this.objZalvovexBtnCalcelar_Click);
            // 
            // objZalvovexBtnGuardar
            // 
            this.objZalvovexBtnGuardar.Clave = false;
            this.objZalvovexBtnGuardar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnGuardar.Location = new System.Drawing.Point(38, 12);
            this.objZalvovexBtnGuardar.ModificableDiseño = true;
            this.objZalvovexBtnGuardar.ModificableHabilitado = true;
            this.objZalvovexBtnGuardar.ModificableVisible = true;
            this.objZalvovexBtnGuardar.Name = "objZalvovexBtnGuardar";
            this.objZalvovexBtnGuardar.ZalvovexVisible = true;
            this.objZalvovexBtnGuardar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexBtnGuardar.SoloLectura = false;
            this.objZalvovexBtnGuardar.TabIndex = 0;
            this.objZalvovexBtnGuardar.Text = "Guardar";
            this.objZalvovexBtnGuardar.Click += new System.EventHandler(this.objZalvovexBtnGuardar_Click);
            // 
            // objZalvovexBtnNuevo
            // 
            this.objZalvovexBtnNuevo.Clave = false;
            this.objZalvovexBtnNuevo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexBtnNuevo.Location = new System.Drawing.Point(38, 146);
            this.objZalvovexBtnNuevo.ModificableDiseño = true;
            this.objZalvovexBtnNuevo.ModificableHabilitado = true;
            this.objZalvovexBtnNuevo.ModificableVisible = true;
            this.objZalvovexBtnNuevo.Name = "objZalvovexBtnNuevo";
            this.objZalvovexBtnNuevo.ZalvovexVisible = true;
            this.objZalvovexBtnNuevo.Size = new System.Drawing.Size(91, 23);
            this.objZalvovexBtnNuevo.SoloLectura = false;
            this.objZalvovexBtnNuevo.TabIndex = 9;
            this.objZalvovexBtnNuevo.Text = "Nueva Línea";
            this.objZalvovexBtnNuevo.Click += new System.EventHandler(this.objZalvovexBtnNuevo_Click);
            // 
            // objZalvovexWinGridVtos
            // 
            this.objZalvovexWinGridVtos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridVtos.Clave = false;
            this.objZalvovexWinGridVtos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance4.FontData.BoldAsString = "False";
            this.objZalvovexWinGridVtos.DisplayLayout.Appearance = appearance4;
            this.objZalvovexWinGridVtos.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
            appearance5.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridVtos.DisplayLayout.Override.RowAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance6.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            this.objZalvovexWinGridVtos.DisplayLayout.Override.RowSelectorAppearance = appearance6;
            this.objZalvovexWinGridVtos.EventCounter = 0;
            this.objZalvovexWinGridVtos.Location = new System.Drawing.Point(12, 396);
            this.objZalvovexWinGridVtos.ModificableDiseño = true;
            this.objZalvovexWinGridVtos.ModificableHabilitado = true;
            this.objZalvovexWinGridVtos.ModificableVisible = false;
            this.objZalvovexWinGridVtos.Name = "objZalvovexWinGridVtos";
            this.objZalvovexWinGridVtos.ZalvovexVisible = true;
            this.objZalvovexWinGridVtos.Size = new System.Drawing.Size(948, 99);
            this.objZalvovexWinGridVtos.SoloLectura = true;
            this.objZalvovexWinGridVtos.TabIndex = 10;
            this.objZalvovexWinGridVtos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FacturaBCTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 507);
            this.Controls.Add(this.objZalvovexWinGridVtos);
            this.Controls.Add(this.objZalvovexBtnNuevo);
            this.Controls.Add(this.objZalvovexWinGridDetalle);
            this.Controls.Add(this.objZalvovexWinGridEmp);
            this.Controls.Add(this.objZalvovexBtnCalcelar);
            this.Controls.Add(this.objZalvovexBtnGuardar);
            this.Name = "FacturaBCTest";
            this.Text = "FacturaBCTest";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDetalle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridEmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridVtos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexButton objZalvovexBtnGuardar;
        private WelriTor.ZalvovexButton objZalvovexBtnCalcelar;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridEmp;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDetalle;
        private WelriTor.ZalvovexButton objZalvovexBtnNuevo;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridVtos;
    }
}
