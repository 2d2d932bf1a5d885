namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores
{
    partial class FormAsignacionProveedores2
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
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
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAsignacionProveedores));
			this.zalvovexPanel1 = new WelriTor.ZalvovexPanel();
			this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
			this.zalvovexLabel1 = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBusquedaObras = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid_AsignacionProveedores = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
			this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
			this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
			this.zalvovexPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).BeginInit();
			this.SuspendLayout();
			// 
			// zalvovexPanel1
			// 
			this.zalvovexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditorCodigoObra);
			this.zalvovexPanel1.Controls.Add(this.zalvovexLabel1);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonBusquedaObras);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexButtonRefrescar);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(761, 32);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 0;
			// 
			// objZalvovexTextEditorDescripcionObra
			// 
			this.objZalvovexTextEditorDescripcionObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexTextEditorDescripcionObra.Clave = false;
			this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescripcionObra.Enabled = false;
			this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(135, 5);
			this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
			this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
			this.objZalvovexTextEditorDescripcionObra.ReadOnly = true;
			this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(497, 21);
			this.objZalvovexTextEditorDescripcionObra.SoloLectura = true;
			this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
			this.objZalvovexTextEditorDescripcionObra.TabStop = false;
			// 
			// objZalvovexTextEditorCodigoObra
			// 
			this.objZalvovexTextEditorCodigoObra.Clave = false;
			this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(53, 5);
			this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
			this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
			this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(48, 21);
			this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
			this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
			this.objZalvovexTextEditorCodigoObra.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_ValueChanged);
			this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
			// 
			// zalvovexLabel1
			// 
			this.zalvovexLabel1.Clave = false;
			this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexLabel1.Location = new System.Drawing.Point(8, 8);
			this.zalvovexLabel1.ModificableDiseño = true;
			this.zalvovexLabel1.ModificableHabilitado = true;
			this.zalvovexLabel1.ModificableVisible = true;
			this.zalvovexLabel1.Name = "zalvovexLabel1";
			this.zalvovexLabel1.ZalvovexVisible = true;
			this.zalvovexLabel1.Size = new System.Drawing.Size(43, 14);
			this.zalvovexLabel1.SoloLectura = false;
			this.zalvovexLabel1.TabIndex = 0;
			this.zalvovexLabel1.Text = "Obra";
			// 
			// objZalvovexButtonBusquedaObras
			// 
			this.objZalvovexButtonBusquedaObras.Clave = false;
			this.objZalvovexButtonBusquedaObras.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBusquedaObras.Location = new System.Drawing.Point(103, 5);
			this.objZalvovexButtonBusquedaObras.ModificableDiseño = true;
			this.objZalvovexButtonBusquedaObras.ModificableHabilitado = true;
			this.objZalvovexButtonBusquedaObras.ModificableVisible = true;
			this.objZalvovexButtonBusquedaObras.Name = "objZalvovexButtonBusquedaObras";
			this.objZalvovexButtonBusquedaObras.ZalvovexVisible = true;
			this.objZalvovexButtonBusquedaObras.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButtonBusquedaObras.SoloLectura = false;
			this.objZalvovexButtonBusquedaObras.TabIndex = 2;
			this.objZalvovexButtonBusquedaObras.Text = "B";
			this.objZalvovexButtonBusquedaObras.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObras_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(670, 4);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 1;
			this.objZalvovexButtonRefrescar.Text = "Refrescar";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexWinGrid_AsignacionProveedores
			// 
			this.objZalvovexWinGrid_AsignacionProveedores.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_AsignacionProveedores.Clave = false;
			this.objZalvovexWinGrid_AsignacionProveedores.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_AsignacionProveedores.Location = new System.Drawing.Point(8, 50);
			this.objZalvovexWinGrid_AsignacionProveedores.ModificableDiseño = true;
			this.objZalvovexWinGrid_AsignacionProveedores.ModificableHabilitado = true;
			this.objZalvovexWinGrid_AsignacionProveedores.ModificableVisible = false;
			this.objZalvovexWinGrid_AsignacionProveedores.Name = "objZalvovexWinGrid_AsignacionProveedores";
			this.objZalvovexWinGrid_AsignacionProveedores.ZalvovexVisible = true;
			this.objZalvovexWinGrid_AsignacionProveedores.Size = new System.Drawing.Size(763, 488);
			this.objZalvovexWinGrid_AsignacionProveedores.SoloLectura = false;
			this.objZalvovexWinGrid_AsignacionProveedores.TabIndex = 2;
			this.objZalvovexWinGrid_AsignacionProveedores.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_AsignacionProveedores.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_AsignacionProveedores_CellChange);
			// 
			// objErrorProviderCodigoObra
			// 
			this.objErrorProviderCodigoObra.ContainerControl = this;
			// 
			// objZalvovexLabelContratado
			// 
			this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelContratado.Clave = false;
			this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelContratado.Location = new System.Drawing.Point(480, 544);
			this.objZalvovexLabelContratado.ModificableDiseño = true;
			this.objZalvovexLabelContratado.ModificableHabilitado = true;
			this.objZalvovexLabelContratado.ModificableVisible = true;
			this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
			this.objZalvovexLabelContratado.ZalvovexVisible = true;
			this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelContratado.SoloLectura = false;
			this.objZalvovexLabelContratado.TabIndex = 10;
			this.objZalvovexLabelContratado.Text = "Contratado";
			// 
			// objZalvovexUltraPictureBoxContratado
			// 
			this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Clave = false;
			this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(440, 544);
			this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
			this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxContratado.TabIndex = 9;
			// 
			// objZalvovexLabelAutorizado
			// 
			this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelAutorizado.Clave = false;
			this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(336, 544);
			this.objZalvovexLabelAutorizado.ModificableDiseño = true;
			this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
			this.objZalvovexLabelAutorizado.ModificableVisible = true;
			this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
			this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
			this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelAutorizado.SoloLectura = false;
			this.objZalvovexLabelAutorizado.TabIndex = 8;
			this.objZalvovexLabelAutorizado.Text = "Autorizado";
			// 
			// objZalvovexUltraPictureBoxAutorizado
			// 
			this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
			this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(296, 544);
			this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
			this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
			this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 7;
			// 
			// objZalvovexLabelPropuesto
			// 
			this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelPropuesto.Clave = false;
			this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(192, 544);
			this.objZalvovexLabelPropuesto.ModificableDiseño = true;
			this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
			this.objZalvovexLabelPropuesto.ModificableVisible = true;
			this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
			this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
			this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelPropuesto.SoloLectura = false;
			this.objZalvovexLabelPropuesto.TabIndex = 6;
			this.objZalvovexLabelPropuesto.Text = "Propuesto";
			// 
			// objZalvovexUltraPictureBoxPropuesto
			// 
			this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
			this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(152, 544);
			this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
			this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
			this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 5;
			// 
			// objZalvovexLabelRecibidoPrecio
			// 
			this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexLabelRecibidoPrecio.Clave = false;
			this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(48, 544);
			this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
			this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
			this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
			this.objZalvovexLabelRecibidoPrecio.TabIndex = 4;
			this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
			// 
			// objZalvovexUltraPictureBoxRecibidoPrecio
			// 
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(8, 544);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
			this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
			this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
			this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 3;
			// 
			// FormAsignacionProveedores
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(781, 566);
			this.Controls.Add(this.objZalvovexLabelContratado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
			this.Controls.Add(this.objZalvovexLabelAutorizado);
			this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
			this.Controls.Add(this.objZalvovexLabelPropuesto);
			this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
			this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
			this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
			this.Controls.Add(this.objZalvovexWinGrid_AsignacionProveedores);
			this.Controls.Add(this.zalvovexPanel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAsignacionProveedores";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Asignación de Proveedores";
			this.Closed += new System.EventHandler(this.FormAsignacionProveedores_Closed);
			this.zalvovexPanel1.ResumeLayout(false);
			this.zalvovexPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_AsignacionProveedores)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoObra)).EndInit();
			this.ResumeLayout(false);
		}
        #endregion

        private WelriTor.ZalvovexPanel zalvovexPanel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel zalvovexLabel1;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObras;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;

        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
        private System.Data.DataSet objDataSet;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_AsignacionProveedores;
        private System.Windows.Forms.ErrorProvider objErrorProviderCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelContratado;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
        private WelriTor.ZalvovexLabel objZalvovexLabelAutorizado;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private WelriTor.ZalvovexLabel objZalvovexLabelPropuesto;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
    }
}
