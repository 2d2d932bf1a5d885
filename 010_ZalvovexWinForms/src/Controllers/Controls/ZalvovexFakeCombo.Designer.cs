namespace Zalvovex.WinForms.Controllers.Controls {
  partial class ZalvovexFakeCombo {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if(disposing && ( components != null )) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lblTitle = new System.Windows.Forms.Label();
            this.codeTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.descriptionTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.searchButton = new Infragistics.Win.Misc.UltraButton();
            this.addButton2 = new Infragistics.Win.Misc.UltraButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.codeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 20);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(105, 0);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.Size = new System.Drawing.Size(76, 21);
            this.codeTextBox.TabIndex = 5;
            this.codeTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.codeTextBox_KeyDown);
            this.codeTextBox.Leave += new System.EventHandler(this.codeTextBox_Leave);
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(182, 0);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.Size = new System.Drawing.Size(216, 21);
            this.descriptionTextBox.TabIndex = 6;
            // 
            // searchButton
            // 
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.searchButton.Appearance = appearance1;
            this.searchButton.ImageSize = new System.Drawing.Size(19, 18);
            this.searchButton.Location = new System.Drawing.Point(399, 1);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(19, 18);
            this.searchButton.TabIndex = 7;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // addButton2
            // 
            this.addButton2.Location = new System.Drawing.Point(418, 1);
            this.addButton2.Name = "addButton2";
            this.addButton2.Size = new System.Drawing.Size(19, 18);
            this.addButton2.TabIndex = 8;
            this.addButton2.Visible = false;
            this.addButton2.Click += new System.EventHandler(this.addButton_Click);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            // 
            // ZalvovexFakeCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.addButton2);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.lblTitle);
            this.Name = "ZalvovexFakeCombo";
            this.Size = new System.Drawing.Size(436, 22);
            ((System.ComponentModel.ISupportInitialize)(this.codeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTextBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor codeTextBox;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor descriptionTextBox;
        private Infragistics.Win.Misc.UltraButton searchButton;
        private Infragistics.Win.Misc.UltraButton addButton2;
        private System.Windows.Forms.ToolTip toolTip;
  }
}
