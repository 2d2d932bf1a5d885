namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class UserControlUnidadesDeMedida
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.objZalvovexGrid = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonCerrar = new WelriTor.ZalvovexButton();
            this.objshmTituloMedProd = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxTotal = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTotalProducido = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCantidad = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexGrid)).BeginInit();
            this.objZalvovexGroupBoxTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTotalProducido)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGrid
            // 
            this.objZalvovexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGrid.Clave = false;
            this.objZalvovexGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGrid.EventCounter = 0;
            this.objZalvovexGrid.Location = new System.Drawing.Point(3, 22);
            this.objZalvovexGrid.ModificableDiseño = true;
            this.objZalvovexGrid.ModificableHabilitado = true;
            this.objZalvovexGrid.ModificableVisible = true;
            this.objZalvovexGrid.Name = "objZalvovexGrid";
            this.objZalvovexGrid.ZalvovexVisible = true;
            this.objZalvovexGrid.Size = new System.Drawing.Size(568, 268);
            this.objZalvovexGrid.SoloLectura = true;
            this.objZalvovexGrid.TabIndex = 1;
            this.objZalvovexGrid.Tag = "Pantalla de Mediciones de Proyecto";
            this.objZalvovexGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objZalvovexGrid_MouseDown);
            this.objZalvovexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.objZalvovexGrid_MouseUp);
            this.objZalvovexGrid.AfterExitEditMode += new System.EventHandler(this.objZalvovexGrid_AfterExitEditMode);
            this.objZalvovexGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexGrid_InitializeRow);
            this.objZalvovexGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objZalvovexGrid_MouseMove);
            // 
            // objZalvovexButtonCerrar
            // 
            this.objZalvovexButtonCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonCerrar.Clave = false;
            this.objZalvovexButtonCerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCerrar.Location = new System.Drawing.Point(556, 3);
            this.objZalvovexButtonCerrar.ModificableDiseño = true;
            this.objZalvovexButtonCerrar.ModificableHabilitado = true;
            this.objZalvovexButtonCerrar.ModificableVisible = true;
            this.objZalvovexButtonCerrar.Name = "objZalvovexButtonCerrar";
            this.objZalvovexButtonCerrar.ZalvovexVisible = true;
            this.objZalvovexButtonCerrar.Size = new System.Drawing.Size(15, 15);
            this.objZalvovexButtonCerrar.SoloLectura = false;
            this.objZalvovexButtonCerrar.TabIndex = 2;
            this.objZalvovexButtonCerrar.Text = "X";
            this.objZalvovexButtonCerrar.Click += new System.EventHandler(this.objZalvovexButtonCerrar_Click);
            // 
            // objshmTituloMedProd
            // 
            this.objshmTituloMedProd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            appearance1.TextVAlignAsString = "Bottom";
            this.objshmTituloMedProd.Appearance = appearance1;
            this.objshmTituloMedProd.Clave = false;
            this.objshmTituloMedProd.ColorDeFondo = System.Drawing.Color.Empty;
            this.objshmTituloMedProd.Location = new System.Drawing.Point(3, 0);
            this.objshmTituloMedProd.ModificableDiseño = true;
            this.objshmTituloMedProd.ModificableHabilitado = true;
            this.objshmTituloMedProd.ModificableVisible = true;
            this.objshmTituloMedProd.Name = "objshmTituloMedProd";
            this.objshmTituloMedProd.ZalvovexVisible = true;
            this.objshmTituloMedProd.Size = new System.Drawing.Size(547, 18);
            this.objshmTituloMedProd.SoloLectura = false;
            this.objshmTituloMedProd.TabIndex = 0;
            this.objshmTituloMedProd.Text = "Medición de Proyecto :  ";
            this.objshmTituloMedProd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.objshmTituloMedProd_MouseMove);
            this.objshmTituloMedProd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objshmTituloMedProd_MouseDown);
            // 
            // objZalvovexGroupBoxTotal
            // 
            this.objZalvovexGroupBoxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxTotal.Clave = false;
            this.objZalvovexGroupBoxTotal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexTotalProducido);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexButtonInsertar);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexButtonConfirmar);
            this.objZalvovexGroupBoxTotal.Controls.Add(this.objZalvovexLabelCantidad);
            this.objZalvovexGroupBoxTotal.Location = new System.Drawing.Point(3, 291);
            this.objZalvovexGroupBoxTotal.ModificableDiseño = true;
            this.objZalvovexGroupBoxTotal.ModificableHabilitado = true;
            this.objZalvovexGroupBoxTotal.ModificableVisible = true;
            this.objZalvovexGroupBoxTotal.Name = "objZalvovexGroupBoxTotal";
            this.objZalvovexGroupBoxTotal.ZalvovexVisible = true;
            this.objZalvovexGroupBoxTotal.Size = new System.Drawing.Size(568, 49);
            this.objZalvovexGroupBoxTotal.SoloLectura = false;
            this.objZalvovexGroupBoxTotal.TabIndex = 3;
            this.objZalvovexGroupBoxTotal.TabStop = false;
            this.objZalvovexGroupBoxTotal.Text = "Total";
            // 
            // objZalvovexTotalProducido
            // 
            this.objZalvovexTotalProducido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexTotalProducido.AutoSize = false;
            this.objZalvovexTotalProducido.Clave = false;
            this.objZalvovexTotalProducido.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTotalProducido.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTotalProducido.Enabled = false;
            this.objZalvovexTotalProducido.Location = new System.Drawing.Point(57, 17);
            this.objZalvovexTotalProducido.MaskInput = "-nnnnnnnn.nnn";
            this.objZalvovexTotalProducido.ModificableDiseño = true;
            this.objZalvovexTotalProducido.ModificableHabilitado = true;
            this.objZalvovexTotalProducido.ModificableVisible = false;
            this.objZalvovexTotalProducido.Name = "objZalvovexTotalProducido";
            this.objZalvovexTotalProducido.PromptChar = ' ';
            this.objZalvovexTotalProducido.ReadOnly = true;
            this.objZalvovexTotalProducido.ZalvovexVisible = true;
            this.objZalvovexTotalProducido.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTotalProducido.SoloLectura = true;
            this.objZalvovexTotalProducido.TabIndex = 1;
            this.objZalvovexTotalProducido.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(304, 16);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 2;
            this.objZalvovexButtonInsertar.Text = "Nueva Línea [F4]";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(435, 16);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(125, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 3;
            this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexLabelCantidad
            // 
            this.objZalvovexLabelCantidad.Clave = false;
            this.objZalvovexLabelCantidad.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCantidad.Location = new System.Drawing.Point(8, 20);
            this.objZalvovexLabelCantidad.ModificableDiseño = true;
            this.objZalvovexLabelCantidad.ModificableHabilitado = true;
            this.objZalvovexLabelCantidad.ModificableVisible = true;
            this.objZalvovexLabelCantidad.Name = "objZalvovexLabelCantidad";
            this.objZalvovexLabelCantidad.ZalvovexVisible = true;
            this.objZalvovexLabelCantidad.Size = new System.Drawing.Size(50, 18);
            this.objZalvovexLabelCantidad.SoloLectura = false;
            this.objZalvovexLabelCantidad.TabIndex = 0;
            this.objZalvovexLabelCantidad.Text = "Cantidad";
            // 
            // UserControlUnidadesDeMedida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objZalvovexGrid);
            this.Controls.Add(this.objZalvovexButtonCerrar);
            this.Controls.Add(this.objshmTituloMedProd);
            this.Controls.Add(this.objZalvovexGroupBoxTotal);
            this.Name = "UserControlUnidadesDeMedida";
            this.Size = new System.Drawing.Size(574, 343);
            this.Load += new System.EventHandler(this.UserControlUnidadesDeMedida_Load);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexGrid)).EndInit();
            this.objZalvovexGroupBoxTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTotalProducido)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexWinGrid objZalvovexGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private WelriTor.ZalvovexButton objZalvovexButtonCerrar;
        private WelriTor.ZalvovexLabel objshmTituloMedProd;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxTotal;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexTotalProducido;
        private WelriTor.ZalvovexLabel objZalvovexLabelCantidad;
    }
}
