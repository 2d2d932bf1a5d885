using ORATHOR.ModuloComunes.Ficheros.ZonasTributarias;

namespace ORATHOR.ModuloComunes.Ficheros.ZonasTributarias
{
    partial class ZonasTributariasBoundForm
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
            this.errorProviderZonasTributarias = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridZonasTributarias = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderZonasTributarias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridZonasTributarias)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderZonasTributarias
            // 
            this.errorProviderZonasTributarias.ContainerControl = this;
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
            // objZalvovexWinGridZonasTributarias
            // 
            this.objZalvovexWinGridZonasTributarias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridZonasTributarias.Clave = false;
            this.objZalvovexWinGridZonasTributarias.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.CellAppearance = appearance9;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.RowAppearance = appearance12;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridZonasTributarias.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridZonasTributarias.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGridZonasTributarias.ModificableDiseño = true;
            this.objZalvovexWinGridZonasTributarias.ModificableHabilitado = true;
            this.objZalvovexWinGridZonasTributarias.ModificableVisible = true;
            this.objZalvovexWinGridZonasTributarias.Name = "objZalvovexWinGridZonaTributarias";
            this.objZalvovexWinGridZonasTributarias.ZalvovexVisible = true;
            this.objZalvovexWinGridZonasTributarias.Size = new System.Drawing.Size(414, 272);
            this.objZalvovexWinGridZonasTributarias.SoloLectura = false;
            this.objZalvovexWinGridZonasTributarias.TabIndex = 0;
            this.objZalvovexWinGridZonasTributarias.Text = "objZalvovexWinGridZonasTributarias";
            // 
            // ZonasTributariasBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 314);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridZonasTributarias);
            this.Name = "ZonasTributariasBoundForm";
            this.Text = "ZonasTributarias";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZonasTributariasBoundForm_FormClosing);
            this.Load += new System.EventHandler(this.ZonasTributariasBoundForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderZonasTributarias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridZonasTributarias)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridZonasTributarias;
        private System.Windows.Forms.ErrorProvider errorProviderZonasTributarias;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
    }
}
