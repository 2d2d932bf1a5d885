/*
 * Builds the dialog's controls. A read-only header shows the obra, presupuesto and capitulo
 * editors. An "Importes" group pairs each of the M.O., MAT, MAQ, PAR and TOT check boxes with a
 * disabled read-only currency editor. A bottom group holds the confirm and cancel buttons. It
 * wires the five CheckedChanged handlers, both button Clicks and Load to the methods of the other
 * partial file, so those handlers are live from construction onward.
 */
#region
using System;

#endregion

namespace VelvoRia.WinForms.ModuloPresupuestosObra.Presupuestos
{
    partial class FormSubcontratasCapitulo
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose( bool disposing )
        {
            // Only the components container is disposed here. The base call disposes the controls
            // added to Controls.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.objZalvovexGroupBox_encabezado = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditor_capitulo = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_presupuesto = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_obra = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_cancel = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_ok = new WelriTor.ZalvovexButton();
            this.objZalvovexGroupBox_subcontratas = new WelriTor.ZalvovexGroupBox();
            this.zalvovexLabel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditor_descripcion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexCurrencyEditorImportePAR = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCheckEditorPAR = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCurrencyEditorImporteTOT = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteMAQ = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteMAT = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCurrencyEditorImporteMO = new WelriTor.ZalvovexCurrencyEditor();
            this.objZalvovexCheckEditorMAT = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMO = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorMAQ = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexCheckEditorTOT = new WelriTor.ZalvovexCheckEditor();
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexGroupBox_encabezado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_capitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_presupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_obra)).BeginInit();
            this.objZalvovexGroupBox_subcontratas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMO)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBox_encabezado
            // 
            this.objZalvovexGroupBox_encabezado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_encabezado.Clave = false;
            this.objZalvovexGroupBox_encabezado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.objZalvovexTextEditor_capitulo);
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.zalvovexLabel3);
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.objZalvovexTextEditor_presupuesto);
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.objZalvovexTextEditor_obra);
            this.objZalvovexGroupBox_encabezado.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBox_encabezado.Location = new System.Drawing.Point(2, 1);
            this.objZalvovexGroupBox_encabezado.ModificableDiseño = true;
            this.objZalvovexGroupBox_encabezado.ModificableHabilitado = true;
            this.objZalvovexGroupBox_encabezado.ModificableVisible = true;
            this.objZalvovexGroupBox_encabezado.Name = "objZalvovexGroupBox_encabezado";
            this.objZalvovexGroupBox_encabezado.ZalvovexVisible = true;
            this.objZalvovexGroupBox_encabezado.Size = new System.Drawing.Size(724, 49);
            this.objZalvovexGroupBox_encabezado.SoloLectura = false;
            this.objZalvovexGroupBox_encabezado.TabIndex = 0;
            this.objZalvovexGroupBox_encabezado.TabStop = false;
            this.objZalvovexGroupBox_encabezado.Text = "Capítulo";
            // 
            // objZalvovexTextEditor_capitulo
            // 
            this.objZalvovexTextEditor_capitulo.Clave = false;
            this.objZalvovexTextEditor_capitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_capitulo.Enabled = false;
            this.objZalvovexTextEditor_capitulo.Location = new System.Drawing.Point(419, 17);
            this.objZalvovexTextEditor_capitulo.ModificableDiseño = true;
            this.objZalvovexTextEditor_capitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_capitulo.ModificableVisible = true;
            this.objZalvovexTextEditor_capitulo.Name = "objZalvovexTextEditor_capitulo";
            this.objZalvovexTextEditor_capitulo.ReadOnly = true;
            this.objZalvovexTextEditor_capitulo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_capitulo.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTextEditor_capitulo.SoloLectura = true;
            this.objZalvovexTextEditor_capitulo.TabIndex = 5;
            // 
            // zalvovexLabel3
            // 
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(371, 20);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.ZalvovexVisible = true;
            this.zalvovexLabel3.Size = new System.Drawing.Size(74, 18);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 4;
            this.zalvovexLabel3.Text = "Capítulo";
            // 
            // objZalvovexTextEditor_presupuesto
            // 
            this.objZalvovexTextEditor_presupuesto.Clave = false;
            this.objZalvovexTextEditor_presupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_presupuesto.Enabled = false;
            this.objZalvovexTextEditor_presupuesto.Location = new System.Drawing.Point(238, 17);
            this.objZalvovexTextEditor_presupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditor_presupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditor_presupuesto.ModificableVisible = true;
            this.objZalvovexTextEditor_presupuesto.Name = "objZalvovexTextEditor_presupuesto";
            this.objZalvovexTextEditor_presupuesto.ReadOnly = true;
            this.objZalvovexTextEditor_presupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditor_presupuesto.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTextEditor_presupuesto.SoloLectura = true;
            this.objZalvovexTextEditor_presupuesto.TabIndex = 3;
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(170, 20);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(74, 18);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Presupuesto";
            // 
            // objZalvovexTextEditor_obra
            // 
            this.objZalvovexTextEditor_obra.Clave = false;
            this.objZalvovexTextEditor_obra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_obra.Enabled = false;
            this.objZalvovexTextEditor_obra.Location = new System.Drawing.Point(41, 17);
            this.objZalvovexTextEditor_obra.ModificableDiseño = true;
            this.objZalvovexTextEditor_obra.ModificableHabilitado = true;
            this.objZalvovexTextEditor_obra.ModificableVisible = true;
            this.objZalvovexTextEditor_obra.Name = "objZalvovexTextEditor_obra";
            this.objZalvovexTextEditor_obra.ReadOnly = true;
            this.objZalvovexTextEditor_obra.ZalvovexVisible = true;
            this.objZalvovexTextEditor_obra.Size = new System.Drawing.Size(100, 21);
            this.objZalvovexTextEditor_obra.SoloLectura = true;
            this.objZalvovexTextEditor_obra.TabIndex = 1;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(9, 20);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(74, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Obra";
            // 
            // objZalvovexButton_cancel
            // 
            this.objZalvovexButton_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_cancel.Clave = false;
            this.objZalvovexButton_cancel.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_cancel.Location = new System.Drawing.Point(606, 15);
            this.objZalvovexButton_cancel.ModificableDiseño = true;
            this.objZalvovexButton_cancel.ModificableHabilitado = true;
            this.objZalvovexButton_cancel.ModificableVisible = true;
            this.objZalvovexButton_cancel.Name = "objZalvovexButton_cancel";
            this.objZalvovexButton_cancel.ZalvovexVisible = true;
            this.objZalvovexButton_cancel.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_cancel.SoloLectura = false;
            this.objZalvovexButton_cancel.TabIndex = 7;
            this.objZalvovexButton_cancel.Text = "Cancelar [Esc]";
            this.objZalvovexButton_cancel.Click += new System.EventHandler(this.objZalvovexButton_cancel_Click);
            // 
            // objZalvovexButton_ok
            // 
            this.objZalvovexButton_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_ok.Clave = false;
            this.objZalvovexButton_ok.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_ok.Location = new System.Drawing.Point(490, 15);
            this.objZalvovexButton_ok.ModificableDiseño = true;
            this.objZalvovexButton_ok.ModificableHabilitado = true;
            this.objZalvovexButton_ok.ModificableVisible = true;
            this.objZalvovexButton_ok.Name = "objZalvovexButton_ok";
            this.objZalvovexButton_ok.ZalvovexVisible = true;
            this.objZalvovexButton_ok.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_ok.SoloLectura = false;
            this.objZalvovexButton_ok.TabIndex = 6;
            this.objZalvovexButton_ok.Text = "Confirmar [F2]";
            this.objZalvovexButton_ok.Click += new System.EventHandler(this.objZalvovexButton_ok_Click);
            // 
            // objZalvovexGroupBox_subcontratas
            // 
            this.objZalvovexGroupBox_subcontratas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBox_subcontratas.Clave = false;
            this.objZalvovexGroupBox_subcontratas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.zalvovexLabel4);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexTextEditor_descripcion);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCurrencyEditorImportePAR);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCheckEditorPAR);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCurrencyEditorImporteTOT);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCurrencyEditorImporteMAQ);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCurrencyEditorImporteMAT);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCurrencyEditorImporteMO);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCheckEditorMAT);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCheckEditorMO);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCheckEditorMAQ);
            this.objZalvovexGroupBox_subcontratas.Controls.Add(this.objZalvovexCheckEditorTOT);
            this.objZalvovexGroupBox_subcontratas.Location = new System.Drawing.Point(2, 56);
            this.objZalvovexGroupBox_subcontratas.ModificableDiseño = true;
            this.objZalvovexGroupBox_subcontratas.ModificableHabilitado = true;
            this.objZalvovexGroupBox_subcontratas.ModificableVisible = true;
            this.objZalvovexGroupBox_subcontratas.Name = "objZalvovexGroupBox_subcontratas";
            this.objZalvovexGroupBox_subcontratas.ZalvovexVisible = true;
            this.objZalvovexGroupBox_subcontratas.Size = new System.Drawing.Size(724, 159);
            this.objZalvovexGroupBox_subcontratas.SoloLectura = false;
            this.objZalvovexGroupBox_subcontratas.TabIndex = 1;
            this.objZalvovexGroupBox_subcontratas.TabStop = false;
            this.objZalvovexGroupBox_subcontratas.Text = "Importes";
            // 
            // zalvovexLabel4
            // 
            this.zalvovexLabel4.Clave = false;
            this.zalvovexLabel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel4.Location = new System.Drawing.Point(219, 17);
            this.zalvovexLabel4.ModificableDiseño = true;
            this.zalvovexLabel4.ModificableHabilitado = true;
            this.zalvovexLabel4.ModificableVisible = true;
            this.zalvovexLabel4.Name = "zalvovexLabel4";
            this.zalvovexLabel4.ZalvovexVisible = true;
            this.zalvovexLabel4.Size = new System.Drawing.Size(74, 18);
            this.zalvovexLabel4.SoloLectura = false;
            this.zalvovexLabel4.TabIndex = 8;
            this.zalvovexLabel4.Text = "Descripción";
            // 
            // objZalvovexTextEditor_descripcion
            // 
            this.objZalvovexTextEditor_descripcion.Clave = false;
            this.objZalvovexTextEditor_descripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_descripcion.Location = new System.Drawing.Point(219, 35);
            this.objZalvovexTextEditor_descripcion.ModificableDiseño = true;
            this.objZalvovexTextEditor_descripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_descripcion.ModificableVisible = true;
            this.objZalvovexTextEditor_descripcion.Multiline = true;
            this.objZalvovexTextEditor_descripcion.Name = "objZalvovexTextEditor_descripcion";
            this.objZalvovexTextEditor_descripcion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_descripcion.Size = new System.Drawing.Size(494, 113);
            this.objZalvovexTextEditor_descripcion.SoloLectura = false;
            this.objZalvovexTextEditor_descripcion.TabIndex = 8;
            // 
            // objZalvovexCurrencyEditorImportePAR
            // 
            this.objZalvovexCurrencyEditorImportePAR.Clave = false;
            this.objZalvovexCurrencyEditorImportePAR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImportePAR.Enabled = false;
            this.objZalvovexCurrencyEditorImportePAR.Location = new System.Drawing.Point(89, 98);
            this.objZalvovexCurrencyEditorImportePAR.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImportePAR.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImportePAR.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImportePAR.Name = "objZalvovexCurrencyEditorImportePAR";
            this.objZalvovexCurrencyEditorImportePAR.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImportePAR.ReadOnly = true;
            this.objZalvovexCurrencyEditorImportePAR.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImportePAR.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorImportePAR.SoloLectura = true;
            this.objZalvovexCurrencyEditorImportePAR.TabIndex = 29;
            this.objZalvovexCurrencyEditorImportePAR.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCheckEditorPAR
            // 
            this.objZalvovexCheckEditorPAR.Clave = false;
            this.objZalvovexCheckEditorPAR.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorPAR.Location = new System.Drawing.Point(36, 99);
            this.objZalvovexCheckEditorPAR.ModificableDiseño = true;
            this.objZalvovexCheckEditorPAR.ModificableHabilitado = true;
            this.objZalvovexCheckEditorPAR.ModificableVisible = true;
            this.objZalvovexCheckEditorPAR.Name = "objZalvovexCheckEditorPAR";
            this.objZalvovexCheckEditorPAR.ZalvovexVisible = true;
            this.objZalvovexCheckEditorPAR.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexCheckEditorPAR.SoloLectura = false;
            this.objZalvovexCheckEditorPAR.TabIndex = 28;
            this.objZalvovexCheckEditorPAR.Text = "PAR";
            this.objZalvovexCheckEditorPAR.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorPAR_CheckedChanged);
            // 
            // objZalvovexCurrencyEditorImporteTOT
            // 
            appearance2.BackColor = System.Drawing.Color.Yellow;
            this.objZalvovexCurrencyEditorImporteTOT.Appearance = appearance2;
            this.objZalvovexCurrencyEditorImporteTOT.BackColor = System.Drawing.Color.Yellow;
            this.objZalvovexCurrencyEditorImporteTOT.Clave = false;
            this.objZalvovexCurrencyEditorImporteTOT.ColorDeFondo = System.Drawing.Color.Yellow;
            this.objZalvovexCurrencyEditorImporteTOT.Enabled = false;
            this.objZalvovexCurrencyEditorImporteTOT.Location = new System.Drawing.Point(89, 126);
            this.objZalvovexCurrencyEditorImporteTOT.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteTOT.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteTOT.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteTOT.Name = "objZalvovexCurrencyEditorImporteTOT";
            this.objZalvovexCurrencyEditorImporteTOT.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteTOT.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteTOT.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteTOT.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorImporteTOT.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteTOT.TabIndex = 31;
            this.objZalvovexCurrencyEditorImporteTOT.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorImporteMAQ
            // 
            this.objZalvovexCurrencyEditorImporteMAQ.Clave = false;
            this.objZalvovexCurrencyEditorImporteMAQ.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteMAQ.Enabled = false;
            this.objZalvovexCurrencyEditorImporteMAQ.Location = new System.Drawing.Point(89, 71);
            this.objZalvovexCurrencyEditorImporteMAQ.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteMAQ.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteMAQ.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteMAQ.Name = "objZalvovexCurrencyEditorImporteMAQ";
            this.objZalvovexCurrencyEditorImporteMAQ.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteMAQ.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteMAQ.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteMAQ.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorImporteMAQ.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteMAQ.TabIndex = 27;
            this.objZalvovexCurrencyEditorImporteMAQ.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorImporteMAT
            // 
            this.objZalvovexCurrencyEditorImporteMAT.Clave = false;
            this.objZalvovexCurrencyEditorImporteMAT.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteMAT.Enabled = false;
            this.objZalvovexCurrencyEditorImporteMAT.Location = new System.Drawing.Point(89, 44);
            this.objZalvovexCurrencyEditorImporteMAT.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteMAT.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteMAT.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteMAT.Name = "objZalvovexCurrencyEditorImporteMAT";
            this.objZalvovexCurrencyEditorImporteMAT.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteMAT.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteMAT.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteMAT.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorImporteMAT.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteMAT.TabIndex = 25;
            this.objZalvovexCurrencyEditorImporteMAT.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCurrencyEditorImporteMO
            // 
            this.objZalvovexCurrencyEditorImporteMO.Clave = false;
            this.objZalvovexCurrencyEditorImporteMO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCurrencyEditorImporteMO.Enabled = false;
            this.objZalvovexCurrencyEditorImporteMO.Location = new System.Drawing.Point(89, 17);
            this.objZalvovexCurrencyEditorImporteMO.ModificableDiseño = true;
            this.objZalvovexCurrencyEditorImporteMO.ModificableHabilitado = true;
            this.objZalvovexCurrencyEditorImporteMO.ModificableVisible = true;
            this.objZalvovexCurrencyEditorImporteMO.Name = "objZalvovexCurrencyEditorImporteMO";
            this.objZalvovexCurrencyEditorImporteMO.PromptChar = ' ';
            this.objZalvovexCurrencyEditorImporteMO.ReadOnly = true;
            this.objZalvovexCurrencyEditorImporteMO.ZalvovexVisible = true;
            this.objZalvovexCurrencyEditorImporteMO.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexCurrencyEditorImporteMO.SoloLectura = true;
            this.objZalvovexCurrencyEditorImporteMO.TabIndex = 23;
            this.objZalvovexCurrencyEditorImporteMO.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // objZalvovexCheckEditorMAT
            // 
            this.objZalvovexCheckEditorMAT.Clave = false;
            this.objZalvovexCheckEditorMAT.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMAT.Location = new System.Drawing.Point(36, 45);
            this.objZalvovexCheckEditorMAT.ModificableDiseño = true;
            this.objZalvovexCheckEditorMAT.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMAT.ModificableVisible = true;
            this.objZalvovexCheckEditorMAT.Name = "objZalvovexCheckEditorMAT";
            this.objZalvovexCheckEditorMAT.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMAT.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexCheckEditorMAT.SoloLectura = false;
            this.objZalvovexCheckEditorMAT.TabIndex = 24;
            this.objZalvovexCheckEditorMAT.Text = "MAT";
            this.objZalvovexCheckEditorMAT.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMAT_CheckedChanged);
            // 
            // objZalvovexCheckEditorMO
            // 
            this.objZalvovexCheckEditorMO.Clave = false;
            this.objZalvovexCheckEditorMO.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMO.Location = new System.Drawing.Point(36, 18);
            this.objZalvovexCheckEditorMO.ModificableDiseño = true;
            this.objZalvovexCheckEditorMO.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMO.ModificableVisible = true;
            this.objZalvovexCheckEditorMO.Name = "objZalvovexCheckEditorMO";
            this.objZalvovexCheckEditorMO.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMO.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexCheckEditorMO.SoloLectura = false;
            this.objZalvovexCheckEditorMO.TabIndex = 22;
            this.objZalvovexCheckEditorMO.Text = "M.O.";
            this.objZalvovexCheckEditorMO.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMO_CheckedChanged);
            // 
            // objZalvovexCheckEditorMAQ
            // 
            this.objZalvovexCheckEditorMAQ.Clave = false;
            this.objZalvovexCheckEditorMAQ.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorMAQ.Location = new System.Drawing.Point(36, 72);
            this.objZalvovexCheckEditorMAQ.ModificableDiseño = true;
            this.objZalvovexCheckEditorMAQ.ModificableHabilitado = true;
            this.objZalvovexCheckEditorMAQ.ModificableVisible = true;
            this.objZalvovexCheckEditorMAQ.Name = "objZalvovexCheckEditorMAQ";
            this.objZalvovexCheckEditorMAQ.ZalvovexVisible = true;
            this.objZalvovexCheckEditorMAQ.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexCheckEditorMAQ.SoloLectura = false;
            this.objZalvovexCheckEditorMAQ.TabIndex = 26;
            this.objZalvovexCheckEditorMAQ.Text = "MAQ";
            this.objZalvovexCheckEditorMAQ.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorMAQ_CheckedChanged);
            // 
            // objZalvovexCheckEditorTOT
            // 
            this.objZalvovexCheckEditorTOT.Clave = false;
            this.objZalvovexCheckEditorTOT.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorTOT.Location = new System.Drawing.Point(36, 127);
            this.objZalvovexCheckEditorTOT.ModificableDiseño = true;
            this.objZalvovexCheckEditorTOT.ModificableHabilitado = true;
            this.objZalvovexCheckEditorTOT.ModificableVisible = true;
            this.objZalvovexCheckEditorTOT.Name = "objZalvovexCheckEditorTOT";
            this.objZalvovexCheckEditorTOT.ZalvovexVisible = true;
            this.objZalvovexCheckEditorTOT.Size = new System.Drawing.Size(47, 20);
            this.objZalvovexCheckEditorTOT.SoloLectura = false;
            this.objZalvovexCheckEditorTOT.TabIndex = 30;
            this.objZalvovexCheckEditorTOT.Text = "TOT";
            this.objZalvovexCheckEditorTOT.CheckedChanged += new System.EventHandler(this.objZalvovexCheckEditorTOT_CheckedChanged);
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_cancel);
            this.zalvovexGroupBox1.Controls.Add(this.objZalvovexButton_ok);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(2, 221);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(724, 47);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            // 
            // FormSubcontratasCapitulo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 270);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBox_subcontratas);
            this.Controls.Add(this.objZalvovexGroupBox_encabezado);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSubcontratasCapitulo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Subcontratas de Capítulo";
            this.Load += new System.EventHandler( this.FormSubcontratasCapitulo_Load );
            this.objZalvovexGroupBox_encabezado.ResumeLayout(false);
            this.objZalvovexGroupBox_encabezado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_capitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_presupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_obra)).EndInit();
            this.objZalvovexGroupBox_subcontratas.ResumeLayout(false);
            this.objZalvovexGroupBox_subcontratas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditor_descripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImportePAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteTOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexCurrencyEditorImporteMO)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// These fields are used by name in the other partial file, so a rename here must also be
        /// made there.
        /// </summary>
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_encabezado;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_obra;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexGroupBox objZalvovexGroupBox_subcontratas;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_capitulo;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_presupuesto;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexButton objZalvovexButton_cancel;
        private WelriTor.ZalvovexButton objZalvovexButton_ok;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImportePAR;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorPAR;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteTOT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMAQ;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMAT;
        private WelriTor.ZalvovexCurrencyEditor objZalvovexCurrencyEditorImporteMO;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAT;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMO;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorMAQ;
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorTOT;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditor_descripcion;
        private WelriTor.ZalvovexLabel zalvovexLabel4;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
    }
}
