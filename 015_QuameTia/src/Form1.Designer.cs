namespace QuameTia
{
    partial class Form1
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
            this.button1 = new System.Windows.Forms.Button();
            this.zalvovexWinGrid1 = new WelriTor.ZalvovexWinGrid();
            this.button2 = new System.Windows.Forms.Button();
            this.uPrvDlg = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraGridDocumentExporter3 = new Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 255);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Generar Grafico";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // zalvovexWinGrid1
            // 
            this.zalvovexWinGrid1.Clave = false;
            this.zalvovexWinGrid1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexWinGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zalvovexWinGrid1.Location = new System.Drawing.Point(0, 0);
            this.zalvovexWinGrid1.ModificableDiseño = true;
            this.zalvovexWinGrid1.ModificableHabilitado = false;
            this.zalvovexWinGrid1.ModificableVisible = false;
            this.zalvovexWinGrid1.Name = "zalvovexWinGrid1";
            this.zalvovexWinGrid1.ZalvovexVisible = true;
            this.zalvovexWinGrid1.Size = new System.Drawing.Size(518, 249);
            this.zalvovexWinGrid1.SoloLectura = false;
            this.zalvovexWinGrid1.TabIndex = 1;
            this.zalvovexWinGrid1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(93, 255);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "Reporte";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // uPrvDlg
            // 
            this.uPrvDlg.Name = "ultraPrintPreviewDialog1";
            // 
            // ultraGridDocumentExporter3
            // 
            this.ultraGridDocumentExporter3.Report = null;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 288);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.zalvovexWinGrid1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexWinGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private WelriTor.ZalvovexWinGrid zalvovexWinGrid1;
        private System.Windows.Forms.Button button2;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog uPrvDlg;
        private Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter ultraGridDocumentExporter3;
    }
}
