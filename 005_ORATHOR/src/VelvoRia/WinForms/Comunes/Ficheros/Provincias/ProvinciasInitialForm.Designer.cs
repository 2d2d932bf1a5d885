namespace VelvoRia.WinForms.Comunes.Ficheros.Provincias
{
    partial class ProvinciasInitialForm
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
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Size = new System.Drawing.Size(720, 56);
            this.topPanel.Controls.SetChildIndex(this.btnSearch, 0);
            // 
            // middlePanel
            // 
            this.middlePanel.Location = new System.Drawing.Point(16, 56);
            this.middlePanel.Size = new System.Drawing.Size(720, 230);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(16, 286);
            this.bottomPanel.Size = new System.Drawing.Size(720, 56);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(736, 0);
            this.rightPanel.Size = new System.Drawing.Size(16, 342);
            // 
            // leftPanel
            // 
            this.leftPanel.Size = new System.Drawing.Size(16, 342);
            // 
            // panelButtons
            // 
            this.panelButtons.Size = new System.Drawing.Size(720, 50);
            // 
            // searchListView
            // 
            this.searchListView.Size = new System.Drawing.Size(716, 166);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(616, 24);
            // 
            // ProvinciasInitialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(752, 342);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "ProvinciasInitialForm";
            this.Load += new System.EventHandler(this.ProvinciasInitialForm_Load);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
