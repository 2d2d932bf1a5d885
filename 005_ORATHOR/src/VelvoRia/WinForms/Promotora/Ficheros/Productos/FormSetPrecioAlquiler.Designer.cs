namespace VelvoRia.WinForms.Promotora.Ficheros.Productos
{
    partial class FormSetPrecioAlquiler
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.objZalvovexButtonConfirmarProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexCurrencyEditorPrecioBase = new WelriTor.ZalvovexCurrencyEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorImporteCompras = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteMuebles = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelHipoteca = new WelriTor.ZalvovexLabel();
            this.objZalvovexCurrencyEditorTotalAlquiler = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelCliente = new WelriTor.ZalvovexPanel();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteCompras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMuebles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalAlquiler)).BeginInit();
            this.objZalvovexPanelCliente.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexButtonConfirmarProveedor
            // 
            this.objZalvovexButtonConfirmarProveedor.Clave = false;
            this.objZalvovexButtonConfirmarProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarProveedor.Location = new System.Drawing.Point(12, 10);
            this.objZalvovexButtonConfirmarProveedor.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarProveedor.ModificableVisible = true;
            this.objZalvovexButtonConfirmarProveedor.Name = "objZalvovexButtonConfirmarProveedor";
            this.objZalvovexButtonConfirmarProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarProveedor.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonConfirmarProveedor.SoloLectura = false;
            this.objZalvovexButtonConfirmarProveedor.TabIndex = 1;
            this.objZalvovexButtonConfirmarProveedor.Text = "Confirmar";
            this.objZalvovexButtonConfirmarProveedor.Click += new System.EventHandler(this.objZalvovexButtonConfirmarProveedor_Click);
            // 
            // objZalvovexCurrencyEditorPrecioBase
            // 
            this.objZalvovexCurrencyEditorPrecioBase.AutoSize = false;
            this.objZalvovexCurrencyEditorPrecioBase.Clave = false;
            this.objZalvovexCurrencyEditorPrecioBase.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorPrecioBase.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorPrecioBase.Location = new System.Drawing.Point(166, 22);
            this.objZalvovexCurrencyEditorPrecioBase.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorPrecioBase.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorPrecioBase.ModificableVisible = true;
            this.objZalvovexCurrencyEditorPrecioBase.Name = "objZalvovexCurrencyEditorPrecioBase";
            this.objZalvovexCurrencyEditorPrecioBase.PromptChar = ' ';
            this.objZalvovexCurrencyEditorPrecioBase.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorPrecioBase.Size = new System.Drawing.Size(125, 20);
            this.objZalvovexCurrencyEditorPrecioBase.SoloLectura = false;
            this.objZalvovexCurrencyEditorPrecioBase.TabIndex = 1;
            this.objZalvovexCurrencyEditorPrecioBase.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorPrecioBase.ValueChanged += new System.EventHandler(this.objZalvovexCurrencyEditorPrecioBase_ValueChanged);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(25, 25);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(141, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Precio Base Alquiler";
            // 
            // objZalvovexCurrencyEditorImporteCompras
            // 
            this.objZalvovexCurrencyEditorImporteCompras.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteCompras.Clave = false;
            this.objZalvovexCurrencyEditorImporteCompras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteCompras.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteCompras.Location = new System.Drawing.Point(166, 74);
            this.objZalvovexCurrencyEditorImporteCompras.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteCompras.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteCompras.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteCompras.Name = "objZalvovexCurrencyEditorImporteCompras";
            this.objZalvovexCurrencyEditorImporteCompras.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteCompras.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteCompras.Size = new System.Drawing.Size(125, 20);
            this.objZalvovexCurrencyEditorImporteCompras.SoloLectura = false;
            this.objZalvovexCurrencyEditorImporteCompras.TabIndex = 5;
            this.objZalvovexCurrencyEditorImporteCompras.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteCompras.ValueChanged += new System.EventHandler(this.objZalvovexCurrencyEditorImporteCompras_ValueChanged);
            // 
            // objZalvovexCurrencyEditorImporteMuebles
            // 
            this.objZalvovexCurrencyEditorImporteMuebles.AutoSize = false;
            this.objZalvovexCurrencyEditorImporteMuebles.Clave = false;
            this.objZalvovexCurrencyEditorImporteMuebles.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteMuebles.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorImporteMuebles.Location = new System.Drawing.Point(166, 48);
            this.objZalvovexCurrencyEditorImporteMuebles.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteMuebles.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteMuebles.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteMuebles.Name = "objZalvovexCurrencyEditorImporteMuebles";
            this.objZalvovexCurrencyEditorImporteMuebles.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteMuebles.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteMuebles.Size = new System.Drawing.Size(125, 20);
            this.objZalvovexCurrencyEditorImporteMuebles.SoloLectura = false;
            this.objZalvovexCurrencyEditorImporteMuebles.TabIndex = 3;
            this.objZalvovexCurrencyEditorImporteMuebles.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorImporteMuebles.ValueChanged += new System.EventHandler(this.objZalvovexCurrencyEditorImporteMuebles_ValueChanged);
            // 
            // objZalvovexLabelHipoteca
            // 
            this.objZalvovexLabelHipoteca.Clave = false;
            this.objZalvovexLabelHipoteca.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelHipoteca.Location = new System.Drawing.Point(25, 51);
            this.objZalvovexLabelHipoteca.ModificableDiseño = true;
            this.objZalvovexLabelHipoteca.ModificableHabilitado = true;
            this.objZalvovexLabelHipoteca.ModificableVisible = true;
            this.objZalvovexLabelHipoteca.Name = "objZalvovexLabelHipoteca";
            this.objZalvovexLabelHipoteca.ZalvovexVisible = true;
            this.objZalvovexLabelHipoteca.Size = new System.Drawing.Size(141, 14);
            this.objZalvovexLabelHipoteca.SoloLectura = false;
            this.objZalvovexLabelHipoteca.TabIndex = 2;
            this.objZalvovexLabelHipoteca.Text = "Importe Muebles";
            // 
            // objZalvovexCurrencyEditorTotalAlquiler
            // 
            this.objZalvovexCurrencyEditorTotalAlquiler.AutoSize = false;
            this.objZalvovexCurrencyEditorTotalAlquiler.Clave = false;
            this.objZalvovexCurrencyEditorTotalAlquiler.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorTotalAlquiler.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexCurrencyEditorTotalAlquiler.Location = new System.Drawing.Point(166, 100);
            this.objZalvovexCurrencyEditorTotalAlquiler.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.ModificableVisible = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.Name = "objZalvovexCurrencyEditorTotalAlquiler";
            this.objZalvovexCurrencyEditorTotalAlquiler.PromptChar = ' ';
            this.objZalvovexCurrencyEditorTotalAlquiler.ReadOnly = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.Size = new System.Drawing.Size(125, 20);
            this.objZalvovexCurrencyEditorTotalAlquiler.SoloLectura = true;
            this.objZalvovexCurrencyEditorTotalAlquiler.TabIndex = 7;
            this.objZalvovexCurrencyEditorTotalAlquiler.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexCurrencyEditorTotalAlquiler.TabStop = false;
            // 
            // objZalvovexLabelRepercusionEuroPorMetroCuadrado
            // 
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Clave = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Location = new System.Drawing.Point(25, 77);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableDiseño = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableHabilitado = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ModificableVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Name = "objZalvovexLabelRepercusionEuroPorMetroCuadrado";
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.ZalvovexVisible = true;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Size = new System.Drawing.Size(141, 14);
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.SoloLectura = false;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.TabIndex = 4;
            this.objZalvovexLabelRepercusionEuroPorMetroCuadrado.Text = "Importe Opción a Compra";
            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexCurrencyEditorPrecioBase);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelRepercusionEuroPorMetroCuadrado);
            this.objZalvovexPanelCliente.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexCurrencyEditorTotalAlquiler);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexCurrencyEditorImporteCompras);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelHipoteca);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexCurrencyEditorImporteMuebles);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(11, 43);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(316, 150);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 0;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(25, 103);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(141, 14);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 6;
            this.zalvovexLabel2.Text = "Total Precio Alquiler";
            // 
            // objZalvovexButtonSalir
            // 
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(122, 10);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.ZalvovexVisible = true;
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 2;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            // 
            // FormSetPrecioAlquiler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 208);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexPanelCliente);
            this.Controls.Add(this.objZalvovexButtonConfirmarProveedor);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetPrecioAlquiler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Definición de Precio de Alquiler";
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorPrecioBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteCompras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMuebles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorTotalAlquiler)).EndInit();
            this.objZalvovexPanelCliente.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexButton objZalvovexButtonConfirmarProveedor;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorPrecioBase;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteCompras;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMuebles;
        private WelriTor.ZalvovexLabel objZalvovexLabelHipoteca;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorTotalAlquiler;
        private WelriTor.ZalvovexLabel objZalvovexLabelRepercusionEuroPorMetroCuadrado;
        private WelriTor.ZalvovexPanel objZalvovexPanelCliente;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
    }
}
