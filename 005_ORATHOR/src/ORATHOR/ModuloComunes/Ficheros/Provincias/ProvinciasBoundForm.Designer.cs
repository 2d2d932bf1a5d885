namespace ORATHOR.ModuloComunes.Ficheros.Provincias
{
    partial class ProvinciasBoundForm
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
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
            this.objZalvovexWinGrid_provincias = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_insertar = new WelriTor.ZalvovexButton();
            this.errorProviderProvincia = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_provincias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProvincia)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_provincias
            // 
            this.objZalvovexWinGrid_provincias.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_provincias.Clave = false;
            this.objZalvovexWinGrid_provincias.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGrid_provincias.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGrid_provincias.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_provincias.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid_provincias.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGrid_provincias.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGrid_provincias.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGrid_provincias.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGrid_provincias.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGrid_provincias.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGrid_provincias.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGrid_provincias.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGrid_provincias.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGrid_provincias.Location = new System.Drawing.Point(2, 41);
            this.objZalvovexWinGrid_provincias.ModificableDiseño = true;
            this.objZalvovexWinGrid_provincias.ModificableHabilitado = true;
            this.objZalvovexWinGrid_provincias.ModificableVisible = true;
            this.objZalvovexWinGrid_provincias.Name = "objZalvovexWinGrid_provincias";
            this.objZalvovexWinGrid_provincias.ZalvovexVisible = true;
            this.objZalvovexWinGrid_provincias.Size = new System.Drawing.Size(647, 465);
            this.objZalvovexWinGrid_provincias.SoloLectura = false;
            this.objZalvovexWinGrid_provincias.TabIndex = 11;
            this.objZalvovexWinGrid_provincias.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_provincias_ClickCellButton);
            this.objZalvovexWinGrid_provincias.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGrid_provincias_InitializeRow);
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
            this.objZalvovexButton_refrescar.TabIndex = 10;
            this.objZalvovexButton_refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_refrescar.Click += new System.EventHandler(this.objZalvovexButton_refrescar_Click);
            // 
            // objZalvovexButton_confirmar
            // 
            this.objZalvovexButton_confirmar.Clave = false;
            this.objZalvovexButton_confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_confirmar.Enabled = false;
            this.objZalvovexButton_confirmar.Location = new System.Drawing.Point(244, 12);
            this.objZalvovexButton_confirmar.ModificableDiseño = true;
            this.objZalvovexButton_confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_confirmar.ModificableVisible = true;
            this.objZalvovexButton_confirmar.Name = "objZalvovexButton_confirmar";
            this.objZalvovexButton_confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_confirmar.Size = new System.Drawing.Size(107, 23);
            this.objZalvovexButton_confirmar.SoloLectura = false;
            this.objZalvovexButton_confirmar.TabIndex = 9;
            this.objZalvovexButton_confirmar.Text = "Confirmar [F2]";
            this.objZalvovexButton_confirmar.Visible = false;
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
            this.objZalvovexButton_insertar.TabIndex = 8;
            this.objZalvovexButton_insertar.Text = "Insertar [F4]";
            this.objZalvovexButton_insertar.Click += new System.EventHandler(this.objZalvovexButton_insertar_Click);
            // 
            // errorProviderProvincia
            // 
            this.errorProviderProvincia.ContainerControl = this;
            // 
            // ProvinciasBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 509);
            this.Controls.Add(this.objZalvovexWinGrid_provincias);
            this.Controls.Add(this.objZalvovexButton_refrescar);
            this.Controls.Add(this.objZalvovexButton_confirmar);
            this.Controls.Add(this.objZalvovexButton_insertar);
            this.Name = "ProvinciasBoundForm";
            this.Text = "A/B/C/M Provincias";
            this.Load += new System.EventHandler(this.ProvinciasBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProvinciasBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_provincias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderProvincia)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_provincias;
        private WelriTor.ZalvovexButton objZalvovexButton_refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_insertar;
        private System.Windows.Forms.ErrorProvider errorProviderProvincia;
    }
}
