namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.FormGeneracionDeArchivoParaWinlab
{
    partial class FormGeneracionDeArchivoParaWinlab
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexGroupBoxSeleccion = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexDateTimeEditorFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.zalvovexTextEditorCodWinLab = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaEmpresaWinLab = new WelriTor.ZalvovexButton();
            this.zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            this.zalvovexTextEditorFechaDesde = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditorFechaHasta = new WelriTor.ZalvovexTextEditor();
            this.zalvovexTextEditorIdEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPatronal = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            this.zalvovexButtonRuta = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorRuta = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabeRuta = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelFDesde = new WelriTor.ZalvovexLabel();
            this.zalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelEmpresa = new WelriTor.ZalvovexLabel();
            this.zalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.zalvovexButtonEjecutar = new WelriTor.ZalvovexButton();
            this.folderBrowserDialogRuta = new System.Windows.Forms.FolderBrowserDialog();
            this.objErrorProviderRuta = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigo = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderWinlab = new System.Windows.Forms.ErrorProvider(this.components);
            this.zalvovexGroupBox1 = new WelriTor.ZalvovexGroupBox();
            this.zalvovexGroupBox2 = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexWinGridArchivoErrores = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexGroupBoxSeleccion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCodWinLab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFechaDesde)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorIdEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPatronal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRuta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderWinlab)).BeginInit();
            this.zalvovexGroupBox1.SuspendLayout();
            this.zalvovexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivoErrores)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxSeleccion
            // 
            this.objZalvovexGroupBoxSeleccion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexGroupBoxSeleccion.Clave = false;
            this.objZalvovexGroupBoxSeleccion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexDateTimeEditorFecha);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexTextEditorCodWinLab);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexButtonBusquedaEmpresaWinLab);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabel2);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexTextEditorFechaDesde);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexTextEditorFechaHasta);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexTextEditorIdEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorPatronal);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabel1);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexButtonRuta);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorRuta);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabeRuta);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabelFDesde);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.zalvovexLabelFechaHasta);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.objZalvovexGroupBoxSeleccion.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxSeleccion.Location = new System.Drawing.Point(6, 0);
            this.objZalvovexGroupBoxSeleccion.ModificableDiseño = true;
            this.objZalvovexGroupBoxSeleccion.ModificableHabilitado = true;
            this.objZalvovexGroupBoxSeleccion.ModificableVisible = true;
            this.objZalvovexGroupBoxSeleccion.Name = "objZalvovexGroupBoxSeleccion";
            this.objZalvovexGroupBoxSeleccion.ZalvovexVisible = true;
            this.objZalvovexGroupBoxSeleccion.Size = new System.Drawing.Size(764, 115);
            this.objZalvovexGroupBoxSeleccion.SoloLectura = false;
            this.objZalvovexGroupBoxSeleccion.TabIndex = 0;
            this.objZalvovexGroupBoxSeleccion.TabStop = false;
            this.objZalvovexGroupBoxSeleccion.Text = "Datos archivo";
            // 
            // objZalvovexDateTimeEditorFecha
            // 
            this.objZalvovexDateTimeEditorFecha.Clave = false;
            this.objZalvovexDateTimeEditorFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFecha.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.objZalvovexDateTimeEditorFecha.Location = new System.Drawing.Point(581, 50);
            this.objZalvovexDateTimeEditorFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFecha.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFecha.Name = "objZalvovexDateTimeEditorFecha";
            this.objZalvovexDateTimeEditorFecha.ReadOnly = true;
            this.objZalvovexDateTimeEditorFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFecha.Size = new System.Drawing.Size(87, 21);
            this.objZalvovexDateTimeEditorFecha.SoloLectura = true;
            this.objZalvovexDateTimeEditorFecha.TabIndex = 15;
            this.objZalvovexDateTimeEditorFecha.Value = null;
            this.objZalvovexDateTimeEditorFecha.Visible = false;
            // 
            // zalvovexTextEditorCodWinLab
            // 
            this.zalvovexTextEditorCodWinLab.Clave = false;
            this.zalvovexTextEditorCodWinLab.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorCodWinLab.Enabled = false;
            this.zalvovexTextEditorCodWinLab.Location = new System.Drawing.Point(460, 83);
            this.zalvovexTextEditorCodWinLab.MaxLength = 5;
            this.zalvovexTextEditorCodWinLab.ModificableDiseño = true;
            this.zalvovexTextEditorCodWinLab.ModificableHabilitado = true;
            this.zalvovexTextEditorCodWinLab.ModificableVisible = false;
            this.zalvovexTextEditorCodWinLab.Name = "zalvovexTextEditorCodWinLab";
            this.zalvovexTextEditorCodWinLab.ReadOnly = true;
            this.zalvovexTextEditorCodWinLab.ZalvovexVisible = true;
            this.zalvovexTextEditorCodWinLab.Size = new System.Drawing.Size(95, 21);
            this.zalvovexTextEditorCodWinLab.SoloLectura = true;
            this.zalvovexTextEditorCodWinLab.TabIndex = 14;
            this.zalvovexTextEditorCodWinLab.Leave += new System.EventHandler(this.zalvovexTextEditorCodWinLab_Leave);
            // 
            // objZalvovexButtonBusquedaEmpresaWinLab
            // 
            this.objZalvovexButtonBusquedaEmpresaWinLab.Clave = false;
            this.objZalvovexButtonBusquedaEmpresaWinLab.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaEmpresaWinLab.Location = new System.Drawing.Point(417, 83);
            this.objZalvovexButtonBusquedaEmpresaWinLab.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaEmpresaWinLab.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaEmpresaWinLab.ModificableVisible = true;
            this.objZalvovexButtonBusquedaEmpresaWinLab.Name = "objZalvovexButtonBusquedaEmpresaWinLab";
            this.objZalvovexButtonBusquedaEmpresaWinLab.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaEmpresaWinLab.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBusquedaEmpresaWinLab.SoloLectura = false;
            this.objZalvovexButtonBusquedaEmpresaWinLab.TabIndex = 13;
            this.objZalvovexButtonBusquedaEmpresaWinLab.Text = "B";
            this.objZalvovexButtonBusquedaEmpresaWinLab.Click += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresaWinlab_Click);
            this.objZalvovexButtonBusquedaEmpresaWinLab.Leave += new System.EventHandler(this.objZalvovexButtonBusquedaEmpresaWinLab_Leave);
            // 
            // zalvovexLabel2
            // 
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(321, 86);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.ZalvovexVisible = true;
            this.zalvovexLabel2.Size = new System.Drawing.Size(98, 18);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 12;
            this.zalvovexLabel2.Text = "Empresa Winlab";
            // 
            // zalvovexTextEditorFechaDesde
            // 
            this.zalvovexTextEditorFechaDesde.Clave = false;
            this.zalvovexTextEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorFechaDesde.Enabled = false;
            this.zalvovexTextEditorFechaDesde.Location = new System.Drawing.Point(513, 15);
            this.zalvovexTextEditorFechaDesde.MaxLength = 5;
            this.zalvovexTextEditorFechaDesde.ModificableDiseño = true;
            this.zalvovexTextEditorFechaDesde.ModificableHabilitado = true;
            this.zalvovexTextEditorFechaDesde.ModificableVisible = false;
            this.zalvovexTextEditorFechaDesde.Name = "zalvovexTextEditorFechaDesde";
            this.zalvovexTextEditorFechaDesde.ReadOnly = true;
            this.zalvovexTextEditorFechaDesde.ZalvovexVisible = true;
            this.zalvovexTextEditorFechaDesde.Size = new System.Drawing.Size(70, 21);
            this.zalvovexTextEditorFechaDesde.SoloLectura = true;
            this.zalvovexTextEditorFechaDesde.TabIndex = 4;
            // 
            // zalvovexTextEditorFechaHasta
            // 
            this.zalvovexTextEditorFechaHasta.Clave = false;
            this.zalvovexTextEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorFechaHasta.Enabled = false;
            this.zalvovexTextEditorFechaHasta.Location = new System.Drawing.Point(642, 15);
            this.zalvovexTextEditorFechaHasta.MaxLength = 5;
            this.zalvovexTextEditorFechaHasta.ModificableDiseño = true;
            this.zalvovexTextEditorFechaHasta.ModificableHabilitado = true;
            this.zalvovexTextEditorFechaHasta.ModificableVisible = false;
            this.zalvovexTextEditorFechaHasta.Name = "zalvovexTextEditorFechaHasta";
            this.zalvovexTextEditorFechaHasta.ReadOnly = true;
            this.zalvovexTextEditorFechaHasta.ZalvovexVisible = true;
            this.zalvovexTextEditorFechaHasta.Size = new System.Drawing.Size(71, 21);
            this.zalvovexTextEditorFechaHasta.SoloLectura = true;
            this.zalvovexTextEditorFechaHasta.TabIndex = 6;
            // 
            // zalvovexTextEditorIdEmpresa
            // 
            this.zalvovexTextEditorIdEmpresa.Clave = false;
            this.zalvovexTextEditorIdEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexTextEditorIdEmpresa.Enabled = false;
            this.zalvovexTextEditorIdEmpresa.Location = new System.Drawing.Point(87, 16);
            this.zalvovexTextEditorIdEmpresa.MaxLength = 5;
            this.zalvovexTextEditorIdEmpresa.ModificableDiseño = true;
            this.zalvovexTextEditorIdEmpresa.ModificableHabilitado = true;
            this.zalvovexTextEditorIdEmpresa.ModificableVisible = false;
            this.zalvovexTextEditorIdEmpresa.Name = "zalvovexTextEditorIdEmpresa";
            this.zalvovexTextEditorIdEmpresa.ReadOnly = true;
            this.zalvovexTextEditorIdEmpresa.ZalvovexVisible = true;
            this.zalvovexTextEditorIdEmpresa.Size = new System.Drawing.Size(74, 21);
            this.zalvovexTextEditorIdEmpresa.SoloLectura = true;
            this.zalvovexTextEditorIdEmpresa.TabIndex = 1;
            // 
            // objZalvovexTextEditorPatronal
            // 
            this.objZalvovexTextEditorPatronal.Clave = false;
            this.objZalvovexTextEditorPatronal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPatronal.Location = new System.Drawing.Point(167, 83);
            this.objZalvovexTextEditorPatronal.MaxLength = 25;
            this.objZalvovexTextEditorPatronal.ModificableDiseño = true;
            this.objZalvovexTextEditorPatronal.ModificableHabilitado = true;
            this.objZalvovexTextEditorPatronal.ModificableVisible = false;
            this.objZalvovexTextEditorPatronal.Name = "objZalvovexTextEditorPatronal";
            this.objZalvovexTextEditorPatronal.ZalvovexVisible = true;
            this.objZalvovexTextEditorPatronal.Size = new System.Drawing.Size(126, 21);
            this.objZalvovexTextEditorPatronal.SoloLectura = false;
            this.objZalvovexTextEditorPatronal.TabIndex = 11;
            this.objZalvovexTextEditorPatronal.Leave += new System.EventHandler(this.objZalvovexTextEditorPatronal_Leave);
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(16, 86);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(152, 18);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 10;
            this.zalvovexLabel1.Text = "Codigo Patronal a procesar";
            // 
            // zalvovexButtonRuta
            // 
            this.zalvovexButtonRuta.Clave = false;
            this.zalvovexButtonRuta.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonRuta.Location = new System.Drawing.Point(488, 49);
            this.zalvovexButtonRuta.ModificableDiseño = true;
            this.zalvovexButtonRuta.ModificableHabilitado = true;
            this.zalvovexButtonRuta.ModificableVisible = true;
            this.zalvovexButtonRuta.Name = "zalvovexButtonRuta";
            this.zalvovexButtonRuta.ZalvovexVisible = true;
            this.zalvovexButtonRuta.Size = new System.Drawing.Size(24, 21);
            this.zalvovexButtonRuta.SoloLectura = false;
            this.zalvovexButtonRuta.TabIndex = 9;
            this.zalvovexButtonRuta.Text = "B";
            this.zalvovexButtonRuta.Click += new System.EventHandler(this.zalvovexButtonRuta_Click);
            // 
            // objZalvovexTextEditorRuta
            // 
            this.objZalvovexTextEditorRuta.Clave = false;
            this.objZalvovexTextEditorRuta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorRuta.Enabled = false;
            this.objZalvovexTextEditorRuta.Location = new System.Drawing.Point(167, 49);
            this.objZalvovexTextEditorRuta.ModificableDiseño = true;
            this.objZalvovexTextEditorRuta.ModificableHabilitado = true;
            this.objZalvovexTextEditorRuta.ModificableVisible = false;
            this.objZalvovexTextEditorRuta.Name = "objZalvovexTextEditorRuta";
            this.objZalvovexTextEditorRuta.ReadOnly = true;
            this.objZalvovexTextEditorRuta.ZalvovexVisible = true;
            this.objZalvovexTextEditorRuta.Size = new System.Drawing.Size(311, 21);
            this.objZalvovexTextEditorRuta.SoloLectura = true;
            this.objZalvovexTextEditorRuta.TabIndex = 8;
            this.objZalvovexTextEditorRuta.TextChanged += new System.EventHandler(this.objZalvovexTextEditorRuta_TextChanged);
            // 
            // zalvovexLabeRuta
            // 
            this.zalvovexLabeRuta.Clave = false;
            this.zalvovexLabeRuta.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabeRuta.Location = new System.Drawing.Point(16, 54);
            this.zalvovexLabeRuta.ModificableDiseño = true;
            this.zalvovexLabeRuta.ModificableHabilitado = true;
            this.zalvovexLabeRuta.ModificableVisible = true;
            this.zalvovexLabeRuta.Name = "zalvovexLabeRuta";
            this.zalvovexLabeRuta.ZalvovexVisible = true;
            this.zalvovexLabeRuta.Size = new System.Drawing.Size(102, 16);
            this.zalvovexLabeRuta.SoloLectura = false;
            this.zalvovexLabeRuta.TabIndex = 7;
            this.zalvovexLabeRuta.Text = "Archivo a generar:";
            // 
            // zalvovexLabelFDesde
            // 
            this.zalvovexLabelFDesde.Clave = false;
            this.zalvovexLabelFDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelFDesde.Location = new System.Drawing.Point(460, 19);
            this.zalvovexLabelFDesde.ModificableDiseño = true;
            this.zalvovexLabelFDesde.ModificableHabilitado = true;
            this.zalvovexLabelFDesde.ModificableVisible = true;
            this.zalvovexLabelFDesde.Name = "zalvovexLabelFDesde";
            this.zalvovexLabelFDesde.ZalvovexVisible = true;
            this.zalvovexLabelFDesde.Size = new System.Drawing.Size(47, 24);
            this.zalvovexLabelFDesde.SoloLectura = false;
            this.zalvovexLabelFDesde.TabIndex = 3;
            this.zalvovexLabelFDesde.Text = "Periodo";
            // 
            // zalvovexLabelFechaHasta
            // 
            this.zalvovexLabelFechaHasta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexLabelFechaHasta.Clave = false;
            this.zalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabelFechaHasta.Location = new System.Drawing.Point(598, 18);
            this.zalvovexLabelFechaHasta.ModificableDiseño = true;
            this.zalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.zalvovexLabelFechaHasta.ModificableVisible = true;
            this.zalvovexLabelFechaHasta.Name = "zalvovexLabelFechaHasta";
            this.zalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.zalvovexLabelFechaHasta.Size = new System.Drawing.Size(26, 19);
            this.zalvovexLabelFechaHasta.SoloLectura = false;
            this.zalvovexLabelFechaHasta.TabIndex = 5;
            this.zalvovexLabelFechaHasta.Text = "al";
            // 
            // objZalvovexTextEditorDescripcionEmpresa
            // 
            this.objZalvovexTextEditorDescripcionEmpresa.Clave = false;
            this.objZalvovexTextEditorDescripcionEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(167, 16);
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionEmpresa.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(274, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionEmpresa.TabIndex = 2;
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(16, 19);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(58, 14);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Empresa";
            // 
            // zalvovexButtonCancelar
            // 
            this.zalvovexButtonCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexButtonCancelar.Clave = false;
            this.zalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonCancelar.Location = new System.Drawing.Point(511, 11);
            this.zalvovexButtonCancelar.ModificableDiseño = true;
            this.zalvovexButtonCancelar.ModificableHabilitado = true;
            this.zalvovexButtonCancelar.ModificableVisible = true;
            this.zalvovexButtonCancelar.Name = "zalvovexButtonCancelar";
            this.zalvovexButtonCancelar.ZalvovexVisible = true;
            this.zalvovexButtonCancelar.Size = new System.Drawing.Size(113, 24);
            this.zalvovexButtonCancelar.SoloLectura = false;
            this.zalvovexButtonCancelar.TabIndex = 0;
            this.zalvovexButtonCancelar.Text = "Cancelar";
            this.zalvovexButtonCancelar.Click += new System.EventHandler(this.zalvovexButtonCancelar_Click);
            // 
            // zalvovexButtonEjecutar
            // 
            this.zalvovexButtonEjecutar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexButtonEjecutar.Clave = false;
            this.zalvovexButtonEjecutar.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexButtonEjecutar.Location = new System.Drawing.Point(642, 11);
            this.zalvovexButtonEjecutar.ModificableDiseño = true;
            this.zalvovexButtonEjecutar.ModificableHabilitado = true;
            this.zalvovexButtonEjecutar.ModificableVisible = true;
            this.zalvovexButtonEjecutar.Name = "zalvovexButtonEjecutar";
            this.zalvovexButtonEjecutar.ZalvovexVisible = true;
            this.zalvovexButtonEjecutar.Size = new System.Drawing.Size(112, 24);
            this.zalvovexButtonEjecutar.SoloLectura = false;
            this.zalvovexButtonEjecutar.TabIndex = 1;
            this.zalvovexButtonEjecutar.Text = "Ejecutar [F2]";
            this.zalvovexButtonEjecutar.Click += new System.EventHandler(this.zalvovexButtonAceptar_Click);
            // 
            // objErrorProviderRuta
            // 
            this.objErrorProviderRuta.ContainerControl = this;
            // 
            // objErrorProviderCodigo
            // 
            this.objErrorProviderCodigo.ContainerControl = this;
            // 
            // objErrorProviderWinlab
            // 
            this.objErrorProviderWinlab.ContainerControl = this;
            // 
            // zalvovexGroupBox1
            // 
            this.zalvovexGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox1.Clave = false;
            this.zalvovexGroupBox1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexButtonCancelar);
            this.zalvovexGroupBox1.Controls.Add(this.zalvovexButtonEjecutar);
            this.zalvovexGroupBox1.Location = new System.Drawing.Point(8, 433);
            this.zalvovexGroupBox1.ModificableDiseño = true;
            this.zalvovexGroupBox1.ModificableHabilitado = true;
            this.zalvovexGroupBox1.ModificableVisible = true;
            this.zalvovexGroupBox1.Name = "zalvovexGroupBox1";
            this.zalvovexGroupBox1.ZalvovexVisible = true;
            this.zalvovexGroupBox1.Size = new System.Drawing.Size(762, 42);
            this.zalvovexGroupBox1.SoloLectura = false;
            this.zalvovexGroupBox1.TabIndex = 2;
            this.zalvovexGroupBox1.TabStop = false;
            this.zalvovexGroupBox1.Text = "Acciones";
            // 
            // zalvovexGroupBox2
            // 
            this.zalvovexGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexGroupBox2.Clave = false;
            this.zalvovexGroupBox2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexGroupBox2.Controls.Add(this.objZalvovexWinGridArchivoErrores);
            this.zalvovexGroupBox2.Location = new System.Drawing.Point(8, 121);
            this.zalvovexGroupBox2.ModificableDiseño = true;
            this.zalvovexGroupBox2.ModificableHabilitado = true;
            this.zalvovexGroupBox2.ModificableVisible = true;
            this.zalvovexGroupBox2.Name = "zalvovexGroupBox2";
            this.zalvovexGroupBox2.ZalvovexVisible = true;
            this.zalvovexGroupBox2.Size = new System.Drawing.Size(762, 306);
            this.zalvovexGroupBox2.SoloLectura = false;
            this.zalvovexGroupBox2.TabIndex = 3;
            this.zalvovexGroupBox2.TabStop = false;
            this.zalvovexGroupBox2.Text = "Errores de proceso";
            // 
            // objZalvovexWinGridArchivoErrores
            // 
            this.objZalvovexWinGridArchivoErrores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridArchivoErrores.Clave = false;
            this.objZalvovexWinGridArchivoErrores.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridArchivoErrores.Location = new System.Drawing.Point(7, 19);
            this.objZalvovexWinGridArchivoErrores.ModificableDiseño = true;
            this.objZalvovexWinGridArchivoErrores.ModificableHabilitado = true;
            this.objZalvovexWinGridArchivoErrores.ModificableVisible = false;
            this.objZalvovexWinGridArchivoErrores.Name = "objZalvovexWinGridArchivoErrores";
            this.objZalvovexWinGridArchivoErrores.ZalvovexVisible = true;
            this.objZalvovexWinGridArchivoErrores.Size = new System.Drawing.Size(747, 281);
            this.objZalvovexWinGridArchivoErrores.SoloLectura = false;
            this.objZalvovexWinGridArchivoErrores.TabIndex = 1;
            this.objZalvovexWinGridArchivoErrores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FormGeneracionDeArchivoParaWinlab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 487);
            this.Controls.Add(this.zalvovexGroupBox2);
            this.Controls.Add(this.zalvovexGroupBox1);
            this.Controls.Add(this.objZalvovexGroupBoxSeleccion);
            this.Name = "FormGeneracionDeArchivoParaWinlab";
            this.Text = "Generación de archivo para Winlab";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGeneracionDeArchivoParaWinlab_FormClosed);
            this.objZalvovexGroupBoxSeleccion.ResumeLayout(false);
            this.objZalvovexGroupBoxSeleccion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorCodWinLab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFechaDesde)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zalvovexTextEditorIdEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPatronal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionEmpresa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderRuta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderWinlab)).EndInit();
            this.zalvovexGroupBox1.ResumeLayout(false);
            this.zalvovexGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArchivoErrores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxSeleccion;
        private WelriTor.ZalvovexLabel zalvovexLabelFDesde;
        private WelriTor.ZalvovexLabel zalvovexLabelFechaHasta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexLabel objZalvovexLabelEmpresa;
        private WelriTor.ZalvovexButton zalvovexButtonRuta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorRuta;
        private WelriTor.ZalvovexLabel zalvovexLabeRuta;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPatronal;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorIdEmpresa;
        private WelriTor.ZalvovexButton zalvovexButtonCancelar;
        private WelriTor.ZalvovexButton zalvovexButtonEjecutar;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorFechaDesde;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorFechaHasta;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogRuta;
        private System.Windows.Forms.ErrorProvider objErrorProviderRuta;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexTextEditor zalvovexTextEditorCodWinLab;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaEmpresaWinLab;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFecha;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigo;
        private System.Windows.Forms.ErrorProvider objErrorProviderWinlab;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox1;
        private WelriTor.ZalvovexGroupBox zalvovexGroupBox2;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridArchivoErrores;
    }
}
