namespace ORATHOR.ModuloComunes.Ficheros.Timbres
{
    partial class TimbresBoundForm
    {
        private System.ComponentModel.IContainer components = null;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridTimbres;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider errorProviderTimbres;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.errorProviderTimbres = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridTimbres = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimbres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTimbres)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderTimbres
            // 
            this.errorProviderTimbres.ContainerControl = this;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(108, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(2, 12);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(101, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridTimbres
            // 
            this.objZalvovexWinGridTimbres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTimbres.Clave = false;
            this.objZalvovexWinGridTimbres.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridTimbres.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridTimbres.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridTimbres.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTimbres.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTimbres.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridTimbres.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridTimbres.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridTimbres.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridTimbres.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridTimbres.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridTimbres.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridTimbres.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridTimbres.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridTimbres.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGridTimbres.ModificableDiseño = true;
            this.objZalvovexWinGridTimbres.ModificableHabilitado = true;
            this.objZalvovexWinGridTimbres.ModificableVisible = true;
            this.objZalvovexWinGridTimbres.Name = "objZalvovexWinGridTimbres";
            this.objZalvovexWinGridTimbres.ZalvovexVisible = true;
            this.objZalvovexWinGridTimbres.Size = new System.Drawing.Size(414, 272);
            this.objZalvovexWinGridTimbres.SoloLectura = false;
            this.objZalvovexWinGridTimbres.TabIndex = 0;
            this.objZalvovexWinGridTimbres.Text = "objZalvovexWinGridTimbreses";
            this.objZalvovexWinGridTimbres.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridTimbres_InitializeRow);
            // 
            // TimbresBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 314);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridTimbres);
            this.Name = "TimbresesBoundForm";
            this.Text = "Timbreses";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimbresBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.TimbresBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderTimbres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTimbres)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
