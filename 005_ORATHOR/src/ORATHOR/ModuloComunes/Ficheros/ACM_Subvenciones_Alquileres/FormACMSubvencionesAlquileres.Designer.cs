using WelriTor;

namespace ORATHOR.ModuloComunes.Ficheros.ACM_Subvenciones_Alquileres
{
    partial class FormACMSubvencionesAlquileres
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera = null;
        private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass = null;
        private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
        private System.Windows.Forms.ErrorProvider objErrorProviderFiltros;
        private ZalvovexWinGrid objZalvovexWinGrid_SubvencionesAlquileres;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexPanel objZalvovexPanelConsulaAltaModificacion;
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoProducto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPromocion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipodeProducto;
        private ZalvovexButton objZalvovexButton_GenerarLineas;

        #region Código generado por el Diseñador de Windows Forms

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
        #region MÉTODOS GENERADOS
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            this.objZalvovexWinGrid_SubvencionesAlquileres = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderFiltros = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelConsulaAltaModificacion = new WelriTor.ZalvovexPanel();
            this.objZalvovexComboEditorTipoProducto = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelTipodeProducto = new WelriTor.ZalvovexLabel();
            this.objZalvovexButton_GenerarLineas = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_SubvencionesAlquileres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFiltros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objZalvovexPanelConsulaAltaModificacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_SubvencionesAlquileres
            // 
            this.objZalvovexWinGrid_SubvencionesAlquileres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_SubvencionesAlquileres.Clave = false;
            this.objZalvovexWinGrid_SubvencionesAlquileres.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_SubvencionesAlquileres.Location = new System.Drawing.Point(8, 136);
            this.objZalvovexWinGrid_SubvencionesAlquileres.ModificableDiseño = true;
            this.objZalvovexWinGrid_SubvencionesAlquileres.ModificableHabilitado = true;
            this.objZalvovexWinGrid_SubvencionesAlquileres.ModificableVisible = true;
            this.objZalvovexWinGrid_SubvencionesAlquileres.Name = "objZalvovexWinGrid_SubvencionesAlquileres";
            this.objZalvovexWinGrid_SubvencionesAlquileres.ZalvovexVisible = true;
            this.objZalvovexWinGrid_SubvencionesAlquileres.Size = new System.Drawing.Size(728, 360);
            this.objZalvovexWinGrid_SubvencionesAlquileres.SoloLectura = false;
            this.objZalvovexWinGrid_SubvencionesAlquileres.TabIndex = 0;
            this.objZalvovexWinGrid_SubvencionesAlquileres.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_SubvencionesAlquileres.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_SubvencionesAlquileres_AfterExitEditMode);
            this.objZalvovexWinGrid_SubvencionesAlquileres.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_SubvencionesAlquileres_AfterRowInsert);
            this.objZalvovexWinGrid_SubvencionesAlquileres.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_SubvencionesAlquileres_AfterRowsDeleted);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // objErrorProviderFiltros
            // 
            this.objErrorProviderFiltros.ContainerControl = this;
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(88, 24);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 51;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance117.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance117;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(305, 100);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(24, 16);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 47;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(429, 96);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(80, 24);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 43;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Visible = false;
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(392, 96);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 50;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(363, 96);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 49;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(231, 96);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 45;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(194, 96);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(32, 24);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 44;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance121.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance121;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(334, 100);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 16);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 48;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance119.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance119.ForeColorDisabled = System.Drawing.Color.Black;
            appearance119.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance119;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(260, 96);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 24);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 46;
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(101, 96);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(88, 24);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 42;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexPanelConsulaAltaModificacion
            // 
            this.objZalvovexPanelConsulaAltaModificacion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelConsulaAltaModificacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelConsulaAltaModificacion.Clave = false;
            this.objZalvovexPanelConsulaAltaModificacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexComboEditorTipoProducto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexTextEditorPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexButtonBusquedaPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexLabelTipodeProducto);
            this.objZalvovexPanelConsulaAltaModificacion.Controls.Add(this.objZalvovexButton_GenerarLineas);
            this.objZalvovexPanelConsulaAltaModificacion.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelConsulaAltaModificacion.ModificableDiseño = true;
            this.objZalvovexPanelConsulaAltaModificacion.ModificableHabilitado = true;
            this.objZalvovexPanelConsulaAltaModificacion.ModificableVisible = true;
            this.objZalvovexPanelConsulaAltaModificacion.Name = "objZalvovexPanelConsulaAltaModificacion";
            this.objZalvovexPanelConsulaAltaModificacion.ZalvovexVisible = true;
            this.objZalvovexPanelConsulaAltaModificacion.Size = new System.Drawing.Size(728, 72);
            this.objZalvovexPanelConsulaAltaModificacion.SoloLectura = false;
            this.objZalvovexPanelConsulaAltaModificacion.TabIndex = 52;
            // 
            // objZalvovexComboEditorTipoProducto
            // 
            this.objZalvovexComboEditorTipoProducto.Clave = false;
            this.objZalvovexComboEditorTipoProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoProducto.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoProducto.Location = new System.Drawing.Point(104, 40);
            this.objZalvovexComboEditorTipoProducto.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoProducto.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoProducto.ModificableVisible = true;
            this.objZalvovexComboEditorTipoProducto.Name = "objZalvovexComboEditorTipoProducto";
            this.objZalvovexComboEditorTipoProducto.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoProducto.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoProducto.SoloLectura = false;
            this.objZalvovexComboEditorTipoProducto.TabIndex = 6;
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorCodigoPromocion.Enabled = false;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(104, 10);
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(72, 20);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 2;
            // 
            // objZalvovexTextEditorPromocion
            // 
            this.objZalvovexTextEditorPromocion.AutoSize = false;
            this.objZalvovexTextEditorPromocion.Clave = false;
            this.objZalvovexTextEditorPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.objZalvovexTextEditorPromocion.Enabled = false;
            this.objZalvovexTextEditorPromocion.Location = new System.Drawing.Point(216, 10);
            this.objZalvovexTextEditorPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocion.ModificableVisible = true;
            this.objZalvovexTextEditorPromocion.Name = "objZalvovexTextEditorPromocion";
            this.objZalvovexTextEditorPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorPromocion.Size = new System.Drawing.Size(296, 20);
            this.objZalvovexTextEditorPromocion.SoloLectura = false;
            this.objZalvovexTextEditorPromocion.TabIndex = 4;
            // 
            // objZalvovexButtonBusquedaPromocion
            // 
            this.objZalvovexButtonBusquedaPromocion.Clave = false;
            this.objZalvovexButtonBusquedaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPromocion.Location = new System.Drawing.Point(184, 10);
            this.objZalvovexButtonBusquedaPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Name = "objZalvovexButtonBusquedaPromocion";
            this.objZalvovexButtonBusquedaPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPromocion.SoloLectura = false;
            this.objZalvovexButtonBusquedaPromocion.TabIndex = 3;
            this.objZalvovexButtonBusquedaPromocion.Text = "B";
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(9, 13);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(59, 14);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 1;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexLabelTipodeProducto
            // 
            this.objZalvovexLabelTipodeProducto.Clave = false;
            this.objZalvovexLabelTipodeProducto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipodeProducto.Location = new System.Drawing.Point(8, 42);
            this.objZalvovexLabelTipodeProducto.ModificableDiseño = true;
            this.objZalvovexLabelTipodeProducto.ModificableHabilitado = true;
            this.objZalvovexLabelTipodeProducto.ModificableVisible = true;
            this.objZalvovexLabelTipodeProducto.Name = "objZalvovexLabelTipodeProducto";
            this.objZalvovexLabelTipodeProducto.ZalvovexVisible = true;
            this.objZalvovexLabelTipodeProducto.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelTipodeProducto.SoloLectura = false;
            this.objZalvovexLabelTipodeProducto.TabIndex = 29;
            this.objZalvovexLabelTipodeProducto.Text = "Tipo de Producto";
            // 
            // objZalvovexButton_GenerarLineas
            // 
            this.objZalvovexButton_GenerarLineas.Clave = false;
            this.objZalvovexButton_GenerarLineas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_GenerarLineas.Location = new System.Drawing.Point(266, 38);
            this.objZalvovexButton_GenerarLineas.ModificableDiseño = true;
            this.objZalvovexButton_GenerarLineas.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarLineas.ModificableVisible = true;
            this.objZalvovexButton_GenerarLineas.Name = "objZalvovexButton_GenerarLineas";
            this.objZalvovexButton_GenerarLineas.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarLineas.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButton_GenerarLineas.SoloLectura = false;
            this.objZalvovexButton_GenerarLineas.TabIndex = 12;
            this.objZalvovexButton_GenerarLineas.Text = "Generar Líneas";
            this.objZalvovexButton_GenerarLineas.Click += new System.EventHandler(this.objZalvovexButton_GenerarLineas_Click);
            // 
            // FormACMSubvencionesAlquileres
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 509);
            this.Controls.Add(this.objZalvovexPanelConsulaAltaModificacion);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexWinGrid_SubvencionesAlquileres);
            this.Name = "FormACMSubvencionesAlquileres";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/C/M Subvenciones Alquileres";
            this.Closed += new System.EventHandler(this.FormACMSubvencionesAlquileres_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormACMSubvencionesAlquileres_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_SubvencionesAlquileres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderFiltros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objZalvovexPanelConsulaAltaModificacion.ResumeLayout(false);
            this.objZalvovexPanelConsulaAltaModificacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoProducto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        
    }
}
