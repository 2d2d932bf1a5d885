namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.MantenimientoContratos
{
    public class FormMantenimientoDetalladoContrato : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodContrato;
        private WelriTor.ZalvovexLabel zalvovexLabel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreProv;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertarAval;
        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private WelriTor.ZalvovexPanel zalvovexPanel2;
        private WelriTor.ZalvovexButton objZalvovexButtonVerAval;
        private WelriTor.ZalvovexLabel zalvovexLabel3;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminarAval;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreFichero;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid;
        private WelriTor.ZalvovexButton objZalvovexButtonSalir;
        private long iCodContrato;
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
        private System.Data.DataSet objDataSetArticulos;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        private VelvoRia.Core.ICore objCore;

        public FormMantenimientoDetalladoContrato(long iCodContrato)
        {
            InitializeComponent();
            this.iCodContrato = iCodContrato;
            this.InicializarForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700139", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            zalvovexLabel1 = new WelriTor.ZalvovexLabel();
            objZalvovexNumericEditorCodContrato = new WelriTor.ZalvovexNumericEditor();
            zalvovexLabel2 = new WelriTor.ZalvovexLabel();
            objZalvovexTextEditorNombreProv = new WelriTor.ZalvovexTextEditor();
            objZalvovexButtonInsertarAval = new WelriTor.ZalvovexButton();
            zalvovexPanel1 = new WelriTor.ZalvovexPanel();
            zalvovexPanel2 = new WelriTor.ZalvovexPanel();
            objZalvovexTextEditorNombreFichero = new WelriTor.ZalvovexTextEditor();
            zalvovexLabel3 = new WelriTor.ZalvovexLabel();
            objZalvovexButtonEliminarAval = new WelriTor.ZalvovexButton();
            objZalvovexButtonVerAval = new WelriTor.ZalvovexButton();
            objZalvovexWinGrid = new WelriTor.ZalvovexWinGrid();
            objZalvovexButtonSalir = new WelriTor.ZalvovexButton();
            objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodContrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProv)).BeginInit();
            this.zalvovexPanel1.SuspendLayout();
            this.zalvovexPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreFichero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            this.SuspendLayout();
            //
            // zalvovexLabel1
            //
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(8, 16);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.Size = new System.Drawing.Size(88, 24);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 0;
            this.zalvovexLabel1.Text = "Código Contrato";
            //
            // objZalvovexNumericEditorCodContrato
            //
            this.objZalvovexNumericEditorCodContrato.Clave = false;
            this.objZalvovexNumericEditorCodContrato.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodContrato.Location = new System.Drawing.Point(96, 16);
            this.objZalvovexNumericEditorCodContrato.MaskInput = "nnnnnn";
            this.objZalvovexNumericEditorCodContrato.MinValue = ((object)(0));
            this.objZalvovexNumericEditorCodContrato.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodContrato.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodContrato.ModificableVisible = true;
            this.objZalvovexNumericEditorCodContrato.Name = "objZalvovexNumericEditorCodContrato";
            this.objZalvovexNumericEditorCodContrato.PromptChar = ' ';
            this.objZalvovexNumericEditorCodContrato.ReadOnly = true;
            this.objZalvovexNumericEditorCodContrato.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexNumericEditorCodContrato.SoloLectura = true;
            this.objZalvovexNumericEditorCodContrato.TabIndex = 1;
            this.objZalvovexNumericEditorCodContrato.TabStop = false;
            //
            // zalvovexLabel2
            //
            this.zalvovexLabel2.Clave = false;
            this.zalvovexLabel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel2.Location = new System.Drawing.Point(192, 16);
            this.zalvovexLabel2.ModificableDiseño = true;
            this.zalvovexLabel2.ModificableHabilitado = true;
            this.zalvovexLabel2.ModificableVisible = true;
            this.zalvovexLabel2.Name = "zalvovexLabel2";
            this.zalvovexLabel2.Size = new System.Drawing.Size(56, 23);
            this.zalvovexLabel2.SoloLectura = false;
            this.zalvovexLabel2.TabIndex = 2;
            this.zalvovexLabel2.Text = "Proveedor";
            //
            // objZalvovexTextEditorNombreProv
            //
            this.objZalvovexTextEditorNombreProv.Clave = false;
            this.objZalvovexTextEditorNombreProv.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreProv.Location = new System.Drawing.Point(256, 16);
            this.objZalvovexTextEditorNombreProv.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreProv.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreProv.ModificableVisible = false;
            this.objZalvovexTextEditorNombreProv.Name = "objZalvovexTextEditorNombreProv";
            this.objZalvovexTextEditorNombreProv.ReadOnly = true;
            this.objZalvovexTextEditorNombreProv.Size = new System.Drawing.Size(512, 21);
            this.objZalvovexTextEditorNombreProv.SoloLectura = true;
            this.objZalvovexTextEditorNombreProv.TabIndex = 3;
            this.objZalvovexTextEditorNombreProv.TabStop = false;
            //
            // objZalvovexButtonInsertarAval
            //
            this.objZalvovexButtonInsertarAval.Clave = false;
            this.objZalvovexButtonInsertarAval.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertarAval.Location = new System.Drawing.Point(632, 8);
            this.objZalvovexButtonInsertarAval.ModificableDiseño = true;
            this.objZalvovexButtonInsertarAval.ModificableHabilitado = true;
            this.objZalvovexButtonInsertarAval.ModificableVisible = true;
            this.objZalvovexButtonInsertarAval.Name = "objZalvovexButtonInsertarAval";
            this.objZalvovexButtonInsertarAval.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonInsertarAval.SoloLectura = false;
            this.objZalvovexButtonInsertarAval.TabIndex = 1;
            this.objZalvovexButtonInsertarAval.Text = "B";
            this.objZalvovexButtonInsertarAval.Click += new System.EventHandler(this.objZalvovexButtonInsertarAval_Click);
            //
            // zalvovexPanel1
            //
            this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel1.Clave = false;
            this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel2);
            this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorNombreProv);
            this.zalvovexPanel1.Controls.Add(this.objZalvovexNumericEditorCodContrato);
            this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
            this.zalvovexPanel1.ModificableDiseño = true;
            this.zalvovexPanel1.ModificableHabilitado = true;
            this.zalvovexPanel1.ModificableVisible = false;
            this.zalvovexPanel1.Name = "zalvovexPanel1";
            this.zalvovexPanel1.Size = new System.Drawing.Size(776, 48);
            this.zalvovexPanel1.SoloLectura = false;
            this.zalvovexPanel1.TabIndex = 5;
            //
            // zalvovexPanel2
            //
            this.zalvovexPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zalvovexPanel2.Clave = false;
            this.zalvovexPanel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexPanel2.Controls.Add(this.objZalvovexTextEditorNombreFichero);
            this.zalvovexPanel2.Controls.Add(this.zalvovexLabel3);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonEliminarAval);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonVerAval);
            this.zalvovexPanel2.Controls.Add(this.objZalvovexButtonInsertarAval);
            this.zalvovexPanel2.Location = new System.Drawing.Point(8, 64);
            this.zalvovexPanel2.ModificableDiseño = true;
            this.zalvovexPanel2.ModificableHabilitado = true;
            this.zalvovexPanel2.ModificableVisible = false;
            this.zalvovexPanel2.Name = "zalvovexPanel2";
            this.zalvovexPanel2.Size = new System.Drawing.Size(776, 40);
            this.zalvovexPanel2.SoloLectura = false;
            this.zalvovexPanel2.TabIndex = 6;
            //
            // objZalvovexTextEditorNombreFichero
            //
            this.objZalvovexTextEditorNombreFichero.Clave = false;
            this.objZalvovexTextEditorNombreFichero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombreFichero.Location = new System.Drawing.Point(48, 8);
            this.objZalvovexTextEditorNombreFichero.ModificableDiseño = true;
            this.objZalvovexTextEditorNombreFichero.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombreFichero.ModificableVisible = false;
            this.objZalvovexTextEditorNombreFichero.Name = "objZalvovexTextEditorNombreFichero";
            this.objZalvovexTextEditorNombreFichero.ReadOnly = true;
            this.objZalvovexTextEditorNombreFichero.Size = new System.Drawing.Size(576, 21);
            this.objZalvovexTextEditorNombreFichero.SoloLectura = true;
            this.objZalvovexTextEditorNombreFichero.TabIndex = 8;
            this.objZalvovexTextEditorNombreFichero.TabStop = false;
            //
            // zalvovexLabel3
            //
            this.zalvovexLabel3.Clave = false;
            this.zalvovexLabel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel3.Location = new System.Drawing.Point(8, 8);
            this.zalvovexLabel3.ModificableDiseño = true;
            this.zalvovexLabel3.ModificableHabilitado = true;
            this.zalvovexLabel3.ModificableVisible = true;
            this.zalvovexLabel3.Name = "zalvovexLabel3";
            this.zalvovexLabel3.Size = new System.Drawing.Size(40, 23);
            this.zalvovexLabel3.SoloLectura = false;
            this.zalvovexLabel3.TabIndex = 7;
            this.zalvovexLabel3.Text = "Aval";
            //
            // objZalvovexButtonEliminarAval
            //
            this.objZalvovexButtonEliminarAval.Clave = false;
            this.objZalvovexButtonEliminarAval.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminarAval.Location = new System.Drawing.Point(656, 8);
            this.objZalvovexButtonEliminarAval.ModificableDiseño = true;
            this.objZalvovexButtonEliminarAval.ModificableHabilitado = true;
            this.objZalvovexButtonEliminarAval.ModificableVisible = true;
            this.objZalvovexButtonEliminarAval.Name = "objZalvovexButtonEliminarAval";
            this.objZalvovexButtonEliminarAval.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonEliminarAval.SoloLectura = false;
            this.objZalvovexButtonEliminarAval.TabIndex = 6;
            this.objZalvovexButtonEliminarAval.Text = "E";
            //
            // objZalvovexButtonVerAval
            //
            this.objZalvovexButtonVerAval.Clave = false;
            this.objZalvovexButtonVerAval.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonVerAval.Location = new System.Drawing.Point(680, 8);
            this.objZalvovexButtonVerAval.ModificableDiseño = true;
            this.objZalvovexButtonVerAval.ModificableHabilitado = true;
            this.objZalvovexButtonVerAval.ModificableVisible = true;
            this.objZalvovexButtonVerAval.Name = "objZalvovexButtonVerAval";
            this.objZalvovexButtonVerAval.Size = new System.Drawing.Size(88, 23);
            this.objZalvovexButtonVerAval.SoloLectura = false;
            this.objZalvovexButtonVerAval.TabIndex = 5;
            this.objZalvovexButtonVerAval.Text = "Ver aval";
            this.objZalvovexButtonVerAval.Click += new System.EventHandler(this.objZalvovexButtonVerAval_Click);
            //
            // objZalvovexWinGrid
            //
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(776, 400);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 7;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid.DoubleClick += new System.EventHandler(this.objZalvovexWinGrid_DoubleClick);
            this.objZalvovexWinGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_ClickCellButton);
            //
            // objZalvovexButtonSalir
            //
            this.objZalvovexButtonSalir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonSalir.Clave = false;
            this.objZalvovexButtonSalir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonSalir.Location = new System.Drawing.Point(704, 537);
            this.objZalvovexButtonSalir.ModificableDiseño = true;
            this.objZalvovexButtonSalir.ModificableHabilitado = true;
            this.objZalvovexButtonSalir.ModificableVisible = true;
            this.objZalvovexButtonSalir.Name = "objZalvovexButtonSalir";
            this.objZalvovexButtonSalir.Size = new System.Drawing.Size(80, 23);
            this.objZalvovexButtonSalir.SoloLectura = false;
            this.objZalvovexButtonSalir.TabIndex = 8;
            this.objZalvovexButtonSalir.Text = "Salir";
            this.objZalvovexButtonSalir.Click += new System.EventHandler(this.objZalvovexButtonSalir_Click);
            //
            // objZalvovexButtonRefrescar
            //
            this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(15, 112);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 9;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            //
            // FormMantenimientoDetalladoContrato
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonSalir);
            this.Controls.Add(this.objZalvovexWinGrid);
            this.Controls.Add(this.zalvovexPanel2);
            this.Controls.Add(this.zalvovexPanel1);
            this.Name = "FormMantenimientoDetalladoContrato";
            this.Text = "Contenido del contrato";
            this.Closed += new System.EventHandler(this.FormMantenimientoDetalladoContrato_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodContrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreProv)).EndInit();
            this.zalvovexPanel1.ResumeLayout(false);
            this.zalvovexPanel1.PerformLayout();
            this.zalvovexPanel2.ResumeLayout(false);
            this.zalvovexPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreFichero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void FormMantenimientoDetalladoContrato_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        private void objZalvovexButtonInsertarAval_Click(object sender, System.EventArgs e)
        {
            this.InsertarAval();
        }

        private void objZalvovexButtonVerAval_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sNombreFichero = System.IO.Path.GetFileName(this.objZalvovexTextEditorNombreFichero.Text);
                string sFichero = BrariTor.DatosUserGeneral.RutaDatosUsuarioTemporal + "\\" + sNombreFichero;
                byte[] datosAval = VelvoRia.SQLOrathor.Tablas.G7Contra.FichAval(this.iCodContrato,
                    ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                System.IO.FileStream fs = new System.IO.FileStream(sFichero, System.IO.FileMode.Create);
                fs.Write(datosAval, 0, datosAval.Length);
                fs.Close();
                System.Diagnostics.Process.Start(sFichero);
            }
            catch (System.Exception exc)
            {
                BrariTor.Log.LogException(exc);
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(
                    "error inesperado al abrir el fichero"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), 
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, 
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error); 
            }
        }

        private void objZalvovexWinGrid_ClickCellButton(object sender,
            Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key == "BotonCalidad")
            {
                this.ArticuloSeleccionado();
            }
        }

        private void objZalvovexWinGrid_DoubleClick(object sender, System.EventArgs e)
        {
            this.ArticuloSeleccionado();
        }

        private void objZalvovexButtonSalir_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void InicializarForm()
        {
            // botones
            this.objZalvovexButtonInsertarAval.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            this.objZalvovexButtonEliminarAval.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            this.objZalvovexButtonSalir.Appearance.Image = IxraRex.Imagenes.GetBotonSalir(); 
            this.objZalvovexButtonVerAval.Appearance.Image = IxraRex.Imagenes.GetBotonInformes();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar(); 
            // código de contrato
            this.objZalvovexNumericEditorCodContrato.Value = this.iCodContrato;
            // proveedor
            Zalvovex.BasesDatos.BBDD conexion = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            this.objZalvovexTextEditorNombreProv.Text = VelvoRia.SQLOrathor.Tablas.G7Contra.GetNombreProveedor(this.iCodContrato,
                conexion);
            this.objZalvovexTextEditorNombreFichero.Text = VelvoRia.SQLOrathor.Tablas.G7Contra.NomAval(this.iCodContrato, conexion);
            try
            {
                System.Data.DataTable dtGrid = VelvoRia.SQLOrathor.Tablas.G7ProCon.dtGetArticulosContrato(this.iCodContrato, conexion);
                dtGrid.TableName = "Articulos";
                this.objDataSetArticulos = new System.Data.DataSet();
                this.objDataSetArticulos.Tables.Add(dtGrid);
                this.objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref this.objZalvovexWinGrid,
                    ref this.objDataSetArticulos, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),
                    new string[] {"Articulos"});
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("ArtCod", "Cód.Artículo", 80, 0, 200, 0,
                    false, true, true, "Centro", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("ArtDes", "Nombre Artículo", 300, 0, 600, 0,
                    false, true, true, "Izquierda", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("Unidades", "Unidades", 80, 0, 200, 0,
                    false, true, true, "Centro", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("Precio", "Precio", 80, 0, 200, 0,
                    false, true, true, "Centro", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("FePetici", "Fecha Petición", 80, 0, 200, 0,
                    false, true, true, "Izquierda", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("FeRecepc", "Fecha Recepción", 80, 0, 200, 0,
                    false, true, true, "Izquierda", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("Descuent", "Descuento", 80, 0, 200, 0,
                    false, true, true, "Centro", 0);
                this.objZalvovexGridBaseClass.InsertarColumnaGrid("BotonCalidad", "Control Calidad",
                    100, 0, 200, 0, false, true, true, "Centro", 0);
                this.objZalvovexGridBaseClass.IdFormulario = "0700139";
                this.objZalvovexWinGrid.Tag = "0700139-1";
                this.objZalvovexGridBaseClass.IdGrid = this.objZalvovexWinGrid.Tag.ToString();
                // recuperamos el rol del grid
                bool encontrado = false;
                VelvoRia.Core.Seguridad.RolOrathor rolGrid = null;
                this.roles = this.GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
                for (int i = 0; i < this.roles.getSize() && !encontrado; i++)
                {
                    rolGrid = this.roles.getAt(i);
                    encontrado = rolGrid.tienePermisos("0700139");
                }
                if (encontrado)
                {
                    this.objZalvovexGridBaseClass.IdRol = rolGrid.Codigo;
                }
                // establecemos propiedades
                this.objZalvovexGridBaseClass.setMoneda("Precio");
                this.objZalvovexGridBaseClass.setFecha("FePetici", "d");
                this.objZalvovexGridBaseClass.setFecha("FeRecepc", "d");
                this.objZalvovexGridBaseClass.setColumnaExterna("BotonCalidad", true, 8);
                this.objZalvovexGridBaseClass.setPermitirFiltros("BotonCalidad", false);
                this.objZalvovexGridBaseClass.setPermitirSumarios("BotonCalidad", false);
                this.objZalvovexGridBaseClass.setBotonNormal("BotonCalidad");
                // refrescamos el grid
                this.RefrescarGrid();
            }
            catch (System.Exception exc)
            {
                BrariTor.Log.LogException(exc);
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(
                    "error al cargar los artículos del contrato"),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), 
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, 
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
            }
        }

        private VelvoRia.Core.ICore GetCore()
        {
            if (this.objCore == null)
            {
                this.objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return this.objCore;
        }

        private void RefrescarGrid()
        {
            this.objZalvovexGridBaseClass.RefrescarGrid();
            // para cada una de las filas
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.objZalvovexWinGrid.Rows)
            {
                row.Cells["BotonCalidad"].Value = 
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto("control calidad");
            }
        }

        private void InsertarAval()
        {
            System.Windows.Forms.OpenFileDialog ofdAval = new System.Windows.Forms.OpenFileDialog();
            System.Windows.Forms.DialogResult result = ofdAval.ShowDialog();
            if (result != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    System.IO.FileInfo fiInfoFichero = new System.IO.FileInfo(ofdAval.FileName);
                    System.IO.FileStream fs = new System.IO.FileStream(fiInfoFichero.FullName,
                                System.IO.FileMode.Open);
                    int longitud = System.Convert.ToInt32(fs.Length);
                    byte[] datosFichero = new byte[longitud];
                    fs.Read(datosFichero, 0, longitud);
                    fs.Close();
                    VelvoRia.SQLOrathor.Tablas.G7Contra.InsertarAval(this.iCodContrato, fiInfoFichero.Name, 
                        datosFichero, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    this.objZalvovexTextEditorNombreFichero.Text = fiInfoFichero.Name;
                }
                catch (System.Exception exc)
                {
                    BrariTor.Log.LogException(exc);
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto(
                        "error inesperado al insertar el fichero correspondiente al Aval"),
                        Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"),
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok,
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
        }

        private void ArticuloSeleccionado()
        {
            if (this.objZalvovexWinGrid.ActiveRow == null)
            {
                return;
            }
            string sCodArticulo = System.Convert.ToString(this.objZalvovexWinGrid.ActiveRow.Cells["ArtCod"].Value);
            FormCertificadosArticulos objFormCertificadosArticulos = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormCertificadosArticulos(
                this.iCodContrato, sCodArticulo);
            objFormCertificadosArticulos.ShowDialog();
        }
        
        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId(
                "07", "0700139");
            Text += screenId;
        }
    }
}
