namespace VelvoRia.WinForms.ModuloImputacionCostos.Facturas
{
    partial class CargarDocumentoFacturaBoundForm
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.errorProviderPlantillasWord = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDocumentos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonTiposArchivo = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProviderPlantillasWord
            // 
            this.errorProviderPlantillasWord.ContainerControl = this;
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(258, 9);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar  [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(135, 9);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 2;
            this.objZalvovexButtonRefrescar.Text = "Refrescar  [F5]";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(12, 9);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar [F4]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridDocumentos
            // 
            this.objZalvovexWinGridDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDocumentos.Clave = false;
            this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Appearance = appearance8;
            this.objZalvovexWinGridDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance9.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Appearance = appearance9;
            appearance10.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance10;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Prompt = "Arrastre una columna aquí";
            appearance11.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance11.BackColor2 = System.Drawing.SystemColors.Control;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance11;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Highlight;
            appearance13.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance13;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance14;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellAppearance = appearance15;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellPadding = 0;
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance16;
            appearance17.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderAppearance = appearance17;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowAppearance = appearance18;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance19;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDocumentos.EventCounter = 0;
            this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(9, 44);
            this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGridDocumentos.ModificableVisible = true;
            this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
            this.objZalvovexWinGridDocumentos.ZalvovexVisible = true;
            this.objZalvovexWinGridDocumentos.Size = new System.Drawing.Size(850, 384);
            this.objZalvovexWinGridDocumentos.SoloLectura = false;
            this.objZalvovexWinGridDocumentos.TabIndex = 0;
            this.objZalvovexWinGridDocumentos.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridDocumentos.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridPlantillasWord_InitializeRow);
            this.objZalvovexWinGridDocumentos.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.objZalvovexWinGridDocumentos_DoubleClickRow);
            // 
            // objZalvovexButtonTiposArchivo
            // 
            this.objZalvovexButtonTiposArchivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonTiposArchivo.Clave = false;
            this.objZalvovexButtonTiposArchivo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonTiposArchivo.Location = new System.Drawing.Point(739, 9);
            this.objZalvovexButtonTiposArchivo.ModificableDiseño = true;
            this.objZalvovexButtonTiposArchivo.ModificableHabilitado = true;
            this.objZalvovexButtonTiposArchivo.ModificableVisible = true;
            this.objZalvovexButtonTiposArchivo.Name = "objZalvovexButtonTiposArchivo";
            this.objZalvovexButtonTiposArchivo.ZalvovexVisible = true;
            this.objZalvovexButtonTiposArchivo.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonTiposArchivo.SoloLectura = false;
            this.objZalvovexButtonTiposArchivo.TabIndex = 5;
            this.objZalvovexButtonTiposArchivo.Text = "Tipos de Archivo";
            this.objZalvovexButtonTiposArchivo.Click += new System.EventHandler(this.objZalvovexButtonTiposArchivo_Click);
            // 
            // CargarDocumentoFacturaBoundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 430);
            this.Controls.Add(this.objZalvovexButtonTiposArchivo);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexWinGridDocumentos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CargarDocumentoFacturaBoundForm";
            this.Text = "Documentos";
            this.Load += new System.EventHandler(this.PlantillasWordBoundForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlantillasWordBoundForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDocumentos;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider errorProviderPlantillasWord;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonTiposArchivo;
    }
}
