/*
 * Lists issued invoices in a Windows Forms screen. The user picks an invoice type, a date range,
 * an optional customer and an accounted flag, plus filters specific to the type; Buscar runs the
 * matching query and binds the result to a grid with two named levels. Each type-specific filter
 * group sits in its own panel, which the type combo enables. Inside the Promocion and cost-centre
 * panels, each code field unlocks the next one only after its own code is found in the database on
 * Leave. Code fields are checked on Leave, which also fills the read-only description beside them,
 * and again by the Validar methods just before a search. One ErrorProvider per code field shows
 * the failures. Empty filters are sent to the queries as "%", and the grid helper, with its
 * columns and role, is rebuilt for each non-empty result.
 */
using System;
using System.Data;

namespace ORATHOR.ModuloFacturacion.Listados
{
    /// <summary>
    /// Formulario: FormListadoFacturasEmitidas
    /// </summary>

    public class FormListadoFacturasEmitidas : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region CONSTRUCTORES

        /// <summary>
        /// Constructor
        /// </summary>

        public FormListadoFacturasEmitidas()
        {
            // InitializeComponent must run first because every later call in this constructor
            // touches controls it creates; InitializeForm then sets images, loads the type combo
            // and sets the default filter values.
            InitializeComponent();
            InitializeForm();
            // Walks the form's controls with the identifier "0600112" and the current user's
            // language; it runs after both init calls so every control already exists with its
            // designer text.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0600112", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs last so the screen identifier is appended to the form title as it stands after
            // the pass above.
            setScreenId();
        }
        #endregion
        #region DEFINICION DE CAMPOS

        //TODAS LAS DEFINICIONES DE CAMPOS DEBEN SER GENERADAS POR EL WIZARD, NUNCA POR MANO
        //TENER LAS DEFINICIONES DE LOS CAMPOS AYUDA A RENDIMIENTO, PARA REFERENCIAR mas rapido a l objeto del formulario

