namespace ORATHOR.ModuloComunes.Ficheros.CodigoPostales
{
    partial class CodigoPostalBoundForm
    {
        private VelvoRia.Core.ICore objCore;
        private Zalvovex.WinForms.Util.ZalvovexUltraGridManager objUltraGridManager;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Comunes.CodigoPostal> objCodPostalContainer;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.objZalvovexWinGrid_postales = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_insertar = new WelriTor.ZalvovexButton();
            this.errorProviderPostal = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_postales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPostal)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_postales
            // 
            this.objZalvovexWinGrid_postales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_postales.Clave = false;
            this.objZalvovexWinGrid_postales.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid_postales.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGrid_postales.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid_postales.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_postales.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid_postales.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid_postales.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid_postales.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid_postales.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid_postales.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid_postales.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid_postales.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid_postales.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid_postales.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid_postales.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGrid_postales.ModificableDiseño = true;
            this.objZalvovexWinGrid_postales.ModificableHabilitado = true;
            this.objZalvovexWinGrid_postales.ModificableVisible = true;
            this.objZalvovexWinGrid_postales.Name = "objZalvovexWinGrid_postales";
            this.objZalvovexWinGrid_postales.ZalvovexVisible = true;
            this.objZalvovexWinGrid_postales.Size = new System.Drawing.Size(647, 465);
            this.objZalvovexWinGrid_postales.SoloLectura = false;
            this.objZalvovexWinGrid_postales.TabIndex = 14;
            this.objZalvovexWinGrid_postales.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_postales_ClickCellButton);
            this.objZalvovexWinGrid_postales.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGrid_postales_InitializeRow);
            // 
            // objZalvovexButton_refrescar
            // 
            this.objZalvovexButton_refrescar.Clave = false;
            this.objZalvovexButton_refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_refrescar.Location = new System.Drawing.Point(131, 12);
            this.objZalvovexButton_refrescar.ModificableDiseño = true;
            this.objZalvovexButton_refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_refrescar.ModificableVisible = true;
            this.objZalvovexButton_refrescar.Name = "objZalvovexButton_refrescar";
            this.objZalvovexButton_refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_refrescar.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_refrescar.SoloLectura = false;
            this.objZalvovexButton_refrescar.TabIndex = 13;
            this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
            // 
            // objZalvovexButton_insertar
            // 
            this.objZalvovexButton_insertar.Clave = false;
            this.objZalvovexButton_insertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_insertar.Location = new System.Drawing.Point(8, 12);
            this.objZalvovexButton_insertar.ModificableDiseño = true;
            this.objZalvovexButton_insertar.ModificableHabilitado = true;
            this.objZalvovexButton_insertar.ModificableVisible = true;
            this.objZalvovexButton_insertar.Name = "objZalvovexButton_insertar";
            this.objZalvovexButton_insertar.ZalvovexVisible = true;
            this.objZalvovexButton_insertar.Size = new System.Drawing.Size(116, 23);
            this.objZalvovexButton_insertar.SoloLectura = false;
            this.objZalvovexButton_insertar.TabIndex = 12;
            this.objZalvovexButton_insertar.Text = "Insertar [F4]";
            this.objZalvovexButton_insertar.Click += new System.EventHandler(this.objZalvovexButton_insertar_Click);
            // 
            // errorProviderPostal
            // 
            this.errorProviderPostal.ContainerControl = this;
            // 
            // CodigoPostalBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 509);
            this.Controls.Add(this.objZalvovexWinGrid_postales);
            this.Controls.Add(this.objZalvovexButton_refrescar);
            this.Controls.Add(this.objZalvovexButton_insertar);
            this.Name = "CodigoPostalBoundForm";
            this.Text = "A/B/C/M CodigosPostales";
            this.Load += new System.EventHandler(this.CodigoPostalBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CodigoPostalBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_postales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPostal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_postales;
        private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_insertar;
        private System.Windows.Forms.ErrorProvider errorProviderPostal;
    
    }
}
