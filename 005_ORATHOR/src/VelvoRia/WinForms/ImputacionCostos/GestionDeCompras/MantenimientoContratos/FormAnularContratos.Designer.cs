using Controles = WelriTor;
namespace VelvoRia.WinForms.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
    partial class FormAnularContratos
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
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButton_Cancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Seleccionar = new WelriTor.ZalvovexButton();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.zalvovexGroupBox2.SuspendLayout();
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Cancelar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButton_Seleccionar);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(7, 348);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(679, 43);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 3;
            this.zalvovexGroupBox2.TabStop = false;
            // 
            // objZalvovexButton_Cancelar
            // 
            this.objZalvovexButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Cancelar.Clave = false;
            this.objZalvovexButton_Cancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cancelar.Location = new System.Drawing.Point(550, 13);
            this.objZalvovexButton_Cancelar.ModificableDiseño = true;
            this.objZalvovexButton_Cancelar.ModificableHabilitado = true;
            this.objZalvovexButton_Cancelar.ModificableVisible = true;
            this.objZalvovexButton_Cancelar.Name = "objZalvovexButton_Cancelar";
            this.objZalvovexButton_Cancelar.ZalvovexVisible = true;
            this.objZalvovexButton_Cancelar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButton_Cancelar.SoloLectura = false;
            this.objZalvovexButton_Cancelar.TabIndex = 1;
            this.objZalvovexButton_Cancelar.Text = "Salir [Esc]";
            this.objZalvovexButton_Cancelar.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // objZalvovexButton_Seleccionar
            // 
            this.objZalvovexButton_Seleccionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Seleccionar.Clave = false;
            this.objZalvovexButton_Seleccionar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Seleccionar.Enabled = false;
            this.objZalvovexButton_Seleccionar.Location = new System.Drawing.Point(385, 13);
            this.objZalvovexButton_Seleccionar.ModificableDiseño = true;
            this.objZalvovexButton_Seleccionar.ModificableHabilitado = true;
            this.objZalvovexButton_Seleccionar.ModificableVisible = true;
            this.objZalvovexButton_Seleccionar.Name = "objZalvovexButton_Seleccionar";
            this.objZalvovexButton_Seleccionar.ZalvovexVisible = true;
            this.objZalvovexButton_Seleccionar.Size = new System.Drawing.Size(159, 23);
            this.objZalvovexButton_Seleccionar.SoloLectura = false;
            this.objZalvovexButton_Seleccionar.TabIndex = 0;
            this.objZalvovexButton_Seleccionar.Text = "Confirmar Anulación [F2]";
            this.objZalvovexButton_Seleccionar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexWinGrid);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(7, 8);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(679, 332);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Contratos";
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(6, 19);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(667, 307);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 6;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AfterCellUpdate);
            // 
            // FormAnularContratos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(691, 396);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Name = "FormAnularContratos";
            this.Text = "Anulación de contratos";
            this.Load += new System.EventHandler(this.FormAnularContratos_Load);
            this.zalvovexGroupBox2.ResumeLayout(false);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.ZalvovexGroupBox zalvovexGroupBox2;
        private Controles.ZalvovexButton objZalvovexButton_Cancelar;
        private Controles.ZalvovexButton objZalvovexButton_Seleccionar;
        private Controles.ZalvovexGroupBox zalvovexGroupBox1;
        private Controles.ZalvovexWinGrid objZalvovexWinGrid;
    }
}