        // Declaracion de objetos:
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One ErrorProvider per code editor (Cliente, Promocion, Presupuesto, Partida, Nivel1 to
        /// Nivel4, Obra), so each field's icon and message can be set or cleared on its own;
        /// AsignarErrorProviders places each icon at the left of its editor.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoCliente;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoPromocion;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoPresupuesto;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoPartida;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoNivel1;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoNivel2;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoNivel3;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoNivel4;
        private System.Windows.Forms.ErrorProvider objerrorProviderCodigoObra;
        /// <summary>
        /// Comunes holds the filters every search uses: type, dates, customer and the accounted
        /// flag. The other three panels start disabled in the designer, and
        /// objZalvovexComboEditorTipoFactura_ValueChanged enables at most one of them.
        /// </summary>
        private WelriTor.ZalvovexPanel objZalvovexPanelComunes;
        /// <summary>
        /// Cost-centre panel for Nivel1 to Nivel4; only the Nivel1 code editor and its search
        /// button start enabled, and the deeper levels open one at a time from the Leave handlers.
        /// </summary>
        private WelriTor.ZalvovexPanel objZalvovexPanelEmitidasCentroCostos;
        /// <summary>
        /// Obra panel: one code editor, its search button and a read-only description; its code
        /// reaches the query as typed, without the "%" substitution the other filters get.
        /// </summary>
        private WelriTor.ZalvovexPanel objZalvovexPanelObra;
        /// <summary>
        /// Promocion panel; besides the Promocion, Presupuesto and Partida fields it holds
        /// objZalvovexOptionSetTipo, whose value is sent to a query only in the "Emitidas
        /// Promocion" branch of the search.
        /// </summary>
        private WelriTor.ZalvovexPanel objZalvovexPanelEmitidasPromocion;
        /// <summary>
        /// Drop-down list filled by CargarComboTiposFacturasEmitidas; its selected item's DataValue
        /// is compared against fixed strings both in ValueChanged and in
        /// objZalvovexButtonBuscar_Click, so those strings have to match what the loader puts in
        /// the list.
        /// </summary>
        private WelriTor.ZalvovexComboEditor objZalvovexComboEditorTipoFactura;
        private WelriTor.ZalvovexLabel objZalvovexLabelTipoFactura;
        /// <summary>
        /// Its Checked value is passed to every query branch as is; neither the type change nor any
        /// other handler here resets it.
        /// </summary>
        private WelriTor.ZalvovexCheckEditor objZalvovexCheckEditorContabilizada;
        /// <summary>
        /// Description editors like this one are disabled in the designer and are written only by
        /// code, from a search table or a Leave lookup.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionCliente;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaCliente;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoCliente;
        private WelriTor.ZalvovexLabel objZalvovexLabelCliente;
        /// <summary>
        /// Both date editors go straight into every query call; InitializeForm sets only
        /// FechaDesde.
        /// </summary>
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaHasta;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaDesde;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaHasta;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaDesde;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetTipo;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPartida;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPartida;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPartida;
        private WelriTor.ZalvovexLabel objZalvovexLabelPartida;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPresupuesto;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPresupuesto;
        private WelriTor.ZalvovexLabel objZalvovexLabelPresupuesto;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPromocion;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoPromocion;
        private WelriTor.ZalvovexLabel objZalvovexLabelPromocion;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel4;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel4;
        private WelriTor.ZalvovexLabel objZalvovexLabelnivel4;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel3;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel3;
        private WelriTor.ZalvovexLabel objZalvovexLabelNivel3;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel2;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel2;
        private WelriTor.ZalvovexLabel objZalvovexLabelNivel2;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionNivel1;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaNivel1;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoNivel1;
        private WelriTor.ZalvovexLabel objZalvovexLabelNivel1;
        /// <summary>
        /// Bound in CargaDatos through a grid helper given the two level names "Facturas" and
        /// "Lineas", or bound to an empty DataSet when a search returns nothing.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridFacturasEmitidas;
        /// <summary>
        /// Its click handler is the only place in this form where the invoice list queries run.
        /// </summary>
        private WelriTor.ZalvovexButton objZalvovexButtonBuscar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionObra;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaObra;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoObra;
        private WelriTor.ZalvovexLabel objZalvovexLabelObra;
        #endregion

        #region MÉTODOS AUXILIARES

        // Roles
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore on first use and then reused for every later role lookup on
        /// this form instance.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

        //GRIDS:
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClass;
        /// <summary>
        /// Replaced by a new helper on each call to CargaDatos, so columns, identifiers and role
        /// are set up again for every non-empty result.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridBaseClass objZalvovexGridBaseClassFacturas;
        /// <summary>
        /// Libera los recursos que se estén utilizando en el momento, generalmente identificadores del sistema.
        /// </summary>
        /// <param name="disposing">true si los objetos administrados deben eliminarse; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path disposes the components container, which holds the nine
            // ErrorProviders created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, after the container, so the Form's own
            // cleanup always happens.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creacion de los controles, layout, posiciones, y asigna propiedades
        /// de los objetos del formulario
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem objUltraListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem objUltraListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem objUltraListItem2 = new Infragistics.Win.ValueListItem();
            this.objZalvovexComboEditorTipoFactura = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexLabelTipoFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelComunes = new WelriTor.ZalvovexPanel();
            this.objZalvovexCheckEditorContabilizada = new WelriTor.ZalvovexCheckEditor();
            this.objZalvovexTextEditorDescripcionCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoCliente = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorFechaDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexLabelFechaHasta = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelFechaDesde = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelEmitidasPromocion = new WelriTor.ZalvovexPanel();
            this.objZalvovexOptionSetTipo = new WelriTor.ZalvovexOptionSet();
            this.objZalvovexTextEditorDescripcionPartida = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPartida = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPartida = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPartida = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPresupuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPresupuesto = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPresupuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoPromocion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelPromocion = new WelriTor.ZalvovexLabel();
            this.objZalvovexPanelEmitidasCentroCostos = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcionNivel4 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaNivel4 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoNivel4 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelnivel4 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionNivel3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaNivel3 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoNivel3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel3 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionNivel2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaNivel2 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoNivel2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel2 = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorDescripcionNivel1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaNivel1 = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoNivel1 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNivel1 = new WelriTor.ZalvovexLabel();
            this.objZalvovexWinGridFacturasEmitidas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonBuscar = new WelriTor.ZalvovexButton();
            this.objerrorProviderCodigoCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoPromocion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoPresupuesto = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoPartida = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoNivel1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoNivel2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoNivel3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objerrorProviderCodigoNivel4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelObra = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorDescripcionObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaObra = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCodigoObra = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelObra = new WelriTor.ZalvovexLabel();
            this.objerrorProviderCodigoObra = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).BeginInit();
            this.objZalvovexPanelComunes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).BeginInit();
            this.objZalvovexPanelEmitidasPromocion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).BeginInit();
            this.objZalvovexPanelEmitidasCentroCostos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasEmitidas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPromocion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPresupuesto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPartida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel4)).BeginInit();
            this.objZalvovexPanelObra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoObra)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexComboEditorTipoFactura
            // 
            this.objZalvovexComboEditorTipoFactura.Clave = false;
            this.objZalvovexComboEditorTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipoFactura.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.objZalvovexComboEditorTipoFactura.Location = new System.Drawing.Point(82, 5);
            this.objZalvovexComboEditorTipoFactura.ModificableDiseño = true;
            this.objZalvovexComboEditorTipoFactura.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipoFactura.ModificableVisible = false;
            this.objZalvovexComboEditorTipoFactura.Name = "objZalvovexComboEditorTipoFactura";
            this.objZalvovexComboEditorTipoFactura.ZalvovexVisible = true;
            this.objZalvovexComboEditorTipoFactura.Size = new System.Drawing.Size(144, 21);
            this.objZalvovexComboEditorTipoFactura.SoloLectura = false;
            this.objZalvovexComboEditorTipoFactura.TabIndex = 1;
            this.objZalvovexComboEditorTipoFactura.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorTipoFactura_ValueChanged);
            // 
            // objZalvovexLabelTipoFactura
            // 
            this.objZalvovexLabelTipoFactura.Clave = false;
            this.objZalvovexLabelTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipoFactura.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelTipoFactura.ModificableDiseño = true;
            this.objZalvovexLabelTipoFactura.ModificableHabilitado = true;
            this.objZalvovexLabelTipoFactura.ModificableVisible = true;
            this.objZalvovexLabelTipoFactura.Name = "objZalvovexLabelTipoFactura";
            this.objZalvovexLabelTipoFactura.ZalvovexVisible = true;
            this.objZalvovexLabelTipoFactura.Size = new System.Drawing.Size(67, 14);
            this.objZalvovexLabelTipoFactura.SoloLectura = false;
            this.objZalvovexLabelTipoFactura.TabIndex = 0;
            this.objZalvovexLabelTipoFactura.Text = "Tipo factura";
            // 
            // objZalvovexPanelComunes
            // 
            this.objZalvovexPanelComunes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelComunes.Clave = false;
            this.objZalvovexPanelComunes.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexCheckEditorContabilizada);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexTextEditorDescripcionCliente);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexButtonBusquedaCliente);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexTextEditorCodigoCliente);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexLabelCliente);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexDateTimeEditorFechaHasta);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexDateTimeEditorFechaDesde);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexLabelFechaHasta);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexLabelFechaDesde);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexComboEditorTipoFactura);
            this.objZalvovexPanelComunes.Controls.Add(this.objZalvovexLabelTipoFactura);
            this.objZalvovexPanelComunes.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelComunes.ModificableDiseño = true;
            this.objZalvovexPanelComunes.ModificableHabilitado = true;
            this.objZalvovexPanelComunes.ModificableVisible = false;
            this.objZalvovexPanelComunes.Name = "objZalvovexPanelComunes";
            this.objZalvovexPanelComunes.ZalvovexVisible = true;
            this.objZalvovexPanelComunes.Size = new System.Drawing.Size(591, 62);
            this.objZalvovexPanelComunes.SoloLectura = false;
            this.objZalvovexPanelComunes.TabIndex = 0;
            // 
            // objZalvovexCheckEditorContabilizada
            // 
            this.objZalvovexCheckEditorContabilizada.Clave = false;
            this.objZalvovexCheckEditorContabilizada.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorContabilizada.Location = new System.Drawing.Point(493, 36);
            this.objZalvovexCheckEditorContabilizada.ModificableDiseño = true;
            this.objZalvovexCheckEditorContabilizada.ModificableHabilitado = true;
            this.objZalvovexCheckEditorContabilizada.ModificableVisible = true;
            this.objZalvovexCheckEditorContabilizada.Name = "objZalvovexCheckEditorContabilizada";
            this.objZalvovexCheckEditorContabilizada.ZalvovexVisible = true;
            this.objZalvovexCheckEditorContabilizada.Size = new System.Drawing.Size(90, 16);
            this.objZalvovexCheckEditorContabilizada.SoloLectura = false;
            this.objZalvovexCheckEditorContabilizada.TabIndex = 10;
            this.objZalvovexCheckEditorContabilizada.Text = "Contabilizada";
            // 
            // objZalvovexTextEditorDescripcionCliente
            // 
            this.objZalvovexTextEditorDescripcionCliente.AutoSize = false;
            this.objZalvovexTextEditorDescripcionCliente.Clave = false;
            this.objZalvovexTextEditorDescripcionCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionCliente.Enabled = false;
            this.objZalvovexTextEditorDescripcionCliente.Location = new System.Drawing.Point(164, 34);
            this.objZalvovexTextEditorDescripcionCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCliente.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCliente.Name = "objZalvovexTextEditorDescripcionCliente";
            this.objZalvovexTextEditorDescripcionCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionCliente.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionCliente.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCliente.TabIndex = 9;
            // 
            // objZalvovexButtonBusquedaCliente
            // 
            this.objZalvovexButtonBusquedaCliente.Clave = false;
            this.objZalvovexButtonBusquedaCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaCliente.Location = new System.Drawing.Point(124, 32);
            this.objZalvovexButtonBusquedaCliente.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaCliente.ModificableVisible = true;
            this.objZalvovexButtonBusquedaCliente.Name = "objZalvovexButtonBusquedaCliente";
            this.objZalvovexButtonBusquedaCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaCliente.SoloLectura = false;
            this.objZalvovexButtonBusquedaCliente.TabIndex = 8;
            this.objZalvovexButtonBusquedaCliente.Text = "B";
            this.objZalvovexButtonBusquedaCliente.Click += new System.EventHandler(this.objZalvovexButtonBusquedaCliente_Click);
            // 
            // objZalvovexTextEditorCodigoCliente
            // 
            this.objZalvovexTextEditorCodigoCliente.AutoSize = false;
            this.objZalvovexTextEditorCodigoCliente.Clave = false;
            this.objZalvovexTextEditorCodigoCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCliente.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoCliente.Location = new System.Drawing.Point(82, 34);
            this.objZalvovexTextEditorCodigoCliente.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCliente.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCliente.Name = "objZalvovexTextEditorCodigoCliente";
            this.objZalvovexTextEditorCodigoCliente.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoCliente.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoCliente.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCliente.TabIndex = 7;
            this.objZalvovexTextEditorCodigoCliente.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoCliente_Leave);
            // 
            // objZalvovexLabelCliente
            // 
            this.objZalvovexLabelCliente.Clave = false;
            this.objZalvovexLabelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCliente.Location = new System.Drawing.Point(8, 37);
            this.objZalvovexLabelCliente.ModificableDiseño = true;
            this.objZalvovexLabelCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCliente.ModificableVisible = true;
            this.objZalvovexLabelCliente.Name = "objZalvovexLabelCliente";
            this.objZalvovexLabelCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCliente.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelCliente.SoloLectura = false;
            this.objZalvovexLabelCliente.TabIndex = 6;
            this.objZalvovexLabelCliente.Text = "Cliente";
            // 
            // objZalvovexDateTimeEditorFechaHasta
            // 
            this.objZalvovexDateTimeEditorFechaHasta.Clave = false;
            this.objZalvovexDateTimeEditorFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaHasta.Location = new System.Drawing.Point(498, 5);
            this.objZalvovexDateTimeEditorFechaHasta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaHasta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Name = "objZalvovexDateTimeEditorFechaHasta";
            this.objZalvovexDateTimeEditorFechaHasta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaHasta.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaHasta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaHasta.TabIndex = 5;
            // 
            // objZalvovexDateTimeEditorFechaDesde
            // 
            this.objZalvovexDateTimeEditorFechaDesde.Clave = false;
            this.objZalvovexDateTimeEditorFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaDesde.Location = new System.Drawing.Point(322, 5);
            this.objZalvovexDateTimeEditorFechaDesde.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaDesde.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Name = "objZalvovexDateTimeEditorFechaDesde";
            this.objZalvovexDateTimeEditorFechaDesde.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaDesde.Size = new System.Drawing.Size(85, 21);
            this.objZalvovexDateTimeEditorFechaDesde.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaDesde.TabIndex = 3;
            // 
            // objZalvovexLabelFechaHasta
            // 
            this.objZalvovexLabelFechaHasta.Clave = false;
            this.objZalvovexLabelFechaHasta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaHasta.Location = new System.Drawing.Point(424, 8);
            this.objZalvovexLabelFechaHasta.ModificableDiseño = true;
            this.objZalvovexLabelFechaHasta.ModificableHabilitado = true;
            this.objZalvovexLabelFechaHasta.ModificableVisible = true;
            this.objZalvovexLabelFechaHasta.Name = "objZalvovexLabelFechaHasta";
            this.objZalvovexLabelFechaHasta.ZalvovexVisible = true;
            this.objZalvovexLabelFechaHasta.Size = new System.Drawing.Size(66, 15);
            this.objZalvovexLabelFechaHasta.SoloLectura = false;
            this.objZalvovexLabelFechaHasta.TabIndex = 4;
            this.objZalvovexLabelFechaHasta.Text = "Fecha hasta";
            // 
            // objZalvovexLabelFechaDesde
            // 
            this.objZalvovexLabelFechaDesde.Clave = false;
            this.objZalvovexLabelFechaDesde.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaDesde.Location = new System.Drawing.Point(244, 8);
            this.objZalvovexLabelFechaDesde.ModificableDiseño = true;
            this.objZalvovexLabelFechaDesde.ModificableHabilitado = true;
            this.objZalvovexLabelFechaDesde.ModificableVisible = true;
            this.objZalvovexLabelFechaDesde.Name = "objZalvovexLabelFechaDesde";
            this.objZalvovexLabelFechaDesde.ZalvovexVisible = true;
            this.objZalvovexLabelFechaDesde.Size = new System.Drawing.Size(70, 15);
            this.objZalvovexLabelFechaDesde.SoloLectura = false;
            this.objZalvovexLabelFechaDesde.TabIndex = 2;
            this.objZalvovexLabelFechaDesde.Text = "Fecha desde";
            // 
            // objZalvovexPanelEmitidasPromocion
            // 
            this.objZalvovexPanelEmitidasPromocion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelEmitidasPromocion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelEmitidasPromocion.Clave = false;
            this.objZalvovexPanelEmitidasPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexOptionSetTipo);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorDescripcionPartida);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexButtonBusquedaPartida);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorCodigoPartida);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexLabelPartida);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorDescripcionPresupuesto);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexButtonBusquedaPresupuesto);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorCodigoPresupuesto);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexLabelPresupuesto);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorDescripcionPromocion);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexButtonBusquedaPromocion);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexTextEditorCodigoPromocion);
            this.objZalvovexPanelEmitidasPromocion.Controls.Add(this.objZalvovexLabelPromocion);
            this.objZalvovexPanelEmitidasPromocion.Enabled = false;
            this.objZalvovexPanelEmitidasPromocion.Location = new System.Drawing.Point(8, 78);
            this.objZalvovexPanelEmitidasPromocion.ModificableDiseño = true;
            this.objZalvovexPanelEmitidasPromocion.ModificableHabilitado = true;
            this.objZalvovexPanelEmitidasPromocion.ModificableVisible = false;
            this.objZalvovexPanelEmitidasPromocion.Name = "objZalvovexPanelEmitidasPromocion";
            this.objZalvovexPanelEmitidasPromocion.ZalvovexVisible = true;
            this.objZalvovexPanelEmitidasPromocion.Size = new System.Drawing.Size(742, 62);
            this.objZalvovexPanelEmitidasPromocion.SoloLectura = false;
            this.objZalvovexPanelEmitidasPromocion.TabIndex = 1;
            // 
            // objZalvovexOptionSetTipo
            // 
            this.objZalvovexOptionSetTipo.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSetTipo.Clave = false;
            this.objZalvovexOptionSetTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSetTipo.ItemOrigin = new System.Drawing.Point(4, 0);
            objUltraListItem3.DataValue = "A";
            objUltraListItem3.DisplayText = "Alquiler";
            objUltraListItem1.DataValue = "V";
            objUltraListItem1.DisplayText = "Venta";
            objUltraListItem2.DataValue = "%";
            objUltraListItem2.DisplayText = "Todos";
            this.objZalvovexOptionSetTipo.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            objUltraListItem3,
            objUltraListItem1,
            objUltraListItem2});
            this.objZalvovexOptionSetTipo.ItemSpacingHorizontal = 10;
            this.objZalvovexOptionSetTipo.ItemSpacingVertical = 5;
            this.objZalvovexOptionSetTipo.Location = new System.Drawing.Point(452, 34);
            this.objZalvovexOptionSetTipo.ModificableDiseño = true;
            this.objZalvovexOptionSetTipo.ModificableHabilitado = true;
            this.objZalvovexOptionSetTipo.ModificableVisible = true;
            this.objZalvovexOptionSetTipo.Name = "objZalvovexOptionSetTipo";
            this.objZalvovexOptionSetTipo.ZalvovexVisible = true;
            this.objZalvovexOptionSetTipo.Size = new System.Drawing.Size(196, 21);
            this.objZalvovexOptionSetTipo.SoloLectura = false;
            this.objZalvovexOptionSetTipo.TabIndex = 12;
            // 
            // objZalvovexTextEditorDescripcionPartida
            // 
            this.objZalvovexTextEditorDescripcionPartida.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPartida.Clave = false;
            this.objZalvovexTextEditorDescripcionPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionPartida.Enabled = false;
            this.objZalvovexTextEditorDescripcionPartida.Location = new System.Drawing.Point(164, 34);
            this.objZalvovexTextEditorDescripcionPartida.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPartida.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPartida.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPartida.Name = "objZalvovexTextEditorDescripcionPartida";
            this.objZalvovexTextEditorDescripcionPartida.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPartida.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionPartida.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPartida.TabIndex = 11;
            // 
            // objZalvovexButtonBusquedaPartida
            // 
            this.objZalvovexButtonBusquedaPartida.Clave = false;
            this.objZalvovexButtonBusquedaPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPartida.Enabled = false;
            this.objZalvovexButtonBusquedaPartida.Location = new System.Drawing.Point(124, 32);
            this.objZalvovexButtonBusquedaPartida.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPartida.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPartida.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPartida.Name = "objZalvovexButtonBusquedaPartida";
            this.objZalvovexButtonBusquedaPartida.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPartida.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPartida.SoloLectura = false;
            this.objZalvovexButtonBusquedaPartida.TabIndex = 10;
            this.objZalvovexButtonBusquedaPartida.Text = "B";
            this.objZalvovexButtonBusquedaPartida.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPartida_Click);
            // 
            // objZalvovexTextEditorCodigoPartida
            // 
            this.objZalvovexTextEditorCodigoPartida.AutoSize = false;
            this.objZalvovexTextEditorCodigoPartida.Clave = false;
            this.objZalvovexTextEditorCodigoPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPartida.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPartida.Enabled = false;
            this.objZalvovexTextEditorCodigoPartida.Location = new System.Drawing.Point(82, 34);
            this.objZalvovexTextEditorCodigoPartida.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPartida.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPartida.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPartida.Name = "objZalvovexTextEditorCodigoPartida";
            this.objZalvovexTextEditorCodigoPartida.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPartida.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoPartida.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPartida.TabIndex = 9;
            this.objZalvovexTextEditorCodigoPartida.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPartida_Leave);
            // 
            // objZalvovexLabelPartida
            // 
            this.objZalvovexLabelPartida.Clave = false;
            this.objZalvovexLabelPartida.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPartida.Location = new System.Drawing.Point(9, 37);
            this.objZalvovexLabelPartida.ModificableDiseño = true;
            this.objZalvovexLabelPartida.ModificableHabilitado = true;
            this.objZalvovexLabelPartida.ModificableVisible = true;
            this.objZalvovexLabelPartida.Name = "objZalvovexLabelPartida";
            this.objZalvovexLabelPartida.ZalvovexVisible = true;
            this.objZalvovexLabelPartida.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelPartida.SoloLectura = false;
            this.objZalvovexLabelPartida.TabIndex = 8;
            this.objZalvovexLabelPartida.Text = "Partida";
            // 
            // objZalvovexTextEditorDescripcionPresupuesto
            // 
            this.objZalvovexTextEditorDescripcionPresupuesto.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPresupuesto.Clave = false;
            this.objZalvovexTextEditorDescripcionPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionPresupuesto.Enabled = false;
            this.objZalvovexTextEditorDescripcionPresupuesto.Location = new System.Drawing.Point(534, 5);
            this.objZalvovexTextEditorDescripcionPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPresupuesto.Name = "objZalvovexTextEditorDescripcionPresupuesto";
            this.objZalvovexTextEditorDescripcionPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPresupuesto.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionPresupuesto.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPresupuesto.TabIndex = 7;
            // 
            // objZalvovexButtonBusquedaPresupuesto
            // 
            this.objZalvovexButtonBusquedaPresupuesto.Clave = false;
            this.objZalvovexButtonBusquedaPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPresupuesto.Enabled = false;
            this.objZalvovexButtonBusquedaPresupuesto.Location = new System.Drawing.Point(494, 3);
            this.objZalvovexButtonBusquedaPresupuesto.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPresupuesto.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPresupuesto.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPresupuesto.Name = "objZalvovexButtonBusquedaPresupuesto";
            this.objZalvovexButtonBusquedaPresupuesto.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPresupuesto.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPresupuesto.SoloLectura = false;
            this.objZalvovexButtonBusquedaPresupuesto.TabIndex = 6;
            this.objZalvovexButtonBusquedaPresupuesto.Text = "B";
            this.objZalvovexButtonBusquedaPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPresupuesto_Click);
            // 
            // objZalvovexTextEditorCodigoPresupuesto
            // 
            this.objZalvovexTextEditorCodigoPresupuesto.AutoSize = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Clave = false;
            this.objZalvovexTextEditorCodigoPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPresupuesto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Location = new System.Drawing.Point(452, 5);
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPresupuesto.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPresupuesto.Name = "objZalvovexTextEditorCodigoPresupuesto";
            this.objZalvovexTextEditorCodigoPresupuesto.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPresupuesto.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoPresupuesto.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPresupuesto.TabIndex = 5;
            this.objZalvovexTextEditorCodigoPresupuesto.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPresupuesto_Leave);
            // 
            // objZalvovexLabelPresupuesto
            // 
            this.objZalvovexLabelPresupuesto.Clave = false;
            this.objZalvovexLabelPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPresupuesto.Location = new System.Drawing.Point(378, 8);
            this.objZalvovexLabelPresupuesto.ModificableDiseño = true;
            this.objZalvovexLabelPresupuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPresupuesto.ModificableVisible = true;
            this.objZalvovexLabelPresupuesto.Name = "objZalvovexLabelPresupuesto";
            this.objZalvovexLabelPresupuesto.ZalvovexVisible = true;
            this.objZalvovexLabelPresupuesto.Size = new System.Drawing.Size(68, 15);
            this.objZalvovexLabelPresupuesto.SoloLectura = false;
            this.objZalvovexLabelPresupuesto.TabIndex = 4;
            this.objZalvovexLabelPresupuesto.Text = "Presupuesto";
            // 
            // objZalvovexTextEditorDescripcionPromocion
            // 
            this.objZalvovexTextEditorDescripcionPromocion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPromocion.Clave = false;
            this.objZalvovexTextEditorDescripcionPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionPromocion.Enabled = false;
            this.objZalvovexTextEditorDescripcionPromocion.Location = new System.Drawing.Point(164, 5);
            this.objZalvovexTextEditorDescripcionPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPromocion.Name = "objZalvovexTextEditorDescripcionPromocion";
            this.objZalvovexTextEditorDescripcionPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPromocion.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionPromocion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionPromocion.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaPromocion
            // 
            this.objZalvovexButtonBusquedaPromocion.Clave = false;
            this.objZalvovexButtonBusquedaPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaPromocion.Location = new System.Drawing.Point(124, 3);
            this.objZalvovexButtonBusquedaPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaPromocion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Name = "objZalvovexButtonBusquedaPromocion";
            this.objZalvovexButtonBusquedaPromocion.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaPromocion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaPromocion.SoloLectura = false;
            this.objZalvovexButtonBusquedaPromocion.TabIndex = 2;
            this.objZalvovexButtonBusquedaPromocion.Text = "B";
            this.objZalvovexButtonBusquedaPromocion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaPromocion_Click);
            // 
            // objZalvovexTextEditorCodigoPromocion
            // 
            this.objZalvovexTextEditorCodigoPromocion.AutoSize = false;
            this.objZalvovexTextEditorCodigoPromocion.Clave = false;
            this.objZalvovexTextEditorCodigoPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoPromocion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoPromocion.Location = new System.Drawing.Point(82, 5);
            this.objZalvovexTextEditorCodigoPromocion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoPromocion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoPromocion.Name = "objZalvovexTextEditorCodigoPromocion";
            this.objZalvovexTextEditorCodigoPromocion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoPromocion.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoPromocion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoPromocion.TabIndex = 1;
            this.objZalvovexTextEditorCodigoPromocion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoPromocion_Leave);
            // 
            // objZalvovexLabelPromocion
            // 
            this.objZalvovexLabelPromocion.Clave = false;
            this.objZalvovexLabelPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPromocion.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelPromocion.ModificableDiseño = true;
            this.objZalvovexLabelPromocion.ModificableHabilitado = true;
            this.objZalvovexLabelPromocion.ModificableVisible = true;
            this.objZalvovexLabelPromocion.Name = "objZalvovexLabelPromocion";
            this.objZalvovexLabelPromocion.ZalvovexVisible = true;
            this.objZalvovexLabelPromocion.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelPromocion.SoloLectura = false;
            this.objZalvovexLabelPromocion.TabIndex = 0;
            this.objZalvovexLabelPromocion.Text = "Promoción";
            // 
            // objZalvovexPanelEmitidasCentroCostos
            // 
            this.objZalvovexPanelEmitidasCentroCostos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelEmitidasCentroCostos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelEmitidasCentroCostos.Clave = false;
            this.objZalvovexPanelEmitidasCentroCostos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorDescripcionNivel4);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexButtonBusquedaNivel4);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorCodigoNivel4);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexLabelnivel4);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorDescripcionNivel3);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexButtonBusquedaNivel3);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorCodigoNivel3);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexLabelNivel3);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorDescripcionNivel2);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexButtonBusquedaNivel2);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorCodigoNivel2);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexLabelNivel2);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorDescripcionNivel1);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexButtonBusquedaNivel1);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexTextEditorCodigoNivel1);
            this.objZalvovexPanelEmitidasCentroCostos.Controls.Add(this.objZalvovexLabelNivel1);
            this.objZalvovexPanelEmitidasCentroCostos.Enabled = false;
            this.objZalvovexPanelEmitidasCentroCostos.Location = new System.Drawing.Point(8, 148);
            this.objZalvovexPanelEmitidasCentroCostos.ModificableDiseño = true;
            this.objZalvovexPanelEmitidasCentroCostos.ModificableHabilitado = true;
            this.objZalvovexPanelEmitidasCentroCostos.ModificableVisible = false;
            this.objZalvovexPanelEmitidasCentroCostos.Name = "objZalvovexPanelEmitidasCentroCostos";
            this.objZalvovexPanelEmitidasCentroCostos.ZalvovexVisible = true;
            this.objZalvovexPanelEmitidasCentroCostos.Size = new System.Drawing.Size(742, 62);
            this.objZalvovexPanelEmitidasCentroCostos.SoloLectura = false;
            this.objZalvovexPanelEmitidasCentroCostos.TabIndex = 2;
            // 
            // objZalvovexTextEditorDescripcionNivel4
            // 
            this.objZalvovexTextEditorDescripcionNivel4.AutoSize = false;
            this.objZalvovexTextEditorDescripcionNivel4.Clave = false;
            this.objZalvovexTextEditorDescripcionNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionNivel4.Enabled = false;
            this.objZalvovexTextEditorDescripcionNivel4.Location = new System.Drawing.Point(534, 34);
            this.objZalvovexTextEditorDescripcionNivel4.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionNivel4.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionNivel4.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionNivel4.Name = "objZalvovexTextEditorDescripcionNivel4";
            this.objZalvovexTextEditorDescripcionNivel4.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionNivel4.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionNivel4.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionNivel4.TabIndex = 15;
            // 
            // objZalvovexButtonBusquedaNivel4
            // 
            this.objZalvovexButtonBusquedaNivel4.Clave = false;
            this.objZalvovexButtonBusquedaNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaNivel4.Enabled = false;
            this.objZalvovexButtonBusquedaNivel4.Location = new System.Drawing.Point(494, 32);
            this.objZalvovexButtonBusquedaNivel4.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaNivel4.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaNivel4.ModificableVisible = true;
            this.objZalvovexButtonBusquedaNivel4.Name = "objZalvovexButtonBusquedaNivel4";
            this.objZalvovexButtonBusquedaNivel4.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaNivel4.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaNivel4.SoloLectura = false;
            this.objZalvovexButtonBusquedaNivel4.TabIndex = 14;
            this.objZalvovexButtonBusquedaNivel4.Text = "B";
            this.objZalvovexButtonBusquedaNivel4.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel4_Click);
            // 
            // objZalvovexTextEditorCodigoNivel4
            // 
            this.objZalvovexTextEditorCodigoNivel4.AutoSize = false;
            this.objZalvovexTextEditorCodigoNivel4.Clave = false;
            this.objZalvovexTextEditorCodigoNivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoNivel4.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoNivel4.Enabled = false;
            this.objZalvovexTextEditorCodigoNivel4.Location = new System.Drawing.Point(452, 34);
            this.objZalvovexTextEditorCodigoNivel4.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoNivel4.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoNivel4.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoNivel4.Name = "objZalvovexTextEditorCodigoNivel4";
            this.objZalvovexTextEditorCodigoNivel4.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoNivel4.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoNivel4.SoloLectura = false;
            this.objZalvovexTextEditorCodigoNivel4.TabIndex = 13;
            this.objZalvovexTextEditorCodigoNivel4.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel4_Leave);
            // 
            // objZalvovexLabelnivel4
            // 
            this.objZalvovexLabelnivel4.Clave = false;
            this.objZalvovexLabelnivel4.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelnivel4.Location = new System.Drawing.Point(378, 37);
            this.objZalvovexLabelnivel4.ModificableDiseño = true;
            this.objZalvovexLabelnivel4.ModificableHabilitado = true;
            this.objZalvovexLabelnivel4.ModificableVisible = true;
            this.objZalvovexLabelnivel4.Name = "objZalvovexLabelnivel4";
            this.objZalvovexLabelnivel4.ZalvovexVisible = true;
            this.objZalvovexLabelnivel4.Size = new System.Drawing.Size(68, 15);
            this.objZalvovexLabelnivel4.SoloLectura = false;
            this.objZalvovexLabelnivel4.TabIndex = 12;
            this.objZalvovexLabelnivel4.Text = "Nivel 4";
            // 
            // objZalvovexTextEditorDescripcionNivel3
            // 
            this.objZalvovexTextEditorDescripcionNivel3.AutoSize = false;
            this.objZalvovexTextEditorDescripcionNivel3.Clave = false;
            this.objZalvovexTextEditorDescripcionNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionNivel3.Enabled = false;
            this.objZalvovexTextEditorDescripcionNivel3.Location = new System.Drawing.Point(164, 34);
            this.objZalvovexTextEditorDescripcionNivel3.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionNivel3.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionNivel3.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionNivel3.Name = "objZalvovexTextEditorDescripcionNivel3";
            this.objZalvovexTextEditorDescripcionNivel3.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionNivel3.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionNivel3.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionNivel3.TabIndex = 11;
            // 
            // objZalvovexButtonBusquedaNivel3
            // 
            this.objZalvovexButtonBusquedaNivel3.Clave = false;
            this.objZalvovexButtonBusquedaNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaNivel3.Enabled = false;
            this.objZalvovexButtonBusquedaNivel3.Location = new System.Drawing.Point(124, 32);
            this.objZalvovexButtonBusquedaNivel3.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaNivel3.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaNivel3.ModificableVisible = true;
            this.objZalvovexButtonBusquedaNivel3.Name = "objZalvovexButtonBusquedaNivel3";
            this.objZalvovexButtonBusquedaNivel3.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaNivel3.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaNivel3.SoloLectura = false;
            this.objZalvovexButtonBusquedaNivel3.TabIndex = 10;
            this.objZalvovexButtonBusquedaNivel3.Text = "B";
            this.objZalvovexButtonBusquedaNivel3.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel3_Click);
            // 
            // objZalvovexTextEditorCodigoNivel3
            // 
            this.objZalvovexTextEditorCodigoNivel3.AutoSize = false;
            this.objZalvovexTextEditorCodigoNivel3.Clave = false;
            this.objZalvovexTextEditorCodigoNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoNivel3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoNivel3.Enabled = false;
            this.objZalvovexTextEditorCodigoNivel3.Location = new System.Drawing.Point(82, 34);
            this.objZalvovexTextEditorCodigoNivel3.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoNivel3.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoNivel3.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoNivel3.Name = "objZalvovexTextEditorCodigoNivel3";
            this.objZalvovexTextEditorCodigoNivel3.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoNivel3.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoNivel3.SoloLectura = false;
            this.objZalvovexTextEditorCodigoNivel3.TabIndex = 9;
            this.objZalvovexTextEditorCodigoNivel3.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel3_Leave);
            // 
            // objZalvovexLabelNivel3
            // 
            this.objZalvovexLabelNivel3.Clave = false;
            this.objZalvovexLabelNivel3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel3.Location = new System.Drawing.Point(8, 37);
            this.objZalvovexLabelNivel3.ModificableDiseño = true;
            this.objZalvovexLabelNivel3.ModificableHabilitado = true;
            this.objZalvovexLabelNivel3.ModificableVisible = true;
            this.objZalvovexLabelNivel3.Name = "objZalvovexLabelNivel3";
            this.objZalvovexLabelNivel3.ZalvovexVisible = true;
            this.objZalvovexLabelNivel3.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelNivel3.SoloLectura = false;
            this.objZalvovexLabelNivel3.TabIndex = 8;
            this.objZalvovexLabelNivel3.Text = "Nivel 3";
            // 
            // objZalvovexTextEditorDescripcionNivel2
            // 
            this.objZalvovexTextEditorDescripcionNivel2.AutoSize = false;
            this.objZalvovexTextEditorDescripcionNivel2.Clave = false;
            this.objZalvovexTextEditorDescripcionNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionNivel2.Enabled = false;
            this.objZalvovexTextEditorDescripcionNivel2.Location = new System.Drawing.Point(534, 5);
            this.objZalvovexTextEditorDescripcionNivel2.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionNivel2.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionNivel2.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionNivel2.Name = "objZalvovexTextEditorDescripcionNivel2";
            this.objZalvovexTextEditorDescripcionNivel2.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionNivel2.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionNivel2.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionNivel2.TabIndex = 7;
            // 
            // objZalvovexButtonBusquedaNivel2
            // 
            this.objZalvovexButtonBusquedaNivel2.Clave = false;
            this.objZalvovexButtonBusquedaNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaNivel2.Enabled = false;
            this.objZalvovexButtonBusquedaNivel2.Location = new System.Drawing.Point(494, 3);
            this.objZalvovexButtonBusquedaNivel2.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaNivel2.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaNivel2.ModificableVisible = true;
            this.objZalvovexButtonBusquedaNivel2.Name = "objZalvovexButtonBusquedaNivel2";
            this.objZalvovexButtonBusquedaNivel2.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaNivel2.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaNivel2.SoloLectura = false;
            this.objZalvovexButtonBusquedaNivel2.TabIndex = 6;
            this.objZalvovexButtonBusquedaNivel2.Text = "B";
            this.objZalvovexButtonBusquedaNivel2.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel2_Click);
            // 
            // objZalvovexTextEditorCodigoNivel2
            // 
            this.objZalvovexTextEditorCodigoNivel2.AutoSize = false;
            this.objZalvovexTextEditorCodigoNivel2.Clave = false;
            this.objZalvovexTextEditorCodigoNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoNivel2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoNivel2.Enabled = false;
            this.objZalvovexTextEditorCodigoNivel2.Location = new System.Drawing.Point(452, 5);
            this.objZalvovexTextEditorCodigoNivel2.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoNivel2.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoNivel2.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoNivel2.Name = "objZalvovexTextEditorCodigoNivel2";
            this.objZalvovexTextEditorCodigoNivel2.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoNivel2.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoNivel2.SoloLectura = false;
            this.objZalvovexTextEditorCodigoNivel2.TabIndex = 5;
            this.objZalvovexTextEditorCodigoNivel2.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel2_Leave);
            // 
            // objZalvovexLabelNivel2
            // 
            this.objZalvovexLabelNivel2.Clave = false;
            this.objZalvovexLabelNivel2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel2.Location = new System.Drawing.Point(378, 8);
            this.objZalvovexLabelNivel2.ModificableDiseño = true;
            this.objZalvovexLabelNivel2.ModificableHabilitado = true;
            this.objZalvovexLabelNivel2.ModificableVisible = true;
            this.objZalvovexLabelNivel2.Name = "objZalvovexLabelNivel2";
            this.objZalvovexLabelNivel2.ZalvovexVisible = true;
            this.objZalvovexLabelNivel2.Size = new System.Drawing.Size(68, 15);
            this.objZalvovexLabelNivel2.SoloLectura = false;
            this.objZalvovexLabelNivel2.TabIndex = 4;
            this.objZalvovexLabelNivel2.Text = "Nivel 2";
            // 
            // objZalvovexTextEditorDescripcionNivel1
            // 
            this.objZalvovexTextEditorDescripcionNivel1.AutoSize = false;
            this.objZalvovexTextEditorDescripcionNivel1.Clave = false;
            this.objZalvovexTextEditorDescripcionNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionNivel1.Enabled = false;
            this.objZalvovexTextEditorDescripcionNivel1.Location = new System.Drawing.Point(164, 5);
            this.objZalvovexTextEditorDescripcionNivel1.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionNivel1.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionNivel1.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionNivel1.Name = "objZalvovexTextEditorDescripcionNivel1";
            this.objZalvovexTextEditorDescripcionNivel1.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionNivel1.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionNivel1.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionNivel1.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaNivel1
            // 
            this.objZalvovexButtonBusquedaNivel1.Clave = false;
            this.objZalvovexButtonBusquedaNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaNivel1.Location = new System.Drawing.Point(124, 3);
            this.objZalvovexButtonBusquedaNivel1.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaNivel1.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaNivel1.ModificableVisible = true;
            this.objZalvovexButtonBusquedaNivel1.Name = "objZalvovexButtonBusquedaNivel1";
            this.objZalvovexButtonBusquedaNivel1.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaNivel1.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaNivel1.SoloLectura = false;
            this.objZalvovexButtonBusquedaNivel1.TabIndex = 2;
            this.objZalvovexButtonBusquedaNivel1.Text = "B";
            this.objZalvovexButtonBusquedaNivel1.Click += new System.EventHandler(this.objZalvovexButtonBusquedaNivel1_Click);
            // 
            // objZalvovexTextEditorCodigoNivel1
            // 
            this.objZalvovexTextEditorCodigoNivel1.AutoSize = false;
            this.objZalvovexTextEditorCodigoNivel1.Clave = false;
            this.objZalvovexTextEditorCodigoNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoNivel1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoNivel1.Location = new System.Drawing.Point(82, 5);
            this.objZalvovexTextEditorCodigoNivel1.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoNivel1.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoNivel1.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoNivel1.Name = "objZalvovexTextEditorCodigoNivel1";
            this.objZalvovexTextEditorCodigoNivel1.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoNivel1.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoNivel1.SoloLectura = false;
            this.objZalvovexTextEditorCodigoNivel1.TabIndex = 1;
            this.objZalvovexTextEditorCodigoNivel1.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoNivel1_Leave);
            // 
            // objZalvovexLabelNivel1
            // 
            this.objZalvovexLabelNivel1.Clave = false;
            this.objZalvovexLabelNivel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNivel1.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelNivel1.ModificableDiseño = true;
            this.objZalvovexLabelNivel1.ModificableHabilitado = true;
            this.objZalvovexLabelNivel1.ModificableVisible = true;
            this.objZalvovexLabelNivel1.Name = "objZalvovexLabelNivel1";
            this.objZalvovexLabelNivel1.ZalvovexVisible = true;
            this.objZalvovexLabelNivel1.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelNivel1.SoloLectura = false;
            this.objZalvovexLabelNivel1.TabIndex = 0;
            this.objZalvovexLabelNivel1.Text = "Nivel 1";
            // 
            // objZalvovexWinGridFacturasEmitidas
            // 
            this.objZalvovexWinGridFacturasEmitidas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridFacturasEmitidas.CausesValidation = false;
            this.objZalvovexWinGridFacturasEmitidas.Clave = false;
            this.objZalvovexWinGridFacturasEmitidas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridFacturasEmitidas.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridFacturasEmitidas.Location = new System.Drawing.Point(8, 259);
            this.objZalvovexWinGridFacturasEmitidas.ModificableDiseño = true;
            this.objZalvovexWinGridFacturasEmitidas.ModificableHabilitado = true;
            this.objZalvovexWinGridFacturasEmitidas.ModificableVisible = false;
            this.objZalvovexWinGridFacturasEmitidas.Name = "objZalvovexWinGridFacturasEmitidas";
            this.objZalvovexWinGridFacturasEmitidas.ZalvovexVisible = true;
            this.objZalvovexWinGridFacturasEmitidas.Size = new System.Drawing.Size(742, 380);
            this.objZalvovexWinGridFacturasEmitidas.SoloLectura = false;
            this.objZalvovexWinGridFacturasEmitidas.TabIndex = 4;
            this.objZalvovexWinGridFacturasEmitidas.Text = "Facturas emitidas";
            this.objZalvovexWinGridFacturasEmitidas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButtonBuscar
            // 
            this.objZalvovexButtonBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButtonBuscar.Clave = false;
            this.objZalvovexButtonBuscar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscar.Location = new System.Drawing.Point(672, 8);
            this.objZalvovexButtonBuscar.ModificableDiseño = true;
            this.objZalvovexButtonBuscar.ModificableHabilitado = true;
            this.objZalvovexButtonBuscar.ModificableVisible = true;
            this.objZalvovexButtonBuscar.Name = "objZalvovexButtonBuscar";
            this.objZalvovexButtonBuscar.ZalvovexVisible = true;
            this.objZalvovexButtonBuscar.Size = new System.Drawing.Size(82, 24);
            this.objZalvovexButtonBuscar.SoloLectura = false;
            this.objZalvovexButtonBuscar.TabIndex = 5;
            this.objZalvovexButtonBuscar.Text = "Buscar";
            this.objZalvovexButtonBuscar.Click += new System.EventHandler(this.objZalvovexButtonBuscar_Click);
            // 
            // objerrorProviderCodigoCliente
            // 
            this.objerrorProviderCodigoCliente.ContainerControl = this;
            // 
            // objerrorProviderCodigoPromocion
            // 
            this.objerrorProviderCodigoPromocion.ContainerControl = this;
            // 
            // objerrorProviderCodigoPresupuesto
            // 
            this.objerrorProviderCodigoPresupuesto.ContainerControl = this;
            // 
            // objerrorProviderCodigoPartida
            // 
            this.objerrorProviderCodigoPartida.ContainerControl = this;
            // 
            // objerrorProviderCodigoNivel1
            // 
            this.objerrorProviderCodigoNivel1.ContainerControl = this;
            // 
            // objerrorProviderCodigoNivel2
            // 
            this.objerrorProviderCodigoNivel2.ContainerControl = this;
            // 
            // objerrorProviderCodigoNivel3
            // 
            this.objerrorProviderCodigoNivel3.ContainerControl = this;
            // 
            // objerrorProviderCodigoNivel4
            // 
            this.objerrorProviderCodigoNivel4.ContainerControl = this;
            // 
            // objZalvovexPanelObra
            // 
            this.objZalvovexPanelObra.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelObra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelObra.Clave = false;
            this.objZalvovexPanelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelObra.Controls.Add(this.objZalvovexTextEditorDescripcionObra);
            this.objZalvovexPanelObra.Controls.Add(this.objZalvovexButtonBusquedaObra);
            this.objZalvovexPanelObra.Controls.Add(this.objZalvovexTextEditorCodigoObra);
            this.objZalvovexPanelObra.Controls.Add(this.objZalvovexLabelObra);
            this.objZalvovexPanelObra.Enabled = false;
            this.objZalvovexPanelObra.Location = new System.Drawing.Point(8, 218);
            this.objZalvovexPanelObra.ModificableDiseño = true;
            this.objZalvovexPanelObra.ModificableHabilitado = true;
            this.objZalvovexPanelObra.ModificableVisible = false;
            this.objZalvovexPanelObra.Name = "objZalvovexPanelObra";
            this.objZalvovexPanelObra.ZalvovexVisible = true;
            this.objZalvovexPanelObra.Size = new System.Drawing.Size(742, 33);
            this.objZalvovexPanelObra.SoloLectura = false;
            this.objZalvovexPanelObra.TabIndex = 3;
            // 
            // objZalvovexTextEditorDescripcionObra
            // 
            this.objZalvovexTextEditorDescripcionObra.AutoSize = false;
            this.objZalvovexTextEditorDescripcionObra.Clave = false;
            this.objZalvovexTextEditorDescripcionObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionObra.Enabled = false;
            this.objZalvovexTextEditorDescripcionObra.Location = new System.Drawing.Point(164, 5);
            this.objZalvovexTextEditorDescripcionObra.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionObra.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionObra.Name = "objZalvovexTextEditorDescripcionObra";
            this.objZalvovexTextEditorDescripcionObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionObra.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditorDescripcionObra.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionObra.TabIndex = 3;
            // 
            // objZalvovexButtonBusquedaObra
            // 
            this.objZalvovexButtonBusquedaObra.Clave = false;
            this.objZalvovexButtonBusquedaObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaObra.Location = new System.Drawing.Point(124, 3);
            this.objZalvovexButtonBusquedaObra.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaObra.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaObra.ModificableVisible = true;
            this.objZalvovexButtonBusquedaObra.Name = "objZalvovexButtonBusquedaObra";
            this.objZalvovexButtonBusquedaObra.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaObra.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaObra.SoloLectura = false;
            this.objZalvovexButtonBusquedaObra.TabIndex = 2;
            this.objZalvovexButtonBusquedaObra.Text = "B";
            this.objZalvovexButtonBusquedaObra.Click += new System.EventHandler(this.objZalvovexButtonBusquedaObra_Click);
            // 
            // objZalvovexTextEditorCodigoObra
            // 
            this.objZalvovexTextEditorCodigoObra.AutoSize = false;
            this.objZalvovexTextEditorCodigoObra.Clave = false;
            this.objZalvovexTextEditorCodigoObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoObra.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoObra.Location = new System.Drawing.Point(82, 5);
            this.objZalvovexTextEditorCodigoObra.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoObra.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoObra.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoObra.Name = "objZalvovexTextEditorCodigoObra";
            this.objZalvovexTextEditorCodigoObra.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoObra.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorCodigoObra.SoloLectura = false;
            this.objZalvovexTextEditorCodigoObra.TabIndex = 1;
            this.objZalvovexTextEditorCodigoObra.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoObra_Leave);
            // 
            // objZalvovexLabelObra
            // 
            this.objZalvovexLabelObra.Clave = false;
            this.objZalvovexLabelObra.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelObra.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelObra.ModificableDiseño = true;
            this.objZalvovexLabelObra.ModificableHabilitado = true;
            this.objZalvovexLabelObra.ModificableVisible = true;
            this.objZalvovexLabelObra.Name = "objZalvovexLabelObra";
            this.objZalvovexLabelObra.ZalvovexVisible = true;
            this.objZalvovexLabelObra.Size = new System.Drawing.Size(67, 15);
            this.objZalvovexLabelObra.SoloLectura = false;
            this.objZalvovexLabelObra.TabIndex = 0;
            this.objZalvovexLabelObra.Text = "Cod. Obra";
            // 
            // objerrorProviderCodigoObra
            // 
            this.objerrorProviderCodigoObra.ContainerControl = this;
            // 
            // FormListadoFacturasEmitidas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 647);
            this.Controls.Add(this.objZalvovexPanelObra);
            this.Controls.Add(this.objZalvovexWinGridFacturasEmitidas);
            this.Controls.Add(this.objZalvovexPanelEmitidasCentroCostos);
            this.Controls.Add(this.objZalvovexPanelEmitidasPromocion);
            this.Controls.Add(this.objZalvovexPanelComunes);
            this.Controls.Add(this.objZalvovexButtonBuscar);
            this.Name = "FormListadoFacturasEmitidas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ListadoFacturasEmitidas";
            this.Closed += new System.EventHandler(this.FormListadoFacturasEmitidas_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipoFactura)).EndInit();
            this.objZalvovexPanelComunes.ResumeLayout(false);
            this.objZalvovexPanelComunes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaHasta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaDesde)).EndInit();
            this.objZalvovexPanelEmitidasPromocion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoPromocion)).EndInit();
            this.objZalvovexPanelEmitidasCentroCostos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionNivel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoNivel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridFacturasEmitidas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPromocion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPresupuesto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoPartida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoNivel4)).EndInit();
            this.objZalvovexPanelObra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoObra)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objerrorProviderCodigoObra)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region MÉTODOS

        /// <summary>
        /// Inicialización del formulario
        /// </summary>
        private void InitializeForm()
        {
            // Sets where each error icon appears; the messages themselves are set later by the
            // Leave handlers and the Validar methods.
            AsignarErrorProviders();

            // A grid helper over the results grid and the main connection, kept in
            // objZalvovexGridBaseClass; the helper that loads search results is a different one,
            // created in CargaDatos.
            objZalvovexGridBaseClass = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridFacturasEmitidas,
                ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // Each lookup button gets the same specific-search image; only Buscar, below, gets the
            // generic one.
            objZalvovexButtonBusquedaCliente.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaPromocion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaPresupuesto.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaPartida.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaNivel1.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaNivel2.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaNivel3.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaNivel4.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaObra.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscar.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarGenerico();
            // Loads the type list whose DataValue strings the ValueChanged and Buscar handlers
            // compare against; it is filled before the Value assignments below.
            VelvoRia.LogicaNegocio.Combos.CargarComboTiposFacturasEmitidas(objZalvovexComboEditorTipoFactura);
            objZalvovexOptionSetTipo.Value = "%";
            // If this assignment changes the combo's value, the ValueChanged handler wired in
            // InitializeComponent runs; "Todas" matches none of its three compared strings, so it
            // takes the last branch and leaves all three filter panels disabled.
            objZalvovexComboEditorTipoFactura.Value = "Todas";
            // Starts the range on January 1 of the current year, built from DateTime.Now's year
            // with month 1, day 1 and a midnight time.
            objZalvovexDateTimeEditorFechaDesde.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
        }
        /// <summary>
        /// Asigna los errorprovider
        /// </summary>
        private void AsignarErrorProviders()
        {
            // Every code editor gets the same layout: icon on the left, vertically centred, two
            // pixels from the control; each provider is tied to exactly one editor, so clearing
            // one field's error never hides another's.
            objerrorProviderCodigoCliente.SetIconAlignment(objZalvovexTextEditorCodigoCliente, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoCliente.SetIconPadding(objZalvovexTextEditorCodigoCliente, 2);
            objerrorProviderCodigoPromocion.SetIconAlignment(objZalvovexTextEditorCodigoPromocion, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoPromocion.SetIconPadding(objZalvovexTextEditorCodigoPromocion, 2);
            objerrorProviderCodigoPresupuesto.SetIconAlignment(objZalvovexTextEditorCodigoPresupuesto, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoPresupuesto.SetIconPadding(objZalvovexTextEditorCodigoPresupuesto, 2);
            objerrorProviderCodigoPartida.SetIconAlignment(objZalvovexTextEditorCodigoPartida, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoPartida.SetIconPadding(objZalvovexTextEditorCodigoPartida, 2);
            objerrorProviderCodigoNivel1.SetIconAlignment(objZalvovexTextEditorCodigoNivel1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoNivel1.SetIconPadding(objZalvovexTextEditorCodigoNivel1, 2);
            objerrorProviderCodigoNivel2.SetIconAlignment(objZalvovexTextEditorCodigoNivel2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoNivel2.SetIconPadding(objZalvovexTextEditorCodigoNivel2, 2);
            objerrorProviderCodigoNivel3.SetIconAlignment(objZalvovexTextEditorCodigoNivel3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoNivel3.SetIconPadding(objZalvovexTextEditorCodigoNivel3, 2);
            objerrorProviderCodigoNivel4.SetIconAlignment(objZalvovexTextEditorCodigoNivel4, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoNivel4.SetIconPadding(objZalvovexTextEditorCodigoNivel4, 2);
            objerrorProviderCodigoObra.SetIconAlignment(objZalvovexTextEditorCodigoObra, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            objerrorProviderCodigoObra.SetIconPadding(objZalvovexTextEditorCodigoObra, 2);
        }

        /// <summary>
        /// Evento al cambiar el tipo de factura, activa/desactiva paneles y reinicia el estado.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexComboEditorTipoFactura_ValueChanged(object sender, System.EventArgs e)
        {
            // Empties every code and description in the three type-specific panels so no filter
            // from the previous type reaches the next search; the Cliente fields stay because they
            // belong to the common panel.
            objZalvovexTextEditorCodigoPromocion.Text = "";
            objZalvovexTextEditorDescripcionPromocion.Text = "";
            objZalvovexTextEditorCodigoPresupuesto.Text = "";
            objZalvovexTextEditorDescripcionPresupuesto.Text = "";
            objZalvovexTextEditorCodigoPartida.Text = "";
            objZalvovexTextEditorDescripcionPartida.Text = "";
            objZalvovexTextEditorCodigoNivel1.Text = "";
            objZalvovexTextEditorDescripcionNivel1.Text = "";
            objZalvovexTextEditorCodigoNivel2.Text = "";
            objZalvovexTextEditorDescripcionNivel2.Text = "";
            objZalvovexTextEditorCodigoNivel3.Text = "";
            objZalvovexTextEditorDescripcionNivel3.Text = "";
            objZalvovexTextEditorCodigoNivel4.Text = "";
            objZalvovexTextEditorDescripcionNivel4.Text = "";
            objZalvovexTextEditorCodigoObra.Text = "";
            objZalvovexTextEditorDescripcionObra.Text = "";
            // Clears the error icons of the same eight code editors; the Cliente provider is left
            // alone, matching the fields kept above.
            objerrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");
            objerrorProviderCodigoPresupuesto.SetError(objZalvovexTextEditorCodigoPresupuesto, "");
            objerrorProviderCodigoPartida.SetError(objZalvovexTextEditorCodigoPartida, "");
            objerrorProviderCodigoNivel1.SetError(objZalvovexTextEditorCodigoNivel1, "");
            objerrorProviderCodigoNivel2.SetError(objZalvovexTextEditorCodigoNivel2, "");
            objerrorProviderCodigoNivel3.SetError(objZalvovexTextEditorCodigoNivel3, "");
            objerrorProviderCodigoNivel4.SetError(objZalvovexTextEditorCodigoNivel4, "");
            objerrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");

            objZalvovexOptionSetTipo.Value = "%";

            // SelectedItem.DataValue is compared by Equals against fixed strings. A match enables
            // exactly one of the three panels. Any other type, including "Emitidas Inmovilizado",
            // "Emitidas Gestion" and "Emitidas Manuales", ends in the last branch with all three
            // disabled.
            if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Promocion"))
            {
                objZalvovexPanelEmitidasPromocion.Enabled = true;
                objZalvovexPanelEmitidasCentroCostos.Enabled = false;
                objZalvovexPanelObra.Enabled = false;
            }
            else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Centro Costos"))
            {
                // Only the cost-centre panel opens; inside it Nivel1 is the only editable code
                // until its Leave confirms a value.
                objZalvovexPanelEmitidasCentroCostos.Enabled = true;
                objZalvovexPanelEmitidasPromocion.Enabled = false;                
                objZalvovexPanelObra.Enabled = false;
            }
            else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Obra"))
            {
                // Only the Obra panel opens; it has no chained fields.
                objZalvovexPanelObra.Enabled = true;
                objZalvovexPanelEmitidasCentroCostos.Enabled = false;
                objZalvovexPanelEmitidasPromocion.Enabled = false;
            }
            else
            {
                // Types without specific filters search with the common panel alone.
                objZalvovexPanelObra.Enabled = false;
                objZalvovexPanelEmitidasCentroCostos.Enabled = false;
                objZalvovexPanelEmitidasPromocion.Enabled = false;
            }
        }

        /// <summary>
        /// Evento al pulsar el botón de búsqueda de clientes. Muestra una pantalla de búsqueda de registros de clientes, y si el usuario elige alguno debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaCliente_Click(object sender, System.EventArgs e)
        {
            // Busquedas.Clientes returns a table; only when it has at least one row is the first
            // row used, with column 0 as the customer code. An empty table leaves both fields
            // unchanged.
            DataTable dtClientes = Busquedas.Clientes();
            if (dtClientes.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoCliente.Text = Convert.ToString(dtClientes.Rows[0][0]).Trim();
                // Unlike the other lookups, the description is not read from column 1 but fetched
                // by TeCli.NombreCompleto, with column 0 converted to Int64.
                objZalvovexTextEditorDescripcionCliente.Text = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(Convert.ToInt64(dtClientes.Rows[0][0]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto del cliente, comprueba que el codigo de cliente existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoCliente_Leave(object sender, System.EventArgs e)
        {
            // Description and error are cleared first, so a blank code leaves both empty and any
            // earlier message disappears.
            objZalvovexTextEditorDescripcionCliente.Text = "";
            objerrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "");

            try
            {
                // A blank or whitespace-only code skips the lookup entirely; this is what keeps
                // the customer filter optional.
                if (!objZalvovexTextEditorCodigoCliente.Text.Trim().Equals(""))
                {
                    // Convert.ToInt64 throws FormatException on text such as "12A", which the
                    // catch turns into the "no puede contener caracteres" message. A numeric code
                    // such as "120" is checked with TeCli.Existe and, when found, its full name
                    // fills the description.
                    if (VelvoRia.SQLOrathor.Tablas.TeCli.Existe(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        objZalvovexTextEditorDescripcionCliente.Text = VelvoRia.SQLOrathor.Tablas.TeCli.NombreCompleto(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                    else
                    {
                        objerrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "El código de cliente no existe");
                    }
                }
            }
            catch (FormatException)
            {
                objerrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "El código de cliente no puede contener caracteres");
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de promociones. Muestra una pantalla de búsqueda de registros de promociones, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaPromocion_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the customer search: first row, column 0 as the Promocion code and
            // column 1 as its description, both trimmed, and no change when no row comes back. The
            // Presupuesto controls are not enabled here; only the Leave handler does that.
            DataTable dtPromociones = Busquedas.Promociones();
            if (dtPromociones.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(dtPromociones.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionPromocion.Text = Convert.ToString(dtPromociones.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto de la promocion, comprueba que el codigo de promocion existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoPromocion_Leave(object sender, System.EventArgs e)
        {
            // Clears this field's description and error before the check, so a blank code shows
            // neither.
            objZalvovexTextEditorDescripcionPromocion.Text = "";
            objerrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");

            // Presupuesto and Partida are locked on every Leave, and only Presupuesto is reopened
            // below when the Promocion code exists. This way Promocion, Presupuesto and Partida
            // can only be confirmed in that order. Their text is not cleared here.
            objZalvovexTextEditorCodigoPresupuesto.Enabled = false;
            objZalvovexButtonBusquedaPresupuesto.Enabled = false;
            objZalvovexTextEditorCodigoPartida.Enabled = false;
            objZalvovexButtonBusquedaPartida.Enabled = false;

            if (!objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals(""))
            {
                // Existence is checked with the raw text, with no Int64 conversion as for Cliente,
                // so this handler has no FormatException path.
                if (VelvoRia.SQLOrathor.Tablas.Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionPromocion.Text = VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(objZalvovexTextEditorCodigoPromocion.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                    // Only Presupuesto is reopened; Partida waits for a confirmed Presupuesto on
                    // that field's own Leave.
                    objZalvovexTextEditorCodigoPresupuesto.Enabled = true;
                    objZalvovexButtonBusquedaPresupuesto.Enabled = true;
                }
                else
                {
                    objerrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "El código de promoción no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de presupuestos. Muestra una pantalla de búsqueda de registros de presupuestos, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaPresupuesto_Click(object sender, System.EventArgs e)
        {
            // Passes the current Promocion code text to the search; the result is handled like the
            // other lookups, with the first row and columns 0 and 1.
            DataTable dtPresupuestos = Busquedas.Presupuestos(objZalvovexTextEditorCodigoPromocion.Text);
            if (dtPresupuestos.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPresupuesto.Text = Convert.ToString(dtPresupuestos.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionPresupuesto.Text = Convert.ToString(dtPresupuestos.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto del presupuesto, comprueba que el codigo de presupuesto existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoPresupuesto_Leave(object sender, System.EventArgs e)
        {
            // Same reset as for Promocion, one level down: description and error cleared, and
            // Partida locked until this code is confirmed.
            objZalvovexTextEditorDescripcionPresupuesto.Text = "";
            objerrorProviderCodigoPresupuesto.SetError(objZalvovexTextEditorCodigoPresupuesto, "");
            objZalvovexTextEditorCodigoPartida.Enabled = false;
            objZalvovexButtonBusquedaPartida.Enabled = false;
            if (!objZalvovexTextEditorCodigoPresupuesto.Text.Trim().Equals(""))
            {
                // Existence is checked by the Presupuesto code alone, while the description below
                // is read with both the Promocion and Presupuesto codes.
                if (VelvoRia.SQLOrathor.Tablas.Presu.Existe(objZalvovexTextEditorCodigoPresupuesto.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionPresupuesto.Text = VelvoRia.SQLOrathor.Tablas.Presu.Descripcion(objZalvovexTextEditorCodigoPromocion.Text, objZalvovexTextEditorCodigoPresupuesto.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                    // A found Presupuesto reopens Partida, the last level of this chain.
                    objZalvovexTextEditorCodigoPartida.Enabled = true;
                    objZalvovexButtonBusquedaPartida.Enabled = true;
                }
                else
                {
                    objerrorProviderCodigoPresupuesto.SetError(objZalvovexTextEditorCodigoPresupuesto, "El código de  presupuesto no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de partidas. Muestra una pantalla de búsqueda de registros de partidas, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaPartida_Click(object sender, System.EventArgs e)
        {
            // Receives both parent codes, Promocion and Presupuesto, as they stand in their
            // editors.
            DataTable dtPartidas = Busquedas.Partidas(objZalvovexTextEditorCodigoPromocion.Text, objZalvovexTextEditorCodigoPresupuesto.Text);
            if (dtPartidas.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoPartida.Text = Convert.ToString(dtPartidas.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionPartida.Text = Convert.ToString(dtPartidas.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto de la partida, comprueba que el codigo de partida existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoPartida_Leave(object sender, System.EventArgs e)
        {
            // Last level of the chain, so nothing below it is locked or unlocked; only its
            // description and error are reset.
            objZalvovexTextEditorDescripcionPartida.Text = "";
            objerrorProviderCodigoPartida.SetError(objZalvovexTextEditorCodigoPartida, "");
            if (!objZalvovexTextEditorCodigoPartida.Text.Trim().Equals(""))
            {
                // Existence uses the Partida code alone; the description call takes all three
                // codes, Promocion, Presupuesto and Partida.
                if (VelvoRia.SQLOrathor.Tablas.Presu1.Existe(objZalvovexTextEditorCodigoPartida.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionPartida.Text = VelvoRia.SQLOrathor.Tablas.Presu1.Descripcion(objZalvovexTextEditorCodigoPromocion.Text, objZalvovexTextEditorCodigoPresupuesto.Text, objZalvovexTextEditorCodigoPartida.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    objerrorProviderCodigoPartida.SetError(objZalvovexTextEditorCodigoPartida, "El código de partida no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de centro de costos de nivel 1. Muestra una pantalla de búsqueda de registros de nivel 1, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaNivel1_Click(object sender, System.EventArgs e)
        {
            // The Nivel1 search takes no parent code; first row, columns 0 and 1, as in the other
            // lookups.
            DataTable dtNivel1 = Busquedas.CentroCostosNivel1();
            if (dtNivel1.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoNivel1.Text = Convert.ToString(dtNivel1.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionNivel1.Text = Convert.ToString(dtNivel1.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto centro de costos de nivel 1, comprueba que el codigo de nivel1 existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoNivel1_Leave(object sender, System.EventArgs e)
        {
            // Resets the description and error, then locks Nivel2 to Nivel4, so any change to
            // Nivel1 requires the deeper levels to be confirmed again in order.
            objZalvovexTextEditorDescripcionNivel1.Text = "";
            objerrorProviderCodigoNivel1.SetError(objZalvovexTextEditorCodigoNivel1, "");
            objZalvovexTextEditorCodigoNivel2.Enabled = false;
            objZalvovexButtonBusquedaNivel2.Enabled = false;
            objZalvovexTextEditorCodigoNivel3.Enabled = false;
            objZalvovexButtonBusquedaNivel3.Enabled = false;
            objZalvovexTextEditorCodigoNivel4.Enabled = false;
            objZalvovexButtonBusquedaNivel4.Enabled = false;
            // Example: a Nivel1 code that exists fills the description and reopens Nivel2 only; an
            // unknown one shows the error and leaves Nivel2 to Nivel4 locked.
            if (!objZalvovexTextEditorCodigoNivel1.Text.Trim().Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Admon1.IsNivel1EnBBDD(objZalvovexTextEditorCodigoNivel1.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionNivel1.Text = VelvoRia.SQLOrathor.Tablas.Admon1.Descripcion(objZalvovexTextEditorCodigoNivel1.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                    objZalvovexTextEditorCodigoNivel2.Enabled = true;
                    objZalvovexButtonBusquedaNivel2.Enabled = true;
                }
                else
                {
                    objerrorProviderCodigoNivel1.SetError(objZalvovexTextEditorCodigoNivel1, "El código de nivel1 de centro de costes no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de centro de costos de nivel 2. Muestra una pantalla de búsqueda de registros de nivel 2, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaNivel2_Click(object sender, System.EventArgs e)
        {
            // The Nivel2 search receives the Nivel1 code as typed.
            DataTable dtNivel2 = Busquedas.CentroCostosNivel2(objZalvovexTextEditorCodigoNivel1.Text);
            if (dtNivel2.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoNivel2.Text = Convert.ToString(dtNivel2.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionNivel2.Text = Convert.ToString(dtNivel2.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto centro de costos de nivel 2, comprueba que el codigo de nivel2 existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoNivel2_Leave(object sender, System.EventArgs e)
        {
            // Locks Nivel3 and Nivel4; Nivel2 itself stays editable and nothing above it is
            // touched.
            objZalvovexTextEditorDescripcionNivel2.Text = "";
            objerrorProviderCodigoNivel2.SetError(objZalvovexTextEditorCodigoNivel2, "");
            objZalvovexTextEditorCodigoNivel3.Enabled = false;
            objZalvovexButtonBusquedaNivel3.Enabled = false;
            objZalvovexTextEditorCodigoNivel4.Enabled = false;
            objZalvovexButtonBusquedaNivel4.Enabled = false;
            if (!objZalvovexTextEditorCodigoNivel2.Text.Trim().Equals(""))
            {
                // Existence by the Nivel2 code alone; the description also needs the Nivel1 code.
                if (VelvoRia.SQLOrathor.Tablas.Admon2.IsNivel2EnBBDD(objZalvovexTextEditorCodigoNivel2.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionNivel2.Text = VelvoRia.SQLOrathor.Tablas.Admon2.Descripcion(objZalvovexTextEditorCodigoNivel1.Text, objZalvovexTextEditorCodigoNivel2.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                    objZalvovexTextEditorCodigoNivel3.Enabled = true;
                    objZalvovexButtonBusquedaNivel3.Enabled = true;
                }
                else
                {
                    objerrorProviderCodigoNivel2.SetError(objZalvovexTextEditorCodigoNivel2, "El código de nivel2 de centro de costes no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de centro de costos de nivel 3. Muestra una pantalla de búsqueda de registros de nivel 3, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaNivel3_Click(object sender, System.EventArgs e)
        {
            // The Nivel3 search receives the Nivel1 and Nivel2 codes.
            DataTable dtNivel3 = Busquedas.CentroCostosNivel3(objZalvovexTextEditorCodigoNivel1.Text, objZalvovexTextEditorCodigoNivel2.Text);
            if (dtNivel3.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoNivel3.Text = Convert.ToString(dtNivel3.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionNivel3.Text = Convert.ToString(dtNivel3.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto centro de costos de nivel 3, comprueba que el codigo de nivel3 existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoNivel3_Leave(object sender, System.EventArgs e)
        {
            // Only Nivel4 remains below, so only it is locked.
            objZalvovexTextEditorDescripcionNivel3.Text = "";
            objerrorProviderCodigoNivel3.SetError(objZalvovexTextEditorCodigoNivel3, "");
            objZalvovexTextEditorCodigoNivel4.Enabled = false;
            objZalvovexButtonBusquedaNivel4.Enabled = false;
            if (!objZalvovexTextEditorCodigoNivel3.Text.Trim().Equals(""))
            {
                // Same split as the other levels: existence by the Nivel3 code, description by the
                // full path Nivel1, Nivel2, Nivel3.
                if (VelvoRia.SQLOrathor.Tablas.Admon3.IsNivel3EnBBDD(objZalvovexTextEditorCodigoNivel3.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionNivel3.Text = VelvoRia.SQLOrathor.Tablas.Admon3.Descripcion(objZalvovexTextEditorCodigoNivel1.Text, objZalvovexTextEditorCodigoNivel2.Text, objZalvovexTextEditorCodigoNivel3.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

                    objZalvovexTextEditorCodigoNivel4.Enabled = true;
                    objZalvovexButtonBusquedaNivel4.Enabled = true;
                }
                else
                {
                    objerrorProviderCodigoNivel3.SetError(objZalvovexTextEditorCodigoNivel3, "El código de nivel3 de centro de costes no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de centro de costos de nivel 4. Muestra una pantalla de búsqueda de registros de nivel 4, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaNivel4_Click(object sender, System.EventArgs e)
        {
            // The Nivel4 search receives all three parent codes.
            DataTable dtNivel4 = Busquedas.CentroCostosNivel4(objZalvovexTextEditorCodigoNivel1.Text, objZalvovexTextEditorCodigoNivel2.Text, objZalvovexTextEditorCodigoNivel3.Text);
            if (dtNivel4.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoNivel4.Text = Convert.ToString(dtNivel4.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionNivel4.Text = Convert.ToString(dtNivel4.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto centro de costos de nivel 4, comprueba que el codigo de nivel4 existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoNivel4_Leave(object sender, System.EventArgs e)
        {
            // Bottom level: there are no controls to lock or unlock, only the description and
            // error.
            objZalvovexTextEditorDescripcionNivel4.Text = "";
            objerrorProviderCodigoNivel4.SetError(objZalvovexTextEditorCodigoNivel4, "");
            if (!objZalvovexTextEditorCodigoNivel4.Text.Trim().Equals(""))
            {
                // The description takes the four-code path; existence checks only the Nivel4 code.
                if (VelvoRia.SQLOrathor.Tablas.Admon4.IsNivel4EnBBDD(objZalvovexTextEditorCodigoNivel4.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionNivel4.Text = VelvoRia.SQLOrathor.Tablas.Admon4.Descripcion(objZalvovexTextEditorCodigoNivel1.Text, objZalvovexTextEditorCodigoNivel2.Text, objZalvovexTextEditorCodigoNivel3.Text, objZalvovexTextEditorCodigoNivel4.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    objerrorProviderCodigoNivel4.SetError(objZalvovexTextEditorCodigoNivel4, "El código de nivel4 de centro de costes no existe");
                }
            }
        }
        /// <summary>
        /// Evento al pulsar el botón de búsqueda de obras. Muestra una pantalla de búsqueda de registros de obras, y si el usuario elige alguna debe mostrar el código y descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBusquedaObra_Click(object sender, System.EventArgs e)
        {
            // The Obra search takes no parameter; the first row is used as in the other lookups.
            DataTable dtObras = Busquedas.Obras();
            if (dtObras.Rows.Count > 0)
            {
                objZalvovexTextEditorCodigoObra.Text = Convert.ToString(dtObras.Rows[0][0]).Trim();
                objZalvovexTextEditorDescripcionObra.Text = Convert.ToString(dtObras.Rows[0][1]).Trim();
            }
        }
        /// <summary>
        /// Evento al salir del campo de texto de la obra, comprueba que el codigo de obra existe, y muestra su descripción.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexTextEditorCodigoObra_Leave(object sender, System.EventArgs e)
        {
            // Same reset-then-check pattern as the other code fields; Obra has no dependent
            // controls.
            objZalvovexTextEditorDescripcionObra.Text = "";
            objerrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "");

            if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                if (VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objZalvovexTextEditorDescripcionObra.Text = VelvoRia.SQLOrathor.Tablas.Obra.Descripcion(objZalvovexTextEditorCodigoObra.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    objerrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "El código de obra no existe");
                }
            }
        }
        /// <summary>
        /// Devuelve Verdadero si el cliente existe o el campo está vacío. Falso si escribe el código de cliente y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarCliente()
        {
            // Starts true so a blank field counts as valid; only a non-blank code that is unknown
            // or not numeric turns it false.
            bool valido = true;

            try
            {
                // Mirrors the Leave check without filling the description; it only yields the true
                // or false result plus the error icon, so Buscar can stop before querying.
                if (!objZalvovexTextEditorCodigoCliente.Text.Trim().Equals(""))
                {
                    if (!VelvoRia.SQLOrathor.Tablas.TeCli.Existe(Convert.ToInt64(objZalvovexTextEditorCodigoCliente.Text), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        objerrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "El código de cliente no existe");
                        valido = false;
                    }
                }
            }
            catch (FormatException)
            {
                // A non-numeric code such as "ab" fails here too, with the same message as on
                // Leave.
                objerrorProviderCodigoCliente.SetError(objZalvovexTextEditorCodigoCliente, "El código de cliente no puede contener caracteres");
                valido = false;
            }
            // True when the field is blank or the code is found; false after the error icon has
            // been set.
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si la promoción existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarPromocion()
        {
            // Optional filter: a blank field passes, and any other text is checked with
            // Promocio.Existe.
            bool valido = true;

            if (!objZalvovexTextEditorCodigoPromocion.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "El código de promoción no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si el presupuesto existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarPresupuesto()
        {
            // Existence is checked by the Presupuesto code alone, as on Leave.
            bool valido = true;

            if (!objZalvovexTextEditorCodigoPresupuesto.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Presu.Existe(objZalvovexTextEditorCodigoPresupuesto.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoPresupuesto.SetError(objZalvovexTextEditorCodigoPresupuesto, "El código de  presupuesto no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si la partida existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarPartida()
        {
            // Checked with Presu1.Existe on the Partida code alone.
            bool valido = true;
            if (!objZalvovexTextEditorCodigoPartida.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Presu1.Existe(objZalvovexTextEditorCodigoPartida.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoPartida.SetError(objZalvovexTextEditorCodigoPartida, "El código de partida no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si el centro de costos Nivel 1 existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarNivel1()
        {
            // Buscar chains the four Nivel validators with &&, so they run in order and stop at
            // the first failure.
            bool valido = true;

            if (!objZalvovexTextEditorCodigoNivel1.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Admon1.IsNivel1EnBBDD(objZalvovexTextEditorCodigoNivel1.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoNivel1.SetError(objZalvovexTextEditorCodigoNivel1, "El código de nivel1 de centro de costes no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si el centro de costos Nivel 2 existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarNivel2()
        {
            bool valido = true;
            if (!objZalvovexTextEditorCodigoNivel2.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Admon2.IsNivel2EnBBDD(objZalvovexTextEditorCodigoNivel2.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoNivel2.SetError(objZalvovexTextEditorCodigoNivel2, "El código de nivel2 de centro de costes no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si el centro de costos Nivel 3 existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarNivel3()
        {
            bool valido = true;
            if (!objZalvovexTextEditorCodigoNivel3.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Admon3.IsNivel3EnBBDD(objZalvovexTextEditorCodigoNivel3.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoNivel3.SetError(objZalvovexTextEditorCodigoNivel3, "El código de nivel3 de centro de costes no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si el centro de costos Nivel 4 existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarNivel4()
        {
            bool valido = true;
            if (!objZalvovexTextEditorCodigoNivel4.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Admon4.IsNivel4EnBBDD(objZalvovexTextEditorCodigoNivel4.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoNivel4.SetError(objZalvovexTextEditorCodigoNivel4, "El código de nivel4 de centro de costes no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Devuelve Verdadero si la obra existe o el campo está vacío. Falso si escribe el código y no existe
        /// </summary>
        /// <returns>Booleano</returns>
        private bool ValidarObra()
        {
            // Buscar passes the Obra text to its query only after this returns true.
            bool valido = true;
            if (!objZalvovexTextEditorCodigoObra.Text.Trim().Equals(""))
            {
                if (!VelvoRia.SQLOrathor.Tablas.Obra.Existe(objZalvovexTextEditorCodigoObra.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objerrorProviderCodigoObra.SetError(objZalvovexTextEditorCodigoObra, "El código de obra no existe");
                    valido = false;
                }
            }
            return valido;
        }
        /// <summary>
        /// Evento al pulsar el botón de busqueda, muestra las facturas en el grid en función del tipo de factura y de los filtros que se apliquen.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void objZalvovexButtonBuscar_Click(object sender, System.EventArgs e)
        {
            // Stays null if a type-specific validator fails, which sends control to the
            // empty-result branch at the end.
            DataSet data = null;

            // A failed Cliente check ends the click. The grid keeps its previous contents, and the
            // only feedback is the field's error icon.
            if (ValidarCliente())
            {
                string StrCliente = objZalvovexTextEditorCodigoCliente.Text;
                if (StrCliente.Trim().Equals(""))
                {
                    StrCliente = "%";
                }

                // Each branch calls a different Facturas query. All of them share the date range,
                // DatosUserGeneral.Empresa, the customer and the accounted flag as leading
                // arguments, with the main connection last.
                if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Promocion"))
                {
                    // && short-circuits: with an unknown Promocion the Presupuesto and Partida
                    // checks never run, so only the first failing field gets an icon and data
                    // stays null.
                    if (ValidarPromocion() && ValidarPresupuesto() && ValidarPartida())
                    {
                        string StrPromocion = objZalvovexTextEditorCodigoPromocion.Text;
                        string StrPresupuesto = objZalvovexTextEditorCodigoPresupuesto.Text;
                        string StrPartida = objZalvovexTextEditorCodigoPartida.Text;

                        // Each blank filter is widened to "%" on its own; for example Promocion
                        // "P1" with blank Presupuesto and Partida is sent as "P1", "%", "%".
                        if (StrPromocion.Trim().Equals(""))
                        {
                            StrPromocion = "%";
                        }
                        if (StrPresupuesto.Trim().Equals(""))
                        {
                            StrPresupuesto = "%";
                        }
                        if (StrPartida.Trim().Equals(""))
                        {
                            StrPartida = "%";
                        }

                        // Only this branch passes the option set's checked DataValue, which is
                        // "A", "V" or "%".
                        data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasPromocion(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, StrPromocion, StrPresupuesto, StrPartida, objZalvovexOptionSetTipo.CheckedItem.DataValue.ToString(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Inmovilizado"))
                {
                    // Inmovilizado has no panel of its own, so only the common filters are sent.
                    data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasInmovilizado(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Centro Costos"))
                {
                    // Same short-circuit as the Promocion branch, over Nivel1 to Nivel4 in that
                    // order.
                    if (ValidarNivel1() && ValidarNivel2() && ValidarNivel3() && ValidarNivel4()) 
                    {
                        string StrNivel1 = objZalvovexTextEditorCodigoNivel1.Text;
                        string StrNivel2 = objZalvovexTextEditorCodigoNivel2.Text;
                        string StrNivel3 = objZalvovexTextEditorCodigoNivel3.Text;
                        string StrNivel4 = objZalvovexTextEditorCodigoNivel4.Text;

                        // Blank levels become "%"; for example Nivel1 "C1" alone is sent as "C1",
                        // "%", "%", "%".
                        if (StrNivel1.Trim().Equals(""))
                        {
                            StrNivel1 = "%";
                        }
                        if (StrNivel2.Trim().Equals(""))
                        {
                            StrNivel2 = "%";
                        }
                        if (StrNivel3.Trim().Equals(""))
                        {
                            StrNivel3 = "%";
                        }
                        if (StrNivel4.Trim().Equals(""))
                        {
                            StrNivel4 = "%";
                        }

                        data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasCentroCostos(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, StrNivel1, StrNivel2, StrNivel3, StrNivel4, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Obra"))
                {
                    // The Obra text goes to the query as typed; a blank Obra is valid here and is
                    // passed as an empty string, not "%".
                    if (ValidarObra())
                    {
                        data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasObra(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, objZalvovexTextEditorCodigoObra.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                    }
                }
                else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Gestion"))
                {
                    // Gestion and Manuales, like Inmovilizado, use only the common filters.
                    data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasGestion(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else if (objZalvovexComboEditorTipoFactura.SelectedItem.DataValue.Equals("Emitidas Manuales"))
                {
                    data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.EmitidasManuales(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
                else
                {
                    // Any other DataValue, including the "Todas" value set in InitializeForm, runs
                    // the general Emitidas query.
                    data = VelvoRia.SQLOrathor.ServiciosDeConsulta.Facturacion.Facturas.Emitidas(objZalvovexDateTimeEditorFechaDesde.DateTime, objZalvovexDateTimeEditorFechaHasta.DateTime, BrariTor.DatosUserGeneral.Empresa, StrCliente, objZalvovexCheckEditorContabilizada.Checked, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }

                // The three tests run left to right, so Tables[0] is read only when data exists
                // and has at least one table. Each of these cases, including a null left by a
                // failed validator, clears the grid with an empty DataSet and shows the
                // information message.
                if (data == null || data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                {
                    data = new DataSet();
                    // Binding to an empty DataSet with an empty member name removes the previous
                    // search's rows from the grid.
                    objZalvovexWinGridFacturasEmitidas.SetDataBinding(data, "");
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("No existen facturas que cumplan los filtros de entrada", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.Ok, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Info);
                }
                else
                {
                    //Cargar el wingrid:
                    CargaDatos(data);
                }
            }
        }
        /// <summary>
        /// Carga de datos y formato del grid, con el dataset que se le pasa por parámetro.
        /// </summary>
        /// <param name="objDataSetFacturas">Dataset con datos a cargar</param>
        private void CargaDatos(DataSet objDataSetFacturas)
        {
            // A new helper is built for each result set, taking the grid and the DataSet by ref,
            // the main connection and the two level names "Facturas" and "Lineas".
            objZalvovexGridBaseClassFacturas = new Zalvovex.Interfaces.ZalvovexGridBaseClass(ref objZalvovexWinGridFacturasEmitidas, ref objDataSetFacturas, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[] { "Facturas", "Lineas" });

            // The last argument places each column in one of two groups: the first fourteen calls
            // use 0 and the remaining nine use 1. Field names such as SerFIm, NroFIm and EmIBCod
            // appear once in each group.
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("EmIBCod", "Empresa", 75, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("SerFIm", "Serie", 60, 20, 300, 5, false, true, true, "Izquierda", 0);            
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("NroFIm", "numero", 60, 20, 300, 5, false, true, false, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("CliFIm", "Cliente", 90, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("Nombre", "Nombre", 160, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("NombreRepresentante", "Representante", 160, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("Fecha", "Fecha", 80, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("NumeroFactura", "Num. Factura", 125, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("BasIim", "Base imponible", 130, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("SubvFIm", "Importe Subvención Factura", 200, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("PRetFIm", "P.V.U", 80, 20, 300, 5, false, true, true, "Izquierda", 0); 
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("ImPIIm", "Importe I.V.A", 130, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("AstFIm", "Num. Asiento", 130, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("RetePor", "Porcentaje relación", 160, 20, 300, 5, false, true, true, "Izquierda", 0);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("SerFIm", "Serie", 70, 20, 300, 5, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("Importe", "Importe", 80, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("ConFIm", "Concepto", 300, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("CanFIm", "Cantidad", 90, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("NroFIm", "Número", 70, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("NlinFim", "Num. Linea", 80, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("EmIBCod", "Empresa", 70, 20, 300, 5, false, true, false, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("ICliFIm", "Cod. Cliente", 90, 20, 300, 5, false, true, true, "Izquierda", 1);
            objZalvovexGridBaseClassFacturas.InsertarColumnaGrid("PreFim", "P.V.U", 80, 20, 300, 5, false, true, false, "Izquierda", 1);
            // Six columns are flagged as currency, including the quantity column CanFIm; each name
            // is one of those inserted above.
            objZalvovexGridBaseClassFacturas.setMoneda("BasIim");
            objZalvovexGridBaseClassFacturas.setMoneda("SubvFIm");
            objZalvovexGridBaseClassFacturas.setMoneda("PRetFIm");
            objZalvovexGridBaseClassFacturas.setMoneda("ImPIIm");
            objZalvovexGridBaseClassFacturas.setMoneda("Importe");
            objZalvovexGridBaseClassFacturas.setMoneda("CanFIm");


            // The same identifier passed in the constructor and in setScreenId; IdGrid is read
            // back from the Tag just set, so both hold "0600112-1".
            objZalvovexGridBaseClassFacturas.IdFormulario = "0600112";
            objZalvovexWinGridFacturasEmitidas.Tag = "0600112-1";
            objZalvovexGridBaseClassFacturas.IdGrid = objZalvovexWinGridFacturasEmitidas.Tag.ToString();

            // These two locals find the first role of the current user that grants permission for
            // this screen's identifier.
            bool tieneRolValido = false;
            VelvoRia.Core.Seguridad.RolOrathor rolValido = null;

            // Roles are read again on every search through the lazily created core, keyed by
            // DatosUserGeneral.Nombre.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

            // The loop stops at the first role granting permission. With roles R1 (no), R2 (yes)
            // and R3 (yes), it ends after index 1 and R2's Codigo is used. With no roles the loop
            // does not run at all.
            for (int i = 0; i < roles.getSize() && !tieneRolValido; i++)
            {
                rolValido = roles.getAt(i);

                tieneRolValido = rolValido.tienePermisos("0600112");
            }

            if (tieneRolValido)
            {
                // Assigned only on a match; otherwise the helper's IdRol is left as the helper set
                // it.
                objZalvovexGridBaseClassFacturas.IdRol = rolValido.Codigo;
            }

            // Refresh comes last, after the columns, currency flags, identifiers and role are set
            // on the helper.
            objZalvovexGridBaseClassFacturas.RefrescarGrid();
        }

        /// <summary>
        /// Obtiene el core, creándolo la primera vez que se solicita
        /// </summary>
        /// <returns>Core</returns>
        private VelvoRia.Core.ICore GetCore()
        {
            // The factory runs on the first call only; later calls return the same instance stored
            // in objCore.
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore; 
        }

        /// <summary>
        /// Evento al cerrar el formulario, libera la referencia del formulario en los frmList de comunicación.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">EventArgs</param>
        private void FormListadoFacturasEmitidas_Closed(object sender, System.EventArgs e)
        {
            // Passes the form's Name, set to "FormListadoFacturasEmitidas" in InitializeComponent,
            // so renaming the form changes the key this call uses.
            ORATHOR.Comunicacion.ModuloFacturacion.Listados.liberarReferencia(this.Name);
        }

        /// <summary>
        /// Método implementado para dar funcionalidad a la propiedad ScreenId
        /// </summary>
        public void setScreenId()
        {
            // "06" and "0600112" are passed as given; the ScreenId object's string form is
            // appended to the current title by concatenation, so each call adds another suffix.
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("06", "0600112");
            Text = Text + objScreenId;
        }
        #endregion
    }
}
