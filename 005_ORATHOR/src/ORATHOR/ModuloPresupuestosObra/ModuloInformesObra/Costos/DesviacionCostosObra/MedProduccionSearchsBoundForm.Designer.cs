namespace ORATHOR.ModuloPresupuestosObra.ModuloInformesObra.Costos.DesviacionCostosObra
{
    partial class MedProduccionSearchsBoundForm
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
            this.objZalvovexGroupBoxResultados = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxBotones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBoxResultados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.objZalvovexGroupBoxBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxResultados
            // 
            this.objZalvovexGroupBoxResultados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxResultados.Clave = false;
            this.objZalvovexGroupBoxResultados.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxResultados.Controls.Add(this.objZalvovexWinGrid);
            this.objZalvovexGroupBoxResultados.Location = new System.Drawing.Point(12, 3);
            this.objZalvovexGroupBoxResultados.ModificableDiseño = true;
            this.objZalvovexGroupBoxResultados.ModificableHabilitado = true;
            this.objZalvovexGroupBoxResultados.ModificableVisible = true;
            this.objZalvovexGroupBoxResultados.Name = "objZalvovexGroupBoxResultados";
            this.objZalvovexGroupBoxResultados.ZalvovexVisible = true;
            this.objZalvovexGroupBoxResultados.Size = new System.Drawing.Size(754, 331);
            this.objZalvovexGroupBoxResultados.SoloLectura = false;
            this.objZalvovexGroupBoxResultados.TabIndex = 1;
            this.objZalvovexGroupBoxResultados.TabStop = false;
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(3, 16);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = true;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(748, 312);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 1;
            this.objZalvovexWinGrid.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.objZalvovexWinGrid_DoubleClickCell);
            this.objZalvovexWinGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGrid_DoubleClickRow);
            // 
            // objZalvovexGroupBoxBotones
            // 
            this.objZalvovexGroupBoxBotones.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxBotones.Clave = false;
            this.objZalvovexGroupBoxBotones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxBotones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxBotones.Location = new System.Drawing.Point(12, 340);
            this.objZalvovexGroupBoxBotones.ModificableDiseño = true;
            this.objZalvovexGroupBoxBotones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxBotones.ModificableVisible = true;
            this.objZalvovexGroupBoxBotones.Name = "objZalvovexGroupBoxBotones";
            this.objZalvovexGroupBoxBotones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxBotones.Size = new System.Drawing.Size(754, 48);
            this.objZalvovexGroupBoxBotones.SoloLectura = false;
            this.objZalvovexGroupBoxBotones.TabIndex = 2;
            this.objZalvovexGroupBoxBotones.TabStop = false;
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(524, 15);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 0;
            this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(635, 15);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(105, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 1;
            this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // MedProduccionSearchsBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(778, 400);
            this.Controls.Add(this.objZalvovexGroupBoxBotones);
            this.Controls.Add(this.objZalvovexGroupBoxResultados);
            this.MinimizeBox = false;
            this.Name = "MedProduccionSearchsBoundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Busqueda";
            this.Load += new System.EventHandler(this.MedProduccionSearchsBoundForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MedProduccionSearchsBoundForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MedProduccionSearchsBoundForm_FormClosing);
            this.objZalvovexGroupBoxResultados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.objZalvovexGroupBoxBotones.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxResultados;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxBotones;
        private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
        private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
        protected WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
    }
}
