namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    partial class FormBoundConfigPlantillas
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
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorDescripcionDel = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionProm = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridDocumentos = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.errorProviderPlantillasWord = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).BeginInit();
            this.SuspendLayout();
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionDel);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDelegacion);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorDescripcionProm);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexTextEditorPromocion);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(10, 40);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(537, 85);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 0;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // objZalvovexTextEditorDescripcionDel
            // 
            this.objZalvovexTextEditorDescripcionDel.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDel.Clave = false;
            this.objZalvovexTextEditorDescripcionDel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDel.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionDel.Enabled = false;
            this.objZalvovexTextEditorDescripcionDel.Location = new System.Drawing.Point(120, 48);
            this.objZalvovexTextEditorDescripcionDel.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDel.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDel.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDel.Name = "objZalvovexTextEditorDescripcionDel";
            this.objZalvovexTextEditorDescripcionDel.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionDel.Size = new System.Drawing.Size(388, 20);
            this.objZalvovexTextEditorDescripcionDel.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionDel.TabIndex = 7;
            // 
            // objZalvovexTextEditorDelegacion
            // 
            this.objZalvovexTextEditorDelegacion.AutoSize = false;
            this.objZalvovexTextEditorDelegacion.Clave = false;
            this.objZalvovexTextEditorDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDelegacion.Enabled = false;
            this.objZalvovexTextEditorDelegacion.Location = new System.Drawing.Point(20, 48);
            this.objZalvovexTextEditorDelegacion.MaxLength = 10;
            this.objZalvovexTextEditorDelegacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDelegacion.ModificableVisible = false;
            this.objZalvovexTextEditorDelegacion.Name = "objZalvovexTextEditorDelegacion";
            this.objZalvovexTextEditorDelegacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDelegacion.Size = new System.Drawing.Size(97, 20);
            this.objZalvovexTextEditorDelegacion.SoloLectura = false;
            this.objZalvovexTextEditorDelegacion.TabIndex = 6;
            // 
            // objZalvovexTextEditorDescripcionProm
            // 
            this.objZalvovexTextEditorDescripcionProm.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProm.Clave = false;
            this.objZalvovexTextEditorDescripcionProm.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProm.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionProm.Enabled = false;
            this.objZalvovexTextEditorDescripcionProm.Location = new System.Drawing.Point(120, 22);
            this.objZalvovexTextEditorDescripcionProm.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProm.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProm.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProm.Name = "objZalvovexTextEditorDescripcionProm";
            this.objZalvovexTextEditorDescripcionProm.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProm.Size = new System.Drawing.Size(388, 20);
            this.objZalvovexTextEditorDescripcionProm.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionProm.TabIndex = 5;
            // 
            // objZalvovexTextEditorPromocion
            // 
            this.objZalvovexTextEditorPromocion.AutoSize = false;
            this.objZalvovexTextEditorPromocion.Clave = false;
            this.objZalvovexTextEditorPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorPromocion.Enabled = false;
            this.objZalvovexTextEditorPromocion.Location = new System.Drawing.Point(20, 22);
            this.objZalvovexTextEditorPromocion.MaxLength = 10;
            this.objZalvovexTextEditorPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorPromocion.Name = "objZalvovexTextEditorPromocion";
            this.objZalvovexTextEditorPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPromocion.Size = new System.Drawing.Size(97, 20);
            this.objZalvovexTextEditorPromocion.SoloLectura = false;
            this.objZalvovexTextEditorPromocion.TabIndex = 4;
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexButtonInsertar);
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGridDocumentos);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(10, 133);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(537, 318);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 1;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Plantillas Asociadas";
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 22);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 6;
            this.objZalvovexButtonInsertar.Text = "Nueva Linea";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexWinGridDocumentos
            // 
            this.objZalvovexWinGridDocumentos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridDocumentos.Clave = false;
            this.objZalvovexWinGridDocumentos.ColorDeFondo = System.Drawing.Color.Empty;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Appearance = appearance1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexWinGridDocumentos.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxColScrollRegions = 1;
            this.objZalvovexWinGridDocumentos.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellAppearance = appearance8;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowAppearance = appearance11;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.objZalvovexWinGridDocumentos.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.objZalvovexWinGridDocumentos.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.objZalvovexWinGridDocumentos.EventCounter = 0;
            this.objZalvovexWinGridDocumentos.Location = new System.Drawing.Point(8, 50);
            this.objZalvovexWinGridDocumentos.ModificableDiseño = true;
            this.objZalvovexWinGridDocumentos.ModificableHabilitado = true;
            this.objZalvovexWinGridDocumentos.ModificableVisible = true;
            this.objZalvovexWinGridDocumentos.Name = "objZalvovexWinGridDocumentos";
            this.objZalvovexWinGridDocumentos.ZalvovexVisible = true;
            this.objZalvovexWinGridDocumentos.Size = new System.Drawing.Size(523, 262);
            this.objZalvovexWinGridDocumentos.SoloLectura = false;
            this.objZalvovexWinGridDocumentos.TabIndex = 2;
            this.objZalvovexWinGridDocumentos.Text = "objZalvovexWinGridPlantillasWord";
            this.objZalvovexWinGridDocumentos.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridDocumentos_AfterExitEditMode);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(10, 12);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 5;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(133, 12);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(117, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 4;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // errorProviderPlantillasWord
            // 
            this.errorProviderPlantillasWord.ContainerControl = this;
            // 
            // FormBoundConfigPlantillas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(559, 463);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormBoundConfigPlantillas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de Plantillas de Documentos";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBoundConfigPlantillas_FormClosing);
            this.Load += new System.EventHandler(this.FormBoundConfigPlantillas_Load);
            this.zalvovexGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridDocumentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderPlantillasWord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDel;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDelegacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProm;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridDocumentos;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private System.Windows.Forms.ErrorProvider errorProviderPlantillasWord;
    }
}
