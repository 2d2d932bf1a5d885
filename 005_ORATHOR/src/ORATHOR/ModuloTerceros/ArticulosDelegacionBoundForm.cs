/*
 * Shows and edits the per-article price and discount lines of one client's delivery delegation in
 * a grid. The constructor stores the client and delegation codes, and InitializeForm then reads
 * the header descriptions and the article lines from a lazily created core and hands the container
 * to a grid manager. Grid events fill the description columns and let the article cell open a
 * search dialog, while validation checks the rows and reports problems through the error icon
 * beside the grid. The copy and discount buttons open modal dialogs and then rerun InitializeForm
 * so the grid shows their changes, and closing the form disposes the core.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Comunes;

namespace ORATHOR.ModuloTerceros
{
    /// <summary>
    /// Implements IScreenId so the screen identifier is added to the window title; all data access
    /// in the form goes through the single core held in objCore.
    /// </summary>
    public class ArticulosDelegacionBoundForm : Form, IScreenId
    {
        #region Variables

        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionDelegacion;
        private WelriTor.ZalvovexLabel objZalvovexLabelDelegacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoDelegacion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private WelriTor.ZalvovexPanel objZalvovexPanelCabecera;
        private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
        private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
        private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
        private System.Windows.Forms.ErrorProvider objErrorProviderGridArticulos;
        private WelriTor.ZalvovexButton objZalvovexButtonArticulos;
        private WelriTor.ZalvovexButton objZalvovexButtonDescuento;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridArticulos;

        /// <summary>
        /// Client key passed to the constructor; every core read and every inserted line uses it
        /// together with sCodigoDelegacion.
        /// </summary>
        private int iCodigoCliente;
        private String sCodigoDelegacion;

        /// <summary>
        /// Starts null; getCore creates it on first use and releaseCore disposes it when the form
        /// closes.
        /// </summary>
        VelvoRia.Core.ICore objCore = null;

        /// <summary>
        /// Stays null until the first iniciarGridPrecioArticulos call; later calls reuse it instead
        /// of building a new one.
        /// </summary>
        Zalvovex.WinForms.Util.ZalvovexUltraGridManager objZalvovexUltraGridManagerPrecios;

        /// <summary>
        /// The initial empty container is replaced by the one read in InitializeForm; the grid
        /// manager shows whichever instance it was last given through SetSource.
        /// </summary>
        VelvoRia.Core.BusinessContainer<ArticulosDelegacion> bcArticulos = new VelvoRia.Core.BusinessContainer<ArticulosDelegacion>();
        #endregion

        #region Constructor y dispose
        /// <summary>
        /// Constructor del form
        /// </summary>        
        public ArticulosDelegacionBoundForm(Int32 codigoCliente, String codigoDelegacion)
        {

            // Both codes must be stored before InitializeForm runs, because it reads the header
            // and the article lines with them.
            this.iCodigoCliente = codigoCliente;
            this.sCodigoDelegacion = codigoDelegacion;
            InitializeComponent();
            // Runs after InitializeComponent so the controls it walks already exist; it uses
            // screen code "0300003" and the user's language.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0300003", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
            InitializeForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider created in InitializeComponent; the core is
            // released separately in the Closed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout: a bordered header panel with the client and delegation fields, a
        /// row of action buttons, and the grid anchored on all four sides so it grows with the
        /// window. Each button's Click and the form's Closed event are wired here to the handlers
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexTextEditorDescripcionDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelDelegacion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoDelegacion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelCabecera = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objErrorProviderGridArticulos = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonArticulos = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonDescuento = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridArticulos = new WelriTor.ZalvovexWinGrid();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            this.objZalvovexPanelCabecera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArticulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArticulos)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorDescripcionDelegacion
            // 
            this.objZalvovexTextEditorDescripcionDelegacion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionDelegacion.Clave = false;
            this.objZalvovexTextEditorDescripcionDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionDelegacion.Location = new System.Drawing.Point(454, 6);
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionDelegacion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionDelegacion.Name = "objZalvovexTextEditorDescripcionDelegacion";
            this.objZalvovexTextEditorDescripcionDelegacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionDelegacion.Size = new System.Drawing.Size(214, 20);
            this.objZalvovexTextEditorDescripcionDelegacion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionDelegacion.TabIndex = 5;
            // 
            // objZalvovexLabelDelegacion
            // 
            this.objZalvovexLabelDelegacion.Clave = false;
            this.objZalvovexLabelDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDelegacion.Location = new System.Drawing.Point(338, 8);
            this.objZalvovexLabelDelegacion.ModificableDiseño = true;
            this.objZalvovexLabelDelegacion.ModificableHabilitado = true;
            this.objZalvovexLabelDelegacion.ModificableVisible = true;
            this.objZalvovexLabelDelegacion.Name = "objZalvovexLabelDelegacion";
            this.objZalvovexLabelDelegacion.ZalvovexVisible = true;
            this.objZalvovexLabelDelegacion.Size = new System.Drawing.Size(61, 16);
            this.objZalvovexLabelDelegacion.SoloLectura = false;
            this.objZalvovexLabelDelegacion.TabIndex = 3;
            this.objZalvovexLabelDelegacion.Text = "Delegación";
            // 
            // objZalvovexTextEditorCodigoDelegacion
            // 
            this.objZalvovexTextEditorCodigoDelegacion.AutoSize = false;
            this.objZalvovexTextEditorCodigoDelegacion.Clave = false;
            this.objZalvovexTextEditorCodigoDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoDelegacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoDelegacion.Location = new System.Drawing.Point(401, 6);
            this.objZalvovexTextEditorCodigoDelegacion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoDelegacion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoDelegacion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoDelegacion.Name = "objZalvovexTextEditorCodigoDelegacion";
            this.objZalvovexTextEditorCodigoDelegacion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoDelegacion.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorCodigoDelegacion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoDelegacion.TabIndex = 4;
            // 
            // objZalvovexTextEditorDescripcionCliente
            // 
            this.objZalvovexTextEditorDescripcionCliente.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCliente.Clave = false;
            this.objZalvovexTextEditorDescripcionCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionCliente.Location = new System.Drawing.Point(106, 6);
            this.objZalvovexTextEditorDescripcionCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCliente.Name = "objZalvovexTextEditorDescripcionCliente";
            this.objZalvovexTextEditorDescripcionCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCliente.Size = new System.Drawing.Size(214, 20);
            this.objZalvovexTextEditorDescripcionCliente.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCliente.TabIndex = 2;
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 0;
            this.objZalvovexLabelCliente.Text = "Cliente";
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(53, 6);
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 1;
            // 
            // objZalvovexPanelCabecera
            // 
            this.objZalvovexPanelCabecera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCabecera.Clave = false;
            this.objZalvovexPanelCabecera.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorDescripcionCliente);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorCodigoDelegacion);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexLabelDelegacion);
            this.objZalvovexPanelCabecera.Controls.Add(this.objZalvovexTextEditorDescripcionDelegacion);
            this.objZalvovexPanelCabecera.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCabecera.ModificableDiseño = true;
            this.objZalvovexPanelCabecera.ModificableHabilitado = true;
            this.objZalvovexPanelCabecera.ModificableVisible = false;
            this.objZalvovexPanelCabecera.Name = "objZalvovexPanelCabecera";
            this.objZalvovexPanelCabecera.ZalvovexVisible = true;
            this.objZalvovexPanelCabecera.Size = new System.Drawing.Size(676, 32);
            this.objZalvovexPanelCabecera.SoloLectura = false;
            this.objZalvovexPanelCabecera.TabIndex = 0;
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(183, 65);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 65);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 65);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.ZalvovexVisible = true;
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objErrorProviderGridArticulos
            // 
            this.objErrorProviderGridArticulos.ContainerControl = this;
            // 
            // objZalvovexButtonArticulos
            // 
            this.objZalvovexButtonArticulos.Clave = false;
            this.objZalvovexButtonArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonArticulos.Location = new System.Drawing.Point(347, 65);
            this.objZalvovexButtonArticulos.ModificableDiseño = true;
            this.objZalvovexButtonArticulos.ModificableHabilitado = true;
            this.objZalvovexButtonArticulos.ModificableVisible = true;
            this.objZalvovexButtonArticulos.Name = "objZalvovexButtonArticulos";
            this.objZalvovexButtonArticulos.ZalvovexVisible = true;
            this.objZalvovexButtonArticulos.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonArticulos.SoloLectura = false;
            this.objZalvovexButtonArticulos.TabIndex = 5;
            this.objZalvovexButtonArticulos.Text = "Agregar Artículos";
            this.objZalvovexButtonArticulos.Click += new System.EventHandler(this.objZalvovexButtonArticulos_Click);
            // 
            // objZalvovexButtonDescuento
            // 
            this.objZalvovexButtonDescuento.Clave = false;
            this.objZalvovexButtonDescuento.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonDescuento.Location = new System.Drawing.Point(465, 65);
            this.objZalvovexButtonDescuento.ModificableDiseño = true;
            this.objZalvovexButtonDescuento.ModificableHabilitado = true;
            this.objZalvovexButtonDescuento.ModificableVisible = true;
            this.objZalvovexButtonDescuento.Name = "objZalvovexButtonDescuento";
            this.objZalvovexButtonDescuento.ZalvovexVisible = true;
            this.objZalvovexButtonDescuento.Size = new System.Drawing.Size(114, 23);
            this.objZalvovexButtonDescuento.SoloLectura = false;
            this.objZalvovexButtonDescuento.TabIndex = 6;
            this.objZalvovexButtonDescuento.Text = "Aplicar Descuentos";
            this.objZalvovexButtonDescuento.Click += new System.EventHandler(this.objZalvovexButtonDescuento_Click);
            // 
            // objZalvovexWinGridArticulos
            // 
            this.objZalvovexWinGridArticulos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridArticulos.Clave = false;
            this.objZalvovexWinGridArticulos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridArticulos.EventCounter = 0;
            this.objZalvovexWinGridArticulos.Location = new System.Drawing.Point(12, 107);
            this.objZalvovexWinGridArticulos.ModificableDiseño = true;
            this.objZalvovexWinGridArticulos.ModificableHabilitado = true;
            this.objZalvovexWinGridArticulos.ModificableVisible = false;
            this.objZalvovexWinGridArticulos.Name = "objZalvovexWinGridArticulos";
            this.objZalvovexWinGridArticulos.ZalvovexVisible = true;
            this.objZalvovexWinGridArticulos.Size = new System.Drawing.Size(819, 447);
            this.objZalvovexWinGridArticulos.SoloLectura = false;
            this.objZalvovexWinGridArticulos.TabIndex = 7;
            this.objZalvovexWinGridArticulos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ArticulosDelegacionBoundForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(843, 566);
            this.Controls.Add(this.objZalvovexWinGridArticulos);
            this.Controls.Add(this.objZalvovexButtonDescuento);
            this.Controls.Add(this.objZalvovexButtonArticulos);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexPanelCabecera);
            this.Name = "ArticulosDelegacionBoundForm";
            this.Text = "Artículos";
            this.Closed += new System.EventHandler(this.FormArticulosDelegacion_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDelegacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            this.objZalvovexPanelCabecera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridArticulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridArticulos)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Métodos del form

        /// <summary>
        /// Inicializa los botones
        /// </summary>
        private void InitializeForm()
        {
            // Runs from the constructor and again after the copy and discount dialogs close; each
            // run re-reads the header texts and the article lines and rebinds the grid.
            this.objZalvovexButtonInsertar.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButtonConfirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonRefrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objErrorProviderGridArticulos.SetIconAlignment(this.objZalvovexWinGridArticulos, ErrorIconAlignment.TopRight);
            objErrorProviderGridArticulos.SetIconPadding(this.objZalvovexWinGridArticulos, 2);
            objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(this.iCodigoCliente);
            // The core's client read is cast to ClienteTerceros to take its full name; the
            // delegation description comes from the client's delivery address with the same
            // delegation code.
            objZalvovexTextEditorDescripcionCliente.Text = ((VelvoRia.Core.Terceros.ClienteTerceros)getCore().readClienteTercerosOrathor(this.iCodigoCliente)).NombreCompleto;
            objZalvovexTextEditorCodigoDelegacion.Text = this.sCodigoDelegacion;
            objZalvovexTextEditorDescripcionDelegacion.Text =  getCore().readClienteDireccionEntrega(this.iCodigoCliente, this.sCodigoDelegacion).Descripcion;
            // The header fields only show the form's fixed key, so they are disabled rather than
            // edited.
            objZalvovexTextEditorCodigoCliente.Enabled = false;
            objZalvovexTextEditorDescripcionCliente.Enabled = false;
            objZalvovexTextEditorCodigoDelegacion.Enabled = false;
            objZalvovexTextEditorDescripcionDelegacion.Enabled = false;
            // Replaces the container with a fresh read filtered by client and delegation; the grid
            // is then pointed at this new instance.
            bcArticulos = getCore().readArticulosDelegacionByClienteDeleg(this.iCodigoCliente, this.sCodigoDelegacion);
            iniciarGridPrecioArticulos();
        }

        /// <summary>
        /// Método para iniciar el grid de precios de artículos
        /// </summary>
        private void iniciarGridPrecioArticulos()
        {
            // On a repeat call only the source is swapped and the manager restarted, so columns
            // are not added twice and the event handlers below stay subscribed once.
            if (objZalvovexUltraGridManagerPrecios != null)
            {
                this.objZalvovexUltraGridManagerPrecios.SetSource(bcArticulos);
                this.objZalvovexUltraGridManagerPrecios.Start();
                return;
            }
            objZalvovexUltraGridManagerPrecios = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager(this.objZalvovexWinGridArticulos);

            // The cell-button event drives the article search dialog, and InitializeRow fills the
            // description columns for each bound row.
            this.objZalvovexUltraGridManagerPrecios.ManagedClickCellButton += new Zalvovex.WinForms.Util.ManagedClickCellButtonEventHandler(objZalvovexUltraGridManagerPrecios_ManagedClickCellButton);
            this.objZalvovexUltraGridManagerPrecios.Grid.InitializeRow += new InitializeRowEventHandler(Grid_InitializeRow);

            Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo objColumnInfo;

            // One column-info object is reused for every column, so a setting made for one column
            // carries into the next until it is changed; for example Descuento sets only name,
            // caption and width, so it inherits Decimal, two-place Precision, right alignment and
            // editability from Precio.
            objColumnInfo = new Zalvovex.WinForms.Util.ZalvovexUltraGridManager.StructColumnInfo();

            // configuramos con valores por defecto
            objColumnInfo.BandName = "ArticulosDelegacion";
            // These band-level settings are set once and stay the same for all six columns.
            objColumnInfo.AllowFiltering = true;
            objColumnInfo.AllowGrouping = false;
            objColumnInfo.AllowSummary = AllowRowSummaries.False;
            //obtenemos y añadimos a la matriz las columnas a mostrar configurando a "true" la propiedad que corresponda
            objColumnInfo.ColumnName = "Empresa";
            objColumnInfo.ColumnCaption = "C. Empresa";
            objColumnInfo.Width = 150;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Left;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "DescEmpresa";
            objColumnInfo.ColumnCaption = "D. Empresa";
            // Marked external; its value is written per row by Grid_InitializeRow from the company
            // read.
            objColumnInfo.ExternalColumn = true;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 150;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "Articulo";
            objColumnInfo.ColumnCaption = "C. Artículo";
            objColumnInfo.ExternalColumn = false;
            objColumnInfo.ReadOnly = false;
            // The edit button plus RaiseManagedClickCellButton route clicks on this cell to the
            // manager's handler, which opens the article search.
            objColumnInfo.EditButton = true;
            objColumnInfo.Width = 150;
            objColumnInfo.RaiseManagedClickCellButton = true;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "DescArticulo";
            objColumnInfo.ColumnCaption = "D. Artículo";
            objColumnInfo.ExternalColumn = true;
            // Both are switched back off here so they don't carry over into the remaining columns.
            objColumnInfo.EditButton = false;
            objColumnInfo.ReadOnly = true;
            objColumnInfo.Width = 150;
            objColumnInfo.RaiseManagedClickCellButton = false;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "Precio";
            objColumnInfo.ColumnCaption = "Precio";            
            objColumnInfo.ExternalColumn = false;
            objColumnInfo.ReadOnly = false;
            objColumnInfo.Decimal = true;
            objColumnInfo.Precision = 2;
            objColumnInfo.Width = 150;
            objColumnInfo.ColHAlignment = Zalvovex.WinForms.Util.ColHAlignment.Right;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);

            objColumnInfo.ColumnName = "Descuento";
            objColumnInfo.ColumnCaption = "Descuento";            
            objColumnInfo.Width = 150;
            this.objZalvovexUltraGridManagerPrecios.AddVisibleColumn(objColumnInfo);
            // configuramos con los valores para el manager
            this.objZalvovexUltraGridManagerPrecios.CoreAccess = this.getCore();
            this.objZalvovexUltraGridManagerPrecios.Autosave = false;
            this.objZalvovexUltraGridManagerPrecios.UseFixedAddRowFeature = false;

            this.objZalvovexUltraGridManagerPrecios.SetSource(bcArticulos);
            this.objZalvovexUltraGridManagerPrecios.Start();
        }

        /// <summary>
        /// Metodo para completar los datos mediante consultas
        /// </summary>
        private void Grid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Runs for each row the grid initializes, so every row costs one company read and one
            // article read from the core.
            ArticulosDelegacion objArticulosDelegacion = (ArticulosDelegacion)e.Row.ListObject;
            
            EmpresaOrathor objEmpresa = getCore().readEmpresaOrathor(objArticulosDelegacion.Empresa);
            // If a lookup returns null, the matching description cell is left unchanged.
            if (objEmpresa != null)
                e.Row.Cells["DescEmpresa"].Value = ((Empresa)objEmpresa).Denominacion;

            Articulo objArticulo = getCore().readArticulo(objArticulosDelegacion.Empresa, objArticulosDelegacion.Articulo);
            if (objArticulo != null)
                e.Row.Cells["DescArticulo"].Value = objArticulo.Descripcion;


        }

        private void objZalvovexUltraGridManagerPrecios_ManagedClickCellButton(object sender, Zalvovex.WinForms.Util.GridManagedClickCellButonEventArgs e)
        {
            // Acts only on a cell click whose lock result is TryLock or AlreadyLocked, and only
            // for the Articulo column; other columns and other lock results are ignored.
            if (e.BaseEvent.Cell != null)
            {
                if ((e.LockingResult == VelvoRia.Utils.Enums.LockingResult.TryLock) || (e.LockingResult == VelvoRia.Utils.Enums.LockingResult.AlreadyLocked))
                {
                    if (e.BaseEvent.Cell.Column.Key.Equals("Articulo"))
                    {                        
                        // The search dialog is opened with the row's current Empresa value as
                        // text.
                        using (ArticuloSearchBoundForm frm = new ArticuloSearchBoundForm(e.BaseEvent.Cell.Row.Cells["Empresa"].Value.ToString()))                        
                        {
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                Articulo objArticulo = (Articulo)frm.getSelectedObject();
                                if (objArticulo != null)
                                {
                                    // Empresa is overwritten with the chosen article's company and
                                    // its description is re-read, so code, company and both
                                    // descriptions stay consistent even if the article comes from
                                    // another company.
                                    e.BaseEvent.Cell.Value = objArticulo.CodArticulo;
                                    e.BaseEvent.Cell.Row.Cells["DescArticulo"].Value = objArticulo.Descripcion;
                                    e.BaseEvent.Cell.Row.Cells["Empresa"].Value = objArticulo.CodEmpresa;
                                    e.BaseEvent.Cell.Row.Cells["DescEmpresa"].Value = ((VelvoRia.Core.Comunes.Empresa)getCore().readEmpresaOrathor(objArticulo.CodEmpresa)).Denominacion;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Métodos para tratamiento del core
        private VelvoRia.Core.ICore getCore()
        {

            // The first caller, normally InitializeForm during construction, creates the core, and
            // all later reads share it.
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore;
        }

        private void releaseCore()
        {
            // Disposes only if a core was ever created.
            if (objCore != null)
                objCore.Dispose();
        }

        #endregion

        #region Funcionalidad del form
        /// <summary>
        /// Comprueba los datos Obligatorios de la tabla
        /// </summary>
        private Boolean ComprobarDatosGrid()
        {
            // bCorrecto also gates the duplicate scan: once one duplicate has been found, no
            // further duplicate scans run.
            Boolean bCorrecto = true;
            String sTexto = "";
            String sDescripcion = string.Empty;
            Int32 iFila = 0;
            int iContFilaDupli = 0;
            int iFilaActDupli = 0;
            //Chequeo de datos bien introducidos
            foreach (UltraGridRow row in objZalvovexWinGridArticulos.Rows)
            {
                iFila++;
                // Row numbers in messages start at 1 in grid order; the required checks compare
                // with DBNull.Value, so only a cell holding DBNull counts as empty.
                if (row.Cells["ArtCod"].Value == DBNull.Value)
                {
                    sTexto = sTexto + "Fila " + Convert.ToString(iFila) + ", Columna \"C. Artículo\": Debe introducir un artículo obligatoriamente o borrar la fila\n";
                }
                if (row.Cells["Precio"].Value == DBNull.Value)
                {
                    sTexto = sTexto + "Fila " + Convert.ToString(iFila) + ", Columna \"Precio\": Debe introducir un precio obligatoriamente o borrar la fila\n";
                }
                if (row.Cells["Descuento"].Value == DBNull.Value)
                {
                    sTexto = sTexto + "Fila " + Convert.ToString(iFila) + ", Columna \"Descuento\": Debe introducir un % de descuento obligatoriamente o borrar la fila\n";
                }
                // Only values above 100 are rejected, so 100 itself passes; DBNull cells are
                // skipped first so Convert.ToDecimal is not given DBNull.
                if ((row.Cells["Descuento"].Value != DBNull.Value) && (Convert.ToDecimal(row.Cells["Descuento"].Value) > 100))
                {
                    sTexto = sTexto + "Fila " + Convert.ToString(iFila) + ", Columna \"Descuento\": El % de Descuento no debe ser mayor a 100\n";
                }
                if (row.Cells["ArtCod"].Value != DBNull.Value)
                {
                    sDescripcion = row.Cells["ArtCod"].Text;
                    if (bCorrecto)
                    {
                        // Scans every row, including the current one, comparing trimmed upper-case
                        // text; the current row matches itself, so a count above 1 means a repeat.
                        // Example: for rows "a1", "B2", " A1 ", the scan from row 1 reaches count
                        // 2 at row 3 and adds "Fila 3, Error : Registro Duplicado".
                        foreach (UltraGridRow newrow in objZalvovexWinGridArticulos.Rows)
                        {
                            iFilaActDupli++;
                            if (newrow.Cells["ArtCod"].Text.ToUpper().Trim() == sDescripcion.ToUpper().Trim())
                            {
                                iContFilaDupli++;
                                if (iContFilaDupli > 1)
                                {
                                    sTexto = sTexto + "Fila " + iFilaActDupli + ", Error : Registro Duplicado \n";
                                    bCorrecto = false;
                                }
                            }
                        }
                    }
                    // Counters reset so the next outer row starts its scan from zero.
                    iContFilaDupli = 0;
                    iFilaActDupli = 0;
                }
            }

            // Any collected message goes to the error icon beside the grid and makes the result
            // false; an empty text clears a previous error.
            if (!sTexto.Equals(""))
            {
                objErrorProviderGridArticulos.SetError(objZalvovexWinGridArticulos, sTexto);
                bCorrecto = false;
            }
            else
            {
                objErrorProviderGridArticulos.SetError(objZalvovexWinGridArticulos, "");
            }
            return bCorrecto;
        }

        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only client and delegation are set here; the other values are entered in the
                // grid.
                ArticulosDelegacion articulo = new ArticulosDelegacion();
                articulo.Cliente = this.iCodigoCliente;
                articulo.Delegacion = this.sCodigoDelegacion;
                this.bcArticulos.Add(articulo);
            }
            catch (GarlaVan.BrariTorException gex)
            {
                // Both catch blocks log the exception and show the standard error message, so a
                // failure leaves the form open.
                BrariTor.Log.LogException(gex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }

        }
        private void objZalvovexButtonConfirmar_Click(object sender, EventArgs e)
        {
            // When validation returns false, its messages are already shown on the grid's error
            // icon.
            if (ComprobarDatosGrid())
            {

            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, EventArgs e)
        {
            try
            {
                // Restarts the manager on the container it already holds; unlike the copy and
                // discount buttons it does not re-read the lines from the core. It also clears any
                // validation error shown on the grid.
                objZalvovexUltraGridManagerPrecios.Start();
                objErrorProviderGridArticulos.SetError(this.objZalvovexWinGridArticulos, "");
            }
            catch (GarlaVan.BrariTorException gex)
            {
                BrariTor.Log.LogException(gex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(gex);
            }
            catch (Exception ex)
            {
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>
        /// Metodo para destruir el objeto core.
        /// </summary>
        private void FormArticulosDelegacion_Closed(object sender, EventArgs e)
        {
            // Disposes the shared core once the window has closed.
            releaseCore();
        }

        #endregion

        #region Implementation of IScreenId
        /// <summary>
        /// Implement the method of the screen Id
        /// </summary>
        public void setScreenId()
        {

            VelvoRia.WinForms.Util.ScreenId objScreenId;

            // Area "03" and screen "0300003", the same screen code used for localization in the
            // constructor.
            objScreenId = new VelvoRia.WinForms.Util.ScreenId("03", "0300003");

            // The ScreenId is appended to the title by string concatenation, so its ToString text
            // is what appears.
            this.Text += objScreenId;
        }
        #endregion

        private void objZalvovexButtonArticulos_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the client code as text; after it closes, InitializeForm
                // re-reads header and lines so the grid shows whatever the dialog changed.
                VelvoRia.WinForms.Terceros.FormCopiaDeArticulos objForm =
                    new VelvoRia.WinForms.Terceros.FormCopiaDeArticulos(this.iCodigoCliente.ToString(), this.sCodigoDelegacion);
                objForm.ShowDialog();
                this.InitializeForm();
            }
            catch (Exception ex)
            {
                // Errors here go to the exception dialog instead of the log-and-message path used
                // by the insert and refresh buttons.
                Zalvovex.WinForms.Util.FormException objForm = new Zalvovex.WinForms.Util.FormException(ex);
                objForm.ShowDialog();
            }
        }

        private void objZalvovexButtonDescuento_Click(object sender, EventArgs e)
        {
            try
            {
                VelvoRia.WinForms.Terceros.FormAplicarDescuentoArticulos objForm =
                    new VelvoRia.WinForms.Terceros.FormAplicarDescuentoArticulos(this.iCodigoCliente.ToString(), this.sCodigoDelegacion);
                objForm.ShowDialog();
                // Same reload pattern as the copy button, run after the discount dialog closes.
                this.InitializeForm();
            }
            catch (Exception ex)
            {
                Zalvovex.WinForms.Util.FormException objForm = new Zalvovex.WinForms.Util.FormException(ex);
                objForm.ShowDialog();
            }
        }
    }
}
