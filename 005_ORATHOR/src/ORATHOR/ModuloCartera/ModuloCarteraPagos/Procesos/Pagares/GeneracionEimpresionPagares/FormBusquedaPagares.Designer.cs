namespace Orathor.ModuloCartera.ModuloCarteraPagos.Procesos.Pagares.GeneracionEimpresionPagares
{
    partial class FormBusquedaPagares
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBusquedaPagares));
            this.objGroupBoxFiltros = new System.Windows.Forms.GroupBox();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexDateTimeEditorFchaVto = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorTipo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDomicili = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.zalvovexComboBoxProveedores = new Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox();
            this.objGroupBoxDatos = new System.Windows.Forms.GroupBox();
            this.busquedaPagareListView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objGroupBoxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFchaVto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).BeginInit();
            this.objGroupBoxDatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objGroupBoxFiltros
            // 
            this.objGroupBoxFiltros.Controls.Add(this.objZalvovexButtonRefrescar);
            this.objGroupBoxFiltros.Controls.Add(this.objZalvovexDateTimeEditorFchaVto);
            this.objGroupBoxFiltros.Controls.Add(this.zalvovexLabel1);
            this.objGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorTipo);
            this.objGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorDomicili);
            this.objGroupBoxFiltros.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.objGroupBoxFiltros.Controls.Add(this.label3);
            this.objGroupBoxFiltros.Controls.Add(this.label2);
            this.objGroupBoxFiltros.Controls.Add(this.label1);
            this.objGroupBoxFiltros.Controls.Add(this.zalvovexComboBoxProveedores);
            this.objGroupBoxFiltros.Location = new System.Drawing.Point(6, 8);
            this.objGroupBoxFiltros.Name = "objGroupBoxFiltros";
            this.objGroupBoxFiltros.Size = new System.Drawing.Size(686, 85);
            this.objGroupBoxFiltros.TabIndex = 0;
            this.objGroupBoxFiltros.TabStop = false;
            this.objGroupBoxFiltros.Text = "Filtros";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(594, 47);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(82, 24);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 9;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexDateTimeEditorFchaVto
            // 
            this.objZalvovexDateTimeEditorFchaVto.Clave = false;
            this.objZalvovexDateTimeEditorFchaVto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFchaVto.Location = new System.Drawing.Point(483, 50);
            this.objZalvovexDateTimeEditorFchaVto.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFchaVto.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFchaVto.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFchaVto.Name = "objZalvovexDateTimeEditorFchaVto";
            this.objZalvovexDateTimeEditorFchaVto.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFchaVto.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexDateTimeEditorFchaVto.SoloLectura = false;
            this.objZalvovexDateTimeEditorFchaVto.TabIndex = 8;
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(371, 54);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(106, 23);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 7;
            this.zalvovexLabel1.Text = "Fecha Vencimiento";
            // 
            // objZalvovexTextEditorTipo
            // 
            this.objZalvovexTextEditorTipo.Clave = false;
            this.objZalvovexTextEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTipo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorTipo.Enabled = false;
            this.objZalvovexTextEditorTipo.Location = new System.Drawing.Point(483, 16);
            this.objZalvovexTextEditorTipo.ModificableDiseño = true;
            this.objZalvovexTextEditorTipo.ModificableHabilitado = true;
            this.objZalvovexTextEditorTipo.ModificableVisible = true;
            this.objZalvovexTextEditorTipo.Name = "objZalvovexTextEditorTipo";
            this.objZalvovexTextEditorTipo.ZalvovexVisible = true;
            this.objZalvovexTextEditorTipo.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorTipo.SoloLectura = false;
            this.objZalvovexTextEditorTipo.TabIndex = 6;
            this.objZalvovexTextEditorTipo.Text = "Pagarés";
            // 
            // objZalvovexTextEditorDomicili
            // 
            this.objZalvovexTextEditorDomicili.Clave = false;
            this.objZalvovexTextEditorDomicili.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDomicili.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDomicili.Enabled = false;
            this.objZalvovexTextEditorDomicili.Location = new System.Drawing.Point(283, 16);
            this.objZalvovexTextEditorDomicili.ModificableDiseño = true;
            this.objZalvovexTextEditorDomicili.ModificableHabilitado = true;
            this.objZalvovexTextEditorDomicili.ModificableVisible = true;
            this.objZalvovexTextEditorDomicili.Name = "objZalvovexTextEditorDomicili";
            this.objZalvovexTextEditorDomicili.ZalvovexVisible = true;
            this.objZalvovexTextEditorDomicili.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorDomicili.SoloLectura = false;
            this.objZalvovexTextEditorDomicili.TabIndex = 5;
            // 
            // objZalvovexTextEditorEmpresa
            // 
            this.objZalvovexTextEditorEmpresa.Clave = false;
            this.objZalvovexTextEditorEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorEmpresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorEmpresa.Enabled = false;
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(76, 16);
            this.objZalvovexTextEditorEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorEmpresa.ModificableVisible = true;
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorEmpresa.SoloLectura = false;
            this.objZalvovexTextEditorEmpresa.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(429, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Tipo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Domiciliación";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Empresa";
            // 
            // zalvovexComboBoxProveedores
            // 
            this.zalvovexComboBoxProveedores.AccessibleRole = System.Windows.Forms.AccessibleRole.MenuBar;
            this.zalvovexComboBoxProveedores.CodeMaxLength = 5;
            this.zalvovexComboBoxProveedores.FontCode = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexComboBoxProveedores.FontDescription = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexComboBoxProveedores.FontTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zalvovexComboBoxProveedores.Location = new System.Drawing.Point(8, 50);
            this.zalvovexComboBoxProveedores.Name = "zalvovexComboBoxProveedores";
            this.zalvovexComboBoxProveedores.Predecessor = null;
            this.zalvovexComboBoxProveedores.SearchButtonEnabled = true;
            this.zalvovexComboBoxProveedores.Size = new System.Drawing.Size(373, 21);
            this.zalvovexComboBoxProveedores.TabIndex = 0;
            this.zalvovexComboBoxProveedores.Title = "Proveedor";
            this.zalvovexComboBoxProveedores.TitleWidth = 65;
            this.zalvovexComboBoxProveedores.TypeOf = Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox.FakeControllerType.CLIENTES;
            // 
            // objGroupBoxDatos
            // 
            this.objGroupBoxDatos.Controls.Add(this.busquedaPagareListView);
            this.objGroupBoxDatos.Location = new System.Drawing.Point(6, 99);
            this.objGroupBoxDatos.Name = "objGroupBoxDatos";
            this.objGroupBoxDatos.Size = new System.Drawing.Size(686, 323);
            this.objGroupBoxDatos.TabIndex = 1;
            this.objGroupBoxDatos.TabStop = false;
            this.objGroupBoxDatos.Text = "Datos";
            // 
            // busquedaPagareListView
            // 
            this.busquedaPagareListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.busquedaPagareListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader12,
            this.columnHeader4});
            this.busquedaPagareListView.FullRowSelect = true;
            this.busquedaPagareListView.Location = new System.Drawing.Point(8, 19);
            this.busquedaPagareListView.MultiSelect = false;
            this.busquedaPagareListView.Name = "busquedaPagareListView";
            this.busquedaPagareListView.Size = new System.Drawing.Size(669, 298);
            this.busquedaPagareListView.TabIndex = 1;
            this.busquedaPagareListView.UseCompatibleStateImageBehavior = false;
            this.busquedaPagareListView.View = System.Windows.Forms.View.Details;
            this.busquedaPagareListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.busquedaPagareListView_MouseDoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Serie";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Número";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Proveedor";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "F. Vencim.";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "F. Emit.";
            this.columnHeader12.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Importe";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 100;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // FormBusquedaPagares
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 434);
            this.Controls.Add(this.objGroupBoxDatos);
            this.Controls.Add(this.objGroupBoxFiltros);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBusquedaPagares";
            this.Text = "Búsqueda de Pagarés Emitidos";
            this.objGroupBoxFiltros.ResumeLayout(false);
            this.objGroupBoxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFchaVto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDomicili)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorEmpresa)).EndInit();
            this.objGroupBoxDatos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox objGroupBoxFiltros;
        private System.Windows.Forms.GroupBox objGroupBoxDatos;
        private Zalvovex.WinForms.Controllers.Controls.ZalvovexDomainFakeComboBox zalvovexComboBoxProveedores;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorTipo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDomicili;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFchaVto;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private System.Windows.Forms.ListView busquedaPagareListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
